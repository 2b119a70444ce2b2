namespace BusinessObjects {
    using System;
    using System.Data.SqlClient;
    using EntitySpaces.Interfaces;
    using EntitySpaces.DynamicQuery;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using DataAccess;

    /// <summary>
    /// Represents the Query class for working with 'ConsignmentComment' objects.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
    public class ConsignmentCommentQuery : esConsignmentCommentQuery {
        public ConsignmentCommentQuery() {
        }

        /// <summary>
        /// The alias names this query when it is used as a join in another query.
        /// </summary>
        public ConsignmentCommentQuery(string joinAlias) {
            this.es.JoinAlias = joinAlias;
        }

        protected override string GetQueryName() {
            return "ConsignmentCommentQuery";
        }
        /// <summary>
        /// Converts the Query object to its string representation.
        /// </summary>
        public static explicit operator string(ConsignmentCommentQuery query) {
            // The query is serialized to XML, not to SQL text.
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        /// <summary>
        /// Converts a string to its Query representation - useful for when constructing queries dynamically.
        /// </summary>
        public static explicit operator ConsignmentCommentQuery(string query) {
            // The XML must come from the string conversion above. It is read back as a
            // ConsignmentCommentQuery.
            return (ConsignmentCommentQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ConsignmentCommentQuery));
        }

    }
}
