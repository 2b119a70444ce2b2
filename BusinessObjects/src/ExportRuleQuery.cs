/*
 * Typed dynamic query for ExportRule rows: an optional join alias for use in joins, a fixed query
 * name, and explicit casts that turn a query into XML text and back through the EntitySpaces
 * serialize helper.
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
	public class ExportRuleQuery : esExportRuleQuery
	{
		public ExportRuleQuery()
		{ }
		
		public ExportRuleQuery(string joinAlias)
		{ 
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "ExportRuleQuery";
		}

		public static explicit operator string(ExportRuleQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator ExportRuleQuery(string query)
		{
			return (ExportRuleQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ExportRuleQuery));
		}
	}
}
