using System;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;

namespace BusinessObjects
{
	///<summary>
    ///This type is used as an input into the '<see cref="BusinessObjects.Invoice"/>.Query' property to customize the query.
    ///</summary>
    [Serializable]	
    [DebuggerDisplay("Query = {Parse()}")]	
	public class InvoiceQuery : esInvoiceQuery
	{
		/// <summary>
        /// Constructs a <see cref="InvoiceQuery"/> object.
        /// </summary>
		public InvoiceQuery() 
		{
		}
		
		/// <summary>
		/// Constructs a <see cref="InvoiceQuery"/> object in query mode with the given join alias.
		/// </summary>
		/// <param name="joinAlias">The join alias.</param>
		public InvoiceQuery(string joinAlias)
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
            return "InvoiceQuery";
        }
		
		/// <summary>
        /// Converts the query to a XML based string.
        /// </summary>
        /// <param name="query">The query.</param>
        /// <returns></returns>
		public static explicit operator string(InvoiceQuery query)
		{
			// Turns the query into XML text so it can be stored or sent and rebuilt later with the
			// opposite cast.
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		/// <summary>
        /// Converts a XML based string to <see cref="InvoiceQuery"/>.
        /// </summary>
        /// <param name="query">The query.</param>
        /// <returns></returns>
		public static explicit operator InvoiceQuery(string query)
		{
			// The text must be XML produced by the string cast of InvoiceQuery. Other text fails
			// to parse or fails the cast.
			return (InvoiceQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(InvoiceQuery));
		}
	}
}
