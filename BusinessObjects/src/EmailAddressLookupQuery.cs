/*
 * Typed query for the EmailAddressLookup table, optionally under a join alias. It converts
 * explicitly to an XML string and back through esDynamicQuerySerializable.SerializeHelper, so a
 * query can be stored or sent as text and rebuilt.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable, System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class EmailAddressLookupQuery : esEmailAddressLookupQuery
	{
		public EmailAddressLookupQuery()
		{

		}
		
		public EmailAddressLookupQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "EmailAddressLookupQuery";
		}

		public static explicit operator string(EmailAddressLookupQuery query)
		{
			return (string)esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator EmailAddressLookupQuery(string query)
		{
			return (EmailAddressLookupQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(EmailAddressLookupQuery));
		}
	}

}
