/*
 * Query class for the QuoteLevy table. It can carry a join alias, reports its own query name, and
 * can be cast to XML text and back with the EntitySpaces serialize helper.
 */
using System;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
    /// <summary>
    /// Encapsulates the 'QuoteLevy' table
    /// </summary>

    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
    public class QuoteLevyQuery : esQuoteLevyQuery
    {
        public QuoteLevyQuery()
        {

        }

        /// <summary>
        /// Sets es.JoinAlias so this query can be joined to other queries under that alias.
        /// </summary>
        public QuoteLevyQuery(string joinAlias)
        {
            this.es.JoinAlias = joinAlias;
        }

        protected override string GetQueryName()
        {
            return "QuoteLevyQuery";
        }

        #region Serialize\Deserialize the query


        /// <summary>
        /// Serializes the query to XML through SerializeHelper.ToXml. The cast back below rebuilds
        /// an equal query from that text.
        /// </summary>
        public static explicit operator string(QuoteLevyQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml((esDynamicQuerySerializable)query);
        }

        /// <summary>
        /// Parses the XML with SerializeHelper.FromXml, asking for a QuoteLevyQuery, and casts the
        /// result to that type.
        /// </summary>
        public static explicit operator QuoteLevyQuery(string query)
        {
            return (QuoteLevyQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(QuoteLevyQuery));
        }

        #endregion
    }
}
