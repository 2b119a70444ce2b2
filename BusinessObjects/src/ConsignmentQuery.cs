/*
 * Extends the consignment query base with a constructor that sets a join alias, a fixed query
 * name, and two explicit casts that turn a query into XML text and back through the EntitySpaces
 * serialize helper.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using System.Diagnostics;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class ConsignmentQuery : esConsignmentQuery
	{
		public ConsignmentQuery()
		{
		}
		
		public ConsignmentQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "ConsignmentQuery";
		}

		public static explicit operator string(ConsignmentQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator ConsignmentQuery(string query)
		{
			return (ConsignmentQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ConsignmentQuery));
		}
	}
}
