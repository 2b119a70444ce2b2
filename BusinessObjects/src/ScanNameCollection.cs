/*
 * Loads and saves sets of ScanName rows, reusing the entity's CRC, change-log and timing helpers.
 * When the table is mirrored to other database groups, Save hands each row to the entity's own
 * Save, so rows are copied to the other groups one at a time. Otherwise the whole set is written
 * in one batch with its change logs and a single timing entry.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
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
    [System.Xml.Serialization.XmlType("ScanNameCollection")]
    public class ScanNameCollection : esScanNameCollection, IEnumerable<ScanName>
    {
        public ScanNameCollection()
        {

        }

        /// <summary>
        /// Refreshes every row's CRC before the batch write through this overload.
        /// </summary>
        public override void Save(esSqlAccessType sqlAccessType, bool continueUpdateOnError)
        {
            foreach (ScanName obj in this)
            {
                ScanName.CalcCrc(obj);
            }

            base.Save(sqlAccessType, continueUpdateOnError);
        }

        /// <summary>
        /// Searches only rows already in memory. It returns null when none matches and throws if
        /// two rows share the key, as SingleOrDefault does.
        /// </summary>
        public ScanName FindByPrimaryKey(long idScanName)
        {
            return this.SingleOrDefault(e => e.IdScanName == idScanName);
        }

        public bool LoadFromSql(string sql)
        {
            return this.Load(esQueryType.SQL, sql);
        }

        public override void Save()
        {
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ScanName", "Save");

            if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ScanName", this.forceDatabaseGroup).Count > 0) {
                foreach (ScanName updC in this) {
                    updC.ForceDataBaseGroup(this.forceDatabaseGroup);
                    updC.Save();
                }
                return;
            }

            DateTime startSave = DateTime.UtcNow;

            List<DataAccess.LoggingBase> changeLogs = new List<DataAccess.LoggingBase>();
            foreach (ScanName obj in this)
            {
                // Change logs are gathered for every row before the batch save, while the original
                // values are still present.
                obj.LogChanges(changeLogs);
                obj.SetSearchText();
            }

            base.Save();

            if (changeLogs.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(changeLogs);
            }

            DateTime endSave = DateTime.UtcNow;
            ScanName.LogDatabasePerformance(startSave, endSave, DataAccess.QueryTypes.Save, this.Count, ((BusinessObjects.ScanNameQuery)this.Query).es.LastQuery);
        }
    }
}
