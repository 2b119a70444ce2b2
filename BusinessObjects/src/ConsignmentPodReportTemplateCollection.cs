/*
 * Holds a set of ConsignmentPodReportTemplate entities and adds a lookup by key, loading from raw
 * SQL, and a batch Save. Save first sets the connection name from the session for the forced
 * database group. When other groups are listed for common saving, each item is forced to the same
 * group and saved by its own Save, which copies it into those groups and writes its own change log
 * and timing. Otherwise every item's changes are gathered, the batch is saved in one base.Save,
 * and the log and one timing record follow.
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
    [System.Xml.Serialization.XmlType("ConsignmentPodReportTemplateCollection")]
    [System.Diagnostics.DebuggerDisplay("Count = {Count}")]
    public class ConsignmentPodReportTemplateCollection : esConsignmentPodReportTemplateCollection, IEnumerable<ConsignmentPodReportTemplate>
    {
        public ConsignmentPodReportTemplateCollection()
        {
        }

        public ConsignmentPodReportTemplate FindByPrimaryKey(Int64 idConsignmentPodReportTemplate)
        {
            // SingleOrDefault returns null when no item has the key and throws if two items share
            // it.
            return this.SingleOrDefault(e => e.IdConsignmentPodReportTemplate == idConsignmentPodReportTemplate);
        }

        public Boolean LoadFromSql(string sql)
        {
            return this.Load(esQueryType.Text, sql);
        }

        public override void Save()
        {
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentPodReportTemplate", "Save");

            
            // A single item count check decides the path for the whole batch.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("ConsignmentPodReportTemplate", this.forceDatabaseGroup).Count > 0)
            {
                foreach (var item in this)
                {
                    item.ForceDataBaseGroup(this.forceDatabaseGroup);
                    item.Save();
                }

                return;
            }

            DateTime startQuery = DateTime.UtcNow;


            List<LoggingBase> changeLogsList = new List<LoggingBase>();

            foreach (var item in this)
            {
                // Changes are read before base.Save, while rows still hold original and current
                // values.
                item.LogChanges(changeLogsList);
                item.SetSearchText();
            }

            base.Save();



            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }


            DateTime endQuery = DateTime.UtcNow;


            // The batch is timed as one save, with the collection's full count, unchanged items
            // included, as the row count.
            ConsignmentPodReportTemplate.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count,
                                                          this.Query.es.LastQuery);

        }

    }
}
