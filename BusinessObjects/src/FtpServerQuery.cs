/*
 * Defines the query type for FtpServer rows. It can carry a join alias, and explicit casts turn a
 * query into its XML form and back.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
    [System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class FtpServerQuery : esFtpServerQuery
	{
		public FtpServerQuery()
		{
		}
		
		/// <summary>
		/// The alias names this query's table when it is joined, as the prefetch delegates do.
		/// </summary>
		public FtpServerQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "FtpServerQuery";
		}
		
		public static explicit operator string(FtpServerQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator FtpServerQuery (string query)
		{
			return (FtpServerQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(FtpServerQuery));
		}
	}	
}
