/*
 * Same shape for Trace: a dynamic query type that can carry a join alias and can be turned into
 * XML text and rebuilt from it by explicit casts.
 */
using System;
using DataAccess;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class TraceQuery : esTraceQuery
	{
		public TraceQuery()
		{

		}
		
		public TraceQuery(string joinAlias)
		{
			// The alias names this query's table when it is joined into another query.
			this.es.JoinAlias = joinAlias;
		}
		protected override string GetQueryName()
		{
			return "TraceQuery";
		}
		
		#region String Formatter

		public static explicit operator string(TraceQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator TraceQuery(string query)
		{
			return (TraceQuery)(esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(TraceQuery)));
		}

		#endregion
	}
}
