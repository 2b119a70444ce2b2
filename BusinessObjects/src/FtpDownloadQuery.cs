/*
 * FtpDownloadQuery is the dynamic query for FtpDownload. It can carry a join alias for use in
 * joins and can be turned into an XML string and rebuilt from one through SerializeHelper.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class FtpDownloadQuery : esFtpDownloadQuery
	{
		public FtpDownloadQuery() : base()
		{
			
		}
		
		public FtpDownloadQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	
		#region Private Methods
		protected override string GetQueryName()
		{
			return "FtpDownloadQuery";
		}
		#endregion
		
		#region String Conversions
		public static explicit operator string(FtpDownloadQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator FtpDownloadQuery(string query)
		{
			return (FtpDownloadQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(FtpDownloadQuery));
		}
		#endregion		
	}
}
