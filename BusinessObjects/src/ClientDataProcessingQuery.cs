/*
 * Query type for ClientDataProcessing that can carry a join alias and convert to and from an XML
 * string through the EntitySpaces serializer.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class ClientDataProcessingQuery : esClientDataProcessingQuery
	{
		public ClientDataProcessingQuery() : base()
		{

		}

		/// <summary>
		/// The alias names this query when it is joined into another query.
		/// </summary>
		public ClientDataProcessingQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "ClientDataProcessingQuery";
		}
					
		public static explicit operator string(ClientDataProcessingQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator ClientDataProcessingQuery(string query)
		{
			return (ClientDataProcessingQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ClientDataProcessingQuery));
		}
	}
}
