/*
 * Typed EntitySpaces query for EmailDownload that can carry a join alias for use in joins, and
 * converts to and from an XML string through explicit casts that use the library's serialize
 * helper in both directions.
 */
using System;
using System.Diagnostics;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable, DebuggerDisplay("Query = {Parse()}")]
	public class EmailDownloadQuery : esEmailDownloadQuery
	{
		public EmailDownloadQuery()
		{

		}

		public EmailDownloadQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "EmailDownloadQuery";
		}

		public static explicit operator string(EmailDownloadQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator EmailDownloadQuery(string query)
		{
			return (EmailDownloadQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(EmailDownloadQuery));
		}
	}
}
