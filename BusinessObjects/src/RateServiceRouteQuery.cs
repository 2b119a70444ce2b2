/*
 * Query type for RateServiceRoute. The second constructor sets a join alias, and the explicit
 * casts turn a query into XML text and back with the EntitySpaces serialize helper.
 */
using System;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class RateServiceRouteQuery : esRateServiceRouteQuery
	{	
		public RateServiceRouteQuery()
		{

		}

		public RateServiceRouteQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "RateServiceRouteQuery";
		}

		public static explicit operator string(RateServiceRouteQuery query)
		{
			return (string)esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator RateServiceRouteQuery(string query)
		{
			return (RateServiceRouteQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(RateServiceRouteQuery));
		}
	}
}
