/*
 * Query type for the Suburbs table that can be given a join alias, as the prefetch delegates do,
 * and can be converted to and from XML text through explicit casts.
 */
using System;
using System.Diagnostics;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class SuburbsQuery : esSuburbsQuery
	{
		public SuburbsQuery()
		{
		}

		public SuburbsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "SuburbsQuery";
		}
		
		#region Explicit Casting
		
		static public explicit operator string(SuburbsQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		/// <summary>
		/// The string must be XML of the form produced by the cast to string.
		/// </summary>
		static public explicit operator SuburbsQuery(string query)
		{
			return (SuburbsQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(SuburbsQuery));
		}

		#endregion		
	}
}
