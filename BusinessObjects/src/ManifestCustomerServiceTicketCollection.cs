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
    [System.Xml.Serialization.XmlType("ManifestCustomerServiceTicketCollection")]
    public class ManifestCustomerServiceTicketCollection : esManifestCustomerServiceTicketCollection, System.Collections.Generic.IEnumerable<ManifestCustomerServiceTicket>
    {
        public ManifestCustomerServiceTicketCollection()
        {
        }

        public ManifestCustomerServiceTicket FindByPrimaryKey
		(
			long idManifestCustomerServiceTicket
		)
        {
            // Throws if two loaded rows share this key; returns null when none match.
            return this.SingleOrDefault(e => e.IdManifestCustomerServiceTicket == idManifestCustomerServiceTicket);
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
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ManifestCustomerServiceTicket", "Save");
            // If rows must be copied into other groups, each row is saved on its own so its copies
            // are made.
            var globalSearch = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ManifestCustomerServiceTicket", this.forceDatabaseGroup);
            if (globalSearch.Count > 0)
            {
                foreach (var item in this)
                {
                    item.ForceDataBaseGroup(this.forceDatabaseGroup);
                    item.Save();
                }
                // The batched save is skipped; each row already logged and timed itself.
                return;
            }

            var queryStartTime = DateTime.UtcNow;
            List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
            foreach (var item in this)
            {
                // Read before base.Save accepts the changes and loses original values.
                item.LogChanges(changeLogsList);
                item.SetSearchText();
            }

            base.Save();

            // Log entries are sent only after the save succeeds.
            if (changeLogsList.Count > 0)
                DataAccess.DataLog.ProcessLog(changeLogsList);
            var queryEndTime = DateTime.UtcNow;
            ManifestCustomerServiceTicket.LogDatabasePerformance(queryStartTime, queryEndTime, DataAccess.QueryTypes.Save, this.Count, this.Query.es.LastQuery);
        }

    }
}
