/*
 * Query for the DortanixInvoiceDetailAuditModule table that can take a join alias and can be
 * turned into an XML string and back through explicit casts.
 */
namespace BusinessObjects
{
	using System;
	using EntitySpaces.Interfaces;
	using DataAccess;
	using EntitySpaces.DynamicQuery;

	/// <summary>
	/// Encapsulates the 'DortanixInvoiceDetailAuditModule' table
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class DortanixInvoiceDetailAuditModuleQuery : esDortanixInvoiceDetailAuditModuleQuery
	{
		public DortanixInvoiceDetailAuditModuleQuery()
		{

		}		
		
		public DortanixInvoiceDetailAuditModuleQuery(string joinAlias)
		{
			// The alias is the name this query goes by when it is joined into another query.
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "DortanixInvoiceDetailAuditModuleQuery";
		}

		public static explicit operator string(DortanixInvoiceDetailAuditModuleQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator DortanixInvoiceDetailAuditModuleQuery(string query)
		{
			// Rebuilds the query from XML such as the string cast writes, typing the result as
			// this class.
			return (DortanixInvoiceDetailAuditModuleQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(DortanixInvoiceDetailAuditModuleQuery));
		}
	}
}
