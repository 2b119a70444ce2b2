/*
 * Provides a typed query for ClientBookingRule that can take a join alias and can be converted to
 * and from XML through explicit string casts via SerializeHelper.
 */
using System;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class ClientBookingRuleQuery : esClientBookingRuleQuery
	{
		public ClientBookingRuleQuery() { }
		/// <summary>
		/// The alias names this query when it is joined into another query.
		/// </summary>
		public ClientBookingRuleQuery(string joinAlias) { this.es.JoinAlias = joinAlias; }
		protected override string GetQueryName() { return "ClientBookingRuleQuery"; }
		public static explicit operator string(ClientBookingRuleQuery query)
		{
			return SerializeHelper.ToXml(query);
		}

		public static explicit operator ClientBookingRuleQuery(string query)
		{
			return (ClientBookingRuleQuery)SerializeHelper.FromXml(query, typeof(ClientBookingRuleQuery));
		}
	}
}
