/*
 * GeoIpLookupQuery is the dynamic query type for GeoIpLookup; it reports its name as
 * "GeoIpLookupQuery" and turns into XML and back through explicit casts.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class GeoIpLookupQuery : esGeoIpLookupQuery
	{
		public GeoIpLookupQuery()
		{
		}
		
		public GeoIpLookupQuery(string joinAlias)
		{
			// The alias given here is the name this query takes when it is joined into another
			// query.
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "GeoIpLookupQuery";
		}
		
    #region Serialization    
    /// <summary>
    /// Serializes the object into an XML document using DynamicQueryContainer
    /// </summary>
    public static explicit operator string(GeoIpLookupQuery query)
    {
        return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
    }

    
    /// <summary>
    /// Deserializes an XML document using DynamicQueryContainer
    /// </summary>
    public static explicit operator GeoIpLookupQuery(string query)
    {
        // The XML has to describe a GeoIpLookupQuery, or casting the deserialized object fails.
        return (GeoIpLookupQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(GeoIpLookupQuery));
    }

    #endregion
		
	}
}
