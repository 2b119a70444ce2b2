/*
 * Collection of WarehouseStockMovementBatch entities that saves either row by row through each
 * entity's replicating Save or in one bulk base save with change logs, depending on whether
 * SessionData lists extra database groups for the table.
 */
using DataAccess;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;


namespace BusinessObjects
{
    [Serializable]
    [DebuggerDisplay("Count = {Count}")]
    [XmlType("WarehouseStockMovementBatchCollection")]
    public class WarehouseStockMovementBatchCollection : esWarehouseStockMovementBatchCollection, IEnumerable<WarehouseStockMovementBatch>
    {
        public WarehouseStockMovementBatch FindByPrimaryKey(Int64 idWarehouseStockMovementBatch)
        {
            // SingleOrDefault returns null when no entity has the key and throws when more than
            // one does.
            return this.SingleOrDefault(e => e.IdWarehouseStockMovementBatch == idWarehouseStockMovementBatch);
        }

        public bool LoadFromSql(string sql)
        {
            return base.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
        }

        public override void Save()
        {
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "WarehouseStockMovementBatch", "Save");

            List<int> lstGroups = SessionData.IfCommonSavetoOtherGroupNumbers("WarehouseStockMovementBatch", forceDatabaseGroup);
            // With extra groups, each entity is forced to the collection's group and saved
            // separately, so it replicates and logs itself.
            if (lstGroups.Count > 0)
            {
                foreach (WarehouseStockMovementBatch entity in this)
                {
                    entity.ForceDataBaseGroup(forceDatabaseGroup);
                    entity.Save();
                }
            }
            else
            {
                DateTime dStart = DateTime.UtcNow;

                // For the Partial Save to log we need to get the exact data change
                List<LoggingBase> changeLogsList = new List<LoggingBase>();
                foreach (WarehouseStockMovementBatch entity in this)
                {
                    // Without extra groups, change logs are gathered from all entities before the
                    // single bulk save.
                    entity.LogChanges(changeLogsList);
                    entity.SetSearchText();
                }
                base.Save();
                if (changeLogsList.Count > 0)
                    // Save Logging
                    DataLog.ProcessLog(changeLogsList);
                DateTime dEnd = DateTime.UtcNow;
                // The performance entry counts every entity in the collection as a saved row.
                WarehouseStockMovementBatch.LogDatabasePerformance(dStart, dEnd, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
            }
        }
    }
}
