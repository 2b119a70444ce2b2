/*
 * Dynamic query type for RateLevy entities. It offers a join-alias constructor, uses its class
 * name as the query name, and has explicit casts to and from XML text.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]

	public class RateLevyQuery : esRateLevyQuery
	{
		public RateLevyQuery()
		{
		}

		public RateLevyQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return nameof(RateLevyQuery);
		}

		#region explicit
		public static explicit operator string(RateLevyQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		/// <summary>
		/// Expects query XML such as the cast to string produces.
		/// </summary>
		public static explicit operator RateLevyQuery(string query)
		{
			return (RateLevyQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(RateLevyQuery));
		}
		#endregion
	}
}
