/*
 * Query for popup alert rules. The alias constructor lets it join under a given name, GetQueryName
 * returns a fixed name, and the explicit casts turn a query into XML text and back through the
 * EntitySpaces serialization helper, so it can travel as a string.
 */
namespace BusinessObjects
{
	using System; 
	using BusinessObjects.Data;
				
 
	using System.Data.SqlClient;
 
	using EntitySpaces.DynamicQuery;
	using System.Diagnostics;
	using System.Xml.Serialization;

	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public partial class PopupAlertRulesQuery : esPopupAlertRulesQuery
	{
		public PopupAlertRulesQuery() { }
		
		public PopupAlertRulesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "PopupAlertRulesQuery";
		}
		
		public static explicit operator string (PopupAlertRulesQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
 
		public static explicit operator PopupAlertRulesQuery (string query)
		{
			return (PopupAlertRulesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(PopupAlertRulesQuery));
		}
 
	}
}
