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
	/// Dynamic query for ExportLog that can be turned to and from XML.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class ExportLogQuery : esExportLogQuery
	{
		#region Constructor
		public ExportLogQuery()
		{
		}
 		
		public ExportLogQuery(string joinAlias)
		{
			// Alias used when this query is joined with others.
			this.es.JoinAlias = joinAlias;
		}		
		#endregion
		
 		protected override string GetQueryName()
 		{
			return "ExportLogQuery";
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
		public static explicit operator string(ExportLogQuery query)
		{
			// The XML form can be passed as a string and turned back into a query with the reverse
			// conversion.
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
 		
		public static explicit operator ExportLogQuery(string query)
		{
			// The XML must describe an ExportLogQuery, since the result is cast to that type.
			return (ExportLogQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ExportLogQuery));
		}

		#endregion
	}
}
