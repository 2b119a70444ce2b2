/*
 * Typed dynamic query over HelpModule rows. The alias constructor names the query for joins, and
 * the explicit string casts turn a query into EntitySpaces XML and rebuild it from that text.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class HelpModuleQuery : esHelpModuleQuery
	{
		public HelpModuleQuery()
		{
		}
		public HelpModuleQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName() { return "HelpModuleQuery"; }

		public static explicit operator string (HelpModuleQuery query)
		{
			// The XML produced here is the input that the reverse cast expects.
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		public static explicit operator HelpModuleQuery (string query)
		{
			return (HelpModuleQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(HelpModuleQuery));
		}
	}
}
