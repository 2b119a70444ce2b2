/*
 * Typed dynamic query over Runsheet rows. The string constructor sets the join alias. The explicit
 * casts convert the query to XML text and back through the serialize helper.
 */
using System;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class RunsheetQuery : esRunsheetQuery
	{
		public RunsheetQuery()
		{
		}
		public RunsheetQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		protected override string GetQueryName() { return "RunsheetQuery"; }
		public static explicit operator string(RunsheetQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		public static explicit operator RunsheetQuery(string query)
		{
			return (RunsheetQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(RunsheetQuery));
		}
	}
}
