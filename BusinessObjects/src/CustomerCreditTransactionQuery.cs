using System;
using System.Diagnostics;
using EntitySpaces.DynamicQuery;
using System.Data.Common;
using DataAccess;

namespace BusinessObjects
{	
	/// <summary>
	/// Encapsulates the 'CustomerCreditTransaction' table
	/// </summary>

	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class CustomerCreditTransactionQuery : esCustomerCreditTransactionQuery
	{
  
		public CustomerCreditTransactionQuery()
		{

		}		
		
		/// <summary>
		/// Creates a query under the given alias so it can be joined to other queries without
		/// column names clashing.
		/// </summary>
		public CustomerCreditTransactionQuery(string joinAlias)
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
            return "CustomerCreditTransactionQuery";
        }

		#endregion Overrides

		#region Static Query Serialize/DeSerialize
		/// <summary>
		/// Serializes the CustomerCreditTransactionQuery instance to an XML 
		/// string.
		/// </summary>
		public static explicit operator string(CustomerCreditTransactionQuery query)
		{
			// Explicit cast that turns the query into XML so it can be stored or sent and rebuilt
			// later.
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		/// <summary>
		/// Converts an XML File to a deserialized instance of the CustomerCreditTransactionQuery.
		/// </summary>
		public static explicit operator CustomerCreditTransactionQuery(string query)
		{
			// Explicit cast that rebuilds a query from XML written by the string cast; the result
			// is cast back to this type.
			return (CustomerCreditTransactionQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(CustomerCreditTransactionQuery));
		}
		#endregion Static Query Serialize/DeSerialize

  }
  
}
