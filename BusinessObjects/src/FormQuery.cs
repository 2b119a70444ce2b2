/*
 * Query type for forms, with an optional join alias for joins. Explicit casts turn it into XML
 * text and back through SerializeHelper.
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
	public class FormQuery : esFormQuery
	{	
		public FormQuery()
		{

		}		
		
		/// <summary>
		/// The alias names this table inside a joined query.
		/// </summary>
		public FormQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

        protected override string GetQueryName()
        {
            return "FormQuery";
        }

		public static explicit operator string(FormQuery query)
		{
			return (string)SerializeHelper.ToXml(query);
		}

		public static explicit operator FormQuery(string query)
		{
			return (FormQuery)SerializeHelper.FromXml(query, typeof(FormQuery));
		}
	}
}
