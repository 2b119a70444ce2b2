/*
 * Typed query for RateServiceType that can carry a join alias. Explicit casts turn it into XML
 * text and back, so a query can be stored as a string and rebuilt.
 */
using System;
using System.Diagnostics;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class RateServiceTypeQuery : esRateServiceTypeQuery
	{
		public RateServiceTypeQuery()
		{
			
		}

		public RateServiceTypeQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "RateServiceTypeQuery";
		}

		public static explicit operator string(RateServiceTypeQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		/// <summary>
		/// Casting the XML back yields a RateServiceTypeQuery instance, not just the base query
		/// type.
		/// </summary>
		public static explicit operator RateServiceTypeQuery(string query)
		{
			return (RateServiceTypeQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(RateServiceTypeQuery));
		}
	}
}
