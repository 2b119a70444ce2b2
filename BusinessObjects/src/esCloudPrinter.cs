/*
 * Defines the abstract base entity for one CloudPrinter row on EntitySpaces. Typed properties read
 * and write columns through the esEntity getters and setters, and the nested esStrings exposes the
 * same columns as text. A row is loaded by primary key through either a dynamic CloudPrinterQuery
 * or a stored procedure, chosen by the connection's access type or by an explicit argument. The
 * connection name comes from forceDatabaseGroup, so ForceDataBaseGroup must run before a load for
 * a group other than 0 to take effect. Load, the lazy Query property and InitQuery share one
 * cached query, which gets the entity's connection and load callback, and every Load is timed and
 * logged.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Serializable, but the esStrings cache is NonSerialized and is rebuilt on first use after
	/// deserialization.
	/// </summary>
	[Serializable]
	abstract public class esCloudPrinter : esEntity
	{
		/// <summary>
		/// Computes the connection name while forceDatabaseGroup still holds its default of 0,
		/// because no field initializer sets it. The trailing strings pass the table name and the
		/// caller name to GetSqlConnName.
		/// </summary>
		public esCloudPrinter()
		{

			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "CloudPrinter", "Constructor");
		}	
	
		/// <summary>
		/// Stores the group and recomputes the connection name with it. Call this before
		/// LoadByPrimaryKey, because the dynamic path passes forceDatabaseGroup into a fresh query,
		/// and Query copies whatever name is set here when it is first built.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "CloudPrinter", "ForceDataBaseGroup");
		}

        /// <summary>
        /// Declared without override, so it hides base.GetColumn. Callers typed as this class get
        /// the result passed through GlobalMetadata.GetColumnCheck, while callers typed as the base
        /// get the raw value.
        /// </summary>
        public object GetColumn(string columnName)
        {
            return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
        }

		public virtual bool LoadByPrimaryKey(System.Int64 idCloudPrinter)
		{
			// DynamicSQL builds a query; every other access type uses the stored procedure. The
			// bool result comes straight from the chosen path.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idCloudPrinter);
			else
				return LoadByPrimaryKeyStoredProcedure(idCloudPrinter);
		}
        
		/// <summary>
		/// Same dispatch, but the caller's access type replaces the connection setting for this one
		/// call.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idCloudPrinter)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idCloudPrinter);
			else
				return LoadByPrimaryKeyStoredProcedure(idCloudPrinter);
		}
        
		private bool LoadByPrimaryKeyDynamic(System.Int64 idCloudPrinter)
		{
			// A fresh query is built instead of reusing Query, so the forced database group and
			// the read-write choice apply to this lookup alone.
			CloudPrinterQuery query = new CloudPrinterQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// ReadWriteDb runs before the name is copied below, so the entity takes on whatever
			// connection name the query holds after this setting.
			query.ReadWriteDb();
			// At each approval point you need to set the connection for the entity back to the orginal setting
			// This ensures that the type of connection remains the same if we are descendant of another entity that change it.			
			es.Connection.Name = query.es2.Connection.Name;
			
			// Filters on the key alone. Load then runs InitQuery, the timed load and the
			// performance log.
			query.Where(query.IdCloudPrinter == idCloudPrinter);
			
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idCloudPrinter)
		{
			// The key is passed under the parameter name IdCloudPrinter to the procedure named in
			// es.spLoadByPrimaryKey. A forced database group reaches this path only through the
			// connection name already set on the entity.
			esParameters parms = new esParameters();
			parms.Add("IdCloudPrinter", idCloudPrinter);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
				
		public override void SetProperties(System.Collections.IDictionary values)
		{
			// Each key goes through SetProperty in the dictionary's enumeration order. Keys that
			// are not strings make the foreach cast throw InvalidCastException. The first unknown
			// name throws and leaves the earlier properties already set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// For a property known to the metadata, null and strings go to esStrings, which parses
		/// text into the column type, and other values go to the typed switch. Names that are only
		/// columns of the loaded data go to SetColumn as given, and anything else throws. Example:
		/// ("CloudPrinterStatus", "3") is parsed by str to 3, while ("CloudPrinterStatus", 3) is
		/// assigned directly.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if(this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null takes this branch too. Nullable columns are cleared through esStrings,
				// while IdCloudPrinter, CloudPrinterType, CloudPrinterCreatedDate and
				// CloudPrinterStatus stay unchanged, because their text setters ignore empty
				// input.
				if(value == null || value is System.String)
				{
					switch(name)
					{
						case "IdCloudPrinter": this.str.IdCloudPrinter = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
						case "CloudPrinterType": this.str.CloudPrinterType = (string)value; break;
						case "CloudPrinterCreatedDate": this.str.CloudPrinterCreatedDate = (string)value; break;
						case "CloudPrinterStatus": this.str.CloudPrinterStatus = (string)value; break;
						case "CloudPrinterName": this.str.CloudPrinterName = (string)value; break;
						case "CloudPrinterRemoteId": this.str.CloudPrinterRemoteId = (string)value; break;
						case "CloudPrinterAuthCode": this.str.CloudPrinterAuthCode = (string)value; break;
						case "CloudPrinterLastAuthSent": this.str.CloudPrinterLastAuthSent = (string)value; break;
						case "CloudPrinterAuthedByIdUser": this.str.CloudPrinterAuthedByIdUser = (string)value; break;
						case "CloudPrinterRemoteDisplayName": this.str.CloudPrinterRemoteDisplayName = (string)value; break;
						case "CloudPrinterOwnerName": this.str.CloudPrinterOwnerName = (string)value; break;
						case "CloudPrinterAuthCodeSentCount": this.str.CloudPrinterAuthCodeSentCount = (string)value; break;
						case "CloudPrinterFirstEnabledDate": this.str.CloudPrinterFirstEnabledDate = (string)value; break;
						case "CloudBasedHeadportIdZone": this.str.CloudBasedHeadportIdZone = (string)value; break;
						case "CloudPrintCustomerIdClient": this.str.CloudPrintCustomerIdClient = (string)value; break;
						case "CloudPrintAgentIdClient": this.str.CloudPrintAgentIdClient = (string)value; break;
					}
				}
				else
				{
					// Only non-text columns have cases here, so a non-string value for a text
					// property such as CloudPrinterName reaches default and is ignored. The type
					// tests are exact: an Int32 of 5 passed for IdClient is not an Int64, so
					// nothing is assigned.
					switch(name)
					{
						case "IdCloudPrinter":
						
							if (value == null || value is System.Int64)
								this.IdCloudPrinter = (System.Int64)value;
							OnPropertyChanged("IdCloudPrinter");
							
							break;
						case "IdClient":
						
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							
							break;
						case "CloudPrinterType":
						
							if (value == null || value is System.Int32)
								this.CloudPrinterType = (System.Int32)value;
							OnPropertyChanged("CloudPrinterType");
							
							break;
						case "CloudPrinterCreatedDate":
						
							if (value == null || value is System.DateTime)
								this.CloudPrinterCreatedDate = (System.DateTime)value;
							OnPropertyChanged("CloudPrinterCreatedDate");
							
							break;
						case "CloudPrinterStatus":
						
							if (value == null || value is System.Int32)
								this.CloudPrinterStatus = (System.Int32)value;
							OnPropertyChanged("CloudPrinterStatus");
							
							break;
						case "CloudPrinterLastAuthSent":
						
							if (value == null || value is System.DateTime)
								this.CloudPrinterLastAuthSent = (System.DateTime?)value;
							OnPropertyChanged("CloudPrinterLastAuthSent");
							
							break;
						case "CloudPrinterAuthedByIdUser":
						
							if (value == null || value is System.Int64)
								this.CloudPrinterAuthedByIdUser = (System.Int64?)value;
							OnPropertyChanged("CloudPrinterAuthedByIdUser");
							
							break;
						case "CloudPrinterAuthCodeSentCount":
						
							if (value == null || value is System.Int32)
								this.CloudPrinterAuthCodeSentCount = (System.Int32?)value;
							OnPropertyChanged("CloudPrinterAuthCodeSentCount");
							
							break;
						case "CloudPrinterFirstEnabledDate":
						
							if (value == null || value is System.DateTime)
								this.CloudPrinterFirstEnabledDate = (System.DateTime?)value;
							OnPropertyChanged("CloudPrinterFirstEnabledDate");
							
							break;
						case "CloudBasedHeadportIdZone":
						
							if (value == null || value is System.Int64)
								this.CloudBasedHeadportIdZone = (System.Int64?)value;
							OnPropertyChanged("CloudBasedHeadportIdZone");
							
							break;
						case "CloudPrintCustomerIdClient":
						
							if (value == null || value is System.Int64)
								this.CloudPrintCustomerIdClient = (System.Int64?)value;
							OnPropertyChanged("CloudPrintCustomerIdClient");
							
							break;
						case "CloudPrintAgentIdClient":
						
							if (value == null || value is System.Int64)
								this.CloudPrintAgentIdClient = (System.Int64?)value;
							OnPropertyChanged("CloudPrintAgentIdClient");
							
							break;
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Columns present on the row but absent from the metadata are stored as given,
				// with no type conversion or change notification from this class.
				this.SetColumn(name, value);
			}
			else
			{
				// Unknown names throw instead of being dropped, so one misspelled key stops a
				// SetProperties batch at that point.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Maps to CloudPrinter.IdCloudPrinter
		/// </summary>
		virtual public System.Int64 IdCloudPrinter
		{
			get
			{
				// .Value throws InvalidOperationException while the column holds no value, for
				// example on a new entity before the key is assigned.
				return base.GetSystemInt64(CloudPrinterMetadata.ColumnNames.IdCloudPrinter).Value;
			}
			
			set
			{
				// Notification is raised only when the base setter reports true.
				if(base.SetSystemInt64(CloudPrinterMetadata.ColumnNames.IdCloudPrinter, value))
					this.OnPropertyChanged("IdCloudPrinter");
			}
		}
		
		/// <summary>
		/// Maps to CloudPrinter.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(CloudPrinterMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				// A changed client key clears the cached Client in _UpToClientByIdClient, so the
				// object for the old key is not kept. It then notifies both the navigation name
				// and the key.
				if(base.SetSystemInt64(CloudPrinterMetadata.ColumnNames.IdClient, value))
				{
					this._UpToClientByIdClient = null;
					this.OnPropertyChanged("UpToClientByIdClient");
					this.OnPropertyChanged("IdClient");
				}
			}
		}
		
		/// <summary>
		/// Maps to CloudPrinter.CloudPrinterType
		/// </summary>
		virtual public System.Int32 CloudPrinterType
		{
			get
			{
				// Non-nullable like IdCloudPrinter, so reading a null column throws at .Value.
				return base.GetSystemInt32(CloudPrinterMetadata.ColumnNames.CloudPrinterType).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(CloudPrinterMetadata.ColumnNames.CloudPrinterType, value))
					this.OnPropertyChanged("CloudPrinterType");
			}
		}
		
		/// <summary>
		/// Maps to CloudPrinter.CloudPrinterCreatedDate
		/// </summary>
		virtual public System.DateTime CloudPrinterCreatedDate
		{
			get
			{
				// A null column throws here, unlike the nullable date properties.
				System.DateTime dt = base.GetSystemDateTime(CloudPrinterMetadata.ColumnNames.CloudPrinterCreatedDate).Value;
				// Maps the SQL Server datetime minimum back to DateTime.MinValue, undoing the
				// clamp in the setter.
				return (dt == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : dt;
			}
			
			set
			{
				// SQL Server datetime cannot hold earlier values, so anything below
				// SqlDateTime.MinValue, DateTime.MinValue included, is raised to that minimum.
				// Reading it back then yields DateTime.MinValue again.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(CloudPrinterMetadata.ColumnNames.CloudPrinterCreatedDate, value))
					this.OnPropertyChanged("CloudPrinterCreatedDate");
			}
		}
		
		/// <summary>
		/// Maps to CloudPrinter.CloudPrinterStatus
		/// </summary>
		virtual public System.Int32 CloudPrinterStatus
		{
			get
			{
				return base.GetSystemInt32(CloudPrinterMetadata.ColumnNames.CloudPrinterStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(CloudPrinterMetadata.ColumnNames.CloudPrinterStatus, value))
					this.OnPropertyChanged("CloudPrinterStatus");
			}
		}
		
		/// <summary>
		/// Maps to CloudPrinter.CloudPrinterName
		/// </summary>
		virtual public System.String CloudPrinterName
		{
			get
			{
				// A null column reads as String.Empty, so this getter cannot tell null from empty.
				// CloudPrinterAuthCodeIsNull and the other IsNull members read the raw value for
				// that.
				if(base.GetSystemString(CloudPrinterMetadata.ColumnNames.CloudPrinterName) == null)
                    return String.Empty;
				return base.GetSystemString(CloudPrinterMetadata.ColumnNames.CloudPrinterName);
			}
			
			set
			{
				// Cuts over-long text to the metadata's CharacterMaxLength before storing.
				// Example: with a max of 10, a 14-character value keeps its first 10 characters. A
				// max of 0 or less, or a property the metadata does not list, leaves the text
				// uncut.
				if (null != this.Meta.Columns.FindByPropertyName(CloudPrinterMetadata.PropertyNames.CloudPrinterName))
				{
					Int32 maxLengthVal = (Int32)this.Meta.Columns.FindByPropertyName(CloudPrinterMetadata.PropertyNames.CloudPrinterName).CharacterMaxLength;
					if (value != null && value.Length > maxLengthVal && maxLengthVal > 0 )
						value = value.Substring(0, maxLengthVal);
				}

				if(base.SetSystemString(CloudPrinterMetadata.ColumnNames.CloudPrinterName, value))
					this.OnPropertyChanged("CloudPrinterName");
			}
		}
		
		/// <summary>
		/// Maps to CloudPrinter.CloudPrinterRemoteId
		/// </summary>
		virtual public System.String CloudPrinterRemoteId
		{
			get
			{
				if(base.GetSystemString(CloudPrinterMetadata.ColumnNames.CloudPrinterRemoteId) == null)
                    return String.Empty;
				return base.GetSystemString(CloudPrinterMetadata.ColumnNames.CloudPrinterRemoteId);
			}
			
			set
			{
				// Same truncation rule as CloudPrinterName, using this column's metadata length.
				if (null != this.Meta.Columns.FindByPropertyName(CloudPrinterMetadata.PropertyNames.CloudPrinterRemoteId))
				{
					Int32 maxLengthVal = (Int32)this.Meta.Columns.FindByPropertyName(CloudPrinterMetadata.PropertyNames.CloudPrinterRemoteId).CharacterMaxLength;
					if (value != null && value.Length > maxLengthVal && maxLengthVal > 0 )
						value = value.Substring(0, maxLengthVal);
				}

				if(base.SetSystemString(CloudPrinterMetadata.ColumnNames.CloudPrinterRemoteId, value))
					this.OnPropertyChanged("CloudPrinterRemoteId");
			}
		}
		
		/// <summary>
		/// Retrieve the value of the column 'CloudPrinterAuthCode', if it's not null. If it is
		/// then return the <i>defaultValue</i> passed in.
		/// </summary>
		public virtual String CloudPrinterAuthCodeOrDefaultValue(String defaultValue)
		{
			// Tests the raw column, not the getter, because the getter turns null into
			// String.Empty. A null column returns defaultValue, while a stored empty string is
			// returned as the empty string.
			return (this.CloudPrinterAuthCodeIsNull) ? defaultValue : this.CloudPrinterAuthCode;
		}
		
		/// <summary>
		/// Specifies whether the value of the column 'CloudPrinterAuthCode' 
		/// is null or not.
		/// </summary>
		public virtual bool CloudPrinterAuthCodeIsNull
		{
			get
			{
				// True only for a real null in the row, never for an empty string.
				return base.GetSystemString(CloudPrinterMetadata.ColumnNames.CloudPrinterAuthCode) == null;
			}
		}
		
		/// <summary>
		/// Maps to CloudPrinter.CloudPrinterAuthCode
		/// </summary>
		virtual public System.String CloudPrinterAuthCode
		{
			get
			{
				if(base.GetSystemString(CloudPrinterMetadata.ColumnNames.CloudPrinterAuthCode) == null)
                    return String.Empty;
				return base.GetSystemString(CloudPrinterMetadata.ColumnNames.CloudPrinterAuthCode);
			}
			
			set
			{
				// Same truncation rule, using the auth code column's length.
				if (null != this.Meta.Columns.FindByPropertyName(CloudPrinterMetadata.PropertyNames.CloudPrinterAuthCode))
				{
					Int32 maxLengthVal = (Int32)this.Meta.Columns.FindByPropertyName(CloudPrinterMetadata.PropertyNames.CloudPrinterAuthCode).CharacterMaxLength;
					if (value != null && value.Length > maxLengthVal && maxLengthVal > 0 )
						value = value.Substring(0, maxLengthVal);
				}

				if(base.SetSystemString(CloudPrinterMetadata.ColumnNames.CloudPrinterAuthCode, value))
					this.OnPropertyChanged("CloudPrinterAuthCode");
			}
		}
		
		/// <summary>
		/// Maps to CloudPrinter.CloudPrinterLastAuthSent
		/// </summary>
		virtual public System.DateTime? CloudPrinterLastAuthSent
		{
			get
			{
				System.DateTime? dt = base.GetSystemDateTime(CloudPrinterMetadata.ColumnNames.CloudPrinterLastAuthSent);
				// A null column stays null; only the stored SQL minimum becomes DateTime.MinValue.
				return (dt != null && dt == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : dt;
			}
			
			set
			{
				// Null passes through and clears the column. Non-null values below the SQL
				// datetime minimum are clamped as in CloudPrinterCreatedDate.
				if (value != null && value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(CloudPrinterMetadata.ColumnNames.CloudPrinterLastAuthSent, value))
					this.OnPropertyChanged("CloudPrinterLastAuthSent");
			}
		}
		
		/// <summary>
		/// Maps to CloudPrinter.CloudPrinterAuthedByIdUser
		/// </summary>
		virtual public System.Int64? CloudPrinterAuthedByIdUser
		{
			get
			{
				return base.GetSystemInt64(CloudPrinterMetadata.ColumnNames.CloudPrinterAuthedByIdUser);
			}
			
			set
			{
				// A changed user key clears the cached User in
				// _UpToUserByCloudPrinterAuthedByIdUser and notifies both the navigation name and
				// the key.
				if(base.SetSystemInt64(CloudPrinterMetadata.ColumnNames.CloudPrinterAuthedByIdUser, value))
				{
					this._UpToUserByCloudPrinterAuthedByIdUser = null;
					this.OnPropertyChanged("UpToUserByCloudPrinterAuthedByIdUser");
					this.OnPropertyChanged("CloudPrinterAuthedByIdUser");
				}
			}
		}
		
		/// <summary>
		/// Retrieve the value of the column 'CloudPrinterRemoteDisplayName', if it's not null. If it is
		/// then return the <i>defaultValue</i> passed in.
		/// </summary>
		public virtual String CloudPrinterRemoteDisplayNameOrDefaultValue(String defaultValue)
		{
			// Same null test as CloudPrinterAuthCodeOrDefaultValue: only a real null yields
			// defaultValue.
			return (this.CloudPrinterRemoteDisplayNameIsNull) ? defaultValue : this.CloudPrinterRemoteDisplayName;
		}
		
		/// <summary>
		/// Specifies whether the value of the column 'CloudPrinterRemoteDisplayName' 
		/// is null or not.
		/// </summary>
		public virtual bool CloudPrinterRemoteDisplayNameIsNull
		{
			get
			{
				// Reads the raw value, so an empty string counts as not null.
				return base.GetSystemString(CloudPrinterMetadata.ColumnNames.CloudPrinterRemoteDisplayName) == null;
			}
		}
		
		/// <summary>
		/// Maps to CloudPrinter.CloudPrinterRemoteDisplayName
		/// </summary>
		virtual public System.String CloudPrinterRemoteDisplayName
		{
			get
			{
				if(base.GetSystemString(CloudPrinterMetadata.ColumnNames.CloudPrinterRemoteDisplayName) == null)
                    return String.Empty;
				return base.GetSystemString(CloudPrinterMetadata.ColumnNames.CloudPrinterRemoteDisplayName);
			}
			
			set
			{
				if (null != this.Meta.Columns.FindByPropertyName(CloudPrinterMetadata.PropertyNames.CloudPrinterRemoteDisplayName))
				{
					// Same truncation rule, using this column's metadata length.
					Int32 maxLengthVal = (Int32)this.Meta.Columns.FindByPropertyName(CloudPrinterMetadata.PropertyNames.CloudPrinterRemoteDisplayName).CharacterMaxLength;
					if (value != null && value.Length > maxLengthVal && maxLengthVal > 0 )
						value = value.Substring(0, maxLengthVal);
				}

				if(base.SetSystemString(CloudPrinterMetadata.ColumnNames.CloudPrinterRemoteDisplayName, value))
					this.OnPropertyChanged("CloudPrinterRemoteDisplayName");
			}
		}
		
		/// <summary>
		/// Retrieve the value of the column 'CloudPrinterOwnerName', if it's not null. If it is
		/// then return the <i>defaultValue</i> passed in.
		/// </summary>
		public virtual String CloudPrinterOwnerNameOrDefaultValue(String defaultValue)
		{
			// A null owner name returns defaultValue; an empty one returns String.Empty.
			return (this.CloudPrinterOwnerNameIsNull) ? defaultValue : this.CloudPrinterOwnerName;
		}
		
		/// <summary>
		/// Specifies whether the value of the column 'CloudPrinterOwnerName' 
		/// is null or not.
		/// </summary>
		public virtual bool CloudPrinterOwnerNameIsNull
		{
			get
			{
				// True only for a null column.
				return base.GetSystemString(CloudPrinterMetadata.ColumnNames.CloudPrinterOwnerName) == null;
			}
		}
		
		/// <summary>
		/// Maps to CloudPrinter.CloudPrinterOwnerName
		/// </summary>
		virtual public System.String CloudPrinterOwnerName
		{
			get
			{
				if(base.GetSystemString(CloudPrinterMetadata.ColumnNames.CloudPrinterOwnerName) == null)
                    return String.Empty;
				return base.GetSystemString(CloudPrinterMetadata.ColumnNames.CloudPrinterOwnerName);
			}
			
			set
			{
				if (null != this.Meta.Columns.FindByPropertyName(CloudPrinterMetadata.PropertyNames.CloudPrinterOwnerName))
				{
					// Same truncation rule, using this column's metadata length.
					Int32 maxLengthVal = (Int32)this.Meta.Columns.FindByPropertyName(CloudPrinterMetadata.PropertyNames.CloudPrinterOwnerName).CharacterMaxLength;
					if (value != null && value.Length > maxLengthVal && maxLengthVal > 0 )
						value = value.Substring(0, maxLengthVal);
				}

				if(base.SetSystemString(CloudPrinterMetadata.ColumnNames.CloudPrinterOwnerName, value))
					this.OnPropertyChanged("CloudPrinterOwnerName");
			}
		}
		
		/// <summary>
		/// Maps to CloudPrinter.CloudPrinterAuthCodeSentCount
		/// </summary>
		virtual public System.Int32? CloudPrinterAuthCodeSentCount
		{
			get
			{
				// Nullable, so a null column is returned as null instead of throwing.
				return base.GetSystemInt32(CloudPrinterMetadata.ColumnNames.CloudPrinterAuthCodeSentCount);
			}
			
			set
			{
				if(base.SetSystemInt32(CloudPrinterMetadata.ColumnNames.CloudPrinterAuthCodeSentCount, value))
					this.OnPropertyChanged("CloudPrinterAuthCodeSentCount");
			}
		}
		
		/// <summary>
		/// Maps to CloudPrinter.CloudPrinterFirstEnabledDate
		/// </summary>
		virtual public System.DateTime? CloudPrinterFirstEnabledDate
		{
			get
			{
				System.DateTime? dt = base.GetSystemDateTime(CloudPrinterMetadata.ColumnNames.CloudPrinterFirstEnabledDate);
				// Same null-preserving mapping as CloudPrinterLastAuthSent.
				return (dt != null && dt == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : dt;
			}
			
			set
			{
				// Same clamp as the other dates; null clears the column.
				if (value != null && value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(CloudPrinterMetadata.ColumnNames.CloudPrinterFirstEnabledDate, value))
					this.OnPropertyChanged("CloudPrinterFirstEnabledDate");
			}
		}
		
		/// <summary>
		/// Maps to CloudPrinter.CloudBasedHeadportIdZone
		/// </summary>
		virtual public System.Int64? CloudBasedHeadportIdZone
		{
			get
			{
				return base.GetSystemInt64(CloudPrinterMetadata.ColumnNames.CloudBasedHeadportIdZone);
			}
			
			set
			{
				// No cached related object is reset here, unlike IdClient and
				// CloudPrinterAuthedByIdUser.
				if(base.SetSystemInt64(CloudPrinterMetadata.ColumnNames.CloudBasedHeadportIdZone, value))
					this.OnPropertyChanged("CloudBasedHeadportIdZone");
			}
		}
		
		/// <summary>
		/// Maps to CloudPrinter.CloudPrintCustomerIdClient
		/// </summary>
		virtual public System.Int64? CloudPrintCustomerIdClient
		{
			get
			{
				// Uses a literal column name instead of a CloudPrinterMetadata.ColumnNames
				// constant, so a rename must be repeated in this string and in the setter.
				return base.GetSystemInt64("CloudPrintCustomerIdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("CloudPrintCustomerIdClient", value))
					this.OnPropertyChanged("CloudPrintCustomerIdClient");
			}
		}
		
		/// <summary>
		/// Maps to CloudPrinter.CloudPrintAgentIdClient
		/// </summary>
		virtual public System.Int64? CloudPrintAgentIdClient
		{
			get
			{
				// Literal column name, kept in step with the setter below.
				return base.GetSystemInt64("CloudPrintAgentIdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("CloudPrintAgentIdClient", value))
					this.OnPropertyChanged("CloudPrintAgentIdClient");
			}
		}
		
		
		/// <summary>
		/// Database group passed to GetSqlConnName and to each dynamic primary-key query; it is 0
		/// until ForceDataBaseGroup is called. Being internal, it can also be assigned directly
		/// from the assembly, which skips the connection-name update.
		/// </summary>
		internal int forceDatabaseGroup;		
		
		/// <summary>
		/// Cached related Client for IdClient; the IdClient setter resets it to null whenever the
		/// key changes.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Client _UpToClientByIdClient;
		/// <summary>
		/// Cached related User for CloudPrinterAuthedByIdUser; that key's setter resets it to null
		/// whenever the key changes.
		/// </summary>
		[CLSCompliant(false)]
		protected internal User _UpToUserByCloudPrinterAuthedByIdUser;
		#region Private Methods, Queries, Enums, esStrings and esMetadata
		
		/// <summary>
		/// NonSerialized, so after deserialization this is null until str builds a new wrapper.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
		[Browsable(false)]
		public esStrings str
		{
			get
			{
				// Created on first access and reused. The wrapper reads the live properties on
				// every call, so it never holds stale values.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}

        #region esMetadata

        override protected IMetadata Meta
        {
            // Returns the CloudPrinter metadata used by SetProperty, the string truncation and
            // GetColumnLength.
            get { return CloudPrinterMetadata.Meta(); }
        }
	
        #endregion
        #region esQueryItem
        
        public CloudPrinterQuery Query
	    {
            get
            {		
                // Built once on first access with the entity's current connection name copied in,
                // then wired by InitQuery. A later ForceDataBaseGroup does not rename a query that
                // already exists.
                if (null == query)
                {
	                query = new CloudPrinterQuery();
                    query.es2.Connection.Name = this.es.Connection.Name;
	                InitQuery(query);
                }
                return query;
            }
        }
        
		/// <summary>
		/// Shared by Query and Load. Load replaces it with the caller's query, so later reads of
		/// Query return that one.
		/// </summary>
		private CloudPrinterQuery query;

        /// <summary>
        /// Loads the <c>CloudPrinter</c> object (single record) using a 
        /// dynamically generated SQL statement.
        /// </summary>
        /// <param name="query">An <c>CloudPrinterQuery</c> instance.</param>
        /// <returns><c>true</c> if successful, <c>false</c> otherwise.</returns>
        public bool Load(CloudPrinterQuery query)
        {            
			// Times the load in UTC and logs the span with the statement from LastQuery. The count
			// argument is fixed at 1 for a single-record load.
			DateTime start = DateTime.UtcNow;
            // Stored and initialised before loading so the callback and connection are in place;
            // Query then returns this same object.
            this.query = query;
            InitQuery(this.query);
			bool retVal = this.Query.Load();
			DateTime stop = DateTime.UtcNow;
			CloudPrinter.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.Load,1,this.Query.es.LastQuery);
		    return retVal;
        }
        #endregion
        #region esInitQuery
        
		// Used Internally
		protected void InitQuery(CloudPrinterQuery query)
		{
		    // Sets the query's load callback to this entity's OnQueryLoaded.
		    query.OnLoadDelegate = OnQueryLoaded;
		    // Only a query with no connection of its own receives the entity's; one that already
		    // has a connection keeps it.
		    if (!query.es2.HasConnection)
		    {
    		    query.es2.Connection = ((IEntity)this).Connection;
    	    }
		}
		#endregion
		
		#region esGetColumnLength
        /// <summary>
        /// Returns the maximum length for the supplied column (by public name).
	    /// This value re-calcs everytime so you should cache the results.
        /// </summary>
        public int GetColumnLength(string columnName)
        {
            // Looks up by property name. An unknown name returns 0, the same value the string
            // setters treat as no limit.
            esColumnMetadata columnMeta = Meta.Columns.FindByPropertyName(columnName);
            return (columnMeta == null) ? 0 : (int)columnMeta.CharacterMaxLength;
        }
        #endregion
		#region esString
        /// <summary>
        /// Text view of the entity. Getters format the live typed property with Convert.ToString
        /// under the current culture. Setters parse with Convert and assign through the typed
        /// setter, so truncation, clamping and notifications still apply. Text that does not parse
        /// throws FormatException.
        /// </summary>
        [Serializable]
		public sealed class esStrings
		{	
	        /// <summary>
	        /// Every property reads and writes through the entity passed here.
	        /// </summary>
	        public esStrings(esCloudPrinter entity)
			{
				this.entity = entity;
			}
			
			public System.String IdCloudPrinter
			{
				get
				{
					System.Int64? data = entity.IdCloudPrinter;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty or null text leaves the key unchanged, because the column is not
					// nullable. Example: "42" stores 42, and "" does nothing.
					if(!string.IsNullOrEmpty(value))
						entity.IdCloudPrinter = Convert.ToInt64(value);
				}
			}
		
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the nullable key, which also resets the cached Client
					// through the IdClient setter.
					if(string.IsNullOrEmpty(value))
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}
		
			public System.String CloudPrinterType
			{
				get
				{
					System.Int32? data = entity.CloudPrinterType;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Non-nullable, so empty text is ignored rather than clearing the type.
					if(!string.IsNullOrEmpty(value))
						entity.CloudPrinterType = Convert.ToInt32(value);
				}
			}
		
			public System.String CloudPrinterCreatedDate
			{
				get
				{
					System.DateTime? data = entity.CloudPrinterCreatedDate;
					// The text depends on the current culture, and a stored SQL minimum reads back
					// as the text of DateTime.MinValue.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text is ignored. Otherwise the parsed date passes through the clamp in
					// the typed setter.
					if(!string.IsNullOrEmpty(value))
						entity.CloudPrinterCreatedDate = Convert.ToDateTime(value);
				}
			}
		
			public System.String CloudPrinterStatus
			{
				get
				{
					System.Int32? data = entity.CloudPrinterStatus;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Non-nullable, so empty text leaves the status as it was.
					if(!string.IsNullOrEmpty(value))
						entity.CloudPrinterStatus = Convert.ToInt32(value);
				}
			}
		
			public System.String CloudPrinterName
			{
				get
				{
					System.String data = entity.CloudPrinterName;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text is stored as null, which the entity getter later reads back as
					// String.Empty.
					if(string.IsNullOrEmpty(value))
						entity.CloudPrinterName = null;
					else
						entity.CloudPrinterName = Convert.ToString(value);
				}
			}
		
			public System.String CloudPrinterRemoteId
			{
				get
				{
					System.String data = entity.CloudPrinterRemoteId;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text becomes null. Longer text is cut by the typed setter's metadata
					// length.
					if(string.IsNullOrEmpty(value))
						entity.CloudPrinterRemoteId = null;
					else
						entity.CloudPrinterRemoteId = Convert.ToString(value);
				}
			}
		
			public System.String CloudPrinterAuthCode
			{
				get
				{
					System.String data = entity.CloudPrinterAuthCode;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text becomes null, so CloudPrinterAuthCodeIsNull turns true.
					if(string.IsNullOrEmpty(value))
						entity.CloudPrinterAuthCode = null;
					else
						entity.CloudPrinterAuthCode = Convert.ToString(value);
				}
			}
		
			public System.String CloudPrinterLastAuthSent
			{
				get
				{
					System.DateTime? data = entity.CloudPrinterLastAuthSent;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the timestamp. Otherwise Convert.ToDateTime parses it
					// under the current culture before the setter clamps it.
					if(string.IsNullOrEmpty(value))
						entity.CloudPrinterLastAuthSent = null;
					else
						entity.CloudPrinterLastAuthSent = Convert.ToDateTime(value);
				}
			}
		
			public System.String CloudPrinterAuthedByIdUser
			{
				get
				{
					System.Int64? data = entity.CloudPrinterAuthedByIdUser;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the key, which also resets the cached User.
					if(string.IsNullOrEmpty(value))
						entity.CloudPrinterAuthedByIdUser = null;
					else
						entity.CloudPrinterAuthedByIdUser = Convert.ToInt64(value);
				}
			}
		
			public System.String CloudPrinterRemoteDisplayName
			{
				get
				{
					System.String data = entity.CloudPrinterRemoteDisplayName;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text becomes null, so CloudPrinterRemoteDisplayNameIsNull turns true.
					if(string.IsNullOrEmpty(value))
						entity.CloudPrinterRemoteDisplayName = null;
					else
						entity.CloudPrinterRemoteDisplayName = Convert.ToString(value);
				}
			}
		
			public System.String CloudPrinterOwnerName
			{
				get
				{
					System.String data = entity.CloudPrinterOwnerName;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text becomes null, so CloudPrinterOwnerNameIsNull turns true.
					if(string.IsNullOrEmpty(value))
						entity.CloudPrinterOwnerName = null;
					else
						entity.CloudPrinterOwnerName = Convert.ToString(value);
				}
			}
		
			public System.String CloudPrinterAuthCodeSentCount
			{
				get
				{
					System.Int32? data = entity.CloudPrinterAuthCodeSentCount;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the count. Text outside the Int32 range makes
					// Convert.ToInt32 throw OverflowException.
					if(string.IsNullOrEmpty(value))
						entity.CloudPrinterAuthCodeSentCount = null;
					else
						entity.CloudPrinterAuthCodeSentCount = Convert.ToInt32(value);
				}
			}
		
			public System.String CloudPrinterFirstEnabledDate
			{
				get
				{
					System.DateTime? data = entity.CloudPrinterFirstEnabledDate;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the date; other text is parsed under the current culture.
					if(string.IsNullOrEmpty(value))
						entity.CloudPrinterFirstEnabledDate = null;
					else
						entity.CloudPrinterFirstEnabledDate = Convert.ToDateTime(value);
				}
			}
		
			public System.String CloudBasedHeadportIdZone
			{
				get
				{
					System.Int64? data = entity.CloudBasedHeadportIdZone;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the zone key. Non-numeric text throws FormatException from
					// Convert.ToInt64.
					if(string.IsNullOrEmpty(value))
						entity.CloudBasedHeadportIdZone = null;
					else
						entity.CloudBasedHeadportIdZone = Convert.ToInt64(value);
				}
			}
		
			public System.String CloudPrintCustomerIdClient
			{
				get
				{
					System.Int64? data = entity.CloudPrintCustomerIdClient;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the value; otherwise it is parsed as Int64.
					if(string.IsNullOrEmpty(value))
						entity.CloudPrintCustomerIdClient = null;
					else
						entity.CloudPrintCustomerIdClient = Convert.ToInt64(value);
				}
			}
		
			public System.String CloudPrintAgentIdClient
			{
				get
				{
					System.Int64? data = entity.CloudPrintAgentIdClient;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the value; otherwise it is parsed as Int64.
					if(string.IsNullOrEmpty(value))
						entity.CloudPrintAgentIdClient = null;
					else
						entity.CloudPrintAgentIdClient = Convert.ToInt64(value);
				}
			}
			
			/// <summary>
			/// Set once in the constructor and used by every property of the wrapper.
			/// </summary>
			private esCloudPrinter entity;
		}
		#endregion
		#endregion
	}
}
