/*
 * GeoInfoQuery is the dynamic query type for GeoInfo; it reports its name as "GeoInfoQuery" and
 * converts to and from XML through explicit casts.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class GeoInfoQuery : esGeoInfoQuery
	{
		public GeoInfoQuery()
		{
		}
		
		public GeoInfoQuery(string joinAlias)
		{
			// The alias set here is the name this query goes by when it is joined to another
			// query.
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "GeoInfoQuery";
		}
		
    #region Serialization    
    /// <summary>
    /// Serializes the object into an XML document using DynamicQueryContainer
    /// </summary>
    public static explicit operator string(GeoInfoQuery query)
    {
        return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
    }

    
    /// <summary>
    /// Deserializes an XML document using DynamicQueryContainer
    /// </summary>
    public static explicit operator GeoInfoQuery(string query)
    {
        // The XML must describe a GeoInfoQuery, or the cast of the returned object fails.
        return (GeoInfoQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(GeoInfoQuery));
    }

    #endregion
		
	}
}
