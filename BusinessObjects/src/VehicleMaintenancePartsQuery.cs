/*
 * Dynamic query type for the VehicleMaintenanceParts table; it can take a join alias and be
 * converted to XML and rebuilt from it.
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
    public class VehicleMaintenancePartsQuery : esVehicleMaintenancePartsQuery
    {
        public VehicleMaintenancePartsQuery()
        {
        }

        /// <summary>
        /// Sets the alias that names this query inside a join.
        /// </summary>
        public VehicleMaintenancePartsQuery(string joinAlias)
        {
            this.es.JoinAlias = joinAlias;
        }

        protected override string GetQueryName()
        {
            return "VehicleMaintenancePartsQuery";
        }

        /// <summary>
        /// (string)query gives XML, and casting that XML back rebuilds the query; the reverse cast
        /// throws if the XML holds another query type.
        /// </summary>
        public static explicit operator string(VehicleMaintenancePartsQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        public static explicit operator VehicleMaintenancePartsQuery(string query)
        {
            return (VehicleMaintenancePartsQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(VehicleMaintenancePartsQuery));
        }
    }
}
