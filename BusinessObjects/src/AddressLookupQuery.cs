/*
 * Query type for AddressLookup that can take a join alias and be turned into XML text and back
 * through SerializeHelper using explicit casts.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class AddressLookupQuery : esAddressLookupQuery
	{
		public AddressLookupQuery()
		{

		}
		
		public AddressLookupQuery(string joinAlias)
		{
			// The alias names this query when it is joined to other queries.
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "AddressLookupQuery";
		}

		public static explicit operator string(AddressLookupQuery query)
		{
			return SerializeHelper.ToXml(query);
		}

		public static explicit operator AddressLookupQuery(string query)
		{
			return (AddressLookupQuery)SerializeHelper.FromXml(query, typeof(AddressLookupQuery));
		}

	}
}
