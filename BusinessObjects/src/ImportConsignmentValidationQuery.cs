/*
 * Query type for ImportConsignmentValidation, optionally created with a join alias. Its explicit
 * casts turn a query into XML text and back through the EntitySpaces serialize helper, so a query
 * can be passed around as a string.
 */
using System;
using System.Diagnostics;


using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;


namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class ImportConsignmentValidationQuery : esImportConsignmentValidationQuery
	{
		public ImportConsignmentValidationQuery()
		{
		}
		
		public ImportConsignmentValidationQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "ImportConsignmentValidationQuery";
		}

		public static explicit operator string(ImportConsignmentValidationQuery query)
		{
			return (string)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator ImportConsignmentValidationQuery(string query)
		{
			return (ImportConsignmentValidationQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ImportConsignmentValidationQuery));
		}

	}
}
