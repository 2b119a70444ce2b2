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
	[XmlType("InvoiceCommentCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class InvoiceCommentCollection : esInvoiceCommentCollection
	{
		public InvoiceCommentCollection()
		{
		}

		public InvoiceComment FindByPrimaryKey(long idInvoiceComment)
		{
			// Throws if the key appears twice in the collection; returns null when it is missing.
			return this.SingleOrDefault(e => e.IdInvoiceComment == idInvoiceComment);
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
				this.forceDatabaseGroup, "InvoiceComment", "Save");

			// With other groups configured, each remaining comment saves on its own so it is copied,
			// and deletions are saved through the collection; the batch log below is not used.
			if (SessionData.IfCommonSavetoOtherGroupNumbers("InvoiceComment", this.forceDatabaseGroup).Count > 0)
			{
				foreach (InvoiceComment entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
					entity.Save();
				}
				base.Save();
				return;
			}

			DateTime logDatabasePerformanceStartDateTimeUtc = DateTime.UtcNow;

			var changeLogsList = new List<LoggingBase>();

			foreach (InvoiceComment entity in this)
			{
				entity.LogChanges(changeLogsList);
				entity.SetSearchText();
			}

			// Change logs are built before saving, while original values are still available.
			base.Save();

			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}

			var logDatabasePerformanceEndDaTetimeUtc = DateTime.UtcNow;

			InvoiceComment.LogDatabasePerformance(logDatabasePerformanceStartDateTimeUtc, logDatabasePerformanceEndDaTetimeUtc, QueryTypes.Save, this.Count, Query.es.LastQuery);
		}

		#endregion

	}
}
