/*
 * Holds a set of RunsheetMobileLog rows for lookup by key, loading from raw SQL and saving as a
 * batch. When other database groups share this table, Save passes each row to its own Save and
 * stops there. Otherwise it logs every row's changes, saves all rows at once, then sends the logs
 * and one timing entry.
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
	[System.Xml.Serialization.XmlType("RunsheetMobileLogCollection")]
	public class RunsheetMobileLogCollection : esRunsheetMobileLogCollection
	{
		public RunsheetMobileLogCollection()
		{
		}
		public RunsheetMobileLog FindByPrimaryKey(long idRunsheetMobileLog)
		{
			// SingleOrDefault searches only the loaded rows; it returns null when none match and
			// throws on a duplicate key.
			return this.SingleOrDefault(e => e.IdRunsheetMobileLog == idRunsheetMobileLog);
		}
		public bool LoadFromSql(string sql)
		{
			return Load(esQueryType.Text, sql);
		}
		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RunsheetMobileLog", "Save");
			// With extra groups, each row's own Save copies the row and logs it, so this batch
			// skips its own logging.
			if (SessionData.IfCommonSavetoOtherGroupNumbers("RunsheetMobileLog", forceDatabaseGroup).Count > 0)
			{
				foreach (RunsheetMobileLog item in this)
				{
					item.ForceDataBaseGroup(forceDatabaseGroup);
					item.Save();
				}
				return;
			}
			DateTime startQuery = DateTime.UtcNow;
			var changeLogs = new List<LoggingBase>();
			foreach (RunsheetMobileLog item in this)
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
			// The row count is the number of rows in the collection, including unchanged ones.
			RunsheetMobileLog.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, Count, Query.es.LastQuery);
		}
	}
}
