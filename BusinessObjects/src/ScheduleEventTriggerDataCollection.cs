/*
 * Holds a set of schedule-event-trigger-data rows and saves them either one by one or as a batch.
 * When SessionData reports other database groups for this table, each row is forced into the
 * collection's group and saved on its own, so its entity Save does the mirroring and logging.
 * Otherwise the changes of all rows are logged, the batch is saved, and one timing record is
 * written with the row count.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Collections;
using System.Security.Cryptography;

using System.Runtime.CompilerServices;
using std = global::System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;


namespace BusinessObjects
{
    [Serializable]
	[DebuggerDisplay("Count = {Count}")]
    [XmlType("ScheduleEventTriggerDataCollection")]
    public class ScheduleEventTriggerDataCollection : esScheduleEventTriggerDataCollection, IEnumerable<ScheduleEventTriggerData>
    {
		public ScheduleEventTriggerDataCollection()
		{
		}

        /// <summary>
        /// Searches only rows already in memory: returns null when none matches, and
        /// SingleOrDefault throws if more than one row has the key.
        /// </summary>
        public ScheduleEventTriggerData FindByPrimaryKey(long idScheduleEventTriggerData)
        {
            return this.SingleOrDefault(e => e.IdScheduleEventTriggerData == idScheduleEventTriggerData);
        }

        /// <summary>
        /// Hands the SQL text to the load as a raw SQL query.
        /// </summary>
        public bool LoadFromSql(string sql)
        {
            return Load(esQueryType.SQL, sql);
        }

        public override void Save()
        {
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ScheduleEventTriggerData", "Save");
            // New Stuff
            if (SessionData.IfCommonSavetoOtherGroupNumbers("ScheduleEventTriggerData", this.forceDatabaseGroup).Count > 0)
            {
                foreach (var data in this)
                {
                    data.ForceDataBaseGroup(this.forceDatabaseGroup);
                    data.Save();
                }
                // Returning here skips the batch logging below, since each row's own Save has
                // already logged itself.
                return;
            }
            // End New Stuff

            DateTime startLogTime = DateTime.UtcNow;
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            foreach (ScheduleEventTriggerData column in this)
            {
                column.LogChanges(changeLogsList);
                column.SetSearchText();
            }
            base.Save();
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }
            DateTime endLogTime = DateTime.UtcNow;
            ScheduleEventTriggerData.LogDatabasePerformance(startLogTime, endLogTime, QueryTypes.Save, this.Count, ((esDynamicQuerySerializable)Query).es.LastQuery);
        }
    }
}
