/*
 * Builds dynamic queries over AgentClientMap, optionally under a join alias. It also converts
 * between a query and its XML string form, so a query can be stored or sent as text and rebuilt.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class AgentClientMapQuery : esAgentClientMapQuery
	{
		public AgentClientMapQuery()
		{

		}		
		
		/// <summary>
		/// The alias names this query when it is joined with other queries.
		/// </summary>
		public AgentClientMapQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "AgentClientMapQuery"; 
		}

		#region Explicit Cast Methods

		/// <summary>
		/// Serializes the query to an XML string; the cast below turns such a string back into an
		/// AgentClientMapQuery.
		/// </summary>
		public static explicit operator string(AgentClientMapQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator AgentClientMapQuery(string query)
		{
			return (AgentClientMapQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(AgentClientMapQuery));
		}

		#endregion
	}
}
