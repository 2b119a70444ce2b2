/*
 * Collection of ExportOrder rows with a key lookup over loaded rows, raw-SQL loading and a Save
 * that works one of two ways. Save first points the connection at the forced database group. When
 * SessionData reports other group numbers sharing the table, it saves each item on its own.
 * Otherwise it gathers change logs, saves the batch once, hands the logs to DataLog and records
 * one timing entry.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using DataAccess;


namespace BusinessObjects
{
	[XmlType("ExportOrderCollection")]
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	public class ExportOrderCollection : esExportOrderCollection, IEnumerable<ExportOrder>
	{
		#region ExportOrderCollection Methods
		/// <summary>
		/// Searches only rows already in memory. Returns null when no row matches, and
		/// SingleOrDefault throws if two rows share the key.
		/// </summary>
		public ExportOrder FindByPrimaryKey(long idExportOrder)
		{
			return this.SingleOrDefault(e => e.IdExportOrder == idExportOrder);
		}



		public  bool LoadFromSql(string sql)
		{
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
		}

		public override void Save()
		{
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ExportOrder", "Save");
			if (SessionData.IfCommonSavetoOtherGroupNumbers("ExportOrder", this.forceDatabaseGroup).Count > 0)
			{
				foreach (var item in this)
				{
					item.ForceDataBaseGroup(this.forceDatabaseGroup);
					item.Save();
				}
			}
			else
			{
				var startTime = DateTime.UtcNow;

				var changeLogsList = new List<LoggingBase>();
				foreach (var item in this)
				{

					item.LogChanges(changeLogsList);
					item.SetSearchText();

				}
				// Change logs are gathered before this batch save, while the rows still hold their
				// Modified state.
				base.Save();
				if (changeLogsList.Count > 0)
				{
					DataLog.ProcessLog(changeLogsList);
				}

				var endTime = DateTime.UtcNow;
				ExportOrder.LogDatabasePerformance(startTime, endTime, QueryTypes.Save, this.Count, ((EntitySpaces.DynamicQuery.esDynamicQuerySerializable)this.Query).es.LastQuery);

			}
		}


		#endregion
	}
}
