/*
 * Typed query over the Rate table, built on esRateQuery. It adds a join-alias constructor and the
 * query name the base class needs. Its explicit casts serialise a query to XML text and
 * deserialise that text back into a RateQuery.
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
	/// Encapsulates the 'Rate' table
	/// </summary>

	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class RateQuery : esRateQuery
	{
		public RateQuery()
		{
		}
		
		public RateQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "RateQuery";
		}
		
		#region Explicit Operators
		
		public static explicit operator string(RateQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml((EntitySpaces.DynamicQuery.esDynamicQuerySerializable) query);
		}
		
		public static explicit operator RateQuery(string query)
		{
			return (RateQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(RateQuery));
		}
		
		#endregion
	}
}
