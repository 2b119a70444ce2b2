/*
 * PageQuery is the query type for Page. It can take a join alias, reports a fixed query name, and
 * converts to and from XML text through SerializeHelper with explicit casts.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Security.Cryptography;

using DataAccess;

namespace BusinessObjects
{
    [Serializable, DebuggerDisplay("Query = {Parse()}")]
    public class PageQuery : esPageQuery
    {
		public PageQuery(){}

		public PageQuery(string joinAlias)
{
	// The alias is stored on es so the query can be told apart when it is joined with other
	// queries.
	this.es.JoinAlias = joinAlias;
}

		protected override string GetQueryName()
		{
			return "PageQuery";
		}
        
		public static explicit operator string(PageQuery query)
		{
			return SerializeHelper.ToXml(query);
		}

		public static explicit operator PageQuery(string query)
		{
			return (PageQuery)SerializeHelper.FromXml(query, typeof(PageQuery));
		}
    }
}
