using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using System.Collections;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Represents a collection of QuoteExtraService
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("QuoteExtraServiceCollection")]
	public class QuoteExtraServiceCollection : esQuoteExtraServiceCollection, IEnumerable<QuoteExtraService>
	{
		/// <summary>
		/// The collection has no no-checks flag or totals step; saving only logs, sets search text
		/// and times the save.
		/// </summary>
		public QuoteExtraServiceCollection()
		{
		}

		/// <summary>
		/// Finds the row based on primary key
		/// </summary>
		public QuoteExtraService FindByPrimaryKey(Int64 idQuoteExtraService)
		{
			return this.SingleOrDefault(e => e.IdQuoteExtraService == idQuoteExtraService);
		}

        /// <summary>
		/// Loads a collection from a sql query.  The sql should return rows with all the column names
		/// as specified in the columns collection regardless of actual table name in the database.
		/// </summary>
		public bool LoadFromSql(string sql)
		{
			return this.Load((esQueryType)6, sql);
		}

		public override void Save()
		{
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this. forceDatabaseGroup, "QuoteExtraService", "Save");
			// When other groups must receive a copy, each row saves itself so it can replicate;
			// otherwise the whole collection is saved in one batch.
			if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("QuoteExtraService", this.forceDatabaseGroup).Count > 0)
			{
				foreach (QuoteExtraService v in this)
				{
					v.ForceDataBaseGroup(this.forceDatabaseGroup);
					v.Save();
				}
			}
			else
			{
				DateTime startSave = DateTime.UtcNow;

				List<LoggingBase> changeLogsList = new List<LoggingBase>();

				foreach (QuoteExtraService v in this)
				{
					// Changes must be collected before the base save, while original values are
					// still readable.
					v.LogChanges(changeLogsList);

					// This has to be in Save (base save also calls this) due to the fact that its when Save was called that
					// has to be recorded.  Could check for daterowstate added here too.
					v.SetSearchText();
				}

				base.Save();

				if (changeLogsList.Count > 0)
				{
					DataLog.ProcessLog(changeLogsList);
				}

				DateTime endSave = DateTime.UtcNow;

				// The elapsed time is logged for the whole collection, with its row count.
				QuoteExtraService.LogDatabasePerformance(startSave, endSave, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
			}
		}
	}
}
