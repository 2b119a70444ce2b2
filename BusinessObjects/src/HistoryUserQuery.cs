/*
 * Typed dynamic query over HistoryUser rows. The alias constructor names the query for joins, and
 * the explicit string casts serialize the query to EntitySpaces XML and rebuild it from that text.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class HistoryUserQuery : esHistoryUserQuery
	{
		public HistoryUserQuery()
		{
		}
		public HistoryUserQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName() { return "HistoryUserQuery"; }

		public static explicit operator string (HistoryUserQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		public static explicit operator HistoryUserQuery (string query)
		{
			return (HistoryUserQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(HistoryUserQuery));
		}
	}
}
