/*
 * Typed query for the ZoneAka table, with an optional join alias. Explicit casts turn a query into
 * XML text and back through the EntitySpaces serializer helper, so a query can be passed around as
 * a string.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]	
	public class ZoneAkaQuery : esZoneAkaQuery
	{
		public ZoneAkaQuery()
		{

		}		
		
		/// <summary>
		/// The alias names this query when it is joined into another query.
		/// </summary>
		public ZoneAkaQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "ZoneAkaQuery";
		}
		
		public static explicit operator string(ZoneAkaQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		public static explicit operator ZoneAkaQuery(string query)
		{
			return (ZoneAkaQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ZoneAkaQuery));
		}
	}
}
