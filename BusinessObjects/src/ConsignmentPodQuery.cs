/*
 * Dynamic query type for ConsignmentPod that can carry a join alias and can be turned into XML and
 * back by explicit casts through the EntitySpaces serialize helper.
 */
using System;
using DataAccess;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
    public class ConsignmentPodQuery : esConsignmentPodQuery
    {
        public ConsignmentPodQuery()
        {
        }
        public ConsignmentPodQuery(string joinAlias)
        {
            // The alias names this query when it is joined into another query.
            this.es.JoinAlias = joinAlias;
        }

        protected override string GetQueryName()
        {
            return ("ConsignmentPodQuery");
        }

        public static explicit operator string(ConsignmentPodQuery query)
        {
            return (esDynamicQuerySerializable.SerializeHelper.ToXml(query));
        }

        public static explicit operator ConsignmentPodQuery(string query)
        {
            // The cast throws if the helper returns a different query type.
            return ((ConsignmentPodQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ConsignmentPodQuery)));
        }

    }
}
