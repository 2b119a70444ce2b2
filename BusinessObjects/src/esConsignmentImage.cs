/*
 * Maps one row of the ConsignmentImage table onto typed, change-notifying properties built on the
 * EntitySpaces esEntity base, and loads that row either through a dynamic query or through a
 * stored procedure. The connection name comes from DataAccess.SessionData for a database group
 * number: first in the constructor, and again whenever ForceDataBaseGroup is called.
 * LoadByPrimaryKeyDynamic also hands that group to the query it builds. Loading goes through Load,
 * which adopts the query, wires it to this entity via InitQuery and logs the elapsed time.
 * SetProperty sends each named value either through the nested esStrings view, which parses text,
 * or to the typed setters, which clamp dates and trim strings before storing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract, so it is used through a derived type. The esStrings cache below is NonSerialized,
	/// so it is left out when the entity is serialized and is rebuilt on demand.
	/// </summary>
	[Serializable]
	abstract public class esConsignmentImage : esEntity
	{
		/// <summary>
		/// Database group number passed to GetSqlConnName and to the query built in
		/// LoadByPrimaryKeyDynamic. It keeps its default of 0 until ForceDataBaseGroup stores
		/// another value.
		/// </summary>
		internal	int		forceDatabaseGroup;

		public esConsignmentImage()
		{
			// The field has no initializer, so the group is normally still 0 here. The string
			// arguments name the table and label the calling member for GetSqlConnName.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
														DataAccess.SessionData.SQL1,
														this.forceDatabaseGroup,
														"ConsignmentImage",
														"Constructor");
		}

		/// <summary>
		/// Call this before the Query property is first read. It updates the entity's connection
		/// name, but a query already cached in the query field keeps the name it copied when it was
		/// created.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
															DataAccess.SessionData.SQL1,
															this.forceDatabaseGroup,
															"ConsignmentImage",
															"ForceDataBaseGroup");		
		}	

		/// <summary>
		/// Declared without override, so it hides the base GetColumn. Calls made through an
		/// esEntity reference skip GetColumnCheck. It returns whatever
		/// GlobalMetadata.GetColumnCheck makes of the base value and the column name.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(
							base.GetColumn(columnName), columnName);
		}

		#region LoadByPrimaryKey

		public virtual bool LoadByPrimaryKey(long idConsignmentImage)
		{
			// Any access type other than DynamicSQL on the entity's own connection is treated as a
			// stored-procedure load, and the chosen path's result is returned unchanged.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(idConsignmentImage);
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(idConsignmentImage);
			}
		}

		/// <summary>
		/// Same routing as the overload above, except that the caller's argument decides. For
		/// example, passing DynamicSQL forces the query path even when the connection is set up for
		/// stored procedures.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idConsignmentImage)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(idConsignmentImage);
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(idConsignmentImage);
			}
		}
	
		private bool LoadByPrimaryKeyDynamic(long idConsignmentImage)
		{
			ConsignmentImageQuery query = new ConsignmentImageQuery();
			// The group is applied and ReadWriteDb is called before the name is copied back, so
			// the entity takes on whatever connection name the query ended up with and keeps it
			// for later work.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			
			// Filters on the key column only, so at most the one matching row is requested.
			query.Where(query.IdConsignmentImage == idConsignmentImage);

			// Load stores this query in the query field, so the Query property returns it after
			// this call.
			return Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(long idConsignmentImage)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's parameter;
			// es.spLoadByPrimaryKey supplies the procedure name. This path does not reapply
			// forceDatabaseGroup and runs on the connection already set on the entity.
			parms.Add("IdConsignmentImage", idConsignmentImage);		
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		
		
		public override void SetProperties(IDictionary values)
		{
			// Keys are applied in the dictionary's enumeration order, and each key must be a
			// string or the foreach cast throws. An unknown name makes SetProperty throw, and any
			// values applied before it stay applied.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
	
		public override void SetProperty(string name, object value)
		{
			// Names are resolved in three steps: a mapped property in Meta, then a column the
			// entity holds without a mapped property, then an exception.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through the esStrings view, which converts text to the
				// column's type. For example, SetProperty("IdUser", "42") reaches str.IdUser,
				// Convert.ToInt64 turns it into 42, and IdUser is set to 42. Null for a nullable
				// column such as IdUser clears it.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						// For the key column, null or empty text leaves the current value as it
						// is, because esStrings.IdConsignmentImage ignores empty input.
						case "IdConsignmentImage":
				
							this.str.IdConsignmentImage = (string)value; 
							break; 
						case "IdConsignment":
				
							this.str.IdConsignment = (string)value; 
							break; 
						case "ConsignmentImageCreatedDate":
				
							this.str.ConsignmentImageCreatedDate = (string)value; 
							break; 
						case "ConsignmentImageCreatedBy":
				
							this.str.ConsignmentImageCreatedBy = (string)value; 
							break; 
						case "IdUser":
				
							this.str.IdUser = (string)value; 
							break; 
						case "ConsignmentImageStatus":
				
							this.str.ConsignmentImageStatus = (string)value; 
							break; 
						case "ConsignmentImageLat":
				
							this.str.ConsignmentImageLat = (string)value; 
							break; 
						case "ConsignmentImageLong":
				
							this.str.ConsignmentImageLong = (string)value; 
							break; 
						case "ConsignmentImageAddVia":
				
							this.str.ConsignmentImageAddVia = (string)value; 
							break; 
						case "ConsignmentImageType":
				
							this.str.ConsignmentImageType = (string)value; 
							break; 
						case "IdFileLocation":
				
							this.str.IdFileLocation = (string)value; 
							break; 
						case "ConsignmentImageReplicateStatus":
				
							this.str.ConsignmentImageReplicateStatus = (string)value; 
							break; 
						case "ConsignmentImagePickupRelated":
				
							this.str.ConsignmentImagePickupRelated = (string)value; 
							break; 
						case "ConsignmentImageLatLongReadTime":
				
							this.str.ConsignmentImageLatLongReadTime = (string)value; 
							break; 
						case "IdDevice":
				
							this.str.IdDevice = (string)value; 
							break; 
						case "ConsignmentUniqueDeviceKey":
				
							this.str.ConsignmentUniqueDeviceKey = (string)value; 
							break; 
						case "ConsignmentImageCreatedDateIdTimeZone":
				
							this.str.ConsignmentImageCreatedDateIdTimeZone = (string)value; 
							break; 
						case "ConsignmentImageInternalImport":
				
							this.str.ConsignmentImageInternalImport = (string)value; 
							break; 
						case "ConsignmentImageIdImportRule":
				
							this.str.ConsignmentImageIdImportRule = (string)value; 
							break; 
						case "ConsignmentImageApiImportTag":
				
							this.str.ConsignmentImageApiImportTag = (string)value; 
							break; 
						case "ConsignmentImageAgentIdClient":
				
							this.str.ConsignmentImageAgentIdClient = (string)value; 
							break; 
					}
				}
				else
				{
					// Only non-null, non-string values reach this switch. A case assigns the typed
					// property when the boxed value's runtime type is the column's type, for
					// example a boxed Int64 for IdConsignment.
					switch (name)
					{
						case "IdConsignmentImage":
				
							if (value == null || value is System.Int64)
							{
								this.IdConsignmentImage = (System.Int64)value;
							}
							// Raised here as well as in the typed setter, so bound listeners can
							// see the event twice for one change.
							OnPropertyChanged("IdConsignmentImage");
							break;
						case "IdConsignment":
				
							if (value == null || value is System.Int64)
							{
								// Goes through the IdConsignment setter, which also drops the
								// cached parent Consignment when the key changes.
								this.IdConsignment = (System.Int64?)value;
							}
							OnPropertyChanged("IdConsignment");
							break;
						case "ConsignmentImageCreatedDate":
				
							if (value == null || value is System.DateTime)
							{
								this.ConsignmentImageCreatedDate = (System.DateTime)value;
							}
							OnPropertyChanged("ConsignmentImageCreatedDate");
							break;
						case "IdUser":
				
							if (value == null || value is System.Int64)
							{
								this.IdUser = (System.Int64?)value;
							}
							OnPropertyChanged("IdUser");
							break;
						case "IdFileLocation":
				
							if (value == null || value is System.Int64)
							{
								this.IdFileLocation = (System.Int64?)value;
							}
							OnPropertyChanged("IdFileLocation");
							break;
						case "ConsignmentImageReplicateStatus":
				
							if (value == null || value is System.Int32)
							{
								this.ConsignmentImageReplicateStatus = (System.Int32?)value;
							}
							OnPropertyChanged("ConsignmentImageReplicateStatus");
							break;
						case "ConsignmentImagePickupRelated":
				
							if (value == null || value is System.Boolean)
							{
								this.ConsignmentImagePickupRelated = (System.Boolean?)value;
							}
							OnPropertyChanged("ConsignmentImagePickupRelated");
							break;
						case "ConsignmentImageLatLongReadTime":
				
							if (value == null || value is System.DateTime)
							{
								this.ConsignmentImageLatLongReadTime = (System.DateTime?)value;
							}
							OnPropertyChanged("ConsignmentImageLatLongReadTime");
							break;
						case "IdDevice":
				
							if (value == null || value is System.Int64)
							{
								this.IdDevice = (System.Int64?)value;
							}
							OnPropertyChanged("IdDevice");
							break;
						case "ConsignmentImageCreatedDateIdTimeZone":
				
							if (value == null || value is System.Int64)
							{
								this.ConsignmentImageCreatedDateIdTimeZone = (System.Int64?)value;
							}
							OnPropertyChanged("ConsignmentImageCreatedDateIdTimeZone");
							break;
						case "ConsignmentImageInternalImport":
				
							if (value == null || value is System.Boolean)
							{
								this.ConsignmentImageInternalImport = (System.Boolean?)value;
							}
							OnPropertyChanged("ConsignmentImageInternalImport");
							break;
						case "ConsignmentImageIdImportRule":
				
							if (value == null || value is System.Int64)
							{
								this.ConsignmentImageIdImportRule = (System.Int64?)value;
							}
							OnPropertyChanged("ConsignmentImageIdImportRule");
							break;
						case "ConsignmentImageAgentIdClient":
				
							if (value == null || value is System.Int64)
							{
								this.ConsignmentImageAgentIdClient = (System.Int64?)value;
							}
							OnPropertyChanged("ConsignmentImageAgentIdClient");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Columns the row carries with no mapped property are written raw through
				// SetColumn, with no type conversion or length trimming.
				this.SetColumn(name, value);
			}
			else
			{
				// Names that are neither mapped nor present as a column end up here, so a
				// misspelled key stops SetProperties at that key.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
	
		/// <summary>
		/// Maps to ConsignmentImage.IdConsignmentImage
		/// </summary>
		virtual public System.Int64 IdConsignmentImage
		{
			get
			{
				// Uses .Value, so reading the key while the column holds no value throws
				// InvalidOperationException.
				return base.GetSystemInt64("IdConsignmentImage").Value;
			}
			
			set
			{
				if(base.SetSystemInt64("IdConsignmentImage", value))
				{
					OnPropertyChanged("IdConsignmentImage");
				}
			}
		}
		/// <summary>
		/// Maps to ConsignmentImage.IdConsignment
		/// </summary>
		virtual public System.Int64? IdConsignment
		{
			get
			{
				return base.GetSystemInt64("IdConsignment");
			}
			
			set
			{
				if(base.SetSystemInt64("IdConsignment", value))
				{
					// Clearing the cached parent whenever the foreign key changes keeps the
					// Consignment loaded for the old key from being reused. Both names are
					// notified so bindings to either one refresh.
					this._UpToConsignmentByIdConsignment = null;
					OnPropertyChanged("UpToConsignmentByIdConsignment");
					OnPropertyChanged("IdConsignment");
				}
			}
		}
		/// <summary>
		/// Maps to ConsignmentImage.ConsignmentImageCreatedDate
		/// </summary>
		virtual public DateTime ConsignmentImageCreatedDate
		{
			get
			{
				DateTime data = base.GetSystemDateTime("ConsignmentImageCreatedDate").Value;
				// Uses .Value, so a null column throws. A stored SqlDateTime.MinValue is reported
				// as DateTime.MinValue, giving callers the .NET default instead of the SQL floor.
				return (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? DateTime.MinValue : data;
			}
			
			set
			{
				DateTime data = value;
				// Values below SqlDateTime.MinValue, the earliest value the SQL datetime type
				// holds, are raised to it before storing. Setting DateTime.MinValue therefore
				// stores SqlDateTime.MinValue, and the getter maps it back, so DateTime.MinValue
				// round-trips.
				if (data < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					data = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}
				
				if(base.SetSystemDateTime("ConsignmentImageCreatedDate", data))
				{
					OnPropertyChanged("ConsignmentImageCreatedDate");
				}
			}
		}
		/// <summary>
		/// Maps to ConsignmentImage.ConsignmentImageCreatedBy
		/// </summary>
		virtual public System.String ConsignmentImageCreatedBy
		{
			get
			{
				System.String data = base.GetSystemString("ConsignmentImageCreatedBy");
				// Null is reported as String.Empty, so this getter cannot tell null from empty
				// text. Only the columns with IsNull and OrDefaultValue members expose that
				// difference.
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName("ConsignmentImageCreatedBy");
				if (colmetadata != null && value != null)
				{
					// Trims to the column's CharacterMaxLength from metadata when that length is
					// positive. For example, with a length of 10 a 14-character value is stored as
					// its first 10 characters. A zero length, a missing metadata entry or a null
					// value skips the check.
					if((int)colmetadata.CharacterMaxLength > 0 && value.Length > (int)colmetadata.CharacterMaxLength)
					{
						value = value.Substring(0, (int)colmetadata.CharacterMaxLength);
					}	
				}
				// SetSystemString reports whether the stored value changed, so assigning the same
				// text twice raises the event only once.
				if(base.SetSystemString("ConsignmentImageCreatedBy", value))
				{
					OnPropertyChanged("ConsignmentImageCreatedBy");
				}
			}
		}
		/// <summary>
		/// Maps to ConsignmentImage.IdUser
		/// </summary>
		virtual public System.Int64? IdUser
		{
			get
			{
				return base.GetSystemInt64("IdUser");
			}
			
			set
			{
				if(base.SetSystemInt64("IdUser", value))
				{
					OnPropertyChanged("IdUser");
				}
			}
		}
		/// <summary>
		/// Maps to ConsignmentImage.ConsignmentImageStatus
		/// </summary>
		virtual public System.String ConsignmentImageStatus
		{
			get
			{
				System.String data = base.GetSystemString("ConsignmentImageStatus");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName("ConsignmentImageStatus");
				if (colmetadata != null && value != null)
				{
					if((int)colmetadata.CharacterMaxLength > 0 && value.Length > (int)colmetadata.CharacterMaxLength)
					{
						value = value.Substring(0, (int)colmetadata.CharacterMaxLength);
					}	
				}
				if(base.SetSystemString("ConsignmentImageStatus", value))
				{
					OnPropertyChanged("ConsignmentImageStatus");
				}
			}
		}
		
		virtual public System.String ConsignmentImageLatOrDefaultValue(System.String defaultValue)
		{
			// Checks the raw stored value rather than the property, because the property turns
			// null into String.Empty. A stored empty string is returned as empty, not replaced by
			// defaultValue.
			if (base.GetSystemString("ConsignmentImageLat") == null)
			{
				return defaultValue;
			}
			return this.ConsignmentImageLat;
		}
		
		virtual public System.Boolean ConsignmentImageLatIsNull
		{
			get
			{
				// True only for a stored null; an empty string counts as not null.
				return base.GetSystemString("ConsignmentImageLat") == null;
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentImage.ConsignmentImageLat
		/// </summary>
		virtual public System.String ConsignmentImageLat
		{
			get
			{
				System.String data = base.GetSystemString("ConsignmentImageLat");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				// Same trimming rule as ConsignmentImageCreatedBy; the stored value is what
				// ConsignmentImageLatIsNull and ConsignmentImageLatOrDefaultValue inspect.
				esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName("ConsignmentImageLat");
				if (colmetadata != null && value != null)
				{
					if((int)colmetadata.CharacterMaxLength > 0 && value.Length > (int)colmetadata.CharacterMaxLength)
					{
						value = value.Substring(0, (int)colmetadata.CharacterMaxLength);
					}	
				}
				if(base.SetSystemString("ConsignmentImageLat", value))
				{
					OnPropertyChanged("ConsignmentImageLat");
				}
			}
		}
		
		virtual public System.String ConsignmentImageLongOrDefaultValue(System.String defaultValue)
		{
			// Same null-only test as ConsignmentImageLatOrDefaultValue, applied to the
			// ConsignmentImageLong column.
			if (base.GetSystemString("ConsignmentImageLong") == null)
			{
				return defaultValue;
			}
			return this.ConsignmentImageLong;
		}
		
		virtual public System.Boolean ConsignmentImageLongIsNull
		{
			get
			{
				return base.GetSystemString("ConsignmentImageLong") == null;
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentImage.ConsignmentImageLong
		/// </summary>
		virtual public System.String ConsignmentImageLong
		{
			get
			{
				System.String data = base.GetSystemString("ConsignmentImageLong");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName("ConsignmentImageLong");
				if (colmetadata != null && value != null)
				{
					if((int)colmetadata.CharacterMaxLength > 0 && value.Length > (int)colmetadata.CharacterMaxLength)
					{
						value = value.Substring(0, (int)colmetadata.CharacterMaxLength);
					}	
				}
				if(base.SetSystemString("ConsignmentImageLong", value))
				{
					OnPropertyChanged("ConsignmentImageLong");
				}
			}
		}
		/// <summary>
		/// Maps to ConsignmentImage.ConsignmentImageAddVia
		/// </summary>
		virtual public System.String ConsignmentImageAddVia
		{
			get
			{
				System.String data = base.GetSystemString("ConsignmentImageAddVia");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName("ConsignmentImageAddVia");
				if (colmetadata != null && value != null)
				{
					if((int)colmetadata.CharacterMaxLength > 0 && value.Length > (int)colmetadata.CharacterMaxLength)
					{
						value = value.Substring(0, (int)colmetadata.CharacterMaxLength);
					}	
				}
				if(base.SetSystemString("ConsignmentImageAddVia", value))
				{
					OnPropertyChanged("ConsignmentImageAddVia");
				}
			}
		}
		/// <summary>
		/// Maps to ConsignmentImage.ConsignmentImageType
		/// </summary>
		virtual public System.String ConsignmentImageType
		{
			get
			{
				System.String data = base.GetSystemString("ConsignmentImageType");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName("ConsignmentImageType");
				if (colmetadata != null && value != null)
				{
					if((int)colmetadata.CharacterMaxLength > 0 && value.Length > (int)colmetadata.CharacterMaxLength)
					{
						value = value.Substring(0, (int)colmetadata.CharacterMaxLength);
					}	
				}
				if(base.SetSystemString("ConsignmentImageType", value))
				{
					OnPropertyChanged("ConsignmentImageType");
				}
			}
		}
		/// <summary>
		/// Maps to ConsignmentImage.IdFileLocation
		/// </summary>
		virtual public System.Int64? IdFileLocation
		{
			get
			{
				return base.GetSystemInt64("IdFileLocation");
			}
			
			set
			{
				if(base.SetSystemInt64("IdFileLocation", value))
				{
					OnPropertyChanged("IdFileLocation");
				}
			}
		}
		/// <summary>
		/// Maps to ConsignmentImage.ConsignmentImageReplicateStatus
		/// </summary>
		virtual public System.Int32? ConsignmentImageReplicateStatus
		{
			get
			{
				return base.GetSystemInt32("ConsignmentImageReplicateStatus");
			}
			
			set
			{
				if(base.SetSystemInt32("ConsignmentImageReplicateStatus", value))
				{
					OnPropertyChanged("ConsignmentImageReplicateStatus");
				}
			}
		}
		/// <summary>
		/// Maps to ConsignmentImage.ConsignmentImagePickupRelated
		/// </summary>
		virtual public System.Boolean? ConsignmentImagePickupRelated
		{
			get
			{
				return base.GetSystemBoolean("ConsignmentImagePickupRelated");
			}
			
			set
			{
				if(base.SetSystemBoolean("ConsignmentImagePickupRelated", value))
				{
					OnPropertyChanged("ConsignmentImagePickupRelated");
				}
			}
		}
		/// <summary>
		/// Maps to ConsignmentImage.ConsignmentImageLatLongReadTime
		/// </summary>
		virtual public DateTime? ConsignmentImageLatLongReadTime
		{
			get
			{
				DateTime? data = base.GetSystemDateTime("ConsignmentImageLatLongReadTime");
				// Unlike ConsignmentImageCreatedDate, null passes through as null. Only a stored
				// SqlDateTime.MinValue is turned into DateTime.MinValue.
				return (data.HasValue && data.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? DateTime.MinValue : data;
			}
			
			set
			{
				DateTime? data = value;
				// Null skips the clamp and is stored as null; non-null values below
				// SqlDateTime.MinValue are raised to it.
				if (data.HasValue && data < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					data = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}
				
				if(base.SetSystemDateTime("ConsignmentImageLatLongReadTime", data))
				{
					OnPropertyChanged("ConsignmentImageLatLongReadTime");
				}
			}
		}
		/// <summary>
		/// Maps to ConsignmentImage.IdDevice
		/// </summary>
		virtual public System.Int64? IdDevice
		{
			get
			{
				return base.GetSystemInt64("IdDevice");
			}
			
			set
			{
				if(base.SetSystemInt64("IdDevice", value))
				{
					OnPropertyChanged("IdDevice");
				}
			}
		}
		
		virtual public System.String ConsignmentUniqueDeviceKeyOrDefaultValue(System.String defaultValue)
		{
			// Returns defaultValue only for a stored null. An empty stored key comes back as an
			// empty string.
			if (base.GetSystemString("ConsignmentUniqueDeviceKey") == null)
			{
				return defaultValue;
			}
			return this.ConsignmentUniqueDeviceKey;
		}
		
		virtual public System.Boolean ConsignmentUniqueDeviceKeyIsNull
		{
			get
			{
				return base.GetSystemString("ConsignmentUniqueDeviceKey") == null;
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentImage.ConsignmentUniqueDeviceKey
		/// </summary>
		virtual public System.String ConsignmentUniqueDeviceKey
		{
			get
			{
				System.String data = base.GetSystemString("ConsignmentUniqueDeviceKey");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName("ConsignmentUniqueDeviceKey");
				if (colmetadata != null && value != null)
				{
					if((int)colmetadata.CharacterMaxLength > 0 && value.Length > (int)colmetadata.CharacterMaxLength)
					{
						value = value.Substring(0, (int)colmetadata.CharacterMaxLength);
					}	
				}
				if(base.SetSystemString("ConsignmentUniqueDeviceKey", value))
				{
					OnPropertyChanged("ConsignmentUniqueDeviceKey");
				}
			}
		}
		/// <summary>
		/// Maps to ConsignmentImage.ConsignmentImageCreatedDateIdTimeZone
		/// </summary>
		virtual public System.Int64? ConsignmentImageCreatedDateIdTimeZone
		{
			get
			{
				return base.GetSystemInt64("ConsignmentImageCreatedDateIdTimeZone");
			}
			
			set
			{
				if(base.SetSystemInt64("ConsignmentImageCreatedDateIdTimeZone", value))
				{
					OnPropertyChanged("ConsignmentImageCreatedDateIdTimeZone");
				}
			}
		}
		/// <summary>
		/// Maps to ConsignmentImage.ConsignmentImageInternalImport
		/// </summary>
		virtual public System.Boolean? ConsignmentImageInternalImport
		{
			get
			{
				return base.GetSystemBoolean("ConsignmentImageInternalImport");
			}
			
			set
			{
				if(base.SetSystemBoolean("ConsignmentImageInternalImport", value))
				{
					OnPropertyChanged("ConsignmentImageInternalImport");
				}
			}
		}
		/// <summary>
		/// Maps to ConsignmentImage.ConsignmentImageIdImportRule
		/// </summary>
		virtual public System.Int64? ConsignmentImageIdImportRule
		{
			get
			{
				return base.GetSystemInt64("ConsignmentImageIdImportRule");
			}
			
			set
			{
				if(base.SetSystemInt64("ConsignmentImageIdImportRule", value))
				{
					OnPropertyChanged("ConsignmentImageIdImportRule");
				}
			}
		}
		
		virtual public System.String ConsignmentImageApiImportTagOrDefaultValue(System.String defaultValue)
		{
			// Same null-only rule as the other OrDefaultValue members, here for the import tag
			// column.
			if (base.GetSystemString("ConsignmentImageApiImportTag") == null)
			{
				return defaultValue;
			}
			return this.ConsignmentImageApiImportTag;
		}
		
		virtual public System.Boolean ConsignmentImageApiImportTagIsNull
		{
			get
			{
				return base.GetSystemString("ConsignmentImageApiImportTag") == null;
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentImage.ConsignmentImageApiImportTag
		/// </summary>
		virtual public System.String ConsignmentImageApiImportTag
		{
			get
			{
				System.String data = base.GetSystemString("ConsignmentImageApiImportTag");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName("ConsignmentImageApiImportTag");
				if (colmetadata != null && value != null)
				{
					if((int)colmetadata.CharacterMaxLength > 0 && value.Length > (int)colmetadata.CharacterMaxLength)
					{
						value = value.Substring(0, (int)colmetadata.CharacterMaxLength);
					}	
				}
				if(base.SetSystemString("ConsignmentImageApiImportTag", value))
				{
					OnPropertyChanged("ConsignmentImageApiImportTag");
				}
			}
		}
		/// <summary>
		/// Maps to ConsignmentImage.ConsignmentImageAgentIdClient
		/// </summary>
		virtual public System.Int64? ConsignmentImageAgentIdClient
		{
			get
			{
				return base.GetSystemInt64("ConsignmentImageAgentIdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("ConsignmentImageAgentIdClient", value))
				{
					OnPropertyChanged("ConsignmentImageAgentIdClient");
				}
			}
		}


		/// <summary>
		/// Hidden from designers by Browsable(false). The view is created on first access and
		/// reused. Because its backing field is NonSerialized, it is rebuilt on the first access
		/// after deserialization.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		
		/// <summary>
		/// The parent Consignment cached for IdConsignment; the IdConsignment setter resets it to
		/// null whenever the key changes. CLSCompliant(false) covers the underscore-prefixed name
		/// on this protected member.
		/// </summary>
		[CLSCompliant(false)]
		internal protected Consignment _UpToConsignmentByIdConsignment;
		/// <summary>
		/// The query last used by this entity: either set by Load or created on demand by the Query
		/// property, taking the entity's connection name at creation.
		/// </summary>
		private ConsignmentImageQuery query;	
		
		override protected IMetadata Meta
		{
			get
			{
				// SetProperty, the string setters' length checks and GetColumnLength all read
				// column metadata from ConsignmentImageMetadata.Meta() through this property.
				return ConsignmentImageMetadata.Meta();
			}
		}
		
		[NonSerialized] private esStrings esstrings;		
		
		public ConsignmentImageQuery Query
		{
			get
			{
				// Created once. Later changes to the entity's connection name, such as those from
				// ForceDataBaseGroup, are not copied into a query that already exists.
				if(query == null)
				{
					query = new ConsignmentImageQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				return query;
			}
		}
		
		public bool Load(ConsignmentImageQuery query)
		{
			// Timing uses UtcNow before and after the load. Both times go to
			// ConsignmentImage.LogDatabasePerformance with a fixed row count of 1 and the SQL text
			// from LastQuery.
			DateTime dtStart = DateTime.UtcNow;
			// The caller's query replaces any earlier one. InitQuery runs before Load so that
			// loaded data reaches this entity through OnQueryLoaded.
			this.query = query;
			this.InitQuery(this.query);
			// this.Query returns the query assigned just above, since the field is no longer null.
			bool retVal = this.Query.Load();

			DateTime dtEnd = DateTime.UtcNow;
			ConsignmentImage.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			return retVal;
		}		

		protected void InitQuery(ConsignmentImageQuery query)
		{
			// OnLoadDelegate routes the query's results back into this entity. The entity's
			// connection is given to the query only when it has none, so a connection already set
			// on the query is kept.
			query.OnLoadDelegate = this.OnQueryLoaded;		
		
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata col = Meta.Columns.FindByPropertyName(columnName);
			// Returns 0 for a name with no mapped property, so 0 means either an unknown name or a
			// length of 0 in metadata. It takes property names, not raw column names.
			return col == null ? 0 : (int)col.CharacterMaxLength;
		}
	
		#region String Properties
		
		/// <summary>
		/// A string view of each typed column property, used by SetProperty for null and string
		/// input. Getters format with Convert.ToString and setters parse with Convert.To* in the
		/// current culture, so date text round-trips only under one culture.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esConsignmentImage entity)
			{
				// Holds no state of its own: every read and write goes straight to the owning
				// entity's typed properties.
				this.entity = entity;
			}
			
				
			public System.String IdConsignmentImage
			{
				get
				{
					// entity.IdConsignmentImage is a non-nullable Int64, so data always has a
					// value here and the result is its digits; for example, 1234 gives "1234".
					System.Int64? data = entity.IdConsignmentImage;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty input is ignored because the key is not nullable. Non-numeric
					// text such as "12a" makes Convert.ToInt64 throw FormatException.
					if( !String.IsNullOrEmpty(value))
						entity.IdConsignmentImage = System.Convert.ToInt64(value);
				}
			}
				
			public System.String IdConsignment
			{
				get
				{
					System.Int64? data = entity.IdConsignment;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the nullable foreign key, and the entity setter then
					// clears the cached Consignment as well.
					if(string.IsNullOrEmpty(value))
						entity.IdConsignment = null;
					else
						entity.IdConsignment = System.Convert.ToInt64(value);
				}
			}
				
			public System.String ConsignmentImageCreatedDate
			{
				get
				{
					System.DateTime? data = entity.ConsignmentImageCreatedDate;
					// A stored floor date shows up here as the text of DateTime.MinValue, because
					// the entity getter maps it before formatting.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty input leaves the non-nullable date unchanged. Other text is parsed
					// under the current culture and then clamped by the entity setter.
					if( !String.IsNullOrEmpty(value))
						entity.ConsignmentImageCreatedDate = System.Convert.ToDateTime(value);
				}
			}
				
			public System.String ConsignmentImageCreatedBy
			{
				get
				{
					System.String data = entity.ConsignmentImageCreatedBy;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text is stored as null, not as an empty string. The property still
					// reads back String.Empty, but the column itself is null.
					if(string.IsNullOrEmpty(value))
						entity.ConsignmentImageCreatedBy = null;
					else
						entity.ConsignmentImageCreatedBy = System.Convert.ToString(value);
				}
			}
				
			public System.String IdUser
			{
				get
				{
					System.Int64? data = entity.IdUser;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the column. Text outside the Int64 range makes
					// Convert.ToInt64 throw OverflowException.
					if(string.IsNullOrEmpty(value))
						entity.IdUser = null;
					else
						entity.IdUser = System.Convert.ToInt64(value);
				}
			}
				
			public System.String ConsignmentImageStatus
			{
				get
				{
					System.String data = entity.ConsignmentImageStatus;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ConsignmentImageStatus = null;
					else
						entity.ConsignmentImageStatus = System.Convert.ToString(value);
				}
			}
				
			public System.String ConsignmentImageLat
			{
				get
				{
					System.String data = entity.ConsignmentImageLat;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Storing null here makes ConsignmentImageLatIsNull true, which storing an
					// empty string would not.
					if(string.IsNullOrEmpty(value))
						entity.ConsignmentImageLat = null;
					else
						entity.ConsignmentImageLat = System.Convert.ToString(value);
				}
			}
				
			public System.String ConsignmentImageLong
			{
				get
				{
					System.String data = entity.ConsignmentImageLong;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ConsignmentImageLong = null;
					else
						entity.ConsignmentImageLong = System.Convert.ToString(value);
				}
			}
				
			public System.String ConsignmentImageAddVia
			{
				get
				{
					System.String data = entity.ConsignmentImageAddVia;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ConsignmentImageAddVia = null;
					else
						entity.ConsignmentImageAddVia = System.Convert.ToString(value);
				}
			}
				
			public System.String ConsignmentImageType
			{
				get
				{
					System.String data = entity.ConsignmentImageType;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ConsignmentImageType = null;
					else
						entity.ConsignmentImageType = System.Convert.ToString(value);
				}
			}
				
			public System.String IdFileLocation
			{
				get
				{
					System.Int64? data = entity.IdFileLocation;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.IdFileLocation = null;
					else
						entity.IdFileLocation = System.Convert.ToInt64(value);
				}
			}
				
			public System.String ConsignmentImageReplicateStatus
			{
				get
				{
					System.Int32? data = entity.ConsignmentImageReplicateStatus;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Parsed with Convert.ToInt32, so values outside the Int32 range throw
					// OverflowException even though they look numeric.
					if(string.IsNullOrEmpty(value))
						entity.ConsignmentImageReplicateStatus = null;
					else
						entity.ConsignmentImageReplicateStatus = System.Convert.ToInt32(value);
				}
			}
				
			public System.String ConsignmentImagePickupRelated
			{
				get
				{
					System.Boolean? data = entity.ConsignmentImagePickupRelated;
					// Booleans format as "True" or "False", which the setter's Convert.ToBoolean
					// accepts back; null gives an empty string.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToBoolean accepts only "True" or "False", ignoring case and
					// surrounding white space. Text such as "1" or "yes" throws FormatException.
					if(string.IsNullOrEmpty(value))
						entity.ConsignmentImagePickupRelated = null;
					else
						entity.ConsignmentImagePickupRelated = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String ConsignmentImageLatLongReadTime
			{
				get
				{
					System.DateTime? data = entity.ConsignmentImageLatLongReadTime;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Parsed text goes through the entity setter, so dates before
					// SqlDateTime.MinValue are raised to it before storage.
					if(string.IsNullOrEmpty(value))
						entity.ConsignmentImageLatLongReadTime = null;
					else
						entity.ConsignmentImageLatLongReadTime = System.Convert.ToDateTime(value);
				}
			}
				
			public System.String IdDevice
			{
				get
				{
					System.Int64? data = entity.IdDevice;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.IdDevice = null;
					else
						entity.IdDevice = System.Convert.ToInt64(value);
				}
			}
				
			public System.String ConsignmentUniqueDeviceKey
			{
				get
				{
					System.String data = entity.ConsignmentUniqueDeviceKey;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty input becomes null, which ConsignmentUniqueDeviceKeyIsNull and
					// ConsignmentUniqueDeviceKeyOrDefaultValue then report as missing.
					if(string.IsNullOrEmpty(value))
						entity.ConsignmentUniqueDeviceKey = null;
					else
						entity.ConsignmentUniqueDeviceKey = System.Convert.ToString(value);
				}
			}
				
			public System.String ConsignmentImageCreatedDateIdTimeZone
			{
				get
				{
					System.Int64? data = entity.ConsignmentImageCreatedDateIdTimeZone;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ConsignmentImageCreatedDateIdTimeZone = null;
					else
						entity.ConsignmentImageCreatedDateIdTimeZone = System.Convert.ToInt64(value);
				}
			}
				
			public System.String ConsignmentImageInternalImport
			{
				get
				{
					System.Boolean? data = entity.ConsignmentImageInternalImport;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ConsignmentImageInternalImport = null;
					else
						entity.ConsignmentImageInternalImport = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String ConsignmentImageIdImportRule
			{
				get
				{
					System.Int64? data = entity.ConsignmentImageIdImportRule;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ConsignmentImageIdImportRule = null;
					else
						entity.ConsignmentImageIdImportRule = System.Convert.ToInt64(value);
				}
			}
				
			public System.String ConsignmentImageApiImportTag
			{
				get
				{
					System.String data = entity.ConsignmentImageApiImportTag;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty input is stored as null, so ConsignmentImageApiImportTagIsNull turns
					// true and ConsignmentImageApiImportTagOrDefaultValue returns its default.
					if(string.IsNullOrEmpty(value))
						entity.ConsignmentImageApiImportTag = null;
					else
						entity.ConsignmentImageApiImportTag = System.Convert.ToString(value);
				}
			}
				
			public System.String ConsignmentImageAgentIdClient
			{
				get
				{
					System.Int64? data = entity.ConsignmentImageAgentIdClient;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ConsignmentImageAgentIdClient = null;
					else
						entity.ConsignmentImageAgentIdClient = System.Convert.ToInt64(value);
				}
			}
			

			/// <summary>
			/// The owning entity, set only by the constructor. The view has no parameterless
			/// constructor, so it cannot exist without an entity.
			/// </summary>
			private esConsignmentImage entity;
		}
		#endregion	
	}
}
