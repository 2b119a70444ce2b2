/*
 * Query type for AgentClientLoginMap rows. It adds a join-alias constructor, a fixed query name,
 * and explicit casts to and from an XML string through the EntitySpaces SerializeHelper. This lets
 * a query be stored or sent as text and rebuilt as the same type.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;
using System.Xml.Serialization;

namespace BusinessObjects
{
	[DebuggerDisplay("Query = {Parse()}")]
	[Serializable()]
    public class AgentClientLoginMapQuery : esAgentClientLoginMapQuery
	{
		public AgentClientLoginMapQuery()
		{

		}

		public AgentClientLoginMapQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "AgentClientLoginMapQuery";
		}

		public static explicit operator string(AgentClientLoginMapQuery query)
		{
			return (string)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator AgentClientLoginMapQuery(string query)
		{
			return (AgentClientLoginMapQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(AgentClientLoginMapQuery));
		}
	}
}
