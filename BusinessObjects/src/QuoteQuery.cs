/*
 * Query class for the Quote table. It can carry a join alias, reports its own query name, and can
 * be cast to XML text and back with the EntitySpaces serialize helper.
 */
using System;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
    /// <summary>
    /// Encapsulates the 'Quote' table
    /// </summary>

    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
    public class QuoteQuery : esQuoteQuery
    {
        public QuoteQuery()
        {

        }

        /// <summary>
        /// Sets es.JoinAlias so this query can be joined to other queries under that alias.
        /// </summary>
        public QuoteQuery(string joinAlias)
        {
            this.es.JoinAlias = joinAlias;
        }

        protected override string GetQueryName()
        {
            return "QuoteQuery";
        }

        #region Serialize\Deserialize the query


        /// <summary>
        /// Serializes the query to XML through SerializeHelper.ToXml, and the cast below parses
        /// that text back.
        /// </summary>
        public static explicit operator string(QuoteQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml((esDynamicQuerySerializable)query);
        }

        /// <summary>
        /// Parses the XML with SerializeHelper.FromXml, asking for a QuoteQuery, and casts the
        /// result to that type.
        /// </summary>
        public static explicit operator QuoteQuery(string query)
        {
            return (QuoteQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(QuoteQuery));
        }

        #endregion
    }
}
