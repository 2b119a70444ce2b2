/*
 * Query type for RateServiceRouteLinks. The second constructor sets a join alias, and the two
 * explicit casts turn a query into XML text with the EntitySpaces serialize helper and back.
 */
using System;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class RateServiceRouteLinksQuery : esRateServiceRouteLinksQuery
	{	
		public RateServiceRouteLinksQuery()
		{

		}

		public RateServiceRouteLinksQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "RateServiceRouteLinksQuery";
		}

		/// <summary>
		/// Text made here can be cast back into a query with the operator below.
		/// </summary>
		public static explicit operator string(RateServiceRouteLinksQuery query)
		{
			return (string)esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator RateServiceRouteLinksQuery(string query)
		{
			return (RateServiceRouteLinksQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(RateServiceRouteLinksQuery));
		}
	}
}
