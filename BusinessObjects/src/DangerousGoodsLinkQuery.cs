/*
 * Dynamic query type for DangerousGoodsLink. It can carry a join alias and converts to and from
 * XML through explicit string casts.
 */
#region Using Directives

using EntitySpaces.Interfaces;

using System;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.DynamicQuery;

#endregion

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class DangerousGoodsLinkQuery : esDangerousGoodsLinkQuery
	{
		public DangerousGoodsLinkQuery()
		{
		}
		
		public DangerousGoodsLinkQuery(string joinAlias)	
		{
			this.es.JoinAlias = joinAlias;
		}		
		
		protected override string GetQueryName()
		{
			return "DangerousGoodsLinkQuery";
		}
		/// <summary>
		/// ToXml and FromXml form a round trip, so a query cast to a string can be cast back to an
		/// equal query.
		/// </summary>
		public static explicit operator string(DangerousGoodsLinkQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		public static explicit operator DangerousGoodsLinkQuery(string query)
		{
			return (DangerousGoodsLinkQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(DangerousGoodsLinkQuery));
		}
	}
}
