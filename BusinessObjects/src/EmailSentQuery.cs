/*
 * Dynamic query for EmailSent rows. The join-alias constructor sets the name used when it is
 * joined into another query, and the two explicit casts convert it to and from XML text.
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
	public class EmailSentQuery : esEmailSentQuery
	{
		public EmailSentQuery()
		{

		}
		
		public EmailSentQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "EmailSentQuery";
		}

		#region Serialize/Deserialize

		/// <summary>
		/// Paired with the string-to-query cast below, this lets a query be passed around as text.
		/// </summary>
		public static explicit operator string(EmailSentQuery query)
		{
			return (string)esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator EmailSentQuery(string query)
		{
			return (EmailSentQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(EmailSentQuery));
		}

		#endregion
	}
}
