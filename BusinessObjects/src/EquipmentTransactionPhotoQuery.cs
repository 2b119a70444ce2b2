/*
 * Wraps the EntitySpaces dynamic query for photo rows, giving it a fixed query name and explicit
 * casts that turn the query into XML text and back into the same type.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class EquipmentTransactionPhotoQuery : esEquipmentTransactionPhotoQuery
	{
		public EquipmentTransactionPhotoQuery()
		{

		}		
		
		/// <summary>
		/// The alias is stored so this query can be told apart from the others when it takes part
		/// in a join.
		/// </summary>
		public EquipmentTransactionPhotoQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "EquipmentTransactionPhotoQuery";
		}

		public static explicit operator string(EquipmentTransactionPhotoQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator EquipmentTransactionPhotoQuery(string query)
		{
			return (EquipmentTransactionPhotoQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(EquipmentTransactionPhotoQuery));
		}
		

	}
}
