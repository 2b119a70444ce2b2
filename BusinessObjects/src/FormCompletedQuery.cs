/*
 * Query type for completed forms, with an optional join alias. Explicit casts turn it into XML
 * text through SerializeHelper and back.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class FormCompletedQuery : esFormCompletedQuery
	{	
		public FormCompletedQuery()
		{

		}		
		
		/// <summary>
		/// The alias names this table when the query is joined into another.
		/// </summary>
		public FormCompletedQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

        protected override string GetQueryName()
        {
            return "FormCompletedQuery";
        }

		public static explicit operator string(FormCompletedQuery query)
		{
			return (string)SerializeHelper.ToXml(query);
		}

		/// <summary>
		/// Rebuilds the query from XML made by the string cast.
		/// </summary>
		public static explicit operator FormCompletedQuery(string query)
		{
			return (FormCompletedQuery)SerializeHelper.FromXml(query, typeof(FormCompletedQuery));
		}
	}
}
