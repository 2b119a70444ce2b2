/*
 * Defines a serializable EntitySpaces dynamic query type for warehouses. Its constructor can set a
 * join alias, and its reported name is fixed. Explicit casts to and from string round-trip the
 * query through the EntitySpaces XML helper.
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
	public class WarehouseQuery : esWarehouseQuery
	{
		public WarehouseQuery()
		{
		}

		public WarehouseQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;

		}

		protected override string GetQueryName()
		{
			return "WarehouseQuery";
		}
				
		#region Parameters

		public static explicit operator string(WarehouseQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator WarehouseQuery(string query)
		{
			return (WarehouseQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(WarehouseQuery));
		}

		#endregion
	}
}
