/*
 * Holds a set of ConsignmentPodTypeAkaList entities and adds a lookup by key, loading from raw
 * SQL, and a Save that takes one of two paths. Save first sets the connection name from the
 * session for the forced database group. When the session lists other groups for common saving,
 * each item is forced to the same group and saves itself. Otherwise all items' changes are
 * gathered, the batch is saved in one base.Save, and the log and a timing record follow.
 */
using System;
using System.Collections;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace BusinessObjects
{
    [Serializable]
    [System.Xml.Serialization.XmlType("ConsignmentPodTypeAkaListCollection")]
    [System.Diagnostics.DebuggerDisplay("Count = {Count}")]
    public class ConsignmentPodTypeAkaListCollection : esConsignmentPodTypeAkaListCollection, IEnumerable<ConsignmentPodTypeAkaList>
    {
        public ConsignmentPodTypeAkaListCollection()
        {
        }

        public ConsignmentPodTypeAkaList FindByPrimaryKey(Int64 idConsignmentPodTypeAkaList)
        {
            // SingleOrDefault returns null when no item has the key and throws if two items share
            // it.
            return this.SingleOrDefault(e => e.IdConsignmentPodTypeAkaList == idConsignmentPodTypeAkaList);
        }

        public Boolean LoadFromSql(string sql)
        {
            return this.Load(esQueryType.Text, sql);
        }

        public override void Save()
        {
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentPodTypeAkaList", "Save");

            
            if (SessionData.IfCommonSavetoOtherGroupNumbers("ConsignmentPodTypeAkaList", this.forceDatabaseGroup).Count > 0)
            {
                foreach (var item in this)
                {
                    item.ForceDataBaseGroup(this.forceDatabaseGroup);
                    item.Save();
                }

                // The return skips batch logging and timing, since each item's own Save handled
                // its row.
                return;
            }

            DateTime startQuery = DateTime.UtcNow;


            List<LoggingBase> changeLogsList = new List<LoggingBase>();

            foreach (var item in this)
            {
                // Changes are read before base.Save, while the rows still hold original and
                // current values.
                item.LogChanges(changeLogsList);
                item.SetSearchText();
            }

            base.Save();



            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }


            DateTime endQuery = DateTime.UtcNow;


            // The row count is the collection's full count, unchanged items included.
            ConsignmentPodTypeAkaList.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count,
                                                          this.Query.es.LastQuery);

        }

    }
}
