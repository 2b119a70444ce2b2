/*
 * Holds Services rows and enumerates them with audit read logging paused. When the table fans out
 * to other database groups, it saves row by row; otherwise it saves in one batch with change and
 * timing logs.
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
	[System.Xml.Serialization.XmlType("ServicesCollection")]
	public class ServicesCollection : esServicesCollection, IEnumerable<Services>
	{
		public ServicesCollection()
		{
		}

		public Services FindByPrimaryKey(long idServices)
		{
			// Searches loaded rows only. It returns null when none match, and SingleOrDefault
			// throws if two rows share the key.
			return this.SingleOrDefault(e => e.IdServices == idServices);
		}

		#region IEnumerable<Services> Members

		IEnumerator<Services> IEnumerable<Services>.GetEnumerator()
		{
			esEntityCollectionWAuditLog.LogRead = false;
			// The run-time column check runs until columnsListAreDeclared is set, so later
			// enumerations skip it. Count is reread on every step.
			if (!columnsListAreDeclared)
			{
				bool someRunTimeColumnsChanged = DealWithRunTimeColumnChanges();
				if (someRunTimeColumnsChanged)
				{
					string currentItem = "ServicesCollection";
					IEnumerable<string> runTimeColumns = GetRunTimeColumns(typeof(ServicesCollection));
					LoggingBase log = new DataJustChangedToRunTimeLogger(currentItem, runTimeColumns);
					DataLog.ProcessLog(log);
				}
				columnsListAreDeclared = true;
			}
			int i = 0;
			while (i < Count)
			{
				yield return (Services)this[i];
				i++;
			}
			esEntityCollectionWAuditLog.LogRead = true;
		}

		#endregion

		public bool LoadFromSql(string sql)
		{
			return Load(esQueryType.Text, sql);
		}


		public override void Save()
		{
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Services", "Save");
			// When other groups exist, each row's own Save does the copies and logging, so the
			// batch save is skipped.
			if (SessionData.IfCommonSavetoOtherGroupNumbers("Services", this.forceDatabaseGroup).Count > 0)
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
			Services.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, base.Count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
		}
	}
}
