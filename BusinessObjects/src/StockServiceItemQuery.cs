using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Diagnostics;

namespace BusinessObjects
{
	/// <summary>
	/// Dynamic query for StockServiceItem; it can round-trip through XML.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class StockServiceItemQuery : esStockServiceItemQuery
	{
		public StockServiceItemQuery()
		{
		}

		/// <summary>
		/// The alias names this query when it is joined into another query.
		/// </summary>
		public StockServiceItemQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "StockServiceItemQuery";
		}

		/// <summary>
		///	Serializes the current query to a string and returns the string.
		/// </summary>
		public static explicit operator string(StockServiceItemQuery query)
		{
			// Explicit casts to and from a string convert the query through XML serialization.
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		/// <summary>
		///	Deserializes a string to an StockServiceItemQuery query.
		/// </summary>
		public static explicit operator StockServiceItemQuery(string query)
		{
			return (StockServiceItemQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(StockServiceItemQuery));
		}
	}
}
