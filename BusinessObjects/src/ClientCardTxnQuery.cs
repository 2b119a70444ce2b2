/*
 * Query type for card transactions, with an optional join alias and explicit casts to and from the
 * XML text produced by esDynamicQuerySerializable.
 */
namespace BusinessObjects
{
	using System;
	using System.Diagnostics;
	using System.Xml.Serialization;
	using EntitySpaces.Interfaces;
	using DataAccess;
	using EntitySpaces.Core;
	using EntitySpaces.DynamicQuery;
		
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]	
	public class ClientCardTxnQuery : esClientCardTxnQuery
	{
		public ClientCardTxnQuery()
		{
		}
		
		public ClientCardTxnQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "ClientCardTxnQuery";
		}
		
		public static explicit operator string(ClientCardTxnQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator ClientCardTxnQuery(string query)
		{            
			// Reading that XML back gives a new query of this type.
			return (ClientCardTxnQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ClientCardTxnQuery));
		}
	}

}
