/*
 * Builds queries against the EquipmentTransactionReferences table, with an optional join alias,
 * and converts a query to and from XML text through explicit casts. Casting a string back gives a
 * new query of this type.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class EquipmentTransactionReferencesQuery : esEquipmentTransactionReferencesQuery
	{
		public EquipmentTransactionReferencesQuery()
		{
		
		}
		
		/// <summary>
		/// The alias names this table when the query is joined to others.
		/// </summary>
		public EquipmentTransactionReferencesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

        protected override string GetQueryName()
        {
            return "EquipmentTransactionReferencesQuery";
        }

		public static explicit operator string(EquipmentTransactionReferencesQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator EquipmentTransactionReferencesQuery(string query)
		{
			return (EquipmentTransactionReferencesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(EquipmentTransactionReferencesQuery));
		}
	}
}
