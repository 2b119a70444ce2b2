/*
 * Query for AddressPointCustomerHistory that can carry a join alias. It converts to and from an
 * XML string through the EntitySpaces serialize helper, so a built query can be stored or passed
 * as text and rebuilt later.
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
	public class AddressPointCustomerHistoryQuery : esAddressPointCustomerHistoryQuery
    {
		public AddressPointCustomerHistoryQuery()
		{
		}
		
		/// <summary>
		/// The alias names this query when it is joined with another query.
		/// </summary>
		public AddressPointCustomerHistoryQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "AddressPointCustomerHistoryQuery";
		}

		public static explicit operator string(AddressPointCustomerHistoryQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator AddressPointCustomerHistoryQuery(string query)
		{
			return (AddressPointCustomerHistoryQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(AddressPointCustomerHistoryQuery));
		}
    }
}
