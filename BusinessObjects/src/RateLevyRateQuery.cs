/*
 * Typed query over the RateLevyRate table, built on esRateLevyRateQuery. It adds a constructor
 * that sets a join alias and supplies the query name the base class asks for. Its explicit casts
 * turn a query into an XML string and rebuild a RateLevyRateQuery from such a string.
 */
using System;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using System.Xml.Serialization;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'RateLevyRate' table
	/// </summary>

	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class RateLevyRateQuery : esRateLevyRateQuery
	{
		public RateLevyRateQuery()
		{
		}
		
		public RateLevyRateQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "RateLevyRateQuery";
		}
		
		#region Explicit Operators
		
		public static explicit operator string(RateLevyRateQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml((EntitySpaces.DynamicQuery.esDynamicQuerySerializable) query);
		}
		
		public static explicit operator RateLevyRateQuery(string query)
		{
			return (RateLevyRateQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(RateLevyRateQuery));
		}
		
		#endregion
	}
}
