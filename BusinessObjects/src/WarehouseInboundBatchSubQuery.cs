/*
 * Defines a serializable EntitySpaces dynamic query type for warehouse inbound batch subqueries.
 * It adds only a join-alias constructor, a fixed query name and two explicit casts. Casting to
 * string serializes the query to XML through the EntitySpaces helper, and casting a string back
 * deserializes that XML into this type.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class WarehouseInboundBatchSubQuery : esWarehouseInboundBatchSubQuery
	{
		public WarehouseInboundBatchSubQuery()
		{
		}

		public WarehouseInboundBatchSubQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;

		}

		protected override string GetQueryName()
		{
			return "WarehouseInboundBatchSubQuery";
		}
				
		#region Parameters

		public static explicit operator string(WarehouseInboundBatchSubQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator WarehouseInboundBatchSubQuery(string query)
		{
			return (WarehouseInboundBatchSubQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(WarehouseInboundBatchSubQuery));
		}

		#endregion
	}
}
