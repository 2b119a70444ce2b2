/*
 * Holds ConsignmentStatusAkaList rows and saves them either row by row or as one batch. When
 * SessionData lists other database groups for the table, Save hands each row to the entity's own
 * Save so each row gets its copies and logs. Otherwise it gathers change records from every row,
 * does one batch save, then sends the changes and the timing to DataLog. Lookup by key searches
 * only rows already loaded.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using System.Xml;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Linq;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("ConsignmentStatusAkaListCollection")]
	public class ConsignmentStatusAkaListCollection : esConsignmentStatusAkaListCollection, IEnumerable<ConsignmentStatusAkaList>
	{
		public ConsignmentStatusAkaListCollection()
		{

		}

		public ConsignmentStatusAkaList FindByPrimaryKey(long idConsignmentStatusAkaList)
		{
			// Searches only loaded rows; returns null when none match, and SingleOrDefault throws
			// if two rows share the key.
			return this.SingleOrDefault(e => e.IdConsignmentStatusAkaList == idConsignmentStatusAkaList);
		}
		public bool LoadFromSql(string sql)
        {
            // Runs the given SQL text as is, with no parameters.
            return base.Load(esQueryType.SQL, sql);
        }

        public override void Save()
        {
            base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentStatusAkaList", "Save");

            // The group list is fetched here only to test its size; each entity fetches it again
            // in its own Save.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("ConsignmentStatusAkaList", forceDatabaseGroup).Count > 0)
            {
                foreach (ConsignmentStatusAkaList entity in this)
                {
                    // Each row takes the collection's group first so its own Save picks the same
                    // connection; change logging and timing then happen per row, not here.
                    entity.ForceDataBaseGroup(forceDatabaseGroup);
                    entity.Save();
                }
                return;
            }

            // log database performance
            DateTime startQuery = DateTime.UtcNow;
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            // Both calls must come before base.Save, while each row still holds its row state and
            // original values.
            foreach (ConsignmentStatusAkaList entity in this)
            {
                    entity.LogChanges(changeLogsList);

                entity.SetSearchText();
            }
            
			base.Save();

            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }

            DateTime endQuery = DateTime.UtcNow;
            ConsignmentStatusAkaList.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, base.Count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
        }
	}
}
