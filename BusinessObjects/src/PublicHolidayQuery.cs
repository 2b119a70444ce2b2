/*
 * Builds dynamic queries over public holiday records, adding an aliased constructor, a query name,
 * and explicit casts that convert a query to XML and back.
 */
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Xml.Serialization;

namespace BusinessObjects
{
    [Serializable]
    [DebuggerDisplay("Query = {Parse()}")]
    public class PublicHolidayQuery : esPublicHolidayQuery
    {
        public PublicHolidayQuery() : base()
        {
        }

        public PublicHolidayQuery(string joinAlias) : base()
        {
            // The alias set here identifies this query's table when it is joined with other
            // queries.
            this.es.JoinAlias = joinAlias;
        }

        override protected string GetQueryName()
        {
            return nameof(PublicHolidayQuery);
        }

        public static explicit operator string(PublicHolidayQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        /// <summary>
        /// Reverses the string cast: XML from that cast is deserialized as this type.
        /// </summary>
        public static explicit operator PublicHolidayQuery(string query)
        {
            return (PublicHolidayQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(PublicHolidayQuery));
        }

    }
}
