/*
 * Dynamic query type for GpsUnknownLogs rows: it reports its query name to the EntitySpaces query
 * engine, can be given a join alias when used in joins, and round-trips through XML text with
 * explicit casts to and from string.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class GpsUnknownLogsQuery : esGpsUnknownLogsQuery
	{
		public GpsUnknownLogsQuery() : base()
		{
		}
		
		public GpsUnknownLogsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "GpsUnknownLogsQuery";
		}
		
		public static explicit operator string(GpsUnknownLogsQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator GpsUnknownLogsQuery(string query)
		{
			return (GpsUnknownLogsQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(GpsUnknownLogsQuery));
		}		
	}
}
