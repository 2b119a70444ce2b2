using System;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class ZoneRuleQuery : esZoneRuleQuery
	{
		public ZoneRuleQuery()
		{
		}

		/// <summary>
		/// The alias names this query when it is joined with other queries.
		/// </summary>
		public ZoneRuleQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "ZoneRuleQuery";
		}

		/// <summary>
		/// Serializes the query to its XML string form.
		/// </summary>
		
		public static explicit operator string(ZoneRuleQuery query)
		{
			// Serializes to XML so the query can be passed as a string and rebuilt with the
			// matching explicit conversion below.
			return (string)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		/// <summary>
		/// Rebuilds the query from its XML string form.
		/// </summary>
		
		public static explicit operator ZoneRuleQuery(string query)
		{
			return (ZoneRuleQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ZoneRuleQuery));
		}
	}
}
