/*
 * Query type for ProductService that can carry a join alias and converts to and from an XML string
 * through the EntitySpaces serialize helper.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
    [System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class ProductServiceQuery : esProductServiceQuery
	{
		public ProductServiceQuery() {}
		public ProductServiceQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName() { return "ProductServiceQuery"; }

		/// <summary>
		/// Rebuilds a query from XML; the explicit cast fails if the XML holds a different query
		/// type.
		/// </summary>
		public static explicit operator ProductServiceQuery(string query)
		{
			return (ProductServiceQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ProductServiceQuery));
		}
		public static explicit operator string (ProductServiceQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}		
	}
}
