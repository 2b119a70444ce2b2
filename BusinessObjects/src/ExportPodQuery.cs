/*
 * Query class for ExportPod rows. It adds a join-alias constructor and a fixed query name. Its two
 * explicit casts serialise the query to XML and back through SerializeHelper.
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
	public class ExportPodQuery : esExportPodQuery
	{
		#region ExportPodQuery Methods
		public ExportPodQuery()
			: base()
		{
		}

		public ExportPodQuery(string joinAlias)
			: base()
		{
			this.es.JoinAlias = joinAlias;
		}
        protected override string GetQueryName()
        {
            return "ExportPodQuery";
        }

        #endregion

        #region XML auto serialization

        public static explicit operator string(ExportPodQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        public static explicit operator ExportPodQuery(string query)
        {
            return (ExportPodQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ExportPodQuery));
        }
        #endregion
    }
}
