/*
 * Query type for ServicesLog that can carry a join alias and can be turned to and from XML text
 * through explicit casts.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class ServicesLogQuery : esServicesLogQuery
	{
		public ServicesLogQuery()
		{
		}

		public ServicesLogQuery(string joinAlias)
		{
			// The alias names this query inside a join.
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "ServicesLogQuery";
		}

		public static explicit operator string(ServicesLogQuery query) 
		{
			// (string)query and (ServicesLogQuery)text round-trip a query through
			// SerializeHelper's XML.
			return (string)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		} 

		public static explicit operator ServicesLogQuery(string query)
		{
			return (ServicesLogQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ServicesLogQuery));
		}

	}
}
