using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Diagnostics;

namespace BusinessObjects
{
	/// <summary>
	/// Dynamic query for StockServiceItemMap; it can round-trip through XML.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class StockServiceItemMapQuery : esStockServiceItemMapQuery
	{
		public StockServiceItemMapQuery()
		{
		}

		/// <summary>
		/// The alias names this query when it is joined into another query.
		/// </summary>
		public StockServiceItemMapQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "StockServiceItemMapQuery";
		}

		/// <summary>
		///	Serializes the current query to a string and returns the string.
		/// </summary>
		public static explicit operator string(StockServiceItemMapQuery query)
		{
			// Explicit casts to and from a string convert the query through XML serialization.
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		/// <summary>
		///	Deserializes a string to an StockServiceItemMapQuery query.
		/// </summary>
		public static explicit operator StockServiceItemMapQuery(string query)
		{
			return (StockServiceItemMapQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(StockServiceItemMapQuery));
		}
	}
}
