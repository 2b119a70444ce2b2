/*
 * Query type for the PbxCall table, which names itself PbxCallQuery and converts to and from XML
 * through explicit string casts.
 */
using System;
using System.Data.OleDb;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class PbxCallQuery : esPbxCallQuery
	{
		public PbxCallQuery()
		{
		}

		
		/// <summary>
		/// Sets the alias by which this query is referred to when it is joined to another.
		/// </summary>
		public PbxCallQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			
			return "PbxCallQuery";
		}

		/// <summary>
		/// Casting a query to a string gives its XML form, and casting such a string back rebuilds
		/// the query.
		/// </summary>
		public static explicit operator string(PbxCallQuery query)
		{
			return PbxCallQuery.SerializeHelper.ToXml(query);
		}

		public static explicit operator PbxCallQuery(string query)
		{
			return (PbxCallQuery)PbxCallQuery.SerializeHelper.FromXml(query, typeof(PbxCallQuery));
		}
	}
}
