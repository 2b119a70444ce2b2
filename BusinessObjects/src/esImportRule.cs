/*
 * Maps one row of the ImportRule table onto an EntitySpaces entity. Typed properties read and
 * write columns through the base class's GetSystem and SetSystem helpers, and the nested esStrings
 * class offers the same columns as text, converting in both directions. Loading by key runs either
 * a dynamic ImportRuleQuery or a stored procedure, chosen by access type. The dynamic path and
 * Load(ImportRuleQuery) share the cached query field and the entity's connection name, and Load
 * logs timing for each query it runs. forceDatabaseGroup feeds the connection name, so
 * ForceDataBaseGroup must run before any load that depends on it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ImportRule' table
	/// </summary>

	[Serializable]
	public abstract class esImportRule : esEntity
	{
		
		/// <summary>
		/// Picks the connection name when the entity is built. forceDatabaseGroup is still 0 here,
		/// because field initializers run before the constructor body. A later ForceDataBaseGroup
		/// call is therefore the only way to select another group. The table name and the caller's
		/// name are passed along to GetSqlConnName as plain literals.
		/// </summary>
		public esImportRule()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ImportRule", "Constructor");
		}

		/// <summary>
		/// Database group passed to GetSqlConnName and to each query built by
		/// LoadByPrimaryKeyDynamic. It is 0 until ForceDataBaseGroup sets it. Because the field is
		/// internal, other types in the assembly can assign it directly, but doing so does not
		/// recompute the entity's connection name.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Stores the group and recomputes the entity's connection name at once. Call it before
		/// Query is first read: the cached query copies the connection name only when it is
		/// created, so a query built earlier keeps the old name.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ImportRule", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Reads the column through the base entity, then passes the raw value and the column name
		/// to GlobalMetadata.GetColumnCheck and returns that result unchanged.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);

		}
		
		/// <summary>
		/// Lets the entity's own connection choose the load path. DynamicSQL builds a query; any
		/// other access type calls the stored procedure. The result is whatever the chosen path
		/// returns: Load(ImportRuleQuery) on the dynamic path, base.Load on the other.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idImportRule)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idImportRule);
			else
				return LoadByPrimaryKeyStoredProcedure(idImportRule);
		}

		/// <summary>
		/// Makes the same choice as the overload above, but the caller names the access type. A
		/// DynamicSQL connection can therefore still be loaded through the stored procedure, and
		/// the other way round.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idImportRule)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idImportRule);
			else
				return LoadByPrimaryKeyStoredProcedure(idImportRule);
		}


        /// <summary>
        /// Builds a fresh ImportRuleQuery for one key instead of reusing the cached Query. It then
        /// hands that query to Load(ImportRuleQuery), which replaces the cached query, fills the
        /// entity and writes the timing log entry.
        /// </summary>
        private bool LoadByPrimaryKeyDynamic(System.Int64 idImportRule)
        {	
			ImportRuleQuery query = new ImportRuleQuery();
			// Passes this entity's group on, so the query's connection is chosen with the same
			// group as the entity's.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			
			// ReadWriteDb runs before the name is copied, so the entity takes the query's
			// connection name as it stands after that call. Entity and query then share one
			// connection name for this load.
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;

			// Filters on the primary key alone, so the load finds the single row with that id or
			// nothing.
			query.Where(query.IdImportRule == idImportRule);
			
			return Load(query);
        }

		/// <summary>
		/// Stored procedure path: sends the key as the IdImportRule parameter to the procedure
		/// named by es.spLoadByPrimaryKey, on the entity's current connection. It does not go
		/// through Load(ImportRuleQuery), so no performance log entry is written.
		/// forceDatabaseGroup matters here only through the connection name already set.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idImportRule)
        {	
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("IdImportRule", idImportRule);
	
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }

		/// <summary>
		/// Applies each dictionary entry through SetProperty, in the dictionary's enumeration
		/// order. Each key must be a string: foreach casts every key, so a non-string key throws
		/// InvalidCastException. An unknown name throws from SetProperty, and entries already
		/// applied stay applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Sets a column by property name and picks a path from the value's runtime type. Names
		/// known to the metadata go to the string view when the value is null or a string, and to
		/// the typed property otherwise. Other names present among the entity's columns go straight
		/// to SetColumn. Anything else throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null lands in this branch, not the typed one, so the esStrings setters handle
				// it. Null clears nullable columns but is ignored for IdImportRule and
				// ImportRuleCreatedDate, whose string setters do nothing on null or empty input.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						// Each case hands the text to the matching esStrings setter, which
						// converts it with Convert. For example, "42" for IdImportRule becomes 42.
						// Text that cannot be parsed throws FormatException from that setter.
						case "IdImportRule": 				this.str.IdImportRule = (string)value;
	                        break;
						case "IdClient": 				this.str.IdClient = (string)value;
	                        break;
						case "ImportRuleType": 				this.str.ImportRuleType = (string)value;
	                        break;
						case "ImportRuleStatus": 				this.str.ImportRuleStatus = (string)value;
	                        break;
						case "ImportRuleCreatedDate": 				this.str.ImportRuleCreatedDate = (string)value;
	                        break;
						case "ImportRuleCreatedIdUser": 				this.str.ImportRuleCreatedIdUser = (string)value;
	                        break;
						case "ImportFramework": 				this.str.ImportFramework = (string)value;
	                        break;
						case "ImportRuleName": 				this.str.ImportRuleName = (string)value;
	                        break;
						case "ImportRuleAssignIdClient": 				this.str.ImportRuleAssignIdClient = (string)value;
	                        break;
						case "ImportTemplateCsv": 				this.str.ImportTemplateCsv = (string)value;
	                        break;
						case "ImportTemplateIdXmlImportMappingRule": 				this.str.ImportTemplateIdXmlImportMappingRule = (string)value;
	                        break;
						case "ImportIdEmailAccount": 				this.str.ImportIdEmailAccount = (string)value;
	                        break;
						case "ImportIdFtpServer": 				this.str.ImportIdFtpServer = (string)value;
	                        break;
						case "ImportRemoteFtpSettings": 				this.str.ImportRemoteFtpSettings = (string)value;
	                        break;
						case "ImportFileDataType": 				this.str.ImportFileDataType = (string)value;
	                        break;
						case "ImportAdditionalSettings1": 				this.str.ImportAdditionalSettings1 = (string)value;
	                        break;
						case "ImportAdditionalSettings2": 				this.str.ImportAdditionalSettings2 = (string)value;
	                        break;
						case "ImportCsvAdditionalSettings": 				this.str.ImportCsvAdditionalSettings = (string)value;
	                        break;
						case "ImportMivorixCode": 				this.str.ImportMivorixCode = (string)value;
	                        break;
						case "ImportWebserviceSettingsDto": 				this.str.ImportWebserviceSettingsDto = (string)value;
	                        break;
						case "ImportRuleAssignAgentIdClient": 				this.str.ImportRuleAssignAgentIdClient = (string)value;
	                        break;
						// A null here clears the next run time. A date string is parsed in the
						// current culture before the SQL floor rule of the entity setter applies.
						case "ImportRuleNextRunTime": 				this.str.ImportRuleNextRunTime = (string)value;
	                        break;
						case "ImportRuleTimetableDto": 				this.str.ImportRuleTimetableDto = (string)value;
	                        break;
						case "ImportRuleLastRunTime": 				this.str.ImportRuleLastRunTime = (string)value;
	                        break;
						case "ImportRuleMasterIdImportRule": 				this.str.ImportRuleMasterIdImportRule = (string)value;
	                        break;
						case "ExportRuleTemplateKeyValues": 				this.str.ExportRuleTemplateKeyValues = (string)value;
	                        break;
						case "ImportRuleTemplateForCustomerNotes": 				this.str.ImportRuleTemplateForCustomerNotes = (string)value;
	                        break;
						case "ImportRuleIsTemplateForCustomer": 				this.str.ImportRuleIsTemplateForCustomer = (string)value;
	                        break;
						case "ImportRuleLogic": 				this.str.ImportRuleLogic = (string)value;
	                        break;
						case "ImportRuleInheritKey": 				this.str.ImportRuleInheritKey = (string)value;
	                        break;
						case "ImportRuleMemo": 				this.str.ImportRuleMemo = (string)value;
	                        break;
						case "ImportRuleLiveConExportChecks": 				this.str.ImportRuleLiveConExportChecks = (string)value;
	                        break;
						case "ImportRuleRemoteFtpDownloadStarted": 				this.str.ImportRuleRemoteFtpDownloadStarted = (string)value;
	                        break;
						case "ImportRuleImportStarted": 				this.str.ImportRuleImportStarted = (string)value;
	                        break;
					}
				}
				else
				{
					// Typed branch: a value is stored only when its runtime type matches the
					// column's type exactly. A boxed Int32 such as 5 for IdClient is not
					// converted, and the column keeps its old value. The change notification is
					// raised after the check either way. A successful assignment also raises one
					// from the property setter itself. String columns have no case here, so a
					// non-string value for them changes nothing.
					switch (name)
					{
						case "IdImportRule":
							if (value == null || value is System.Int64)
								this.IdImportRule = (System.Int64)value;
							this.OnPropertyChanged("IdImportRule");
							break;
						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							this.OnPropertyChanged("IdClient");
							break;
						case "ImportRuleCreatedDate":
							// The value goes through the ImportRuleCreatedDate setter, so a
							// DateTime below the SQL floor is raised to it on this path too.
							if (value == null || value is System.DateTime)
								this.ImportRuleCreatedDate = (System.DateTime)value;
							this.OnPropertyChanged("ImportRuleCreatedDate");
							break;
						case "ImportRuleCreatedIdUser":
							if (value == null || value is System.Int64)
								this.ImportRuleCreatedIdUser = (System.Int64?)value;
							this.OnPropertyChanged("ImportRuleCreatedIdUser");
							break;
						case "ImportRuleAssignIdClient":
							if (value == null || value is System.Int64)
								this.ImportRuleAssignIdClient = (System.Int64?)value;
							this.OnPropertyChanged("ImportRuleAssignIdClient");
							break;
						case "ImportTemplateIdXmlImportMappingRule":
							if (value == null || value is System.Int64)
								this.ImportTemplateIdXmlImportMappingRule = (System.Int64?)value;
							this.OnPropertyChanged("ImportTemplateIdXmlImportMappingRule");
							break;
						case "ImportIdEmailAccount":
							if (value == null || value is System.Int64)
								this.ImportIdEmailAccount = (System.Int64?)value;
							this.OnPropertyChanged("ImportIdEmailAccount");
							break;
						case "ImportIdFtpServer":
							if (value == null || value is System.Int64)
								this.ImportIdFtpServer = (System.Int64?)value;
							this.OnPropertyChanged("ImportIdFtpServer");
							break;
						case "ImportRuleAssignAgentIdClient":
							if (value == null || value is System.Int64)
								this.ImportRuleAssignAgentIdClient = (System.Int64?)value;
							this.OnPropertyChanged("ImportRuleAssignAgentIdClient");
							break;
						case "ImportRuleNextRunTime":
							if (value == null || value is System.DateTime)
								this.ImportRuleNextRunTime = (System.DateTime?)value;
							this.OnPropertyChanged("ImportRuleNextRunTime");
							break;
						case "ImportRuleLastRunTime":
							if (value == null || value is System.DateTime)
								this.ImportRuleLastRunTime = (System.DateTime?)value;
							this.OnPropertyChanged("ImportRuleLastRunTime");
							break;
						case "ImportRuleMasterIdImportRule":
							if (value == null || value is System.Int64)
								this.ImportRuleMasterIdImportRule = (System.Int64?)value;
							this.OnPropertyChanged("ImportRuleMasterIdImportRule");
							break;
						case "ImportRuleIsTemplateForCustomer":
							if (value == null || value is System.Boolean)
								this.ImportRuleIsTemplateForCustomer = (System.Boolean?)value;
							this.OnPropertyChanged("ImportRuleIsTemplateForCustomer");
							break;
						case "ImportRuleLiveConExportChecks":
							if (value == null || value is System.Boolean)
								this.ImportRuleLiveConExportChecks = (System.Boolean?)value;
							this.OnPropertyChanged("ImportRuleLiveConExportChecks");
							break;
						case "ImportRuleRemoteFtpDownloadStarted":
							if (value == null || value is System.DateTime)
								this.ImportRuleRemoteFtpDownloadStarted = (System.DateTime?)value;
							this.OnPropertyChanged("ImportRuleRemoteFtpDownloadStarted");
							break;
						case "ImportRuleImportStarted":
							if (value == null || value is System.DateTime)
								this.ImportRuleImportStarted = (System.DateTime?)value;
							this.OnPropertyChanged("ImportRuleImportStarted");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				this.SetColumn(name, value);
			}
			else
			{
				// Neither the metadata nor the entity's columns know the name, so the call fails
				// with a plain Exception that carries the name.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Primary key. The getter takes .Value of the nullable read, so it throws
		/// InvalidOperationException whenever GetSystemInt64 returns null for the key.
		/// </summary>
		public virtual System.Int64 IdImportRule
		{
			get
			{
				return base.GetSystemInt64(ImportRuleMetadata.ColumnNames.IdImportRule).Value;
			}
			
			set
			{
				// The notification is raised only when SetSystemInt64 returns true. Each setter
				// below follows the same pattern with its own SetSystem helper.
				if(base.SetSystemInt64(ImportRuleMetadata.ColumnNames.IdImportRule, value))
					this.OnPropertyChanged("IdImportRule");
			}
		}
		
		/// <summary>
		/// Cached related objects, reached through this row's foreign keys. Each one is reset to
		/// null by the setter of its key column when that key changes, so a key change made through
		/// these setters never leaves a stale object cached.
		/// </summary>
		[CLSCompliant(false)]
		internal protected Client _UpToClientByIdClient;
		[CLSCompliant(false)]
		internal protected EmailAccount _UpToEmailAccountByImportIdEmailAccount;
		[CLSCompliant(false)]
		internal protected FtpServer _UpToFtpServerByImportIdFtpServer;
		[CLSCompliant(false)]
		internal protected User _UpToUserByImportRuleCreatedIdUser;
		[CLSCompliant(false)]
		internal protected XmlImportMappingRule _UpToXmlImportMappingRuleByImportTemplateIdXmlImportMappingRule;
		
		/// <summary>
		/// Nullable foreign key. A change also clears _UpToClientByIdClient and raises the
		/// UpToClientByIdClient notification before the one for IdClient.
		/// </summary>
		public virtual System.Int64? IdClient
		{
			get
			{
				// Returns the nullable value directly, without .Value, so a null column reads as
				// null instead of throwing.
				return base.GetSystemInt64(ImportRuleMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(ImportRuleMetadata.ColumnNames.IdClient, value))
				{
					this._UpToClientByIdClient = null;
					this.OnPropertyChanged("UpToClientByIdClient");
					this.OnPropertyChanged("IdClient");
				}
			}
		}

		/// <summary>
		/// String columns share one pattern. The getter turns a database null into an empty string,
		/// so callers cannot tell null from empty through it. The setter shortens the value to the
		/// column's CharacterMaxLength when that limit is positive. For example, with a limit of
		/// 50, a 60-character value keeps its first 50 characters.
		/// </summary>
		public virtual System.String ImportRuleType
		{
			get
			{
				if (base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportRuleType) == null)
					return System.String.Empty;
				return base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportRuleType);
			}
			
			set
			{
				// The metadata entry is found by property name, not column name, and is looked up
				// again on every set.
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ImportRuleMetadata.PropertyNames.ImportRuleType);
				if (colmeta != null)
				{
					int maxLength = (int)colmeta.CharacterMaxLength;
					// The maxLength > 0 test covers columns whose metadata reports no positive
					// limit. Without it, Substring(0, 0) would blank every non-empty value. If no
					// metadata entry is found, the value is kept whole.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(ImportRuleMetadata.ColumnNames.ImportRuleType, value))
					this.OnPropertyChanged("ImportRuleType");
			}
		}
		
		public virtual System.String ImportRuleStatus
		{
			get
			{
				if (base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportRuleStatus) == null)
					return System.String.Empty;
				return base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportRuleStatus);
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ImportRuleMetadata.PropertyNames.ImportRuleStatus);
				if (colmeta != null)
				{
					int maxLength = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(ImportRuleMetadata.ColumnNames.ImportRuleStatus, value))
					this.OnPropertyChanged("ImportRuleStatus");
			}
		}
		
		/// <summary>
		/// Non-nullable date. SQL Server's datetime type cannot hold values below
		/// SqlDateTime.MinValue, so the setter raises earlier values, DateTime.MinValue included,
		/// to that floor. The getter maps the floor back to DateTime.MinValue. DateTime.MinValue
		/// therefore survives a round trip, and a stored value equal to the floor also reads back
		/// as DateTime.MinValue. The getter's .Value throws when the column is null.
		/// </summary>
		public virtual System.DateTime ImportRuleCreatedDate
		{
			get
			{
				System.DateTime data = base.GetSystemDateTime(ImportRuleMetadata.ColumnNames.ImportRuleCreatedDate).Value;
				if (data == SqlDateTime.MinValue.Value) data = System.DateTime.MinValue;
				return data;
			}
			
			set
			{
				// Only values below the floor are moved; anything at or above it is stored
				// unchanged.
				if(value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(ImportRuleMetadata.ColumnNames.ImportRuleCreatedDate, value))
					this.OnPropertyChanged("ImportRuleCreatedDate");
			}
		}
		
		/// <summary>
		/// Foreign key to a user. A change also clears _UpToUserByImportRuleCreatedIdUser and
		/// raises that related notification before its own.
		/// </summary>
		public virtual System.Int64? ImportRuleCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64(ImportRuleMetadata.ColumnNames.ImportRuleCreatedIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(ImportRuleMetadata.ColumnNames.ImportRuleCreatedIdUser, value))
				{
					this._UpToUserByImportRuleCreatedIdUser = null;
					this.OnPropertyChanged("UpToUserByImportRuleCreatedIdUser");
					this.OnPropertyChanged("ImportRuleCreatedIdUser");
				}
			}
		}

		/// <summary>
		/// Same string pattern as ImportRuleType. There is no IsNull or OrDefaultValue companion
		/// for this column, so readers of this property see a stored null as an empty string.
		/// </summary>
		public virtual System.String ImportFramework
		{
			get
			{
				if (base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportFramework) == null)
					return System.String.Empty;
				return base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportFramework);
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ImportRuleMetadata.PropertyNames.ImportFramework);
				if (colmeta != null)
				{
					int maxLength = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(ImportRuleMetadata.ColumnNames.ImportFramework, value))
					this.OnPropertyChanged("ImportFramework");
			}
		}
		
		public virtual System.String ImportRuleName
		{
			get
			{
				if (base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportRuleName) == null)
					return System.String.Empty;
				return base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportRuleName);
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ImportRuleMetadata.PropertyNames.ImportRuleName);
				if (colmeta != null)
				{
					int maxLength = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(ImportRuleMetadata.ColumnNames.ImportRuleName, value))
					this.OnPropertyChanged("ImportRuleName");
			}
		}
		
		/// <summary>
		/// Nullable id with no cached related object. Unlike IdClient, a change here clears nothing
		/// and raises only its own notification.
		/// </summary>
		public virtual System.Int64? ImportRuleAssignIdClient
		{
			get
			{
				return base.GetSystemInt64(ImportRuleMetadata.ColumnNames.ImportRuleAssignIdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(ImportRuleMetadata.ColumnNames.ImportRuleAssignIdClient, value))
					this.OnPropertyChanged("ImportRuleAssignIdClient");
			}
		}
		
		/// <summary>
		/// Returns defaultValue only when the column is null. A stored empty string comes back as
		/// empty, not as the default. For example, with a null column
		/// ImportTemplateCsvOrDefaultValue("x") gives "x", while a stored "" gives "".
		/// </summary>
		public virtual System.String ImportTemplateCsvOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportTemplateCsv) == null)				return defaultValue;
			
			return this.ImportTemplateCsv;
		}

		/// <summary>
		/// Tells a database null apart from an empty string; the property getter merges the two.
		/// </summary>
		public virtual System.Boolean ImportTemplateCsvIsNull
		{
			get { return base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportTemplateCsv) == null; }
		}
		
		public virtual System.String ImportTemplateCsv
		{
			get
			{
				if (base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportTemplateCsv) == null)
					return System.String.Empty;
				return base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportTemplateCsv);
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ImportRuleMetadata.PropertyNames.ImportTemplateCsv);
				if (colmeta != null)
				{
					int maxLength = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(ImportRuleMetadata.ColumnNames.ImportTemplateCsv, value))
					this.OnPropertyChanged("ImportTemplateCsv");
			}
		}
		
		/// <summary>
		/// Foreign key to an XML mapping rule. A change clears
		/// _UpToXmlImportMappingRuleByImportTemplateIdXmlImportMappingRule and raises that related
		/// notification first.
		/// </summary>
		public virtual System.Int64? ImportTemplateIdXmlImportMappingRule
		{
			get
			{
				return base.GetSystemInt64(ImportRuleMetadata.ColumnNames.ImportTemplateIdXmlImportMappingRule);
			}
			
			set
			{
				if(base.SetSystemInt64(ImportRuleMetadata.ColumnNames.ImportTemplateIdXmlImportMappingRule, value))
				{
					this._UpToXmlImportMappingRuleByImportTemplateIdXmlImportMappingRule = null;
					this.OnPropertyChanged("UpToXmlImportMappingRuleByImportTemplateIdXmlImportMappingRule");
					this.OnPropertyChanged("ImportTemplateIdXmlImportMappingRule");
				}
			}
		}
		
		/// <summary>
		/// Foreign key to an email account. It follows the same clear-and-notify order as the other
		/// keys with a cached object.
		/// </summary>
		public virtual System.Int64? ImportIdEmailAccount
		{
			get
			{
				return base.GetSystemInt64(ImportRuleMetadata.ColumnNames.ImportIdEmailAccount);
			}
			
			set
			{
				if(base.SetSystemInt64(ImportRuleMetadata.ColumnNames.ImportIdEmailAccount, value))
				{
					this._UpToEmailAccountByImportIdEmailAccount = null;
					this.OnPropertyChanged("UpToEmailAccountByImportIdEmailAccount");
					this.OnPropertyChanged("ImportIdEmailAccount");
				}
			}
		}
		
		/// <summary>
		/// The related-object notification is raised even when the new key is null, because the
		/// cache is cleared on any change that SetSystemInt64 reports.
		/// </summary>
		public virtual System.Int64? ImportIdFtpServer
		{
			get
			{
				return base.GetSystemInt64(ImportRuleMetadata.ColumnNames.ImportIdFtpServer);
			}
			
			set
			{
				if(base.SetSystemInt64(ImportRuleMetadata.ColumnNames.ImportIdFtpServer, value))
				{
					this._UpToFtpServerByImportIdFtpServer = null;
					this.OnPropertyChanged("UpToFtpServerByImportIdFtpServer");
					this.OnPropertyChanged("ImportIdFtpServer");
				}
			}
		}
		
		public virtual System.String ImportRemoteFtpSettingsOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportRemoteFtpSettings) == null)				return defaultValue;
			
			return this.ImportRemoteFtpSettings;
		}

		public virtual System.Boolean ImportRemoteFtpSettingsIsNull
		{
			get { return base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportRemoteFtpSettings) == null; }
		}
		
		public virtual System.String ImportRemoteFtpSettings
		{
			get
			{
				if (base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportRemoteFtpSettings) == null)
					return System.String.Empty;
				return base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportRemoteFtpSettings);
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ImportRuleMetadata.PropertyNames.ImportRemoteFtpSettings);
				if (colmeta != null)
				{
					int maxLength = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(ImportRuleMetadata.ColumnNames.ImportRemoteFtpSettings, value))
					this.OnPropertyChanged("ImportRemoteFtpSettings");
			}
		}
		
		public virtual System.String ImportFileDataTypeOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportFileDataType) == null)				return defaultValue;
			
			return this.ImportFileDataType;
		}

		public virtual System.Boolean ImportFileDataTypeIsNull
		{
			get { return base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportFileDataType) == null; }
		}
		
		public virtual System.String ImportFileDataType
		{
			get
			{
				if (base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportFileDataType) == null)
					return System.String.Empty;
				return base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportFileDataType);
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ImportRuleMetadata.PropertyNames.ImportFileDataType);
				if (colmeta != null)
				{
					int maxLength = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(ImportRuleMetadata.ColumnNames.ImportFileDataType, value))
					this.OnPropertyChanged("ImportFileDataType");
			}
		}
		
		public virtual System.String ImportAdditionalSettings1OrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportAdditionalSettings1) == null)				return defaultValue;
			
			return this.ImportAdditionalSettings1;
		}

		public virtual System.Boolean ImportAdditionalSettings1IsNull
		{
			get { return base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportAdditionalSettings1) == null; }
		}
		
		public virtual System.String ImportAdditionalSettings1
		{
			get
			{
				if (base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportAdditionalSettings1) == null)
					return System.String.Empty;
				return base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportAdditionalSettings1);
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ImportRuleMetadata.PropertyNames.ImportAdditionalSettings1);
				if (colmeta != null)
				{
					int maxLength = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(ImportRuleMetadata.ColumnNames.ImportAdditionalSettings1, value))
					this.OnPropertyChanged("ImportAdditionalSettings1");
			}
		}
		
		public virtual System.String ImportAdditionalSettings2OrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportAdditionalSettings2) == null)				return defaultValue;
			
			return this.ImportAdditionalSettings2;
		}

		public virtual System.Boolean ImportAdditionalSettings2IsNull
		{
			get { return base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportAdditionalSettings2) == null; }
		}
		
		public virtual System.String ImportAdditionalSettings2
		{
			get
			{
				if (base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportAdditionalSettings2) == null)
					return System.String.Empty;
				return base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportAdditionalSettings2);
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ImportRuleMetadata.PropertyNames.ImportAdditionalSettings2);
				if (colmeta != null)
				{
					int maxLength = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(ImportRuleMetadata.ColumnNames.ImportAdditionalSettings2, value))
					this.OnPropertyChanged("ImportAdditionalSettings2");
			}
		}
		
		public virtual System.String ImportCsvAdditionalSettingsOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportCsvAdditionalSettings) == null)				return defaultValue;
			
			return this.ImportCsvAdditionalSettings;
		}

		public virtual System.Boolean ImportCsvAdditionalSettingsIsNull
		{
			get { return base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportCsvAdditionalSettings) == null; }
		}
		
		public virtual System.String ImportCsvAdditionalSettings
		{
			get
			{
				if (base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportCsvAdditionalSettings) == null)
					return System.String.Empty;
				return base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportCsvAdditionalSettings);
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ImportRuleMetadata.PropertyNames.ImportCsvAdditionalSettings);
				if (colmeta != null)
				{
					int maxLength = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(ImportRuleMetadata.ColumnNames.ImportCsvAdditionalSettings, value))
					this.OnPropertyChanged("ImportCsvAdditionalSettings");
			}
		}
		
		public virtual System.String ImportMivorixCodeOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportMivorixCode) == null)				return defaultValue;
			
			return this.ImportMivorixCode;
		}

		public virtual System.Boolean ImportMivorixCodeIsNull
		{
			get { return base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportMivorixCode) == null; }
		}
		
		public virtual System.String ImportMivorixCode
		{
			get
			{
				if (base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportMivorixCode) == null)
					return System.String.Empty;
				return base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportMivorixCode);
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ImportRuleMetadata.PropertyNames.ImportMivorixCode);
				if (colmeta != null)
				{
					int maxLength = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(ImportRuleMetadata.ColumnNames.ImportMivorixCode, value))
					this.OnPropertyChanged("ImportMivorixCode");
			}
		}
		
		public virtual System.String ImportWebserviceSettingsDtoOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportWebserviceSettingsDto) == null)				return defaultValue;
			
			return this.ImportWebserviceSettingsDto;
		}

		public virtual System.Boolean ImportWebserviceSettingsDtoIsNull
		{
			get { return base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportWebserviceSettingsDto) == null; }
		}
		
		public virtual System.String ImportWebserviceSettingsDto
		{
			get
			{
				if (base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportWebserviceSettingsDto) == null)
					return System.String.Empty;
				return base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportWebserviceSettingsDto);
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ImportRuleMetadata.PropertyNames.ImportWebserviceSettingsDto);
				if (colmeta != null)
				{
					int maxLength = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(ImportRuleMetadata.ColumnNames.ImportWebserviceSettingsDto, value))
					this.OnPropertyChanged("ImportWebserviceSettingsDto");
			}
		}
		
		/// <summary>
		/// Like ImportRuleAssignIdClient, a plain nullable id with no cached related object.
		/// </summary>
		public virtual System.Int64? ImportRuleAssignAgentIdClient
		{
			get
			{
				return base.GetSystemInt64(ImportRuleMetadata.ColumnNames.ImportRuleAssignAgentIdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(ImportRuleMetadata.ColumnNames.ImportRuleAssignAgentIdClient, value))
					this.OnPropertyChanged("ImportRuleAssignAgentIdClient");
			}
		}
		
		/// <summary>
		/// Nullable dates follow the same floor rule as ImportRuleCreatedDate, but null passes
		/// through untouched in both directions. The getter checks HasValue before comparing, and
		/// the setter hands a null straight to SetSystemDateTime.
		/// </summary>
		public virtual System.DateTime? ImportRuleNextRunTime
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(ImportRuleMetadata.ColumnNames.ImportRuleNextRunTime);
				if (data.HasValue && data.Value == SqlDateTime.MinValue.Value) data = System.DateTime.MinValue;
				return data;
			}
			
			set
			{
				// Example: setting DateTime.MinValue stores SqlDateTime.MinValue, and the getter
				// above turns it back into DateTime.MinValue.
				if (value.HasValue && value.Value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(ImportRuleMetadata.ColumnNames.ImportRuleNextRunTime, value))
					this.OnPropertyChanged("ImportRuleNextRunTime");
			}
		}
		
		public virtual System.String ImportRuleTimetableDtoOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportRuleTimetableDto) == null)				return defaultValue;
			
			return this.ImportRuleTimetableDto;
		}

		public virtual System.Boolean ImportRuleTimetableDtoIsNull
		{
			get { return base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportRuleTimetableDto) == null; }
		}
		
		public virtual System.String ImportRuleTimetableDto
		{
			get
			{
				if (base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportRuleTimetableDto) == null)
					return System.String.Empty;
				return base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportRuleTimetableDto);
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ImportRuleMetadata.PropertyNames.ImportRuleTimetableDto);
				if (colmeta != null)
				{
					int maxLength = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(ImportRuleMetadata.ColumnNames.ImportRuleTimetableDto, value))
					this.OnPropertyChanged("ImportRuleTimetableDto");
			}
		}
		
		public virtual System.DateTime? ImportRuleLastRunTime
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(ImportRuleMetadata.ColumnNames.ImportRuleLastRunTime);
				if (data.HasValue && data.Value == SqlDateTime.MinValue.Value) data = System.DateTime.MinValue;
				return data;
			}
			
			set
			{
				if (value.HasValue && value.Value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(ImportRuleMetadata.ColumnNames.ImportRuleLastRunTime, value))
					this.OnPropertyChanged("ImportRuleLastRunTime");
			}
		}
		
		/// <summary>
		/// Nullable id with no cached related object, so a change raises only this property's
		/// notification.
		/// </summary>
		public virtual System.Int64? ImportRuleMasterIdImportRule
		{
			get
			{
				return base.GetSystemInt64(ImportRuleMetadata.ColumnNames.ImportRuleMasterIdImportRule);
			}
			
			set
			{
				if(base.SetSystemInt64(ImportRuleMetadata.ColumnNames.ImportRuleMasterIdImportRule, value))
					this.OnPropertyChanged("ImportRuleMasterIdImportRule");
			}
		}
		
		public virtual System.String ExportRuleTemplateKeyValuesOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(ImportRuleMetadata.ColumnNames.ExportRuleTemplateKeyValues) == null)				return defaultValue;
			
			return this.ExportRuleTemplateKeyValues;
		}

		public virtual System.Boolean ExportRuleTemplateKeyValuesIsNull
		{
			get { return base.GetSystemString(ImportRuleMetadata.ColumnNames.ExportRuleTemplateKeyValues) == null; }
		}
		
		public virtual System.String ExportRuleTemplateKeyValues
		{
			get
			{
				if (base.GetSystemString(ImportRuleMetadata.ColumnNames.ExportRuleTemplateKeyValues) == null)
					return System.String.Empty;
				return base.GetSystemString(ImportRuleMetadata.ColumnNames.ExportRuleTemplateKeyValues);
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ImportRuleMetadata.PropertyNames.ExportRuleTemplateKeyValues);
				if (colmeta != null)
				{
					int maxLength = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(ImportRuleMetadata.ColumnNames.ExportRuleTemplateKeyValues, value))
					this.OnPropertyChanged("ExportRuleTemplateKeyValues");
			}
		}
		
		public virtual System.String ImportRuleTemplateForCustomerNotesOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportRuleTemplateForCustomerNotes) == null)				return defaultValue;
			
			return this.ImportRuleTemplateForCustomerNotes;
		}

		public virtual System.Boolean ImportRuleTemplateForCustomerNotesIsNull
		{
			get { return base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportRuleTemplateForCustomerNotes) == null; }
		}
		
		public virtual System.String ImportRuleTemplateForCustomerNotes
		{
			get
			{
				if (base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportRuleTemplateForCustomerNotes) == null)
					return System.String.Empty;
				return base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportRuleTemplateForCustomerNotes);
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ImportRuleMetadata.PropertyNames.ImportRuleTemplateForCustomerNotes);
				if (colmeta != null)
				{
					int maxLength = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(ImportRuleMetadata.ColumnNames.ImportRuleTemplateForCustomerNotes, value))
					this.OnPropertyChanged("ImportRuleTemplateForCustomerNotes");
			}
		}
		
		/// <summary>
		/// Nullable flag: null, true and false are three separate states. The getter returns null
		/// as it is instead of mapping it to false.
		/// </summary>
		public virtual System.Boolean? ImportRuleIsTemplateForCustomer
		{
			get
			{
				return base.GetSystemBoolean(ImportRuleMetadata.ColumnNames.ImportRuleIsTemplateForCustomer);
			}
			
			set
			{
				if(base.SetSystemBoolean(ImportRuleMetadata.ColumnNames.ImportRuleIsTemplateForCustomer, value))
					this.OnPropertyChanged("ImportRuleIsTemplateForCustomer");
			}
		}
		
		public virtual System.String ImportRuleLogicOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportRuleLogic) == null)				return defaultValue;
			
			return this.ImportRuleLogic;
		}

		public virtual System.Boolean ImportRuleLogicIsNull
		{
			get { return base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportRuleLogic) == null; }
		}
		
		public virtual System.String ImportRuleLogic
		{
			get
			{
				if (base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportRuleLogic) == null)
					return System.String.Empty;
				return base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportRuleLogic);
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ImportRuleMetadata.PropertyNames.ImportRuleLogic);
				if (colmeta != null)
				{
					int maxLength = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(ImportRuleMetadata.ColumnNames.ImportRuleLogic, value))
					this.OnPropertyChanged("ImportRuleLogic");
			}
		}
		
		public virtual System.String ImportRuleInheritKeyOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportRuleInheritKey) == null)				return defaultValue;
			
			return this.ImportRuleInheritKey;
		}

		public virtual System.Boolean ImportRuleInheritKeyIsNull
		{
			get { return base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportRuleInheritKey) == null; }
		}
		
		public virtual System.String ImportRuleInheritKey
		{
			get
			{
				if (base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportRuleInheritKey) == null)
					return System.String.Empty;
				return base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportRuleInheritKey);
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ImportRuleMetadata.PropertyNames.ImportRuleInheritKey);
				if (colmeta != null)
				{
					int maxLength = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(ImportRuleMetadata.ColumnNames.ImportRuleInheritKey, value))
					this.OnPropertyChanged("ImportRuleInheritKey");
			}
		}
		
		public virtual System.String ImportRuleMemoOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportRuleMemo) == null)				return defaultValue;
			
			return this.ImportRuleMemo;
		}

		public virtual System.Boolean ImportRuleMemoIsNull
		{
			get { return base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportRuleMemo) == null; }
		}
		
		public virtual System.String ImportRuleMemo
		{
			get
			{
				if (base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportRuleMemo) == null)
					return System.String.Empty;
				return base.GetSystemString(ImportRuleMetadata.ColumnNames.ImportRuleMemo);
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ImportRuleMetadata.PropertyNames.ImportRuleMemo);
				if (colmeta != null)
				{
					int maxLength = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(ImportRuleMetadata.ColumnNames.ImportRuleMemo, value))
					this.OnPropertyChanged("ImportRuleMemo");
			}
		}
		
		/// <summary>
		/// Another three-state flag. Its string view accepts only Boolean text such as "True" or
		/// "false".
		/// </summary>
		public virtual System.Boolean? ImportRuleLiveConExportChecks
		{
			get
			{
				return base.GetSystemBoolean(ImportRuleMetadata.ColumnNames.ImportRuleLiveConExportChecks);
			}
			
			set
			{
				if(base.SetSystemBoolean(ImportRuleMetadata.ColumnNames.ImportRuleLiveConExportChecks, value))
					this.OnPropertyChanged("ImportRuleLiveConExportChecks");
			}
		}
		
		public virtual System.DateTime? ImportRuleRemoteFtpDownloadStarted
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(ImportRuleMetadata.ColumnNames.ImportRuleRemoteFtpDownloadStarted);
				if (data.HasValue && data.Value == SqlDateTime.MinValue.Value) data = System.DateTime.MinValue;
				return data;
			}
			
			set
			{
				if (value.HasValue && value.Value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(ImportRuleMetadata.ColumnNames.ImportRuleRemoteFtpDownloadStarted, value))
					this.OnPropertyChanged("ImportRuleRemoteFtpDownloadStarted");
			}
		}
		
		public virtual System.DateTime? ImportRuleImportStarted
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(ImportRuleMetadata.ColumnNames.ImportRuleImportStarted);
				if (data.HasValue && data.Value == SqlDateTime.MinValue.Value) data = System.DateTime.MinValue;
				return data;
			}
			
			set
			{
				if (value.HasValue && value.Value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(ImportRuleMetadata.ColumnNames.ImportRuleImportStarted, value))
					this.OnPropertyChanged("ImportRuleImportStarted");
			}
		}
		
		/// <summary>
		/// Creates the text view on first access and reuses it afterwards. Browsable(false) keeps
		/// it out of designers and property grids.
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
		
		/// <summary>
		/// Returns the table's metadata from ImportRuleMetadata.Meta(). SetProperty, the string
		/// setters and GetColumnLength look up property names and length limits through it.
		/// </summary>
		override protected EntitySpaces.Interfaces.IMetadata Meta 
		{
			get 
			{
				return ImportRuleMetadata.Meta();
			}
		}

		/// <summary>
		/// Cached query shared by Query, Load and InitQuery. Load replaces it with whatever query
		/// it is given.
		/// </summary>
		ImportRuleQuery query;

		/// <summary>
		/// Creates the query on first access only. It copies the entity's connection name at that
		/// moment and wires the query up through InitQuery. Later changes to the entity's
		/// connection name, such as from ForceDataBaseGroup, do not reach a query that already
		/// exists.
		/// </summary>
		public ImportRuleQuery Query 
		{ 
			get
			{
				if(this.query == null)
				{
					this.query = new ImportRuleQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					// The field is assigned before InitQuery runs. InitQuery needs that order,
					// because its HasConnection check reads the field, not its argument.
					this.InitQuery(query);
				}

				return this.query; 
			}
		}

		/// <summary>
		/// Runs a query the caller built and fills this entity from it. The given query becomes the
		/// cached one before InitQuery, so this.Query below returns it instead of building a new
		/// one. The timing covers both InitQuery and the load. The log entry is written only if
		/// Load returns normally, always with a count of 1.
		/// </summary>
		public bool Load(ImportRuleQuery query)
		{
			var startTime = DateTime.UtcNow;

            this.query = query;

			this.InitQuery(this.query);

			bool ret = this.Query.Load();

			var endTime = DateTime.UtcNow;

			// The cast to esDynamicQuerySerializable exposes es.LastQuery, the query text passed
			// to ImportRule.LogDatabasePerformance together with the UTC start and end times.
			ImportRule.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.Load, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

			return ret;

		}

		/// <summary>
		/// Sets the entity's OnQueryLoaded as the query's OnLoadDelegate. It also gives the query
		/// the entity's connection when the cached query has none. Both callers store the query in
		/// the field first, so the field and the argument are the same object here; keep that order
		/// if you add callers.
		/// </summary>
		protected void InitQuery(ImportRuleQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!this.query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		
		/// <summary>
		/// Looks the name up as a property name and returns 0 when it is unknown. The string
		/// setters treat a limit of 0 as no limit.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			EntitySpaces.Interfaces.esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName(columnName);
			return (colmetadata != null) ? (int)colmetadata.CharacterMaxLength : 0;
		}
		
		#region String Properties

        /// <summary>
        /// Text view over the entity. Getters format values with ToString() in the current culture
        /// and return empty text for null. Setters parse with Convert and write through the
        /// entity's typed properties, so truncation, the date floor and change notifications still
        /// apply. Empty text is stored as null for nullable columns; the entity's own string
        /// setters pass an empty string on unchanged.
        /// </summary>
        [Serializable]
        public sealed class esStrings
		{		
			/// <summary>
			/// Keeps the owning entity; every property reads and writes through it.
			/// </summary>
			public esStrings(esImportRule entity)
			{
				this.entity = entity;
			}
			
	
			/// <summary>
			/// The key is not nullable, so null or empty input is ignored and leaves the key
			/// unchanged instead of clearing it. Reading goes through entity.IdImportRule and so
			/// throws when the key has no value.
			/// </summary>
			public System.String IdImportRule
			{
				get
				{
					System.Int64? data = entity.IdImportRule;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					// Example: "42" sets 42. "4x2" throws FormatException, and
					// "9223372036854775808" throws OverflowException because it is one past
					// Int64.MaxValue.
					if(value != null && value.Length > 0) 
						this.entity.IdImportRule = Convert.ToInt64(value);
				}
			}
				
			/// <summary>
			/// Nullable ids: empty text clears the column, and a null column reads back as empty
			/// text.
			/// </summary>
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.IdClient = null;
					else 
						this.entity.IdClient = Convert.ToInt64(value);
				}
			}
				
			public System.String ImportRuleType
			{
				get
				{
					// The entity getter already maps null to empty, so a null column yields empty
					// text here.
					System.String data = entity.ImportRuleType;
					return data == null ? System.String.Empty : data;
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.ImportRuleType = null;
					else 
						this.entity.ImportRuleType = Convert.ToString(value);
				}
			}
				
			public System.String ImportRuleStatus
			{
				get
				{
					System.String data = entity.ImportRuleStatus;
					return data == null ? System.String.Empty : data;
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.ImportRuleStatus = null;
					else 
						this.entity.ImportRuleStatus = Convert.ToString(value);
				}
			}
				
			/// <summary>
			/// Non-nullable date: empty input is ignored. Output uses the current culture's default
			/// format, which drops fractions of a second, so a text round trip can lose precision.
			/// </summary>
			public System.String ImportRuleCreatedDate
			{
				get
				{
					System.DateTime? data = entity.ImportRuleCreatedDate;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					// Convert.ToDateTime parses with the current culture, so text written under
					// one culture may fail or read differently under another. The entity setter
					// then raises anything below the SQL floor.
					if(value != null && value.Length > 0) 
						this.entity.ImportRuleCreatedDate = Convert.ToDateTime(value);
				}
			}
				
			public System.String ImportRuleCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.ImportRuleCreatedIdUser;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.ImportRuleCreatedIdUser = null;
					else 
						this.entity.ImportRuleCreatedIdUser = Convert.ToInt64(value);
				}
			}
				
			public System.String ImportFramework
			{
				get
				{
					System.String data = entity.ImportFramework;
					return data == null ? System.String.Empty : data;
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.ImportFramework = null;
					else 
						this.entity.ImportFramework = Convert.ToString(value);
				}
			}
				
			public System.String ImportRuleName
			{
				get
				{
					System.String data = entity.ImportRuleName;
					return data == null ? System.String.Empty : data;
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.ImportRuleName = null;
					else 
						this.entity.ImportRuleName = Convert.ToString(value);
				}
			}
				
			public System.String ImportRuleAssignIdClient
			{
				get
				{
					System.Int64? data = entity.ImportRuleAssignIdClient;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.ImportRuleAssignIdClient = null;
					else 
						this.entity.ImportRuleAssignIdClient = Convert.ToInt64(value);
				}
			}
				
			/// <summary>
			/// Empty text is written as null, which ImportTemplateCsvIsNull then reports as true.
			/// </summary>
			public System.String ImportTemplateCsv
			{
				get
				{
					System.String data = entity.ImportTemplateCsv;
					return data == null ? System.String.Empty : data;
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.ImportTemplateCsv = null;
					else 
						this.entity.ImportTemplateCsv = Convert.ToString(value);
				}
			}
				
			public System.String ImportTemplateIdXmlImportMappingRule
			{
				get
				{
					System.Int64? data = entity.ImportTemplateIdXmlImportMappingRule;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.ImportTemplateIdXmlImportMappingRule = null;
					else 
						this.entity.ImportTemplateIdXmlImportMappingRule = Convert.ToInt64(value);
				}
			}
				
			public System.String ImportIdEmailAccount
			{
				get
				{
					System.Int64? data = entity.ImportIdEmailAccount;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.ImportIdEmailAccount = null;
					else 
						this.entity.ImportIdEmailAccount = Convert.ToInt64(value);
				}
			}
				
			public System.String ImportIdFtpServer
			{
				get
				{
					System.Int64? data = entity.ImportIdFtpServer;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.ImportIdFtpServer = null;
					else 
						this.entity.ImportIdFtpServer = Convert.ToInt64(value);
				}
			}
				
			public System.String ImportRemoteFtpSettings
			{
				get
				{
					System.String data = entity.ImportRemoteFtpSettings;
					return data == null ? System.String.Empty : data;
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.ImportRemoteFtpSettings = null;
					else 
						this.entity.ImportRemoteFtpSettings = Convert.ToString(value);
				}
			}
				
			public System.String ImportFileDataType
			{
				get
				{
					System.String data = entity.ImportFileDataType;
					return data == null ? System.String.Empty : data;
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.ImportFileDataType = null;
					else 
						this.entity.ImportFileDataType = Convert.ToString(value);
				}
			}
				
			public System.String ImportAdditionalSettings1
			{
				get
				{
					System.String data = entity.ImportAdditionalSettings1;
					return data == null ? System.String.Empty : data;
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.ImportAdditionalSettings1 = null;
					else 
						this.entity.ImportAdditionalSettings1 = Convert.ToString(value);
				}
			}
				
			public System.String ImportAdditionalSettings2
			{
				get
				{
					System.String data = entity.ImportAdditionalSettings2;
					return data == null ? System.String.Empty : data;
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.ImportAdditionalSettings2 = null;
					else 
						this.entity.ImportAdditionalSettings2 = Convert.ToString(value);
				}
			}
				
			public System.String ImportCsvAdditionalSettings
			{
				get
				{
					System.String data = entity.ImportCsvAdditionalSettings;
					return data == null ? System.String.Empty : data;
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.ImportCsvAdditionalSettings = null;
					else 
						this.entity.ImportCsvAdditionalSettings = Convert.ToString(value);
				}
			}
				
			public System.String ImportMivorixCode
			{
				get
				{
					System.String data = entity.ImportMivorixCode;
					return data == null ? System.String.Empty : data;
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.ImportMivorixCode = null;
					else 
						this.entity.ImportMivorixCode = Convert.ToString(value);
				}
			}
				
			public System.String ImportWebserviceSettingsDto
			{
				get
				{
					System.String data = entity.ImportWebserviceSettingsDto;
					return data == null ? System.String.Empty : data;
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.ImportWebserviceSettingsDto = null;
					else 
						this.entity.ImportWebserviceSettingsDto = Convert.ToString(value);
				}
			}
				
			public System.String ImportRuleAssignAgentIdClient
			{
				get
				{
					System.Int64? data = entity.ImportRuleAssignAgentIdClient;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.ImportRuleAssignAgentIdClient = null;
					else 
						this.entity.ImportRuleAssignAgentIdClient = Convert.ToInt64(value);
				}
			}
				
			public System.String ImportRuleNextRunTime
			{
				get
				{
					// A stored floor value is shown as the text of DateTime.MinValue, because the
					// entity getter has already mapped it.
					System.DateTime? data = entity.ImportRuleNextRunTime;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.ImportRuleNextRunTime = null;
					else 
						this.entity.ImportRuleNextRunTime = Convert.ToDateTime(value);
				}
			}
				
			public System.String ImportRuleTimetableDto
			{
				get
				{
					System.String data = entity.ImportRuleTimetableDto;
					return data == null ? System.String.Empty : data;
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.ImportRuleTimetableDto = null;
					else 
						this.entity.ImportRuleTimetableDto = Convert.ToString(value);
				}
			}
				
			public System.String ImportRuleLastRunTime
			{
				get
				{
					System.DateTime? data = entity.ImportRuleLastRunTime;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.ImportRuleLastRunTime = null;
					else 
						this.entity.ImportRuleLastRunTime = Convert.ToDateTime(value);
				}
			}
				
			public System.String ImportRuleMasterIdImportRule
			{
				get
				{
					System.Int64? data = entity.ImportRuleMasterIdImportRule;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.ImportRuleMasterIdImportRule = null;
					else 
						this.entity.ImportRuleMasterIdImportRule = Convert.ToInt64(value);
				}
			}
				
			public System.String ExportRuleTemplateKeyValues
			{
				get
				{
					System.String data = entity.ExportRuleTemplateKeyValues;
					return data == null ? System.String.Empty : data;
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.ExportRuleTemplateKeyValues = null;
					else 
						this.entity.ExportRuleTemplateKeyValues = Convert.ToString(value);
				}
			}
				
			public System.String ImportRuleTemplateForCustomerNotes
			{
				get
				{
					System.String data = entity.ImportRuleTemplateForCustomerNotes;
					return data == null ? System.String.Empty : data;
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.ImportRuleTemplateForCustomerNotes = null;
					else 
						this.entity.ImportRuleTemplateForCustomerNotes = Convert.ToString(value);
				}
			}
				
			/// <summary>
			/// Boolean text: output is "True" or "False". Convert.ToBoolean accepts those words in
			/// any letter case, with surrounding spaces trimmed. It throws FormatException on
			/// anything else, such as "1" or "yes".
			/// </summary>
			public System.String ImportRuleIsTemplateForCustomer
			{
				get
				{
					System.Boolean? data = entity.ImportRuleIsTemplateForCustomer;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.ImportRuleIsTemplateForCustomer = null;
					else 
						this.entity.ImportRuleIsTemplateForCustomer = Convert.ToBoolean(value);
				}
			}
				
			public System.String ImportRuleLogic
			{
				get
				{
					System.String data = entity.ImportRuleLogic;
					return data == null ? System.String.Empty : data;
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.ImportRuleLogic = null;
					else 
						this.entity.ImportRuleLogic = Convert.ToString(value);
				}
			}
				
			public System.String ImportRuleInheritKey
			{
				get
				{
					System.String data = entity.ImportRuleInheritKey;
					return data == null ? System.String.Empty : data;
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.ImportRuleInheritKey = null;
					else 
						this.entity.ImportRuleInheritKey = Convert.ToString(value);
				}
			}
				
			public System.String ImportRuleMemo
			{
				get
				{
					System.String data = entity.ImportRuleMemo;
					return data == null ? System.String.Empty : data;
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.ImportRuleMemo = null;
					else 
						this.entity.ImportRuleMemo = Convert.ToString(value);
				}
			}
				
			public System.String ImportRuleLiveConExportChecks
			{
				get
				{
					System.Boolean? data = entity.ImportRuleLiveConExportChecks;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.ImportRuleLiveConExportChecks = null;
					else 
						this.entity.ImportRuleLiveConExportChecks = Convert.ToBoolean(value);
				}
			}
				
			/// <summary>
			/// Same conversions as ImportRuleNextRunTime: empty text clears the timestamp, and
			/// other text must parse as a date in the current culture.
			/// </summary>
			public System.String ImportRuleRemoteFtpDownloadStarted
			{
				get
				{
					System.DateTime? data = entity.ImportRuleRemoteFtpDownloadStarted;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.ImportRuleRemoteFtpDownloadStarted = null;
					else 
						this.entity.ImportRuleRemoteFtpDownloadStarted = Convert.ToDateTime(value);
				}
			}
				
			public System.String ImportRuleImportStarted
			{
				get
				{
					System.DateTime? data = entity.ImportRuleImportStarted;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.ImportRuleImportStarted = null;
					else 
						this.entity.ImportRuleImportStarted = Convert.ToDateTime(value);
				}
			}


			/// <summary>
			/// Owning entity, set once by the constructor and never replaced.
			/// </summary>
			private esImportRule entity;
		}
		#endregion
		
		/// <summary>
		/// Backing field for str. NonSerialized keeps the view out of the serialized entity, so
		/// after deserialization it is null and str builds a new one on next access.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings = null;
	}
}
