/*
 * Defines the query type for GpsDevice. It can take a join alias and turns a query into XML text
 * and back with the EntitySpaces serialize helper.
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
	public class GpsDeviceQuery : esGpsDeviceQuery
	{
		public GpsDeviceQuery()
		{
		}

        // lets you give the query a join alias
        public GpsDeviceQuery(string joinAlias)
		{
			// The alias names this query's table within a join.
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
        {
            return "GpsDeviceQuery";
        }

        public static explicit operator string(GpsDeviceQuery query)
        {
            // Casting to string gives XML, and casting that XML back rebuilds a GpsDeviceQuery.
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        static public explicit operator GpsDeviceQuery(string query)
        {
			return (GpsDeviceQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(GpsDeviceQuery));
        }	
	}
}
