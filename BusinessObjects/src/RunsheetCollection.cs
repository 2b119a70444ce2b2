/*
 * Holds a set of Runsheet rows for lookup by key, loading from raw SQL and saving as a batch. Save
 * either passes each row to its own Save when other database groups share this table, or logs
 * every row's changes, saves all rows in one call, then sends the logs and the timing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("RunsheetCollection")]
	public class RunsheetCollection : esRunsheetCollection
	{
		public RunsheetCollection()
		{
		}
		public Runsheet FindByPrimaryKey(long idRunsheet)
		{
			// SingleOrDefault scans only the rows already loaded; it returns null when none match
			// and throws if two rows share the key.
			return this.SingleOrDefault(e => e.IdRunsheet == idRunsheet);
		}
		public bool LoadFromSql(string sql)
		{
			return Load(esQueryType.Text, sql);
		}
		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Runsheet", "Save");
			// When any extra group is returned, each row's own Save does its logging and copying,
			// so the batch path below is skipped.
			if (SessionData.IfCommonSavetoOtherGroupNumbers("Runsheet", forceDatabaseGroup).Count > 0)
			{
				foreach (Runsheet item in this)
				{
					item.ForceDataBaseGroup(forceDatabaseGroup);
					item.Save();
				}
				return;
			}
			DateTime startQuery = DateTime.UtcNow;
			var changeLogs = new List<LoggingBase>();
			foreach (Runsheet item in this)
			{
				item.LogChanges(changeLogs);
				item.SetSearchText();
			}
			base.Save();
			if (changeLogs.Count > 0)
			{
				DataLog.ProcessLog(changeLogs);
			}
			DateTime endQuery = DateTime.UtcNow;
			Runsheet.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, Count, Query.es.LastQuery);
		}
	}
}
