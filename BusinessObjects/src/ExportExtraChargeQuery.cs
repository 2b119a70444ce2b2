/*
 * Builds dynamic queries on the export extra charge table, can carry a join alias, and converts
 * queries to and from XML text through explicit casts.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class ExportExtraChargeQuery : esExportExtraChargeQuery
	{
		public ExportExtraChargeQuery()
		{
		}
		
		public ExportExtraChargeQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "ExportExtraChargeQuery";
		}
		

		#region Cast Methods		
		public static explicit operator string(ExportExtraChargeQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml((esDynamicQuerySerializable)query);
		}
			
		public static explicit operator ExportExtraChargeQuery(string query)
		{
			// Parses XML text of the form the cast above produces back into this query type.
			return (ExportExtraChargeQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ExportExtraChargeQuery));
		}		
		#endregion
	}
}
