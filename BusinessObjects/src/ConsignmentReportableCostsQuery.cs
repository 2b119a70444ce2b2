/*
 * Extends the reportable costs query base with a constructor that sets a join alias and a fixed
 * query name. It also adds two explicit casts that convert a query to XML text and back through
 * the EntitySpaces serialize helper, so a query can be passed around as a string.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using System.Diagnostics;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class ConsignmentReportableCostsQuery : esConsignmentReportableCostsQuery
	{
		public ConsignmentReportableCostsQuery()
		{
		}
		
		public ConsignmentReportableCostsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "ConsignmentReportableCostsQuery";
		}

		public static explicit operator string(ConsignmentReportableCostsQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator ConsignmentReportableCostsQuery(string query)
		{
			return (ConsignmentReportableCostsQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ConsignmentReportableCostsQuery));
		}
	}
}
