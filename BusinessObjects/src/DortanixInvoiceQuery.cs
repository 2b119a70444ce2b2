/*
 * Query for the DortanixInvoice table with an optional join alias and explicit casts to and from
 * an XML string.
 */
namespace BusinessObjects
{
	using System;
	using EntitySpaces.Interfaces;
	using DataAccess;
	using EntitySpaces.DynamicQuery;

	/// <summary>
	/// Encapsulates the 'DortanixInvoice' table
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class DortanixInvoiceQuery : esDortanixInvoiceQuery
	{
		public DortanixInvoiceQuery()
		{

		}		
		
		public DortanixInvoiceQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			// The fixed name returned here identifies this query type.
			return "DortanixInvoiceQuery";
		}

		public static explicit operator string(DortanixInvoiceQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator DortanixInvoiceQuery(string query)
		{
			// Rebuilds the query from XML written by the string cast, typed as this class.
			return (DortanixInvoiceQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(DortanixInvoiceQuery));
		}
	}
}
