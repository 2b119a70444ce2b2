/*
 * Dynamic query over SecurityControl rows. The alias constructor lets the query join others under
 * a distinct name, as the prefetch delegate does, and the explicit conversions turn a query into
 * XML text and back.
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
	public class SecurityControlQuery : esSecurityControlQuery
	{
		#region Constructor
		public SecurityControlQuery()
		{
		}

		public SecurityControlQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		#endregion
	
		protected override string GetQueryName() { return "SecurityControlQuery"; }
		public static explicit operator string(SecurityControlQuery query) { return esDynamicQuerySerializable.SerializeHelper.ToXml(query); }
		public static explicit operator SecurityControlQuery(string query) { return (SecurityControlQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(SecurityControlQuery)); }
	
	}
}
