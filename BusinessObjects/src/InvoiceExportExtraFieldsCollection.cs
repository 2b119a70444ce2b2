/*
 * Collection of InvoiceExportExtraFields rows with three things: a lookup among loaded rows by
 * key, loading from raw SQL, and a Save with two paths. If the table is kept in other database
 * groups, each row is saved on its own so that its Save override mirrors it. Otherwise, every
 * row's changes are logged, one base.Save writes the batch, and then the change log and a timing
 * entry carrying the collection's count follow.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("InvoiceExportExtraFieldsCollection")]
	public class InvoiceExportExtraFieldsCollection : esInvoiceExportExtraFieldsCollection
	{
		public InvoiceExportExtraFieldsCollection()
		{
  
		}

		public InvoiceExportExtraFields FindByPrimaryKey(Int64 idInvoiceExportExtraFields)
		{
			// Returns null when no loaded row has the id and throws if more than one does.
			return this.SingleOrDefault(e => e.IdInvoiceExportExtraFields == idInvoiceExportExtraFields);
		}

		/// <summary>
		/// Used to Query directly against the database with dynamic SQL.
		/// </summary>
		/// <param name="sql"></param>
		/// <returns></returns>
		public bool LoadFromSql(string sql) {
			return this.Load(esQueryType.SQL, sql);
		}

		public override void Save()
		{
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "InvoiceExportExtraFields", "Save");
			List<int> saveList = SessionData.IfCommonSavetoOtherGroupNumbers("InvoiceExportExtraFields", forceDatabaseGroup);
			if (saveList.Count > 0)
			{
				foreach (InvoiceExportExtraFields e in this)
				{
					// Pushes the collection's forced group onto each row so that every row saves
					// through the same connection group.
					e.ForceDataBaseGroup(forceDatabaseGroup);
					e.Save();
				}
			}
			else
			{
				DateTime queryStartTime = DateTime.UtcNow;
				List<LoggingBase> changeLogsList = new List<LoggingBase>();
				foreach (InvoiceExportExtraFields e in this)
				{
					// Logging must happen before base.Save, while each row still holds its pending
					// changes.
					e.LogChanges(changeLogsList);
							e.SetSearchText();
				}
				base.Save();
				if (changeLogsList.Count > 0)
				{
					DataLog.ProcessLog(changeLogsList);
				}
				DateTime queryEndTime = DateTime.UtcNow;
				InvoiceExportExtraFields.LogDatabasePerformance(queryStartTime, queryEndTime, QueryTypes.Save, base.Count, Query.es.LastQuery);
			}
		}
	}
}
