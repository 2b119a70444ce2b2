/*
 * Typed query for the ZoneMappingGroup table, with an optional join alias. Explicit casts turn a
 * query into XML text and back through the EntitySpaces serializer helper, so a query can be
 * stored or passed as a string and rebuilt later.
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
	public class ZoneMappingGroupQuery : esZoneMappingGroupQuery
	{
		public ZoneMappingGroupQuery()
		{

		}		
		
		/// <summary>
		/// The alias names this query when it is joined into another query.
		/// </summary>
		public ZoneMappingGroupQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "ZoneMappingGroupQuery";
		}
		
		public static explicit operator string(ZoneMappingGroupQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		public static explicit operator ZoneMappingGroupQuery(string query)
		{
			return (ZoneMappingGroupQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ZoneMappingGroupQuery));
		}
	}
}
