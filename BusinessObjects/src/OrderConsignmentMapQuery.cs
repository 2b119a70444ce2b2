/*
 * Defines a serializable EntitySpaces dynamic query on esOrderConsignmentMapQuery, with a fixed
 * query name and explicit casts that turn the query into XML text and back.
 */
using System;

namespace BusinessObjects
{
	#region OrderConsignmentMapQuery
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class OrderConsignmentMapQuery : esOrderConsignmentMapQuery
	{
		public OrderConsignmentMapQuery()
			: base()
		{
		}
		public OrderConsignmentMapQuery(string joinAlias) : base()
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName() { return "OrderConsignmentMapQuery"; }

		#region Explicit Conversion Operators - Query to XML string

		public static explicit operator string(OrderConsignmentMapQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		#endregion
		
		#region Explicit Conversion Operators - XML string To Query

		/// <summary>
		/// The type argument tells FromXml which query class to rebuild, and the result is cast to
		/// that class.
		/// </summary>
		public static explicit operator OrderConsignmentMapQuery(string query)
		{
			return (OrderConsignmentMapQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(OrderConsignmentMapQuery));
		}

		#endregion
	}
	#endregion
}
