/*
 * Defines a serializable EntitySpaces dynamic query built on esOrderConsignmentMapDetailQuery. It
 * reports its own query name and converts to and from an XML string through SerializeHelper, so
 * the query can travel as text and be rebuilt.
 */
using System;

namespace BusinessObjects
{
	#region OrderConsignmentMapDetailQuery
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class OrderConsignmentMapDetailQuery : esOrderConsignmentMapDetailQuery
	{
		public OrderConsignmentMapDetailQuery()
			: base()
		{
		}
		/// <summary>
		/// Sets es.JoinAlias after base construction, so this query can be joined into another
		/// query under that alias.
		/// </summary>
		public OrderConsignmentMapDetailQuery(string joinAlias) : base()
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName() { return "OrderConsignmentMapDetailQuery"; }

		#region Explicit Conversion Operators - Query to XML string

		public static explicit operator string(OrderConsignmentMapDetailQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		#endregion
		
		#region Explicit Conversion Operators - XML string To Query

		public static explicit operator OrderConsignmentMapDetailQuery(string query)
		{
			return (OrderConsignmentMapDetailQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(OrderConsignmentMapDetailQuery));
		}

		#endregion
	}
	#endregion
}
