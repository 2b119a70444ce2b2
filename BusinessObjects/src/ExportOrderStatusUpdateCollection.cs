/*
 * Collection of ExportOrderStatusUpdate rows. FindByPrimaryKey searches only loaded rows and
 * LoadFromSql fills the collection from raw SQL. Save takes one of two paths. When other group
 * numbers share the table, each item is saved alone so that its own Save copies it to those
 * groups. Otherwise the whole batch is saved once, with change logs and a single timing entry.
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
	[XmlType("ExportOrderStatusUpdateCollection")]
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	public class ExportOrderStatusUpdateCollection : esExportOrderStatusUpdateCollection, IEnumerable<ExportOrderStatusUpdate>
	{
		#region ExportOrderStatusUpdateCollection Methods
		public ExportOrderStatusUpdate FindByPrimaryKey(long idExportOrderStatusUpdate)
		{
			return this.SingleOrDefault(e => e.IdExportOrderStatusUpdate == idExportOrderStatusUpdate);
		}



		public  bool LoadFromSql(string sql)
		{
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
		}

		public override void Save()
		{
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ExportOrderStatusUpdate", "Save");
			if (SessionData.IfCommonSavetoOtherGroupNumbers("ExportOrderStatusUpdate", this.forceDatabaseGroup).Count > 0)
			{
				foreach (var item in this)
				{
					// Each item is pinned to the collection's group before its own Save runs the
					// per-group copying.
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

					// Logs are gathered for every row before base.Save, while Modified rows still
					// hold the original values that LogChanges compares against.
					item.LogChanges(changeLogsList);
					item.SetSearchText();

				}
				base.Save();
				if (changeLogsList.Count > 0)
				{
					DataLog.ProcessLog(changeLogsList);
				}

				var endTime = DateTime.UtcNow;
				// The row count passed is the collection's Count, so one entry covers the whole
				// batch.
				ExportOrderStatusUpdate.LogDatabasePerformance(startTime, endTime, QueryTypes.Save, this.Count, ((EntitySpaces.DynamicQuery.esDynamicQuerySerializable)this.Query).es.LastQuery);

			}
		}


		#endregion
	}
}
