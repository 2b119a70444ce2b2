/*
 * Typed query for ZoneMaster rows. It reports its own name to the query framework and converts to
 * and from an XML string through two explicit casts, so a query can be passed around as text and
 * rebuilt.
 */
using System;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace BusinessObjects
{
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
    public class ZoneMasterQuery : esZoneMasterQuery
    {
        public ZoneMasterQuery()
        {

        }

        /// <summary>
        /// The alias names this query when it is joined into another query.
        /// </summary>
        public ZoneMasterQuery(string joinAlias)
        {
            this.es.JoinAlias = joinAlias;
        }

        protected override string GetQueryName()
        {
            return "ZoneMasterQuery";
        }

        /// <summary>
        /// Serializes the whole query, including its conditions, into XML text.
        /// </summary>
        public static explicit operator string(ZoneMasterQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        public static explicit operator ZoneMasterQuery(string query)
        {
            return (ZoneMasterQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ZoneMasterQuery));
        }
    }
}
