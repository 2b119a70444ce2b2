/*
 * Query type for photo-detail rows, with an optional join alias. Explicit casts turn a query into
 * XML text through SerializeHelper and back, so a query can travel as a string.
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
	public class FormCompletedAnswerDetailPhotoQuery : esFormCompletedAnswerDetailPhotoQuery
	{	
		public FormCompletedAnswerDetailPhotoQuery()
		{

		}		
		
		/// <summary>
		/// The alias names this query's table when it is joined into another query.
		/// </summary>
		public FormCompletedAnswerDetailPhotoQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

        protected override string GetQueryName()
        {
            return "FormCompletedAnswerDetailPhotoQuery";
        }

		/// <summary>
		/// Converting to a string and back yields an equivalent query object.
		/// </summary>
		public static explicit operator string(FormCompletedAnswerDetailPhotoQuery query)
		{
			return (string)SerializeHelper.ToXml(query);
		}

		public static explicit operator FormCompletedAnswerDetailPhotoQuery(string query)
		{
			return (FormCompletedAnswerDetailPhotoQuery)SerializeHelper.FromXml(query, typeof(FormCompletedAnswerDetailPhotoQuery));
		}
	}
}
