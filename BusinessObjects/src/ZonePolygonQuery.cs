/*
 * Typed query for ZonePolygon rows that names itself for the query framework and converts to and
 * from an XML string through explicit casts.
 */
using System;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace BusinessObjects
{
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
    public class ZonePolygonQuery : esZonePolygonQuery
    {
        public ZonePolygonQuery()
        {

        }

        /// <summary>
        /// The alias names this query when it is joined into another query.
        /// </summary>
        public ZonePolygonQuery(string joinAlias)
        {
            this.es.JoinAlias = joinAlias;
        }

        protected override string GetQueryName()
        {
            return "ZonePolygonQuery";
        }

        public static explicit operator string(ZonePolygonQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        /// <summary>
        /// Rebuilds a query from XML text produced by the cast to string.
        /// </summary>
        public static explicit operator ZonePolygonQuery(string query)
        {
            return (ZonePolygonQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ZonePolygonQuery));
        }
    }
}
