using System;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Query type for price rows; the string casts below turn a query into XML and back.
	/// </summary>
	[Serializable]
    [DebuggerDisplay("Query = {Parse()}")]
	public class RateServicePriceQuery : esRateServicePriceQuery
	{
		public RateServicePriceQuery()
			: base()
		{
		}

		/// <summary>
		/// The alias names this query within joins, such as the prefetch delegate on
		/// RateServicePrice.
		/// </summary>
		public RateServicePriceQuery(string joinAlias)
			: base()
		{
			this.es.JoinAlias = joinAlias;
		}

		#region Ad Hoc Query Implementation

        protected override string GetQueryName()
        {
            return "RateServicePriceQuery";
        }

		/// <summary>
		/// Converts from esRateServicePriceQuery to a query that can be serialized with Xml and watched in the Locals Window.
		/// </summary>
		public static explicit operator string(RateServicePriceQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		/// <summary>
		/// Converts from Xml (see query visualizer) to an esRateServicePriceQuery
		/// </summary>
		public static explicit operator RateServicePriceQuery(string query)
		{
			// Throws if the XML does not describe a RateServicePriceQuery.
			return (RateServicePriceQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(RateServicePriceQuery));
		}

		#endregion
	}
}
