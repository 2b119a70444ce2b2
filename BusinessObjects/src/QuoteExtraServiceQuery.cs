/*
 * Query class for the QuoteExtraService table, with an optional join alias. Its explicit string
 * conversions serialize a query to XML and rebuild one from that XML, so queries can be passed
 * around as text.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class QuoteExtraServiceQuery : esQuoteExtraServiceQuery
	{
		public QuoteExtraServiceQuery()
		{ }

		public QuoteExtraServiceQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "QuoteExtraServiceQuery";
		}

		/// <summary>
		/// The XML this produces is what the reverse conversion below reads back.
		/// </summary>
		public static explicit operator string(QuoteExtraServiceQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator QuoteExtraServiceQuery(string query)
		{
			return (QuoteExtraServiceQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(QuoteExtraServiceQuery));
		}
	}
}
