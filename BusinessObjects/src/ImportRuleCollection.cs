/*
 * Adds to the generated import rule collection and query types a primary-key lookup over loaded
 * items, raw SQL loading, and a Save that takes its connection name from session data. Save has
 * two paths. When other database groups must also get the data, each item saves itself under the
 * forced group. Otherwise change log entries and search text are gathered per item, the batch is
 * saved, and then logging and timing are recorded. The query type adds a join-alias constructor
 * and XML string conversions.
 */
#region using directives

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;

using DataAccess;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

#endregion

namespace BusinessObjects
{
    [Serializable]
    [DebuggerDisplay("Count = {Count}")]
    [XmlType("ImportRuleCollection")]
    public class ImportRuleCollection : esImportRuleCollection, IEnumerable<ImportRule>
    {
        public ImportRuleCollection()
        {

        }
        
        public ImportRule FindByPrimaryKey(Int64 idImportRule) 
        {
		    // Searches only items already loaded in the collection, not the database; returns null
		    // if none match and throws if two share the key.
		    return this.SingleOrDefault(e => e.IdImportRule == idImportRule);
	    }

        public bool LoadFromSql(string sql)
        {
            // The text is run as raw SQL instead of a dynamic query.
            return Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
        }
                     

        public override void Save()
        {
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ImportRule", "Save");

            // In this path the per-item saves replace the batch logging and timing below.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("ImportRule", forceDatabaseGroup).Count > 0)
            {
                foreach (ImportRule o in this)
                {
                    o.ForceDataBaseGroup(forceDatabaseGroup);
                    o.Save();
                }

                return;
            }

            DateTime startAt = DateTime.UtcNow;

            var logEntries = new List<LoggingBase>();
            foreach (ImportRule obj in this)
            {
                obj.LogChanges(logEntries);
                // Search text is set before base.Save so it is written with the batch.
                obj.SetSearchText();
            }

            base.Save();

            if (logEntries.Count > 0)
                DataLog.ProcessLog(logEntries);

            DateTime end = DateTime.UtcNow;
            // The elapsed time covers log collection, the save and log processing.
            ImportRule.LogDatabasePerformance(startAt, end, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }
    }

    [Serializable]
    [DebuggerDisplay("Query = {Parse()}")]
    public class ImportRuleQuery : esImportRuleQuery
    {
	    public ImportRuleQuery() : base() 
	    {
	    }
	
	    public ImportRuleQuery(string joinAlias) 
	    {
		    this.es.JoinAlias = joinAlias;
	    }

        protected override string GetQueryName()
        {
            return "ImportRuleQuery";
        }

        // Explicit Serialization/Deserialization
        public static explicit operator string(ImportRuleQuery query)
        {
            return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        /// <summary>
        /// Reverses the string conversion; the XML must describe an ImportRuleQuery for the cast to
        /// succeed.
        /// </summary>
        public static explicit operator ImportRuleQuery(string query)
        {
            return (ImportRuleQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ImportRuleQuery));
        }
    }
}
