/*
 * A typed dynamic query over the invoice detail links with an optional join alias. Its explicit
 * casts turn the query into XML text and back through the EntitySpaces serializer.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Diagnostics;
using System.Xml.Serialization;

namespace BusinessObjects
{
    [Serializable, DebuggerDisplay("Query = {Parse()}")]
    public class DortanixInvoiceDetailAuditConQuery : esDortanixInvoiceDetailAuditConQuery
    {
        public DortanixInvoiceDetailAuditConQuery()
        {

        }

        public DortanixInvoiceDetailAuditConQuery(string joinAlias)
        {
            this.es.JoinAlias = joinAlias;
        }

		protected override string GetQueryName()
		{
            return "DortanixInvoiceDetailAuditConQuery";
		}

		/// <summary>
		/// The cast back from a string expects XML produced by the cast above.
		/// </summary>
		public static explicit operator string(DortanixInvoiceDetailAuditConQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator DortanixInvoiceDetailAuditConQuery(string query)
		{
            return (DortanixInvoiceDetailAuditConQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(DortanixInvoiceDetailAuditConQuery));
		}

    }
}
