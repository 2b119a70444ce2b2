/*
 * Builds dynamic queries for migration-history rows and turns them into and back from an XML
 * string through the library's serialize helper.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
    public class MigrationHistoryQuery : esMigrationHistoryQuery
	{
		public MigrationHistoryQuery()
		{
		}

		/// <summary>
		/// The alias names this query when it is joined to another query.
		/// </summary>
		public MigrationHistoryQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "MigrationHistoryQuery";
		}

		public static explicit operator string(MigrationHistoryQuery query)
		{
			return (string)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		/// <summary>
		/// Rebuilds a query from XML made by the string conversion above.
		/// </summary>
		public static explicit operator MigrationHistoryQuery(string query)
		{
			return (MigrationHistoryQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(MigrationHistoryQuery));
		}
		
	}
}
