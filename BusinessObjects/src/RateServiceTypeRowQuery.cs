/*
 * Typed query for RateServiceTypeRow that can take a join alias. Explicit casts turn it into XML
 * text and back, letting a query travel as a string and be rebuilt as this type.
 */
using System;
using System.Diagnostics;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class RateServiceTypeRowQuery : esRateServiceTypeRowQuery
	{
		public RateServiceTypeRowQuery()
		{
			
		}

		/// <summary>
		/// Sets the alias used when this query is joined to another.
		/// </summary>
		public RateServiceTypeRowQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "RateServiceTypeRowQuery";
		}

		public static explicit operator string(RateServiceTypeRowQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator RateServiceTypeRowQuery(string query)
		{
			return (RateServiceTypeRowQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(RateServiceTypeRowQuery));
		}
	}
}
