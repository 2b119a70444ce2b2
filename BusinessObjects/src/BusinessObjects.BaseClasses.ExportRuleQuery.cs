/*
 * Builds filters and counts over the ExportRule table. Each column is exposed as a freshly built
 * esQueryItem carrying the column name and its EntitySpaces type. The query's connection name is
 * resolved from a group number and a connection kind. The constructor starts on SQL1RO for group
 * 0, while ReadWriteDb, ReadOnlyForceDb and ForceDataBaseGroup re-resolve the name, so the last of
 * them called decides the connection. The collection's Load also reads forceDatabaseGroup and
 * forces its own group onto a query still at zero.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using BusinessObjects;


namespace BusinessObjects
{
	[Serializable]
	abstract public class esExportRuleQuery : EntitySpaces.Interfaces.esDynamicQuery
	{
		public esExportRuleQuery()
		{
			// The field is zero during construction, so every new query starts on the SQL1RO name
			// of group 0 until a method below changes it.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
                DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "ExportRule", "Constructor");
		}

		public void ReadWriteDb()
		{
			// Keeps the current group and only switches the connection kind; after
			// ForceDataBaseGroup(4) this resolves SQL1 for group 4.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
                DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportRule", "ReadWriteDb");
		}
		
		public void ReadOnlyForceDb()
		{
			// Keeps the current group with the SQL1RO_Force kind; calling ForceDataBaseGroup
			// afterwards switches back to SQL1.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
                DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "ExportRule", "ReadOnlyForceDb");
		}
		
		/// <summary>
		/// Sets the database connection of this query to the connection
		/// defined for the given database group
		/// </summary>		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Set first because the lookup below reads this field, and the collection's Load reads
			// it to decide which group wins.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
               DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportRule", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Sets the database connection of this query to the forced read-only
		/// connection of the default database group
		/// </summary>		
		public void ForceSQL1CAREWHENUSED()
		{
			// Group 0 is passed literally and the field is left unchanged, so a collection with a
			// group above zero still treats this query as unforced in Load and repoints it to SQL1
			// for that group.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
               DataAccess.SessionData.SQL1RO_Force, (int)0, "ExportRule", "ForceSQL1CAREWHENUSED");
		}

		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return BusinessObjects.ExportRuleMetadata.Meta(); }
		}	

        public int GetRecordCount()
        {
            DateTime queryStartTime = System.DateTime.UtcNow;

            // Switched off again after the scalar, so the same query, with its filters, can
            // afterwards load rows instead of counting them.
            this.es.CountAll = true;
            // Throws InvalidCastException unless the scalar is a boxed Int32; any filters already
            // set on this query apply to the count.
            int count = (int)this.ExecuteScalar();
            this.es.CountAll = false;

            DateTime queryStopTime = System.DateTime.UtcNow;

            // Logged with this query's own last SQL text and the counted rows.
            ExportRule.LogDatabasePerformance(
                queryStartTime, queryStopTime, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);

            return count;
        }
		
		/// <summary>
		/// Each column getter builds a new esQueryItem bound to this query, naming the column and
		/// the esSystemType it is declared with.
		/// </summary>
		public esQueryItem IdExportRule
		{
			get { return new esQueryItem(this, "IdExportRule", esSystemType.Int64); }
		} 
		
		/// <summary>
		/// Declared Int64, so the collection's long idClient is compared without narrowing.
		/// </summary>
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, "IdClient", esSystemType.Int64); }
		} 
		
		public esQueryItem ExportRuleType
		{
			get { return new esQueryItem(this, "ExportRuleType", esSystemType.String); }
		} 
		
		/// <summary>
		/// Used together with IdClient by the collection's client-and-status loaders and count.
		/// </summary>
		public esQueryItem ExportRuleStatus
		{
			get { return new esQueryItem(this, "ExportRuleStatus", esSystemType.String); }
		} 
		
		public esQueryItem ExportRuleLogic
		{
			get { return new esQueryItem(this, "ExportRuleLogic", esSystemType.String); }
		} 
		
		public esQueryItem ExportRuleCreatedDate
		{
			get { return new esQueryItem(this, "ExportRuleCreatedDate", esSystemType.DateTime); }
		} 
		
		public esQueryItem ExportFramework
		{
			get { return new esQueryItem(this, "ExportFramework", esSystemType.String); }
		} 
		
		public esQueryItem ExportTemplateCsv
		{
			get { return new esQueryItem(this, "ExportTemplateCsv", esSystemType.String); }
		} 
		
		public esQueryItem ExportTemplateXml
		{
			get { return new esQueryItem(this, "ExportTemplateXml", esSystemType.String); }
		} 
		
		public esQueryItem ExportEmailSettingsDto
		{
			get { return new esQueryItem(this, "ExportEmailSettingsDto", esSystemType.String); }
		} 
		
		public esQueryItem ExportFtpSettingsDto
		{
			get { return new esQueryItem(this, "ExportFtpSettingsDto", esSystemType.String); }
		} 
		
		public esQueryItem ExportFileTypeDto
		{
			get { return new esQueryItem(this, "ExportFileTypeDto", esSystemType.String); }
		} 
		
		public esQueryItem ExportMivorixServerSettings
		{
			get { return new esQueryItem(this, "ExportMivorixServerSettings", esSystemType.String); }
		} 
		
		public esQueryItem ExportAdditionalSettings1
		{
			get { return new esQueryItem(this, "ExportAdditionalSettings1", esSystemType.String); }
		} 
		
		public esQueryItem ExportAdditionalSettings2
		{
			get { return new esQueryItem(this, "ExportAdditionalSettings2", esSystemType.String); }
		} 
		
		public esQueryItem ExportRuleName
		{
			get { return new esQueryItem(this, "ExportRuleName", esSystemType.String); }
		} 
		
		public esQueryItem ExportRuleCreatedIdUser
		{
			get { return new esQueryItem(this, "ExportRuleCreatedIdUser", esSystemType.Int64); }
		} 
		
		public esQueryItem IdCloudPrinter
		{
			get { return new esQueryItem(this, "IdCloudPrinter", esSystemType.Int64); }
		} 
		
		public esQueryItem ExportRuleLastSentData
		{
			get { return new esQueryItem(this, "ExportRuleLastSentData", esSystemType.DateTime); }
		} 
		
		public esQueryItem ExportWebserviceSettingsDto
		{
			get { return new esQueryItem(this, "ExportWebserviceSettingsDto", esSystemType.String); }
		} 
		
		public esQueryItem IdClientEmailSmtpMap
		{
			get { return new esQueryItem(this, "IdClientEmailSmtpMap", esSystemType.Int64); }
		} 
		
		/// <summary>
		/// Declared Int32, unlike the Int64 identifier columns.
		/// </summary>
		public esQueryItem ExportConsignmentTrigger
		{
			get { return new esQueryItem(this, "ExportConsignmentTrigger", esSystemType.Int32); }
		} 
		
		public esQueryItem ExportEmailSettingsHtml
		{
			get { return new esQueryItem(this, "ExportEmailSettingsHtml", esSystemType.String); }
		} 
		
		/// <summary>
		/// Used alone by the collection's next-run-time loaders and count, which compare it by
		/// exact equality.
		/// </summary>
		public esQueryItem ExportRuleNextRunTime
		{
			get { return new esQueryItem(this, "ExportRuleNextRunTime", esSystemType.DateTime); }
		} 
		
		/// <summary>
		/// The only Boolean column of this query.
		/// </summary>
		public esQueryItem ExportRuleIsTemplateForAgent
		{
			get { return new esQueryItem(this, "ExportRuleIsTemplateForAgent", esSystemType.Boolean); }
		} 
		
		public esQueryItem ExportRuleTemplateForAgentNotes
		{
			get { return new esQueryItem(this, "ExportRuleTemplateForAgentNotes", esSystemType.String); }
		} 
		
		public esQueryItem ExportRuleTemplateParentIdExportRule
		{
			get { return new esQueryItem(this, "ExportRuleTemplateParentIdExportRule", esSystemType.Int64); }
		} 
		
		public esQueryItem ExportSmsSettingsDto
		{
			get { return new esQueryItem(this, "ExportSmsSettingsDto", esSystemType.String); }
		} 
		
		public esQueryItem ExportRuleMasterIdExportRule
		{
			get { return new esQueryItem(this, "ExportRuleMasterIdExportRule", esSystemType.Int64); }
		} 
		
		public esQueryItem ExportRuleTemplateKeyValues
		{
			get { return new esQueryItem(this, "ExportRuleTemplateKeyValues", esSystemType.String); }
		} 
		
		public esQueryItem ExportRuleMemo
		{
			get { return new esQueryItem(this, "ExportRuleMemo", esSystemType.String); }
		} 
		
		public esQueryItem ExportRuleInheritKey
		{
			get { return new esQueryItem(this, "ExportRuleInheritKey", esSystemType.String); }
		} 
		
		public esQueryItem ExportRuleEmailErrors
		{
			get { return new esQueryItem(this, "ExportRuleEmailErrors", esSystemType.String); }
		} 
		
		public esQueryItem ExportRuleEmailErrorLastSent
		{
			get { return new esQueryItem(this, "ExportRuleEmailErrorLastSent", esSystemType.DateTime); }
		} 
		
		public esQueryItem ExportRuleAs2Path
		{
			get { return new esQueryItem(this, "ExportRuleAs2Path", esSystemType.String); }
		} 
		
		public esQueryItem ExportRuleSingleExportType
		{
			get { return new esQueryItem(this, "ExportRuleSingleExportType", esSystemType.Int32); }
		} 
		
		/// <summary>
		/// Like every getter here, it returns a new item on each read.
		/// </summary>
		public esQueryItem ExportRuleStartedExecution
		{
			get { return new esQueryItem(this, "ExportRuleStartedExecution", esSystemType.DateTime); }
		} 
	
		/// <summary>
		/// Zero means no forced group; only ForceDataBaseGroup sets it.
		/// </summary>
		internal int forceDatabaseGroup;
	}
}
