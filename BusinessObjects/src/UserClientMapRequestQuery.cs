/*
 * Query type for UserClientMapRequest rows. The string constructor sets the alias used when this
 * query takes part in a join. The explicit conversions serialize a query to XML text and back
 * through SerializeHelper, so a query can be passed around as a string.
 */
using System;
using System.Xml.Serialization;
using System.Diagnostics;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class UserClientMapRequestQuery : esUserClientMapRequestQuery
	{
		public UserClientMapRequestQuery()
		{
		}
		
		public UserClientMapRequestQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "UserClientMapRequestQuery";
		}

		public static explicit operator string(UserClientMapRequestQuery query)
		{
			return (string)SerializeHelper.ToXml(query);
		}

		public static explicit operator UserClientMapRequestQuery(string query)
		{		
			return (UserClientMapRequestQuery)SerializeHelper.FromXml(query, typeof(UserClientMapRequestQuery));
		}
	}
}
