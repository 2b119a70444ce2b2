 
/*
 * Builds the query type for ServicesSchedules. A query can carry a join alias. Explicit casts turn
 * a query into an XML string and back.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class ServicesSchedulesQuery : esServicesSchedulesQuery
	{
		public ServicesSchedulesQuery()
		{
		}
		
		public ServicesSchedulesQuery(string joinAlias)
		{
            // The alias names this query when it is joined with other queries.
            this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "ServicesSchedulesQuery";
		}
			
		#region explicit casting
		public static explicit operator string(ServicesSchedulesQuery query)
		{
			// The query becomes XML text that the reverse cast below can read back.
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator ServicesSchedulesQuery(string query)
		{
			// The string must be XML for this query type, such as the output of the cast above.
			return (ServicesSchedulesQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ServicesSchedulesQuery));
		}
		#endregion
	}
}
