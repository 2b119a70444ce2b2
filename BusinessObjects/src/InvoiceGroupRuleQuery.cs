using System;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;

namespace BusinessObjects
{
	///<summary>
    ///This type is used as an input into the '<see cref="BusinessObjects.InvoiceGroupRule"/>.Query' property to customize the query.
    ///</summary>
    [Serializable]	
    [DebuggerDisplay("Query = {Parse()}")]	
	public class InvoiceGroupRuleQuery : esInvoiceGroupRuleQuery
	{
		/// <summary>
        /// Constructs a <see cref="InvoiceGroupRuleQuery"/> object.
        /// </summary>
		public InvoiceGroupRuleQuery() 
		{
		}
		
		/// <summary>
		/// Constructs a <see cref="InvoiceGroupRuleQuery"/> object in query mode with the given join alias.
		/// </summary>
		/// <param name="joinAlias">The join alias.</param>
		public InvoiceGroupRuleQuery(string joinAlias)
		{
			// The alias lets this query be joined with others without column name clashes.
			this.es.JoinAlias = joinAlias;
		}

        /// <summary>
        /// Gets the name of the query.
        /// </summary>
        /// <returns></returns>
        protected override string GetQueryName()
        {
            // This name identifies the query type to EntitySpaces.
            return "InvoiceGroupRuleQuery";
        }
		
		/// <summary>
        /// Converts the query to a XML based string.
        /// </summary>
        /// <param name="query">The query.</param>
        /// <returns></returns>
		public static explicit operator string(InvoiceGroupRuleQuery query)
		{
			// Turns the query into XML text so it can be stored or sent and rebuilt later with the
			// opposite cast.
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		/// <summary>
        /// Converts a XML based string to <see cref="InvoiceGroupRuleQuery"/>.
        /// </summary>
        /// <param name="query">The query.</param>
        /// <returns></returns>
		public static explicit operator InvoiceGroupRuleQuery(string query)
		{
			// The text must be XML produced by the string cast of this same query type. Other text
			// fails to parse or fails the cast.
			return (InvoiceGroupRuleQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(InvoiceGroupRuleQuery));
		}
	}
}
