/*
 * Typed dynamic query for the OrderOnDevice table. It has an optional join alias for use in joins,
 * and explicit casts that turn a query into XML text and back through the framework's serialize
 * helper.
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
	public class OrderOnDeviceQuery : esOrderOnDeviceQuery
	{
		public OrderOnDeviceQuery()
		{

		}
		
		public OrderOnDeviceQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

        protected override string GetQueryName()
        {
			return "OrderOnDeviceQuery";
		}		
		
		#region Explicit Casts
		public static explicit operator string(OrderOnDeviceQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		/// <summary>
		/// Rebuilds a query from XML produced by the string cast above.
		/// </summary>
		public static explicit operator OrderOnDeviceQuery(string query)
		{
			return (OrderOnDeviceQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(OrderOnDeviceQuery));
		}
		#endregion
	}
}
