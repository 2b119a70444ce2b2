/*
 * Query for the DortanixInvoiceDetail table that can carry a join alias and can be cast to and
 * from an XML string.
 */
namespace BusinessObjects
{
	using System;
	using EntitySpaces.Interfaces;
	using DataAccess;
	using EntitySpaces.DynamicQuery;

	/// <summary>
	/// Encapsulates the 'DortanixInvoiceDetail' table
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class DortanixInvoiceDetailQuery : esDortanixInvoiceDetailQuery
	{
		public DortanixInvoiceDetailQuery()
		{

		}		
		
		public DortanixInvoiceDetailQuery(string joinAlias)
		{
			// The alias names this query when it is used in a join.
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "DortanixInvoiceDetailQuery";
		}

		public static explicit operator string(DortanixInvoiceDetailQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator DortanixInvoiceDetailQuery(string query)
		{
			// The XML is read back as this query type, the reverse of the string cast.
			return (DortanixInvoiceDetailQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(DortanixInvoiceDetailQuery));
		}
	}
}
