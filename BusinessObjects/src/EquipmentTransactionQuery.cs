/*
 * Wraps the EntitySpaces dynamic query for transaction rows, with a fixed query name, an optional
 * join alias and explicit casts to and from XML text.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class EquipmentTransactionQuery : esEquipmentTransactionQuery
	{
		public EquipmentTransactionQuery()
		{

		}		
		
		public EquipmentTransactionQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "EquipmentTransactionQuery";
		}

		public static explicit operator string(EquipmentTransactionQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		/// <summary>
		/// The target type is passed to the deserializer explicitly, so the object it builds is of
		/// this query class before the cast is applied.
		/// </summary>
		public static explicit operator EquipmentTransactionQuery(string query)
		{
			return (EquipmentTransactionQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(EquipmentTransactionQuery));
		}
		

	}
}
