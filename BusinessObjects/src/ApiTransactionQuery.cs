/*
 * Adds a join-alias constructor, a query name and explicit casts that turn an ApiTransaction query
 * into XML text and back through the EntitySpaces serialize helper.
 */
using System;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]

	public partial class ApiTransactionQuery : esApiTransactionQuery
	{
		public ApiTransactionQuery() : base()
		{
			
		}
		 
		/// <summary>
		/// Sets the alias this query uses when it is joined into another query.
		/// </summary>
		public ApiTransactionQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

        protected override string GetQueryName()
        {
            return "ApiTransactionQuery";
        }
		
		#region Static Cast Methods

		public static explicit operator string(ApiTransactionQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator ApiTransactionQuery(string query)
		{
			return (ApiTransactionQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ApiTransactionQuery));
		}

		#endregion
	}
}
