/*
 * Query type for PopupAlertRules rows. It reports the name PopupAlertRulesQuery, can hold a join
 * alias, and turns to and from XML text through explicit string casts that use the EntitySpaces
 * serialize helper.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;





namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public partial class PopupAlertRulesQuery : esPopupAlertRulesQuery
	{
		public PopupAlertRulesQuery()
		{
		}
		
		public PopupAlertRulesQuery(string joinAlias)
		{
			// Stores the alias used when this query is joined with another.
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "PopupAlertRulesQuery";
		}			

		public static explicit operator string(PopupAlertRulesQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}	
		
		public static explicit operator PopupAlertRulesQuery(string query)
		{
			return (PopupAlertRulesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(PopupAlertRulesQuery));
		}		
		
	}
}
