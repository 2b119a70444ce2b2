/*
 * Holds a set of RateServiceTypeRow records, finds one by key, loads them from raw SQL text and
 * saves them together. When the session lists other database groups sharing this table, each row
 * saves on its own through its Save, which copies it to those groups. The method then returns
 * without a base save for the set. Otherwise change logs are gathered from every row, the set is
 * saved in one pass, the logs are sent and the time and row count are recorded.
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
	[XmlType("RateServiceTypeRowCollection")]
	public class RateServiceTypeRowCollection : esRateServiceTypeRowCollection, IEnumerable<RateServiceTypeRow>
	{
		public RateServiceTypeRowCollection()
		{
		}

		public RateServiceTypeRow FindByPrimaryKey(long idRateServiceTypeRow)
		{
			// Null when no row has the key; throws if several do.
			return this.SingleOrDefault(e => e.IdRateServiceTypeRow == idRateServiceTypeRow);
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
            base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateServiceTypeRow", "Save");
            if (SessionData.IfCommonSavetoOtherGroupNumbers("RateServiceTypeRow", forceDatabaseGroup).Count > 0)
            {
                foreach (RateServiceTypeRow item in this)
                {
                    item.ForceDataBaseGroup(forceDatabaseGroup);
                    item.Save();
                }
                return;
            }
            var startQuery = DateTime.UtcNow;
            List<LoggingBase> changeLogs = new List<LoggingBase>();
            foreach (RateServiceTypeRow item in this)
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
            RateServiceTypeRow.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, ((esDynamicQuerySerializable)Query).es.LastQuery);
        }
	}
}
