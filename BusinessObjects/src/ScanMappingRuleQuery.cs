/*
 * Builds EntitySpaces dynamic queries over ScanMappingRule and converts them to and from XML
 * through explicit casts, so a query can be passed around as text.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class ScanMappingRuleQuery : esScanMappingRuleQuery
	{
		public ScanMappingRuleQuery()
		{
		}
		
		/// <summary>
		/// The alias names this query when it is joined to another one.
		/// </summary>
		public ScanMappingRuleQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "ScanMappingRuleQuery";
		}
		
		#region Parameters
		
		#endregion
		
		#region Serialization
		
		public static explicit operator string(ScanMappingRuleQuery query)
		{
			return (esDynamicQuerySerializable.SerializeHelper.ToXml(query));
		}
		
		/// <summary>
		/// Rebuilds a query from the XML made by the string cast.
		/// </summary>
		public static explicit operator ScanMappingRuleQuery(string query)
		{
			return ((ScanMappingRuleQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ScanMappingRuleQuery)));
		}
		
		#endregion
	}	
}
