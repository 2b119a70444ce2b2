/*
 * Holds a collection of WarehouseZone entities with key lookup, raw SQL loading and a Save that
 * picks the SQL1 connection for the forced group. When the table is also written to other groups,
 * each entity is saved on its own so that its per-row copying runs. Otherwise every row's changes
 * are logged, the batch is saved at once and the timing is logged with the row count.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Linq;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
    [Serializable]
    [DebuggerDisplay("Count = {Count}")]
    [XmlType("WarehouseZoneCollection")]
    public class WarehouseZoneCollection : esWarehouseZoneCollection, IEnumerable<WarehouseZone>
    {
	    public WarehouseZoneCollection()
        {
        }

        public WarehouseZone FindByPrimaryKey(System.Int64 idWarehouseZone)
        {
            // Returns null when no entity has the key; SingleOrDefault throws if more than one
            // does.
            return this.SingleOrDefault(e => e.IdWarehouseZone == idWarehouseZone);
        }

        public bool LoadFromSql(string sql)
        {
            return base.Load(esQueryType.SQL, sql);
        }

        public override void Save()
        {
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "WarehouseZone", "Save");
            
            var commonGroupNumbers = SessionData.IfCommonSavetoOtherGroupNumbers("WarehouseZone", forceDatabaseGroup);

            // Each entity inherits the collection's forced group, and its own Save logs for
            // itself, so the collection skips its own logging here.
            if (commonGroupNumbers.Count > 0)
            {
                foreach (var warehouseZone in this)
                {
                    warehouseZone.ForceDataBaseGroup(this.forceDatabaseGroup);
                    warehouseZone.Save();
                }

                return;
            }

            var save_startTime = System.DateTime.UtcNow;

            var changeLogsList = new List<LoggingBase>();

            foreach(var warehouseZone in this)
            {
                warehouseZone.LogChanges(changeLogsList);
                warehouseZone.SetSearchText();
            }

            base.Save();

            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }

            var save_endTime = System.DateTime.UtcNow;

            // The row count is the number of entities in the collection, including any that were
            // unchanged.
            WarehouseZone.LogDatabasePerformance(save_startTime, save_endTime, QueryTypes.Save, this.Count, ((WarehouseZoneQuery)this.Query).es.LastQuery);
        }

    }
}
