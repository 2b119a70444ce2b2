/*
 * Query class for the rate service level row table. It takes an optional join alias, and its
 * explicit operators serialize a query to XML text and deserialize such text back into this type.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;
using EntitySpaces.Core;

namespace BusinessObjects
{
    [Serializable]
    [DebuggerDisplay("Query = {Parse()}")]
	public class RateServiceLevelRowQuery : esRateServiceLevelRowQuery
	{
		public RateServiceLevelRowQuery()
		{
		}
	
        public RateServiceLevelRowQuery(string joinAlias)
        {
            // Sets es.JoinAlias so the query can be referenced by alias inside a join.
            this.es.JoinAlias = joinAlias;
        }
  
        protected override string GetQueryName()
        {
            return "RateServiceLevelRowQuery";
        }
   
        public static explicit operator string(RateServiceLevelRowQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        public static explicit operator RateServiceLevelRowQuery(string query)
        {
            // The XML must describe a RateServiceLevelRowQuery; the deserialized object is cast to
            // this type.
            return (RateServiceLevelRowQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(RateServiceLevelRowQuery));
        }
	}
}
