/*
 * Query class for route stops that can carry a join alias and convert to and from XML text, so a
 * query can be passed around as a string.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using BusinessObjects;
using DataAccess;
namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")] 
	public class LinehaulRouteStopQuery : esLinehaulRouteStopQuery
	{
		public LinehaulRouteStopQuery()
		{
	
		}
		
		public LinehaulRouteStopQuery(string joinAlias)
		{
			// The alias names this table when the query is used in a join.
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "LinehaulRouteStopQuery";
		}
		
		/// <summary>
		/// Explicit casts to and from string use the EntitySpaces XML serializer; the reverse cast
		/// gives back a LinehaulRouteStopQuery.
		/// </summary>
		public static explicit operator string(LinehaulRouteStopQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator LinehaulRouteStopQuery(string query)
		{
			return (LinehaulRouteStopQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(LinehaulRouteStopQuery));
		}
	    
	}
}
