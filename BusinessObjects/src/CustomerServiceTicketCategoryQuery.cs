using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


namespace BusinessObjects
{
	/// <summary>
	/// Dynamic query for categories; the alias constructor is used when it is joined into another
	/// query, as in prefetch.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class CustomerServiceTicketCategoryQuery : esCustomerServiceTicketCategoryQuery
	{
		public CustomerServiceTicketCategoryQuery()
		{
		
		}
	
		public CustomerServiceTicketCategoryQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;			
		}
						
		protected override string GetQueryName()
		{
			return "CustomerServiceTicketCategoryQuery";
		}
		
		#region Explicit Type Conversions
		
		// These are to simplify the serialization/deserialization process
		// when using the web services. These methods are automatically
		// called to convert the object to a 'string' and vice versa
	
		static public explicit operator string(CustomerServiceTicketCategoryQuery query)
		{
			// Explicit casts convert the query to and from XML text, so it can pass through web
			// services as a string.
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		static public explicit operator CustomerServiceTicketCategoryQuery(string query)
		{
			return (CustomerServiceTicketCategoryQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(CustomerServiceTicketCategoryQuery));
		}
				
		#endregion
	}
	
	
}
