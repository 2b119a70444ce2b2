/*
 * Typed query for InvoiceExportExtraFields with an optional join alias. Explicit casts turn a
 * query into XML text and back, so it can be passed around as a string and rebuilt later.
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
    public class InvoiceExportExtraFieldsQuery : esInvoiceExportExtraFieldsQuery
    {
        public InvoiceExportExtraFieldsQuery()
        {
        }

        public InvoiceExportExtraFieldsQuery(string joinAlias)
        {
            this.es.JoinAlias = joinAlias;
        }
        protected override string GetQueryName()
        {
            return "InvoiceExportExtraFieldsQuery";
        }

        public static explicit operator string(InvoiceExportExtraFieldsQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        public static explicit operator InvoiceExportExtraFieldsQuery(string query)
        {
            // The FromXml result is cast to this type, so XML that describes another query type
            // throws here.
            return (InvoiceExportExtraFieldsQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(InvoiceExportExtraFieldsQuery));
        }
    }
}
