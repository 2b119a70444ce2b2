/*
 * Holds a collection of WebserviceApiLog entities with key lookup, raw SQL loading and a Save that
 * uses the SQL2 connection for the forced group. When the table is also written to other groups,
 * each entity is given the collection's group and saved through its own Save, and the method
 * returns. Otherwise it gathers every entity's change log entries, saves the batch at once, sends
 * any entries and reports the timing with the collection's count.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Linq;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
    [Serializable]
    [DebuggerDisplay("Count = {Count}")]
    [XmlType("WebserviceApiLogCollection")]
    public class WebserviceApiLogCollection : esWebserviceApiLogCollection, IEnumerable<WebserviceApiLog>
    {
	    public WebserviceApiLogCollection()
        {
        }

        public WebserviceApiLog FindByPrimaryKey(System.Int64 idWebserviceApiLog)
        {
            // Returns null when no entity has the key; SingleOrDefault throws if more than one
            // does.
            return this.SingleOrDefault(e => e.IdWebserviceApiLog == idWebserviceApiLog);
        }

        public bool LoadFromSql(string sql)
        {
            return base.Load(esQueryType.SQL, sql);
        }

        public override void Save()
        {
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, forceDatabaseGroup, "WebserviceApiLog", "Save");
            
            var commonGroupNumbers = SessionData.IfCommonSavetoOtherGroupNumbers("WebserviceApiLog", forceDatabaseGroup);

            if (commonGroupNumbers.Count > 0)
            {
                foreach (var webserviceApiLog in this)
                {
                    webserviceApiLog.ForceDataBaseGroup(this.forceDatabaseGroup);
                    webserviceApiLog.Save();
                }

                return;
            }

            var save_startTime = System.DateTime.UtcNow;

            var changeLogsList = new List<LoggingBase>();

            foreach(var webserviceApiLog in this)
            {
                webserviceApiLog.LogChanges(changeLogsList);
                webserviceApiLog.SetSearchText();
            }

            // Change log entries are gathered before this call, while the loaded values are still
            // held for comparison.
            base.Save();

            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }

            var save_endTime = System.DateTime.UtcNow;

            WebserviceApiLog.LogDatabasePerformance(save_startTime, save_endTime, QueryTypes.Save, this.Count, ((WebserviceApiLogQuery)this.Query).es.LastQuery);
        }

    }
}
