/*
 * Dynamic query for ticket notes: the alias constructor names it for joins, GetQueryName returns
 * its fixed name, and the two explicit casts turn a query into XML text and back through the
 * EntitySpaces serializer.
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
	public class CustomerServiceTicketNotesQuery : esCustomerServiceTicketNotesQuery
	{
		public CustomerServiceTicketNotesQuery()
		{
		}
		
		public CustomerServiceTicketNotesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "CustomerServiceTicketNotesQuery";
		}

		#region Explicit & Implicit Operators

		public static explicit operator string(CustomerServiceTicketNotesQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		/// <summary>
		/// Paired with the cast above, so (string)query followed by this cast yields a query of
		/// this type again.
		/// </summary>
		public static explicit operator CustomerServiceTicketNotesQuery(string query)
		{
			return (CustomerServiceTicketNotesQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(CustomerServiceTicketNotesQuery));
		}
			
		#endregion
	}
}
