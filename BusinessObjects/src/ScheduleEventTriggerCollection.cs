/*
 * Holds a set of schedule event trigger rows and saves them either one by one or in a single
 * batch. When other database groups share the table, each row is saved through its own Save, which
 * makes the per-group copies; otherwise changes are gathered for all rows, the batch is saved, and
 * the entries and timing are recorded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

using EntitySpaces.DynamicQuery;
namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("ScheduleEventTriggerCollection")]
	public class ScheduleEventTriggerCollection : esScheduleEventTriggerCollection
	{
        
		public ScheduleEventTriggerCollection()
		{
		}

        public ScheduleEventTrigger FindByPrimaryKey(Int64 idScheduleEventTrigger)
        {
            // SingleOrDefault returns null when no row has the key and throws if more than one
            // does.
            return this.SingleOrDefault(e => e.IdScheduleEventTrigger == idScheduleEventTrigger);
        }

        #region LoadFromSql

        public bool LoadFromSql(string sql)
        {
            return base.Load(esQueryType.SQL, sql);
        }

        #endregion

        public override void Save()
        {
            base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ScheduleEventTrigger", "Save");

            if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ScheduleEventTrigger", this.forceDatabaseGroup).Count > 0)
            {
                foreach (ScheduleEventTrigger obj in this)
                {
                    // Each row is pinned to the collection's group before its own Save copies it
                    // to the other groups; base.Save then runs with the rows already saved.
                    obj.ForceDataBaseGroup(this.forceDatabaseGroup);
                    obj.Save();
                }
                base.Save();
                return;
            }

            DateTime startQuery = DateTime.UtcNow;
            List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();

            //foreach loop is fast as it doesn't change the changed state.
            foreach (ScheduleEventTrigger obj in this)
            {
                obj.LogChanges(changeLogsList);
                obj.SetSearchText();
            }

            base.Save();

            if (changeLogsList.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(changeLogsList);
            }

			DateTime endQuery = DateTime.UtcNow;
			// The row count in the timing entry is the number of items in the collection.
			ScheduleEventTrigger.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }
	}
}
