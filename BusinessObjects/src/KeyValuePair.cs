/*
 * Reads and writes KeyValuePair rows through the esKeyValuePair base and can repeat each write in
 * other database groups. Save picks the connection for the entity's own group. When fan-out is on,
 * it builds one copy per group that SessionData lists: modified rows are loaded there by key and
 * overwritten, and added rows are cloned without ids. It then logs field changes against the
 * original values, saves this row, records the timing, and finally saves the copies, giving them
 * the newly generated id if the row was added. The static Delete helpers build an id-only entity
 * and save it as deleted.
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
    /// Entity for one KeyValuePair row; on Save it can copy itself to other database groups named
    /// by SessionData and logs field changes and save timing.
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
    [XmlType("KeyValuePair")]
    public class KeyValuePair : esKeyValuePair
    {
        /// <summary>
        /// When false, Save only does the base save; copies made by Save set it false so they are
        /// never copied on again.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;
        public KeyValuePair()
        {
        }

	    /// <summary>
	    /// RootHidden hides the Debug node in the debugger and shows the base's view items directly
	    /// under the entity.
	    /// </summary>
	    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)] 
	    protected override esEntityDebuggerView[] Debug
	    {
		    get
		    {
			    return base.Debug;
		    }
	    }

        /// <summary>
        /// Entities created through this factory are of this derived type, so their Save calls run
        /// the fan-out and logging below.
        /// </summary>
        public override esEntity CreateInstance()
        {
            return new KeyValuePair();
        }

        /// <summary>
        /// Copies every column except those whose name starts with "id" in any case, so the clone
        /// has no primary key or IdClient.
        /// </summary>
        public override T Clone<T>()
        {
            T clonedEntity = new T();
            foreach (var column in GetCurrentListOfColumns())
            {
                // For example, "IdClient" lowers to "idclient" and is skipped, while "KeyStr" and
                // "ValueStr" are copied.
                if (!column.ToLower().StartsWith("id"))
                {
                    object columnValue = this.GetColumn(column);
                    clonedEntity.SetColumn(column, columnValue);
                }
            }

            return clonedEntity;
        }

        /// <summary>
        /// Overwrites the target's non-id columns and leaves its ids and row state as they are.
        /// </summary>
        public void Clone(esEntity entity)
        {
            // Save uses this to pour this row's current values into an entity loaded in another
            // group, so that saving the copy writes those values there.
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
        /// Saves this row first, then the copies in other groups, so that a new row's generated id
        /// can be given to the copies.
        /// </summary>
        public override void Save()
        {
            // This runs on every call, including for copies, whose forced group is set before
            // their own Save. The name comes from SessionData, given the forced group, the table
            // name and the operation.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "KeyValuePair", "Save");

            // Read before base.Save changes RowState.
            bool autoIncrement = (this.RowState == esDataRowState.Added);
            // The copies are only collected here and are not saved until this row has been saved.
            List<KeyValuePair> commonEntityBasesForOtherGroups = new List<KeyValuePair>();

            if (this.lookForOtherTablesToSave)
            {
                // If the list is empty, no copies are made, but the change log, base save and
                // timing below still run.
                List<int> otherGroupNumbers = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("KeyValuePair", this.forceDatabaseGroup);
                foreach (int i in otherGroupNumbers)
                {
                    // Worked case: modified row 42 with groups [0, 3]. Group 0 loads 42 and is
                    // updated if found, or skipped if not. If group 3 lacks 42, a clone is
                    // inserted there with id 42.
                    if (this.RowState == esDataRowState.Modified)
                    {
                        // Each group gets its own entity, forced to group i before the lookup, so
                        // that LoadByPrimaryKey searches that group.
                        KeyValuePair entityBaseOtherGroup = new KeyValuePair();
                        entityBaseOtherGroup.ForceDataBaseGroup(i);
                        bool foundSameRecordInOtherGroup = entityBaseOtherGroup.LoadByPrimaryKey(this.IdKeyValuePair);

                        // A row missing in a group other than 0 is inserted with the same id and
                        // auto-increment off; group 0 is only updated when the row exists there.
                        if (!foundSameRecordInOtherGroup)
                        {
                            if (i == 0)
                            {
                                continue;
                            }
                            // The clone replaces the entity that found nothing. Clone skips id
                            // columns, so the key is assigned on the next line.
                            entityBaseOtherGroup = this.Clone<KeyValuePair>();
                            entityBaseOtherGroup.IdKeyValuePair = this.IdKeyValuePair;
                            // Without this, the insert would take a generated id instead of the
                            // one assigned above.
                            entityBaseOtherGroup.Meta.Columns.FindByColumnName("IdKeyValuePair").IsAutoIncrement = false;
                            // The clone is a new object, so the group forced at the lookup does
                            // not carry over and must be set again.
                            entityBaseOtherGroup.ForceDataBaseGroup(i);
                            // Marks the copy as a new row so that its save is an insert.
                            entityBaseOtherGroup.RowState = esDataRowState.Added;
                        }

                        // The copy's own Save then takes the short path, with no further copies,
                        // no change log and no timing.
                        entityBaseOtherGroup.lookForOtherTablesToSave = false;
                        // For an inserted clone this sets the same values again; for a loaded row
                        // it brings that group's values in line with this row.
                        this.Clone(entityBaseOtherGroup);
                        commonEntityBasesForOtherGroups.Add(entityBaseOtherGroup);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // Has no key yet; IdKeyValuePair is filled in after this row's base save.
                        KeyValuePair entityBaseOtherGroup = this.Clone<KeyValuePair>();
                        entityBaseOtherGroup.ForceDataBaseGroup(i);
                        entityBaseOtherGroup.lookForOtherTablesToSave = false;
                        commonEntityBasesForOtherGroups.Add(entityBaseOtherGroup);
                    }
                }
            }
            else
            {
                // Copies always end here, after their connection name has been set for their
                // group.
                base.Save();
                return;
            }

            // The start time is taken before LogChanges, so the measured span includes building
            // the log.
            DateTime queryStart = DateTime.UtcNow;
            List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
            // Must run before base.Save discards the original values.
            this.LogChanges(changeLogsList);
            SetSearchText();
            base.Save();
            // Added rows always reach this point with an empty list, because LogChanges only logs
            // modified rows.
            if (changeLogsList.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(changeLogsList);
            }
            DateTime queryEnd = DateTime.UtcNow;
            // The row count passed is always 1; a null or empty LastQuery is passed on as an empty
            // string.
            LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);

            //Save the rgw other table entities
            foreach (var entityBaseOtherGroup in commonEntityBasesForOtherGroups)
            {
                // Gives the copies the id just generated here so every group stores the same key.
                if (autoIncrement)
                {
                    // autoIncrement was read before base.Save. Copies of a modified row keep the
                    // id they were loaded with or given earlier.
                    entityBaseOtherGroup.IdKeyValuePair = this.IdKeyValuePair;
                    entityBaseOtherGroup.Meta.Columns.FindByColumnName("IdKeyValuePair").IsAutoIncrement = false;
                }
                // If one copy fails to save, the loop stops; this row and any earlier copies are
                // already written.
                entityBaseOtherGroup.Save();
            }
        }
        /// <summary>
        /// Does nothing for rows that are not added or modified; searchString is never stored.
        /// </summary>
        internal void SetSearchText()
        {
            // Deleted and unchanged rows return here.
            if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
            {
                return;
            }


            string searchString = string.Empty;
        }

        /// <summary>
        /// Maps a column name to its .NET type name. Null or unknown names fall to the default; for
        /// example, "KeyStr" gives "System.String" and "Foo" gives "".
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case KeyValuePairMetadata.ColumnNames.IdKeyValuePair: return "System.Int64";
                case KeyValuePairMetadata.ColumnNames.KeyValuePairType: return "System.Int32";
                case KeyValuePairMetadata.ColumnNames.KeyStr: return "System.String";
                case KeyValuePairMetadata.ColumnNames.ValueStr: return "System.String";
                case KeyValuePairMetadata.ColumnNames.IdClient: return "System.Int64";
                case KeyValuePairMetadata.ColumnNames.KeyValueStatus: return "System.Int32";
                case KeyValuePairMetadata.ColumnNames.KeyValueCreatedIdUser: return "System.Int64";
                case KeyValuePairMetadata.ColumnNames.KeyValueCreatedDateTime: return "System.DateTime";
                default: return "";
            }
        }

        /// <summary>
        /// Logs only modified rows, and only fields whose original and current values are both
        /// non-null and differ as text.
        /// </summary>
        internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
        {
            // The original values are only available before base.Save, which is why Save calls
            // this method first.
            if (this.RowState == esDataRowState.Modified)
            {
                object originalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty; ;
                // Values are compared as text: an original 2 against a current "2" logs nothing,
                // while 2 against "3" logs old "2" and new "3".
                originalValue = this.GetOriginalColumnValue(KeyValuePairMetadata.ColumnNames.KeyValuePairType);
                currentValue = this.str.KeyValuePairType;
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
                    string columnName = KeyValuePairMetadata.ColumnNames.KeyValuePairType;
                    string overrideColumnName = "";
                    AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalValue = this.GetOriginalColumnValue(KeyValuePairMetadata.ColumnNames.KeyStr);
                currentValue = this.str.KeyStr;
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
                    string columnName = KeyValuePairMetadata.ColumnNames.KeyStr;
                    string overrideColumnName = "";
                    AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalValue = this.GetOriginalColumnValue(KeyValuePairMetadata.ColumnNames.ValueStr);
                currentValue = this.str.ValueStr;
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
                    string columnName = KeyValuePairMetadata.ColumnNames.ValueStr;
                    string overrideColumnName = "";
                    AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                // IdClient is logged even though both Clone methods skip it.
                originalValue = this.GetOriginalColumnValue(KeyValuePairMetadata.ColumnNames.IdClient);
                currentValue = this.str.IdClient;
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
                    string columnName = KeyValuePairMetadata.ColumnNames.IdClient;
                    string overrideColumnName = "";
                    AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalValue = this.GetOriginalColumnValue(KeyValuePairMetadata.ColumnNames.KeyValueStatus);
                currentValue = this.str.KeyValueStatus;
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
                    string columnName = KeyValuePairMetadata.ColumnNames.KeyValueStatus;
                    string overrideColumnName = "";
                    AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalValue = this.GetOriginalColumnValue(KeyValuePairMetadata.ColumnNames.KeyValueCreatedIdUser);
                currentValue = this.str.KeyValueCreatedIdUser;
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
                    string columnName = KeyValuePairMetadata.ColumnNames.KeyValueCreatedIdUser;
                    string overrideColumnName = "";
                    AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalValue = this.GetOriginalColumnValue(KeyValuePairMetadata.ColumnNames.KeyValueCreatedDateTime);
                currentValue = this.str.KeyValueCreatedDateTime;
                dataType = "System.DateTime";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && originalValue.ToString() != currentValue)
                {
                    string oldValue = Convert.ToString(originalValue);
                    // Dates are logged as tick counts so they do not depend on culture formatting.
                    if (originalValue is DateTime)
                    {
                        DateTime dt = (DateTime)originalValue;
                        oldValue = dt.Ticks.ToString();
                        currentValue = this.KeyValueCreatedDateTime.Ticks.ToString();
                    }

                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = KeyValuePairMetadata.ColumnNames.KeyValueCreatedDateTime;
                    string overrideColumnName = "";
                    AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
            }
        }
        /// <summary>
        /// Id is read before base.Save, but only modified rows are logged, so the key is already
        /// set; each call adds one entry for one field.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataAccess.DataChangeLogger()
            {
                Id = this.IdKeyValuePair,
                DataSetname = "KeyValuePair",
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
        /// Exceptions are swallowed so that logging can never fail a save that has completed.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                // When performance logging is off, it returns before any logger object is built.
                if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
                {
                    return;
                }
                queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);
                
                // The data set name is always "KeyValuePair", whichever group was written.
                DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("KeyValuePair", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch { }
         }

        /// <summary>
        /// AcceptChanges makes the new entity an unchanged row so it can be marked deleted without
        /// loading it. The delete is not passed on to other groups.
        /// </summary>
        public static void Delete(long idKeyValuePair)
        {
            // Only the key is set; the other columns are never loaded.
            KeyValuePair entity = new KeyValuePair() { IdKeyValuePair = idKeyValuePair };
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            // This goes through the Save override: a deleted row builds no copies, logs no field
            // changes and still records its timing.
            entity.Save();
        }

        /// <summary>
        /// This calls the base Save overload that takes an access type, not the parameterless
        /// override above.
        /// </summary>
        public static void Delete(long idKeyValuePair, esSqlAccessType sqlAccessType)
        {
            KeyValuePair entity = new KeyValuePair() { IdKeyValuePair = idKeyValuePair };
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }
    }
}
