/*
 * Query type for AddressPointLink rows. It adds a join-alias constructor, a fixed query name, and
 * explicit casts to and from an XML string through the EntitySpaces SerializeHelper. This lets a
 * query be passed around as text and rebuilt as the same type.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;
using System.Xml.Serialization;

namespace BusinessObjects
{
	[DebuggerDisplay("Query = {Parse()}")]
	[Serializable()]
    public class AddressPointLinkQuery : esAddressPointLinkQuery
	{
		public AddressPointLinkQuery()
		{

		}

		public AddressPointLinkQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "AddressPointLinkQuery";
		}

		public static explicit operator string(AddressPointLinkQuery query)
		{
			return (string)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator AddressPointLinkQuery(string query)
		{
			return (AddressPointLinkQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(AddressPointLinkQuery));
		}
	}
}
