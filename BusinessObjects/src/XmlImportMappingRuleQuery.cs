/*
 * A typed dynamic query over XmlImportMappingRule that can take a join alias and can be converted
 * to and from an XML string through the framework's serializer.
 */
using System;
using System.Security;
using System.Security.AccessControl;
using System.Xml.Serialization;
using System.IO.Compression;
using System.Diagnostics;
using System.Data.SqlClient;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class XmlImportMappingRuleQuery : esXmlImportMappingRuleQuery
	{
		public XmlImportMappingRuleQuery()
		{			
		}

		/// <summary>
		/// The alias lets the same table appear more than once in a join, as the prefetch delegates
		/// require.
		/// </summary>
		public  XmlImportMappingRuleQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "XmlImportMappingRuleQuery";
		}
		
		/// <summary>
		/// Serializes the query's definition to XML text; the operator below reverses it.
		/// </summary>
		static public explicit operator string(XmlImportMappingRuleQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		static public explicit operator XmlImportMappingRuleQuery(string query)
		{
			return (XmlImportMappingRuleQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(XmlImportMappingRuleQuery));
		}
	}
}
