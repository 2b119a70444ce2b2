/*
 * Dynamic query type for GpsReading rows: it reports its query name to the EntitySpaces query
 * engine, can be given a join alias for use in joins, and converts to and from XML text through
 * explicit string casts.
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
	public class GpsReadingQuery : esGpsReadingQuery
	{
		public GpsReadingQuery() : base()
		{
		}
		
		public GpsReadingQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "GpsReadingQuery";
		}
		
		public static explicit operator string(GpsReadingQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator GpsReadingQuery(string query)
		{
			return (GpsReadingQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(GpsReadingQuery));
		}		
	}
}
