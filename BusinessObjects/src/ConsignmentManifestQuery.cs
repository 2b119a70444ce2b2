/*
 * Query type for ConsignmentManifest. The join-alias constructor is used when it takes part in
 * joins, as in the prefetch delegate. The explicit casts turn a query into XML text and rebuild it
 * from that text.
 */
using System;
using System.Data.Common;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class ConsignmentManifestQuery : esConsignmentManifestQuery
	{
		public ConsignmentManifestQuery()
		{
		}
		
		public ConsignmentManifestQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

				
		#region Custom Methods
		
		protected override string GetQueryName()
		{
			return "ConsignmentManifestQuery";
		}
		#endregion
		
		#region Compiled Query
		public static explicit operator String(ConsignmentManifestQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator ConsignmentManifestQuery(String query)
		{
			return (ConsignmentManifestQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ConsignmentManifestQuery));
		}
		#endregion
	}
}
