/*
 * Dynamic query type for RateLevyCustomerAgent entities. The string constructor sets a join alias
 * for use in joins, and the explicit casts turn a query into XML text and back through the
 * EntitySpaces serialize helper.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]

	public class RateLevyCustomerAgentQuery : esRateLevyCustomerAgentQuery
	{
		public RateLevyCustomerAgentQuery()
		{
		}

		public RateLevyCustomerAgentQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		/// <summary>
		/// Reports this class's name as the query name.
		/// </summary>
		protected override string GetQueryName()
		{
			return nameof(RateLevyCustomerAgentQuery);
		}

		#region explicit
		public static explicit operator string(RateLevyCustomerAgentQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator RateLevyCustomerAgentQuery(string query)
		{
			return (RateLevyCustomerAgentQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(RateLevyCustomerAgentQuery));
		}
		#endregion
	}
}
