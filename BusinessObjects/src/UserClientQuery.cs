/*
 * Query type for UserClient rows. It has an alias constructor for joins and explicit conversions
 * that turn a query into XML text and back through SerializeHelper.
 */
using System;
using System.Xml.Serialization;
using System.Diagnostics;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class UserClientQuery : esUserClientQuery
	{
		public UserClientQuery()
		{
		}
		
		public UserClientQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "UserClientQuery";
		}

		public static explicit operator string(UserClientQuery query)
		{
			return (string)SerializeHelper.ToXml(query);
		}

		public static explicit operator UserClientQuery(string query)
		{		
			return (UserClientQuery)SerializeHelper.FromXml(query, typeof(UserClientQuery));
		}
	}
}
