/*
 * Typed query for Zone rows that names itself for the query framework and converts to and from an
 * XML string through explicit casts.
 */
using System;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace BusinessObjects
{
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
    public class ZoneQuery : esZoneQuery
    {
        public ZoneQuery()
        {

        }

        /// <summary>
        /// The alias names this query when it is joined into another query.
        /// </summary>
        public ZoneQuery(string joinAlias)
        {
            this.es.JoinAlias = joinAlias;
        }

        protected override string GetQueryName()
        {
            return "ZoneQuery";
        }

        public static explicit operator string(ZoneQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        /// <summary>
        /// Rebuilds a query from XML text produced by the cast to string.
        /// </summary>
        public static explicit operator ZoneQuery(string query)
        {
            return (ZoneQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ZoneQuery));
        }
    }
}
