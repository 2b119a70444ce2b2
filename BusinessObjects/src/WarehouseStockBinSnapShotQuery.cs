/*
 * Query type for WarehouseStockBinSnapShot that can carry a join alias and be turned into XML text
 * and back through explicit casts.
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
	public class WarehouseStockBinSnapShotQuery : esWarehouseStockBinSnapShotQuery
	{
		public WarehouseStockBinSnapShotQuery()
		{

		}		
		
		/// <summary>
		/// The alias names this query when it is joined into another query.
		/// </summary>
		public WarehouseStockBinSnapShotQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "WarehouseStockBinSnapShotQuery";
		}

		// ==============================================
		// 		Query Serialization Helpers
		// ==============================================
		#region Query Serialization
		public static explicit operator string(WarehouseStockBinSnapShotQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		/// <summary>
		/// The FromXml result is cast directly, so XML for another query type throws.
		/// </summary>
		public static explicit operator WarehouseStockBinSnapShotQuery(string query)
		{
			return (WarehouseStockBinSnapShotQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(WarehouseStockBinSnapShotQuery));
		}
		#endregion
	}
}
