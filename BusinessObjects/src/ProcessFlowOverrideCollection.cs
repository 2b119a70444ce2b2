/*
 * Holds a loaded set of ProcessFlowOverride rows and saves them. When this table is copied to
 * other database groups, Save hands each row to that row's own Save, so copying, change logging
 * and timing happen row by row. Otherwise it builds change entries for all rows, saves the batch
 * once, and logs one timing entry for the whole set.
 */
#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Web;
using System.Xml.Serialization;
using System.Linq;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;
#endregion

namespace BusinessObjects
{
    [System.Serializable]
    [System.Diagnostics.DebuggerDisplay("Count = {Count}")]
    [XmlType("ProcessFlowOverrideCollection")]
    public class ProcessFlowOverrideCollection : esProcessFlowOverrideCollection, IEnumerable<ProcessFlowOverride>
    {
        public ProcessFlowOverrideCollection()
        {
        }

        public ProcessFlowOverride FindByPrimaryKey(long idProcessFlowOverride)
        {
            // Searches only the rows already in memory. It returns null when no row matches, and
            // SingleOrDefault throws InvalidOperationException if two loaded rows share the key.
            return this.SingleOrDefault(e => e.IdProcessFlowOverride == idProcessFlowOverride);
        }

        public bool LoadFromSql(string sql)
        {
            // Runs the given text as a raw SQL query, fills the collection from it and returns the
            // base Load result.
            return Load(esQueryType.Text, sql);
        }

        public override void Save()
        {
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ProcessFlowOverride", "Save");
            // When any other group exists, each row is saved on its own with the collection's
            // group forced on it. The early return then skips the batch save and its logging.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("ProcessFlowOverride", this.forceDatabaseGroup).Count > 0)
            {
                foreach (ProcessFlowOverride entity in this)
                {
                    entity.ForceDataBaseGroup(this.forceDatabaseGroup);
                    entity.Save();
                }
                return;
            }

            // SQL Performance LOGGING
            DateTime startQuery = DateTime.UtcNow;

            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            // Entries are built from every row before base.Save, while the original values can
            // still be read.
            foreach (ProcessFlowOverride entity in this)
            {
                entity.LogChanges(changeLogsList);
                entity.SetSearchText();
            }

            base.Save();
            
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }

            DateTime endQuery = DateTime.UtcNow;
            // The recorded row count is the collection's Count, which includes rows that had no
            // change.
            ProcessFlowOverride.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
            // FINISHED SQL Performance LOGGING

        }
    }
}
