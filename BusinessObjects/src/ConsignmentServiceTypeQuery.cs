/*
 * Query class for consignment service types. Its constructors can set a join alias, GetQueryName
 * returns a fixed name, and two explicit casts serialize a query to XML and rebuild it from that
 * XML.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
    [Serializable]
    [DebuggerDisplay("Query = {Parse()}")]
	public class ConsignmentServiceTypeQuery : esConsignmentServiceTypeQuery
	{
		public ConsignmentServiceTypeQuery() : base() { }
		/// <summary>
		/// The join alias names this query inside a joined query.
		/// </summary>
		public ConsignmentServiceTypeQuery(string joinAlias) : base() { this.es.JoinAlias = joinAlias; }

		protected override string GetQueryName()
		{
			return "ConsignmentServiceTypeQuery";
		}

		public static explicit operator string(ConsignmentServiceTypeQuery query)
		{
			return (esDynamicQuerySerializable.SerializeHelper.ToXml(query));
		}

		public static explicit operator ConsignmentServiceTypeQuery(string query)
		{
			return ((ConsignmentServiceTypeQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ConsignmentServiceTypeQuery)));
		}
	}
}
