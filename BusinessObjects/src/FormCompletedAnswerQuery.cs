/*
 * Query type for completed answers, with an optional join alias. Explicit casts turn a query into
 * XML text through SerializeHelper and back, so it can be passed as a string.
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
	public class FormCompletedAnswerQuery : esFormCompletedAnswerQuery
	{	
		public FormCompletedAnswerQuery()
		{

		}		
		
		/// <summary>
		/// The alias names this table when the query is joined into another.
		/// </summary>
		public FormCompletedAnswerQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

        protected override string GetQueryName()
        {
            return "FormCompletedAnswerQuery";
        }

		public static explicit operator string(FormCompletedAnswerQuery query)
		{
			return (string)SerializeHelper.ToXml(query);
		}

		/// <summary>
		/// Rebuilds the query from XML made by the string cast.
		/// </summary>
		public static explicit operator FormCompletedAnswerQuery(string query)
		{
			return (FormCompletedAnswerQuery)SerializeHelper.FromXml(query, typeof(FormCompletedAnswerQuery));
		}
	}
}
