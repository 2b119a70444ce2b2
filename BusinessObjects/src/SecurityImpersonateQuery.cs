/*
 * Dynamic query over SecurityImpersonate rows. The alias constructor lets the query join others
 * under a distinct name, and the explicit conversions serialize a query to XML text and rebuild it
 * from that text.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using System.Diagnostics;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class SecurityImpersonateQuery : esSecurityImpersonateQuery
	{
		#region Constructor
		public SecurityImpersonateQuery()
		{
		}

		public SecurityImpersonateQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		#endregion
	
		protected override string GetQueryName() { return "SecurityImpersonateQuery"; }
		public static explicit operator string(SecurityImpersonateQuery query) { return esDynamicQuerySerializable.SerializeHelper.ToXml(query); }
		public static explicit operator SecurityImpersonateQuery(string query) { return (SecurityImpersonateQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(SecurityImpersonateQuery)); }
	
	}
}
