/*
 * Wraps one row of the Device table as an EntitySpaces entity, adding connection routing, typed
 * and string access to every column, and timed, logged loading. The constructor and
 * ForceDataBaseGroup choose a connection name through SessionData. The lazily built DeviceQuery
 * copies that name only once, so any database group must be forced before Query or a load is first
 * used. Loads by key either build a fresh query or call a stored procedure, and query loads pass
 * through Load, which binds the query to this entity and logs its duration. Writes arrive through
 * the typed properties, or through SetProperty, which sends string input through the nested
 * esStrings converter and other input straight to the typed setters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;



using BusinessObjects;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'Device' table
	/// </summary>

	[Serializable]
	abstract public class esDevice : esEntity
	{
	/// <summary>
	/// Database group passed to GetSqlConnName and to every DeviceQuery built for a dynamic key
	/// lookup. It stays 0, the int default, until ForceDataBaseGroup assigns it.
	/// </summary>
	internal int forceDatabaseGroup;
		/// <summary>
		/// Query shared by the Query property and by Load. It is null until one of them assigns it,
		/// and Load replaces it with whatever query it is given.
		/// </summary>
		private DeviceQuery query;
		/// <summary>
		/// Because esstrings is skipped by serialization, it is null after deserialization, and the
		/// str getter rebuilds it on next use.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		/// <summary>
		/// Field initializers have already run and nothing has set forceDatabaseGroup, so the first
		/// connection name is always computed for group 0. The "Device" and "Constructor" strings
		/// are passed to GetSqlConnName unchanged.
		/// </summary>
		public esDevice()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName (DataAccess.SessionData.SQL1, forceDatabaseGroup, "Device", "Constructor"); 			
		}
				

		/// <summary>
		/// Stores the group and recomputes this entity's connection name with it. Call this before
		/// reading Query, because that getter copies the connection name only when it first creates
		/// the query, so a query built earlier keeps the old name. LoadByPrimaryKeyDynamic reads
		/// the field afresh on every call, so key loads pick up the new group.
		/// </summary>
		public void ForceDataBaseGroup (int databaseGroupEnumVal) 
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName (DataAccess.SessionData.SQL1, forceDatabaseGroup, "Device", "ForceDataBaseGroup"); 			

		}

		/// <summary>
		/// Returns the column value after the global metadata check
		/// </summary>
		/// <param name="columnName"></param>
		/// <returns></returns>
		public object GetColumn(string columnName)
		{
			// Takes the raw value from the base entity and returns whatever
			// GlobalMetadata.GetColumnCheck yields for that value and column name. This member is
			// declared without override, so a caller holding the object as the base entity type
			// reaches the base GetColumn, not this one.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region LoadByPrimaryKey

		/// <summary>
		/// Picks the load path from the connection's configured access type. DynamicSQL builds a
		/// filtered query, and any other value calls the load-by-key stored procedure. The result
		/// is the success flag of whichever load ran.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idDevice)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idDevice);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idDevice);
		}

		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <param name="sqlAccessType">Enum Type -> [ esSqlAccessType.DynamicSQL | esSqlAccessType.StoredProcedure ]</param>
		/// <returns><c>true</c> if success; <c>false</c> otherwise.</returns>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idDevice)
		{
			// Same dispatch as the single-argument overload, except that the caller's access type
			// replaces the connection's setting for this one load and leaves the connection
			// unchanged.
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idDevice);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idDevice);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idDevice)
		{
			// A new local query is used rather than the shared field, so it carries the current
			// database group and the read/write database choice. Load later stores it in the
			// field.
			DeviceQuery query = new DeviceQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// ReadWriteDb is applied before the connection name is copied below, so this entity
			// takes whatever connection that choice gave the query.
			query.ReadWriteDb();
			
			// Set the connection for entityspaces 
			this.es.Connection.Name = query.es2.Connection.Name;		
			
			// Filters on the key. For idDevice 42, only rows whose IdDevice equals 42 qualify, and
			// because it is the primary key at most one row can match.
			query.Where(query.IdDevice == idDevice);
			
			// Goes through Load(DeviceQuery), so the query is bound to this entity, timed and
			// logged like any other query load.
			return this.Load(query);
		}

		/// <summary>
		/// The key is passed as the single parameter "IdDevice", which the load-by-key procedure must
		/// expect by that name.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idDevice)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("IdDevice", idDevice);

			// The procedure name comes from es.spLoadByPrimaryKey. Unlike the dynamic path, this
			// path neither applies the forced database group nor passes through the timed
			// Load(DeviceQuery), so no performance log entry is written.
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion

		#region SetProperties

		/// <summary>
		/// Applies each key of the dictionary through SetProperty in enumeration order. Every key
		/// must be a string or the foreach cast throws. An unknown name throws part way through,
		/// leaving the properties already applied in place.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}

		/// <summary>
		/// Looks the name up as a property name first. A name known only as a column falls through
		/// to SetColumn, and any other name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			
			// Every name that passes this check takes one of the two switches below, depending
			// only on the runtime type of value.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through the str converter, which parses text into the
				// column's type. For example, "3" for DeviceStatus becomes Int32 3, and null or ""
				// clears the column to null.
				if (value == null || value is System.String)
				{
					switch (name) 
					{
						case "IdDevice":
							// The converter ignores null and empty text for IdDevice, so
							// SetProperty("IdDevice", null) leaves the key unchanged and raises no
							// event.
							this.str.IdDevice = (string)value;
							break;
						case "DeviceSerial":
							this.str.DeviceSerial = (string)value;
							break;
						case "DeviceManufactor":
							this.str.DeviceManufactor = (string)value;
							break;
						case "DeviceName":
							this.str.DeviceName = (string)value;
							break;
						case "DeviceCurrentIdUser":
							this.str.DeviceCurrentIdUser = (string)value;
							break;
						case "DeviceCurrentIdClient":
							this.str.DeviceCurrentIdClient = (string)value;
							break;
						// This column is a string, so the converter passes the text through,
						// except that empty text is stored as null.
						case "DeviceCurrentLat":
							this.str.DeviceCurrentLat = (string)value;
							break;
						case "DeviceCurrentLong":
							this.str.DeviceCurrentLong = (string)value;
							break;
						case "DeviceCurrentVersion":
							this.str.DeviceCurrentVersion = (string)value;
							break;
						// The converter parses with Convert.ToDateTime under the current culture,
						// so text that culture cannot read throws FormatException out of
						// SetProperty.
						case "DeviceLastCheckin":
							this.str.DeviceLastCheckin = (string)value;
							break;
						case "DeviceVersionSource":
							this.str.DeviceVersionSource = (string)value;
							break;
						case "DeviceHideGPSDataInternalUse":
							this.str.DeviceHideGPSDataInternalUse = (string)value;
							break;
						case "DeviceGpsIsEnabled":
							this.str.DeviceGpsIsEnabled = (string)value;
							break;
						case "DeviceCurrentLatLngSetTime":
							this.str.DeviceCurrentLatLngSetTime = (string)value;
							break;
						case "DeviceTagName":
							this.str.DeviceTagName = (string)value;
							break;
						case "DeviceStatus":
							this.str.DeviceStatus = (string)value;
							break;
						case "DeviceTagGroup":
							this.str.DeviceTagGroup = (string)value;
							break;
						case "DeviceGoogleGmsInstalled":
							this.str.DeviceGoogleGmsInstalled = (string)value;
							break;
						case "DeviceGoogleMapInstalled":
							this.str.DeviceGoogleMapInstalled = (string)value;
							break;
						// The converter uses Convert.ToDecimal, so "12.5" parses only where the
						// current culture uses a period as the decimal separator.
						case "DeviceCurrentLatLngAccuracy":
							this.str.DeviceCurrentLatLngAccuracy = (string)value;
							break;
						case "DeviceCurrentLatLngAltitude":
							this.str.DeviceCurrentLatLngAltitude = (string)value;
							break;
						case "DeviceCurrentLatLngBearing":
							this.str.DeviceCurrentLatLngBearing = (string)value;
							break;
						case "DeviceCurrentLatLngSpeed":
							this.str.DeviceCurrentLatLngSpeed = (string)value;
							break;
						case "DeviceLatLngDisplayName":
							this.str.DeviceLatLngDisplayName = (string)value;
							break;
						case "DeviceMapIcon":
							this.str.DeviceMapIcon = (string)value;
							break;
						case "DeviceCurrentIdVehicle1":
							this.str.DeviceCurrentIdVehicle1 = (string)value;
							break;
						case "DeviceCurrentIdVehicle2":
							this.str.DeviceCurrentIdVehicle2 = (string)value;
							break;
						case "DeviceCurrentIdVehicle3":
							this.str.DeviceCurrentIdVehicle3 = (string)value;
							break;
						case "DeviceCurrentIdVehicle4":
							this.str.DeviceCurrentIdVehicle4 = (string)value;
							break;
						case "DeviceCurrentIdVehicle5":
							this.str.DeviceCurrentIdVehicle5 = (string)value;
							break;
						case "DevicePushToken":
							this.str.DevicePushToken = (string)value;
							break;
						// A metadata property with no case here is ignored silently when given a
						// string or null.
						default:
							break;
					}
				}
				else
				{
					// Here value is neither null nor a string, and it must already be the column's
					// exact CLR type. A value of any other type, such as a long 3L for the Int32
					// column DeviceStatus, skips the assignment, yet each case still raises
					// OnPropertyChanged.
					switch (name) 
					{
											
						case "IdDevice":
							
							// When the types match, the typed setter raises the event itself if
							// its base setter reports true, so the explicit call below can make
							// listeners receive the notification twice.
							if(value == null || value is System.Int64)
								this.IdDevice = (System.Int64)value;
							
							this.OnPropertyChanged("IdDevice");
							break;									
						case "DeviceCurrentIdUser":
							
							if(value == null || value is System.Int64)
								this.DeviceCurrentIdUser = (System.Int64?)value;
							
							this.OnPropertyChanged("DeviceCurrentIdUser");
							break;
							
						case "DeviceCurrentIdClient":
							
							if(value == null || value is System.Int64)
								this.DeviceCurrentIdClient = (System.Int64?)value;
							
							this.OnPropertyChanged("DeviceCurrentIdClient");
							break;						
						case "DeviceCurrentVersion":
							
							// Only a boxed Int32 is accepted. A long, short or byte holding the
							// same number is not converted and is dropped.
							if(value == null || value is System.Int32)
								this.DeviceCurrentVersion = (System.Int32?)value;
							
							this.OnPropertyChanged("DeviceCurrentVersion");
							break;
							
						case "DeviceLastCheckin":
							
							// Assigning through the property means the DateTime setter's clamping
							// to the SQL minimum also applies here.
							if(value == null || value is System.DateTime)
								this.DeviceLastCheckin = (System.DateTime?)value;
							
							this.OnPropertyChanged("DeviceLastCheckin");
							break;						
						case "DeviceHideGPSDataInternalUse":
							
							if(value == null || value is System.Boolean)
								this.DeviceHideGPSDataInternalUse = (System.Boolean?)value;
							
							this.OnPropertyChanged("DeviceHideGPSDataInternalUse");
							break;
							
						case "DeviceGpsIsEnabled":
							
							if(value == null || value is System.Boolean)
								this.DeviceGpsIsEnabled = (System.Boolean?)value;
							
							this.OnPropertyChanged("DeviceGpsIsEnabled");
							break;
							
						case "DeviceCurrentLatLngSetTime":
							
							if(value == null || value is System.DateTime)
								this.DeviceCurrentLatLngSetTime = (System.DateTime?)value;
							
							this.OnPropertyChanged("DeviceCurrentLatLngSetTime");
							break;						
						case "DeviceStatus":
							
							if(value == null || value is System.Int32)
								this.DeviceStatus = (System.Int32?)value;
							
							this.OnPropertyChanged("DeviceStatus");
							break;
							
						case "DeviceGoogleGmsInstalled":
							
							if(value == null || value is System.Boolean)
								this.DeviceGoogleGmsInstalled = (System.Boolean?)value;
							
							this.OnPropertyChanged("DeviceGoogleGmsInstalled");
							break;
							
						case "DeviceGoogleMapInstalled":
							
							if(value == null || value is System.Boolean)
								this.DeviceGoogleMapInstalled = (System.Boolean?)value;
							
							this.OnPropertyChanged("DeviceGoogleMapInstalled");
							break;
							
						case "DeviceCurrentLatLngAccuracy":
							
							// A double such as 1.5 is not a Decimal and is dropped. Pass 1.5m, or
							// the string "1.5" so that the converter parses it.
							if(value == null || value is System.Decimal)
								this.DeviceCurrentLatLngAccuracy = (System.Decimal?)value;
							
							this.OnPropertyChanged("DeviceCurrentLatLngAccuracy");
							break;
							
						case "DeviceCurrentLatLngAltitude":
							
							if(value == null || value is System.Decimal)
								this.DeviceCurrentLatLngAltitude = (System.Decimal?)value;
							
							this.OnPropertyChanged("DeviceCurrentLatLngAltitude");
							break;
							
						case "DeviceCurrentLatLngBearing":
							
							if(value == null || value is System.Decimal)
								this.DeviceCurrentLatLngBearing = (System.Decimal?)value;
							
							this.OnPropertyChanged("DeviceCurrentLatLngBearing");
							break;
							
						case "DeviceCurrentLatLngSpeed":
							
							if(value == null || value is System.Decimal)
								this.DeviceCurrentLatLngSpeed = (System.Decimal?)value;
							
							this.OnPropertyChanged("DeviceCurrentLatLngSpeed");
							break;						
						case "DeviceMapIcon":
							
							if(value == null || value is System.Int32)
								this.DeviceMapIcon = (System.Int32?)value;
							
							this.OnPropertyChanged("DeviceMapIcon");
							break;
							
						case "DeviceCurrentIdVehicle1":
							
							if(value == null || value is System.Int64)
								this.DeviceCurrentIdVehicle1 = (System.Int64?)value;
							
							this.OnPropertyChanged("DeviceCurrentIdVehicle1");
							break;
							
						case "DeviceCurrentIdVehicle2":
							
							if(value == null || value is System.Int64)
								this.DeviceCurrentIdVehicle2 = (System.Int64?)value;
							
							this.OnPropertyChanged("DeviceCurrentIdVehicle2");
							break;
							
						case "DeviceCurrentIdVehicle3":
							
							if(value == null || value is System.Int64)
								this.DeviceCurrentIdVehicle3 = (System.Int64?)value;
							
							this.OnPropertyChanged("DeviceCurrentIdVehicle3");
							break;
							
						case "DeviceCurrentIdVehicle4":
							
							if(value == null || value is System.Int64)
								this.DeviceCurrentIdVehicle4 = (System.Int64?)value;
							
							this.OnPropertyChanged("DeviceCurrentIdVehicle4");
							break;
							
						case "DeviceCurrentIdVehicle5":
							
							if(value == null || value is System.Int64)
								this.DeviceCurrentIdVehicle5 = (System.Int64?)value;
							
							this.OnPropertyChanged("DeviceCurrentIdVehicle5");
							break;						
					   // String columns such as DeviceSerial or DevicePushToken reach this default
					   // when given a non-string value, so nothing is set and no event is raised.
					   default:
							break;
					}
				}
				
			}
			else if (this.ContainsColumn(name))
			{
				// Writes the value untyped under the column name, with no truncation, clamping or
				// type check from this class.
				this.SetColumn(name, value);
			}
			else
			{
				// Throws a plain Exception naming the unknown property. For name "Foo" the message
				// reads "SetProperty Error: 'Foo' not found".
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion





		/// <summary>
		/// Maps to Device.IdDevice
		/// </summary>
		virtual public System.Int64 IdDevice
		{
			get
			{
				// .Value on the nullable result throws InvalidOperationException while the key
				// column is null, for instance on a new entity before a key has been assigned.
				return base.GetSystemInt64(DeviceMetadata.ColumnNames.IdDevice).Value;
			}
			
			set
			{
				// Change notification is raised only when the base setter returns true.
				if(base.SetSystemInt64(DeviceMetadata.ColumnNames.IdDevice, value))
					OnPropertyChanged(DeviceMetadata.PropertyNames.IdDevice);
			}
		}

		/// <summary>
		/// Maps to Device.DeviceSerial
		/// </summary>
		virtual public System.String DeviceSerial
		{
			get
			{
				// A null column reads back as an empty string. DeviceSerialIsNull or
				// DeviceSerialOrDefaultValue are needed to tell null from empty. The base getter
				// is called twice on a non-null read.
				if (base.GetSystemString(DeviceMetadata.ColumnNames.DeviceSerial) == null)
					return String.Empty;
				return base.GetSystemString(DeviceMetadata.ColumnNames.DeviceSerial);
			}
			
			set
			{
				// Null skips truncation and is passed to the base setter as null.
				if (value != null)
				{
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(DeviceMetadata.PropertyNames.DeviceSerial);
					if (col != null)
					{
						// The limit comes from the column metadata found by property name. A
						// missing column, or a length that is zero or negative, leaves the value
						// uncut.
						int maxLengthChars = (int)col.CharacterMaxLength;
						// With a limit of 10, a 12-character value "ABCDEFGHIJKL" is stored as
						// "ABCDEFGHIJ", and a value of 10 characters or fewer is stored unchanged.
						// No error is raised for the cut.
						if (value.Length > maxLengthChars && maxLengthChars > 0)
							value = value.Substring(0, maxLengthChars); 
					}
				}
				
				// The possibly truncated text is what the base setter stores and what decides
				// whether the change notification fires.
				if(base.SetSystemString(DeviceMetadata.ColumnNames.DeviceSerial, value))
					OnPropertyChanged(DeviceMetadata.PropertyNames.DeviceSerial);
			}
		}

		/// <summary>
		/// Maps to Device.DeviceManufactor
		/// </summary>
		virtual public System.String DeviceManufactor
		{
			get
			{
				// Same null-to-empty mapping as DeviceSerial. DeviceManufactorIsNull reads the raw
				// column.
				if (base.GetSystemString(DeviceMetadata.ColumnNames.DeviceManufactor) == null)
					return String.Empty;
				return base.GetSystemString(DeviceMetadata.ColumnNames.DeviceManufactor);
			}
			
			set
			{
				if (value != null)
				{
					// Same metadata-driven truncation as DeviceSerial, applied to this column's
					// own maximum length.
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(DeviceMetadata.PropertyNames.DeviceManufactor);
					if (col != null)
					{
						int maxLengthChars = (int)col.CharacterMaxLength;
						if (value.Length > maxLengthChars && maxLengthChars > 0)
							value = value.Substring(0, maxLengthChars); 
					}
				}
				
				if(base.SetSystemString(DeviceMetadata.ColumnNames.DeviceManufactor, value))
					OnPropertyChanged(DeviceMetadata.PropertyNames.DeviceManufactor);
			}
		}

		/// <summary>
		/// Maps to Device.DeviceName
		/// </summary>
		virtual public System.String DeviceName
		{
			get
			{
				// Null reads as empty. DeviceNameOrDefaultValue returns a caller default in that
				// case instead.
				if (base.GetSystemString(DeviceMetadata.ColumnNames.DeviceName) == null)
					return String.Empty;
				return base.GetSystemString(DeviceMetadata.ColumnNames.DeviceName);
			}
			
			set
			{
				if (value != null)
				{
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(DeviceMetadata.PropertyNames.DeviceName);
					if (col != null)
					{
						int maxLengthChars = (int)col.CharacterMaxLength;
						if (value.Length > maxLengthChars && maxLengthChars > 0)
							value = value.Substring(0, maxLengthChars); 
					}
				}
				
				if(base.SetSystemString(DeviceMetadata.ColumnNames.DeviceName, value))
					OnPropertyChanged(DeviceMetadata.PropertyNames.DeviceName);
			}
		}

		/// <summary>
		/// Maps to Device.DeviceCurrentIdUser
		/// </summary>
		virtual public System.Int64? DeviceCurrentIdUser
		{
			get
			{
				// This nullable column returns null when empty instead of throwing as IdDevice
				// does.
				return base.GetSystemInt64(DeviceMetadata.ColumnNames.DeviceCurrentIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(DeviceMetadata.ColumnNames.DeviceCurrentIdUser, value))
					OnPropertyChanged(DeviceMetadata.PropertyNames.DeviceCurrentIdUser);
			}
		}

		/// <summary>
		/// Maps to Device.DeviceCurrentIdClient
		/// </summary>
		virtual public System.Int64? DeviceCurrentIdClient
		{
			get
			{
				return base.GetSystemInt64(DeviceMetadata.ColumnNames.DeviceCurrentIdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(DeviceMetadata.ColumnNames.DeviceCurrentIdClient, value))
					OnPropertyChanged(DeviceMetadata.PropertyNames.DeviceCurrentIdClient);
			}
		}

		/// <summary>
		/// Maps to Device.DeviceCurrentLat
		/// </summary>
		virtual public System.String DeviceCurrentLat
		{
			get
			{
				// Latitude text is stored as a string, so no numeric range or format is checked by
				// this class.
				if (base.GetSystemString(DeviceMetadata.ColumnNames.DeviceCurrentLat) == null)
					return String.Empty;
				return base.GetSystemString(DeviceMetadata.ColumnNames.DeviceCurrentLat);
			}
			
			set
			{
				if (value != null)
				{
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(DeviceMetadata.PropertyNames.DeviceCurrentLat);
					if (col != null)
					{
						int maxLengthChars = (int)col.CharacterMaxLength;
						// Overlong text is cut at the column's maximum length, so a long decimal
						// string can lose trailing digits without notice.
						if (value.Length > maxLengthChars && maxLengthChars > 0)
							value = value.Substring(0, maxLengthChars); 
					}
				}
				
				if(base.SetSystemString(DeviceMetadata.ColumnNames.DeviceCurrentLat, value))
					OnPropertyChanged(DeviceMetadata.PropertyNames.DeviceCurrentLat);
			}
		}

		/// <summary>
		/// Maps to Device.DeviceCurrentLong
		/// </summary>
		virtual public System.String DeviceCurrentLong
		{
			get
			{
				if (base.GetSystemString(DeviceMetadata.ColumnNames.DeviceCurrentLong) == null)
					return String.Empty;
				return base.GetSystemString(DeviceMetadata.ColumnNames.DeviceCurrentLong);
			}
			
			set
			{
				if (value != null)
				{
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(DeviceMetadata.PropertyNames.DeviceCurrentLong);
					if (col != null)
					{
						int maxLengthChars = (int)col.CharacterMaxLength;
						// Same silent truncation as DeviceCurrentLat, applied to this column's
						// length.
						if (value.Length > maxLengthChars && maxLengthChars > 0)
							value = value.Substring(0, maxLengthChars); 
					}
				}
				
				if(base.SetSystemString(DeviceMetadata.ColumnNames.DeviceCurrentLong, value))
					OnPropertyChanged(DeviceMetadata.PropertyNames.DeviceCurrentLong);
			}
		}

		/// <summary>
		/// Maps to Device.DeviceCurrentVersion
		/// </summary>
		virtual public System.Int32? DeviceCurrentVersion
		{
			get
			{
				// Null when the column is null. No default version number is supplied.
				return base.GetSystemInt32(DeviceMetadata.ColumnNames.DeviceCurrentVersion);
			}
			
			set
			{
				if(base.SetSystemInt32(DeviceMetadata.ColumnNames.DeviceCurrentVersion, value))
					OnPropertyChanged(DeviceMetadata.PropertyNames.DeviceCurrentVersion);
			}
		}

		/// <summary>
		/// Maps to Device.DeviceLastCheckin
		/// </summary>
		virtual public System.DateTime? DeviceLastCheckin
		{
			get
			{
				// A null column stays null and skips the mapping below.
				System.DateTime? data = base.GetSystemDateTime(DeviceMetadata.ColumnNames.DeviceLastCheckin);
				if (data != null)
				{
					// A stored value equal to SqlDateTime.MinValue, the smallest SQL Server
					// datetime, is reported as new DateTime(), which is DateTime.MinValue, so
					// callers see the .NET minimum rather than the database minimum.
					if ((System.DateTime)data == System.Data.SqlTypes.SqlDateTime.MinValue)
					{ 
						data = new System.DateTime();
					}
				}
				return data;
			}

			set
			{
				if (value != null)
				{
					// Dates earlier than SqlDateTime.MinValue cannot be held by a SQL datetime and
					// are raised to it. Together with the getter, writing DateTime.MinValue stores
					// the SQL minimum and reads back as DateTime.MinValue.
					if ((System.DateTime)value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					{
						value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
					}
				}
				// Notification fires only when the base setter returns true for the clamped value.
				if(base.SetSystemDateTime(DeviceMetadata.ColumnNames.DeviceLastCheckin, value))
				{    
					OnPropertyChanged(DeviceMetadata.PropertyNames.DeviceLastCheckin);
				}
			}
		}

		/// <summary>
		/// Maps to Device.DeviceVersionSource
		/// </summary>
		virtual public System.String DeviceVersionSource
		{
			get
			{
				if (base.GetSystemString(DeviceMetadata.ColumnNames.DeviceVersionSource) == null)
					return String.Empty;
				// Null reads as empty. DeviceVersionSourceIsNull distinguishes a stored null.
				return base.GetSystemString(DeviceMetadata.ColumnNames.DeviceVersionSource);
			}
			
			set
			{
				if (value != null)
				{
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(DeviceMetadata.PropertyNames.DeviceVersionSource);
					if (col != null)
					{
						int maxLengthChars = (int)col.CharacterMaxLength;
						if (value.Length > maxLengthChars && maxLengthChars > 0)
							value = value.Substring(0, maxLengthChars); 
					}
				}
				
				if(base.SetSystemString(DeviceMetadata.ColumnNames.DeviceVersionSource, value))
					OnPropertyChanged(DeviceMetadata.PropertyNames.DeviceVersionSource);
			}
		}

		/// <summary>
		/// Maps to Device.DeviceHideGPSDataInternalUse
		/// </summary>
		virtual public System.Boolean? DeviceHideGPSDataInternalUse
		{
			get
			{
				// A null flag stays null, and no false default is substituted.
				return base.GetSystemBoolean(DeviceMetadata.ColumnNames.DeviceHideGPSDataInternalUse);
			}
			
			set
			{
				if(base.SetSystemBoolean(DeviceMetadata.ColumnNames.DeviceHideGPSDataInternalUse, value))
					OnPropertyChanged(DeviceMetadata.PropertyNames.DeviceHideGPSDataInternalUse);
			}
		}

		/// <summary>
		/// Maps to Device.DeviceGpsIsEnabled
		/// </summary>
		virtual public System.Boolean? DeviceGpsIsEnabled
		{
			get
			{
				return base.GetSystemBoolean(DeviceMetadata.ColumnNames.DeviceGpsIsEnabled);
			}
			
			set
			{
				if(base.SetSystemBoolean(DeviceMetadata.ColumnNames.DeviceGpsIsEnabled, value))
					OnPropertyChanged(DeviceMetadata.PropertyNames.DeviceGpsIsEnabled);
			}
		}

		/// <summary>
		/// Maps to Device.DeviceCurrentLatLngSetTime
		/// </summary>
		virtual public System.DateTime? DeviceCurrentLatLngSetTime
		{
			get
			{
				// Same reading rule as DeviceLastCheckin: the SQL minimum is reported as
				// DateTime.MinValue and null stays null.
				System.DateTime? data = base.GetSystemDateTime(DeviceMetadata.ColumnNames.DeviceCurrentLatLngSetTime);
				if (data != null)
				{
					if ((System.DateTime)data == System.Data.SqlTypes.SqlDateTime.MinValue)
					{ 
						data = new System.DateTime();
					}
				}
				return data;
			}

			set
			{
				if (value != null)
				{
					// Same clamping as DeviceLastCheckin, so dates before the SQL minimum are
					// stored as that minimum.
					if ((System.DateTime)value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					{
						value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
					}
				}
				if(base.SetSystemDateTime(DeviceMetadata.ColumnNames.DeviceCurrentLatLngSetTime, value))
				{    
					OnPropertyChanged(DeviceMetadata.PropertyNames.DeviceCurrentLatLngSetTime);
				}
			}
		}

		/// <summary>
		/// Maps to Device.DeviceTagName
		/// </summary>
		virtual public System.String DeviceTagName
		{
			get
			{
				if (base.GetSystemString(DeviceMetadata.ColumnNames.DeviceTagName) == null)
					return String.Empty;
				return base.GetSystemString(DeviceMetadata.ColumnNames.DeviceTagName);
			}
			
			set
			{
				if (value != null)
				{
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(DeviceMetadata.PropertyNames.DeviceTagName);
					if (col != null)
					{
						int maxLengthChars = (int)col.CharacterMaxLength;
						// Cut to the column length like the other string columns before the base
						// setter compares and stores it.
						if (value.Length > maxLengthChars && maxLengthChars > 0)
							value = value.Substring(0, maxLengthChars); 
					}
				}
				
				if(base.SetSystemString(DeviceMetadata.ColumnNames.DeviceTagName, value))
					OnPropertyChanged(DeviceMetadata.PropertyNames.DeviceTagName);
			}
		}

		/// <summary>
		/// Maps to Device.DeviceStatus
		/// </summary>
		virtual public System.Int32? DeviceStatus
		{
			get
			{
				// Status is an unconstrained nullable Int32 here, with no range check in this
				// class.
				return base.GetSystemInt32(DeviceMetadata.ColumnNames.DeviceStatus);
			}
			
			set
			{
				if(base.SetSystemInt32(DeviceMetadata.ColumnNames.DeviceStatus, value))
					OnPropertyChanged(DeviceMetadata.PropertyNames.DeviceStatus);
			}
		}

		/// <summary>
		/// Maps to Device.DeviceTagGroup
		/// </summary>
		virtual public System.String DeviceTagGroup
		{
			get
			{
				if (base.GetSystemString(DeviceMetadata.ColumnNames.DeviceTagGroup) == null)
					return String.Empty;
				return base.GetSystemString(DeviceMetadata.ColumnNames.DeviceTagGroup);
			}
			
			set
			{
				if (value != null)
				{
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(DeviceMetadata.PropertyNames.DeviceTagGroup);
					if (col != null)
					{
						int maxLengthChars = (int)col.CharacterMaxLength;
						// Overlong group text is silently cut to the metadata length.
						if (value.Length > maxLengthChars && maxLengthChars > 0)
							value = value.Substring(0, maxLengthChars); 
					}
				}
				
				if(base.SetSystemString(DeviceMetadata.ColumnNames.DeviceTagGroup, value))
					OnPropertyChanged(DeviceMetadata.PropertyNames.DeviceTagGroup);
			}
		}

		/// <summary>
		/// Maps to Device.DeviceGoogleGmsInstalled
		/// </summary>
		virtual public System.Boolean? DeviceGoogleGmsInstalled
		{
			get
			{
				return base.GetSystemBoolean(DeviceMetadata.ColumnNames.DeviceGoogleGmsInstalled);
			}
			
			set
			{
				if(base.SetSystemBoolean(DeviceMetadata.ColumnNames.DeviceGoogleGmsInstalled, value))
					OnPropertyChanged(DeviceMetadata.PropertyNames.DeviceGoogleGmsInstalled);
			}
		}

		/// <summary>
		/// Maps to Device.DeviceGoogleMapInstalled
		/// </summary>
		virtual public System.Boolean? DeviceGoogleMapInstalled
		{
			get
			{
				return base.GetSystemBoolean(DeviceMetadata.ColumnNames.DeviceGoogleMapInstalled);
			}
			
			set
			{
				if(base.SetSystemBoolean(DeviceMetadata.ColumnNames.DeviceGoogleMapInstalled, value))
					OnPropertyChanged(DeviceMetadata.PropertyNames.DeviceGoogleMapInstalled);
			}
		}

		/// <summary>
		/// Maps to Device.DeviceCurrentLatLngAccuracy
		/// </summary>
		virtual public System.Decimal? DeviceCurrentLatLngAccuracy
		{
			get
			{
				// Decimal columns pass straight through, with no scale, precision or range
				// handling in this class.
				return base.GetSystemDecimal(DeviceMetadata.ColumnNames.DeviceCurrentLatLngAccuracy);
			}
			
			set
			{
				if(base.SetSystemDecimal(DeviceMetadata.ColumnNames.DeviceCurrentLatLngAccuracy, value))
					OnPropertyChanged(DeviceMetadata.PropertyNames.DeviceCurrentLatLngAccuracy);
			}
		}

		/// <summary>
		/// Maps to Device.DeviceCurrentLatLngAltitude
		/// </summary>
		virtual public System.Decimal? DeviceCurrentLatLngAltitude
		{
			get
			{
				return base.GetSystemDecimal(DeviceMetadata.ColumnNames.DeviceCurrentLatLngAltitude);
			}
			
			set
			{
				if(base.SetSystemDecimal(DeviceMetadata.ColumnNames.DeviceCurrentLatLngAltitude, value))
					OnPropertyChanged(DeviceMetadata.PropertyNames.DeviceCurrentLatLngAltitude);
			}
		}

		/// <summary>
		/// Maps to Device.DeviceCurrentLatLngBearing
		/// </summary>
		virtual public System.Decimal? DeviceCurrentLatLngBearing
		{
			get
			{
				return base.GetSystemDecimal(DeviceMetadata.ColumnNames.DeviceCurrentLatLngBearing);
			}
			
			set
			{
				if(base.SetSystemDecimal(DeviceMetadata.ColumnNames.DeviceCurrentLatLngBearing, value))
					OnPropertyChanged(DeviceMetadata.PropertyNames.DeviceCurrentLatLngBearing);
			}
		}

		/// <summary>
		/// Maps to Device.DeviceCurrentLatLngSpeed
		/// </summary>
		virtual public System.Decimal? DeviceCurrentLatLngSpeed
		{
			get
			{
				return base.GetSystemDecimal(DeviceMetadata.ColumnNames.DeviceCurrentLatLngSpeed);
			}
			
			set
			{
				if(base.SetSystemDecimal(DeviceMetadata.ColumnNames.DeviceCurrentLatLngSpeed, value))
					OnPropertyChanged(DeviceMetadata.PropertyNames.DeviceCurrentLatLngSpeed);
			}
		}

		/// <summary>
		/// Maps to Device.DeviceLatLngDisplayName
		/// </summary>
		virtual public System.String DeviceLatLngDisplayName
		{
			get
			{
				if (base.GetSystemString(DeviceMetadata.ColumnNames.DeviceLatLngDisplayName) == null)
					return String.Empty;
				return base.GetSystemString(DeviceMetadata.ColumnNames.DeviceLatLngDisplayName);
			}
			
			set
			{
				if (value != null)
				{
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(DeviceMetadata.PropertyNames.DeviceLatLngDisplayName);
					if (col != null)
					{
						int maxLengthChars = (int)col.CharacterMaxLength;
						// Cut to the column length before storing, with no error raised.
						if (value.Length > maxLengthChars && maxLengthChars > 0)
							value = value.Substring(0, maxLengthChars); 
					}
				}
				
				if(base.SetSystemString(DeviceMetadata.ColumnNames.DeviceLatLngDisplayName, value))
					OnPropertyChanged(DeviceMetadata.PropertyNames.DeviceLatLngDisplayName);
			}
		}

		/// <summary>
		/// Maps to Device.DeviceMapIcon
		/// </summary>
		virtual public System.Int32? DeviceMapIcon
		{
			get
			{
				// A plain nullable Int32, with no mapping of values in this class.
				return base.GetSystemInt32(DeviceMetadata.ColumnNames.DeviceMapIcon);
			}
			
			set
			{
				if(base.SetSystemInt32(DeviceMetadata.ColumnNames.DeviceMapIcon, value))
					OnPropertyChanged(DeviceMetadata.PropertyNames.DeviceMapIcon);
			}
		}

		/// <summary>
		/// Maps to Device.DeviceCurrentIdVehicle1
		/// </summary>
		virtual public System.Int64? DeviceCurrentIdVehicle1
		{
			get
			{
				// The five vehicle columns behave identically: nullable Int64 values read and
				// written without conversion.
				return base.GetSystemInt64(DeviceMetadata.ColumnNames.DeviceCurrentIdVehicle1);
			}
			
			set
			{
				if(base.SetSystemInt64(DeviceMetadata.ColumnNames.DeviceCurrentIdVehicle1, value))
					OnPropertyChanged(DeviceMetadata.PropertyNames.DeviceCurrentIdVehicle1);
			}
		}

		/// <summary>
		/// Maps to Device.DeviceCurrentIdVehicle2
		/// </summary>
		virtual public System.Int64? DeviceCurrentIdVehicle2
		{
			get
			{
				return base.GetSystemInt64(DeviceMetadata.ColumnNames.DeviceCurrentIdVehicle2);
			}
			
			set
			{
				if(base.SetSystemInt64(DeviceMetadata.ColumnNames.DeviceCurrentIdVehicle2, value))
					OnPropertyChanged(DeviceMetadata.PropertyNames.DeviceCurrentIdVehicle2);
			}
		}

		/// <summary>
		/// Maps to Device.DeviceCurrentIdVehicle3
		/// </summary>
		virtual public System.Int64? DeviceCurrentIdVehicle3
		{
			get
			{
				return base.GetSystemInt64(DeviceMetadata.ColumnNames.DeviceCurrentIdVehicle3);
			}
			
			set
			{
				if(base.SetSystemInt64(DeviceMetadata.ColumnNames.DeviceCurrentIdVehicle3, value))
					OnPropertyChanged(DeviceMetadata.PropertyNames.DeviceCurrentIdVehicle3);
			}
		}

		/// <summary>
		/// Maps to Device.DeviceCurrentIdVehicle4
		/// </summary>
		virtual public System.Int64? DeviceCurrentIdVehicle4
		{
			get
			{
				return base.GetSystemInt64(DeviceMetadata.ColumnNames.DeviceCurrentIdVehicle4);
			}
			
			set
			{
				if(base.SetSystemInt64(DeviceMetadata.ColumnNames.DeviceCurrentIdVehicle4, value))
					OnPropertyChanged(DeviceMetadata.PropertyNames.DeviceCurrentIdVehicle4);
			}
		}

		/// <summary>
		/// Maps to Device.DeviceCurrentIdVehicle5
		/// </summary>
		virtual public System.Int64? DeviceCurrentIdVehicle5
		{
			get
			{
				return base.GetSystemInt64(DeviceMetadata.ColumnNames.DeviceCurrentIdVehicle5);
			}
			
			set
			{
				if(base.SetSystemInt64(DeviceMetadata.ColumnNames.DeviceCurrentIdVehicle5, value))
					OnPropertyChanged(DeviceMetadata.PropertyNames.DeviceCurrentIdVehicle5);
			}
		}

		/// <summary>
		/// Maps to Device.DevicePushToken
		/// </summary>
		virtual public System.String DevicePushToken
		{
			get
			{
				if (base.GetSystemString(DeviceMetadata.ColumnNames.DevicePushToken) == null)
					return String.Empty;
				return base.GetSystemString(DeviceMetadata.ColumnNames.DevicePushToken);
			}
			
			set
			{
				if (value != null)
				{
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(DeviceMetadata.PropertyNames.DevicePushToken);
					if (col != null)
					{
						int maxLengthChars = (int)col.CharacterMaxLength;
						// The token is truncated to the column's metadata length like any other
						// string column, so a token longer than that limit is stored shortened.
						if (value.Length > maxLengthChars && maxLengthChars > 0)
							value = value.Substring(0, maxLengthChars); 
					}
				}
				
				if(base.SetSystemString(DeviceMetadata.ColumnNames.DevicePushToken, value))
					OnPropertyChanged(DeviceMetadata.PropertyNames.DevicePushToken);
			}
		}

		#region String Properties

		/// <summary>
		/// Surfaces every column of this entity as a string.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public esStrings str
		{
			get
			{
				// Created on first use and reused afterwards, so each entity has at most one
				// converter until deserialization clears the field.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}

		}
		#endregion

		#region esStrings Class
		/// <summary>
		/// The esStrings class wraps every typed column and exposes values as strings. 
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
		    // Wraps the indicated entity externally and 
			// returns the requested column as a string
			public esStrings(esDevice entity)
			{
				// Keeps a reference to the live entity rather than a snapshot, so every get and
				// set reads or writes the entity's current column values.
				this.entity = entity;
			}

			public System.String IdDevice
			{
				get
				{
					// The value comes from entity.IdDevice, so reading this on an entity with a
					// null key throws InvalidOperationException.
					System.Int64? data = entity.IdDevice;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Null or empty text is ignored, so the key cannot be cleared through the
					// converter. Other text is parsed by Convert.ToInt64, which throws
					// FormatException for non-numeric text and OverflowException outside the Int64
					// range.
					if (value != null && value.Length > 0)
						entity.IdDevice = Convert.ToInt64(value);
				}
			}

			public System.String DeviceSerial
			{
				get
				{
					System.String data = entity.DeviceSerial;
					// entity.DeviceSerial already maps null to empty, so this returns the entity's
					// string as is.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Empty text is stored as null, so "" and null both clear the column, and both
					// read back as "".
					entity.DeviceSerial = (value == null || value.Length == 0) ? (System.String)null : Convert.ToString(value);
				}
			}

			public System.String DeviceManufactor
			{
				get
				{
					System.String data = entity.DeviceManufactor;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					entity.DeviceManufactor = (value == null || value.Length == 0) ? (System.String)null : Convert.ToString(value);
				}
			}

			public System.String DeviceName
			{
				get
				{
					System.String data = entity.DeviceName;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					entity.DeviceName = (value == null || value.Length == 0) ? (System.String)null : Convert.ToString(value);
				}
			}

			public System.String DeviceCurrentIdUser
			{
				get
				{
					System.Int64? data = entity.DeviceCurrentIdUser;
					// A null column becomes "". Otherwise the number is formatted by
					// Convert.ToString under the current culture, so 42 reads as "42".
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// "42" stores 42 and "" stores null. "4.2" throws FormatException and
					// "99999999999999999999" throws OverflowException.
					entity.DeviceCurrentIdUser = (value == null || value.Length == 0) ? (System.Int64?)null : Convert.ToInt64(value);
				}
			}

			public System.String DeviceCurrentIdClient
			{
				get
				{
					System.Int64? data = entity.DeviceCurrentIdClient;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					entity.DeviceCurrentIdClient = (value == null || value.Length == 0) ? (System.Int64?)null : Convert.ToInt64(value);
				}
			}

			public System.String DeviceCurrentLat
			{
				get
				{
					System.String data = entity.DeviceCurrentLat;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					entity.DeviceCurrentLat = (value == null || value.Length == 0) ? (System.String)null : Convert.ToString(value);
				}
			}

			public System.String DeviceCurrentLong
			{
				get
				{
					System.String data = entity.DeviceCurrentLong;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					entity.DeviceCurrentLong = (value == null || value.Length == 0) ? (System.String)null : Convert.ToString(value);
				}
			}

			public System.String DeviceCurrentVersion
			{
				get
				{
					System.Int32? data = entity.DeviceCurrentVersion;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Parsed as Int32, so text beyond the Int32 range throws OverflowException
					// even though it would fit an Int64 column.
					entity.DeviceCurrentVersion = (value == null || value.Length == 0) ? (System.Int32?)null : Convert.ToInt32(value);
				}
			}

			public System.String DeviceLastCheckin
			{
				get
				{
					System.DateTime? data = entity.DeviceLastCheckin;
					// Formatted under the current culture. A stored SQL minimum has already become
					// DateTime.MinValue, so its text is shown.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Parsed under the current culture, and the entity setter then clamps dates
					// below the SQL minimum.
					entity.DeviceLastCheckin = (value == null || value.Length == 0) ? (System.DateTime?)null : Convert.ToDateTime(value);
				}
			}

			public System.String DeviceVersionSource
			{
				get
				{
					System.String data = entity.DeviceVersionSource;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					entity.DeviceVersionSource = (value == null || value.Length == 0) ? (System.String)null : Convert.ToString(value);
				}
			}

			public System.String DeviceHideGPSDataInternalUse
			{
				get
				{
					System.Boolean? data = entity.DeviceHideGPSDataInternalUse;
					// A non-null flag is returned as "True" or "False".
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Convert.ToBoolean accepts "true" or "false" in any letter case, with
					// surrounding spaces. Text such as "1" or "yes" throws FormatException.
					entity.DeviceHideGPSDataInternalUse = (value == null || value.Length == 0) ? (System.Boolean?)null : Convert.ToBoolean(value);
				}
			}

			public System.String DeviceGpsIsEnabled
			{
				get
				{
					System.Boolean? data = entity.DeviceGpsIsEnabled;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					entity.DeviceGpsIsEnabled = (value == null || value.Length == 0) ? (System.Boolean?)null : Convert.ToBoolean(value);
				}
			}

			public System.String DeviceCurrentLatLngSetTime
			{
				get
				{
					System.DateTime? data = entity.DeviceCurrentLatLngSetTime;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					entity.DeviceCurrentLatLngSetTime = (value == null || value.Length == 0) ? (System.DateTime?)null : Convert.ToDateTime(value);
				}
			}

			public System.String DeviceTagName
			{
				get
				{
					System.String data = entity.DeviceTagName;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					entity.DeviceTagName = (value == null || value.Length == 0) ? (System.String)null : Convert.ToString(value);
				}
			}

			public System.String DeviceStatus
			{
				get
				{
					System.Int32? data = entity.DeviceStatus;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// "2" stores 2 and "" stores null. Non-integer text throws before the entity
					// is touched.
					entity.DeviceStatus = (value == null || value.Length == 0) ? (System.Int32?)null : Convert.ToInt32(value);
				}
			}

			public System.String DeviceTagGroup
			{
				get
				{
					System.String data = entity.DeviceTagGroup;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					entity.DeviceTagGroup = (value == null || value.Length == 0) ? (System.String)null : Convert.ToString(value);
				}
			}

			public System.String DeviceGoogleGmsInstalled
			{
				get
				{
					System.Boolean? data = entity.DeviceGoogleGmsInstalled;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					entity.DeviceGoogleGmsInstalled = (value == null || value.Length == 0) ? (System.Boolean?)null : Convert.ToBoolean(value);
				}
			}

			public System.String DeviceGoogleMapInstalled
			{
				get
				{
					System.Boolean? data = entity.DeviceGoogleMapInstalled;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					entity.DeviceGoogleMapInstalled = (value == null || value.Length == 0) ? (System.Boolean?)null : Convert.ToBoolean(value);
				}
			}

			public System.String DeviceCurrentLatLngAccuracy
			{
				get
				{
					System.Decimal? data = entity.DeviceCurrentLatLngAccuracy;
					// The decimal is formatted under the current culture, so the separator in the
					// text depends on that culture.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Parsed under the current culture. "12.5" reads as twelve and a half only
					// where a period is the decimal separator.
					entity.DeviceCurrentLatLngAccuracy = (value == null || value.Length == 0) ? (System.Decimal?)null : Convert.ToDecimal(value);
				}
			}

			public System.String DeviceCurrentLatLngAltitude
			{
				get
				{
					System.Decimal? data = entity.DeviceCurrentLatLngAltitude;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					entity.DeviceCurrentLatLngAltitude = (value == null || value.Length == 0) ? (System.Decimal?)null : Convert.ToDecimal(value);
				}
			}

			public System.String DeviceCurrentLatLngBearing
			{
				get
				{
					System.Decimal? data = entity.DeviceCurrentLatLngBearing;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					entity.DeviceCurrentLatLngBearing = (value == null || value.Length == 0) ? (System.Decimal?)null : Convert.ToDecimal(value);
				}
			}

			public System.String DeviceCurrentLatLngSpeed
			{
				get
				{
					System.Decimal? data = entity.DeviceCurrentLatLngSpeed;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					entity.DeviceCurrentLatLngSpeed = (value == null || value.Length == 0) ? (System.Decimal?)null : Convert.ToDecimal(value);
				}
			}

			public System.String DeviceLatLngDisplayName
			{
				get
				{
					System.String data = entity.DeviceLatLngDisplayName;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					entity.DeviceLatLngDisplayName = (value == null || value.Length == 0) ? (System.String)null : Convert.ToString(value);
				}
			}

			public System.String DeviceMapIcon
			{
				get
				{
					System.Int32? data = entity.DeviceMapIcon;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					entity.DeviceMapIcon = (value == null || value.Length == 0) ? (System.Int32?)null : Convert.ToInt32(value);
				}
			}

			public System.String DeviceCurrentIdVehicle1
			{
				get
				{
					System.Int64? data = entity.DeviceCurrentIdVehicle1;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Same Int64 parsing as DeviceCurrentIdUser: empty text clears the column and
					// invalid text throws.
					entity.DeviceCurrentIdVehicle1 = (value == null || value.Length == 0) ? (System.Int64?)null : Convert.ToInt64(value);
				}
			}

			public System.String DeviceCurrentIdVehicle2
			{
				get
				{
					System.Int64? data = entity.DeviceCurrentIdVehicle2;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					entity.DeviceCurrentIdVehicle2 = (value == null || value.Length == 0) ? (System.Int64?)null : Convert.ToInt64(value);
				}
			}

			public System.String DeviceCurrentIdVehicle3
			{
				get
				{
					System.Int64? data = entity.DeviceCurrentIdVehicle3;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					entity.DeviceCurrentIdVehicle3 = (value == null || value.Length == 0) ? (System.Int64?)null : Convert.ToInt64(value);
				}
			}

			public System.String DeviceCurrentIdVehicle4
			{
				get
				{
					System.Int64? data = entity.DeviceCurrentIdVehicle4;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					entity.DeviceCurrentIdVehicle4 = (value == null || value.Length == 0) ? (System.Int64?)null : Convert.ToInt64(value);
				}
			}

			public System.String DeviceCurrentIdVehicle5
			{
				get
				{
					System.Int64? data = entity.DeviceCurrentIdVehicle5;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					entity.DeviceCurrentIdVehicle5 = (value == null || value.Length == 0) ? (System.Int64?)null : Convert.ToInt64(value);
				}
			}

			public System.String DevicePushToken
			{
				get
				{
					System.String data = entity.DevicePushToken;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					entity.DevicePushToken = (value == null || value.Length == 0) ? (System.String)null : Convert.ToString(value);
				}
			}

			/// <summary>
			/// The entity this converter reads and writes. It is set once by the constructor.
			/// </summary>
			private esDevice entity;
		}
		#endregion

		#region Non-esTyped Helper Functions
		
		/// <summary>
		/// Returns defaultValue only when the raw column is null. A stored empty string is returned
		/// as "" rather than as the default.
		/// </summary>
		virtual public System.String DevicePushTokenOrDefaultValue(System.String defaultValue)
		{
			if (this.GetSystemString(DeviceMetadata.ColumnNames.DevicePushToken) == null)
			{ 
				return defaultValue;
			}
			return DevicePushToken;
		}

		/// <summary>
		/// Reads the raw column, because the DevicePushToken getter turns null into an empty string
		/// and could not report it.
		/// </summary>
		public virtual bool DevicePushTokenIsNull
		{
			get
			{
				return (this.GetSystemString(DeviceMetadata.ColumnNames.DevicePushToken) == null);
			}
		}
		
		/// <summary>
		/// Same null check as DevicePushTokenOrDefaultValue, applied to the display name column.
		/// </summary>
		virtual public System.String DeviceLatLngDisplayNameOrDefaultValue(System.String defaultValue)
		{
			if (this.GetSystemString(DeviceMetadata.ColumnNames.DeviceLatLngDisplayName) == null)
			{ 
				return defaultValue;
			}
			return DeviceLatLngDisplayName;
		}

		public virtual bool DeviceLatLngDisplayNameIsNull
		{
			get
			{
				return (this.GetSystemString(DeviceMetadata.ColumnNames.DeviceLatLngDisplayName) == null);
			}
		}
		
		/// <summary>
		/// The default replaces only a stored null, never an empty or whitespace group name.
		/// </summary>
		virtual public System.String DeviceTagGroupOrDefaultValue(System.String defaultValue)
		{
			if (this.GetSystemString(DeviceMetadata.ColumnNames.DeviceTagGroup) == null)
			{ 
				return defaultValue;
			}
			return DeviceTagGroup;
		}

		public virtual bool DeviceTagGroupIsNull
		{
			get
			{
				return (this.GetSystemString(DeviceMetadata.ColumnNames.DeviceTagGroup) == null);
			}
		}
		
		virtual public System.String DeviceTagNameOrDefaultValue(System.String defaultValue)
		{
			if (this.GetSystemString(DeviceMetadata.ColumnNames.DeviceTagName) == null)
			{ 
				return defaultValue;
			}
			return DeviceTagName;
		}

		public virtual bool DeviceTagNameIsNull
		{
			get
			{
				return (this.GetSystemString(DeviceMetadata.ColumnNames.DeviceTagName) == null);
			}
		}
		
		/// <summary>
		/// Returns the caller's default for a null column, and otherwise the stored text.
		/// </summary>
		virtual public System.String DeviceVersionSourceOrDefaultValue(System.String defaultValue)
		{
			if (this.GetSystemString(DeviceMetadata.ColumnNames.DeviceVersionSource) == null)
			{ 
				return defaultValue;
			}
			return DeviceVersionSource;
		}

		public virtual bool DeviceVersionSourceIsNull
		{
			get
			{
				return (this.GetSystemString(DeviceMetadata.ColumnNames.DeviceVersionSource) == null);
			}
		}
		
		virtual public System.String DeviceCurrentLongOrDefaultValue(System.String defaultValue)
		{
			if (this.GetSystemString(DeviceMetadata.ColumnNames.DeviceCurrentLong) == null)
			{ 
				return defaultValue;
			}
			return DeviceCurrentLong;
		}

		public virtual bool DeviceCurrentLongIsNull
		{
			get
			{
				return (this.GetSystemString(DeviceMetadata.ColumnNames.DeviceCurrentLong) == null);
			}
		}
		
		/// <summary>
		/// A null latitude yields the default, and a stored empty string yields "".
		/// </summary>
		virtual public System.String DeviceCurrentLatOrDefaultValue(System.String defaultValue)
		{
			if (this.GetSystemString(DeviceMetadata.ColumnNames.DeviceCurrentLat) == null)
			{ 
				return defaultValue;
			}
			return DeviceCurrentLat;
		}

		public virtual bool DeviceCurrentLatIsNull
		{
			get
			{
				return (this.GetSystemString(DeviceMetadata.ColumnNames.DeviceCurrentLat) == null);
			}
		}
		
		virtual public System.String DeviceNameOrDefaultValue(System.String defaultValue)
		{
			if (this.GetSystemString(DeviceMetadata.ColumnNames.DeviceName) == null)
			{ 
				return defaultValue;
			}
			return DeviceName;
		}

		public virtual bool DeviceNameIsNull
		{
			get
			{
				return (this.GetSystemString(DeviceMetadata.ColumnNames.DeviceName) == null);
			}
		}
		
		virtual public System.String DeviceManufactorOrDefaultValue(System.String defaultValue)
		{
			if (this.GetSystemString(DeviceMetadata.ColumnNames.DeviceManufactor) == null)
			{ 
				return defaultValue;
			}
			return DeviceManufactor;
		}

		public virtual bool DeviceManufactorIsNull
		{
			get
			{
				return (this.GetSystemString(DeviceMetadata.ColumnNames.DeviceManufactor) == null);
			}
		}
		
		/// <summary>
		/// The raw column is read once for the null test, and the public getter is then called for
		/// the value.
		/// </summary>
		virtual public System.String DeviceSerialOrDefaultValue(System.String defaultValue)
		{
			if (this.GetSystemString(DeviceMetadata.ColumnNames.DeviceSerial) == null)
			{ 
				return defaultValue;
			}
			return DeviceSerial;
		}

		public virtual bool DeviceSerialIsNull
		{
			get
			{
				return (this.GetSystemString(DeviceMetadata.ColumnNames.DeviceSerial) == null);
			}
		}
		#endregion 

		#region esQueryItem

		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			// This metadata supplies the property-name lookups used by SetProperty, the string
			// truncation in the setters, and GetColumnLength.
			get {return DeviceMetadata.Meta();}
		}
		#endregion
		
#region Query Logic
		public DeviceQuery Query
		{
			get
			{
				// The query is built once. Later reads return the same instance even after
				// ForceDataBaseGroup changes the entity's connection name.
				if (this.query == null)
				{
					this.query = new DeviceQuery();
					// Copies the entity's current connection name into the query before InitQuery
					// checks whether the query already has a connection.
					this.query.es2.Connection.Name = this.es.Connection.Name;

					this.InitQuery(this.query);
				}
				
				return this.query;
			}
		}

		/// <summary>
		/// Replaces the shared query field, so Query returns this query afterwards. The start time
		/// is taken before binding and loading, so both are included in the logged duration.
		/// </summary>
		public bool Load(DeviceQuery query)
		{
			System.DateTime start = System.DateTime.UtcNow;

			this.query = query;

			// Binding comes before the load so that loaded rows are delivered to this entity's
			// OnQueryLoaded.
			this.InitQuery(this.query);

			// this.Query returns the field assigned just above and does not build a new query.
			bool success = this.Query.Load();

			// Log end to Database
			System.DateTime end = System.DateTime.UtcNow;
			// Logs the UTC start and end, the Load query type, a count of 1 and the query's last
			// SQL text, whether or not the load succeeded. An exception thrown by the load skips
			// this step.
			Device.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);

			return success;
		}
		
		protected void InitQuery(DeviceQuery query)
		{	
		    // Each call overwrites the delegate, so a query bound to two entities in turn delivers
		    // its results only to the last one.
		    query.OnLoadDelegate = new EntitySpaces.Interfaces.esDynamicQuery.QueryLoadedDelegate(this.OnQueryLoaded);
			
			// A query that already has a connection keeps it, and only a query without one borrows
			// this entity's connection.
			if(!query.es2.HasConnection)
			{
			query.es2.Connection = ((EntitySpaces.Core.IEntity)this).Connection;
			}
		}
#endregion

		/// <summary>
		/// The lookup is by property name despite the parameter's name. It returns the metadata's
		/// character maximum, or 0 when no property matches. Callers can therefore compare a length
		/// against the same limit the string setters use to truncate.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			if (col != null)
			{
				// The metadata length is cast to int. Zero or negative results are the same values
				// the string setters treat as meaning no truncation.
				return (int)col.CharacterMaxLength;
			}
			return 0;
		}
		
  	}
}
