/*
 * Holds a set of RateServiceType entities, finds one by key, loads them from raw SQL text and
 * saves them together. Save first names the connection for the session's database group. When the
 * session lists other groups that share this table, each entity saves itself so its own Save can
 * reach those groups, and then the base save runs for the whole set. Otherwise change logs are
 * gathered from every entity, the set is saved in one pass, the logs are sent and the elapsed time
 * is recorded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("RateServiceTypeCollection")]
	public class RateServiceTypeCollection : esRateServiceTypeCollection, IEnumerable<RateServiceType>
	{
		public RateServiceTypeCollection()
		{
		}

		/// <summary>
		/// Matches on IdRateServiceType over the loaded entities. Gives null when none match and
		/// throws if more than one does.
		/// </summary>
		public RateServiceType FindByPrimaryKey(long idRateServiceType)
		{
			return this.SingleOrDefault(e => e.IdRateServiceType == idRateServiceType);
		}

		public bool LoadFromSql(string sql)
		{
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
		}

        /// <summary>
        /// Persists to the database the entire collection. Inserts, Updates, and Deletes rows as needed.
        /// </summary>
        public override void Save()
        {
            base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateServiceType", "Save");
            if (SessionData.IfCommonSavetoOtherGroupNumbers("RateServiceType", forceDatabaseGroup).Count > 0)
            {
                foreach (RateServiceType item in this)
                {
                    item.ForceDataBaseGroup(forceDatabaseGroup);
                    item.Save();
                }
                // Rows marked for deletion are not enumerated above, so the base save writes them.
                base.Save();
                return;
            }
            var startQuery = DateTime.UtcNow;
            List<LoggingBase> changeLogs = new List<LoggingBase>();
            // Logs are gathered before base.Save so they reflect the pending edits.
            foreach (RateServiceType item in this)
            {
                item.LogChanges(changeLogs);
                item.SetSearchText();

            }
            base.Save();
            if (changeLogs.Count > 0)
            {
                DataLog.ProcessLog(changeLogs);
            }
            var endQuery = DateTime.UtcNow;
            /* Query performance logging */
            RateServiceType.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, ((esDynamicQuerySerializable)Query).es.LastQuery);
        }
	}
}
