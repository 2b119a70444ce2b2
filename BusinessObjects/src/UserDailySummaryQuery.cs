/*
 * Defines the dynamic query type for UserDailySummary rows. It reports its name as
 * "UserDailySummaryQuery", can carry a join alias for use in joined queries, and converts to and
 * from an XML string through explicit casts that use the EntitySpaces serialize helper.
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
	public class UserDailySummaryQuery : esUserDailySummaryQuery
	{
		
		public UserDailySummaryQuery()
		{
		}
		
		public UserDailySummaryQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;	
		}
		
		
		protected override string GetQueryName()
		{
			return "UserDailySummaryQuery";
		}
		
		public static explicit operator string(UserDailySummaryQuery query)
		{
			return (string)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		/// <summary>
		/// The string must be XML as made by the string cast above, and it is read back as this
		/// query type.
		/// </summary>
		public static explicit operator UserDailySummaryQuery(string query)
		{
			return (UserDailySummaryQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(UserDailySummaryQuery));
		}		
			
	}
}
