/*
 * A query type for the user table that fixes its query name, can take a join alias, and converts
 * to and from XML text through explicit casts.
 */
using System;
using System.Xml.Serialization;
using System.Diagnostics;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class AspNetUsersQuery : esAspNetUsersQuery
	{
		public AspNetUsersQuery()
		{
		}

		public AspNetUsersQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "AspNetUsersQuery";
		}

		public static explicit operator string(AspNetUsersQuery query)
		{
			return (esDynamicQuerySerializable.SerializeHelper.ToXml(query));
		}

		/// <summary>
		/// Casting from a string parses the XML back into a query of this type.
		/// </summary>
		public static explicit operator AspNetUsersQuery(string query)
		{
			return (AspNetUsersQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(AspNetUsersQuery));
		}
	}
}
