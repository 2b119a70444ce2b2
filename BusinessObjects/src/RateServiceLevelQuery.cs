/*
 * Query class for the rate service level table. It can take a join alias, and its explicit
 * operators convert a query to XML text and back to this type.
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
	public class RateServiceLevelQuery : esRateServiceLevelQuery
	{
		public RateServiceLevelQuery()
		{
		}
	
        public RateServiceLevelQuery(string joinAlias)
        {
            // Stores the alias in es.JoinAlias for use when this query is joined with others.
            this.es.JoinAlias = joinAlias;
        }
  
        protected override string GetQueryName()
        {
            return "RateServiceLevelQuery";
        }
   
        public static explicit operator string(RateServiceLevelQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        /// <summary>
        /// The XML must describe a RateServiceLevelQuery; the result is cast to this type.
        /// </summary>
        public static explicit operator RateServiceLevelQuery(string query)
        {
            return (RateServiceLevelQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(RateServiceLevelQuery));
        }
	}
}
