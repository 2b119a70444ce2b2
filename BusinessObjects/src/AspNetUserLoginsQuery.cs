using System;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Dynamic query for user logins that can be turned into XML and back.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class AspNetUserLoginsQuery : esAspNetUserLoginsQuery
	{
		public AspNetUserLoginsQuery()
		{

		}		
		
		public AspNetUserLoginsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "AspNetUserLoginsQuery";
		}

        /// <summary>
        /// Turns the query into XML so it can be stored or passed as a string.
        /// </summary>
        public static explicit operator string(AspNetUserLoginsQuery query)
        {
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        /// <summary>
        /// Rebuilds a query from XML made by the string conversion above.
        /// </summary>
        public static explicit operator AspNetUserLoginsQuery(string query)
        {
            return (AspNetUserLoginsQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(AspNetUserLoginsQuery));
        }

	}
}
