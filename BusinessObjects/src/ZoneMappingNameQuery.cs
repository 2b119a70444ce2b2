/*
 * A query type for ZoneMappingName that can carry a join alias and converts to and from XML text
 * through explicit string casts.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class ZoneMappingNameQuery : esZoneMappingNameQuery
	{
		public ZoneMappingNameQuery()
		{
		}
		
		/// <summary>
		/// The alias names this query when it takes part in a join.
		/// </summary>
		public ZoneMappingNameQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName() { return "ZoneMappingNameQuery"; }
		

		/// <summary>
		/// Casting to string serializes the query to XML; the reverse cast below rebuilds a query
		/// from that text.
		/// </summary>
		static public explicit operator string(ZoneMappingNameQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		static public explicit operator ZoneMappingNameQuery(string query)
		{
			return (ZoneMappingNameQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ZoneMappingNameQuery));
		}
	}
}
