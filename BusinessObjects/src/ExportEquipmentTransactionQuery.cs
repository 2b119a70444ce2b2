/*
 * Builds dynamic queries on the export equipment transaction table and converts them to and from
 * XML text through explicit casts. The constructor that takes a join alias names the query when it
 * is joined with others.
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
	public class ExportEquipmentTransactionQuery : esExportEquipmentTransactionQuery
	{
		public ExportEquipmentTransactionQuery()
		{
		}
		
		public ExportEquipmentTransactionQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "ExportEquipmentTransactionQuery";
		}
		

		#region Cast Methods		
		public static explicit operator string(ExportEquipmentTransactionQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml((esDynamicQuerySerializable)query);
		}
			
		public static explicit operator ExportEquipmentTransactionQuery(string query)
		{
			// Expects XML text of the form the cast above produces and returns the parsed query as
			// this type.
			return (ExportEquipmentTransactionQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ExportEquipmentTransactionQuery));
		}		
		#endregion
	}
}
