/*
 * A typed collection of XmlImportMappingRule rows with key lookup, raw SQL loading, and a save
 * that follows the same rules as the entity. When the table is copied to other database groups,
 * each row is saved on its own through the entity's Save, so copies are made per row. Otherwise it
 * saves in one batch with change and performance logging.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using System.Diagnostics;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("XmlImportMappingRuleCollection")]
    public class XmlImportMappingRuleCollection : esXmlImportMappingRuleCollection, IEnumerable<XmlImportMappingRule>
    {
        /// <summary>
        /// Create a strongly typed XmlImportMappingRuleCollection to hold searched items from the database.
        /// </summary>
        public XmlImportMappingRuleCollection()
        { }

        /// <summary>
        /// Finds a single XmlImportMappingRule by its primary key that was loaded into the collection.
        /// </summary>
        /// <param name="idXmlImportMappingRule">PK value for XmlImportMappingRule which you wish to retrieve.</param>
        /// <returns>XmlImportMappingRule if found, else null.</returns>
        public XmlImportMappingRule FindByPrimaryKey(System.Int64 idXmlImportMappingRule)
        {
            // SingleOrDefault returns null when no loaded row matches and throws if more than one
            // does.
            return this.SingleOrDefault(e => e.IdXmlImportMappingRule == idXmlImportMappingRule);
        }

        public bool LoadFromSql(string sql)
        {
            // Runs the given SQL text as-is through the framework's SQL query type and reports
            // whether rows were loaded.
            return this.Load(esQueryType.SQL, sql);
        }

        public override void Save()
        {
            base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "XmlImportMappingRule", "Save");
            // When other groups are configured, batch saving is skipped. Each row takes the
            // collection's forced group and saves itself, so its copies, change logs and
            // performance logs are handled per row.
            if (SessionData.IfCommonSavetoOtherGroupNumbers(savingToTableName: "XmlImportMappingRule", databaseGroup: this.forceDatabaseGroup).Count > 0)
            {
                foreach (XmlImportMappingRule entity in this)
                {
                    entity.ForceDataBaseGroup(this.forceDatabaseGroup);
                    entity.Save();
                }
                return;
            }

            DateTime queryStart1 = DateTime.UtcNow;

            List<LoggingBase> loggingOperations = new List<LoggingBase>();
            // Change logs are gathered from every row before the batch save, while original values
            // are still available.
            foreach (XmlImportMappingRule entity in this)
            {
                entity.LogChanges(loggingOperations);
                entity.SetSearchText();
            }
            base.Save();

            if (loggingOperations.Count > 0)
            {
                DataLog.ProcessLog(loggingOperations);
            }

            DateTime queryEnd1 = DateTime.UtcNow;
            // One performance entry covers the whole batch, with the row count set to the
            // collection's count.
            XmlImportMappingRule.LogDatabasePerformance(queryStart1, queryEnd1, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }


    }
}
