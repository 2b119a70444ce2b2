using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Diagnostics;

namespace BusinessObjects
{
	/// <summary>
	/// Dynamic query for SuburbOverride; it can round-trip through XML.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class SuburbOverrideQuery : esSuburbOverrideQuery
	{
		public SuburbOverrideQuery()
		{
		}

		/// <summary>
		/// The alias names this query when it is joined into another query.
		/// </summary>
		public SuburbOverrideQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "SuburbOverrideQuery";
		}

		/// <summary>
		///	Serializes the current query to a string and returns the string.
		/// </summary>
		public static explicit operator string(SuburbOverrideQuery query)
		{
			// Explicit casts to and from a string convert the query through XML serialization.
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		/// <summary>
		///	Deserializes a string to an SuburbOverrideQuery query.
		/// </summary>
		public static explicit operator SuburbOverrideQuery(string query)
		{
			return (SuburbOverrideQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(SuburbOverrideQuery));
		}
	}
}
