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
	/// Represents a collection of Quote
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("QuoteCollection")]
	public class QuoteCollection : esQuoteCollection, IEnumerable<Quote>
	{
		public QuoteCollection()
		{
			this.SaveNoChecks = false;
		}

		/// <summary>
		/// Set to true if no checks should happen upon saving rows in the
		/// collection.
		/// </summary>
		internal bool SaveNoChecks { get; set; }

		/// <summary>
		/// Totals are recalculated on every quote before the base save so stored totals match the
		/// rows, and each quote's summary rows inherit this collection's no-checks setting.
		/// </summary>
		public override void Save(esSqlAccessType sqlAccessType, bool continueUpdateOnError)
		{
			foreach (Quote v in this)
			{
				BusinessObjects.Quote.CalcQuoteTotals(v);
				v.QuoteRowSummaryCollectionByIdQuote.SaveNoChecks = SaveNoChecks;
			}

			base.Save(sqlAccessType, continueUpdateOnError);
		}

		/// <summary>
		/// Finds the row based on primary key
		/// </summary>
		public Quote FindByPrimaryKey(Int64 idQuote)
		{
			return this.SingleOrDefault(e => e.IdQuote == idQuote);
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
			// The connection is chosen per save from the session, using the forced database group
			// when one is set.
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this. forceDatabaseGroup, "Quote", "Save");
			// When other groups must receive a copy, each quote saves itself one by one so its own
			// save can replicate; otherwise the whole collection is saved in one batch.
			if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("Quote", this.forceDatabaseGroup).Count > 0)
			{
				foreach (Quote v in this)
				{
					v.ForceDataBaseGroup(this.forceDatabaseGroup);
					v.Save();
				}
			}
			else
			{
				DateTime startSave = DateTime.UtcNow;

				List<LoggingBase> changeLogsList = new List<LoggingBase>();

				foreach (Quote v in this)
				{
					// Changes are collected before the base save, since after it the original
					// column values are no longer available for comparison.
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

				// Performance is logged with the row count of the whole collection and the last
				// query text.
				Quote.LogDatabasePerformance(startSave, endSave, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
			}
		}
	}
}
