/*
 * Query class for the client e-mail SMTP mapping table. The alias constructor is used when the
 * query takes part in a join, as the prefetch delegate does. The explicit conversions turn a query
 * into XML text and rebuild it from that text.
 */
#region Using directives

using System;
using System.Xml.Serialization;
using EntitySpaces.DynamicQuery;

#endregion

namespace BusinessObjects
{
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
    public class ClientEmailSmtpMapQuery : esClientEmailSmtpMapQuery
    {
    
	
		public ClientEmailSmtpMapQuery() : base()
		{
		}
	
		public ClientEmailSmtpMapQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		override protected string GetQueryName()
		{
			return "ClientEmailSmtpMapQuery";
		}
		
		#region Parameters
		#endregion

		public static explicit operator string(ClientEmailSmtpMapQuery query)
		{
			return (string)esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator ClientEmailSmtpMapQuery(string query)
		{
			return (ClientEmailSmtpMapQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ClientEmailSmtpMapQuery));
		}

	}
	
}
