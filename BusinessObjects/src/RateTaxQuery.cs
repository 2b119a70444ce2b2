/*
 * Typed query for RateTax that can take a join alias, reports a fixed query name, and converts to
 * XML text and back through explicit casts.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Interfaces;

using EntitySpaces.DynamicQuery;
namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class RateTaxQuery : esRateTaxQuery
	{
		public RateTaxQuery()
		{

		}

		public RateTaxQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "RateTaxQuery";
		}

		/// <summary>
		/// Casting a query to string yields its XML form, and casting that string back rebuilds the
		/// query.
		/// </summary>
		public static explicit operator string(RateTaxQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator RateTaxQuery(string query)
		{
			return (RateTaxQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(RateTaxQuery));
		}
	}
}
