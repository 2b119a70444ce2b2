/*
 * Query type for WarehouseStockBin that can carry a join alias and be converted to and from XML
 * text through explicit casts.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using DataAccess;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class WarehouseStockBinQuery : esWarehouseStockBinQuery
	{
		public WarehouseStockBinQuery()
		{

		}		
		
		public WarehouseStockBinQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "WarehouseStockBinQuery";
		}

		// ==============================================
		// 		Query Serialization Helpers
		// ==============================================
		#region Query Serialization
		public static explicit operator string(WarehouseStockBinQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		/// <summary>
		/// Reverses the string cast; the result of FromXml is cast directly, so XML for another
		/// query type throws rather than yielding null.
		/// </summary>
		public static explicit operator WarehouseStockBinQuery(string query)
		{
			return (WarehouseStockBinQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(WarehouseStockBinQuery));
		}
		#endregion
	}
}
