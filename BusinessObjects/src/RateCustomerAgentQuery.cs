/*
 * Query class for the rate-customer-agent table. It adds a constructor that sets a join alias and
 * explicit casts to and from XML text.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Data.SqlClient;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class RateCustomerAgentQuery : esRateCustomerAgentQuery
	{
		public RateCustomerAgentQuery()
		{

		}

		/// <summary>
		/// The alias names this query when it is joined into another query.
		/// </summary>
		public RateCustomerAgentQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName(){
			return "RateCustomerAgentQuery";
		}

		#region serialization helpers

		/// <summary>
		/// Serializes the query to XML through the EntitySpaces helper, and the cast below rebuilds
		/// a RateCustomerAgentQuery from that text.
		/// </summary>
		public static explicit operator string(RateCustomerAgentQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		public static explicit operator RateCustomerAgentQuery(string query)
		{
			return (RateCustomerAgentQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(RateCustomerAgentQuery));
		}

		#endregion

	}
}
