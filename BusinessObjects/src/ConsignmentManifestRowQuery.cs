/*
 * Query type for the manifest row table. It can carry a join alias, and the explicit conversions
 * turn a query into an XML string and back through SerializeHelper, so a built query can be passed
 * around as text.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class ConsignmentManifestRowQuery : esConsignmentManifestRowQuery
	{
		public ConsignmentManifestRowQuery()
		{
		}
		
		public ConsignmentManifestRowQuery(string joinAlias)
		{
			es.JoinAlias = joinAlias;
		}

		#region Parameters

		protected override string GetQueryName()
		{
			return "ConsignmentManifestRowQuery"; 
		}

		static public explicit operator System.String(ConsignmentManifestRowQuery query)
		{
			return SerializeHelper.ToXml(query);
		}

		static public explicit operator ConsignmentManifestRowQuery(System.String query)
		{
			return (ConsignmentManifestRowQuery)SerializeHelper.FromXml(query, typeof(ConsignmentManifestRowQuery));
		}


		#endregion
	}
	
}
