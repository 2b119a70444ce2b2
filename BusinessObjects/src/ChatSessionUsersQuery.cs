/*
 * Builds dynamic queries against the ChatSessionUsers table, and can be given an alias for use in
 * joins. Its name is reported as "ChatSessionUsersQuery", and explicit conversions turn a query
 * into an XML string and back through the EntitySpaces serialize helper.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ChatSessionUsers' table
	/// </summary>
	[Serializable]	
	[DebuggerDisplay("Query = {Parse()}")]
	public class ChatSessionUsersQuery : esChatSessionUsersQuery
	{
		public ChatSessionUsersQuery()
		{

		}

		public ChatSessionUsersQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{			
			return "ChatSessionUsersQuery";
		}

		#region Serialize/Deserialize helpers

		// object to xml string
		public static explicit operator string(ChatSessionUsersQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		// xml string to object
		public static explicit operator ChatSessionUsersQuery(string query)
		{
			return (ChatSessionUsersQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ChatSessionUsersQuery));
		}

		#endregion
	}
}
