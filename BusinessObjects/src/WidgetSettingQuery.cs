/*
 * A typed dynamic query for WidgetSetting. The alias constructor sets the join alias, GetQueryName
 * supplies its name, and the two explicit casts turn a query into XML text and back through the
 * library's SerializeHelper.
 */
using DataAccess;
using System;
using BusinessObjects;

namespace BusinessObjects
{
    [Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class WidgetSettingQuery : esWidgetSettingQuery
	{
		public WidgetSettingQuery() : base()
		{
		}		
		public WidgetSettingQuery(string joinAlias)
		{
			base.es.JoinAlias = joinAlias;
		}
		protected override string GetQueryName() 
		{
			return "WidgetSettingQuery";
		} 
		public static explicit operator string(WidgetSettingQuery query) 
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		} 
		public static explicit operator WidgetSettingQuery(string query) 
		{
			return ((WidgetSettingQuery)(EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(WidgetSettingQuery))));
		}
	}
}
