/*
 * Builds the UserWorkloadLink query in the same way, with an optional join alias and the fixed
 * name UserWorkloadLinkQuery. It has explicit casts to and from an XML string through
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
	public class UserWorkloadLinkQuery : esUserWorkloadLinkQuery
	{
		public UserWorkloadLinkQuery()
		{
		}

		public UserWorkloadLinkQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

	    protected override string GetQueryName()
        {
            return "UserWorkloadLinkQuery";
        }
		
		/// <summary>
		/// Turns the XML made by the string cast below back into a UserWorkloadLinkQuery.
		/// </summary>
		public static explicit operator UserWorkloadLinkQuery(string query)
		{
			return (UserWorkloadLinkQuery)SerializeHelper.FromXml(query, typeof(UserWorkloadLinkQuery));
		}

		public static explicit operator string(UserWorkloadLinkQuery query)
		{
			return SerializeHelper.ToXml(query);
		}
	}
}
