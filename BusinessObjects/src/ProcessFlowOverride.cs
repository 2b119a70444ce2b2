/*
 * Saves a ProcessFlowOverride row and copies each insert, update or delete into the other database
 * groups that SessionData.IfCommonSavetoOtherGroupNumbers returns for this table. Save first
 * builds a list of copies for those groups. It then builds field-level change entries through
 * LogChanges, saves this row, and passes the entries and a timing entry to DataLog. Last, it saves
 * each copy. Copies carry lookForOtherTablesToSave = false, so their own Save goes straight to
 * base.Save with no further copying or logging. The static Delete helpers build a row that holds
 * only its key and mark it deleted.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Web;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Data.OleDb;
using DataAccess;

#endregion

namespace BusinessObjects
{
	[System.Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
    [XmlType("ProcessFlowOverride")]
	public class ProcessFlowOverride : esProcessFlowOverride
	{

        /// <summary>
        /// This is true on rows that callers create. Save sets it to false on each copy it makes,
        /// so a copy saved later is not copied again to other groups and writes no change or timing
        /// logs.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

		public ProcessFlowOverride()
		{
		}

		/// <summary>
		/// RootHidden makes the debugger show the array's entries directly under the entity, not
		/// under a collapsed Debug node.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}
	
		/// <summary>
		/// The EntitySpaces base calls this factory when it needs a new entity of this concrete
		/// type.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new ProcessFlowOverride();
		}
	
		/// <summary>
		/// Builds a new T and copies every column in the current column list except those whose
		/// lower-cased name starts with "id", such as IdProcessFlowOverride and IdClient. The copy
		/// has no key, so the caller must set one, as Save does.
		/// </summary>
		public override T Clone<T>()
		{
			T entity = new T();
			foreach (string columnName in base.GetCurrentListOfColumns())
			{
				if (!columnName.ToLower().StartsWith("id"))
				{
					object value = this.GetColumn(columnName);
					entity.SetColumn(columnName, value);
				}
			}
			return entity;
		}

        /// <summary>
        /// Copies the same non-id columns onto an existing entity and overwrites its values, while
        /// that entity keeps its own key and id columns. Save uses this to push current values onto
        /// a row loaded from another group.
        /// </summary>
        public void Clone(esEntity entity)
        {
			foreach (string columnName in base.GetCurrentListOfColumns())
			{
				if (!columnName.ToLower().StartsWith("id"))
				{
					object value = this.GetColumn(columnName);
					entity.SetColumn(columnName, value);
				}
			}
        }

        public override void Save()
        {
            // The connection name is taken from this row's forced database group, so base.Save
            // below writes through that group's connection.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ProcessFlowOverride", "Save");
            // Read before base.Save, so the copy loop at the end still knows this save was an
            // insert and can hand the new key to every copy.
            bool isNew = this.RowState == EntitySpaces.Interfaces.esDataRowState.Added;
            List<ProcessFlowOverride> list = new List<ProcessFlowOverride>();
            // Only a row that a caller saves directly is copied to other groups. When the flag is
            // false, the row is a copy and takes the plain base.Save branch below.
            if (this.lookForOtherTablesToSave)
            {
                // One pass per other group number for this table. An empty result leaves the list
                // empty, and only this row is saved.
                foreach (int i in SessionData.IfCommonSavetoOtherGroupNumbers("ProcessFlowOverride", this.forceDatabaseGroup))
                {
                    if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
                    {
                        var temp = new ProcessFlowOverride();
                        temp.ForceDataBaseGroup(i);
                        // For an update, if the other group has no row with this key and the group
                        // number is not 0, the clone is set up as an insert that keeps this row's
                        // key. Auto-increment is switched off on the copy's key column so the key
                        // is written as given.
                        if (!temp.LoadByPrimaryKey(this.IdProcessFlowOverride) && i != 0)
                        {
                            temp = this.Clone<ProcessFlowOverride>();
                            temp.IdProcessFlowOverride = this.IdProcessFlowOverride;
                            temp.Meta.Columns.FindByColumnName("IdProcessFlowOverride").IsAutoIncrement = false;
                            temp.ForceDataBaseGroup(i);
                            temp.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
                        }

                        temp.lookForOtherTablesToSave = false;
                        // Whether it was loaded or freshly cloned, the target then takes this
                        // row's current non-id values, so the other group matches this row except
                        // for its id columns.
                        this.Clone(temp);    
                        list.Add(temp);
                    }
                    else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
                    {
                        // For an insert the clone has no key yet, because base.Save below
                        // generates it. The loop at the end fills the key in.
                        ProcessFlowOverride temp = this.Clone<ProcessFlowOverride>();
                        temp.ForceDataBaseGroup(i);
                        temp.lookForOtherTablesToSave = false;
                        list.Add(temp);
                    }
                    else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Deleted)
                    {
                        // The same key is removed from each other group where it exists.
                        var temp = new ProcessFlowOverride();
                        temp.ForceDataBaseGroup(i);
                        if (temp.LoadByPrimaryKey(this.IdProcessFlowOverride))
                        {
                            temp.MarkAsDeleted();
                            temp.lookForOtherTablesToSave = false;
                            list.Add(temp);
                        }
                    }
                }
            }
            else
            {
                // Copies, and any row with copying turned off, save here with no change or
                // performance logging.
                base.Save();
                return;
            }

            // SQL Performance LOGGING
            DateTime startQuery = DateTime.UtcNow;

            List<LoggingBase> changeLogsList = new List<LoggingBase>();

            // Change entries are built before base.Save because LogChanges reads the original
            // column values of a Modified row.
            this.LogChanges(changeLogsList);

            SetSearchText();

            // If base.Save throws, no change entries and no timing entry are written, and no copy
            // is saved.
            base.Save();
            // Entries go to DataLog only after the save has run, and only when at least one column
            // changed.
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }

            DateTime endQuery = DateTime.UtcNow;
            // Records one row for this Save, using the LastQuery text of this entity's query
            // object. LogDatabasePerformance swallows its own failures.
            LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
            // FINISHED SQL Performance LOGGING

            // Save the other groups
            foreach (ProcessFlowOverride temp in list)
            {
                // For an insert, each copy gets the key that base.Save generated, with
                // auto-increment disabled on the key column, so every group stores the same id.
                // Update and delete copies already hold the key.
                if (isNew == true)
                {
                    temp.IdProcessFlowOverride = this.IdProcessFlowOverride;
                    temp.Meta.Columns.FindByColumnName("IdProcessFlowOverride").IsAutoIncrement = false;
                }
                // Each copy has lookForOtherTablesToSave set to false, so this call takes the
                // plain base.Save path.
                temp.Save();
            }
        }

        internal void SetSearchText()
        {
            if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added || this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
            {
                string searchText = "";
            }
        }

        /// <summary>
        /// Maps a column name to the CLR type name of its value. The match is case-sensitive, and
        /// any unknown name returns an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case "IdProcessFlowOverride": return "System.Int64";
                case "IdClient": return "System.Int64";
                case "ProcessFlowOverrideStatus": return "System.Int32";
                case "ProcessFlowOverrideCreatedDate": return "System.DateTime";
                case "ProcessFlowOverrideCreatedIdUser": return "System.Int64";
                case "ProcessFlowOverrideTitle": return "System.String";
                case "ProcessFlowOverrideDescription": return "System.String";
                case "ProcessFlowOverrideFilter": return "System.String";
                case "ProcessFlowOverrideEventType": return "System.Int32";
                case "ProcessFlowOverrideNextStatus": return "System.Int32";
                default: return "";
            }
        }

        /// <summary>
        /// Adds one DataChangeLogger entry per changed column, and only for a Modified row; Added,
        /// Deleted and unchanged rows add nothing. For each column, the original value is turned
        /// into text with Convert.ToString and compared with the text from the str accessor. A
        /// column is skipped when the original value is null or the accessor returns null. For
        /// example, ProcessFlowOverrideStatus going from 2 to 5 adds an entry with OldValue "2",
        /// NewValue "5" and DataType System.Int32. The key column itself is not checked.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
            {
                object originalValue = null;
                string currentValue = null;

                string dataType = string.Empty;
                string enumNameValue = string.Empty;

                originalValue = this.GetOriginalColumnValue("IdClient");
                currentValue = this.str.IdClient;
                dataType = "System.Int64";
                enumNameValue = string.Empty;

                if (originalValue != null && currentValue != null)
                {
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        string extraInfo = Convert.ToString(originalValue);
                        bool hiddenDataChange = false;
                        string enumName = "";
                        string lookupReferenceFormula = "";
                        string lookupForeignKeyFormula = "";
                        string columnName = "IdClient";
                        string overrideColumnName = "";
                        AddChangeLog(extraInfo, currentValue, columnName, overrideColumnName, dataType,
                            enumNameValue, enumName, lookupReferenceFormula, lookupForeignKeyFormula,
                            string.Empty, changeLogsList, hiddenDataChange);
                    }
                }
                originalValue = this.GetOriginalColumnValue("ProcessFlowOverrideStatus");
                currentValue = this.str.ProcessFlowOverrideStatus;
                dataType = "System.Int32";
                enumNameValue = string.Empty;
                
                if (originalValue != null && currentValue != null)
                {
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        string extraInfo = Convert.ToString(originalValue);
                        bool hiddenDataChange = false;
                        string enumName = "";
                        string lookupReferenceFormula = "";
                        string lookupForeignKeyFormula = "";
                        string columnName = "ProcessFlowOverrideStatus";
                        string overrideColumnName = "";
                        AddChangeLog(extraInfo, currentValue, columnName, overrideColumnName, dataType,
                            enumNameValue, enumName, lookupReferenceFormula, lookupForeignKeyFormula,
                            string.Empty, changeLogsList, hiddenDataChange);
                    }
                }
                originalValue = this.GetOriginalColumnValue("ProcessFlowOverrideCreatedDate");
                currentValue = this.str.ProcessFlowOverrideCreatedDate;
                dataType = "System.DateTime";
                enumNameValue = string.Empty;

                if (originalValue != null && currentValue != null)
                {
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        string extraInfo = Convert.ToString(originalValue);
                        // For DateTime, the logged old and new values are replaced by tick counts
                        // so both sides use the same numeric form. The comparison just above still
                        // uses the text forms.
                        if (originalValue is DateTime)
                        {
                            DateTime realDateTime = (DateTime)originalValue;
                            extraInfo = realDateTime.Ticks.ToString();
                            currentValue = this.ProcessFlowOverrideCreatedDate.Ticks.ToString();
                        }
                        bool hiddenDataChange = false;
                        string enumName = "";
                        string lookupReferenceFormula = "";
                        string lookupForeignKeyFormula = "";
                        string columnName = "ProcessFlowOverrideCreatedDate";
                        string overrideColumnName = "";
                        AddChangeLog(extraInfo, currentValue, columnName, overrideColumnName, dataType,
                            enumNameValue, enumName, lookupReferenceFormula, lookupForeignKeyFormula,
                            string.Empty, changeLogsList, hiddenDataChange);
                    }
                }
                originalValue = this.GetOriginalColumnValue("ProcessFlowOverrideCreatedIdUser");
                currentValue = this.str.ProcessFlowOverrideCreatedIdUser;
                dataType = "System.Int64";
                enumNameValue = string.Empty;

                if (originalValue != null && currentValue != null)
                {
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        string extraInfo = Convert.ToString(originalValue);
                        bool hiddenDataChange = false;
                        string enumName = "";
                        string lookupReferenceFormula = "";
                        string lookupForeignKeyFormula = "";
                        string columnName = "ProcessFlowOverrideCreatedIdUser";
                        string overrideColumnName = "";
                        AddChangeLog(extraInfo, currentValue, columnName, overrideColumnName, dataType,
                            enumNameValue, enumName, lookupReferenceFormula, lookupForeignKeyFormula,
                            string.Empty, changeLogsList, hiddenDataChange);
                    }
                }
                originalValue = this.GetOriginalColumnValue("ProcessFlowOverrideTitle");
                currentValue = this.str.ProcessFlowOverrideTitle;
                dataType = "System.String";
                enumNameValue = string.Empty;

                if (originalValue != null && currentValue != null)
                {
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        string extraInfo = Convert.ToString(originalValue);
                        bool hiddenDataChange = false;
                        string enumName = "";
                        string lookupReferenceFormula = "";
                        string lookupForeignKeyFormula = "";
                        string columnName = "ProcessFlowOverrideTitle";
                        string overrideColumnName = "";
                        AddChangeLog(extraInfo, currentValue, columnName, overrideColumnName, dataType,
                            enumNameValue, enumName, lookupReferenceFormula, lookupForeignKeyFormula,
                            string.Empty, changeLogsList, hiddenDataChange);
                    }
                }
                originalValue = this.GetOriginalColumnValue("ProcessFlowOverrideDescription");
                currentValue = this.str.ProcessFlowOverrideDescription;
                dataType = "System.String";
                enumNameValue = string.Empty;

                if (originalValue != null && currentValue != null)
                {
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        string extraInfo = Convert.ToString(originalValue);
                        bool hiddenDataChange = false;
                        string enumName = "";
                        string lookupReferenceFormula = "";
                        string lookupForeignKeyFormula = "";
                        string columnName = "ProcessFlowOverrideDescription";
                        string overrideColumnName = "";
                        AddChangeLog(extraInfo, currentValue, columnName, overrideColumnName, dataType,
                            enumNameValue, enumName, lookupReferenceFormula, lookupForeignKeyFormula,
                            string.Empty, changeLogsList, hiddenDataChange);
                    }
                }
                originalValue = this.GetOriginalColumnValue("ProcessFlowOverrideFilter");
                currentValue = this.str.ProcessFlowOverrideFilter;
                dataType = "System.String";
                enumNameValue = string.Empty;

                if (originalValue != null && currentValue != null)
                {
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        string extraInfo = Convert.ToString(originalValue);
                        bool hiddenDataChange = false;
                        string enumName = "";
                        string lookupReferenceFormula = "";
                        string lookupForeignKeyFormula = "";
                        string columnName = "ProcessFlowOverrideFilter";
                        string overrideColumnName = "";
                        AddChangeLog(extraInfo, currentValue, columnName, overrideColumnName, dataType,
                            enumNameValue, enumName, lookupReferenceFormula, lookupForeignKeyFormula,
                            string.Empty, changeLogsList, hiddenDataChange);
                    }
                }
                originalValue = this.GetOriginalColumnValue("ProcessFlowOverrideEventType");
                currentValue = this.str.ProcessFlowOverrideEventType;
                dataType = "System.Int32";
                enumNameValue = string.Empty;

                if (originalValue != null && currentValue != null)
                {
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        string extraInfo = Convert.ToString(originalValue);
                        bool hiddenDataChange = false;
                        string enumName = "";
                        string lookupReferenceFormula = "";
                        string lookupForeignKeyFormula = "";
                        string columnName = "ProcessFlowOverrideEventType";
                        string overrideColumnName = "";
                        AddChangeLog(extraInfo, currentValue, columnName, overrideColumnName, dataType,
                            enumNameValue, enumName, lookupReferenceFormula, lookupForeignKeyFormula,
                            string.Empty, changeLogsList, hiddenDataChange);
                    }
                }
                originalValue = this.GetOriginalColumnValue("ProcessFlowOverrideNextStatus");
                currentValue = this.str.ProcessFlowOverrideNextStatus;
                dataType = "System.Int32";
                enumNameValue = string.Empty;

                if (originalValue != null && currentValue != null)
                {
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        string extraInfo = Convert.ToString(originalValue);
                        bool hiddenDataChange = false;
                        string enumName = "";
                        string lookupReferenceFormula = "";
                        string lookupForeignKeyFormula = "";
                        string columnName = "ProcessFlowOverrideNextStatus";
                        string overrideColumnName = "";
                        AddChangeLog(extraInfo, currentValue, columnName, overrideColumnName, dataType,
                            enumNameValue, enumName, lookupReferenceFormula, lookupForeignKeyFormula,
                            string.Empty, changeLogsList, hiddenDataChange);
                    }
                }
            }
        }

        /// <summary>
        /// Appends one entry keyed by this row's IdProcessFlowOverride under the data set name
        /// ProcessFlowOverride. The caller writes the list out later through DataLog.ProcessLog.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName,
            string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula,
            string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add
                (new DataChangeLogger
                            {
                                Id = this.IdProcessFlowOverride,
                                DataSetname = "ProcessFlowOverride",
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
                            }
                );
        }

        /// <summary>
        /// Writes one timing entry for this table only when the performance logger is enabled. The
        /// enabled check and the write are both inside the try, so any exception is dropped and
        /// never reaches the Save that called this.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (DataLog.LogDatabasePerformanceLoggerEnabled == false) return;

                queryStr = queryStr.IfNullOrEmpty(string.Empty);
                DataLog.ProcessLog(new DatabasePerformanceLogger("ProcessFlowOverride", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
                // DO NOTHING, log failed
            }
        }

        #region Delete

        /// <summary>
        /// Deletes by key without loading the row. AcceptChanges runs first so the key-only entity
        /// counts as an existing row when MarkAsDeleted runs. The overridden Save then also removes
        /// the same key from each other group where it exists.
        /// </summary>
        public static void Delete(long idProcessFlowOverride)
        {
            ProcessFlowOverride entity = new ProcessFlowOverride();
            entity.IdProcessFlowOverride = idProcessFlowOverride;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }
        
        /// <summary>
        /// The same key-only deletion, but saved through the Save overload that takes an
        /// esSqlAccessType.
        /// </summary>
        public static void Delete(long idProcessFlowOverride, esSqlAccessType sqlAccessType)
        {
            ProcessFlowOverride entity = new ProcessFlowOverride();
            entity.IdProcessFlowOverride = idProcessFlowOverride;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }
        #endregion
    }
}
