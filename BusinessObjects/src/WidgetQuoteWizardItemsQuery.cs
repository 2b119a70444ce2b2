/*
 * Builds dynamic queries over WidgetQuoteWizardItems. It can take a join alias, and its explicit
 * conversions turn a query into XML text and back.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class WidgetQuoteWizardItemsQuery : esWidgetQuoteWizardItemsQuery
	{
    public WidgetQuoteWizardItemsQuery()
		{

		}
		
		public WidgetQuoteWizardItemsQuery(string joinAlias)
		{
			// The alias names this query's table when it is joined into another query.
			this.es.JoinAlias = joinAlias;
		}

        protected override string GetQueryName()
        {
            return "WidgetQuoteWizardItemsQuery";
        }


        public static explicit operator string(WidgetQuoteWizardItemsQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        public static explicit operator WidgetQuoteWizardItemsQuery(string query)
        {
            // Rebuilds a query from XML made by the string conversion above.
            return (WidgetQuoteWizardItemsQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(WidgetQuoteWizardItemsQuery));
        }
    }
}
