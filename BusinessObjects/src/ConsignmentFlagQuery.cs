/*
 * Wraps the generated consignment-flag query with an optional join alias, a fixed query name, and
 * explicit casts to and from XML text through the EntitySpaces serializer.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class ConsignmentFlagQuery : esConsignmentFlagQuery
	{
		public ConsignmentFlagQuery()
		{
		}

		/// <summary>
		/// The alias names this query when it is joined into another query.
		/// </summary>
		public ConsignmentFlagQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "ConsignmentFlagQuery";
		}
		
		public static explicit operator string(ConsignmentFlagQuery query)
        {
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }
        
        public static explicit operator ConsignmentFlagQuery(string query)
        {
			return (ConsignmentFlagQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ConsignmentFlagQuery));
        }
	}
}
