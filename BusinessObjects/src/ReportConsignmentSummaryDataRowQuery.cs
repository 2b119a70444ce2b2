/*
 * Typed query for summary data rows that can take a join alias, reports a fixed query name, and
 * converts to XML text and back through explicit casts.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Interfaces;

using EntitySpaces.DynamicQuery;
namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class ReportConsignmentSummaryDataRowQuery : esReportConsignmentSummaryDataRowQuery
	{
		public ReportConsignmentSummaryDataRowQuery()
		{

		}

		public ReportConsignmentSummaryDataRowQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "ReportConsignmentSummaryDataRowQuery";
		}

		/// <summary>
		/// Casting a query to string yields its XML form, and casting that string back through the
		/// other operator rebuilds a query of this type.
		/// </summary>
		public static explicit operator string(ReportConsignmentSummaryDataRowQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator ReportConsignmentSummaryDataRowQuery(string query)
		{
			return (ReportConsignmentSummaryDataRowQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ReportConsignmentSummaryDataRowQuery));
		}
	}
}
