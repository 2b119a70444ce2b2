/*
 * Defines the query type for RouteTableTimes rows: a constructor that sets a join alias, a fixed
 * query name, and explicit conversions that write a query to an XML string and rebuild one from
 * it.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;

namespace BusinessObjects
{
	[Serializable, DebuggerDisplay("Query = {Parse()}")]	
	public class RouteTableTimesQuery : esRouteTableTimesQuery
	{
		public RouteTableTimesQuery()
		{

		}
		
		public RouteTableTimesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "RouteTableTimesQuery";
		}
			
		#region Comparison Operators
		public static explicit operator string(RouteTableTimesQuery query)
		{
			return ((esDynamicQuerySerializable.SerializeHelper.ToXml(query)));
		}

		/// <summary>
		/// Reverses the string conversion; the cast throws InvalidCastException if the deserialized
		/// object is not a RouteTableTimesQuery.
		/// </summary>
		public static explicit operator RouteTableTimesQuery(string query)
		{
			return ((RouteTableTimesQuery)(object)(esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(RouteTableTimesQuery))));
		}
		#endregion
	}
}
