/*
 * Query for AddressPointHelper that can take a join alias and round-trip through an XML string, so
 * a query can be kept as text and rebuilt.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;

namespace BusinessObjects
{
    [Serializable]
    [DebuggerDisplay("Query = {Parse()}")]
	public class AddressPointHelperQuery : esAddressPointHelperQuery
    {
		public AddressPointHelperQuery()
		{
		}
		
		public AddressPointHelperQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "AddressPointHelperQuery";
		}

		public static explicit operator string(AddressPointHelperQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		/// <summary>
		/// Reverses the string conversion above. The cast throws if the helper returns an object of
		/// another type.
		/// </summary>
		public static explicit operator AddressPointHelperQuery(string query)
		{
			return (AddressPointHelperQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(AddressPointHelperQuery));
		}
    }
}
