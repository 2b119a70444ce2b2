/*
 * Typed query over CustomerServiceTicketWorked rows. The string constructor sets an alias used
 * when the query takes part in joins. The explicit casts turn a query into XML text and back
 * through SerializeHelper, so a query can be kept as a string and rebuilt later.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class CustomerServiceTicketWorkedQuery : esCustomerServiceTicketWorkedQuery
	{
		#region "Constructors"

		public CustomerServiceTicketWorkedQuery()
		{

		}

		public CustomerServiceTicketWorkedQuery(string joinAlias)
		{

			this.es.JoinAlias = joinAlias;
		}

		#endregion "Constructors"

		#region "Base Overrides"

		protected override string GetQueryName()
		{
			return "CustomerServiceTicketWorkedQuery";
		}

		#endregion "Base Overrides"

		#region "TypeConverters"

		public static explicit operator string(CustomerServiceTicketWorkedQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		/// <summary>
		/// Expects XML produced by the opposite cast and rebuilds a query of this type from it.
		/// </summary>
		public static explicit operator CustomerServiceTicketWorkedQuery(string query)
		{
			return (CustomerServiceTicketWorkedQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(CustomerServiceTicketWorkedQuery));
		}

		#endregion "TypeConverters"
	}
}
