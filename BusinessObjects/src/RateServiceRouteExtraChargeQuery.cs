/*
 * Query type for this table, with a constructor that sets a join alias and explicit casts that
 * turn a query into XML text and back through the serialize helper.
 */
using System;
using System.Xml.Serialization;
using System.Diagnostics;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class RateServiceRouteExtraChargeQuery : esRateServiceRouteExtraChargeQuery
	{
		
		public RateServiceRouteExtraChargeQuery()
		{ 
			
		}

		public RateServiceRouteExtraChargeQuery(string joinAlias)
		{ 
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "RateServiceRouteExtraChargeQuery";
		}
		
		
		public static explicit operator string(RateServiceRouteExtraChargeQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator RateServiceRouteExtraChargeQuery(string query)
		{
			// The text must be XML that the helper can read back as this query type, since the
			// result is cast to it.
			return (RateServiceRouteExtraChargeQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(RateServiceRouteExtraChargeQuery));
	
		 }
	}
}
