/*
 * Holds DortanixMetrics rows, looks one up by key among the loaded rows, loads rows from a raw SQL
 * string and saves them. Save names its connection from the SQL2 group. If other database groups
 * need a copy, every row saves on its own under the forced group. If not, rows are prepared and
 * saved in one batch, then their change log and timing are written.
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
    /// Collection of DortanixMetrics rows.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("Count = {Count}")]
    [XmlType("DortanixMetricsCollection")]
    public class DortanixMetricsCollection : esDortanixMetricsCollection, IEnumerable<DortanixMetrics>
    {
        #region Constructors

        public DortanixMetricsCollection()
        {
        }
        #endregion

        public DortanixMetrics FindByPrimaryKey(Int64 idDortanixMetrics)
        {
            // Only rows already in memory are searched; none found returns the default value, and
            // duplicates throw InvalidOperationException.
            return this.SingleOrDefault(e => e.IdDortanixMetrics == idDortanixMetrics);
        }

        public bool LoadFromSql(string sql)
        {
            // The string is executed unchanged as a Text query.
            return base.Load(esQueryType.Text, sql);
        }

        #region Save Updated and Stored Procedures

        public override void Save()
        {

            // Assigned Group Connection Definition
            es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, this.forceDatabaseGroup, "DortanixMetrics", "Save");

            var databaseGroupsNeedingCopy = SessionData.IfCommonSavetoOtherGroupNumbers("DortanixMetrics", this.forceDatabaseGroup);
            if (databaseGroupsNeedingCopy.Count > 0)
            {
                foreach (DortanixMetrics tbl in this)
                {
                    // The forced group is copied to the row first, so the row's own Save uses the
                    // same group.
                    tbl.ForceDataBaseGroup(this.forceDatabaseGroup);
                    tbl.Save();
                }
            }
            else
            {
                #region Logging Start
                DateTime startLogging = DateTime.UtcNow;
                var loggingList = new List<LoggingBase>();

                foreach (DortanixMetrics tbl in this)
                {
                    #region Update logging
                    tbl.LogChanges(loggingList);
                    #endregion

                    #region SearchText alterations
                    // Done before base.Save so the new search text goes out in the same batch.
                    tbl.SetSearchText();
                    #endregion
                }
                #endregion

                base.Save();

                #region Save logging
                if (loggingList.Count > 0)
                {
                    // Skipped when base.Save throws, so change entries are written only after a
                    // successful save.
                    DataAccess.DataLog.ProcessLog(loggingList);
                }

                DateTime endLogging = DateTime.UtcNow;
                #endregion

                // The span ends after ProcessLog, so it includes log processing as well as the
                // save.
                DortanixMetrics.LogDatabasePerformance(startLogging, endLogging, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
            }

        }

        #endregion

    }
}
