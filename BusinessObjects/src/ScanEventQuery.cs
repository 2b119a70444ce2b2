/*
 * Builds EntitySpaces dynamic queries over ScanEvent and converts them to and from XML through
 * explicit casts.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class ScanEventQuery : esScanEventQuery
	{
		public ScanEventQuery()
		{
		}
		
		/// <summary>
		/// The alias names this query when it is joined to another one.
		/// </summary>
		public ScanEventQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "ScanEventQuery";
		}
		
		#region Parameters
		
		#endregion
		
		#region Serialization
		
		public static explicit operator string(ScanEventQuery query)
		{
			return (esDynamicQuerySerializable.SerializeHelper.ToXml(query));
		}
		
		/// <summary>
		/// Does the reverse of the string cast: rebuilds a query from the XML that cast produced.
		/// </summary>
		public static explicit operator ScanEventQuery(string query)
		{
			return ((ScanEventQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ScanEventQuery)));
		}
		
		#endregion
	}	
}
