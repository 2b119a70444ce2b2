/*
 * Wraps the generated extra-charge query with an optional join alias, a fixed query name, and
 * explicit casts that turn a query into XML text and back through the EntitySpaces serializer.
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
	public class ConsignmentExtraChargeQuery : esConsignmentExtraChargeQuery
	{
		public ConsignmentExtraChargeQuery()
		{
		}

		public ConsignmentExtraChargeQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "ConsignmentExtraChargeQuery";
		}
		
		public static explicit operator string(ConsignmentExtraChargeQuery query)
        {
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }
        
        /// <summary>
        /// The cast back needs XML that was produced for this query type, because the deserialized
        /// result is cast to it.
        /// </summary>
        public static explicit operator ConsignmentExtraChargeQuery(string query)
        {
			return (ConsignmentExtraChargeQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ConsignmentExtraChargeQuery));
        }
	}
}
