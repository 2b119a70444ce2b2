/*
 * Query class for ExportOrderStatusUpdate rows. The alias constructor lets the query take part in
 * joins, and GetQueryName gives its name. The explicit casts convert a query to XML text and
 * rebuild it from that text through SerializeHelper.
 */
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class ExportOrderStatusUpdateQuery : esExportOrderStatusUpdateQuery
	{
		#region ExportOrderStatusUpdateQuery Methods
		public ExportOrderStatusUpdateQuery()
			: base()
		{
		}

		/// <summary>
		/// Sets the alias this query goes by when joined with other queries.
		/// </summary>
		public ExportOrderStatusUpdateQuery(string joinAlias)
			: base()
		{
			this.es.JoinAlias = joinAlias;
		}
        protected override string GetQueryName()
        {
            return "ExportOrderStatusUpdateQuery";
        }

        #endregion

        #region XML auto serialization

        public static explicit operator string(ExportOrderStatusUpdateQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        public static explicit operator ExportOrderStatusUpdateQuery(string query)
        {
            return (ExportOrderStatusUpdateQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ExportOrderStatusUpdateQuery));
        }
        #endregion
    }
}
