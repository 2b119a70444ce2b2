/*
 * Defines the query type for GpsDailyBandwidth. It can take an alias for joins and converts a
 * query to XML text and back with the EntitySpaces serialize helper.
 */
namespace BusinessObjects
{
	using System;
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
	using System.Xml.Serialization;

	using EntitySpaces.DynamicQuery;
	using EntitySpaces.Core;

	using DataAccess;

	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class GpsDailyBandwidthQuery : esGpsDailyBandwidthQuery
	{
		public GpsDailyBandwidthQuery()
		{
		}

        // lets you give the query a join alias
        public GpsDailyBandwidthQuery(string joinAlias)
		{
			// The alias names this query's table when it takes part in a join.
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
        {
            return "GpsDailyBandwidthQuery";
        }

        public static explicit operator string(GpsDailyBandwidthQuery query)
        {
            // Round trip: casting a query to string gives XML, and casting that XML back rebuilds
            // a GpsDailyBandwidthQuery from it.
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        static public explicit operator GpsDailyBandwidthQuery(string query)
        {
			return (GpsDailyBandwidthQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(GpsDailyBandwidthQuery));
        }	
	}
}
