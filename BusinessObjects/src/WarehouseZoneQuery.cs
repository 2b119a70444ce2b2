/*
 * Defines the query type for WarehouseZone rows. The alias constructor sets the join alias, and
 * the explicit casts convert a query to and from XML text through the library's serialize helper,
 * so a query can travel as a string.
 */
using System;
using System.Xml.Serialization;
using System.Diagnostics;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class WarehouseZoneQuery : esWarehouseZoneQuery
	{
		public WarehouseZoneQuery()
		{
		}

		public WarehouseZoneQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

        protected override string GetQueryName()
        {
            return "WarehouseZoneQuery";
        }

		public static explicit operator string(WarehouseZoneQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator WarehouseZoneQuery(string query)
		{
			return (WarehouseZoneQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(WarehouseZoneQuery));
		}
	}
}
