/*
 * Query type for the WidgetQuoteWizard table. It can take a join alias for joins and, through
 * explicit casts, converts to and from an XML string with the EntitySpaces serialize helper, so a
 * query can round-trip as text.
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
	public class WidgetQuoteWizardQuery : esWidgetQuoteWizardQuery
	{
		public WidgetQuoteWizardQuery()
		{
		}
		
		public WidgetQuoteWizardQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "WidgetQuoteWizardQuery";
		}
	
		public static explicit operator string(WidgetQuoteWizardQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator WidgetQuoteWizardQuery(string query)
		{
			return (WidgetQuoteWizardQuery)
					esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(WidgetQuoteWizardQuery));
		}
	}
}
