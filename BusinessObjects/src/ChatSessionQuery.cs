/*
 * Query type for the ChatSession table: it can take a join alias, reports "ChatSessionQuery" as
 * its query name, and converts to and from an XML string through the EntitySpaces serialize
 * helper.
 */
using System;
using System.Xml.Serialization;
using System.Diagnostics;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ChatSession' table
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class ChatSessionQuery : esChatSessionQuery
	{
		public ChatSessionQuery()
		{

		}		
		
		public ChatSessionQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
	    protected override string GetQueryName()
        {
            return "ChatSessionQuery";
        }

		/// <summary>
		/// Pairs with the string-to-query operator below, so a query can round-trip through text.
		/// </summary>
		public static explicit operator string(ChatSessionQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator ChatSessionQuery(string query)
		{
			return (ChatSessionQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ChatSessionQuery));
		}

	}
}
