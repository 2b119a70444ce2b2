/*
 * Typed dynamic query over the ExportUnknownScans table. It can take a join alias and can be
 * converted to and from its XML form through explicit casts to and from string.
 */
namespace BusinessObjects
{
	[System.Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class ExportUnknownScansQuery : esExportUnknownScansQuery
	{
		public ExportUnknownScansQuery()
		{
		}

		/// <summary>
		/// The alias names this query when it is joined into another query.
		/// </summary>
		public ExportUnknownScansQuery(string joinAlias)
		{
			(this as EntitySpaces.Interfaces.esDynamicQuery).es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "ExportUnknownScansQuery";
		}

		/// <summary>
		/// A string produced by this cast can be cast back to ExportUnknownScansQuery to rebuild
		/// the query.
		/// </summary>
		public static explicit operator string(ExportUnknownScansQuery query)
		{
			return (string)(EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query));
		}

		public static explicit operator ExportUnknownScansQuery(string query)
		{
			return (ExportUnknownScansQuery)(EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ExportUnknownScansQuery)));
		}

	}
}
