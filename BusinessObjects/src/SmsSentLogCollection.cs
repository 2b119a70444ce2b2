/*
 * Holds a set of SmsSentLog rows and saves them on the connection chosen for the SQL1 group. Save
 * takes one of two paths. When the table is set to be written to other database groups as well,
 * each row is saved on its own with the collection's group forced on it. Otherwise change logs are
 * gathered for every row, the whole set is saved in one batch, the logs are sent, and the timing
 * is recorded with the collection's row count.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;

using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
    [Serializable]
    [DebuggerDisplay("Count = {Count}")]
    [XmlType("SmsSentLogCollection")]
    public class SmsSentLogCollection : esSmsSentLogCollection, System.Collections.Generic.IEnumerable<SmsSentLog>
    {
        public SmsSentLogCollection()
        {
        }

        /// <summary>
        /// Returns null when no loaded row has that key; SingleOrDefault throws if more than one
        /// loaded row shares it.
        /// </summary>
        public SmsSentLog FindByPrimaryKey(Int64 idSmsSentLog)
        {
            return this.SingleOrDefault(e => e.IdSmsSentLog == idSmsSentLog);
        }

        public bool LoadFromSql(string sql)
        {
            return this.Load(esQueryType.SQL, sql);
        }

        public override void Save()
        {
            // The connection name is set before either save path runs, so the batch save below
            // uses the SQL1 group's connection.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "SmsSentLog", "Save");

            if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("SmsSentLog", forceDatabaseGroup).Count > 0)
            {
                foreach (SmsSentLog entity in this)
                {
                    // Forcing the collection's group keeps each row's own Save on the same
                    // database group the collection was pointed at.
                    entity.ForceDataBaseGroup(forceDatabaseGroup);
                    entity.Save();

                }
                return;
            }

            DateTime startQuery = DateTime.UtcNow;
            List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
            foreach (SmsSentLog entity in this)
            {
                entity.LogChanges(changeLogsList);
                entity.SetSearchText();
            }
            // Changes are collected before this call, so the comparison sees the values as they
            // were before the save.
            base.Save();
            if (changeLogsList.Count > 0)
            {
                // Logs are sent only after base.Save returns, so a save that throws sends none.
                DataAccess.DataLog.ProcessLog(changeLogsList);
            }
            DateTime endQuery = DateTime.UtcNow;
            SmsSentLog.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }

    }
}
