/*
 * Holds DortanixMerchantTxn rows, finds one in memory by key, loads rows from raw SQL text and
 * saves them. Save first names its connection from the SQL1 group, then takes one of two paths.
 * When other database groups need a copy, each row saves itself. Otherwise all rows are prepared,
 * saved in one batch, their change log is written and the timing is recorded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Xml.Serialization;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
namespace BusinessObjects
{
    /// <summary>
    /// Collection of DortanixMerchantTxn rows. Save either saves each row on its own or does one
    /// batch save.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("Count = {Count}")]
    [XmlType("DortanixMerchantTxnCollection")]
    public class DortanixMerchantTxnCollection : esDortanixMerchantTxnCollection, IEnumerable<DortanixMerchantTxn>
    {
        #region Constructors

        public DortanixMerchantTxnCollection()
        {
        }
        #endregion

        public DortanixMerchantTxn FindByPrimaryKey(Int64 idDortanixMerchantTxn)
        {
            // Searches only rows already loaded, with no database query; no match gives the
            // default value, and two or more matches throw InvalidOperationException.
            return this.SingleOrDefault(e => e.IdDortanixMerchantTxn == idDortanixMerchantTxn);
        }

        public bool LoadFromSql(string sql)
        {
            // The SQL is run exactly as given, as a Text query.
            return base.Load(esQueryType.Text, sql);
        }

        #region Save Updated and Stored Procedures

        public override void Save()
        {

            // Assigned Group Connection Definition
            es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "DortanixMerchantTxn", "Save");

            var databaseGroupsNeedingCopy = SessionData.IfCommonSavetoOtherGroupNumbers("DortanixMerchantTxn", this.forceDatabaseGroup);
            if (databaseGroupsNeedingCopy.Count > 0)
            {
                foreach (DortanixMerchantTxn tbl in this)
                {
                    // Each row is handed the collection's forced group before its own Save, so the
                    // row saves against that group too.
                    tbl.ForceDataBaseGroup(this.forceDatabaseGroup);
                    tbl.Save();
                }
            }
            else
            {
                #region Logging Start
                DateTime startLogging = DateTime.UtcNow;
                var loggingList = new List<LoggingBase>();

                foreach (DortanixMerchantTxn tbl in this)
                {
                    #region Update logging
                    tbl.LogChanges(loggingList);
                    #endregion

                    #region SearchText alterations
                    // Search text is set before base.Save so the batch writes it along with the
                    // other changes.
                    tbl.SetSearchText();
                    #endregion
                }
                #endregion

                base.Save();

                #region Save logging
                if (loggingList.Count > 0)
                {
                    // Reached only when base.Save returns without throwing, so a failed save
                    // writes no change log.
                    DataAccess.DataLog.ProcessLog(loggingList);
                }

                DateTime endLogging = DateTime.UtcNow;
                #endregion

                // endLogging is taken after ProcessLog, so the recorded span covers the batch save
                // and the log processing together.
                DortanixMerchantTxn.LogDatabasePerformance(startLogging, endLogging, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
            }

        }

        #endregion

    }
}
