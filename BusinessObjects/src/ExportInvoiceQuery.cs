using System;
using System.Linq;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Dynamic query for ExportInvoice that can be turned to and from XML.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class ExportInvoiceQuery : esExportInvoiceQuery
	{
		#region Constructor
		public ExportInvoiceQuery()
		{
		}
 		
		public ExportInvoiceQuery(string joinAlias)
		{
			// Alias used when this query is joined with others.
			this.es.JoinAlias = joinAlias;
		}		
		#endregion
		
 		protected override string GetQueryName()
 		{
			return "ExportInvoiceQuery";
 		}
 		
		#region Explicit type conversions
		
		/// <summary>
		/// Allow an explicit conversion from this query to it's xml 
		/// definition. This allow an esQuery subclass to be used directly
		/// with ASP.NET <asp:ObjectDataSource /> without having to call .Parse()
		/// or something like that.
		/// </summary>
		/// <param name="query"></param>
		/// <returns></returns>
		public static explicit operator string(ExportInvoiceQuery query)
		{
			// The XML form can be passed around as a string and turned back into a query with the
			// reverse conversion.
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
 		
		public static explicit operator ExportInvoiceQuery(string query)
		{
			// The XML must describe an ExportInvoiceQuery, since the result is cast to that type.
			return (ExportInvoiceQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ExportInvoiceQuery));
		}

		#endregion
	}
}
