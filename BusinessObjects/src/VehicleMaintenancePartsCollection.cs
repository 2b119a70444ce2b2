/*
 * Collection of VehicleMaintenanceParts rows. When SessionData lists other groups for the table,
 * every row is forced to the collection's group and saved through its own Save, and the method
 * returns without a collection-level base.Save. Otherwise the rows' changes are gathered, one
 * base.Save writes them all, and the change list goes to DataLog. One timing record through
 * VehicleMaintenanceParts.LogDatabasePerformance then covers the batch.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using DataAccess;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;



namespace BusinessObjects
{
    [XmlType("VehicleMaintenancePartsCollection")]
    [Serializable]
    [DebuggerDisplay("Count = {Count}")]
    public class VehicleMaintenancePartsCollection : esVehicleMaintenancePartsCollection, IEnumerable<VehicleMaintenanceParts>
    {
        public VehicleMaintenancePartsCollection()
        {
        }

        /// <summary>
        /// Looks only at loaded rows; returns null when none match and throws if the key appears
        /// twice.
        /// </summary>
        public VehicleMaintenanceParts FindByPrimaryKey(Int64 idVehicleMaintenanceParts)
        {
            return this.SingleOrDefault(e => e.IdVehicleMaintenanceParts == idVehicleMaintenanceParts);
        }

        /// <summary>
        /// Passes the raw SQL text to Load and returns Load's result.
        /// </summary>
        public bool LoadFromSql(string sql)
        {
            return this.Load(esQueryType.SQL, sql);
        }

        public override void Save()
        {
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "VehicleMaintenanceParts", "Save");
            List<int> DbGroupsToSaveTo = SessionData.IfCommonSavetoOtherGroupNumbers("VehicleMaintenanceParts", forceDatabaseGroup);
            // Only whether the group list is empty matters here; each row's own Save decides where
            // its copies go.
            if (DbGroupsToSaveTo.Count > 0)
            {
                foreach (VehicleMaintenanceParts vehicleMaintenanceParts in this)
                {
                    vehicleMaintenanceParts.ForceDataBaseGroup(forceDatabaseGroup);
                    vehicleMaintenanceParts.Save();
                }
                return;
            }

            DateTime startDbPerformanceLogging = DateTime.UtcNow;

            var changeLogsList = new List<LoggingBase>();
            foreach (VehicleMaintenanceParts vehicleMaintenanceParts in this)
            {
                // Changes are collected per row before the single base.Save.
                vehicleMaintenanceParts.LogChanges(changeLogsList);
                vehicleMaintenanceParts.SetSearchText();
                
            }
          
            base.Save();


            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }
            DateTime endDbPerformanceLogging = DateTime.UtcNow;
            VehicleMaintenanceParts.LogDatabasePerformance(startDbPerformanceLogging, endDbPerformanceLogging, QueryTypes.Save, this.Count, this.Query.es.LastQuery);

        }

    }
}
