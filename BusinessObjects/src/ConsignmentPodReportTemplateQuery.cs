using System;
using DataAccess;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
    /// <summary>
    /// Dynamic query for report templates, convertible to and from XML strings.
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
    public class ConsignmentPodReportTemplateQuery : esConsignmentPodReportTemplateQuery
    {
        public ConsignmentPodReportTemplateQuery()
        {
        }
        /// <summary>
        /// Sets the alias used when this query is joined into another.
        /// </summary>
        public ConsignmentPodReportTemplateQuery(string joinAlias)
        {
            this.es.JoinAlias = joinAlias;
        }

        protected override string GetQueryName()
        {
            return ("ConsignmentPodReportTemplateQuery");
        }

        /// <summary>
        /// Serializes the query as XML.
        /// </summary>
        public static explicit operator string(ConsignmentPodReportTemplateQuery query)
        {
            return (esDynamicQuerySerializable.SerializeHelper.ToXml(query));
        }

        /// <summary>
        /// The XML must describe this query type, or the cast throws.
        /// </summary>
        public static explicit operator ConsignmentPodReportTemplateQuery(string query)
        {
            return ((ConsignmentPodReportTemplateQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ConsignmentPodReportTemplateQuery)));
        }

    }
}
