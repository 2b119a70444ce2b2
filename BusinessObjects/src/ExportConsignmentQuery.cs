/*
 * Wraps the generated base query with a join-alias constructor, a fixed query name and explicit
 * casts between the query and XML text, so a query can be kept as a string and rebuilt from it
 * with FromXml.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class ExportConsignmentQuery : esExportConsignmentQuery
	{
		public ExportConsignmentQuery()
		{
		}
		
		public ExportConsignmentQuery(string joinAlias)
		{
			// Records the alias this query is joined under.
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "ExportConsignmentQuery";
		}

		// Serialization Methods
		public static explicit operator string(ExportConsignmentQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml((esDynamicQuerySerializable)query);
		}

		public static explicit operator ExportConsignmentQuery(string query)
		{
			return (ExportConsignmentQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ExportConsignmentQuery));
		}
	}
}
