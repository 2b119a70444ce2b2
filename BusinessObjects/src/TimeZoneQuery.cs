/*
 * Typed dynamic query for TimeZone rows that can be given a join alias and turned into XML and
 * back by explicit casts.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class TimeZoneQuery : esTimeZoneQuery
	{
		public TimeZoneQuery()
		{
		}
		
		public TimeZoneQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "TimeZoneQuery";
		}

		/// <summary>
		/// Serializes the query to XML; the string-to-query cast below reads that XML back.
		/// </summary>
		static public explicit operator string(TimeZoneQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		static public explicit operator TimeZoneQuery (string query)
		{
			return (TimeZoneQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(TimeZoneQuery));
		}
	}
}
