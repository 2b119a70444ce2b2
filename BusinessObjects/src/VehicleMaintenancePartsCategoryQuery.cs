/*
 * Dynamic query type for the category table; it can take a join alias and be converted to XML and
 * rebuilt from it.
 */
using System;
using System.Diagnostics;
using DataAccess;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;



namespace BusinessObjects
{
    [Serializable]
    [DebuggerDisplay("Query = {Parse()}")]
    public class VehicleMaintenancePartsCategoryQuery : esVehicleMaintenancePartsCategoryQuery
    {
        public VehicleMaintenancePartsCategoryQuery()
        {
        }

        /// <summary>
        /// The alias names this query when it is joined with other queries.
        /// </summary>
        public VehicleMaintenancePartsCategoryQuery(string joinAlias)
        {
            this.es.JoinAlias = joinAlias;
        }

        protected override string GetQueryName()
        {
            // Fixed name that this override supplies to the base query class.
            return "VehicleMaintenancePartsCategoryQuery";
        }

        /// <summary>
        /// The two explicit casts give an XML round trip: (string)query serializes, and casting
        /// that string back rebuilds the query.
        /// </summary>
        public static explicit operator string(VehicleMaintenancePartsCategoryQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        public static explicit operator VehicleMaintenancePartsCategoryQuery(string query)
        {
            // A direct cast, so it throws if the XML yields an object of another query type.
            return (VehicleMaintenancePartsCategoryQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(VehicleMaintenancePartsCategoryQuery));
        }
    }
}
