/*
 * Typed dynamic query over RunsheetMobileLog rows. The string constructor sets the alias used when
 * this query is joined. The explicit casts turn a query into XML text and back through the
 * serialize helper.
 */
using System;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class RunsheetMobileLogQuery : esRunsheetMobileLogQuery
	{
		public RunsheetMobileLogQuery()
		{
		}
		public RunsheetMobileLogQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		protected override string GetQueryName() { return "RunsheetMobileLogQuery"; }
		public static explicit operator string(RunsheetMobileLogQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		public static explicit operator RunsheetMobileLogQuery(string query)
		{
			return (RunsheetMobileLogQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(RunsheetMobileLogQuery));
		}
	}
}
