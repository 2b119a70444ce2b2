/*
 * Defines the dynamic query type for UserPasswordReset rows. It names itself
 * "UserPasswordResetQuery", can carry a join alias for joined queries, and converts to and from an
 * XML string through explicit casts that use the EntitySpaces serialize helper.
 */
using System;
using System.Diagnostics;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]	
	public class UserPasswordResetQuery : esUserPasswordResetQuery
	{
		
		public UserPasswordResetQuery()
		{
		}
		
		public UserPasswordResetQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;	
		}
		
		
		protected override string GetQueryName()
		{
			return "UserPasswordResetQuery";
		}
		
		public static explicit operator string(UserPasswordResetQuery query)
		{
			return (string)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		/// <summary>
		/// The string must be XML as made by the string cast above, and it is read back as this
		/// query type.
		/// </summary>
		public static explicit operator UserPasswordResetQuery(string query)
		{
			return (UserPasswordResetQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(UserPasswordResetQuery));
		}		
			
	}
}
