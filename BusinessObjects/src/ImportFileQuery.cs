/*
 * Names the dynamic query for ImportFile, can carry a join alias, and converts to and from XML
 * text through explicit casts that use the EntitySpaces serialize helper.
 */
using System;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;

namespace BusinessObjects
{	
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class ImportFileQuery : esImportFileQuery
	{
		public ImportFileQuery()
		{
		}
		
		/// <summary>
		/// The alias names this query when it is joined into another query.
		/// </summary>
		public ImportFileQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}	

		protected override string GetQueryName()
		{
			return "ImportFileQuery";
		}
		
		#region Explicit Conversion to String 
		public static explicit operator string(ImportFileQuery query)
		{
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator ImportFileQuery(string query)
		{
            return (ImportFileQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ImportFileQuery));
		}
		#endregion
    }
}
