/*
 * Builds queries for RateServiceRouteSuburbOverride rows, optionally under a join alias, and
 * converts them to and from XML strings through the base serialization helper.
 */
using System;
using System.Data.SqlTypes;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class RateServiceRouteSuburbOverrideQuery : esRateServiceRouteSuburbOverrideQuery
	{
		public RateServiceRouteSuburbOverrideQuery()
			: base()
		{
		}

		/// <summary>
		/// Stores the alias that names this query when it is joined with another.
		/// </summary>
		public RateServiceRouteSuburbOverrideQuery(string joinAlias)
		{
			es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "RateServiceRouteSuburbOverrideQuery";
		}

		public static explicit operator string(RateServiceRouteSuburbOverrideQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		/// <summary>
		/// Reverses the string cast; the direct cast throws if the helper returns a different type.
		/// </summary>
		public static explicit operator RateServiceRouteSuburbOverrideQuery(string query)
		{
			return (RateServiceRouteSuburbOverrideQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(RateServiceRouteSuburbOverrideQuery));
		}

	}
}
