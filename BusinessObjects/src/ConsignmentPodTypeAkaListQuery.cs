/*
 * Dynamic query type for ConsignmentPodTypeAkaList that can carry a join alias and can be turned
 * into XML and back by explicit casts through the EntitySpaces serialize helper.
 */
using System;
using DataAccess;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
    public class ConsignmentPodTypeAkaListQuery : esConsignmentPodTypeAkaListQuery
    {
        public ConsignmentPodTypeAkaListQuery()
        {
        }
        public ConsignmentPodTypeAkaListQuery(string joinAlias)
        {
            // The alias names this query when it is joined into another query.
            this.es.JoinAlias = joinAlias;
        }

        protected override string GetQueryName()
        {
            return ("ConsignmentPodTypeAkaListQuery");
        }

        public static explicit operator string(ConsignmentPodTypeAkaListQuery query)
        {
            return (esDynamicQuerySerializable.SerializeHelper.ToXml(query));
        }

        public static explicit operator ConsignmentPodTypeAkaListQuery(string query)
        {
            // The cast throws if the helper returns a different query type.
            return ((ConsignmentPodTypeAkaListQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ConsignmentPodTypeAkaListQuery)));
        }

    }
}
