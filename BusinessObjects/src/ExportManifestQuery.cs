/*
 * Typed dynamic query for ExportManifest. An optional join alias names the query in joins. The
 * explicit conversions turn a query into XML text and back through the EntitySpaces serializer, so
 * a query can travel as a string and be rebuilt as an ExportManifestQuery.
 */
using System;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using System.Diagnostics;
namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class ExportManifestQuery : esExportManifestQuery
	{

		public ExportManifestQuery()
		{
		}

		public ExportManifestQuery(string joinAlias)
		{
            this.es.JoinAlias = joinAlias;
		}
		
        protected override string GetQueryName()
        {
            return "ExportManifestQuery";
        }
        
		public static explicit operator string(ExportManifestQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator ExportManifestQuery(string query)
		{
			return (ExportManifestQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ExportManifestQuery));
		}
	}
}
