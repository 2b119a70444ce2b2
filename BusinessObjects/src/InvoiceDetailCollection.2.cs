/*
 * Extends the InvoiceDetail collection with three things: a lookup among loaded rows by key,
 * loading from raw SQL, and a Save with two paths. If SessionData lists other database groups the
 * table is also kept in, each entity is saved on its own under the collection's forced group so
 * its own Save can handle those groups. Otherwise, change logs are gathered from every entity, one
 * base.Save writes the batch, and then the logs and a timing entry are processed.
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
	[System.Xml.Serialization.XmlType("InvoiceDetailCollection")]
	public class InvoiceDetailCollection : esInvoiceDetailCollection
	{
		public InvoiceDetailCollection()
		{
  
		}

		public InvoiceDetail FindByPrimaryKey(Int64 idInvoiceDetail)
		{
			// Searches only entities already loaded. It returns null when none match and throws if
			// two share the id.
			return this.SingleOrDefault(e => e.IdInvoiceDetail == idInvoiceDetail);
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
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "InvoiceDetail", "Save");
			List<int> saveList = SessionData.IfCommonSavetoOtherGroupNumbers("InvoiceDetail", forceDatabaseGroup);
			if (saveList.Count > 0)
			{
				foreach (InvoiceDetail e in this)
				{
					e.ForceDataBaseGroup(forceDatabaseGroup);
					e.Save();
				}
			}
			else
			{
				DateTime queryStartTime = DateTime.UtcNow;
				List<LoggingBase> changeLogsList = new List<LoggingBase>();
				foreach (InvoiceDetail e in this)
				{
					e.LogChanges(changeLogsList);
							e.SetSearchText();
				}
				base.Save();
				if (changeLogsList.Count > 0)
				{
					DataLog.ProcessLog(changeLogsList);
				}
				DateTime queryEndTime = DateTime.UtcNow;
				InvoiceDetail.LogDatabasePerformance(queryStartTime, queryEndTime, QueryTypes.Save, base.Count, Query.es.LastQuery);
			}
		}
	}
}
