/*
 * Dynamic query type for DangerousGoods. It can carry a join alias and converts to and from XML
 * through explicit string casts.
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
	public class DangerousGoodsQuery : esDangerousGoodsQuery
	{
		public DangerousGoodsQuery()
		{
		}
		
		public DangerousGoodsQuery(string joinAlias)	
		{
			this.es.JoinAlias = joinAlias;
		}		
		
		protected override string GetQueryName()
		{
			return "DangerousGoodsQuery";
		}
		/// <summary>
		/// ToXml and FromXml form a round trip, so a query cast to a string can be cast back to an
		/// equal query.
		/// </summary>
		public static explicit operator string(DangerousGoodsQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		public static explicit operator DangerousGoodsQuery(string query)
		{
			return (DangerousGoodsQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(DangerousGoodsQuery));
		}
	}
}
