/*
 * Typed dynamic query for SmsSent rows. The alias constructor names the query for use in joins,
 * and the two explicit casts turn a query into XML text and back, so it can be passed as a string
 * and rebuilt.
 */
using System;
using System.Diagnostics;
using EntitySpaces.DynamicQuery;


	
namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class SmsSentQuery : esSmsSentQuery
	{
    	public SmsSentQuery()
		{
      	}

        public SmsSentQuery(string joinAlias)
		{
            this.es.JoinAlias = joinAlias;
        }

		protected override string GetQueryName()
		{
			return "SmsSentQuery";
		}
		
        public static explicit operator string(SmsSentQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        public static explicit operator SmsSentQuery(string query)
        {
            // The XML must describe an SmsSentQuery, because the result is cast to that type.
            return (SmsSentQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(SmsSentQuery));
        }
	}
}
