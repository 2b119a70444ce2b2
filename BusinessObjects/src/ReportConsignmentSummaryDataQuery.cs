/*
 * Typed query for consignment summary records that can take a join alias, reports a fixed query
 * name, and converts to XML text and back through explicit casts.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Interfaces;

using EntitySpaces.DynamicQuery;
namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class ReportConsignmentSummaryDataQuery : esReportConsignmentSummaryDataQuery
	{
		public ReportConsignmentSummaryDataQuery()
		{

		}

		public ReportConsignmentSummaryDataQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "ReportConsignmentSummaryDataQuery";
		}

		/// <summary>
		/// Casting a query to string yields its XML form, and casting that string back through the
		/// other operator rebuilds the query.
		/// </summary>
		public static explicit operator string(ReportConsignmentSummaryDataQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator ReportConsignmentSummaryDataQuery(string query)
		{
			return (ReportConsignmentSummaryDataQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ReportConsignmentSummaryDataQuery));
		}
	}
}
