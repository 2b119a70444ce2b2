/*
 * Typed dynamic query for ExportScan rows: an optional join alias, a fixed query name, and
 * explicit casts that serialize the query to XML text and back through the EntitySpaces serialize
 * helper.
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
	public class ExportScanQuery : esExportScanQuery
	{
		public ExportScanQuery()
		{ }
		
		public ExportScanQuery(string joinAlias)
		{ 
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "ExportScanQuery";
		}

		public static explicit operator string(ExportScanQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator ExportScanQuery(string query)
		{
			return (ExportScanQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ExportScanQuery));
		}
	}
}
