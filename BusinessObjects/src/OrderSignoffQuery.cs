/*
 * Defines the dynamic query type for OrderSignoff, which can carry a join alias and be converted
 * to and from an XML string through explicit casts using the EntitySpaces serialize helper.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Data.Common;
using System.Xml.Serialization;
using System.Diagnostics;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class OrderSignoffQuery : esOrderSignoffQuery
	{
		public OrderSignoffQuery()
		{
		}

		public OrderSignoffQuery(string joinAlias) 
		{
            // Stores the alias on es so that this query can be referenced in joins.
            this.es.JoinAlias = joinAlias;
        }

		#region Parameters

		protected override string GetQueryName()
		{
			return "OrderSignoffQuery";
		}

		#endregion

		#region Explicit Casts
		static public explicit operator string(OrderSignoffQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		static public explicit operator OrderSignoffQuery(string query)
		{
			return (OrderSignoffQuery) esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(OrderSignoffQuery));
		}

		#endregion

    }
}
