/*
 * Query class for the role table. The alias constructor is what the prefetch delegate uses to join
 * role and join-row queries, and the explicit casts turn a query into XML text and back.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable, DebuggerDisplay("Query = {Parse()}")]
	public class AspNetRolesQuery : esAspNetRolesQuery
	{

		public AspNetRolesQuery()
		{
		}
		
		public AspNetRolesQuery(string joinAlias) 
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName() { return "AspNetRolesQuery"; }

		public static explicit operator string(AspNetRolesQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		public static explicit operator AspNetRolesQuery(string query)
		{
			return (AspNetRolesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(AspNetRolesQuery));
		}
	}
}
