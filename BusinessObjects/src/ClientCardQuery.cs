/*
 * Dynamic query over ClientCard that can take a join alias and be turned into an XML string and
 * back with explicit casts.
 */
using System;
using BusinessObjects;
using EntitySpaces.DynamicQuery;
using System.Diagnostics;
using System.Xml.Serialization;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class ClientCardQuery : esClientCardQuery
	{
		public ClientCardQuery()
		{
		}
	
		public ClientCardQuery(string joinAlias)
		{
			// The alias names this query inside a join.
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "ClientCardQuery";
		}
		public static explicit operator string (ClientCardQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator ClientCardQuery (string query)
		{
			// The XML must describe a ClientCardQuery, since the result is cast to that type.
			return (ClientCardQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ClientCardQuery));
		}
	}
}
