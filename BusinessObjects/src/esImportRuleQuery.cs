/*
 * Builds dynamic queries against the ImportRule table and decides which database connection each
 * query uses. The connection name always comes from SessionData.Instance.GetSqlConnName, given a
 * connection kind (SQL1, SQL1RO or SQL1RO_Force), the forced database group and a label naming the
 * calling method. A new query starts on the read-only kind, and the public methods later switch it
 * to another kind. Each column property returns a fresh esQueryItem that Where and OrderBy clauses
 * are built from. The collection's Load reads and writes forceDatabaseGroup, so the group set on a
 * query carries over to the collection and to every entity it loads.
 */
using System;
using System.Data.SqlTypes;

using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ImportRule' table
	/// </summary>

	[Serializable]
	public abstract class esImportRuleQuery : esDynamicQuery
	{
		#region Protected Members

        /// <summary>
        /// A value of 0 means no group is forced. The collection's Load treats 0 as "take the
        /// collection's group" and otherwise copies this value back into the collection.
        /// </summary>
        internal int forceDatabaseGroup = 0;

		#endregion

		#region Constructor

		public esImportRuleQuery()
		{
			// Field initializers run before the constructor body, so forceDatabaseGroup is always
			// 0 here and every new query starts on the read-only SQL1RO connection with no forced
			// group.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "ImportRule", "Constructor");
		}

		/// <summary>
		/// Switches to the SQL1 kind but keeps the group already stored in forceDatabaseGroup. If
		/// ForceDataBaseGroup(3) ran first, this resolves SQL1 for group 3.
		/// </summary>
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ImportRule", "ReadWriteDb");
		}

		/// <summary>
		/// Like ReadWriteDb, this reads the stored group. A call to ForceDataBaseGroup after it
		/// replaces the name again with the SQL1 kind.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "ImportRule", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Used to force all database queries to use a specific database SQL connection string. The database enumeration values are defined in the
		/// project-level esConnectionStrings.cs file (e.g. esConnectionStrings.SQLAdmin).
		/// </summary>
		/// <param name="databaseGroupEnumVal">The database group enumeration id to use.</param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The field must be set before the next line runs, because GetSqlConnName is passed
			// the field rather than the parameter.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Forcing a group also moves the query from the read-only SQL1RO kind it started with
			// to SQL1.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ImportRule", "ForceDataBaseGroup");
		
        }

		/// <summary>
		/// Used to force SQL1 to use the master database for queries. Use with care! (i.e. use this to get values that are assigned via identity column)
		/// Disables forcing a database group if enabled (i.e. uses master)
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			// Passes 0 in place of the stored group but leaves forceDatabaseGroup unchanged. A
			// later ReadWriteDb or ReadOnlyForceDb call, and the collection's Load, still see the
			// earlier group.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "ImportRule", "ForceSQL1CAREWHENUSED");
		}

		#endregion

		#region Dynamic Query Convenience Methods

		#region Convenience Methods

        protected override IMetadata Meta
		{
			get
			{
				return BusinessObjects.ImportRuleMetadata.Meta();
			}
		}	  

		/// <summary>
		/// Counts the rows the current Where clauses match without loading them. CountAll is
		/// switched on only for this one scalar call, so the same query can still load rows
		/// afterward.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;

			this.es.CountAll = true;
			// The scalar is unboxed straight to int, so the provider must return an Int32. A null
			// or a 64-bit result would throw here.
			int count = (int)this.ExecuteScalar();
			// If CountAll stayed true, a later Load on this query would run as a count instead of
			// returning rows.
			this.es.CountAll = false;
			
			DateTime stop = DateTime.UtcNow;
            // Start and stop are both taken in UTC, so the logged duration covers only the scalar
            // execution. LastQuery gives the text of the count statement just run.
            ImportRule.LogDatabasePerformance(start, stop, QueryTypes.RecordCount, count, this.es.LastQuery);
			
			return count;
		}
		
		#endregion
		
		#region Query Logic
		
		#region IdImportRule
		/// <summary>
		/// Each column getter makes a new esQueryItem bound to this query. The name string and
		/// esSystemType must match the metadata column, or the generated SQL refers to a column
		/// that does not exist.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem IdImportRule
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdImportRule", esSystemType.Int64);
			}
		}
		#endregion

		#region IdClient
		/// <summary>
		/// The collection filters on this column together with ImportRuleType and ImportRuleStatus
		/// in all of its three-key load and count methods. For example, IdClient.Equal(5) adds an
		/// equality test on IdClient = 5.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem IdClient
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdClient", esSystemType.Int64);
			}
		}
		#endregion

		#region ImportRuleType
		public EntitySpaces.DynamicQuery.esQueryItem ImportRuleType
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ImportRuleType", esSystemType.String);
			}
		}
		#endregion

		#region ImportRuleStatus
		public EntitySpaces.DynamicQuery.esQueryItem ImportRuleStatus
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ImportRuleStatus", esSystemType.String);
			}
		}
		#endregion

		#region ImportRuleCreatedDate
		public EntitySpaces.DynamicQuery.esQueryItem ImportRuleCreatedDate
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ImportRuleCreatedDate", esSystemType.DateTime);
			}
		}
		#endregion

		#region ImportRuleCreatedIdUser
		public EntitySpaces.DynamicQuery.esQueryItem ImportRuleCreatedIdUser
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ImportRuleCreatedIdUser", esSystemType.Int64);
			}
		}
		#endregion

		#region ImportFramework
		public EntitySpaces.DynamicQuery.esQueryItem ImportFramework
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ImportFramework", esSystemType.String);
			}
		}
		#endregion

		#region ImportRuleName
		public EntitySpaces.DynamicQuery.esQueryItem ImportRuleName
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ImportRuleName", esSystemType.String);
			}
		}
		#endregion

		#region ImportRuleAssignIdClient
		public EntitySpaces.DynamicQuery.esQueryItem ImportRuleAssignIdClient
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ImportRuleAssignIdClient", esSystemType.Int64);
			}
		}
		#endregion

		#region ImportTemplateCsv
		public EntitySpaces.DynamicQuery.esQueryItem ImportTemplateCsv
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ImportTemplateCsv", esSystemType.String);
			}
		}
		#endregion

		#region ImportTemplateIdXmlImportMappingRule
		public EntitySpaces.DynamicQuery.esQueryItem ImportTemplateIdXmlImportMappingRule
		{
			get
			{
				// Typed as Int64 like the other Id columns, so comparisons against it should pass
				// long values.
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ImportTemplateIdXmlImportMappingRule", esSystemType.Int64);
			}
		}
		#endregion

		#region ImportIdEmailAccount
		public EntitySpaces.DynamicQuery.esQueryItem ImportIdEmailAccount
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ImportIdEmailAccount", esSystemType.Int64);
			}
		}
		#endregion

		#region ImportIdFtpServer
		public EntitySpaces.DynamicQuery.esQueryItem ImportIdFtpServer
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ImportIdFtpServer", esSystemType.Int64);
			}
		}
		#endregion

		#region ImportRemoteFtpSettings
		public EntitySpaces.DynamicQuery.esQueryItem ImportRemoteFtpSettings
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ImportRemoteFtpSettings", esSystemType.String);
			}
		}
		#endregion

		#region ImportFileDataType
		public EntitySpaces.DynamicQuery.esQueryItem ImportFileDataType
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ImportFileDataType", esSystemType.String);
			}
		}
		#endregion

		#region ImportAdditionalSettings1
		public EntitySpaces.DynamicQuery.esQueryItem ImportAdditionalSettings1
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ImportAdditionalSettings1", esSystemType.String);
			}
		}
		#endregion

		#region ImportAdditionalSettings2
		public EntitySpaces.DynamicQuery.esQueryItem ImportAdditionalSettings2
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ImportAdditionalSettings2", esSystemType.String);
			}
		}
		#endregion

		#region ImportCsvAdditionalSettings
		public EntitySpaces.DynamicQuery.esQueryItem ImportCsvAdditionalSettings
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ImportCsvAdditionalSettings", esSystemType.String);
			}
		}
		#endregion

		#region ImportMivorixCode
		public EntitySpaces.DynamicQuery.esQueryItem ImportMivorixCode
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ImportMivorixCode", esSystemType.String);
			}
		}
		#endregion

		#region ImportWebserviceSettingsDto
		public EntitySpaces.DynamicQuery.esQueryItem ImportWebserviceSettingsDto
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ImportWebserviceSettingsDto", esSystemType.String);
			}
		}
		#endregion

		#region ImportRuleAssignAgentIdClient
		public EntitySpaces.DynamicQuery.esQueryItem ImportRuleAssignAgentIdClient
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ImportRuleAssignAgentIdClient", esSystemType.Int64);
			}
		}
		#endregion

		#region ImportRuleNextRunTime
		public EntitySpaces.DynamicQuery.esQueryItem ImportRuleNextRunTime
		{
			get
			{
				// A DateTime item, so range operators such as LessThanOrEqual compare it against
				// DateTime values.
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ImportRuleNextRunTime", esSystemType.DateTime);
			}
		}
		#endregion

		#region ImportRuleTimetableDto
		public EntitySpaces.DynamicQuery.esQueryItem ImportRuleTimetableDto
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ImportRuleTimetableDto", esSystemType.String);
			}
		}
		#endregion

		#region ImportRuleLastRunTime
		public EntitySpaces.DynamicQuery.esQueryItem ImportRuleLastRunTime
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ImportRuleLastRunTime", esSystemType.DateTime);
			}
		}
		#endregion

		#region ImportRuleMasterIdImportRule
		public EntitySpaces.DynamicQuery.esQueryItem ImportRuleMasterIdImportRule
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ImportRuleMasterIdImportRule", esSystemType.Int64);
			}
		}
		#endregion

		#region ExportRuleTemplateKeyValues
		public EntitySpaces.DynamicQuery.esQueryItem ExportRuleTemplateKeyValues
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ExportRuleTemplateKeyValues", esSystemType.String);
			}
		}
		#endregion

		#region ImportRuleTemplateForCustomerNotes
		public EntitySpaces.DynamicQuery.esQueryItem ImportRuleTemplateForCustomerNotes
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ImportRuleTemplateForCustomerNotes", esSystemType.String);
			}
		}
		#endregion

		#region ImportRuleIsTemplateForCustomer
		public EntitySpaces.DynamicQuery.esQueryItem ImportRuleIsTemplateForCustomer
		{
			get
			{
				// A Boolean item. Comparisons against it take true or false rather than numeric
				// flags.
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ImportRuleIsTemplateForCustomer", esSystemType.Boolean);
			}
		}
		#endregion

		#region ImportRuleLogic
		public EntitySpaces.DynamicQuery.esQueryItem ImportRuleLogic
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ImportRuleLogic", esSystemType.String);
			}
		}
		#endregion

		#region ImportRuleInheritKey
		public EntitySpaces.DynamicQuery.esQueryItem ImportRuleInheritKey
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ImportRuleInheritKey", esSystemType.String);
			}
		}
		#endregion

		#region ImportRuleMemo
		public EntitySpaces.DynamicQuery.esQueryItem ImportRuleMemo
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ImportRuleMemo", esSystemType.String);
			}
		}
		#endregion

		#region ImportRuleLiveConExportChecks
		public EntitySpaces.DynamicQuery.esQueryItem ImportRuleLiveConExportChecks
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ImportRuleLiveConExportChecks", esSystemType.Boolean);
			}
		}
		#endregion

		#region ImportRuleRemoteFtpDownloadStarted
		public EntitySpaces.DynamicQuery.esQueryItem ImportRuleRemoteFtpDownloadStarted
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ImportRuleRemoteFtpDownloadStarted", esSystemType.DateTime);
			}
		}
		#endregion

		#region ImportRuleImportStarted
		public EntitySpaces.DynamicQuery.esQueryItem ImportRuleImportStarted
		{
			get
			{
				// This is the last column accessor. A new ImportRule column needs its own accessor
				// here with a name and type that match ImportRuleMetadata.
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ImportRuleImportStarted", esSystemType.DateTime);
			}
		}
		#endregion
		
		#endregion
		
		#endregion
	}
}
