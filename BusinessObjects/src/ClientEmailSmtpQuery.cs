/*
 * Query class for the client SMTP table. Passing an alias prepares it for use in a join. The
 * explicit conversions serialize the query to XML text and parse it back into this type.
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
    public class ClientEmailSmtpQuery : esClientEmailSmtpQuery
    {
    
	
		public ClientEmailSmtpQuery() : base()
		{
		}
	
		public ClientEmailSmtpQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		override protected string GetQueryName()
		{
			return "ClientEmailSmtpQuery";
		}
		
		#region Parameters
		#endregion

		public static explicit operator string(ClientEmailSmtpQuery query)
		{
			return (string)esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator ClientEmailSmtpQuery(string query)
		{
			return (ClientEmailSmtpQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ClientEmailSmtpQuery));
		}

	}
	
}
