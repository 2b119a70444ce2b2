/*
 * Typed dynamic query for the Order table. It has an optional join alias for joins, and explicit
 * casts that round-trip the query through XML using the framework's serialize helper.
 */
using System;
using System.Xml.Serialization;
using System.Diagnostics;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class OrderQuery : esOrderQuery
	{
		public OrderQuery()
		{

		}
		
		public OrderQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

        protected override string GetQueryName()
        {
			return "OrderQuery";
		}		
		
		#region Explicit Casts
		public static explicit operator string(OrderQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		/// <summary>
		/// Inverse of the string cast: reads XML back into an OrderQuery.
		/// </summary>
		public static explicit operator OrderQuery(string query)
		{
			return (OrderQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(OrderQuery));
		}
		#endregion
	}
}
