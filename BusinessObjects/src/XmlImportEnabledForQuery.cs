/*
 * A typed dynamic query for XmlImportEnabledFor. The alias constructor sets the join alias,
 * GetQueryName supplies its name, and the two explicit casts turn a query into XML text and back
 * through the library's SerializeHelper.
 */
using DataAccess;
using System;
using BusinessObjects;

namespace BusinessObjects
{
    [Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class XmlImportEnabledForQuery : esXmlImportEnabledForQuery
	{
		public XmlImportEnabledForQuery() : base()
		{
		}		
		public XmlImportEnabledForQuery(string joinAlias)
		{
			base.es.JoinAlias = joinAlias;
		}
		protected override string GetQueryName() 
		{
			return "XmlImportEnabledForQuery";
		} 
		public static explicit operator string(XmlImportEnabledForQuery query) 
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		} 
		public static explicit operator XmlImportEnabledForQuery(string query) 
		{
			return ((XmlImportEnabledForQuery)(EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(XmlImportEnabledForQuery))));
		}
	}
}
