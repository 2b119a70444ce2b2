/*
 * Builds queries over FtpSent rows, the parent that FtpSentFile and FtpSentLog reference, with a
 * join alias and XML casts.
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
	public class FtpSentQuery : esFtpSentQuery
	{
		public FtpSentQuery()
		{

		}		
		
		public FtpSentQuery(string joinAlias)
		{
			// The alias names this query inside a join.
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "FtpSentQuery";
		}

		public static explicit operator string(FtpSentQuery query)
		{
			// The resulting XML can be cast back with the operator below.
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator FtpSentQuery(string query)
		{
			return (FtpSentQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(FtpSentQuery));
		}
	}
}
