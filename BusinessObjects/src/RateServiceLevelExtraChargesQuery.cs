/*
 * Query class for the extra charges table. It can take a join alias, and its explicit operators
 * turn a query into XML text and back, so a built query can be passed around as a string and
 * restored as the same type.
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
	public class RateServiceLevelExtraChargesQuery : esRateServiceLevelExtraChargesQuery
	{
		public RateServiceLevelExtraChargesQuery()
		{
		}
	
        /// <summary>
        /// Sets es.JoinAlias so this query can be referred to by that alias when it is joined with
        /// other queries.
        /// </summary>
        public RateServiceLevelExtraChargesQuery(string joinAlias)
        {
            this.es.JoinAlias = joinAlias;
        }
  
        protected override string GetQueryName()
        {
            return "RateServiceLevelExtraChargesQuery";
        }
   
        public static explicit operator string(RateServiceLevelExtraChargesQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        public static explicit operator RateServiceLevelExtraChargesQuery(string query)
        {
            // The XML must describe a query of this type; the deserialized result is cast back to
            // it.
            return (RateServiceLevelExtraChargesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(RateServiceLevelExtraChargesQuery));
        }
	}
}
