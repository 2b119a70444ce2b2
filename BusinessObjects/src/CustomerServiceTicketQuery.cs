/*
 * Dynamic query for tickets: the alias constructor names it for joins, GetQueryName returns its
 * fixed name, and the explicit casts turn a query into XML text and back through the EntitySpaces
 * serializer.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.DynamicQuery;
using DataAccess;
namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class CustomerServiceTicketQuery : esCustomerServiceTicketQuery
	{
		public CustomerServiceTicketQuery()
		{
		}
		
		/// <summary>
		/// The alias lets this query be joined with other queries and referred to by that name.
		/// </summary>
		public CustomerServiceTicketQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "CustomerServiceTicketQuery";
		}

		#region Explicit & Implicit Operators

		public static explicit operator string(CustomerServiceTicketQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator CustomerServiceTicketQuery(string query)
		{
			return (CustomerServiceTicketQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(CustomerServiceTicketQuery));
		}
			
		#endregion
	}
}
