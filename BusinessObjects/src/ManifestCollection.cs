using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using BusinessObjects;

namespace BusinessObjects
{
    [Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
    [System.Xml.Serialization.XmlType("ManifestCollection")]
    public class ManifestCollection : esManifestCollection, System.Collections.Generic.IEnumerable<Manifest>
    {
        public ManifestCollection()
        {
        }

        public Manifest FindByPrimaryKey
		(
			long idManifest
		)
        {
            // SingleOrDefault throws if two loaded rows share this key; it returns null when none
            // match.
            return this.SingleOrDefault(e => e.IdManifest == idManifest);
        }

        public bool LoadFromSql(string sql)
        {
            return this.Load(esQueryType.SQL, sql);
        }

        /// <summary>
        /// Persist the entire collection to the database as a single transaction.
        /// Specific rows in the Collection can be individually tagged to Insert, Update,
        /// or Delete by using the AcceptChanges, DeleteOnSave and AddNew methods on the
        /// individual Collection objects.
        /// 
        /// Note that you can also call Save on each individual object in the
        /// Collection.
        /// </summary>
        /// 
        public override void Save()
        {
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Manifest", "Save");
            // A non-empty result means rows must also be copied into other database groups, which
            // only the per-row Save does.
            var globalSearch = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("Manifest", this.forceDatabaseGroup);
            if (globalSearch.Count > 0)
            {
                foreach (var item in this)
                {
                    // Each row takes the collection's group so its own connection and its copies
                    // match the collection's target.
                    item.ForceDataBaseGroup(this.forceDatabaseGroup);
                    item.Save();
                }
                // Returning here skips the batched save below; logging and timing are then done
                // row by row.
                return;
            }

            var queryStartTime = DateTime.UtcNow;
            List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
            foreach (var item in this)
            {
                // Changes are read before base.Save, because saving accepts the row and the
                // original values are then gone.
                item.LogChanges(changeLogsList);
                item.SetSearchText();
            }

            base.Save();

            // Log entries are sent only after the save succeeds; an exception in base.Save drops
            // them.
            if (changeLogsList.Count > 0)
                DataAccess.DataLog.ProcessLog(changeLogsList);
            var queryEndTime = DateTime.UtcNow;
            Manifest.LogDatabasePerformance(queryStartTime, queryEndTime, DataAccess.QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }

    }
}
