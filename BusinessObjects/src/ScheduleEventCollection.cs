/*
 * Collection of ScheduleEvent entities whose Save picks between two paths. When other database
 * groups are configured, each entity is saved on its own so its per-group copying runs. Otherwise
 * it does one batch save, gathering change logs from every entity first and writing a single
 * performance entry for the whole collection.
 */
namespace BusinessObjects;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;


	[XmlType("ScheduleEventCollection")]
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	public class ScheduleEventCollection : esScheduleEventCollection
	{
		public ScheduleEventCollection()
        {
        }
		/// <summary>
		/// Searches only the entities already in the collection; SingleOrDefault throws if two of
		/// them share the key.
		/// </summary>
		public new ScheduleEvent FindByPrimaryKey(long idScheduleEvent)
        {
			return this.SingleOrDefault(e => e.IdScheduleEvent == idScheduleEvent);
        }
		public bool LoadFromSql(string sql)
        {
            return this.Load(esQueryType.Text, sql);
        }
		public override void Save()
		{
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ScheduleEvent", "Save");
			// Forcing each entity to the collection's group keeps its connection and its copying
			// in step with the collection.
			if (SessionData.IfCommonSavetoOtherGroupNumbers("ScheduleEvent", forceDatabaseGroup).Count > 0)
			{
				foreach (ScheduleEvent obj in this)
				{
					obj.ForceDataBaseGroup(forceDatabaseGroup);          // 1.0.21.1 - There was no way to force the database group here so added
					obj.Save();
				}
			}
			else
			{
				DateTime StartQueryTime = DateTime.UtcNow;
				List<LoggingBase> changeLogsList = new List<LoggingBase>();
				// Change logs are gathered before base.Save, while the entities are still in their
				// Modified state.
				foreach (ScheduleEvent obj in this)
				{
					obj.LogChanges(changeLogsList);
					obj.SetSearchText();
				}

				base.Save();

				// Execute any log queries
				if (changeLogsList.Count > 0) DataLog.ProcessLog(changeLogsList);

				DateTime EndQueryTime = DateTime.UtcNow;
				ScheduleEvent.LogDatabasePerformance(StartQueryTime, EndQueryTime, QueryTypes.Save, this.Count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			}
		}
	}
