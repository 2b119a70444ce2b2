/*
 * Holds SystemWideSettings rows and saves them either one by one or as a batch. When SessionData
 * reports other database groups for the table, each row is forced into the collection's group and
 * saved through its own Save, which does the mirroring. Otherwise the rows' changes are logged,
 * the whole collection is saved once by the base class, and the log and timing are written
 * afterward.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using System.Linq;
using DataAccess;

namespace BusinessObjects
{
    [Serializable]
    [DebuggerDisplay("Count = {Count}")]
    [System.Xml.Serialization.XmlType("SystemWideSettingsCollection")]
    public class SystemWideSettingsCollection : esSystemWideSettingsCollection, IEnumerable<SystemWideSettings>
    {
        public SystemWideSettingsCollection()
        {
        }

        public SystemWideSettings FindByPrimaryKey(Int64 idSystemWideSettings)
        {
            // SingleOrDefault returns null when no row has that id and throws if more than one
            // does.
            return this.SingleOrDefault(e => e.IdSystemWideSettings == idSystemWideSettings);
        }

        public bool LoadFromSql(string sql)
        {
            return this.Load(esQueryType.SQL, sql);
        }


        public override void Save()
        {
            var connectionName = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "SystemWideSettings", "Save");

            this.es.Connection.Name = connectionName;

            var commonCommunicationList = SessionData.IfCommonSavetoOtherGroupNumbers("SystemWideSettings", this.forceDatabaseGroup);

            if (commonCommunicationList.Count > 0)
            {
                foreach (SystemWideSettings val in this)
                {
                    val.ForceDataBaseGroup(this.forceDatabaseGroup);
                    // Each row's own Save picks its connection and mirrors itself, so the
                    // collection's base save is not used on this path.
                    val.Save();
                }
            }
            else
            {
                var startQuery = DateTime.UtcNow;

                var idFullIdLogList = new List<LoggingBase>();
                foreach (SystemWideSettings val in this)
                {
                    val.LogChanges(idFullIdLogList); // Prebuild the log with full ids not just +/-1 in length
                    val.SetSearchText();
                }

                base.Save();

                if (idFullIdLogList.Count > 0)
                {
                    DataLog.ProcessLog(idFullIdLogList);
                }

                var endQuery = DateTime.UtcNow;
                // The row count reported for the timing entry is the collection's Count.
                SystemWideSettings.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
            }
        }
    }
}
