using System;
using BusinessObjects;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
    [Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class ReportExportRuleQuery : esReportExportRuleQuery
	{
		public ReportExportRuleQuery()
		{
		}

		/// <summary>
		/// The join alias names this query when it is used in a join with other queries.
		/// </summary>
		public ReportExportRuleQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		
		protected override string GetQueryName()
		{
			return "ReportExportRuleQuery";
		}

		#region Operators
		  /// <summary>
		  /// Converts to the XML representation of the query.
		  /// </summary>
		  /// <param name="query">The query to convert.</param>
		  /// <returns>An XML string.</returns>
		public static explicit operator string(ReportExportRuleQuery query)
		{
			// The XML form lets a query be passed around as a string and rebuilt by the matching
			// explicit cast.
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		  /// <summary>
		  /// Converts a string XML representation back into a ReportExportRuleQuery.
		  /// </summary>
		  /// <param name="query">The XML string.</param>
		  /// <returns>A ReportExportRuleQuery</returns>
		public static explicit operator ReportExportRuleQuery(string query)
		{
            // The XML must have been made for ReportExportRuleQuery, since it is cast straight to
            // that type.
            return (ReportExportRuleQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ReportExportRuleQuery));
		}
		#endregion
	}
}
