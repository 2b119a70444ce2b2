/*
 * Collection of consignment summary records that finds one by key, loads from raw SQL text, and
 * saves in a way that depends on whether other database groups share the table. With shared
 * groups, each entity is placed in the collection's group and saved through its own Save, which
 * mirrors it, and then the base save runs. Otherwise change logs are gathered, one batch save
 * runs, and the timing is logged with the collection's count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Xml.Serialization;
using DataAccess;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("ReportConsignmentSummaryDataCollection")]
	public class ReportConsignmentSummaryDataCollection : esReportConsignmentSummaryDataCollection, IEnumerable<ReportConsignmentSummaryData>
	{
		public ReportConsignmentSummaryDataCollection()
		{

		}


		/// <summary>
		/// 	Finds a single entity in the collection by it's primary key(s).
		/// </summary>
		/// <returns>Returns the entity or null/Nothing if not found.</returns>
		public ReportConsignmentSummaryData FindByPrimaryKey(long idReportSummaryData)
		{
			// SingleOrDefault throws if two entities share the key rather than picking one of
			// them.
			return this.SingleOrDefault(e => e.IdReportSummaryData == idReportSummaryData);
		}

		public bool LoadFromSql(string sql)
		{
			return Load(esQueryType.SQL, sql);
		}

		override public void Save()
		{
			// Concatenating with "" turns a null connection name into an empty string.
			this.es.Connection.Name = "" +
			SessionData.Instance.GetSqlConnName(SessionData.SQL2, this.forceDatabaseGroup, "ReportConsignmentSummaryData", "Save");

			if (SessionData.IfCommonSavetoOtherGroupNumbers("ReportConsignmentSummaryData", this.forceDatabaseGroup).Count > 0)
			{
				foreach (ReportConsignmentSummaryData entity in this)
				{
					// Forcing the collection's group makes each entity's own connection lookup and
					// group list use that same group.
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
					entity.Save();
				}
				base.Save();
				return;
			}
			var startQuery = DateTime.UtcNow; var changeLogsList = new List<LoggingBase>();
			foreach (ReportConsignmentSummaryData entity in this)
			{
				entity.LogChanges(changeLogsList); entity.SetSearchText();
			}
			base.Save();
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}
			// The logged row count is the collection's count, not the number of rows that actually
			// changed.
			var endQuery = DateTime.UtcNow; ReportConsignmentSummaryData.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
		}
	}
}
