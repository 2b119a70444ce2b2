/*
 * Collection of category rows with two save paths. When SessionData lists other groups for the
 * table, each row is forced to the collection's group and saved through its own Save, which copies
 * it to the other groups; base.Save then runs for the collection. Otherwise every row's changes
 * are gathered into one list before a single base.Save. That list goes to DataLog afterwards, and
 * one timing record covers the whole batch.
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
    [XmlType("VehicleMaintenancePartsCategoryCollection")]
    [Serializable]
    [DebuggerDisplay("Count = {Count}")]
    public class VehicleMaintenancePartsCategoryCollection : esVehicleMaintenancePartsCategoryCollection, IEnumerable<VehicleMaintenancePartsCategory>
    {
        public VehicleMaintenancePartsCategoryCollection()
        {
        }

        /// <summary>
        /// Searches only the rows already loaded, not the database; returns null when none match
        /// and throws if two rows share the key.
        /// </summary>
        public VehicleMaintenancePartsCategory FindByPrimaryKey(Int64 idVehicleMaintenancePartsCategory)
        {
            return this.SingleOrDefault(e => e.IdVehicleMaintenancePartsCategory == idVehicleMaintenancePartsCategory);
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
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "VehicleMaintenancePartsCategory", "Save");
            List<int> DbGroupsToSaveTo = SessionData.IfCommonSavetoOtherGroupNumbers("VehicleMaintenancePartsCategory", forceDatabaseGroup);
            if (DbGroupsToSaveTo.Count > 0)
            {
                foreach (VehicleMaintenancePartsCategory vehicleMaintenancePartsCategory in this)
                {
                    // Each row is forced to the collection's group, so its own Save picks the same
                    // connection and then copies itself to the other groups.
                    vehicleMaintenancePartsCategory.ForceDataBaseGroup(forceDatabaseGroup);
                    vehicleMaintenancePartsCategory.Save();
                }
                base.Save();
                return;
            }

            DateTime startDbPerformanceLogging = DateTime.UtcNow;

            var changeLogsList = new List<LoggingBase>();
            foreach (VehicleMaintenancePartsCategory vehicleMaintenancePartsCategory in this)
            {
                // Each row's changes are collected before base.Save, because LogChanges only
                // records rows that are still Modified.
                vehicleMaintenancePartsCategory.LogChanges(changeLogsList);
                vehicleMaintenancePartsCategory.SetSearchText();
                
            }
          
            base.Save();


            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }
            DateTime endDbPerformanceLogging = DateTime.UtcNow;
            // One timing record for the batch, reporting Count as the row count.
            VehicleMaintenancePartsCategory.LogDatabasePerformance(startDbPerformanceLogging, endDbPerformanceLogging, QueryTypes.Save, this.Count, this.Query.es.LastQuery);

        }

    }
}
