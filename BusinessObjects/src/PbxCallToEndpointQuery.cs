/*
 * Dynamic query for PbxCallToEndpoint rows that can be given a join alias and converted to and
 * from XML through explicit string casts.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Data.SqlClient;
using EntitySpaces.DynamicQuery;
using System.Diagnostics;
using System.Xml.Serialization;

namespace BusinessObjects
{
	[Serializable,DebuggerDisplay("Query = {Parse()}")]
	public class PbxCallToEndpointQuery : esPbxCallToEndpointQuery
	{
		public PbxCallToEndpointQuery()
		{
		}
		
		public PbxCallToEndpointQuery(string joinAlias)
		{
			// The alias names this query's table when it is joined with another query.
			this.es.JoinAlias = joinAlias;
		}
		override protected string GetQueryName()
		{
              return "PbxCallToEndpointQuery";
		}
		

        #region Parameters Region

        #endregion

    #region String Properties

    #endregion
    /// <summary>
    /// Serializes the whole query to an XML string; the cast below rebuilds a
    /// PbxCallToEndpointQuery from such a string.
    /// </summary>
    static public explicit operator string(PbxCallToEndpointQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		static public explicit operator PbxCallToEndpointQuery(string query)
		{
			return (PbxCallToEndpointQuery) esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(PbxCallToEndpointQuery));
		}
			
	}
}
