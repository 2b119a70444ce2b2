using System;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Query type for Country. The join-alias constructor is used by prefetch delegates.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class CountryQuery : esCountryQuery
	{
		public CountryQuery()
		{

		}
	   
		public CountryQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		protected override string GetQueryName()
		{
			
			// Name reported by this query class.
			return "CountryQuery";

		}
		#region Serializer
		/// <summary>
		/// Allows the query to be seralized without causing an error.
		/// Save this string to a file, then use the casting operator
		/// to get the query back again.
		/// </summary>
		/// <param name="query"></param>
		/// <returns></returns>
		static public explicit operator string(CountryQuery query)
		{
			// Produces XML that the matching explicit cast back to CountryQuery can read, so a
			// query can be stored as a string and rebuilt.
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		/// <summary>
		/// Pass in the contents of what was serialized above to get your
		/// query back and use it normally.
		/// </summary>
		/// <param name="query"></param>
		/// <returns></returns>
		static public explicit operator CountryQuery(string query)
		{
			return (CountryQuery)(esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(CountryQuery)));
		}
		#endregion
		
	}
}
