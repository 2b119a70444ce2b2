/*
 * Typed query for InvoiceDetail that can be given a join alias. Explicit casts turn a query into
 * XML text and back, so it can be passed around as a string and rebuilt later.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
    [Serializable]
    [DebuggerDisplay("Query = {Parse()}")]
    public class InvoiceDetailQuery : esInvoiceDetailQuery
    {
        public InvoiceDetailQuery()
        {
        }

        public InvoiceDetailQuery(string joinAlias)
        {
            this.es.JoinAlias = joinAlias;
        }
        protected override string GetQueryName()
        {
            return "InvoiceDetailQuery";
        }

        public static explicit operator string(InvoiceDetailQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        public static explicit operator InvoiceDetailQuery(string query)
        {
            // The FromXml result is cast to this type, so XML that describes another query type
            // throws here.
            return (InvoiceDetailQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(InvoiceDetailQuery));
        }
    }
}
