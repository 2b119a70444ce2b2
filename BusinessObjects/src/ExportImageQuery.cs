/*
 * Extends the generated ExportImage query base with a join-alias constructor, the fixed name
 * "ExportImageQuery", and explicit casts to and from a string through SerializeHelper.ToXml and
 * FromXml.
 */
using System;
using System.Diagnostics;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class ExportImageQuery : esExportImageQuery
	{
		public ExportImageQuery()
		{

		}		
		
		public ExportImageQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "ExportImageQuery";
		}

		public static explicit operator string(ExportImageQuery query)
		{
			return SerializeHelper.ToXml(query);
		}

		public static explicit operator ExportImageQuery(string query)
		{
			// If FromXml returns an object of any other type, this cast throws.
			return (ExportImageQuery)SerializeHelper.FromXml(query, typeof(ExportImageQuery));
		}
	}
}
