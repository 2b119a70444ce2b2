/*
 * Builds typed dynamic queries for ReportTemplate, with an optional join alias and explicit casts
 * that serialize a query to XML text and back through SerializeHelper.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class ReportTemplateQuery : esReportTemplateQuery
	{
		public ReportTemplateQuery()
		{
		}

		public ReportTemplateQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

        override protected string GetQueryName()
        {
            return "ReportTemplateQuery";
        }

        public static explicit operator String(ReportTemplateQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }
        /// <summary>
        /// Reads the XML as a ReportTemplateQuery, so it expects text produced by the string cast
        /// above.
        /// </summary>
        public static explicit operator ReportTemplateQuery(String query)
        {
            return (ReportTemplateQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ReportTemplateQuery));
        }

	}
}
