/*
 * FtpFileStatusQuery is the dynamic query for FtpFileStatus. It can carry a join alias for use in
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
	public class FtpFileStatusQuery : esFtpFileStatusQuery
	{
		public FtpFileStatusQuery() : base()
		{
			
		}
		
		public FtpFileStatusQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	
		#region Private Methods
		protected override string GetQueryName()
		{
			return "FtpFileStatusQuery";
		}
		#endregion
		
		#region String Conversions
		public static explicit operator string(FtpFileStatusQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator FtpFileStatusQuery(string query)
		{
			return (FtpFileStatusQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(FtpFileStatusQuery));
		}
		#endregion		
	}
}
