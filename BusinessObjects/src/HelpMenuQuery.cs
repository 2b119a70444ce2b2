/*
 * Builds dynamic queries over help-menu rows, optionally under a join alias. Explicit casts turn a
 * query into an XML string and rebuild it from one through the library's serializer, so a query
 * can travel as text.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Diagnostics;

namespace BusinessObjects
{
    [Serializable]
    [DebuggerDisplay("Query = {Parse()}")]
    public partial class HelpMenuQuery : esHelpMenuQuery
    {
        public HelpMenuQuery()
        {
        }

        public HelpMenuQuery(string joinAlias)
        {
            this.es.JoinAlias = joinAlias;
        }

        protected override string GetQueryName()
        {
            return "HelpMenuQuery";
        }

        public static explicit operator string(HelpMenuQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        /// <summary>
        /// The string must hold XML for this query type, since the deserialized result is cast to
        /// HelpMenuQuery.
        /// </summary>
        public static explicit operator HelpMenuQuery(string query)
        {
            return (HelpMenuQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(HelpMenuQuery));
        }
    }
}
