using System;
using System.Diagnostics;
using EntitySpaces.DynamicQuery;
using System.Data.Common;
using DataAccess;

namespace BusinessObjects
{	
	/// <summary>
	/// Encapsulates the 'CustomerCreditBalance' table
	/// </summary>

	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class CustomerCreditBalanceQuery : esCustomerCreditBalanceQuery
	{
  
		/// <summary>
		/// Creates a query with no join alias, for use as the root query of a load.
		/// </summary>
		public CustomerCreditBalanceQuery()
		{

		}		
		
		/// <summary>
		/// Creates a query under the given alias so it can be joined to other queries without
		/// column names clashing.
		/// </summary>
		public CustomerCreditBalanceQuery(string joinAlias)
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
            return "CustomerCreditBalanceQuery";
        }

		#endregion Overrides

		#region Static Query Serialize/DeSerialize
		/// <summary>
		/// Serializes the CustomerCreditBalanceQuery instance to an XML 
		/// string.
		/// </summary>
		public static explicit operator string(CustomerCreditBalanceQuery query)
		{
			// Explicit cast that turns the query into XML so it can be stored or sent and rebuilt
			// later.
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		/// <summary>
		/// Converts an XML File to a deserialized instance of the CustomerCreditBalanceQuery.
		/// </summary>
		public static explicit operator CustomerCreditBalanceQuery(string query)
		{
			// Explicit cast that rebuilds a query from XML written by the string cast; the result
			// is cast back to this type.
			return (CustomerCreditBalanceQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(CustomerCreditBalanceQuery));
		}
		#endregion Static Query Serialize/DeSerialize

  }
  
}
