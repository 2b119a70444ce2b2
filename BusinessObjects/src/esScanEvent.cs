/*
 * Abstract EntitySpaces entity for one ScanEvent row. Typed properties read and write columns
 * through the base esEntity getters and setters, and raise property-change notices only when the
 * base setter returns true. Loading runs either through a dynamic ScanEventQuery or through a
 * stored procedure, chosen by the SQL access type, and loads through a ScanEventQuery are timed
 * and logged. A forced database group, set before loading, decides the connection name that the
 * entity and the queries it builds will use. SetProperty sends string or null input through the
 * nested esStrings view, which parses text into typed values, and sends other input straight to
 * the typed properties.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Base class for the ScanEvent entity. It is marked serializable, but the esStrings text view
	/// is kept out of serialization and rebuilt when first needed.
	/// </summary>
	[Serializable]
	abstract public class esScanEvent : EntitySpaces.Core.esEntity
	{
		/// <summary>
		/// Database group number passed to GetSqlConnName and to each ScanEventQuery that
		/// LoadByPrimaryKeyDynamic builds. It starts at the int default 0 until ForceDataBaseGroup,
		/// or other code in the assembly, changes it.
		/// </summary>
		internal int forceDatabaseGroup;
		
		/// <summary>
		/// This runs before any caller can reach ForceDataBaseGroup, so the first connection name
		/// is always chosen with forceDatabaseGroup still at 0. The "ScanEvent" and "Constructor"
		/// strings are passed to GetSqlConnName exactly as written.
		/// </summary>
		public esScanEvent()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ScanEvent", "Constructor");
		}
		
		/// <summary>
		/// Call this before loading. It stores the group and works out the entity's connection name
		/// again. A query already created by the Query property keeps the connection name it copied
		/// when it was made, so this call does not rename it.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ScanEvent", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// Takes the base column value and passes it, together with the column name, through
		/// GlobalMetadata.GetColumnCheck before returning it.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		/// <summary>
		/// The load path is chosen from the entity's current connection setting: DynamicSQL builds
		/// a ScanEventQuery, and any other access type uses the stored procedure. The result is
		/// whatever the chosen Load call returns.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idScanEvent)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idScanEvent);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idScanEvent);
		}

		/// <summary>
		/// Does the same dispatch as the overload above, but the caller's sqlAccessType picks the
		/// path instead of the connection's setting, so a single call can override the configured
		/// mode.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idScanEvent)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idScanEvent);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idScanEvent);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idScanEvent)
		{
			// A fresh query is built on every call, so a filter from an earlier load never carries
			// over into this one.
			ScanEventQuery query = new ScanEventQuery();
			// Gives the query the same forced group as the entity, so the entity and the query
			// resolve the same database.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// Called after ForceDataBaseGroup and before the connection name is copied below, so
			// the copied name reflects both calls.
			query.ReadWriteDb();
			// Copies the query's connection name onto the entity, so from here on the entity's own
			// connection name matches the one the query ended up with.
			this.es.Connection.Name = query.es2.Connection.Name;
			// Filters on the primary key column. If more than one row comes back, Load keeps the
			// first.
			query.Where(query.IdScanEvent == idScanEvent);
			// Goes through Load(ScanEventQuery). That call stores this query as the entity's
			// Query, wires up the load delegate and logs the timing.
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idScanEvent)
		{
			esParameters parms = new esParameters();
			// The key is added under the name IdScanEvent and handed to whatever stored procedure
			// es.spLoadByPrimaryKey names.
			parms.Add("IdScanEvent", idScanEvent);
			// This path calls the base Load overload directly, so unlike Load(ScanEventQuery) it
			// is neither timed nor logged.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		/// <summary>
		/// Sets the values on the current business object as a batch.
		/// </summary>
		/// <param name="values">Dictionary containing the values to set, the key must match the property name on this business object.</param>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			// The foreach casts each key to string, so a non-string key throws
			// InvalidCastException. Properties are set one at a time in the dictionary's own
			// order, so if SetProperty throws partway through, the keys before it stay applied.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Set the specified property with the value specified
		/// </summary>
		/// <param name="name">name of the property to set</param>
		/// <param name="value">value to set</param>
		/// <exception cref="Exception">Thrown if invalid property name is specified</exception>
		public override void SetProperty(string name, object value)
		{
			// The metadata lookup is by property name. A name with no metadata entry can still be
			// a column in the entity's data, which ContainsColumn checks. Such a column is written
			// raw through SetColumn, without the type parsing or length truncation that the typed
			// setters apply. Any other unknown name throws.
			if (this.Meta.Columns.FindByPropertyName(name) == null)
			{
				if (this.ContainsColumn(name))
				{
					this.SetColumn(name, value);
					return;
				}
				else
					throw new Exception("SetProperty Error: '" + name + "' not found");
			}

			// Null or text input goes through the esStrings view, which parses text into the
			// column's type. For example, SetProperty("IdDevice", "42") ends with IdDevice equal
			// to 42, and SetProperty("IdDevice", null) clears it. For the non-nullable IdScanEvent
			// and ScanDate, null or empty text leaves the value as it was.
			if (value == null || value is System.String)
			{
				switch (name)
				{
					// Text that is not a valid number, such as "abc", makes the Convert call
					// inside esStrings throw FormatException. Nothing is caught here.
					case "IdScanEvent": this.str.IdScanEvent = (string)value; break;
					case "IdDevice": this.str.IdDevice = (string)value; break;
					// ScanDate text is parsed with Convert.ToDateTime under the current culture,
					// so the same string can give different dates, or fail, on machines with
					// different regional settings.
					case "ScanDate": this.str.ScanDate = (string)value; break;
					// Text for a text column passes through esStrings and then the typed setter,
					// so it is cut to the column's maximum length just as a direct assignment
					// would be.
					case "ScanValue": this.str.ScanValue = (string)value; break;
					case "ScanStatus": this.str.ScanStatus = (string)value; break;
					case "IdUser": this.str.IdUser = (string)value; break;
					case "IdClient": this.str.IdClient = (string)value; break;
					case "IdConsignment": this.str.IdConsignment = (string)value; break;
					case "ScanType": this.str.ScanType = (string)value; break;
					case "ScanEventCreatedDate": this.str.ScanEventCreatedDate = (string)value; break;
					case "ScanIndexFound": this.str.ScanIndexFound = (string)value; break;
					case "ScanPostcodeFound": this.str.ScanPostcodeFound = (string)value; break;
					case "ScanLocation": this.str.ScanLocation = (string)value; break;
					// Boolean text goes through Convert.ToBoolean. Only "True" or "False" are
					// accepted, in any letter case and with surrounding spaces allowed; "1" or
					// "yes" throws FormatException.
					case "ScanEventUnknownExportCheck1Complete": this.str.ScanEventUnknownExportCheck1Complete = (string)value; break;
					case "ScanEventUnknownExportCheck2Complete": this.str.ScanEventUnknownExportCheck2Complete = (string)value; break;
					case "ScanEventUnknownExportCheck3Complete": this.str.ScanEventUnknownExportCheck3Complete = (string)value; break;
					case "ScanEventUnknownExportCheck4Complete": this.str.ScanEventUnknownExportCheck4Complete = (string)value; break;
					case "ScanEventReplicateStatus": this.str.ScanEventReplicateStatus = (string)value; break;
					case "ScanEventByUsername": this.str.ScanEventByUsername = (string)value; break;
					case "ScanEventLocation2": this.str.ScanEventLocation2 = (string)value; break;
					case "IdVehicle": this.str.IdVehicle = (string)value; break;
					case "VehicleName": this.str.VehicleName = (string)value; break;
					case "ScanEventTag": this.str.ScanEventTag = (string)value; break;
					case "ScanDateIdTimeZone": this.str.ScanDateIdTimeZone = (string)value; break;
					case "ScanEventInternalImport": this.str.ScanEventInternalImport = (string)value; break;
					case "ScanEventUserComment": this.str.ScanEventUserComment = (string)value; break;
					case "ScanEventIdFileLocation": this.str.ScanEventIdFileLocation = (string)value; break;
					case "ScanEventWeightCheckDescription": this.str.ScanEventWeightCheckDescription = (string)value; break;
					// Decimal text is parsed with the current culture, so "12.5" can be read as a
					// different number, or rejected, where the comma is the decimal separator.
					case "ScanEventWeightCheckLength": this.str.ScanEventWeightCheckLength = (string)value; break;
					case "ScanEventWeightCheckWidth": this.str.ScanEventWeightCheckWidth = (string)value; break;
					case "ScanEventWeightCheckHeight": this.str.ScanEventWeightCheckHeight = (string)value; break;
					case "ScanEventWeightCheckUom": this.str.ScanEventWeightCheckUom = (string)value; break;
					case "ScanEventLengthCheckUom": this.str.ScanEventLengthCheckUom = (string)value; break;
					// JSON text is stored as a plain string. It is cut at the column limit like
					// any other text, and no JSON check is made.
					case "ScanEventEquipmentJson": this.str.ScanEventEquipmentJson = (string)value; break;
					case "ScanEventWeight": this.str.ScanEventWeight = (string)value; break;
					case "ScanEventIdImportRule": this.str.ScanEventIdImportRule = (string)value; break;
					case "ScanEventApiImportTag": this.str.ScanEventApiImportTag = (string)value; break;
					case "ScanEventQrCode": this.str.ScanEventQrCode = (string)value; break;
					case "ScanAgentIdClient": this.str.ScanAgentIdClient = (string)value; break;
					case "IdConsignmentItem": this.str.IdConsignmentItem = (string)value; break;
					case "IdConsignmentRowSummary": this.str.IdConsignmentRowSummary = (string)value; break;
					case "ScanBinLocation": this.str.ScanBinLocation = (string)value; break;
				}
			}
			else
			{
				// Typed input must already be the exact boxed CLR type, because the is tests below
				// do not convert. A boxed Int32 value 5 fails the System.Int64 test for IdDevice.
				// Text-only columns such as ScanValue have no case here, so a value for them that
				// is neither a string nor null changes nothing.
				switch (name)
				{
					case "IdScanEvent":
						if (value is System.Int64)
							this.IdScanEvent = (System.Int64)value;
						this.OnPropertyChanged("IdScanEvent");
						break;

					case "IdDevice":
						// The cast to Int64? just unboxes the Int64 checked above. Assigning
						// through the IdDevice property also clears the cached Device.
						if (value is System.Int64)
							this.IdDevice = (System.Int64?)value;
						this.OnPropertyChanged("IdDevice");
						break;

					case "ScanDate":
						// A DateTime below the SQL Server datetime minimum is raised to that
						// minimum by the ScanDate setter before it is stored.
						if (value is System.DateTime)
							this.ScanDate = (System.DateTime)value;
						this.OnPropertyChanged("ScanDate");
						break;

					case "IdUser":
						if (value is System.Int64)
							this.IdUser = (System.Int64?)value;
						this.OnPropertyChanged("IdUser");
						break;

					case "IdClient":
						if (value is System.Int64)
							this.IdClient = (System.Int64?)value;
						this.OnPropertyChanged("IdClient");
						break;

					case "IdConsignment":
						// Assigning through the IdConsignment property also drops the cached
						// Consignment held in _UpToConsignmentByIdConsignment.
						if (value is System.Int64)
							this.IdConsignment = (System.Int64?)value;
						this.OnPropertyChanged("IdConsignment");
						break;

					case "ScanEventCreatedDate":
						if (value is System.DateTime)
							this.ScanEventCreatedDate = (System.DateTime?)value;
						this.OnPropertyChanged("ScanEventCreatedDate");
						break;

					case "ScanIndexFound":
						// Int32 columns need a boxed Int32. A boxed Int64 or short with the same
						// numeric value does not match.
						if (value is System.Int32)
							this.ScanIndexFound = (System.Int32?)value;
						this.OnPropertyChanged("ScanIndexFound");
						break;

					case "ScanEventUnknownExportCheck1Complete":
						// The four export-check flags each need a boxed bool. A boxed 0 or 1
						// matches none of them.
						if (value is System.Boolean)
							this.ScanEventUnknownExportCheck1Complete = (System.Boolean?)value;
						this.OnPropertyChanged("ScanEventUnknownExportCheck1Complete");
						break;

					case "ScanEventUnknownExportCheck2Complete":
						if (value is System.Boolean)
							this.ScanEventUnknownExportCheck2Complete = (System.Boolean?)value;
						this.OnPropertyChanged("ScanEventUnknownExportCheck2Complete");
						break;

					case "ScanEventUnknownExportCheck3Complete":
						if (value is System.Boolean)
							this.ScanEventUnknownExportCheck3Complete = (System.Boolean?)value;
						this.OnPropertyChanged("ScanEventUnknownExportCheck3Complete");
						break;

					case "ScanEventUnknownExportCheck4Complete":
						if (value is System.Boolean)
							this.ScanEventUnknownExportCheck4Complete = (System.Boolean?)value;
						this.OnPropertyChanged("ScanEventUnknownExportCheck4Complete");
						break;

					case "ScanEventReplicateStatus":
						if (value is System.Int32)
							this.ScanEventReplicateStatus = (System.Int32?)value;
						this.OnPropertyChanged("ScanEventReplicateStatus");
						break;

					case "IdVehicle":
						if (value is System.Int64)
							this.IdVehicle = (System.Int64?)value;
						this.OnPropertyChanged("IdVehicle");
						break;

					case "ScanDateIdTimeZone":
						if (value is System.Int64)
							this.ScanDateIdTimeZone = (System.Int64?)value;
						this.OnPropertyChanged("ScanDateIdTimeZone");
						break;

					case "ScanEventInternalImport":
						if (value is System.Boolean)
							this.ScanEventInternalImport = (System.Boolean?)value;
						this.OnPropertyChanged("ScanEventInternalImport");
						break;

					case "ScanEventIdFileLocation":
						if (value is System.Int64)
							this.ScanEventIdFileLocation = (System.Int64?)value;
						this.OnPropertyChanged("ScanEventIdFileLocation");
						break;

					case "ScanEventWeightCheckLength":
						// Decimal columns need a boxed decimal. A double such as 1.5 is not
						// accepted here, while the string "1.5" is, through the first switch.
						if (value is System.Decimal)
							this.ScanEventWeightCheckLength = (System.Decimal?)value;
						this.OnPropertyChanged("ScanEventWeightCheckLength");
						break;

					case "ScanEventWeightCheckWidth":
						if (value is System.Decimal)
							this.ScanEventWeightCheckWidth = (System.Decimal?)value;
						this.OnPropertyChanged("ScanEventWeightCheckWidth");
						break;

					case "ScanEventWeightCheckHeight":
						if (value is System.Decimal)
							this.ScanEventWeightCheckHeight = (System.Decimal?)value;
						this.OnPropertyChanged("ScanEventWeightCheckHeight");
						break;

					case "ScanEventWeight":
						// ScanEventWeight is an Int32 column, unlike the decimal check dimensions,
						// so a decimal weight such as 2.0m does not match.
						if (value is System.Int32)
							this.ScanEventWeight = (System.Int32?)value;
						this.OnPropertyChanged("ScanEventWeight");
						break;

					case "ScanEventIdImportRule":
						if (value is System.Int64)
							this.ScanEventIdImportRule = (System.Int64?)value;
						this.OnPropertyChanged("ScanEventIdImportRule");
						break;

					case "ScanAgentIdClient":
						if (value is System.Int64)
							this.ScanAgentIdClient = (System.Int64?)value;
						this.OnPropertyChanged("ScanAgentIdClient");
						break;

					case "IdConsignmentItem":
						if (value is System.Int64)
							this.IdConsignmentItem = (System.Int64?)value;
						this.OnPropertyChanged("IdConsignmentItem");
						break;

					case "IdConsignmentRowSummary":
						if (value is System.Int64)
							this.IdConsignmentRowSummary = (System.Int64?)value;
						this.OnPropertyChanged("IdConsignmentRowSummary");
						break;
				}
			}
		}
		
		#region UpTo Navigate Properties
		
		#region UpToConsignmentByIdConsignment - Many To One
		/// <summary>
		/// Cached related Consignment for the current IdConsignment. The IdConsignment setter sets
		/// it to null whenever the base setter returns true, so a cached object for an old key is
		/// not kept.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Consignment _UpToConsignmentByIdConsignment;
		#endregion

		#region UpToDeviceByIdDevice - Many To One
		/// <summary>
		/// Cached related Device for the current IdDevice. The IdDevice setter clears it in the
		/// same way whenever the key changes.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Device _UpToDeviceByIdDevice;
		#endregion

		#endregion
		
		#region Properties
			
		/// <summary>
		/// Maps to ScanEvent.IdScanEvent
		/// </summary>
		virtual public System.Int64 IdScanEvent
		{
			get
			{
				// This reads .Value from the nullable base result, so when the key column holds no
				// value, for example before a key has been assigned, the getter throws
				// InvalidOperationException.
				return base.GetSystemInt64(ScanEventMetadata.ColumnNames.IdScanEvent).Value;
			}

			set
			{	
				// Listeners hear only about assignments for which the base setter returns true.
				// Every typed property below follows the same pattern.
				if (base.SetSystemInt64(ScanEventMetadata.ColumnNames.IdScanEvent, value))
					this.OnPropertyChanged("IdScanEvent");
			}
		}

		/// <summary>
		/// Maps to ScanEvent.IdDevice
		/// </summary>
		virtual public System.Int64? IdDevice
		{
			get
			{
				return base.GetSystemInt64(ScanEventMetadata.ColumnNames.IdDevice);
			}

			set
			{
				if (base.SetSystemInt64(ScanEventMetadata.ColumnNames.IdDevice, value))
				{
					// The cached Device is dropped before either notice goes out, so a listener
					// reacting to either notice already finds _UpToDeviceByIdDevice null. Both the
					// navigation name and IdDevice are announced.
					this._UpToDeviceByIdDevice = null;
					this.OnPropertyChanged("UpToDeviceByIdDevice");
					this.OnPropertyChanged("IdDevice");
				}
			}
		}

		/// <summary>
		/// Maps to ScanEvent.ScanDate
		/// </summary>
		virtual public System.DateTime ScanDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(ScanEventMetadata.ColumnNames.ScanDate);
				// A stored SQL Server datetime minimum is read back as DateTime.MinValue, which
				// undoes the clamp in the setter: assigning DateTime.MinValue stores the SQL
				// minimum and reads back as DateTime.MinValue. A null column makes data.Value
				// throw InvalidOperationException.
				return (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data.Value;
			}

			set
			{
				// The SQL Server datetime type cannot hold earlier values, so anything below
				// SqlDateTime.MinValue is raised to it before it is stored.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{				
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}
				if (base.SetSystemDateTime(ScanEventMetadata.ColumnNames.ScanDate, value))
					this.OnPropertyChanged("ScanDate");
			}
		}

		/// <summary>
		/// Maps to ScanEvent.ScanValue
		/// </summary>
		virtual public System.String ScanValue
		{
			get
			{
				// A null column reads as String.Empty. ScanValue has no IsNull or OrDefaultValue
				// member, so through this class a null value cannot be told apart from a stored
				// empty string.
				return base.GetSystemString(ScanEventMetadata.ColumnNames.ScanValue)==null?String.Empty:base.GetSystemString(ScanEventMetadata.ColumnNames.ScanValue);
			}

			set
			{
				// Null skips the length check and is passed on as-is, so assigning null clears the
				// column.
				if(value!=null)
				{
					EntitySpaces.Interfaces.esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName(ScanEventMetadata.PropertyNames.ScanValue);
					if (colmetadata != null)
					{
						int maxLengthChars = colmetadata.CharacterMaxLength;
						// Truncation uses the metadata's CharacterMaxLength. With a limit of 20, a
						// 25-character value is cut to its first 20 characters. A limit of zero or
						// less, or no metadata entry at all, leaves the value whole.
						if (value.Length > maxLengthChars && maxLengthChars > 0)
							value = value.Substring(0, maxLengthChars);
					}
				}
					
				if (base.SetSystemString(ScanEventMetadata.ColumnNames.ScanValue, value))
					this.OnPropertyChanged("ScanValue");
			}
		}

		/// <summary>
		/// Maps to ScanEvent.ScanStatus
		/// </summary>
		virtual public System.String ScanStatus
		{
			get
			{
				return base.GetSystemString(ScanEventMetadata.ColumnNames.ScanStatus)==null?String.Empty:base.GetSystemString(ScanEventMetadata.ColumnNames.ScanStatus);
			}

			set
			{
				if(value!=null)
				{
					EntitySpaces.Interfaces.esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName(ScanEventMetadata.PropertyNames.ScanStatus);
					if (colmetadata != null)
					{
						int maxLengthChars = colmetadata.CharacterMaxLength;
						if (value.Length > maxLengthChars && maxLengthChars > 0)
							value = value.Substring(0, maxLengthChars);
					}
				}
					
				// The truncated text is what gets stored, so reading ScanStatus back after
				// assigning an over-long string returns the shorter text.
				if (base.SetSystemString(ScanEventMetadata.ColumnNames.ScanStatus, value))
					this.OnPropertyChanged("ScanStatus");
			}
		}

		/// <summary>
		/// Maps to ScanEvent.IdUser
		/// </summary>
		virtual public System.Int64? IdUser
		{
			get
			{
				return base.GetSystemInt64(ScanEventMetadata.ColumnNames.IdUser);
			}

			set
			{
				// Unlike IdDevice and IdConsignment, IdUser has no cached related object to clear,
				// so only its own change is announced.
				if (base.SetSystemInt64(ScanEventMetadata.ColumnNames.IdUser, value))
					this.OnPropertyChanged("IdUser");
			}
		}

		/// <summary>
		/// Maps to ScanEvent.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(ScanEventMetadata.ColumnNames.IdClient);
			}

			set
			{
				if (base.SetSystemInt64(ScanEventMetadata.ColumnNames.IdClient, value))
					this.OnPropertyChanged("IdClient");
			}
		}

		/// <summary>
		/// Maps to ScanEvent.IdConsignment
		/// </summary>
		virtual public System.Int64? IdConsignment
		{
			get
			{
				return base.GetSystemInt64(ScanEventMetadata.ColumnNames.IdConsignment);
			}

			set
			{
				if (base.SetSystemInt64(ScanEventMetadata.ColumnNames.IdConsignment, value))
				{
					// Clearing the cached Consignment first means code reacting to the two notices
					// below never sees the object that belonged to the previous key.
					this._UpToConsignmentByIdConsignment = null;
					this.OnPropertyChanged("UpToConsignmentByIdConsignment");
					this.OnPropertyChanged("IdConsignment");
				}
			}
		}

		/// <summary>
		/// Maps to ScanEvent.ScanType
		/// </summary>
		virtual public System.String ScanType
		{
			get
			{
				return base.GetSystemString(ScanEventMetadata.ColumnNames.ScanType)==null?String.Empty:base.GetSystemString(ScanEventMetadata.ColumnNames.ScanType);
			}

			set
			{
				if(value!=null)
				{
					EntitySpaces.Interfaces.esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName(ScanEventMetadata.PropertyNames.ScanType);
					if (colmetadata != null)
					{
						int maxLengthChars = colmetadata.CharacterMaxLength;
						if (value.Length > maxLengthChars && maxLengthChars > 0)
							value = value.Substring(0, maxLengthChars);
					}
				}
					
				if (base.SetSystemString(ScanEventMetadata.ColumnNames.ScanType, value))
					this.OnPropertyChanged("ScanType");
			}
		}

		/// <summary>
		/// Maps to ScanEvent.ScanEventCreatedDate
		/// </summary>
		virtual public System.DateTime? ScanEventCreatedDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(ScanEventMetadata.ColumnNames.ScanEventCreatedDate);
				// Uses the same SQL-minimum mapping as ScanDate, but null stays null here, because
				// the nullable data is returned directly instead of data.Value.
				return (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;
			}

			set
			{
				// Null skips the clamp and is stored as-is, which clears the column. The lifted <
				// comparison would also be false for null.
				if(value != null)
				{
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{				
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}
				}
				if (base.SetSystemDateTime(ScanEventMetadata.ColumnNames.ScanEventCreatedDate, value))
					this.OnPropertyChanged("ScanEventCreatedDate");
			}
		}

		/// <summary>
		/// Maps to ScanEvent.ScanIndexFound
		/// </summary>
		virtual public System.Int32? ScanIndexFound
		{
			get
			{
				return base.GetSystemInt32(ScanEventMetadata.ColumnNames.ScanIndexFound);
			}

			set
			{
				if (base.SetSystemInt32(ScanEventMetadata.ColumnNames.ScanIndexFound, value))
					this.OnPropertyChanged("ScanIndexFound");
			}
		}

		/// <summary>
		/// Maps to ScanEvent.ScanPostcodeFound
		/// </summary>
		virtual public System.String ScanPostcodeFound
		{
			get
			{
				return base.GetSystemString(ScanEventMetadata.ColumnNames.ScanPostcodeFound)==null?String.Empty:base.GetSystemString(ScanEventMetadata.ColumnNames.ScanPostcodeFound);
			}
			
			set
			{
				if(value!=null)
				{
					EntitySpaces.Interfaces.esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName(ScanEventMetadata.PropertyNames.ScanPostcodeFound);
					if (colmetadata != null)
					{
						int maxLengthChars = colmetadata.CharacterMaxLength;
						if (value.Length > maxLengthChars && maxLengthChars > 0)
							value = value.Substring(0, maxLengthChars);
					}
				}
					
				if (base.SetSystemString(ScanEventMetadata.ColumnNames.ScanPostcodeFound, value))
					this.OnPropertyChanged("ScanPostcodeFound");
			}
		}
		
		/// <summary>
		/// Checks the raw column rather than the ScanPostcodeFound getter, because that getter
		/// turns null into String.Empty. With a null column, ScanPostcodeFoundOrDefaultValue("n/a")
		/// returns "n/a"; with a stored empty string it returns "".
		/// </summary>
		virtual public System.String ScanPostcodeFoundOrDefaultValue(System.String defaultValue)
		{ 
			if (base.GetSystemString(ScanEventMetadata.ColumnNames.ScanPostcodeFound) == null)
				return defaultValue;
			else
				return this.ScanPostcodeFound;
		}
		
		public virtual bool ScanPostcodeFoundIsNull
		{
			get
			{
				// True only for a stored null. An empty string counts as a value.
				return base.GetSystemString(ScanEventMetadata.ColumnNames.ScanPostcodeFound) == null;		
			}
		}

		/// <summary>
		/// Maps to ScanEvent.ScanLocation
		/// </summary>
		virtual public System.String ScanLocation
		{
			get
			{
				return base.GetSystemString(ScanEventMetadata.ColumnNames.ScanLocation)==null?String.Empty:base.GetSystemString(ScanEventMetadata.ColumnNames.ScanLocation);
			}
			
			set
			{
				if(value!=null)
				{
					EntitySpaces.Interfaces.esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName(ScanEventMetadata.PropertyNames.ScanLocation);
					if (colmetadata != null)
					{
						int maxLengthChars = colmetadata.CharacterMaxLength;
						if (value.Length > maxLengthChars && maxLengthChars > 0)
							value = value.Substring(0, maxLengthChars);
					}
				}
					
				if (base.SetSystemString(ScanEventMetadata.ColumnNames.ScanLocation, value))
					this.OnPropertyChanged("ScanLocation");
			}
		}
		
		/// <summary>
		/// With a null column, ScanLocationOrDefaultValue("unknown") returns "unknown". Otherwise
		/// it returns the stored text, which may be empty.
		/// </summary>
		virtual public System.String ScanLocationOrDefaultValue(System.String defaultValue)
		{ 
			if (base.GetSystemString(ScanEventMetadata.ColumnNames.ScanLocation) == null)
				return defaultValue;
			else
				return this.ScanLocation;
		}
		
		public virtual bool ScanLocationIsNull
		{
			get
			{
				return base.GetSystemString(ScanEventMetadata.ColumnNames.ScanLocation) == null;		
			}
		}

		/// <summary>
		/// Maps to ScanEvent.ScanEventUnknownExportCheck1Complete
		/// </summary>
		virtual public System.Boolean? ScanEventUnknownExportCheck1Complete
		{
			get
			{
				// Has three states: true, false, or null when the column holds no value. The
				// string view shows null as "" and the other two as "True" or "False".
				return base.GetSystemBoolean(ScanEventMetadata.ColumnNames.ScanEventUnknownExportCheck1Complete);
			}

			set
			{
				if (base.SetSystemBoolean(ScanEventMetadata.ColumnNames.ScanEventUnknownExportCheck1Complete, value))
					this.OnPropertyChanged("ScanEventUnknownExportCheck1Complete");
			}
		}

		/// <summary>
		/// Maps to ScanEvent.ScanEventUnknownExportCheck2Complete
		/// </summary>
		virtual public System.Boolean? ScanEventUnknownExportCheck2Complete
		{
			get
			{
				return base.GetSystemBoolean(ScanEventMetadata.ColumnNames.ScanEventUnknownExportCheck2Complete);
			}

			set
			{
				if (base.SetSystemBoolean(ScanEventMetadata.ColumnNames.ScanEventUnknownExportCheck2Complete, value))
					this.OnPropertyChanged("ScanEventUnknownExportCheck2Complete");
			}
		}

		/// <summary>
		/// Maps to ScanEvent.ScanEventUnknownExportCheck3Complete
		/// </summary>
		virtual public System.Boolean? ScanEventUnknownExportCheck3Complete
		{
			get
			{
				return base.GetSystemBoolean(ScanEventMetadata.ColumnNames.ScanEventUnknownExportCheck3Complete);
			}

			set
			{
				if (base.SetSystemBoolean(ScanEventMetadata.ColumnNames.ScanEventUnknownExportCheck3Complete, value))
					this.OnPropertyChanged("ScanEventUnknownExportCheck3Complete");
			}
		}

		/// <summary>
		/// Maps to ScanEvent.ScanEventUnknownExportCheck4Complete
		/// </summary>
		virtual public System.Boolean? ScanEventUnknownExportCheck4Complete
		{
			get
			{
				return base.GetSystemBoolean(ScanEventMetadata.ColumnNames.ScanEventUnknownExportCheck4Complete);
			}

			set
			{
				if (base.SetSystemBoolean(ScanEventMetadata.ColumnNames.ScanEventUnknownExportCheck4Complete, value))
					this.OnPropertyChanged("ScanEventUnknownExportCheck4Complete");
			}
		}

		/// <summary>
		/// Maps to ScanEvent.ScanEventReplicateStatus
		/// </summary>
		virtual public System.Int32? ScanEventReplicateStatus
		{
			get
			{
				// An Int32 column. Through the string view, text beyond the Int32 range throws
				// OverflowException.
				return base.GetSystemInt32(ScanEventMetadata.ColumnNames.ScanEventReplicateStatus);
			}

			set
			{
				if (base.SetSystemInt32(ScanEventMetadata.ColumnNames.ScanEventReplicateStatus, value))
					this.OnPropertyChanged("ScanEventReplicateStatus");
			}
		}

		/// <summary>
		/// Maps to ScanEvent.ScanEventByUsername
		/// </summary>
		virtual public System.String ScanEventByUsername
		{
			get
			{
				return base.GetSystemString(ScanEventMetadata.ColumnNames.ScanEventByUsername)==null?String.Empty:base.GetSystemString(ScanEventMetadata.ColumnNames.ScanEventByUsername);
			}
			
			set
			{
				if(value!=null)
				{
					EntitySpaces.Interfaces.esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName(ScanEventMetadata.PropertyNames.ScanEventByUsername);
					if (colmetadata != null)
					{
						int maxLengthChars = colmetadata.CharacterMaxLength;
						if (value.Length > maxLengthChars && maxLengthChars > 0)
							value = value.Substring(0, maxLengthChars);
					}
				}
					
				if (base.SetSystemString(ScanEventMetadata.ColumnNames.ScanEventByUsername, value))
					this.OnPropertyChanged("ScanEventByUsername");
			}
		}
		
		/// <summary>
		/// A null username yields the given default. A stored empty string is returned as "" and
		/// does not fall back to the default.
		/// </summary>
		virtual public System.String ScanEventByUsernameOrDefaultValue(System.String defaultValue)
		{ 
			if (base.GetSystemString(ScanEventMetadata.ColumnNames.ScanEventByUsername) == null)
				return defaultValue;
			else
				return this.ScanEventByUsername;
		}
		
		public virtual bool ScanEventByUsernameIsNull
		{
			get
			{
				return base.GetSystemString(ScanEventMetadata.ColumnNames.ScanEventByUsername) == null;		
			}
		}

		/// <summary>
		/// Maps to ScanEvent.ScanEventLocation2
		/// </summary>
		virtual public System.String ScanEventLocation2
		{
			get
			{
				return base.GetSystemString(ScanEventMetadata.ColumnNames.ScanEventLocation2)==null?String.Empty:base.GetSystemString(ScanEventMetadata.ColumnNames.ScanEventLocation2);
			}
			
			set
			{
				if(value!=null)
				{
					EntitySpaces.Interfaces.esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName(ScanEventMetadata.PropertyNames.ScanEventLocation2);
					if (colmetadata != null)
					{
						int maxLengthChars = colmetadata.CharacterMaxLength;
						if (value.Length > maxLengthChars && maxLengthChars > 0)
							value = value.Substring(0, maxLengthChars);
					}
				}
					
				if (base.SetSystemString(ScanEventMetadata.ColumnNames.ScanEventLocation2, value))
					this.OnPropertyChanged("ScanEventLocation2");
			}
		}
		
		/// <summary>
		/// Follows the same null-only fallback as the other OrDefaultValue members: defaultValue is
		/// used only when the base getter reports null.
		/// </summary>
		virtual public System.String ScanEventLocation2OrDefaultValue(System.String defaultValue)
		{ 
			if (base.GetSystemString(ScanEventMetadata.ColumnNames.ScanEventLocation2) == null)
				return defaultValue;
			else
				return this.ScanEventLocation2;
		}
		
		public virtual bool ScanEventLocation2IsNull
		{
			get
			{
				return base.GetSystemString(ScanEventMetadata.ColumnNames.ScanEventLocation2) == null;		
			}
		}

		/// <summary>
		/// Maps to ScanEvent.IdVehicle
		/// </summary>
		virtual public System.Int64? IdVehicle
		{
			get
			{
				return base.GetSystemInt64(ScanEventMetadata.ColumnNames.IdVehicle);
			}

			set
			{
				// No cached related object is kept for IdVehicle, so changing it raises only its
				// own notice. VehicleName is a separate text column and is not updated here.
				if (base.SetSystemInt64(ScanEventMetadata.ColumnNames.IdVehicle, value))
					this.OnPropertyChanged("IdVehicle");
			}
		}

		/// <summary>
		/// Maps to ScanEvent.VehicleName
		/// </summary>
		virtual public System.String VehicleName
		{
			get
			{
				return base.GetSystemString(ScanEventMetadata.ColumnNames.VehicleName)==null?String.Empty:base.GetSystemString(ScanEventMetadata.ColumnNames.VehicleName);
			}
			
			set
			{
				if(value!=null)
				{
					EntitySpaces.Interfaces.esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName(ScanEventMetadata.PropertyNames.VehicleName);
					if (colmetadata != null)
					{
						int maxLengthChars = colmetadata.CharacterMaxLength;
						if (value.Length > maxLengthChars && maxLengthChars > 0)
							value = value.Substring(0, maxLengthChars);
					}
				}
					
				if (base.SetSystemString(ScanEventMetadata.ColumnNames.VehicleName, value))
					this.OnPropertyChanged("VehicleName");
			}
		}
		
		virtual public System.String VehicleNameOrDefaultValue(System.String defaultValue)
		{ 
			// Tests the raw column, so a null VehicleName gives the default even though the
			// VehicleName property would return "".
			if (base.GetSystemString(ScanEventMetadata.ColumnNames.VehicleName) == null)
				return defaultValue;
			else
				return this.VehicleName;
		}
		
		public virtual bool VehicleNameIsNull
		{
			get
			{
				return base.GetSystemString(ScanEventMetadata.ColumnNames.VehicleName) == null;		
			}
		}

		/// <summary>
		/// Maps to ScanEvent.ScanEventTag
		/// </summary>
		virtual public System.String ScanEventTag
		{
			get
			{
				return base.GetSystemString(ScanEventMetadata.ColumnNames.ScanEventTag)==null?String.Empty:base.GetSystemString(ScanEventMetadata.ColumnNames.ScanEventTag);
			}
			
			set
			{
				if(value!=null)
				{
					EntitySpaces.Interfaces.esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName(ScanEventMetadata.PropertyNames.ScanEventTag);
					if (colmetadata != null)
					{
						int maxLengthChars = colmetadata.CharacterMaxLength;
						if (value.Length > maxLengthChars && maxLengthChars > 0)
							value = value.Substring(0, maxLengthChars);
					}
				}
					
				if (base.SetSystemString(ScanEventMetadata.ColumnNames.ScanEventTag, value))
					this.OnPropertyChanged("ScanEventTag");
			}
		}
		
		/// <summary>
		/// For example, ScanEventTagOrDefaultValue(null) returns null for a null column, which the
		/// ScanEventTag getter never returns.
		/// </summary>
		virtual public System.String ScanEventTagOrDefaultValue(System.String defaultValue)
		{ 
			if (base.GetSystemString(ScanEventMetadata.ColumnNames.ScanEventTag) == null)
				return defaultValue;
			else
				return this.ScanEventTag;
		}
		
		public virtual bool ScanEventTagIsNull
		{
			get
			{
				return base.GetSystemString(ScanEventMetadata.ColumnNames.ScanEventTag) == null;		
			}
		}

		/// <summary>
		/// Maps to ScanEvent.ScanDateIdTimeZone
		/// </summary>
		virtual public System.Int64? ScanDateIdTimeZone
		{
			get
			{
				// ScanDateIdTimeZone is stored separately from ScanDate. Setting one does not
				// change the other, and neither setter converts times.
				return base.GetSystemInt64(ScanEventMetadata.ColumnNames.ScanDateIdTimeZone);
			}

			set
			{
				if (base.SetSystemInt64(ScanEventMetadata.ColumnNames.ScanDateIdTimeZone, value))
					this.OnPropertyChanged("ScanDateIdTimeZone");
			}
		}

		/// <summary>
		/// Maps to ScanEvent.ScanEventInternalImport
		/// </summary>
		virtual public System.Boolean? ScanEventInternalImport
		{
			get
			{
				return base.GetSystemBoolean(ScanEventMetadata.ColumnNames.ScanEventInternalImport);
			}

			set
			{
				if (base.SetSystemBoolean(ScanEventMetadata.ColumnNames.ScanEventInternalImport, value))
					this.OnPropertyChanged("ScanEventInternalImport");
			}
		}

		/// <summary>
		/// Maps to ScanEvent.ScanEventUserComment
		/// </summary>
		virtual public System.String ScanEventUserComment
		{
			get
			{
				return base.GetSystemString(ScanEventMetadata.ColumnNames.ScanEventUserComment)==null?String.Empty:base.GetSystemString(ScanEventMetadata.ColumnNames.ScanEventUserComment);
			}
			
			set
			{
				if(value!=null)
				{
					EntitySpaces.Interfaces.esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName(ScanEventMetadata.PropertyNames.ScanEventUserComment);
					if (colmetadata != null)
					{
						int maxLengthChars = colmetadata.CharacterMaxLength;
						// The comment is cut to the column limit like every text column, so long
						// user input is stored shortened without any error.
						if (value.Length > maxLengthChars && maxLengthChars > 0)
							value = value.Substring(0, maxLengthChars);
					}
				}
					
				if (base.SetSystemString(ScanEventMetadata.ColumnNames.ScanEventUserComment, value))
					this.OnPropertyChanged("ScanEventUserComment");
			}
		}
		
		virtual public System.String ScanEventUserCommentOrDefaultValue(System.String defaultValue)
		{ 
			if (base.GetSystemString(ScanEventMetadata.ColumnNames.ScanEventUserComment) == null)
				return defaultValue;
			else
				return this.ScanEventUserComment;
		}
		
		public virtual bool ScanEventUserCommentIsNull
		{
			get
			{
				return base.GetSystemString(ScanEventMetadata.ColumnNames.ScanEventUserComment) == null;		
			}
		}

		/// <summary>
		/// Maps to ScanEvent.ScanEventIdFileLocation
		/// </summary>
		virtual public System.Int64? ScanEventIdFileLocation
		{
			get
			{
				return base.GetSystemInt64(ScanEventMetadata.ColumnNames.ScanEventIdFileLocation);
			}

			set
			{
				// Plain Int64 key column with no cached related object, so only its own notice is
				// raised.
				if (base.SetSystemInt64(ScanEventMetadata.ColumnNames.ScanEventIdFileLocation, value))
					this.OnPropertyChanged("ScanEventIdFileLocation");
			}
		}

		/// <summary>
		/// Maps to ScanEvent.ScanEventWeightCheckDescription
		/// </summary>
		virtual public System.String ScanEventWeightCheckDescription
		{
			get
			{
				return base.GetSystemString(ScanEventMetadata.ColumnNames.ScanEventWeightCheckDescription)==null?String.Empty:base.GetSystemString(ScanEventMetadata.ColumnNames.ScanEventWeightCheckDescription);
			}
			
			set
			{
				if(value!=null)
				{
					EntitySpaces.Interfaces.esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName(ScanEventMetadata.PropertyNames.ScanEventWeightCheckDescription);
					if (colmetadata != null)
					{
						int maxLengthChars = colmetadata.CharacterMaxLength;
						if (value.Length > maxLengthChars && maxLengthChars > 0)
							value = value.Substring(0, maxLengthChars);
					}
				}
					
				if (base.SetSystemString(ScanEventMetadata.ColumnNames.ScanEventWeightCheckDescription, value))
					this.OnPropertyChanged("ScanEventWeightCheckDescription");
			}
		}
		
		/// <summary>
		/// Returns the given default only when the description column is null.
		/// </summary>
		virtual public System.String ScanEventWeightCheckDescriptionOrDefaultValue(System.String defaultValue)
		{ 
			if (base.GetSystemString(ScanEventMetadata.ColumnNames.ScanEventWeightCheckDescription) == null)
				return defaultValue;
			else
				return this.ScanEventWeightCheckDescription;
		}
		
		public virtual bool ScanEventWeightCheckDescriptionIsNull
		{
			get
			{
				return base.GetSystemString(ScanEventMetadata.ColumnNames.ScanEventWeightCheckDescription) == null;		
			}
		}

		/// <summary>
		/// Maps to ScanEvent.ScanEventWeightCheckLength
		/// </summary>
		virtual public System.Decimal? ScanEventWeightCheckLength
		{
			get
			{
				// A decimal column. The string view formats and parses it under the current
				// culture.
				return base.GetSystemDecimal(ScanEventMetadata.ColumnNames.ScanEventWeightCheckLength);
			}

			set
			{
				if (base.SetSystemDecimal(ScanEventMetadata.ColumnNames.ScanEventWeightCheckLength, value))
					this.OnPropertyChanged("ScanEventWeightCheckLength");
			}
		}

		/// <summary>
		/// Maps to ScanEvent.ScanEventWeightCheckWidth
		/// </summary>
		virtual public System.Decimal? ScanEventWeightCheckWidth
		{
			get
			{
				return base.GetSystemDecimal(ScanEventMetadata.ColumnNames.ScanEventWeightCheckWidth);
			}

			set
			{
				if (base.SetSystemDecimal(ScanEventMetadata.ColumnNames.ScanEventWeightCheckWidth, value))
					this.OnPropertyChanged("ScanEventWeightCheckWidth");
			}
		}

		/// <summary>
		/// Maps to ScanEvent.ScanEventWeightCheckHeight
		/// </summary>
		virtual public System.Decimal? ScanEventWeightCheckHeight
		{
			get
			{
				return base.GetSystemDecimal(ScanEventMetadata.ColumnNames.ScanEventWeightCheckHeight);
			}

			set
			{
				// The length, width and height setters are independent. Each stores its own
				// decimal and raises its own notice, and no combined value is kept.
				if (base.SetSystemDecimal(ScanEventMetadata.ColumnNames.ScanEventWeightCheckHeight, value))
					this.OnPropertyChanged("ScanEventWeightCheckHeight");
			}
		}

		/// <summary>
		/// Maps to ScanEvent.ScanEventWeightCheckUom
		/// </summary>
		virtual public System.String ScanEventWeightCheckUom
		{
			get
			{
				return base.GetSystemString(ScanEventMetadata.ColumnNames.ScanEventWeightCheckUom)==null?String.Empty:base.GetSystemString(ScanEventMetadata.ColumnNames.ScanEventWeightCheckUom);
			}
			
			set
			{
				if(value!=null)
				{
					EntitySpaces.Interfaces.esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName(ScanEventMetadata.PropertyNames.ScanEventWeightCheckUom);
					if (colmetadata != null)
					{
						int maxLengthChars = colmetadata.CharacterMaxLength;
						if (value.Length > maxLengthChars && maxLengthChars > 0)
							value = value.Substring(0, maxLengthChars);
					}
				}
					
				if (base.SetSystemString(ScanEventMetadata.ColumnNames.ScanEventWeightCheckUom, value))
					this.OnPropertyChanged("ScanEventWeightCheckUom");
			}
		}
		
		/// <summary>
		/// The unit columns for weight and length are separate. Each has its own null check and
		/// default.
		/// </summary>
		virtual public System.String ScanEventWeightCheckUomOrDefaultValue(System.String defaultValue)
		{ 
			if (base.GetSystemString(ScanEventMetadata.ColumnNames.ScanEventWeightCheckUom) == null)
				return defaultValue;
			else
				return this.ScanEventWeightCheckUom;
		}
		
		public virtual bool ScanEventWeightCheckUomIsNull
		{
			get
			{
				return base.GetSystemString(ScanEventMetadata.ColumnNames.ScanEventWeightCheckUom) == null;		
			}
		}

		/// <summary>
		/// Maps to ScanEvent.ScanEventLengthCheckUom
		/// </summary>
		virtual public System.String ScanEventLengthCheckUom
		{
			get
			{
				return base.GetSystemString(ScanEventMetadata.ColumnNames.ScanEventLengthCheckUom)==null?String.Empty:base.GetSystemString(ScanEventMetadata.ColumnNames.ScanEventLengthCheckUom);
			}
			
			set
			{
				if(value!=null)
				{
					EntitySpaces.Interfaces.esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName(ScanEventMetadata.PropertyNames.ScanEventLengthCheckUom);
					if (colmetadata != null)
					{
						int maxLengthChars = colmetadata.CharacterMaxLength;
						if (value.Length > maxLengthChars && maxLengthChars > 0)
							value = value.Substring(0, maxLengthChars);
					}
				}
					
				if (base.SetSystemString(ScanEventMetadata.ColumnNames.ScanEventLengthCheckUom, value))
					this.OnPropertyChanged("ScanEventLengthCheckUom");
			}
		}
		
		virtual public System.String ScanEventLengthCheckUomOrDefaultValue(System.String defaultValue)
		{ 
			if (base.GetSystemString(ScanEventMetadata.ColumnNames.ScanEventLengthCheckUom) == null)
				return defaultValue;
			else
				return this.ScanEventLengthCheckUom;
		}
		
		public virtual bool ScanEventLengthCheckUomIsNull
		{
			get
			{
				return base.GetSystemString(ScanEventMetadata.ColumnNames.ScanEventLengthCheckUom) == null;		
			}
		}

		/// <summary>
		/// Maps to ScanEvent.ScanEventEquipmentJson
		/// </summary>
		virtual public System.String ScanEventEquipmentJson
		{
			get
			{
				return base.GetSystemString(ScanEventMetadata.ColumnNames.ScanEventEquipmentJson)==null?String.Empty:base.GetSystemString(ScanEventMetadata.ColumnNames.ScanEventEquipmentJson);
			}
			
			set
			{
				if(value!=null)
				{
					// Truncation applies here too, so JSON text longer than the column limit is
					// cut and may no longer be complete JSON.
					EntitySpaces.Interfaces.esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName(ScanEventMetadata.PropertyNames.ScanEventEquipmentJson);
					if (colmetadata != null)
					{
						int maxLengthChars = colmetadata.CharacterMaxLength;
						if (value.Length > maxLengthChars && maxLengthChars > 0)
							value = value.Substring(0, maxLengthChars);
					}
				}
					
				if (base.SetSystemString(ScanEventMetadata.ColumnNames.ScanEventEquipmentJson, value))
					this.OnPropertyChanged("ScanEventEquipmentJson");
			}
		}
		
		/// <summary>
		/// A null JSON column returns the given default, for example "{}" if the caller passes it.
		/// A stored empty string returns "".
		/// </summary>
		virtual public System.String ScanEventEquipmentJsonOrDefaultValue(System.String defaultValue)
		{ 
			if (base.GetSystemString(ScanEventMetadata.ColumnNames.ScanEventEquipmentJson) == null)
				return defaultValue;
			else
				return this.ScanEventEquipmentJson;
		}
		
		public virtual bool ScanEventEquipmentJsonIsNull
		{
			get
			{
				return base.GetSystemString(ScanEventMetadata.ColumnNames.ScanEventEquipmentJson) == null;		
			}
		}

		/// <summary>
		/// Maps to ScanEvent.ScanEventWeight
		/// </summary>
		virtual public System.Int32? ScanEventWeight
		{
			get
			{
				return base.GetSystemInt32(ScanEventMetadata.ColumnNames.ScanEventWeight);
			}

			set
			{
				if (base.SetSystemInt32(ScanEventMetadata.ColumnNames.ScanEventWeight, value))
					this.OnPropertyChanged("ScanEventWeight");
			}
		}

		/// <summary>
		/// Maps to ScanEvent.ScanEventIdImportRule
		/// </summary>
		virtual public System.Int64? ScanEventIdImportRule
		{
			get
			{
				return base.GetSystemInt64(ScanEventMetadata.ColumnNames.ScanEventIdImportRule);
			}

			set
			{
				// Plain Int64 column. No related object is cleared when it changes.
				if (base.SetSystemInt64(ScanEventMetadata.ColumnNames.ScanEventIdImportRule, value))
					this.OnPropertyChanged("ScanEventIdImportRule");
			}
		}

		/// <summary>
		/// Maps to ScanEvent.ScanEventApiImportTag
		/// </summary>
		virtual public System.String ScanEventApiImportTag
		{
			get
			{
				return base.GetSystemString(ScanEventMetadata.ColumnNames.ScanEventApiImportTag)==null?String.Empty:base.GetSystemString(ScanEventMetadata.ColumnNames.ScanEventApiImportTag);
			}
			
			set
			{
				if(value!=null)
				{
					EntitySpaces.Interfaces.esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName(ScanEventMetadata.PropertyNames.ScanEventApiImportTag);
					if (colmetadata != null)
					{
						int maxLengthChars = colmetadata.CharacterMaxLength;
						if (value.Length > maxLengthChars && maxLengthChars > 0)
							value = value.Substring(0, maxLengthChars);
					}
				}
					
				if (base.SetSystemString(ScanEventMetadata.ColumnNames.ScanEventApiImportTag, value))
					this.OnPropertyChanged("ScanEventApiImportTag");
			}
		}
		
		/// <summary>
		/// Falls back to defaultValue only for a null column; an empty tag is returned as "".
		/// </summary>
		virtual public System.String ScanEventApiImportTagOrDefaultValue(System.String defaultValue)
		{ 
			if (base.GetSystemString(ScanEventMetadata.ColumnNames.ScanEventApiImportTag) == null)
				return defaultValue;
			else
				return this.ScanEventApiImportTag;
		}
		
		public virtual bool ScanEventApiImportTagIsNull
		{
			get
			{
				return base.GetSystemString(ScanEventMetadata.ColumnNames.ScanEventApiImportTag) == null;		
			}
		}

		/// <summary>
		/// Maps to ScanEvent.ScanEventQrCode
		/// </summary>
		virtual public System.String ScanEventQrCode
		{
			get
			{
				return base.GetSystemString(ScanEventMetadata.ColumnNames.ScanEventQrCode)==null?String.Empty:base.GetSystemString(ScanEventMetadata.ColumnNames.ScanEventQrCode);
			}
			
			set
			{
				if(value!=null)
				{
					EntitySpaces.Interfaces.esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName(ScanEventMetadata.PropertyNames.ScanEventQrCode);
					if (colmetadata != null)
					{
						int maxLengthChars = colmetadata.CharacterMaxLength;
						if (value.Length > maxLengthChars && maxLengthChars > 0)
							value = value.Substring(0, maxLengthChars);
					}
				}
					
				if (base.SetSystemString(ScanEventMetadata.ColumnNames.ScanEventQrCode, value))
					this.OnPropertyChanged("ScanEventQrCode");
			}
		}
		
		/// <summary>
		/// Checks the stored value, not the getter, so that null and "" stay distinct.
		/// </summary>
		virtual public System.String ScanEventQrCodeOrDefaultValue(System.String defaultValue)
		{ 
			if (base.GetSystemString(ScanEventMetadata.ColumnNames.ScanEventQrCode) == null)
				return defaultValue;
			else
				return this.ScanEventQrCode;
		}
		
		public virtual bool ScanEventQrCodeIsNull
		{
			get
			{
				return base.GetSystemString(ScanEventMetadata.ColumnNames.ScanEventQrCode) == null;		
			}
		}

		/// <summary>
		/// Maps to ScanEvent.ScanAgentIdClient
		/// </summary>
		virtual public System.Int64? ScanAgentIdClient
		{
			get
			{
				return base.GetSystemInt64(ScanEventMetadata.ColumnNames.ScanAgentIdClient);
			}

			set
			{
				// ScanAgentIdClient is separate from IdClient, and setting one leaves the other
				// unchanged.
				if (base.SetSystemInt64(ScanEventMetadata.ColumnNames.ScanAgentIdClient, value))
					this.OnPropertyChanged("ScanAgentIdClient");
			}
		}

		/// <summary>
		/// Maps to ScanEvent.IdConsignmentItem
		/// </summary>
		virtual public System.Int64? IdConsignmentItem
		{
			get
			{
				return base.GetSystemInt64(ScanEventMetadata.ColumnNames.IdConsignmentItem);
			}

			set
			{
				// IdConsignmentItem has no cached related object, unlike IdConsignment, so
				// changing it does not touch _UpToConsignmentByIdConsignment.
				if (base.SetSystemInt64(ScanEventMetadata.ColumnNames.IdConsignmentItem, value))
					this.OnPropertyChanged("IdConsignmentItem");
			}
		}

		/// <summary>
		/// Maps to ScanEvent.IdConsignmentRowSummary
		/// </summary>
		virtual public System.Int64? IdConsignmentRowSummary
		{
			get
			{
				return base.GetSystemInt64(ScanEventMetadata.ColumnNames.IdConsignmentRowSummary);
			}

			set
			{
				if (base.SetSystemInt64(ScanEventMetadata.ColumnNames.IdConsignmentRowSummary, value))
					this.OnPropertyChanged("IdConsignmentRowSummary");
			}
		}

		/// <summary>
		/// Maps to ScanEvent.ScanBinLocation
		/// </summary>
		virtual public System.String ScanBinLocation
		{
			get
			{
				return base.GetSystemString(ScanEventMetadata.ColumnNames.ScanBinLocation)==null?String.Empty:base.GetSystemString(ScanEventMetadata.ColumnNames.ScanBinLocation);
			}
			
			set
			{
				if(value!=null)
				{
					EntitySpaces.Interfaces.esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName(ScanEventMetadata.PropertyNames.ScanBinLocation);
					if (colmetadata != null)
					{
						int maxLengthChars = colmetadata.CharacterMaxLength;
						if (value.Length > maxLengthChars && maxLengthChars > 0)
							value = value.Substring(0, maxLengthChars);
					}
				}
					
				if (base.SetSystemString(ScanEventMetadata.ColumnNames.ScanBinLocation, value))
					this.OnPropertyChanged("ScanBinLocation");
			}
		}
		
		/// <summary>
		/// With a null bin location, ScanBinLocationOrDefaultValue("none") returns "none".
		/// </summary>
		virtual public System.String ScanBinLocationOrDefaultValue(System.String defaultValue)
		{ 
			if (base.GetSystemString(ScanEventMetadata.ColumnNames.ScanBinLocation) == null)
				return defaultValue;
			else
				return this.ScanBinLocation;
		}
		
		public virtual bool ScanBinLocationIsNull
		{
			get
			{
				return base.GetSystemString(ScanEventMetadata.ColumnNames.ScanBinLocation) == null;		
			}
		}
		#endregion

		#region String Properties

		/// <summary>
		/// Created on first access and reused after that. The backing field is not serialized, so
		/// after deserialization a new view is built the first time str is read. The
		/// Browsable(false) attribute hides this property from designer property grids.
		/// </summary>
		[BrowsableAttribute( false )]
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
		
	    [Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// Text view over an entity. Each getter formats the typed property with
			/// Convert.ToString, and each setter parses text back. For nullable columns, null or
			/// empty text means "clear the column".
			/// </summary>
			public esStrings(esScanEvent entity)
			{
				this.entity = entity;
			}
			
	
			public System.String IdScanEvent
			{
				get
				{
					System.Int64? data = entity.IdScanEvent;
					// IdScanEvent is not nullable, so data is never null here and the empty branch
					// never applies. A missing key value makes entity.IdScanEvent throw instead.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text is ignored rather than clearing the key, because IdScanEvent
					// cannot hold null. "12" sets it to 12, and "x" throws FormatException.
					if(!string.IsNullOrEmpty(value))
						entity.IdScanEvent = System.Convert.ToInt64(value);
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
					// Empty text clears the column. "007" parses to 7, and a value beyond the
					// Int64 range, such as "9223372036854775808", throws OverflowException.
					if(string.IsNullOrEmpty(value))
						entity.IdDevice = null;
					else
						entity.IdDevice = System.Convert.ToInt64(value);
				}
			}

				
			public System.String ScanDate
			{
				get
				{
					System.DateTime? data = entity.ScanDate;
					// The DateTime is boxed and formatted by Convert.ToString under the current
					// culture, so the same date gives different text in different cultures. A null
					// ScanDate column makes entity.ScanDate throw first.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set	
				{
					// Empty text leaves ScanDate unchanged, since the column is not nullable.
					// Other text is parsed by Convert.ToDateTime under the current culture.
					if(!string.IsNullOrEmpty(value))
						entity.ScanDate = Convert.ToDateTime(value);
				}
			}
				
			public System.String ScanValue
			{
				get
				{
					System.String data = entity.ScanValue;
					// The entity's text getters already return String.Empty for null, so data is
					// never null here and the conversion hands the string back unchanged.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text sets ScanValue to null. Non-empty text is assigned through the
					// entity property and truncated there.
					if(string.IsNullOrEmpty(value))
						entity.ScanValue = null;
					else
						entity.ScanValue = System.Convert.ToString(value);
				}
			}
				
			public System.String ScanStatus
			{
				get
				{
					System.String data = entity.ScanStatus;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ScanStatus = null;
					else
						entity.ScanStatus = System.Convert.ToString(value);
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
					if(string.IsNullOrEmpty(value))
						entity.IdUser = null;
					else
						entity.IdUser = System.Convert.ToInt64(value);
				}
			}
				
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.IdClient = null;
					else
						entity.IdClient = System.Convert.ToInt64(value);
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
					if(string.IsNullOrEmpty(value))
						entity.IdConsignment = null;
					else
						entity.IdConsignment = System.Convert.ToInt64(value);
				}
			}
				
			public System.String ScanType
			{
				get
				{
					System.String data = entity.ScanType;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ScanType = null;
					else
						entity.ScanType = System.Convert.ToString(value);
				}
			}
				
			public System.String ScanEventCreatedDate
			{
				get
				{
					System.DateTime? data = entity.ScanEventCreatedDate;
					// A null created date shows as "". Otherwise the date is formatted under the
					// current culture.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the created date. Other text is parsed with
					// Convert.ToDateTime, and the entity setter then raises anything below the SQL
					// minimum.
					if(string.IsNullOrEmpty(value))
						entity.ScanEventCreatedDate = null;
					else
						entity.ScanEventCreatedDate = Convert.ToDateTime(value);
				}
			}
				
			public System.String ScanIndexFound
			{
				get
				{
					System.Int32? data = entity.ScanIndexFound;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// A value such as "2147483648" is beyond the Int32 range and throws
					// OverflowException.
					if(string.IsNullOrEmpty(value))
						entity.ScanIndexFound = null;
					else
						entity.ScanIndexFound = System.Convert.ToInt32(value);
				}
			}
				
			public System.String ScanPostcodeFound
			{
				get
				{
					System.String data = entity.ScanPostcodeFound;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ScanPostcodeFound = null;
					else
						entity.ScanPostcodeFound = System.Convert.ToString(value);
				}
			}
				
			public System.String ScanLocation
			{
				get
				{
					System.String data = entity.ScanLocation;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ScanLocation = null;
					else
						entity.ScanLocation = System.Convert.ToString(value);
				}
			}
				
			public System.String ScanEventUnknownExportCheck1Complete
			{
				get
				{
					System.Boolean? data = entity.ScanEventUnknownExportCheck1Complete;
					// Formats as "True" or "False", which Convert.ToBoolean accepts back, so the
					// text round-trips.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Only "true" or "false" text parses, in any letter case and with surrounding
					// spaces allowed; "1" throws FormatException.
					if(string.IsNullOrEmpty(value))
						entity.ScanEventUnknownExportCheck1Complete = null;
					else
						entity.ScanEventUnknownExportCheck1Complete = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String ScanEventUnknownExportCheck2Complete
			{
				get
				{
					System.Boolean? data = entity.ScanEventUnknownExportCheck2Complete;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ScanEventUnknownExportCheck2Complete = null;
					else
						entity.ScanEventUnknownExportCheck2Complete = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String ScanEventUnknownExportCheck3Complete
			{
				get
				{
					System.Boolean? data = entity.ScanEventUnknownExportCheck3Complete;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ScanEventUnknownExportCheck3Complete = null;
					else
						entity.ScanEventUnknownExportCheck3Complete = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String ScanEventUnknownExportCheck4Complete
			{
				get
				{
					System.Boolean? data = entity.ScanEventUnknownExportCheck4Complete;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ScanEventUnknownExportCheck4Complete = null;
					else
						entity.ScanEventUnknownExportCheck4Complete = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String ScanEventReplicateStatus
			{
				get
				{
					System.Int32? data = entity.ScanEventReplicateStatus;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ScanEventReplicateStatus = null;
					else
						entity.ScanEventReplicateStatus = System.Convert.ToInt32(value);
				}
			}
				
			public System.String ScanEventByUsername
			{
				get
				{
					System.String data = entity.ScanEventByUsername;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ScanEventByUsername = null;
					else
						entity.ScanEventByUsername = System.Convert.ToString(value);
				}
			}
				
			public System.String ScanEventLocation2
			{
				get
				{
					System.String data = entity.ScanEventLocation2;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ScanEventLocation2 = null;
					else
						entity.ScanEventLocation2 = System.Convert.ToString(value);
				}
			}
				
			public System.String IdVehicle
			{
				get
				{
					System.Int64? data = entity.IdVehicle;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.IdVehicle = null;
					else
						entity.IdVehicle = System.Convert.ToInt64(value);
				}
			}
				
			public System.String VehicleName
			{
				get
				{
					System.String data = entity.VehicleName;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.VehicleName = null;
					else
						entity.VehicleName = System.Convert.ToString(value);
				}
			}
				
			public System.String ScanEventTag
			{
				get
				{
					System.String data = entity.ScanEventTag;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ScanEventTag = null;
					else
						entity.ScanEventTag = System.Convert.ToString(value);
				}
			}
				
			public System.String ScanDateIdTimeZone
			{
				get
				{
					System.Int64? data = entity.ScanDateIdTimeZone;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ScanDateIdTimeZone = null;
					else
						entity.ScanDateIdTimeZone = System.Convert.ToInt64(value);
				}
			}
				
			public System.String ScanEventInternalImport
			{
				get
				{
					System.Boolean? data = entity.ScanEventInternalImport;
					// A null flag shows as "", which the setter below turns back into null, so all
					// three states round-trip.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ScanEventInternalImport = null;
					else
						entity.ScanEventInternalImport = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String ScanEventUserComment
			{
				get
				{
					System.String data = entity.ScanEventUserComment;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ScanEventUserComment = null;
					else
						entity.ScanEventUserComment = System.Convert.ToString(value);
				}
			}
				
			public System.String ScanEventIdFileLocation
			{
				get
				{
					System.Int64? data = entity.ScanEventIdFileLocation;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ScanEventIdFileLocation = null;
					else
						entity.ScanEventIdFileLocation = System.Convert.ToInt64(value);
				}
			}
				
			public System.String ScanEventWeightCheckDescription
			{
				get
				{
					System.String data = entity.ScanEventWeightCheckDescription;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ScanEventWeightCheckDescription = null;
					else
						entity.ScanEventWeightCheckDescription = System.Convert.ToString(value);
				}
			}
				
			public System.String ScanEventWeightCheckLength
			{
				get
				{
					System.Decimal? data = entity.ScanEventWeightCheckLength;
					// Under a culture that uses a comma as the decimal separator, 12.5 formats as
					// "12,5". The setter parses with the same culture, so the text round-trips on
					// one machine.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Parsing uses the current culture, so "12.5" can give a different number, or
					// fail, where the comma is the decimal separator.
					if(string.IsNullOrEmpty(value))
						entity.ScanEventWeightCheckLength = null;
					else
						entity.ScanEventWeightCheckLength = System.Convert.ToDecimal(value);
				}
			}
				
			public System.String ScanEventWeightCheckWidth
			{
				get
				{
					System.Decimal? data = entity.ScanEventWeightCheckWidth;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ScanEventWeightCheckWidth = null;
					else
						entity.ScanEventWeightCheckWidth = System.Convert.ToDecimal(value);
				}
			}
				
			public System.String ScanEventWeightCheckHeight
			{
				get
				{
					System.Decimal? data = entity.ScanEventWeightCheckHeight;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ScanEventWeightCheckHeight = null;
					else
						entity.ScanEventWeightCheckHeight = System.Convert.ToDecimal(value);
				}
			}
				
			public System.String ScanEventWeightCheckUom
			{
				get
				{
					System.String data = entity.ScanEventWeightCheckUom;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ScanEventWeightCheckUom = null;
					else
						entity.ScanEventWeightCheckUom = System.Convert.ToString(value);
				}
			}
				
			public System.String ScanEventLengthCheckUom
			{
				get
				{
					System.String data = entity.ScanEventLengthCheckUom;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ScanEventLengthCheckUom = null;
					else
						entity.ScanEventLengthCheckUom = System.Convert.ToString(value);
				}
			}
				
			public System.String ScanEventEquipmentJson
			{
				get
				{
					System.String data = entity.ScanEventEquipmentJson;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ScanEventEquipmentJson = null;
					else
						entity.ScanEventEquipmentJson = System.Convert.ToString(value);
				}
			}
				
			public System.String ScanEventWeight
			{
				get
				{
					System.Int32? data = entity.ScanEventWeight;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Weight text must be a whole number within the Int32 range. "2.5" throws
					// FormatException.
					if(string.IsNullOrEmpty(value))
						entity.ScanEventWeight = null;
					else
						entity.ScanEventWeight = System.Convert.ToInt32(value);
				}
			}
				
			public System.String ScanEventIdImportRule
			{
				get
				{
					System.Int64? data = entity.ScanEventIdImportRule;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ScanEventIdImportRule = null;
					else
						entity.ScanEventIdImportRule = System.Convert.ToInt64(value);
				}
			}
				
			public System.String ScanEventApiImportTag
			{
				get
				{
					System.String data = entity.ScanEventApiImportTag;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ScanEventApiImportTag = null;
					else
						entity.ScanEventApiImportTag = System.Convert.ToString(value);
				}
			}
				
			public System.String ScanEventQrCode
			{
				get
				{
					System.String data = entity.ScanEventQrCode;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ScanEventQrCode = null;
					else
						entity.ScanEventQrCode = System.Convert.ToString(value);
				}
			}
				
			public System.String ScanAgentIdClient
			{
				get
				{
					System.Int64? data = entity.ScanAgentIdClient;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ScanAgentIdClient = null;
					else
						entity.ScanAgentIdClient = System.Convert.ToInt64(value);
				}
			}
				
			public System.String IdConsignmentItem
			{
				get
				{
					System.Int64? data = entity.IdConsignmentItem;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.IdConsignmentItem = null;
					else
						entity.IdConsignmentItem = System.Convert.ToInt64(value);
				}
			}
				
			public System.String IdConsignmentRowSummary
			{
				get
				{
					System.Int64? data = entity.IdConsignmentRowSummary;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.IdConsignmentRowSummary = null;
					else
						entity.IdConsignmentRowSummary = System.Convert.ToInt64(value);
				}
			}
				
			public System.String ScanBinLocation
			{
				get
				{
					System.String data = entity.ScanBinLocation;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ScanBinLocation = null;
					else
						entity.ScanBinLocation = System.Convert.ToString(value);
				}
			}
			

			/// <summary>
			/// The entity this view reads and writes, fixed when the view is constructed.
			/// </summary>
			private esScanEvent entity;
		}
		#endregion
				
		/// <summary>
		/// Supplies the ScanEvent metadata used by SetProperty's name check, by the text-setter
		/// truncation and by GetColumnLength.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return ScanEventMetadata.Meta();
			}
		}
		
		
		#region Query Logic
		/// <summary>
		/// Points the query's load callback at this entity's OnQueryLoaded and gives the query the
		/// entity's connection if it has none yet. Both Load and the Query getter call this before
		/// the query is used.
		/// </summary>
		protected void InitQuery(ScanEventQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A connection the query already has is kept and not replaced by the entity's.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Loads an entity from the database based upon the dynamic query specified.
		/// If the query returns more than one result row then the first record found
		/// is loaded into the current entity.
		/// </summary>
		/// <param name="query">The query to load with; a null query is not allowed and will throw an exception if used</param>
		/// <returns>true if the record is found, false otherwise</returns>
		public bool Load(ScanEventQuery query)
		{
			// The UTC timestamps surround the query assignment, InitQuery and the load itself, so
			// the measured time includes the preparation as well.
			var timeStart = DateTime.UtcNow;
			// Replaces any query the Query property held before, so later reads of Query return
			// this one. A null query throws inside InitQuery before anything is logged.
			this.query = query;
			this.InitQuery(this.query);
			// Query now returns the field just set, so the lazy creation in its getter is skipped.
			bool success = Query.Load();
			var timeEnd = DateTime.UtcNow;
			// Logs a row count of 1 whatever the outcome, along with the SQL text from LastQuery.
			// If Query.Load throws, nothing is logged.
			ScanEvent.LogDatabasePerformance(timeStart, timeEnd, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			return success;
		}
		
		/// <summary>
		/// Gets the length of the specified column in the database. Useful for pre validation logic.
		/// </summary>
		/// <param name="columnName">Available items are from the ScanEventMetadata.ColumnNames class</param>
		/// <returns>Returns the number of characters in the database that is accepted by the database column.</returns>
		public int GetColumnLength(string columnName)
		{
			// The lookup is by property name through FindByPropertyName, so pass a name such as
			// ScanValue.
			var meta = Meta.Columns.FindByPropertyName(columnName);
			if (meta != null)
			{
				return meta.CharacterMaxLength;
			}
			
			// 0 means no metadata entry was found. The text setters treat the same value as "no
			// limit".
			return 0;
		}
		
		/// <summary>
		/// Holds the last query passed to Load or built by the Query getter. It is null until one
		/// of those runs.
		/// </summary>
		private ScanEventQuery query = null;
		
		/// <summary>
		/// Gets the query used to load the entity.
		/// </summary>
		public ScanEventQuery Query
		{
			get
			{
		    	// Built on first access. Later changes to the entity's connection name, for
		    	// example through ForceDataBaseGroup, are not copied onto a query that already
		    	// exists.
		    	if(query == null)
				{
					query = new ScanEventQuery();
					// The entity's current connection name is copied before InitQuery runs, so the
					// new query starts on the same named connection as the entity.
					query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				
				return query; 
			}
		}
		#endregion

		/// <summary>
		/// Excluded from serialization; the str property rebuilds it when it is next read.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings = null;
	}
}
