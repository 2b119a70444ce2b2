/*
 * Collection of ExportPod rows with a lookup over loaded rows, raw-SQL loading and a Save that
 * first targets the forced group's connection. If other group numbers share the table, each item
 * is saved on its own. Otherwise LogChanges runs on every row before a single base.Save, the logs
 * go to DataLog, and one timing entry is recorded.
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
	[XmlType("ExportPodCollection")]
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	public class ExportPodCollection : esExportPodCollection, IEnumerable<ExportPod>
	{
		#region ExportPodCollection Methods
		/// <summary>
		/// Returns null when no loaded row has the key; SingleOrDefault throws on duplicates.
		/// </summary>
		public ExportPod FindByPrimaryKey(long idExportPod)
		{
			return this.SingleOrDefault(e => e.IdExportPod == idExportPod);
		}



		public  bool LoadFromSql(string sql)
		{
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
		}

		public override void Save()
		{
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ExportPod", "Save");
			if (SessionData.IfCommonSavetoOtherGroupNumbers("ExportPod", this.forceDatabaseGroup).Count > 0)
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
				base.Save();
				if (changeLogsList.Count > 0)
				{
					DataLog.ProcessLog(changeLogsList);
				}

				var endTime = DateTime.UtcNow;
				ExportPod.LogDatabasePerformance(startTime, endTime, QueryTypes.Save, this.Count, ((EntitySpaces.DynamicQuery.esDynamicQuerySerializable)this.Query).es.LastQuery);

			}
		}


		#endregion
	}
}
