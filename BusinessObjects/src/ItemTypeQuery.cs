/*
 * Query class for ItemType that adds a join-alias constructor and explicit conversions to and from
 * an XML string, so a query can travel as text and be rebuilt.
 */
using System;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class ItemTypeQuery : esItemTypeQuery
	{
		public ItemTypeQuery()
		{

		}
		
		/// <summary>
		/// The alias names this query's table when it is joined into another query.
		/// </summary>
		public ItemTypeQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "ItemTypeQuery";
		}
		
        /// <summary>
        /// Serializes to XML; casting that string back with the operator below rebuilds an
        /// ItemTypeQuery.
        /// </summary>
        public static explicit operator string(ItemTypeQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        public static explicit operator ItemTypeQuery(string query)
        {
            return (ItemTypeQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ItemTypeQuery));
        }
	}
}
