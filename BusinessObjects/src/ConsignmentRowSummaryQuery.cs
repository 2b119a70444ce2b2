/*
 * Query class for consignment row summaries. Its constructors can set a join alias, GetQueryName
 * returns a fixed name, and two explicit casts turn a query into its XML string and back through
 * the EntitySpaces serialization helper.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
    [Serializable]
    [DebuggerDisplay("Query = {Parse()}")]
	public class ConsignmentRowSummaryQuery : esConsignmentRowSummaryQuery
	{
		public ConsignmentRowSummaryQuery() : base() { }
		/// <summary>
		/// The alias names this query when it is joined into another query.
		/// </summary>
		public ConsignmentRowSummaryQuery(string joinAlias) : base() { this.es.JoinAlias = joinAlias; }

		protected override string GetQueryName()
		{
			return "ConsignmentRowSummaryQuery";
		}

		public static explicit operator string(ConsignmentRowSummaryQuery query)
		{
			return (esDynamicQuerySerializable.SerializeHelper.ToXml(query));
		}

		/// <summary>
		/// The result of FromXml is cast straight to this type.
		/// </summary>
		public static explicit operator ConsignmentRowSummaryQuery(string query)
		{
			return ((ConsignmentRowSummaryQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ConsignmentRowSummaryQuery)));
		}
	}
}
