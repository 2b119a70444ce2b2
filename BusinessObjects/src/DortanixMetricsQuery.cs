/*
 * Builds dynamic queries over DortanixMetrics rows, and converts a query to an XML string and back
 * through explicit casts that use the inherited SerializeHelper.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
namespace BusinessObjects
{
    /// <summary>
    /// Dynamic query for DortanixMetrics, with explicit XML string casts.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("Query = {Parse()}")]
    public class DortanixMetricsQuery : esDortanixMetricsQuery
    {
        #region Constructors

        public DortanixMetricsQuery()
        {
        }

        public DortanixMetricsQuery(string joinAlias)
        {
            // The alias names this query when another query joins it.
            this.es.JoinAlias = joinAlias;
        }
        #endregion

        protected override string GetQueryName()
        {
            return "DortanixMetricsQuery";
        }

        #region Serializer
        public static explicit operator string(DortanixMetricsQuery query)
        {
            return DortanixMetricsQuery.SerializeHelper.ToXml(query);
        }

        public static explicit operator DortanixMetricsQuery(string query)
        {
            // FromXml's result is cast to this type; any other type throws InvalidCastException.
            return (DortanixMetricsQuery)DortanixMetricsQuery.SerializeHelper.FromXml(query, typeof(DortanixMetricsQuery));
        }
        #endregion
    }


}
