using System;
using System.Xml.Serialization;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class ExportPopQuery : esExportPopQuery
	{
		public ExportPopQuery() { }
		public ExportPopQuery(string joinAlias) { this.es.JoinAlias = joinAlias; }

		protected override String GetQueryName() { return "ExportPopQuery"; }

		/// <summary>
		/// The conversions in both directions go through the EntitySpaces XML serialiser. The
		/// string form is what LoadFromSql passes back as an esQueryType.SQL query.
		/// </summary>
		public static explicit operator string(ExportPopQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator ExportPopQuery(string query)
		{
			return (ExportPopQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ExportPopQuery));
		}
	}
}
