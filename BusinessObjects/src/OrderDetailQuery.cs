/*
 * Typed dynamic query over order details. It can be created with a join alias for use in joins. It
 * reports its query name to the base class, and it converts to and from an XML string through the
 * EntitySpaces serialize helper, so a query can travel as text and be rebuilt as the same type.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class OrderDetailQuery : esOrderDetailQuery
	{
		public OrderDetailQuery() 
		{			
		}
		
		public OrderDetailQuery(string joinAlias)
		{
			// The alias names this query's table when it is joined with other queries.
			this.es.JoinAlias = joinAlias;
		}		
		
		protected override string GetQueryName()
		{
			return "OrderDetailQuery";
		}
		
		#region Explicit Operator

		/// <summary>
		/// Allow explicit query to XML string.
		/// </summary>
		public static explicit operator string(OrderDetailQuery query)
		{
			return (esDynamicQuerySerializable.SerializeHelper.ToXml(query));
		}

		/// <summary>
		/// Allow explicit XML string to query.
		/// </summary>
		public static explicit operator OrderDetailQuery(string query)
		{
            return (OrderDetailQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(OrderDetailQuery));
		}
		
		#endregion
		
	}
}
