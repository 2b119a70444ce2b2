/*
 * Dynamic query type for the VehicleMaintenance table; it can take a join alias and be converted
 * to XML and rebuilt from it.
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
    public class VehicleMaintenanceQuery : esVehicleMaintenanceQuery
    {
        public VehicleMaintenanceQuery()
        {
        }

        /// <summary>
        /// Sets the alias that names this query inside a join.
        /// </summary>
        public VehicleMaintenanceQuery(string joinAlias)
        {
            this.es.JoinAlias = joinAlias;
        }

        protected override string GetQueryName()
        {
            return "VehicleMaintenanceQuery";
        }

        /// <summary>
        /// Casting to string serializes to XML, and casting the XML back deserializes it; the
        /// reverse cast throws on another query type.
        /// </summary>
        public static explicit operator string(VehicleMaintenanceQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        public static explicit operator VehicleMaintenanceQuery(string query)
        {
            return (VehicleMaintenanceQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(VehicleMaintenanceQuery));
        }
    }
}
