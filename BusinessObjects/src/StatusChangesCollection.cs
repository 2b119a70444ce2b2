/*
 * Holds a set of StatusChanges rows and saves them on the SQL2 group's connection. When the table
 * is set to be written to other database groups as well, each row is saved through its own Save
 * with the collection's group forced on it, so every row does its own mirroring and logging, and
 * then the collection's own save also runs. Otherwise change logs are gathered for every row, the
 * set is saved in one batch, the logs are sent, and the timing is logged with the collection's
 * count.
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
    [XmlType("StatusChangesCollection")]
    public class StatusChangesCollection : esStatusChangesCollection, System.Collections.Generic.IEnumerable<StatusChanges>
    {
        public StatusChangesCollection()
        {
        }

        /// <summary>
        /// Returns null when no loaded row has that key; SingleOrDefault throws if more than one
        /// loaded row shares it.
        /// </summary>
        public StatusChanges FindByPrimaryKey(Int64 idStatusChanges)
        {
            return this.SingleOrDefault(e => e.IdStatusChanges == idStatusChanges);
        }

        public bool LoadFromSql(string sql)
        {
            // Passes the SQL text straight through as a raw query and returns Load's result.
            return this.Load(esQueryType.SQL, sql);
        }

        public override void Save()
        {
            // Set first so that the batch save on either path uses the SQL2 group's connection.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "StatusChanges", "Save");

            if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("StatusChanges", forceDatabaseGroup).Count > 0)
            {
                foreach (StatusChanges entity in this)
                {
                    entity.ForceDataBaseGroup(forceDatabaseGroup);
                    // Each row's Save builds and saves its own copies in the other groups, and
                    // logs its own changes and timing.
                    entity.Save();

                }
                // Rows marked for deletion are not enumerated above; the collection save persists them.
                base.Save();
                return;
            }

            DateTime startQuery = DateTime.UtcNow;
            List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
            foreach (StatusChanges entity in this)
            {
                // Done for every row before base.Save, so each comparison sees the values from
                // before the save.
                entity.LogChanges(changeLogsList);
                entity.SetSearchText();
            }
            base.Save();
            if (changeLogsList.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(changeLogsList);
            }
            DateTime endQuery = DateTime.UtcNow;
            StatusChanges.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }

    }
}
