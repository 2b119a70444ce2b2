/*
 * Query type for the WidgetQuoteWizardPrice table. It can take a join alias for use in joins and,
 * through explicit casts, converts to and from an XML string with the EntitySpaces serialize
 * helper, so a query can round-trip as text.
 */
using System;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class WidgetQuoteWizardPriceQuery : esWidgetQuoteWizardPriceQuery
	{
		public WidgetQuoteWizardPriceQuery()
		{
		}
		
		public WidgetQuoteWizardPriceQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "WidgetQuoteWizardPriceQuery";
		}
	
		public static explicit operator string(WidgetQuoteWizardPriceQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator WidgetQuoteWizardPriceQuery(string query)
		{
			return (WidgetQuoteWizardPriceQuery)
					esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(WidgetQuoteWizardPriceQuery));
		}
	}
}
