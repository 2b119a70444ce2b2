/*
 * Defines the query type for WebserviceApiLog rows. The alias constructor sets the join alias for
 * joins, and the explicit casts turn a query into XML text and back through the library's
 * serialize helper, so a query can be stored or passed as a string.
 */
using System;
using System.Xml.Serialization;
using System.Diagnostics;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class WebserviceApiLogQuery : esWebserviceApiLogQuery
	{
		public WebserviceApiLogQuery()
		{
		}

		public WebserviceApiLogQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

        protected override string GetQueryName()
        {
            return "WebserviceApiLogQuery";
        }

		public static explicit operator string(WebserviceApiLogQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator WebserviceApiLogQuery(string query)
		{
			return (WebserviceApiLogQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(WebserviceApiLogQuery));
		}
	}
}
