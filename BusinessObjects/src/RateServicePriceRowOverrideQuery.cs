/*
 * Builds queries over the RateServicePriceRowOverride table. A query can carry a join alias so it
 * can be joined to other queries. It can also be turned into an XML string and rebuilt from one
 * with the EntitySpaces serializer.
 */
using System;
using System.Diagnostics;
using System.Linq.Expressions;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
    [Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class RateServicePriceRowOverrideQuery : esRateServicePriceRowOverrideQuery
	{
		public RateServicePriceRowOverrideQuery()
			: base()
		{
		}

        /// <summary>
        /// The alias names this table's instance in a joined query, so two queries over tables with
        /// the same column names stay apart.
        /// </summary>
        public RateServicePriceRowOverrideQuery(string joinAlias)
            : base()
        {
            this.es.JoinAlias = joinAlias;
        }

        protected override string GetQueryName()
        {
            return "RateServicePriceRowOverrideQuery";
        }

		/// <summary>
		/// Turns the query into XML so that it can be stored or passed on as a plain string.
		/// </summary>
		public static explicit operator string(RateServicePriceRowOverrideQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		/// <summary>
		/// Rebuilds a query from XML produced by the string conversion above; the result is cast to
		/// this type.
		/// </summary>
		public static explicit operator RateServicePriceRowOverrideQuery(string query)
		{
			return (RateServicePriceRowOverrideQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(RateServicePriceRowOverrideQuery));
		}
		
	}
}
