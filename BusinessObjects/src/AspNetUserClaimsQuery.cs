/*
 * Query class for the user-claims table. It takes a join alias so it can appear in joins, reports
 * its query name, and offers explicit casts that serialize a query to XML and parse that XML back.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable, DebuggerDisplay("Query = {Parse()}")]
	public class AspNetUserClaimsQuery : esAspNetUserClaimsQuery
	{

		public AspNetUserClaimsQuery()
		{
		}
		
		public AspNetUserClaimsQuery(string joinAlias) 
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName() { return "AspNetUserClaimsQuery"; }

		public static explicit operator string(AspNetUserClaimsQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		public static explicit operator AspNetUserClaimsQuery(string query)
		{
			return (AspNetUserClaimsQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(AspNetUserClaimsQuery));
		}
	}
}
