/*
 * Typed dynamic query over order images. It can take a join alias when combined with other
 * queries, and it gives its query name to the base class. It can be turned into an XML string and
 * rebuilt from one through the EntitySpaces serialize helper.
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
	public class OrderImageQuery : esOrderImageQuery
	{
		public OrderImageQuery() 
		{			
		}
		
		public OrderImageQuery(string joinAlias)
		{
			// Sets the alias under which this query's table is referred to in a join.
			this.es.JoinAlias = joinAlias;
		}		
		
		protected override string GetQueryName()
		{
			return "OrderImageQuery";
		}
		
		#region Explicit Operator

		/// <summary>
		/// Allow explicit query to XML string.
		/// </summary>
		public static explicit operator string(OrderImageQuery query)
		{
			return (esDynamicQuerySerializable.SerializeHelper.ToXml(query));
		}

		/// <summary>
		/// Allow explicit XML string to query.
		/// </summary>
		public static explicit operator OrderImageQuery(string query)
		{
            return (OrderImageQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(OrderImageQuery));
		}
		
		#endregion
		
	}
}
