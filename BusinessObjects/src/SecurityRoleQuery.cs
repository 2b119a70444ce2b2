/*
 * Query class for the role table; the alias constructor serves prefetch joins, and the explicit
 * string conversions turn a query into XML and back.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Diagnostics;


namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class SecurityRoleQuery : esSecurityRoleQuery
	{
		public SecurityRoleQuery() {  }
		
		/// <summary>
		/// The alias lets the same table appear more than once in one join.
		/// </summary>
		public SecurityRoleQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "SecurityRoleQuery";
		}
		
		public static explicit operator string(SecurityRoleQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator SecurityRoleQuery(string query)
		{
			return (SecurityRoleQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(SecurityRoleQuery));
		}
	}
}
