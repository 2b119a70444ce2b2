/*
 * Same shape as the other query wrappers: a parameterless constructor, one that records a join
 * alias, a fixed name from GetQueryName, and explicit casts that turn the query into XML text and
 * back again.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class ExportConsignmentStatusUpdateQuery : esExportConsignmentStatusUpdateQuery
	{
		public ExportConsignmentStatusUpdateQuery()
		{
		}
		
		public ExportConsignmentStatusUpdateQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "ExportConsignmentStatusUpdateQuery";
		}

		// Serialization Methods
		public static explicit operator string(ExportConsignmentStatusUpdateQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml((esDynamicQuerySerializable)query);
		}

		public static explicit operator ExportConsignmentStatusUpdateQuery(string query)
		{
			// FromXml is told the target type, then its result is cast to this query type.
			return (ExportConsignmentStatusUpdateQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ExportConsignmentStatusUpdateQuery));
		}
	}
}
