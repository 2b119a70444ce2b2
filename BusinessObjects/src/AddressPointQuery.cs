/*
 * Query type for AddressPoint rows. It adds a join-alias constructor, a fixed query name, and
 * explicit casts to and from an XML string through the EntitySpaces SerializeHelper. This lets a
 * query be carried as text and turned back into an AddressPointQuery.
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
    public class AddressPointQuery : esAddressPointQuery
	{
		public AddressPointQuery()
		{

		}

		public AddressPointQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "AddressPointQuery";
		}

		public static explicit operator string(AddressPointQuery query)
		{
			return (string)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator AddressPointQuery(string query)
		{
			return (AddressPointQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(AddressPointQuery));
		}
	}
}
