/*
 * Holds consignment service type entities, with lookup by key among loaded items, loading from raw
 * SQL, and a custom Save. Save sets the connection name from session data. When other database
 * groups apply, it saves each item on its own in the forced group. Otherwise it gathers change
 * logs and search text, saves in one batch, processes the logs and records timing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("ConsignmentServiceTypeCollection")]
	public class ConsignmentServiceTypeCollection : esConsignmentServiceTypeCollection, IEnumerable<ConsignmentServiceType>
	{
        public ConsignmentServiceTypeCollection() {}

        /// <summary>
        /// Searches only loaded items. It returns null if none match and throws if the key appears
        /// more than once.
        /// </summary>
        public ConsignmentServiceType FindByPrimaryKey(Int64 idConsignmentServiceType)
        {
            return this.SingleOrDefault(e => e.IdConsignmentServiceType == idConsignmentServiceType);
        }

        public bool LoadFromSql(string sql)
        {
            return base.Load(esQueryType.SQL, sql);
        }

        public override void Save()
        {
            base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentServiceType", "Save");

            // In this per-item path, logging and timing for the collection are skipped.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("ConsignmentServiceType", forceDatabaseGroup).Count > 0)
            {
                foreach (ConsignmentServiceType objectToSave in this)
                {
                    objectToSave.ForceDataBaseGroup(forceDatabaseGroup);
                    objectToSave.Save();
                }
                return;
            }

            var startQuery = DateTime.UtcNow;
            List<LoggingBase> changeLogs = new List<LoggingBase>();
            // Logs are taken before base.Save, while the changes are still pending.
            foreach (ConsignmentServiceType objectToSave in this)
            {
                objectToSave.LogChanges(changeLogs);
                objectToSave.SetSearchText();
            }
            base.Save();

            if (changeLogs.Count > 0)
            {
                DataLog.ProcessLog(changeLogs);
            }

            var endQuery = DateTime.UtcNow;
            // The elapsed time covers logging, the save and log processing.
            ConsignmentServiceType.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, Count, this.Query.es.LastQuery);
        }
	}
}
