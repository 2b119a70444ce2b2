/*
 * Holds a list of VehicleMaintenanceFiles entities and saves them either one at a time or as one
 * batch. When extra database groups are configured for the table, each entity goes through its own
 * Save so it is copied to those groups. Otherwise the whole list is change-logged, saved in one
 * base save and timed as a whole.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Collections;
using System.Diagnostics;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("VehicleMaintenanceFilesCollection")]
	public class VehicleMaintenanceFilesCollection : esVehicleMaintenanceFilesCollection, IEnumerable<VehicleMaintenanceFiles>
	{
		public VehicleMaintenanceFilesCollection()
		{

		}

		public VehicleMaintenanceFiles FindByPrimaryKey(System.Int64 idVehicleMaintenanceFiles)
		{
			// SingleOrDefault returns null when no entity has the key and throws when more than
			// one does.
			return this.SingleOrDefault(e => e.IdVehicleMaintenanceFiles == idVehicleMaintenanceFiles);
		}

        public bool LoadFromSql(string sql)
        {
            return Load(esQueryType.SQL, sql);
        }

        public override void Save()
        {
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "VehicleMaintenanceFiles", "Save");

            // Any extra group forces the per-entity path. Each item first takes the collection's
            // forced group, and this path writes no collection-level timing entry.
            if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("VehicleMaintenanceFiles", forceDatabaseGroup).Count > 0)
            {
                //slow looping now
                foreach (VehicleMaintenanceFiles item in this)
                {
                    item.ForceDataBaseGroup(this.forceDatabaseGroup);
                    item.Save();
                }
                return;
            }

            DateTime queryMarker = DateTime.UtcNow;
            List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
            foreach (VehicleMaintenanceFiles item in this)
		    {
                item.LogChanges(changeLogsList);
                item.SetSearchText();
            }
            base.Save();

            if (changeLogsList.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(changeLogsList);
            }

            DateTime queryMarker2 = DateTime.UtcNow;
            // The row count logged is the collection's Count after the save.
            VehicleMaintenanceFiles.LogDatabasePerformance(queryMarker, queryMarker2, DataAccess.QueryTypes.Save, base.Count, this.Query.es.LastQuery);
        }
    }
}
