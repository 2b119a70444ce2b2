/*
 * Builds queries over FtpSentFile rows on the base query type, with an optional join alias and
 * explicit casts that turn a query into XML text and back.
 */
using System;
using System.Xml.Serialization;
using System.Data.SqlTypes;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;
	
namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class FtpSentFileQuery : esFtpSentFileQuery
	{
		public FtpSentFileQuery()
		{

		}		
		
		public FtpSentFileQuery(string joinAlias)
		{
			// The alias names this query when it is joined into another query.
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "FtpSentFileQuery";
		}

		public static explicit operator string(FtpSentFileQuery query)
		{
			// (string)query gives the XML that the reverse cast below reads back into an
			// FtpSentFileQuery.
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator FtpSentFileQuery(string query)
		{
			return (FtpSentFileQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(FtpSentFileQuery));
		}
	}
}
