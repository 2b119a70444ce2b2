/*
 * Builds queries against the lookup table; the alias constructor lets a query take part in joins,
 * and the explicit string conversions turn a query into XML and back.
 */
using System;
using DataAccess;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]

	public class ClientConDescLookupQuery : esClientConDescLookupQuery
	{
		public ClientConDescLookupQuery()
		{

		}		
		
		public ClientConDescLookupQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "ClientConDescLookupQuery";
		}

		public static explicit operator string(ClientConDescLookupQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator ClientConDescLookupQuery(string query)
		{
			return (ClientConDescLookupQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ClientConDescLookupQuery));
		}

	}
}
