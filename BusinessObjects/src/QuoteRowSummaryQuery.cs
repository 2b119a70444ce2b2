/*
 * Query class for QuoteRowSummary that names itself "QuoteRowSummaryQuery" and converts to and
 * from an XML string through explicit casts, using SerializeHelper in both directions.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq.Expressions;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class QuoteRowSummaryQuery : esQuoteRowSummaryQuery
	{
		public QuoteRowSummaryQuery()
		{

		}		
		
		/// <summary>
		/// The alias is stored on es.JoinAlias for use when this query takes part in a join.
		/// </summary>
		public QuoteRowSummaryQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

        protected override string GetQueryName()
        { return "QuoteRowSummaryQuery"; }

        static public explicit operator string(QuoteRowSummaryQuery query)
        {
            return QuoteRowSummaryQuery.SerializeHelper.ToXml(query);
        }

        static public explicit operator QuoteRowSummaryQuery(string query)
        {
            return (QuoteRowSummaryQuery)QuoteRowSummaryQuery.SerializeHelper.FromXml(query, typeof(QuoteRowSummaryQuery));
        }
    }
}
