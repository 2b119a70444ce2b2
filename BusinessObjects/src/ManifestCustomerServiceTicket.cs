/*
 * Persists rows that link a customer service ticket to a manifest, and on each save can copy the
 * row into the other database groups that SessionData.IfCommonSavetoOtherGroupNumbers returns.
 * Save prepares those copies, saves this row, and then saves the copies with
 * lookForOtherTablesToSave off; new copies take the key this row's insert produced. LogChanges
 * records changed non-key columns of a modified row as DataChangeLogger entries, and
 * LogDatabasePerformance logs the save's timing. Delete removes a row by key without loading it
 * first.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using BusinessObjects;

namespace BusinessObjects
{
    /// <summary>
    /// Entity for one manifest–ticket row; the column properties, the str string view, GetColumn,
    /// SetColumn and the row state handling come from esManifestCustomerServiceTicket.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlType("ManifestCustomerServiceTicket")]
    [System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
    public class ManifestCustomerServiceTicket : esManifestCustomerServiceTicket
    {
        #region Constructors
        /// <summary>
        /// True by default; Save sets it to false on each copy it builds, so saving a copy just
        /// calls base.Save and never fans out again.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;
        public ManifestCustomerServiceTicket() { }
        #endregion Constructors

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get
            {
                return base.Debug;
            }
        }

        #region Public Methods
        public override esEntity CreateInstance()
        {
            return new ManifestCustomerServiceTicket();
        }
        /// <summary>
        /// Copies only columns whose lowercased name does not start with "id". Of the four columns
        /// GetColumnType knows, only ManifestCustomerServiceTicketStatus qualifies, so the clone
        /// carries the status and no keys.
        /// </summary>
        public override T Clone<T>()
        {
            T p = System.Activator.CreateInstance<T>();
            foreach (var item in this.GetCurrentListOfColumns())
            {
                if (!item.ToLower().StartsWith("id"))
                {
                    object o = this.GetColumn(item);
                    p.SetColumn(item, o);
                }
            }
            return p;
        }
        /// <summary>
        /// Same filter as Clone&lt;T&gt;, but writes onto an existing entity, which keeps its own
        /// Id columns.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (var item in this.GetCurrentListOfColumns())
            {
                if (!item.ToLower().StartsWith("id"))
                {
                    object o = this.GetColumn(item);
                    entity.SetColumn(item, o);
                }
            }
        }
        /// <summary>
        /// Copies are prepared first, then this row is saved, then the copies, because a new copy
        /// needs the key this row's insert creates.
        /// </summary>
        public override void Save()
        {
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ManifestCustomerServiceTicket", "Save");
            // Recorded before base.Save so the final loop still knows this row was an insert.
            bool newRow = (this.RowState == esDataRowState.Added);
            var entityListToSave = new List<ManifestCustomerServiceTicket>();
            if (this.lookForOtherTablesToSave)
            {

                // Runs once per extra group number. With no extra groups, only this row is saved,
                // and only Modified or Added rows produce copies.
                foreach (Int32 groupNumberSetToSave in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ManifestCustomerServiceTicket", this.forceDatabaseGroup))
                {
                    if (this.RowState == esDataRowState.Modified)
                    {
                        ManifestCustomerServiceTicket entity = new ManifestCustomerServiceTicket();
                        entity.ForceDataBaseGroup(groupNumberSetToSave);
                        // Updates the same-keyed row in the target group. If it is missing and the
                        // group is not 0, a fresh clone is inserted under this row's key instead.
                        if (!entity.LoadByPrimaryKey(IdManifestCustomerServiceTicket) && groupNumberSetToSave != 0)
                        {
                            entity = this.Clone<ManifestCustomerServiceTicket>();
                            entity.IdManifestCustomerServiceTicket = this.IdManifestCustomerServiceTicket;
                            // Auto-increment is turned off so the insert keeps the explicit key.
                            entity.Meta.Columns.FindByColumnName(ManifestCustomerServiceTicketMetadata.ColumnNames.IdManifestCustomerServiceTicket).IsAutoIncrement = false;
                            entity.ForceDataBaseGroup(groupNumberSetToSave);
                            entity.RowState = esDataRowState.Added;
                        }
                        entity.lookForOtherTablesToSave = false;
                        this.Clone(entity);
                        entityListToSave.Add(entity);

                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // New rows are cloned without keys; the key is filled in after this row's
                        // insert.
                        ManifestCustomerServiceTicket entity = this.Clone<ManifestCustomerServiceTicket>();
                        entity.ForceDataBaseGroup(groupNumberSetToSave);
                        entity.lookForOtherTablesToSave = false;
                        entityListToSave.Add(entity);
                    }
                }
            }
            else
            {
                base.Save();
                return;
            }
            // Change logging runs before base.Save because LogChanges needs the Modified state and
            // the original values.
            var queryStartTime = DateTime.UtcNow;
            List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
            LogChanges(changeLogsList);
            SetSearchText();
            base.Save();

            if (changeLogsList.Count > 0)
                DataAccess.DataLog.ProcessLog(changeLogsList);
            var queryEndTime = DateTime.UtcNow;
            LogDatabasePerformance(queryStartTime, queryEndTime, DataAccess.QueryTypes.Save, 1, base.Query.es.LastQuery);

            // For example, if this insert yields key 7, every copy is set to 7 with auto-increment
            // off and inserted under 7 in its own group.
            foreach (ManifestCustomerServiceTicket entityToSave in entityListToSave)
            {
                if (newRow)
                {
                    entityToSave.IdManifestCustomerServiceTicket = this.IdManifestCustomerServiceTicket;
                    entityToSave.Meta.Columns.FindByColumnName(ManifestCustomerServiceTicketMetadata.ColumnNames.IdManifestCustomerServiceTicket).IsAutoIncrement = false;
                }
                entityToSave.Save();
            }
        }
        internal void SetSearchText()
        {
            if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
                return;

            string searchText = string.Empty;
        }
        /// <summary>
        /// Exact, case-sensitive name match; any unknown name returns an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case "IdManifestCustomerServiceTicket":
                    return "System.Int64";
                case "IdManifest":
                    return "System.Int64";
                case "IdCustomerServiceTicket":
                    return "System.Int64";
                case "ManifestCustomerServiceTicketStatus":
                    return "System.Int32";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Only Modified rows are checked. IdManifest, IdCustomerServiceTicket and the status are
        /// each compared as strings, original against str. For example, a status changing from 0 to
        /// 2 adds an entry with OldValue "0" and NewValue "2". A null on either side skips that
        /// column.
        /// </summary>
        internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
                object value = null;
                string currentValue = null;
                var dataType = string.Empty;
                var dataTypeExtraInfo = string.Empty;

                value = GetOriginalColumnValue(ManifestCustomerServiceTicketMetadata.ColumnNames.IdManifest);
                currentValue = str.IdManifest;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (value != null && currentValue != null)
                {
                    if (System.Convert.ToString(value) != currentValue)
                    {
                        string orginalValue = System.Convert.ToString(value);
                        bool hiddenDataChange = false;
                        string enumName = "";
                        string lookupForeignKeyFormula = "";
                        string lookupRefFormula = "";
                        string extraInfo = "";
                        string columnName = ManifestCustomerServiceTicketMetadata.ColumnNames.IdManifest;
                        string overrideColumnName = "";
                        AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                    }
                }
                value = GetOriginalColumnValue(ManifestCustomerServiceTicketMetadata.ColumnNames.IdCustomerServiceTicket);
                currentValue = str.IdCustomerServiceTicket;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (value != null && currentValue != null)
                {
                    if (System.Convert.ToString(value) != currentValue)
                    {
                        string orginalValue = System.Convert.ToString(value);
                        bool hiddenDataChange = false;
                        string enumName = "";
                        string lookupForeignKeyFormula = "";
                        string lookupRefFormula = "";
                        string extraInfo = "";
                        string columnName = ManifestCustomerServiceTicketMetadata.ColumnNames.IdCustomerServiceTicket;
                        string overrideColumnName = "";
                        AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                    }
                }
                value = GetOriginalColumnValue(ManifestCustomerServiceTicketMetadata.ColumnNames.ManifestCustomerServiceTicketStatus);
                currentValue = str.ManifestCustomerServiceTicketStatus;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (value != null && currentValue != null)
                {
                    if (System.Convert.ToString(value) != currentValue)
                    {
                        string orginalValue = System.Convert.ToString(value);
                        bool hiddenDataChange = false;
                        string enumName = "";
                        string lookupForeignKeyFormula = "";
                        string lookupRefFormula = "";
                        string extraInfo = "";
                        string columnName = ManifestCustomerServiceTicketMetadata.ColumnNames.ManifestCustomerServiceTicketStatus;
                        string overrideColumnName = "";
                        AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                    }
                }
            }
        }
        /// <summary>
        /// Builds one DataChangeLogger tagged with this row's key and
        /// "ManifestCustomerServiceTicket", and adds it to the shared list.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataAccess.DataChangeLogger
            {
                Id = IdManifestCustomerServiceTicket,
                DataSetname = "ManifestCustomerServiceTicket",
                FieldName = columnName,
                OldValue = orginalValue,
                NewValue = currentValue,
                DataType = dataType,
                DisplayFieldName = overrideColumnName,
                EnumName = enumName,
                LookupRefFormula = lookupRefFormula,
                LookupForeignKeyFormula = lookupForeignKeyFormula,
                DataTypeExtraInfo = extraInfo,
                HiddenDataChange = hiddenDataChange,
            });
        }
        /// <summary>
        /// Does nothing when the performance logger is disabled, replaces a null or empty query
        /// with an empty string, and swallows every exception.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, String queryStr)
        {
            try
            {
                if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
                    return;
                queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);
                DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("ManifestCustomerServiceTicket", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch { }
        }

        #endregion Public Methods

        #region Static Methods
        /// <summary>
        /// AcceptChanges makes the key-only entity look like an existing row, so MarkAsDeleted
        /// produces a delete without loading it.
        /// </summary>
        public static void Delete(Int64 idManifestCustomerServiceTicket)
        {
            ManifestCustomerServiceTicket entity = new ManifestCustomerServiceTicket();
            entity.IdManifestCustomerServiceTicket = idManifestCustomerServiceTicket;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }

        /// <summary>
        /// Same delete, saved through the Save overload that takes an esSqlAccessType.
        /// </summary>
        public static void Delete(Int64 idManifestCustomerServiceTicket, esSqlAccessType sqlAccessType)
        {
            ManifestCustomerServiceTicket entity = new ManifestCustomerServiceTicket();
            entity.IdManifestCustomerServiceTicket = idManifestCustomerServiceTicket;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }
        #endregion Static Methods
    }
}
