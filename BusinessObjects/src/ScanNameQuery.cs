/*
 * Query type for ScanName: it carries a join alias when one is given and converts to and from XML
 * text through explicit string casts.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using BusinessObjects;

namespace BusinessObjects
{
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
    public class ScanNameQuery : esScanNameQuery
    {
        public ScanNameQuery() : base()
        {
 
        }
        
        public ScanNameQuery(string joinAlias)
        {
            this.es.JoinAlias = joinAlias;
        }

        protected override string GetQueryName()
        {
            return "ScanNameQuery";
        }

        #region Parameters

        #endregion

        #region Serialize Helpers
        /// <summary>
        /// Casting a query to string yields its XML form, and casting such a string back rebuilds a
        /// ScanNameQuery from it.
        /// </summary>
        public static explicit operator string(ScanNameQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        public static explicit operator ScanNameQuery(string query)
        {
            return (ScanNameQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ScanNameQuery));
        }
        #endregion

    }
}
