/*
 * Holds ServicesLog rows on the SQL2 connection and enumerates them with audit read logging
 * paused. When the table fans out to other database groups, it saves row by row; otherwise it
 * saves as one batch with change and timing logs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("ServicesLogCollection")]
	public class ServicesLogCollection : esServicesLogCollection, IEnumerable<ServicesLog>
	{
		public ServicesLogCollection()
		{
		}

		public ServicesLog FindByPrimaryKey(long idServicesLog)
		{
			// Searches loaded rows only. It returns null when none match, and SingleOrDefault
			// throws if two rows share the key.
			return this.SingleOrDefault(e => e.IdServicesLog == idServicesLog);
		}

		#region IEnumerable<ServicesLog> Members

		IEnumerator<ServicesLog> IEnumerable<ServicesLog>.GetEnumerator()
		{
			// Audit read logging is off during the walk and restored when enumeration
			// finishes or is abandoned.
			esEntityCollectionWAuditLog.LogRead = false;
			try
			{
			// The run-time column check runs until columnsListAreDeclared is set; Count is reread
			// on every step of the loop.
			if (!columnsListAreDeclared)
			{
				bool someRunTimeColumnsChanged = DealWithRunTimeColumnChanges();
				if (someRunTimeColumnsChanged)
				{
					string currentItem = "ServicesLogCollection";
					IEnumerable<string> runTimeColumns = GetRunTimeColumns(typeof(ServicesLogCollection));
					LoggingBase log = new DataJustChangedToRunTimeLogger(currentItem, runTimeColumns);
					DataLog.ProcessLog(log);
				}
				columnsListAreDeclared = true;
			}
			int i = 0;
			while (i < Count)
			{
				yield return (ServicesLog)this[i];
				i++;
			}
			}
			finally
			{
				esEntityCollectionWAuditLog.LogRead = true;
			}
		}

		#endregion

		public bool LoadFromSql(string sql)
		{
			// Runs the text as SQL and returns Load's result.
			return Load(esQueryType.Text, sql);
		}


		public override void Save()
		{
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, this.forceDatabaseGroup, "ServicesLog", "Save");
			// When other groups exist, each row's own Save does the copies and logging, so the
			// batch save is skipped.
			if (SessionData.IfCommonSavetoOtherGroupNumbers("ServicesLog", this.forceDatabaseGroup).Count > 0)
			{
				foreach (var item in this)
				{
					item.ForceDataBaseGroup(this.forceDatabaseGroup);
					item.Save();
				}
				return;
			}
			DateTime startQuery = DateTime.UtcNow;

			// Build list of changes to the past data in the fields of table 
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			// Change entries are gathered from every row before the batch save, while the original
			// values are still held.
			foreach (var item in this)
			{
				item.LogChanges(changeLogsList);
				item.SetSearchText();
			}
			base.Save();
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}
			DateTime endQuery = DateTime.UtcNow;
			// Reports the collection's row count with the last query text.
			ServicesLog.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, base.Count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
		}
	}
}
