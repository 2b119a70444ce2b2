/*
 * Extends the generated UserSetting query base with a join-alias constructor and a fixed query
 * name. It also adds explicit casts that turn a query into an XML string and back through
 * SerializeHelper.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using BusinessObjects;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class UserSettingQuery : esUserSettingQuery
	{
		public UserSettingQuery()
		{
		}

		public UserSettingQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

	    protected override string GetQueryName()
        {
            return "UserSettingQuery";
        }
		
		/// <summary>
		/// The reverse of the string cast below: (string)q gives XML, and casting that XML back
		/// gives a UserSettingQuery again.
		/// </summary>
		public static explicit operator UserSettingQuery(string query)
		{
			return (UserSettingQuery)SerializeHelper.FromXml(query, typeof(UserSettingQuery));
		}

		public static explicit operator string(UserSettingQuery query)
		{
			return SerializeHelper.ToXml(query);
		}
	}
}
