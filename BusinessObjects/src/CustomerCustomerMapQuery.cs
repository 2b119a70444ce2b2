using System;
using System.Diagnostics;
using EntitySpaces.DynamicQuery;
using System.Data.Common;
using DataAccess;

namespace BusinessObjects
{	
	/// <summary>
	/// Encapsulates the 'CustomerCustomerMap' table
	/// </summary>

	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class CustomerCustomerMapQuery : esCustomerCustomerMapQuery
	{
  
		public CustomerCustomerMapQuery()
		{

		}		
		
		/// <summary>
		/// Creates a query under the given alias so it can be joined to other queries without
		/// column names clashing.
		/// </summary>
		public CustomerCustomerMapQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		#region Overrides
        /// <summary>
        /// Must be overridden to return information about the physical database
        /// table/view that this generated code controls. It is used internally
        /// to build the SQL
        /// </summary>
        /// <returns>A string value of the underlying physical db object</returns>
        protected override string GetQueryName()
        {
            // Name EntitySpaces uses for this query object when it builds the SQL.
            return "CustomerCustomerMapQuery";
        }

		#endregion Overrides

		#region Static Query Serialize/DeSerialize
		/// <summary>
		/// Serializes the CustomerCustomerMapQuery instance to an XML 
		/// string.
		/// </summary>
		public static explicit operator string(CustomerCustomerMapQuery query)
		{
			// Explicit cast that turns the query into XML so it can be stored or sent and rebuilt
			// later.
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		/// <summary>
		/// Converts an XML File to a deserialized instance of the CustomerCustomerMapQuery.
		/// </summary>
		public static explicit operator CustomerCustomerMapQuery(string query)
		{
			// Rebuilds a query from XML written by the string cast; the result is cast back to
			// this type.
			return (CustomerCustomerMapQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(CustomerCustomerMapQuery));
		}
		#endregion Static Query Serialize/DeSerialize

  }
  
}
