/*
 * Query class for RateSchedule rows. It can carry a join alias for use inside joins, and explicit
 * casts convert a query to and from its XML form through the EntitySpaces serialize helper, so a
 * query can be passed around as a string.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;


namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class RateScheduleQuery : esRateScheduleQuery
	{
		public RateScheduleQuery()
		{
			
		}
		
		public RateScheduleQuery(string joinAlias)
		{
			// The alias names this query when it is joined into another query.
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "RateScheduleQuery";
		}

		public static explicit operator string(RateScheduleQuery query)
		{
			return (esDynamicQuerySerializable.SerializeHelper.ToXml(query));
		}	
		
		public static explicit operator RateScheduleQuery(string query) 
		{
			return (RateScheduleQuery) esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(RateScheduleQuery));
		}
	}
}
