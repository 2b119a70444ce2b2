/*
 * Query class for ExportOrder rows. The alias constructor names the query for joins, and
 * GetQueryName reports its name. The two explicit casts turn a query into XML text and back
 * through SerializeHelper, so (string)q and (ExportOrderQuery)xml round-trip.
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
	public class ExportOrderQuery : esExportOrderQuery
	{
		#region ExportOrderQuery Methods
		public ExportOrderQuery()
			: base()
		{
		}

		public ExportOrderQuery(string joinAlias)
			: base()
		{
			this.es.JoinAlias = joinAlias;
		}
        protected override string GetQueryName()
        {
            return "ExportOrderQuery";
        }

        #endregion

        #region XML auto serialization

        public static explicit operator string(ExportOrderQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        public static explicit operator ExportOrderQuery(string query)
        {
            return (ExportOrderQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ExportOrderQuery));
        }
        #endregion
    }
}
