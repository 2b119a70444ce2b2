/*
 * Extends the generated query base for this table with a join-alias constructor, a fixed query
 * name, and explicit casts that turn a query into a string with SerializeHelper.ToXml and back
 * with SerializeHelper.FromXml.
 */
using System;
using System.Diagnostics;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class ExportFrameworkVisibleQuery : esExportFrameworkVisibleQuery
	{
		public ExportFrameworkVisibleQuery()
		{

		}		
		
		public ExportFrameworkVisibleQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "ExportFrameworkVisibleQuery";
		}

		public static explicit operator string(ExportFrameworkVisibleQuery query)
		{
			return SerializeHelper.ToXml(query);
		}

		public static explicit operator ExportFrameworkVisibleQuery(string query)
		{
			// If FromXml returns an object of another type, this cast throws InvalidCastException.
			return (ExportFrameworkVisibleQuery)SerializeHelper.FromXml(query, typeof(ExportFrameworkVisibleQuery));
		}
	}
}
