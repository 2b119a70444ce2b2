/*
 * Adds save logic to the QuoteRowSummary collection that mirrors the single-row entity.
 * Save(esSqlAccessType, bool) derives Cubic for each changed row, saves the batch once, then
 * recalculates and saves each affected Quote a single time. Save() either delegates to each row's
 * Save() when the table is copied to other database groups, or gathers every row's change log,
 * saves the batch and records one timing entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;
using BusinessObjects;

namespace BusinessObjects
{
    /// <summary>
    /// Represents the dbo.QuoteRowSummary collection.
    /// </summary>
    [Serializable]
    [XmlType("QuoteRowSummaryCollection")]
    [System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	public class QuoteRowSummaryCollection : esQuoteRowSummaryCollection, IEnumerable<QuoteRowSummary>
	{
        #region Constructors

        public QuoteRowSummaryCollection()
		{
            this.SaveNoChecks = false;
		}
		
		#endregion

        /// <summary>
        /// Save() does not read this flag; only the access-type overload checks it.
        /// </summary>
        internal bool SaveNoChecks { get; set; }

        /// <summary>
        /// Quotes are collected in a dictionary keyed by IdQuote so each affected quote is
        /// recalculated once. Example: changed rows with IdQuote 5, 5 and 9 plus an unchanged row
        /// lead to two quote saves, for 5 and 9; a changed row with IdQuote null or 0 still loads
        /// key 0 but adds no quote.
        /// </summary>
        public override void Save(esSqlAccessType sqlAccessType, bool continueUpdateOnError)
        {
            if (this.SaveNoChecks) return;

            bool itemsToSaveChecked = true;
            Dictionary<Int64, Quote> quotesToUpdate = new Dictionary<Int64, Quote>();
            foreach (var item in this)
            {
                if (item.RowState == esDataRowState.Unchanged)
                    continue;

                Quote quote = new Quote();
                quote.LoadByPrimaryKey(item.IdQuote.GetValueOrDefault(0));
                // Stays true only if every row is Unchanged, in which case no quote is
                // recalculated.
                itemsToSaveChecked = false;

                QuoteRowSummary.CalcQuoteRowInfo(item);

                if(!quotesToUpdate.ContainsKey(item.IdQuote.GetValueOrDefault(0)))
                {
                    if(item.IdQuote.GetValueOrDefault(0) > 0)
                    {
                        // The first Quote loaded for an id is kept; quotes loaded for later rows
                        // with the same id are discarded.
                        quotesToUpdate.Add(item.IdQuote.GetValueOrDefault(), quote);
                    }
                }
            }
            // SaveNoChecks is set to true only while the base save runs. A call to this overload
            // during that time returns without saving.
            this.SaveNoChecks = true;

            try
            {
                base.Save(sqlAccessType, continueUpdateOnError);
            }
            finally
            {
                // Cleared in finally so a failed base save does not leave the collection skipping
                // every later save.
                this.SaveNoChecks = false;
            }

            // Short circuit because nothing was updated.
            if (itemsToSaveChecked) return;

            foreach (long quoteId in quotesToUpdate.Keys)
            {
                Quote quote = quotesToUpdate[quoteId];
                Quote.CalcQuoteTotals(quote);
                quote.SaveNoChecks = true;
                quote.Save(sqlAccessType);
            }

        }

		public QuoteRowSummary FindByPrimaryKey(System.Int64 idQuoteRowSummary)
		{
            // In-memory lookup; returns null when no item has the key and throws
            // InvalidOperationException if more than one does.
            return this.SingleOrDefault(e => e.IdQuoteRowSummary == idQuoteRowSummary);
		}

        public bool LoadFromSql(string sql)
        {
            // Passes the text as a raw SQL query and returns Load's result.
            return this.Load(esQueryType.SQL, sql);
        }

        public override void Save()
        {
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, base.forceDatabaseGroup, "QuoteRowSummary", "Save");



            // When the table is copied to other groups, each row is saved on its own so
            // QuoteRowSummary.Save() builds its copies and logs; the collection-level logging
            // below is then skipped.
            if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("QuoteRowSummary", base.forceDatabaseGroup).Count > 0)
            {
                foreach (var row in this)
                {
                    row.ForceDataBaseGroup(base.forceDatabaseGroup);
                    row.Save();
                }
                return;
            }


            DateTime startQuery = DateTime.UtcNow;

            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            // Change entries are gathered from every row before the batch write, while rows still
            // hold their pending state.
            foreach (var row in this)
            {
                row.LogChanges(changeLogsList);
                row.SetSearchText();
            }

            base.Save();

            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }

            DateTime endQuery = DateTime.UtcNow;
            // The timing entry reports the collection's Count as the row count, which includes
            // unchanged rows.
            QuoteRowSummary.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }
    }
}
