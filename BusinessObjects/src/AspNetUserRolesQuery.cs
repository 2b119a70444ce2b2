/*
 * Dynamic query for the user-role table that can carry a join alias. Explicit casts turn it into
 * XML text and back, so a query can be passed around as a string and rebuilt later.
 */
using System;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class AspNetUserRolesQuery : esAspNetUserRolesQuery
	{
		public AspNetUserRolesQuery()
		{

		}		
		
		public AspNetUserRolesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "AspNetUserRolesQuery";
		}

        public static explicit operator string(AspNetUserRolesQuery query)
        {
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        public static explicit operator AspNetUserRolesQuery(string query)
        {
            return (AspNetUserRolesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(AspNetUserRolesQuery));
        }

	}
}
