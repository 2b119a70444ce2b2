/*
 * Query class for SecurityValue that can take a join alias, reports its query name, and converts
 * to and from XML strings through explicit casts using SerializeHelper.
 */
using System;
using System.Diagnostics;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class SecurityValueQuery : esSecurityValueQuery
	{
		public SecurityValueQuery(){}

		/// <summary>
		/// The alias names this query when it is joined into another query.
		/// </summary>
		public SecurityValueQuery(string joinAlias)
		{
    		this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "SecurityValueQuery";
		}

		#region Serialize / Deserialize

		public static explicit operator string(SecurityValueQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator SecurityValueQuery(string query)
		{
			return (SecurityValueQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(SecurityValueQuery));
		}
		#endregion
	}
}
