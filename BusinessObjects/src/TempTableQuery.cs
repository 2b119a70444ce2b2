/*
 * Typed dynamic query for TempTable rows that can be joined under an alias and converted to and
 * from XML by explicit casts.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class TempTableQuery : esTempTableQuery
	{
		public TempTableQuery()
		{
		}
		
		/// <summary>
		/// The alias names this query's table when it is joined into another query.
		/// </summary>
		public TempTableQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "TempTableQuery";
		}

		static public explicit operator string(TempTableQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		static public explicit operator TempTableQuery (string query)
		{
			return (TempTableQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(TempTableQuery));
		}
	}
}
