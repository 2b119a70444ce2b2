using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using BusinessObjects;

namespace BusinessObjects
{
    [Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
    public class ManifestConsignmentQuery : esManifestConsignmentQuery
   {
        public ManifestConsignmentQuery() { }

        public ManifestConsignmentQuery(string joinAlias)
        {
            // The alias names this query when it is joined to another query.
            this.es.JoinAlias = joinAlias;
        }

        protected override string GetQueryName()
        {
            return "ManifestConsignmentQuery";
        }

        // This cast happens in the right side of an 'assignment' expression
        public static explicit operator string(ManifestConsignmentQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        // This cast happens in the right side of an 'assignment' expression
        public static explicit operator ManifestConsignmentQuery(string query)
        {
            return (ManifestConsignmentQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ManifestConsignmentQuery));
        }
	}
}
