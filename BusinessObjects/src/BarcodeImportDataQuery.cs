/*
 * Query object for barcode import data: it gives the EntitySpaces base its query name, can carry a
 * join alias for use in joins, and turns into XML text and back through SerializeHelper with
 * explicit casts.
 */
namespace BusinessObjects {
    using System;
    using System.Data.Common;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using EntitySpaces.Interfaces;
    using EntitySpaces.DynamicQuery;
    using System.Xml.Serialization;

	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class BarcodeImportDataQuery : esBarcodeImportDataQuery
	{
		public BarcodeImportDataQuery() : base()
		{
		}
		
		public BarcodeImportDataQuery(string joinAlias) : base()
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "BarcodeImportDataQuery";
		}
		
		public static explicit operator string(BarcodeImportDataQuery query)
		{
			return (string)SerializeHelper.ToXml(query);
		}	
		
		/// <summary>
		/// The XML must describe a BarcodeImportDataQuery, or the cast of the result fails.
		/// </summary>
		public static explicit operator BarcodeImportDataQuery(string query)
		{
			return (BarcodeImportDataQuery)SerializeHelper.FromXml(query, typeof(BarcodeImportDataQuery));
		}		
	}

}
