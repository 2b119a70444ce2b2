/*
 * PageHistoryQuery is the query type for PageHistory. One constructor sets a join alias, the query
 * name is fixed, and explicit casts convert the query to and from XML text through
 * SerializeHelper.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Security.Cryptography;

using DataAccess;

namespace BusinessObjects
{
    [Serializable, DebuggerDisplay("Query = {Parse()}")]
    public class PageHistoryQuery : esPageHistoryQuery
    {
		public PageHistoryQuery(){}

		public PageHistoryQuery(string joinAlias)
{
	this.es.JoinAlias = joinAlias;
}

		protected override string GetQueryName()
		{
			return "PageHistoryQuery";
		}
        
		public static explicit operator string(PageHistoryQuery query)
		{
			// Casting the query to a string gives its XML form. Casting that string back to
			// PageHistoryQuery restores the query.
			return SerializeHelper.ToXml(query);
		}

		public static explicit operator PageHistoryQuery(string query)
		{
			return (PageHistoryQuery)SerializeHelper.FromXml(query, typeof(PageHistoryQuery));
		}
    }
}
