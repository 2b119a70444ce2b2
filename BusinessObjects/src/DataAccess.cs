/*
 * Wraps generated EntitySpaces classes for warehouse stock movements, warehouse stock and stock
 * snapshots, adding save logic, change logging and query serialization. Each save first asks
 * SessionData for a connection name for its table and forced database group. Changes are collected
 * into DataAccess.LoggingBase entries before the base save runs, and DataLog receives them only
 * after that save returns. A timing record goes to DataLog afterwards. Snapshot entities may also
 * copy themselves into other database groups named by SessionData.IfCommonSavetoOtherGroupNumbers.
 * Each query class can be cast to XML text and back.
 */
using System;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DataAccess;


namespace BusinessObjects
{
    /// <summary>
    /// Query type for stock movement batches; it adds only a name and XML conversions to the
    /// generated base.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("Query = {Parse()}")]
    public class WarehouseStockMovementBatchQuery : esWarehouseStockMovementBatchQuery
    {
        public WarehouseStockMovementBatchQuery() { }

        /// <summary>
        /// The alias names this query when it is joined into another query.
        /// </summary>
        public WarehouseStockMovementBatchQuery(string joinAlias)
        {
            this.es.JoinAlias = joinAlias;
        }

        /// <summary>
        /// Overrides the base hook that names the query; the value is this class's own name.
        /// </summary>
        protected override string GetQueryName()
        {
            return "WarehouseStockMovementBatchQuery";
        }

        /// <summary>
        /// Casting to string serializes the query to XML through SerializeHelper. The opposite cast
        /// below parses such XML back into this type, so
        /// (WarehouseStockMovementBatchQuery)(string)q rebuilds q from its text.
        /// </summary>
        public static explicit operator string(WarehouseStockMovementBatchQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        public static explicit operator WarehouseStockMovementBatchQuery(string query)
        {
            return (WarehouseStockMovementBatchQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(WarehouseStockMovementBatchQuery));
        }
    }

    /// <summary>
    /// Collection of stock movements; its Save batches the rows or hands them to per-entity saves.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("Count = {Count}")]
    [XmlType("WarehouseStockMovementCollection")]
    public class WarehouseStockMovementCollection : esWarehouseStockMovementCollection, IEnumerable<WarehouseStockMovement>
    {
        public WarehouseStockMovementCollection()
        {
        }

        /// <summary>
        /// Searches only the rows already loaded, in memory. It returns null when no row matches,
        /// and SingleOrDefault throws if two loaded rows share the key.
        /// </summary>
        public WarehouseStockMovement FindByPrimaryKey(long idWarehouseStockMovement)
        {
            return this.SingleOrDefault(e => e.IdWarehouseStockMovement == idWarehouseStockMovement);
        }

        /// <summary>
        /// The SQL text is passed as esQueryType.Text, and the result is whatever Load reports.
        /// </summary>
        public bool LoadFromSql(string sql)
        {
            return Load(esQueryType.Text, sql);
        }

        /// <summary>
        /// Chooses one of two paths, depending on whether the table is also saved to other database
        /// groups.
        /// </summary>
        public override void Save()
        {
            // The connection name depends on the collection's forced group, and base.Save below
            // runs on it.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "WarehouseStockMovement", "Save");
            // When other groups exist, each entity saves on its own with the same forced group, so
            // that entity's Save handles the copies. The collection's own change and timing
            // logging below is skipped on this path.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("WarehouseStockMovement", forceDatabaseGroup).Count > 0)
            {
                foreach (WarehouseStockMovement e in this)
                {
                    e.ForceDataBaseGroup(forceDatabaseGroup);
                    e.Save();
                }

                return;
            }

            // Timing starts before change collection, so the logged duration includes it.
            DateTime startQuery = DateTime.UtcNow;
            List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();


            // Changes are gathered before base.Save, while each row still reports its pre-save
            // state and original values.
            foreach (WarehouseStockMovement e in this)
            {
                e.LogChanges(changeLogsList);
                e.SetSearchText();
            }

            base.Save();
            // Logs are sent only after base.Save returns. If the save throws, none of the
            // collected entries reach DataLog.
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }

            DateTime endQuery = DateTime.UtcNow;
            // The row count logged is the number of items in the collection, together with the
            // last query text from the collection's Query.
            WarehouseStockMovement.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, Query.es.LastQuery);
        }
    }

    /// <summary>
    /// Query type for stock movements; it has the same shape as the batch query above.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("Query = {Parse()}")]
    public class WarehouseStockMovementQuery : esWarehouseStockMovementQuery
    {
        public WarehouseStockMovementQuery() { }

        public WarehouseStockMovementQuery(string joinAlias)
        {
            this.es.JoinAlias = joinAlias;
        }

        /// <summary>
        /// Returns this class's name as the query name.
        /// </summary>
        protected override string GetQueryName()
        {
            return "WarehouseStockMovementQuery";
        }

        /// <summary>
        /// XML round trip through SerializeHelper, the same as the batch query casts.
        /// </summary>
        public static explicit operator string(WarehouseStockMovementQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        public static explicit operator WarehouseStockMovementQuery(string query)
        {
            return (WarehouseStockMovementQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(WarehouseStockMovementQuery));
        }
    }

    /// <summary>
    /// Query type for warehouse stock, built the same way as the other query classes.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("Query = {Parse()}")]
    public class WarehouseStockQuery : esWarehouseStockQuery
    {
        public WarehouseStockQuery() { }

        public WarehouseStockQuery(string joinAlias)
        {
            this.es.JoinAlias = joinAlias;
        }

        protected override string GetQueryName()
        {
            return "WarehouseStockQuery";
        }

        /// <summary>
        /// Serializes to XML; the cast below restores a WarehouseStockQuery from that text.
        /// </summary>
        public static explicit operator string(WarehouseStockQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        public static explicit operator WarehouseStockQuery(string query)
        {
            return (WarehouseStockQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(WarehouseStockQuery));
        }
    }

    /// <summary>
    /// Snapshot entity; its Save can write the same row into other database groups.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("Data = {Debug}")]
    [XmlType("WarehouseStockSnapShots")]
    public class WarehouseStockSnapShots : esWarehouseStockSnapShots
    {
        /// <summary>
        /// True by default. Copies built for other groups set it to false, so their Save goes
        /// straight to base.Save with no fan-out, change log or timing.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;
        public WarehouseStockSnapShots() { }

        /// <summary>
        /// Passes through the base debug view; RootHidden makes the debugger list its entries
        /// directly.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get { return base.Debug; }
        }

        /// <summary>
        /// Returns this subclass, so instances created through this hook use the Save override
        /// here.
        /// </summary>
        public override esEntity CreateInstance()
        {
            return new WarehouseStockSnapShots();
        }

        /// <summary>
        /// Copies every current column whose lower-cased name does not start with "id" into a new
        /// T. For example, WarehouseStockSnapShotDate is copied, but IdClient and the primary key
        /// are not. Callers add keys themselves, as Save does through CopyForeignKeys.
        /// </summary>
        public override T Clone<T>()
        {
            T e = new T();
            foreach (string i in base.GetCurrentListOfColumns())
            {
                if (!i.ToLower().StartsWith("id"))
                {
                    object value = GetColumn(i);
                    e.SetColumn(i, value);
                }
            }

            return e;
        }

        /// <summary>
        /// Applies the same "id" filter onto an existing entity, overwriting its non-id columns
        /// with this row's values.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (string i in base.GetCurrentListOfColumns())
            {
                if (!i.ToLower().StartsWith("id"))
                {
                    object value = GetColumn(i);
                    entity.SetColumn(i, value);
                }
            }
        }

        /// <summary>
        /// Saves this row in its own group, then saves any copies prepared for other groups.
        /// </summary>
        public override void Save()
        {
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "WarehouseStockSnapShots", "Save");
            // Captured on entry; the loop after base.Save uses it to decide whether copies need
            // the new key.
            bool isNew = this.RowState == EntitySpaces.Interfaces.esDataRowState.Added;
            List<WarehouseStockSnapShots> dataForOtherGroups = new List<WarehouseStockSnapShots>();
            // Copies go to the else branch here, which stops one copy from fanning out again.
            if (this.lookForOtherTablesToSave)
            {
                // Only Modified and Added rows produce copies. A Deleted row prepares none, so a
                // delete affects only this row's own group.
                foreach (int otherGroup in SessionData.IfCommonSavetoOtherGroupNumbers("WarehouseStockSnapShots", forceDatabaseGroup))
                {
                    // For an update, the matching row is loaded from the other group by the same
                    // key.
                    if (this.RowState == esDataRowState.Modified)
                    {
                        WarehouseStockSnapShots ed = new WarehouseStockSnapShots();
                        ed.ForceDataBaseGroup(otherGroup);

                        // If that row is missing, group 0 is skipped. For any other group, a clone
                        // keeps this row's key, auto-increment is turned off so the key is
                        // inserted as given, and the clone is marked Added so it saves as an
                        // insert.
                        if (!ed.LoadByPrimaryKey(this.IdWarehouseStockSnapShots))
                        {
                            if (otherGroup == 0) continue;
                            ed = Clone<WarehouseStockSnapShots>();
                            ed.IdWarehouseStockSnapShots = this.IdWarehouseStockSnapShots;
                            ed.Meta.Columns.FindByColumnName("IdWarehouseStockSnapShots").IsAutoIncrement = false;
                            ed.ForceDataBaseGroup(otherGroup);
                            ed.RowState = esDataRowState.Added;
                        }

                        // Whether loaded or cloned, the copy then receives this row's non-id
                        // columns and the three foreign keys.
                        ed.lookForOtherTablesToSave = false;
                        Clone(ed);
                        CopyForeignKeys(ed);
                        dataForOtherGroups.Add(ed);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        WarehouseStockSnapShots ed = Clone<WarehouseStockSnapShots>();
                        CopyForeignKeys(ed);
                        {
                            ed.ForceDataBaseGroup(otherGroup);
                            ed.lookForOtherTablesToSave = false;
                            dataForOtherGroups.Add(ed);
                        }
                    }
                }
            }
            else
            {
                // Plain save for copies: no change log, search text or timing.
                base.Save();
                return;
            }

            DateTime startQuery = DateTime.UtcNow;
            List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();


            // Change logging runs before base.Save, while the original column values are still
            // available.
            LogChanges(changeLogsList);
            SetSearchText();

            base.Save();
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }

            DateTime endQuery = DateTime.UtcNow;
            // A single entity counts as one row in the timing log.
            LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, Query.es.LastQuery);

            // Copies are saved after this row. For a new row, the generated key is copied into
            // each copy with auto-increment off, so every group stores the same
            // IdWarehouseStockSnapShots. Modified copies already carry the key.
            foreach (WarehouseStockSnapShots ed in dataForOtherGroups)
            {
                if (isNew)
                {
                    ed.IdWarehouseStockSnapShots = this.IdWarehouseStockSnapShots;
                    ed.Meta.Columns.FindByColumnName("IdWarehouseStockSnapShots").IsAutoIncrement = false;
                }
                ed.Save();
            }
        }

        /// <summary>
        /// Copies the three id columns, other than the primary key, that the Clone methods skip.
        /// </summary>
        private void CopyForeignKeys(WarehouseStockSnapShots target)
        {
            target.SetColumn(WarehouseStockSnapShotsMetadata.ColumnNames.IdWarehouseStock, GetColumn(WarehouseStockSnapShotsMetadata.ColumnNames.IdWarehouseStock));
            target.SetColumn(WarehouseStockSnapShotsMetadata.ColumnNames.IdClient, GetColumn(WarehouseStockSnapShotsMetadata.ColumnNames.IdClient));
            target.SetColumn(WarehouseStockSnapShotsMetadata.ColumnNames.IdStockServiceItem, GetColumn(WarehouseStockSnapShotsMetadata.ColumnNames.IdStockServiceItem));
        }

        internal void SetSearchText()
        {
            if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
            {
                return;
            }
        }

        /// <summary>
        /// Maps a column name to its CLR type name, the same strings LogChanges records. Unknown
        /// names return an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case WarehouseStockSnapShotsMetadata.ColumnNames.IdWarehouseStockSnapShots:
                    return "System.Int64";
                case WarehouseStockSnapShotsMetadata.ColumnNames.IdWarehouseStock:
                    return "System.Int64";
                case WarehouseStockSnapShotsMetadata.ColumnNames.IdClient:
                    return "System.Int64";
                case WarehouseStockSnapShotsMetadata.ColumnNames.WarehouseStockSnapShotDate:
                    return "System.DateTime";
                case WarehouseStockSnapShotsMetadata.ColumnNames.WarehouseStockSnapShotStatus:
                    return "System.Int32";
                case WarehouseStockSnapShotsMetadata.ColumnNames.IdStockServiceItem:
                    return "System.Int64";
                case WarehouseStockSnapShotsMetadata.ColumnNames.WarehouseStockSnapShotLevelFullLocations:
                    return "System.Int32";
                case WarehouseStockSnapShotsMetadata.ColumnNames.WarehouseStockSnapShotLevelFullItems:
                    return "System.Decimal";
                case WarehouseStockSnapShotsMetadata.ColumnNames.WarehouseStockSnapShotLevelOpenUnits:
                    return "System.Decimal";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Logs only for Modified rows. Each non-key column's original value is compared as a
        /// string with the current string form. An entry is added only when both are non-null and
        /// they differ, so a change to or from null is not logged. For example, status 1 changed to
        /// 2 gives OldValue "1" and NewValue "2".
        /// </summary>
        internal void LogChanges(IList<DataAccess.LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
                object original = null;
                string currentlogvalue = null;
                string datatype = String.Empty;
                string dataTypeextraInfo = String.Empty;
                original = this.GetOriginalColumnValue("IdWarehouseStock");
                currentlogvalue = str.IdWarehouseStock;
                datatype = "System.Int64";
                dataTypeextraInfo = string.Empty;
                if (original != null && currentlogvalue != null)
                {
                    if (!(Convert.ToString(original) == currentlogvalue))
                    {
                        AddChangeLog(Convert.ToString(original), currentlogvalue, WarehouseStockSnapShotsMetadata.ColumnNames.IdWarehouseStock, "", datatype, dataTypeextraInfo, "", "", "", "", changeLogsList);
                    }
                }
                original = this.GetOriginalColumnValue("IdClient");
                currentlogvalue = str.IdClient;
                datatype = "System.Int64";
                dataTypeextraInfo = string.Empty;
                if (original != null && currentlogvalue != null)
                {
                    if (!(Convert.ToString(original) == currentlogvalue))
                    {
                        AddChangeLog(Convert.ToString(original), currentlogvalue, WarehouseStockSnapShotsMetadata.ColumnNames.IdClient, "", datatype, dataTypeextraInfo, "", "", "", "", changeLogsList);
                    }
                }
                original = this.GetOriginalColumnValue("WarehouseStockSnapShotDate");
                currentlogvalue = str.WarehouseStockSnapShotDate;
                datatype = "System.DateTime";
                dataTypeextraInfo = string.Empty;
                // The date is compared as strings first. When the original is a DateTime, both
                // sides are logged as tick counts rather than formatted text.
                if (original != null && currentlogvalue != null && Convert.ToString(original) != currentlogvalue)
                {
                    string oritext = Convert.ToString(original);
                    if (original is DateTime)
                    {
                        DateTime valday = (DateTime)original;
                        oritext = valday.Ticks.ToString();
                        currentlogvalue = WarehouseStockSnapShotDate.Ticks.ToString();
                    }

                    AddChangeLog(oritext, currentlogvalue, WarehouseStockSnapShotsMetadata.ColumnNames.WarehouseStockSnapShotDate, "", datatype, dataTypeextraInfo, "", "", "", "", changeLogsList);
                }
                original = this.GetOriginalColumnValue("WarehouseStockSnapShotStatus");
                currentlogvalue = str.WarehouseStockSnapShotStatus;
                datatype = "System.Int32";
                dataTypeextraInfo = string.Empty;
                if (original != null && currentlogvalue != null)
                {
                    if (!(Convert.ToString(original) == currentlogvalue))
                    {
                        AddChangeLog(Convert.ToString(original), currentlogvalue, WarehouseStockSnapShotsMetadata.ColumnNames.WarehouseStockSnapShotStatus, "", datatype, dataTypeextraInfo, "", "", "", "", changeLogsList);
                    }
                }
                original = this.GetOriginalColumnValue("IdStockServiceItem");
                currentlogvalue = str.IdStockServiceItem;
                datatype = "System.Int64";
                dataTypeextraInfo = string.Empty;
                if (original != null && currentlogvalue != null)
                {
                    if (!(Convert.ToString(original) == currentlogvalue))
                    {
                        AddChangeLog(Convert.ToString(original), currentlogvalue, WarehouseStockSnapShotsMetadata.ColumnNames.IdStockServiceItem, "", datatype, dataTypeextraInfo, "", "", "", "", changeLogsList);
                    }
                }
                original = this.GetOriginalColumnValue("WarehouseStockSnapShotLevelFullLocations");
                currentlogvalue = str.WarehouseStockSnapShotLevelFullLocations;
                datatype = "System.Int32";
                dataTypeextraInfo = string.Empty;
                if (original != null && currentlogvalue != null)
                {
                    if (!(Convert.ToString(original) == currentlogvalue))
                    {
                        AddChangeLog(Convert.ToString(original), currentlogvalue, WarehouseStockSnapShotsMetadata.ColumnNames.WarehouseStockSnapShotLevelFullLocations, "", datatype, dataTypeextraInfo, "", "", "", "", changeLogsList);
                    }
                }
                original = this.GetOriginalColumnValue("WarehouseStockSnapShotLevelFullItems");
                currentlogvalue = str.WarehouseStockSnapShotLevelFullItems;
                datatype = "System.Decimal";
                dataTypeextraInfo = string.Empty;
                if (original != null && currentlogvalue != null)
                {
                    if (!(Convert.ToString(original) == currentlogvalue))
                    {
                        AddChangeLog(Convert.ToString(original), currentlogvalue, WarehouseStockSnapShotsMetadata.ColumnNames.WarehouseStockSnapShotLevelFullItems, "", datatype, dataTypeextraInfo, "", "", "", "", changeLogsList);
                    }
                }
                original = this.GetOriginalColumnValue("WarehouseStockSnapShotLevelOpenUnits");
                currentlogvalue = str.WarehouseStockSnapShotLevelOpenUnits;
                datatype = "System.Decimal";
                dataTypeextraInfo = string.Empty;
                if (original != null && currentlogvalue != null)
                {
                    if (!(Convert.ToString(original) == currentlogvalue))
                    {
                        AddChangeLog(Convert.ToString(original), currentlogvalue, WarehouseStockSnapShotsMetadata.ColumnNames.WarehouseStockSnapShotLevelOpenUnits, "", datatype, dataTypeextraInfo, "", "", "", "", changeLogsList);
                    }
                }
            }
        }

        /// <summary>
        /// Builds one change entry keyed by this row's id and the dataset name. overrideColumnName
        /// becomes DisplayFieldName, and every caller here passes empty strings for it and the
        /// lookup fields.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, IList<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange = false)
        {
            changeLogsList.Add(new DataAccess.DataChangeLogger()
            {
                Id = IdWarehouseStockSnapShots,
                DataSetname = "WarehouseStockSnapShots",
                FieldName = columnName,
                OldValue = orginalValue,
                NewValue = currentValue,
                DataType = dataType,
                DisplayFieldName = overrideColumnName,
                EnumName = enumName,
                LookupRefFormula = lookupRefFormula,
                LookupForeignKeyFormula = lookupForeignKeyFormula,
                DataTypeExtraInfo = extraInfo,
                HiddenDataChange = hiddenDataChange
            });
        }

        /// <summary>
        /// Returns at once when performance logging is turned off.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled)
                {
                    return;
                }

                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                // Any exception from building or sending the record is swallowed, so the save that
                // called this has already completed and is not undone.
                DataLog.ProcessLog(
                    new DataAccess.DatabasePerformanceLogger(
                        dataSetName: "WarehouseStockSnapShots",
                        startTime: startQuery,
                        endTime: endQuery,
                        queryStr: queryStr,
                        rowCount: rowCount,
                        queryType: queryType
                    )
                );
            }
            catch
            {
            }
        }

        /// <summary>
        /// Deletes without loading the row. The key is set, AcceptChanges makes the row look like
        /// an existing unchanged row, and MarkAsDeleted makes Save issue a delete. Through the
        /// override above, a Deleted row prepares no copies and logs no changes.
        /// </summary>
        public static void Delete(long idWarehouseStockSnapShots)
        {
            WarehouseStockSnapShots instance = new WarehouseStockSnapShots();
            instance.IdWarehouseStockSnapShots = idWarehouseStockSnapShots;
            instance.AcceptChanges();
            instance.MarkAsDeleted();
            instance.Save();
        }

        /// <summary>
        /// Same steps, but it calls the Save overload that takes the access type.
        /// </summary>
        public static void Delete(long idWarehouseStockSnapShots, esSqlAccessType sqlAccessType)
        {
            WarehouseStockSnapShots instance = new WarehouseStockSnapShots();
            instance.IdWarehouseStockSnapShots = idWarehouseStockSnapShots;
            instance.AcceptChanges();
            instance.MarkAsDeleted();
            instance.Save(sqlAccessType);
        }
    }

    /// <summary>
    /// Collection of snapshots; it follows the same save pattern as the stock movement collection.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("Count = {Count}")]
    [XmlType("WarehouseStockSnapShotsCollection")]
    public class WarehouseStockSnapShotsCollection : esWarehouseStockSnapShotsCollection, IEnumerable<WarehouseStockSnapShots>
    {
        public WarehouseStockSnapShotsCollection()
        {
        }

        /// <summary>
        /// Matches in memory only: null if the key is absent, an exception if two loaded rows share
        /// it.
        /// </summary>
        public WarehouseStockSnapShots FindByPrimaryKey(long idWarehouseStockSnapShots)
        {
            return this.SingleOrDefault(e => e.IdWarehouseStockSnapShots == idWarehouseStockSnapShots);
        }

        public bool LoadFromSql(string sql)
        {
            return Load(esQueryType.Text, sql);
        }

        /// <summary>
        /// With other groups configured, each entity's Save writes its own copies. Otherwise the
        /// collection logs changes, saves in one call and logs timing for Count rows.
        /// </summary>
        public override void Save()
        {
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "WarehouseStockSnapShots", "Save");
            if (SessionData.IfCommonSavetoOtherGroupNumbers("WarehouseStockSnapShots", forceDatabaseGroup).Count > 0)
            {
                foreach (WarehouseStockSnapShots e in this)
                {
                    e.ForceDataBaseGroup(forceDatabaseGroup);
                    e.Save();
                }

                return;
            }

            DateTime startQuery = DateTime.UtcNow;
            List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();


            // Collects every row's changes before base.Save, while pre-save values are still
            // readable.
            foreach (WarehouseStockSnapShots e in this)
            {
                e.LogChanges(changeLogsList);
                e.SetSearchText();
            }

            base.Save();
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }

            DateTime endQuery = DateTime.UtcNow;
            WarehouseStockSnapShots.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, Query.es.LastQuery);
        }
    }

    /// <summary>
    /// Query type for snapshots, with the same name hook and XML casts as the other queries.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("Query = {Parse()}")]
    public class WarehouseStockSnapShotsQuery : esWarehouseStockSnapShotsQuery
    {
        public WarehouseStockSnapShotsQuery() { }

        public WarehouseStockSnapShotsQuery(string joinAlias)
        {
            this.es.JoinAlias = joinAlias;
        }

        protected override string GetQueryName()
        {
            return "WarehouseStockSnapShotsQuery";
        }

        /// <summary>
        /// Serializes to XML; the cast below parses it back into a WarehouseStockSnapShotsQuery.
        /// </summary>
        public static explicit operator string(WarehouseStockSnapShotsQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        public static explicit operator WarehouseStockSnapShotsQuery(string query)
        {
            return (WarehouseStockSnapShotsQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(WarehouseStockSnapShotsQuery));
        }
    }
}
