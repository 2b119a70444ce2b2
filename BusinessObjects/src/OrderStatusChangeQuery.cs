/*
 * Typed dynamic query for the OrderStatusChange table that converts to and from XML through
 * explicit string casts.
 */
using System;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace BusinessObjects 
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class OrderStatusChangeQuery : esOrderStatusChangeQuery
	{
		public OrderStatusChangeQuery()
		{

		}		
		
		public OrderStatusChangeQuery(string joinAlias)
		{
			// Alias for this query when it is used in a join.
			this.es.JoinAlias = joinAlias;
		}

        protected override string GetQueryName()
        {
            return "OrderStatusChangeQuery";
        }

		/// <summary>
		/// Casting to string serializes with ToXml, and casting that string back rebuilds the query
		/// with FromXml.
		/// </summary>
		public static explicit operator string(OrderStatusChangeQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator OrderStatusChangeQuery(string query)
		{
			return (OrderStatusChangeQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(OrderStatusChangeQuery));
		}
	}
}
