/*
 * Dynamic query over ClientCardAccountComms that can take a join alias and be turned into an XML
 * string and back with explicit casts.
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
	public class ClientCardAccountCommsQuery : esClientCardAccountCommsQuery
	{
		public ClientCardAccountCommsQuery()
		{
		}
	
		public ClientCardAccountCommsQuery(string joinAlias)
		{
			// The alias names this query when it is joined to another query.
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "ClientCardAccountCommsQuery";
		}
		public static explicit operator string (ClientCardAccountCommsQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator ClientCardAccountCommsQuery (string query)
		{
			// The XML must describe a ClientCardAccountCommsQuery, because the result is cast to
			// that type.
			return (ClientCardAccountCommsQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ClientCardAccountCommsQuery));
		}
	}
}
