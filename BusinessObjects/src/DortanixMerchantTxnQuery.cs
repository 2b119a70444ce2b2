/*
 * Builds dynamic queries over DortanixMerchantTxn rows, and turns a query into an XML string and
 * back through explicit casts that use the inherited SerializeHelper.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
namespace BusinessObjects
{
    /// <summary>
    /// Dynamic query for DortanixMerchantTxn. It can be converted to and from XML through explicit
    /// casts.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("Query = {Parse()}")]
    public class DortanixMerchantTxnQuery : esDortanixMerchantTxnQuery
    {
        #region Constructors

        public DortanixMerchantTxnQuery()
        {
        }

        public DortanixMerchantTxnQuery(string joinAlias)
        {
            // The alias identifies this query when it is joined into another query.
            this.es.JoinAlias = joinAlias;
        }
        #endregion

        protected override string GetQueryName()
        {
            return "DortanixMerchantTxnQuery";
        }

        #region Serializer
        public static explicit operator string(DortanixMerchantTxnQuery query)
        {
            return DortanixMerchantTxnQuery.SerializeHelper.ToXml(query);
        }

        public static explicit operator DortanixMerchantTxnQuery(string query)
        {
            // The result of FromXml is cast to this type, so a result of any other type throws
            // InvalidCastException.
            return (DortanixMerchantTxnQuery)DortanixMerchantTxnQuery.SerializeHelper.FromXml(query, typeof(DortanixMerchantTxnQuery));
        }
        #endregion
    }


}
