/*
 * Wraps the generated base query for this table: the alias constructor sets es.JoinAlias,
 * GetQueryName returns a fixed name, and two explicit casts serialize the query to XML and read it
 * back.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class ExportCustomerServiceTicketNotesQuery : esExportCustomerServiceTicketNotesQuery
	{
		public ExportCustomerServiceTicketNotesQuery()
		{
		}
		
		public ExportCustomerServiceTicketNotesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "ExportCustomerServiceTicketNotesQuery";
		}

		// Serialization Methods
		public static explicit operator string(ExportCustomerServiceTicketNotesQuery query)
		{
			// The cast to esDynamicQuerySerializable gives ToXml the serializable view of this
			// query that it takes.
			return esDynamicQuerySerializable.SerializeHelper.ToXml((esDynamicQuerySerializable)query);
		}

		public static explicit operator ExportCustomerServiceTicketNotesQuery(string query)
		{
			return (ExportCustomerServiceTicketNotesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ExportCustomerServiceTicketNotesQuery));
		}
	}
}
