/*
 * Builds queries over FtpSentLog rows, with an optional join alias and explicit casts that turn a
 * query into XML text and back.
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
	public class FtpSentLogQuery : esFtpSentLogQuery
	{
		public FtpSentLogQuery()
		{

		}		
		
		public FtpSentLogQuery(string joinAlias)
		{
			// The alias names this query when it is joined into another query.
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "FtpSentLogQuery";
		}

		public static explicit operator string(FtpSentLogQuery query)
		{
			// The XML string this cast produces is what the reverse cast below reads back.
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator FtpSentLogQuery(string query)
		{
			return (FtpSentLogQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(FtpSentLogQuery));
		}
	}
}
