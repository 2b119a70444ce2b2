/*
 * Typed dynamic query for ExportRunsheet rows, with an optional join alias for joins, a fixed
 * query name, and explicit casts that serialize the query to XML text and rebuild it from that
 * text through the EntitySpaces serialize helper.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay ("Query = {Parse()}")]
	public class ExportRunsheetQuery : esExportRunsheetQuery
	{
		public ExportRunsheetQuery()
		{ }
		
		public ExportRunsheetQuery(string joinAlias)
		{ 
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "ExportRunsheetQuery";
		}

		public static explicit operator string(ExportRunsheetQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator ExportRunsheetQuery(string query)
		{
			return (ExportRunsheetQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ExportRunsheetQuery));
		}
	}
}
