/*
 * Query class for the QuoteNotes table. It can carry a join alias, reports its own query name, and
 * can be cast to XML text and back with the EntitySpaces serialize helper.
 */
using System;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
    /// <summary>
    /// Encapsulates the 'QuoteNotes' table
    /// </summary>

    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
    public class QuoteNotesQuery : esQuoteNotesQuery
    {
        public QuoteNotesQuery()
        {

        }

        /// <summary>
        /// Sets es.JoinAlias so this query can be joined to other queries under that alias.
        /// </summary>
        public QuoteNotesQuery(string joinAlias)
        {
            this.es.JoinAlias = joinAlias;
        }

        protected override string GetQueryName()
        {
            return "QuoteNotesQuery";
        }

        #region Serialize\Deserialize the query


        /// <summary>
        /// Serializes the query to XML through SerializeHelper.ToXml. The cast back below rebuilds
        /// an equal query from that text.
        /// </summary>
        public static explicit operator string(QuoteNotesQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml((esDynamicQuerySerializable)query);
        }

        /// <summary>
        /// Parses the XML with SerializeHelper.FromXml, asking for a QuoteNotesQuery, and casts the
        /// result to that type.
        /// </summary>
        public static explicit operator QuoteNotesQuery(string query)
        {
            return (QuoteNotesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(QuoteNotesQuery));
        }

        #endregion
    }
}
