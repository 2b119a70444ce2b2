/*
 * Names the RouteTable dynamic query and converts it to and from XML strings through explicit
 * casts; the alias constructor lets it take part in joins.
 */
namespace BusinessObjects
{
	using System;
	using System.Diagnostics;
	using System.Xml.Serialization;
	
	using EntitySpaces.Interfaces;
	using EntitySpaces.Core;
	using EntitySpaces.DynamicQuery;
	
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class RouteTableQuery : esRouteTableQuery
	{
		public RouteTableQuery()
		{
		}

		public RouteTableQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return @"RouteTableQuery";
		}
		
		#region Operators
		public static explicit operator string(RouteTableQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator RouteTableQuery(string query)
		{
			// A direct cast, so XML that deserializes to another type raises InvalidCastException.
			return (RouteTableQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(RouteTableQuery));
		}
		#endregion
	}
}
