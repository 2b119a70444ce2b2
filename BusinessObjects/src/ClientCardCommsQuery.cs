/*
 * Dynamic query over ClientCardComms that can take a join alias and be turned into an XML string
 * and back with explicit casts.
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
	public class ClientCardCommsQuery : esClientCardCommsQuery
	{
		public ClientCardCommsQuery()
		{
		}
	
		public ClientCardCommsQuery(string joinAlias)
		{
			// The alias names this query inside a join.
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "ClientCardCommsQuery";
		}
		public static explicit operator string (ClientCardCommsQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator ClientCardCommsQuery (string query)
		{
			// The XML must describe a ClientCardCommsQuery, since the result is cast to that type.
			return (ClientCardCommsQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ClientCardCommsQuery));
		}
	}
}
