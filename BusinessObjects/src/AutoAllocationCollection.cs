/*
 * Collection counterpart to AutoAllocation that offers lookup by key and raw-SQL loading. Its Save
 * passes each row to AutoAllocation.Save when other groups must also be written. Otherwise it logs
 * the changes of all rows and saves them in one batch with a single performance entry.
 */
namespace BusinessObjects
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Xml.Serialization;
	using EntitySpaces.Core;
	using EntitySpaces.DynamicQuery;
	using EntitySpaces.Interfaces;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using DataAccess;

	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("AutoAllocationCollection")]
	public class AutoAllocationCollection : esAutoAllocationCollection, IEnumerable<AutoAllocation>
	{
		public AutoAllocationCollection()
		{
		}

        /// <summary>
        /// SingleOrDefault returns null when no loaded entity has the id and throws if two do.
        /// </summary>
        public AutoAllocation FindByPrimaryKey(long idAutoAllocation)
        {
            return this.SingleOrDefault(e => e.IdAutoAllocation == idAutoAllocation);
        }

		public bool LoadFromSql(string sql) 
		{
            return this.Load(EntitySpaces.DynamicQuery.esQueryType.Text, sql);
		}

        public override void Save()
        {
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "AutoAllocation", "Save");

            // When other groups exist, each row saves itself after taking the collection's group.
            // Copying, change logging and per-row timing then come from AutoAllocation.Save.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("AutoAllocation", this.forceDatabaseGroup).Count > 0)
            {
                foreach (AutoAllocation entity in this)
                {
                    entity.ForceDataBaseGroup(this.forceDatabaseGroup);
                    entity.Save();
                }

                return;
            }

            DateTime startQuery = System.DateTime.UtcNow;

            List<LoggingBase> changeLogsList = new List<LoggingBase>();

            foreach (AutoAllocation entity in this)
            {
                entity.LogChanges(changeLogsList);
                entity.SetSearchText();
            }
             
            base.Save();

            if (changeLogsList.Count > 0)
                DataLog.ProcessLog(changeLogsList);

            DateTime endQuery = DateTime.UtcNow;
            // One performance entry covers the whole batch, with Count as the row count.
            AutoAllocation.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }
    }
}
