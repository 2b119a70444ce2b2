/*
 * Collection of AgentClientLoginMap rows with key lookup, raw SQL loading and a save that defers
 * to per-row saving when mirroring applies. When other database groups are configured for the
 * table, each row is forced into the collection's group and saved alone. The method then returns
 * without any collection-level base save. Otherwise every row's changes are logged and the
 * collection is written in one base save. One timing entry is recorded with the collection's row
 * count.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;
using System.Diagnostics;
using System.Xml.Serialization;

namespace BusinessObjects
{
	[DebuggerDisplay("Count = {Count}")]
	[Serializable()]
	[XmlType("AgentClientLoginMapCollection")]
	public class AgentClientLoginMapCollection : esAgentClientLoginMapCollection, IEnumerable<AgentClientLoginMap>
	{
		public AgentClientLoginMapCollection()
		{

		}
		public AgentClientLoginMap FindByPrimaryKey(Int64 idAgentClientLoginMap)
		{
			// SingleOrDefault returns null when no row has the key and throws if several rows in
			// memory share it.
			return this.SingleOrDefault(e => e.IdAgentClientLoginMap == idAgentClientLoginMap);
		}

		public bool LoadFromSql(string sql)
		{
			return base.Load(esQueryType.Text, sql);
		}

		[System.Diagnostics.DebuggerNonUserCode]
		public override void Save()
		{
			//Setup the Connects name of which config to read.
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, base.forceDatabaseGroup, "AgentClientLoginMap", "Save");

			// Save each entity on its own so it is written to the other databases too
			if (SessionData.IfCommonSavetoOtherGroupNumbers("AgentClientLoginMap", base.forceDatabaseGroup).Count > 0)
			{
				foreach (AgentClientLoginMap item in this)
				{
					item.ForceDataBaseGroup(base.forceDatabaseGroup);
					item.Save();
				}

				return;
            }

            DateTime queryStart = System.DateTime.UtcNow;

            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            foreach (AgentClientLoginMap entity in this)
            {
                // Log all the changes
                entity.LogChanges(changeLogsList);

				entity.SetSearchText();
            }

            // Save the collection
            base.Save();

            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }

            DateTime queryEnd = System.DateTime.UtcNow;
            AgentClientLoginMap.LogDatabasePerformance(queryStart, queryEnd, QueryTypes.Save, base.Count, this.Query.es.LastQuery);
        }

    }
}
