/*
 * Query type for EmailSentLog that can carry a join alias. The two explicit casts turn a query
 * into an XML string and back through the EntitySpaces serialize helper.
 */
using System;
using System.Xml.Serialization;
using System.Diagnostics;

using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class EmailSentLogQuery : esEmailSentLogQuery
	{
		public EmailSentLogQuery()
		{

		}
		
		/// <summary>
		/// The alias names this query's table when it is joined with other queries.
		/// </summary>
		public EmailSentLogQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "EmailSentLogQuery";
		}

		#region Serialize/Deserialize

		public static explicit operator string(EmailSentLogQuery query)
		{
			return (string)esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator EmailSentLogQuery(string query)
		{
			return (EmailSentLogQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(EmailSentLogQuery));
		}

		#endregion
	}
}
