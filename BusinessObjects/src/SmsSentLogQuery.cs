/*
 * Typed dynamic query for SmsSentLog rows. The alias constructor names the query for use in joins,
 * and the two explicit casts turn a query into XML text and back, so a query can travel as a
 * string and be rebuilt.
 */
using System;
using System.Diagnostics;
using EntitySpaces.DynamicQuery;


	
namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class SmsSentLogQuery : esSmsSentLogQuery
	{
    	public SmsSentLogQuery()
		{
      	}

        public SmsSentLogQuery(string joinAlias)
		{
            this.es.JoinAlias = joinAlias;
        }

		protected override string GetQueryName()
		{
			return "SmsSentLogQuery";
		}
		
        public static explicit operator string(SmsSentLogQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        /// <summary>
        /// The XML must describe an SmsSentLogQuery, because the result is cast to that type.
        /// </summary>
        public static explicit operator SmsSentLogQuery(string query)
        {
            return (SmsSentLogQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(SmsSentLogQuery));
        }
	}
}
