/*
 * Saves a set of SmsSent rows either row by row, when other database groups are configured, so
 * that each row copies itself to them, or in one batch that gathers change logs first, writes,
 * then logs the changes and the timing with the row count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("SmsSentCollection")]
	public class SmsSentCollection : esSmsSentCollection, IEnumerable<SmsSent>
	{
		public SmsSentCollection()
		{
		}
		public SmsSent FindByPrimaryKey(long idSmsSent)
		{
			// SingleOrDefault gives null when no row matches and throws when two or more share the
			// key.
			return this.SingleOrDefault(e => e.IdSmsSent == idSmsSent);
		}
		
		public bool LoadFromSql(string sql)
		{
			return base.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
		}
		
		public override void Save()
		{
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "SmsSent", "Save");
			int listCount = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("SmsSent", forceDatabaseGroup).Count;
			if (listCount > 0)
			{
				foreach (SmsSent obj in this)
				{
					// Each row takes the collection's group so its own Save picks the same
					// connection.
					obj.ForceDataBaseGroup(forceDatabaseGroup);
					obj.Save();
				}
				base.Save();
				return;
			}

			DateTime startQuery = DateTime.UtcNow;
			var changeLogsList = new List<DataAccess.LoggingBase>();
			foreach (SmsSent obj in this)
			{
				// Logs are gathered before base.Save, while rows still hold Modified state and
				// their original values.
				obj.LogChanges(changeLogsList);
				obj.SetSearchText();
			}
			base.Save();
			if (changeLogsList.Count > 0)
			{
				DataAccess.DataLog.ProcessLog(changeLogsList);
			}
			DateTime endQuery = DateTime.UtcNow;
			SmsSent.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, Count, Query.es.LastQuery);
		}
	}
}
