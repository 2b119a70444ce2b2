/*
 * Dynamic query for the additional-service table, with an optional join alias and explicit
 * conversions to and from an XML string through the EntitySpaces serialize helper, so a query can
 * be passed around as text and rebuilt.
 */
using System;
using System.Xml.Serialization;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class WidgetQuoteWizardAdditionalServiceQuery : esWidgetQuoteWizardAdditionalServiceQuery
	{
		public WidgetQuoteWizardAdditionalServiceQuery()
		{
		}
		
		/// <summary>
		/// The alias names this table when the query is joined with other queries.
		/// </summary>
		public WidgetQuoteWizardAdditionalServiceQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "WidgetQuoteWizardAdditionalServiceQuery";
		}
		
		#region Serialize/Deserialize

		/// <summary>
		/// Serializes into an XML string the JUST THIS Dynamic-Query.
		/// </summary>
		public static explicit operator string(WidgetQuoteWizardAdditionalServiceQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		/// <summary>
		/// Deserializes query into a Dynamic Query Object
		/// </summary>
		public static explicit operator WidgetQuoteWizardAdditionalServiceQuery(string query)
		{
			// The XML must describe a query of this type, since the result is cast to
			// WidgetQuoteWizardAdditionalServiceQuery.
			return (WidgetQuoteWizardAdditionalServiceQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(WidgetQuoteWizardAdditionalServiceQuery));
		}
		#endregion
	}
}
