/*
 * Extends the generated ItemType entity so that saving a row also writes it to each group number
 * that IfCommonSavetoOtherGroupNumbers returns for ItemType, builds per-column change records, and
 * reports save timing. Save first picks the connection. It then builds in-memory copies of the row
 * for the other groups: it loads and updates an existing row there, or clones a new one under the
 * same key. Next it saves this row with change and performance logging, and last it saves the
 * copies. Each copy has lookForOtherTablesToSave set to false, so its own Save goes straight to
 * the base save and does not fan out again. LogDatabasePerformance is static so the collection
 * class can use it as well.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
    /// <summary>
    /// Entity for one ItemType row; its Save override and the static Delete helpers are the entry
    /// points that the other members here support.
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
    [XmlType("ItemType")]
    public class ItemType : esItemType
    {
        /// <summary>
        /// True on entities a caller creates, so Save copies the row to other groups. Save sets it
        /// to false on those copies, so their own Save calls only base.Save and skips the fan-out,
        /// the change log and the performance log.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;
        public ItemType()
        {
        }

	    /// <summary>
	    /// RootHidden makes the debugger list the base class's entries directly instead of nesting
	    /// them under a Debug node.
	    /// </summary>
	    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)] 
	    protected override esEntityDebuggerView[] Debug
	    {
		    get
		    {
			    return base.Debug;
		    }
	    }

        public override esEntity CreateInstance()
        {
            // Returns a new ItemType with default state; no column values are copied from this
            // instance.
            return new ItemType();
        }

        /// <summary>
        /// Returns a new T holding this row's column values except the key-like ones, so the caller
        /// must set the key itself, as Save does before inserting a copy into another group.
        /// </summary>
        public override T Clone<T>()
        {
            T clonedEntity = new T();
            foreach (var column in GetCurrentListOfColumns())
            {
                // Case-insensitive prefix test: IdItemType becomes "iditemtype" and is skipped, so
                // no copy carries this row's key. ItemTypeLimitIdClient starts with "itemtype" and
                // is copied.
                if (!column.ToLower().StartsWith("id"))
                {
                    object columnValue = this.GetColumn(column);
                    clonedEntity.SetColumn(column, columnValue);
                }
            }

            return clonedEntity;
        }

        /// <summary>
        /// Same column copy as Clone&lt;T&gt;, but onto an existing entity. Save uses it to
        /// overwrite a row loaded from another group with this row's current values, and that row
        /// keeps its own key.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (var column in GetCurrentListOfColumns())
            {
                if (!column.ToLower().StartsWith("id"))
                {
                    object columnValue = this.GetColumn(column);
                    entity.SetColumn(column, columnValue);
                }
            }
        }

        /// <summary>
        /// Saves this row in its own group and mirrors it into the other groups. The copies are
        /// saved only after this row, so for an insert the newly generated key is known before they
        /// are written.
        /// </summary>
        public override void Save()
        {
            // The connection name is set from forceDatabaseGroup before anything is loaded or
            // saved, so this row goes to the group it was forced to.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ItemType", "Save");

            // Captured before base.Save. The final loop reads only this flag to decide whether the
            // copies still need this row's new key.
            bool autoIncrement = (this.RowState == esDataRowState.Added);
            List<ItemType> commonEntityBasesForOtherGroups = new List<ItemType>();

            // False only on the copies built below; they skip all of the following and just save.
            if (this.lookForOtherTablesToSave)
            {
                // Group numbers that ItemType saves should also be written to. An empty list means
                // no copies are made, but the logging path below still runs.
                List<int> otherGroupNumbers = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ItemType", this.forceDatabaseGroup);
                foreach (int i in otherGroupNumbers)
                {
                    // Only Modified and Added rows are mirrored; a Deleted or Unchanged row
                    // produces no copies, so a delete reaches only this row's group.
                    if (this.RowState == esDataRowState.Modified)
                    {
                        ItemType entityBaseOtherGroup = new ItemType();
                        entityBaseOtherGroup.ForceDataBaseGroup(i);
                        // Looks up the same key in group i, so an existing row there is updated
                        // rather than duplicated.
                        bool foundSameRecordInOtherGroup = entityBaseOtherGroup.LoadByPrimaryKey(this.IdItemType);

                        if (!foundSameRecordInOtherGroup)
                        {
                            // When group 0 lacks the row, no row is created there; any other group
                            // number gets a new row.
                            if (i == 0)
                            {
                                continue;
                            }
                            // Builds a new row for group i with this row's values and the same
                            // key. Auto-increment is turned off for the key column so the explicit
                            // IdItemType is kept, and the row is marked Added so it is inserted.
                            entityBaseOtherGroup = this.Clone<ItemType>();
                            entityBaseOtherGroup.IdItemType = this.IdItemType;
                            entityBaseOtherGroup.Meta.Columns.FindByColumnName("IdItemType").IsAutoIncrement = false;
                            entityBaseOtherGroup.ForceDataBaseGroup(i);
                            entityBaseOtherGroup.RowState = esDataRowState.Added;
                        }

                        // Stops the copy's Save from fanning out again, then copies this row's
                        // current non-id values onto it; for a loaded row this makes the save an
                        // update of that group's row.
                        entityBaseOtherGroup.lookForOtherTablesToSave = false;
                        this.Clone(entityBaseOtherGroup);
                        commonEntityBasesForOtherGroups.Add(entityBaseOtherGroup);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // This row's key is not generated yet, so the clone has no IdItemType
                        // here; the final loop fills it in after this row is saved.
                        ItemType entityBaseOtherGroup = this.Clone<ItemType>();
                        entityBaseOtherGroup.ForceDataBaseGroup(i);
                        entityBaseOtherGroup.lookForOtherTablesToSave = false;
                        commonEntityBasesForOtherGroups.Add(entityBaseOtherGroup);
                    }
                }
            }
            else
            {
                // Copies made by this method end here: no change log, no search text and no
                // performance log.
                base.Save();
                return;
            }

            // The timing covers change logging, search text and this row's save, but not the saves
            // of the copies.
            DateTime queryStart = DateTime.UtcNow;
            List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
            // Change records are built before base.Save, while the original column values are
            // still there to compare against.
            this.LogChanges(changeLogsList);
            SetSearchText();
            base.Save();
            // Reached only if base.Save did not throw, so changes from a failed save are not
            // logged.
            if (changeLogsList.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(changeLogsList);
            }
            DateTime queryEnd = DateTime.UtcNow;
            // Reports one row and the last query text issued through this entity's query object.
            LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);

            //Save the rgw other table entities
            foreach (var entityBaseOtherGroup in commonEntityBasesForOtherGroups)
            {
                // For an Added row, base.Save has now produced this row's key. Each copy gets the
                // same IdItemType with auto-increment off, so all groups hold the row under one
                // key. Example: if this insert gets key 42, the copy for group 3 is inserted with
                // IdItemType 42 rather than a key of its own.
                if (autoIncrement)
                {
                    entityBaseOtherGroup.IdItemType = this.IdItemType;
                    entityBaseOtherGroup.Meta.Columns.FindByColumnName("IdItemType").IsAutoIncrement = false;
                }
                // Each copy takes the early base.Save path because lookForOtherTablesToSave is
                // false on it.
                entityBaseOtherGroup.Save();
            }
        }
        internal void SetSearchText()
        {
            if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
            {
                return;
            }


            string searchString = string.Empty;
        }

        /// <summary>
        /// Maps a column name from ItemTypeMetadata.ColumnNames to the CLR type name of its value.
        /// For example, ItemTypePriority gives "System.Int32"; any other name, including null,
        /// falls to default and gives an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case ItemTypeMetadata.ColumnNames.IdItemType: return "System.Int64";
                case ItemTypeMetadata.ColumnNames.ItemTypeName: return "System.String";
                case ItemTypeMetadata.ColumnNames.ItemTypeKeyWords: return "System.String";
                case ItemTypeMetadata.ColumnNames.ItemTypePriority: return "System.Int32";
                case ItemTypeMetadata.ColumnNames.ItemTypeLimitIdClient: return "System.Int64";
                case ItemTypeMetadata.ColumnNames.ItemTypeCreatedDate: return "System.DateTime";
                case ItemTypeMetadata.ColumnNames.ItemTypeCreatedIdUser: return "System.Int64";
                case ItemTypeMetadata.ColumnNames.ItemTypeLimitLogicRule: return "System.String";
                case ItemTypeMetadata.ColumnNames.ItemTypeStatus: return "System.Int32";
                case ItemTypeMetadata.ColumnNames.ItemTypeShortName: return "System.String";
                case ItemTypeMetadata.ColumnNames.ItemTypeLabelPrintCount: return "System.Int32";
                default: return "";
            }
        }

        /// <summary>
        /// Appends one change record for each non-key column whose value differs from its original,
        /// and only for Modified rows, so inserts and deletes add nothing. Values are compared as
        /// text: the original value's ToString against the entity's string view in this.str. A
        /// column is skipped when either side is null, so a change to or from null is not recorded.
        /// Example: ItemTypePriority original 5 and current "7" gives a record with old "5", new
        /// "7" and type System.Int32.
        /// </summary>
        internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
                object originalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty; ;
                originalValue = this.GetOriginalColumnValue(ItemTypeMetadata.ColumnNames.ItemTypeName);
                currentValue = this.str.ItemTypeName;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && originalValue.ToString() != currentValue)
                {
                    string oldValue = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = ItemTypeMetadata.ColumnNames.ItemTypeName;
                    string overrideColumnName = "";
                    AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalValue = this.GetOriginalColumnValue(ItemTypeMetadata.ColumnNames.ItemTypeKeyWords);
                currentValue = this.str.ItemTypeKeyWords;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && originalValue.ToString() != currentValue)
                {
                    string oldValue = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = ItemTypeMetadata.ColumnNames.ItemTypeKeyWords;
                    string overrideColumnName = "";
                    AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalValue = this.GetOriginalColumnValue(ItemTypeMetadata.ColumnNames.ItemTypePriority);
                currentValue = this.str.ItemTypePriority;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && originalValue.ToString() != currentValue)
                {
                    string oldValue = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = ItemTypeMetadata.ColumnNames.ItemTypePriority;
                    string overrideColumnName = "";
                    AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalValue = this.GetOriginalColumnValue(ItemTypeMetadata.ColumnNames.ItemTypeLimitIdClient);
                currentValue = this.str.ItemTypeLimitIdClient;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && originalValue.ToString() != currentValue)
                {
                    string oldValue = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = ItemTypeMetadata.ColumnNames.ItemTypeLimitIdClient;
                    string overrideColumnName = "";
                    AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalValue = this.GetOriginalColumnValue(ItemTypeMetadata.ColumnNames.ItemTypeCreatedDate);
                currentValue = this.str.ItemTypeCreatedDate;
                dataType = "System.DateTime";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && originalValue.ToString() != currentValue)
                {
                    string oldValue = Convert.ToString(originalValue);
                    // Dates are recorded as tick counts on both sides instead of formatted text,
                    // so the logged values do not depend on date formatting. The overwritten
                    // currentValue is reassigned before the next column uses it.
                    if (originalValue is DateTime)
                    {
                        DateTime dt = (DateTime)originalValue;
                        oldValue = dt.Ticks.ToString();
                        currentValue = this.ItemTypeCreatedDate.Ticks.ToString();
                    }

                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = ItemTypeMetadata.ColumnNames.ItemTypeCreatedDate;
                    string overrideColumnName = "";
                    AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalValue = this.GetOriginalColumnValue(ItemTypeMetadata.ColumnNames.ItemTypeCreatedIdUser);
                currentValue = this.str.ItemTypeCreatedIdUser;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && originalValue.ToString() != currentValue)
                {
                    string oldValue = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = ItemTypeMetadata.ColumnNames.ItemTypeCreatedIdUser;
                    string overrideColumnName = "";
                    AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalValue = this.GetOriginalColumnValue(ItemTypeMetadata.ColumnNames.ItemTypeLimitLogicRule);
                currentValue = this.str.ItemTypeLimitLogicRule;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && originalValue.ToString() != currentValue)
                {
                    string oldValue = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = ItemTypeMetadata.ColumnNames.ItemTypeLimitLogicRule;
                    string overrideColumnName = "";
                    AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalValue = this.GetOriginalColumnValue(ItemTypeMetadata.ColumnNames.ItemTypeStatus);
                currentValue = this.str.ItemTypeStatus;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && originalValue.ToString() != currentValue)
                {
                    string oldValue = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = ItemTypeMetadata.ColumnNames.ItemTypeStatus;
                    string overrideColumnName = "";
                    AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalValue = this.GetOriginalColumnValue(ItemTypeMetadata.ColumnNames.ItemTypeShortName);
                currentValue = this.str.ItemTypeShortName;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && originalValue.ToString() != currentValue)
                {
                    string oldValue = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = ItemTypeMetadata.ColumnNames.ItemTypeShortName;
                    string overrideColumnName = "";
                    AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalValue = this.GetOriginalColumnValue(ItemTypeMetadata.ColumnNames.ItemTypeLabelPrintCount);
                currentValue = this.str.ItemTypeLabelPrintCount;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && originalValue.ToString() != currentValue)
                {
                    string oldValue = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = ItemTypeMetadata.ColumnNames.ItemTypeLabelPrintCount;
                    string overrideColumnName = "";
                    AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
            }
        }
        /// <summary>
        /// Adds a DataChangeLogger keyed by this row's IdItemType under the dataset name
        /// "ItemType". It only appends to the list; nothing is written until the caller passes the
        /// list to DataLog.ProcessLog.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataAccess.DataChangeLogger()
            {
                Id = this.IdItemType,
                DataSetname = "ItemType",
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
        /// Sends one performance record for ItemType, and only when performance logging is enabled.
        /// Any exception is caught and discarded, so a logging failure does not reach the caller's
        /// save.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
                {
                    return;
                }
                queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);
                
                DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("ItemType", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch { }
         }

        /// <summary>
        /// Deletes by key without loading the row: the new entity gets only IdItemType, and
        /// AcceptChanges comes before MarkAsDeleted so it is treated as an existing row rather than
        /// a new one. Through the Save override above, a deleted row is neither mirrored to other
        /// groups nor change-logged.
        /// </summary>
        public static void Delete(long idItemType)
        {
            ItemType entity = new ItemType() { IdItemType = idItemType };
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }

        /// <summary>
        /// Same delete, but saved through the overload that takes an esSqlAccessType, not the
        /// parameterless override in this class.
        /// </summary>
        public static void Delete(long idItemType, esSqlAccessType sqlAccessType)
        {
            ItemType entity = new ItemType() { IdItemType = idItemType };
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }
    }
}
