/*
 * Collection of invoice detail rows. Save either hands each row to InvoiceDetail.Save so that
 * copies reach other database groups, or saves them all in one batch with change and timing logs.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

using System.Xml.Serialization;
using DataAccess;
using BusinessObjects;

#endregion

namespace BusinessObjects
{
	[Serializable]
	[XmlType("InvoiceDetailCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class InvoiceDetailCollection : esInvoiceDetailCollection
	{
		public InvoiceDetailCollection()
		{
		}

		/// <summary>
		/// SingleOrDefault returns null when no loaded row has the key and throws if two rows share
		/// it.
		/// </summary>
		public InvoiceDetail FindByPrimaryKey(long idInvoiceDetail)
		{
			return this.SingleOrDefault(e => e.IdInvoiceDetail == idInvoiceDetail);
		}

		#region Dynamic Sql Helpers - Do Not Delete

		/// <summary>
		/// 	Allows you to specify your own SQL to populate the collection.
		/// </summary>
		public bool LoadFromSql(string sql)
		{
			return this.Load(esQueryType.SQL, sql);
		}

		#endregion

		#region Save - Do Not Delete

		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,
				this.forceDatabaseGroup, "InvoiceDetail", "Save");

			// With other groups configured, each row's own Save does the copying and logging, and
			// this method returns without a batch save.
			if (SessionData.IfCommonSavetoOtherGroupNumbers("InvoiceDetail", this.forceDatabaseGroup).Count > 0)
			{
				foreach (InvoiceDetail entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
					entity.Save();
				}
				return;
			}

			DateTime logDatabasePerformanceStartDateTimeUtc = DateTime.UtcNow;

			var changeLogsList = new List<LoggingBase>();

			// Change entries are gathered before the batch save, while rows still report Modified.
			foreach (InvoiceDetail entity in this)
			{
				entity.LogChanges(changeLogsList);
				entity.SetSearchText();
			}

			base.Save();

			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}

			var logDatabasePerformanceEndDaTetimeUtc = DateTime.UtcNow;

			// The row count recorded is the number of entities in the collection.
			InvoiceDetail.LogDatabasePerformance(logDatabasePerformanceStartDateTimeUtc, logDatabasePerformanceEndDaTetimeUtc, QueryTypes.Save, this.Count, Query.es.LastQuery);
		}

		#endregion

	}
}
