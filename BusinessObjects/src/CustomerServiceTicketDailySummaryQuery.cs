using System;
using System.Linq;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Diagnostics;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class CustomerServiceTicketDailySummaryQuery : esCustomerServiceTicketDailySummaryQuery
	{
        public CustomerServiceTicketDailySummaryQuery()
		{

		}

		public CustomerServiceTicketDailySummaryQuery(string joinAlias)
		{
			// The alias names this query when it is joined to other queries.
			this.es.JoinAlias = joinAlias;
		}
		protected override string GetQueryName()
		{
			return "CustomerServiceTicketDailySummaryQuery";
		}
		
		#region Explict Conversion methods allow this query to be serialized and used in a web services.

		/// <summary>
		/// For casting a string to this object type for passing in a dynamic query via a web service.
		/// </summary>
		/// <param name="query"></param>
		public static explicit operator string(CustomerServiceTicketDailySummaryQuery query)
		{
			// The query is written as XML so it can be sent as a string to a web service.
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		/// <summary>
		/// For explicitly converting a string query from a web method to a query object for use if a dynamic query was passed in.
		/// </summary>
		/// <param name="query"></param>
		public static explicit operator CustomerServiceTicketDailySummaryQuery(string query)
		{
			// This reverses the string cast. The XML must describe this query type, or the cast to
			// it fails.
			return (CustomerServiceTicketDailySummaryQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(CustomerServiceTicketDailySummaryQuery));
		}

		#endregion
	}
	
}
