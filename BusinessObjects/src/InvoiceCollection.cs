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
	[XmlType("InvoiceCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class InvoiceCollection : esInvoiceCollection
	{
		public InvoiceCollection()
		{
		}

		public Invoice FindByPrimaryKey(long idInvoice)
		{
			// SingleOrDefault throws if two loaded entities share the same key, and returns null
			// when none match.
			return this.SingleOrDefault(e => e.IdInvoice == idInvoice);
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
				this.forceDatabaseGroup, "Invoice", "Save");

			// When any other database group is configured, each entity saves itself so its own
			// copy logic runs; the base save then persists the deletions, and the logging path below is skipped.
			if (SessionData.IfCommonSavetoOtherGroupNumbers("Invoice", this.forceDatabaseGroup).Count > 0)
			{
				foreach (Invoice entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
					entity.Save();
				}
				base.Save();
				return;
			}

			DateTime logDatabasePerformanceStartDateTimeUtc = DateTime.UtcNow;

			var changeLogsList = new List<LoggingBase>();

			foreach (Invoice entity in this)
			{
				entity.LogChanges(changeLogsList);
				entity.SetSearchText();
			}

			// Change logs are gathered before the save because afterwards the original values are
			// no longer the ones compared.
			base.Save();

			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}

			var logDatabasePerformanceEndDaTetimeUtc = DateTime.UtcNow;

			Invoice.LogDatabasePerformance(logDatabasePerformanceStartDateTimeUtc, logDatabasePerformanceEndDaTetimeUtc, QueryTypes.Save, this.Count, Query.es.LastQuery);
		}

		#endregion

	}
}
