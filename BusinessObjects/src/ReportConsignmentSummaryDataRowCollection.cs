/*
 * Collection of summary data rows that finds one by key, loads from raw SQL text, and saves in a
 * way that depends on whether other database groups share the table. With shared groups, each
 * enumerated row is placed in the collection's group and saved through its own Save, which mirrors
 * inserts, updates and deletes, and then the base save runs. Otherwise change logs are gathered
 * from every row, one batch save runs, and the timing is logged with the collection's count.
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
	[XmlType("ReportConsignmentSummaryDataRowCollection")]
	public class ReportConsignmentSummaryDataRowCollection : esReportConsignmentSummaryDataRowCollection, IEnumerable<ReportConsignmentSummaryDataRow>
	{
		public ReportConsignmentSummaryDataRowCollection()
		{

		}


		/// <summary>
		/// 	Finds a single entity in the collection by it's primary key(s).
		/// </summary>
		/// <returns>Returns the entity or null/Nothing if not found.</returns>
		public ReportConsignmentSummaryDataRow FindByPrimaryKey(long idReportConsignmentSummaryDataRow)
		{
			// SingleOrDefault throws if two rows share the key rather than picking one of them.
			return this.SingleOrDefault(e => e.IdReportConsignmentSummaryDataRow == idReportConsignmentSummaryDataRow);
		}

		public bool LoadFromSql(string sql)
		{
			return Load(esQueryType.SQL, sql);
		}

		override public void Save()
		{
			// Concatenating with "" turns a null connection name into an empty string.
			this.es.Connection.Name = "" +
			SessionData.Instance.GetSqlConnName(SessionData.SQL2, this.forceDatabaseGroup, "ReportConsignmentSummaryDataRow", "Save");

			if (SessionData.IfCommonSavetoOtherGroupNumbers("ReportConsignmentSummaryDataRow", this.forceDatabaseGroup).Count > 0)
			{
				foreach (ReportConsignmentSummaryDataRow entity in this)
				{
					// Forcing the collection's group makes each row's own connection lookup and
					// group list use that same group.
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
					entity.Save();
				}
				// Entities marked deleted are not enumerated above, so the base save writes them.
				base.Save();
				return;
			}
			var startQuery = DateTime.UtcNow; var changeLogsList = new List<LoggingBase>();
			foreach (ReportConsignmentSummaryDataRow entity in this)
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
			var endQuery = DateTime.UtcNow; ReportConsignmentSummaryDataRow.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
		}
	}
}
