/*
 * Extends the generated rate service level extra charge entity in three ways: saves can be copied
 * into other database groups, changed columns are logged, and save timing is recorded. Save asks
 * SessionData for a connection name and for the extra groups this table must also be written to.
 * It prepares a copy for each group before saving this row. This row's changes are logged and the
 * row is saved first. Then each copy is saved with lookForOtherTablesToSave turned off, so a copy
 * goes straight to the base save and never spreads further. The Clone helpers copy column values
 * but skip any column whose name begins with "id". The static Delete helpers remove a row by key.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;
using EntitySpaces.Core;

namespace BusinessObjects
{
    [Serializable]
    [DebuggerDisplay("Data = {Debug}")]
    [XmlType("RateServiceLevelExtraCharges")]
	public class RateServiceLevelExtraCharges : esRateServiceLevelExtraCharges
	{
	    /// <summary>
	    /// When true, Save looks up other database groups and saves copies there. Save sets it to
	    /// false on the copies it makes, so each copy only does a plain base save, with no change
	    /// logging, no timing and no further copies.
	    /// </summary>
	    internal bool lookForOtherTablesToSave = true;
		public RateServiceLevelExtraCharges()
		{
		}
	
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get
            {
                return base.Debug;
            }
        }
        
        /// <summary>
        /// Returns a new empty entity of this type; none of this row's values are carried over.
        /// </summary>
        public override esEntity CreateInstance()
        {
            return new RateServiceLevelExtraCharges();
        }
        
		/// <summary>
		/// Builds a new T and copies every current column whose lower-cased name does not start
		/// with "id". That skips the primary key and the foreign keys such as IdRate,
		/// IdRateSchedule and IdExtraChargeTypes. RateServiceLevelExtraChargeCreatedIdUser is still
		/// copied, because its name starts with "rate". The copy is left without this row's key,
		/// which Save assigns afterwards.
		/// </summary>
		public override T Clone<T>()
        {
            var newEntity = Activator.CreateInstance<T>();

            foreach (string colName in GetCurrentListOfColumns())
            {
                if (!colName.ToLower().StartsWith("id"))
                {
                    var list = GetColumn(colName);
                    newEntity.SetColumn(colName, list);
                }
            }

            return newEntity;
        }
        
        /// <summary>
        /// Uses the same column filter as Clone&lt;T&gt;, but writes onto an existing entity. That
        /// entity keeps its own key and id columns, and all its other columns are overwritten with
        /// this row's values.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (string colName in GetCurrentListOfColumns())
            {
                if (!colName.ToLower().StartsWith("id"))
                {
                    var list = GetColumn(colName);
                    entity.SetColumn(colName, list);
                }
            }
        }
        
        /// <summary>
        /// Order matters here. Copies are prepared before this row is saved, because the choice
        /// between loading and cloning depends on this row's RowState. They are saved after it,
        /// because an inserted row's auto-increment key is only read back onto the copies after
        /// base.Save.
        /// </summary>
        public override void Save()
        {
            // SessionData picks the connection name from SQL1, the forced database group, the
            // table name and the "Save" operation.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateServiceLevelExtraCharges", "Save");
            
            // Captured before base.Save runs, so the final loop knows whether this call inserted
            // the row and whether its copies need the new key.
            var flagAddForOtherDatabases = this.RowState == esDataRowState.Added;

            var modifiedItems = new List<RateServiceLevelExtraCharges>();
            if (this.lookForOtherTablesToSave)
            {
                // Lists the extra groups this table is also saved to. An empty list means no
                // copies are made; only this row is logged and saved.
                var groups = SessionData.IfCommonSavetoOtherGroupNumbers("RateServiceLevelExtraCharges", forceDatabaseGroup);
                
                foreach (var gr in groups)
                {
	                // For an update, each group's own row with the same key is loaded so the
	                // update lands on it. Rows in any other state, such as deleted or unchanged,
	                // get no copies.
	                if (this.RowState == esDataRowState.Modified)
	                {
	                    RateServiceLevelExtraCharges otherGroup = new RateServiceLevelExtraCharges();
	                    otherGroup.ForceDataBaseGroup(gr);
	                    // When the group has no row with this key and the group number is not 0, a
	                    // fresh copy takes this row's key. Auto-increment is turned off on the key
	                    // column and the copy is marked Added, so the group inserts it under the
	                    // same key as this row.
	                    if (otherGroup.LoadByPrimaryKey(this.IdRateServiceLevelExtraCharges) == false && gr != 0)
	                    {
	                        otherGroup = this.Clone<RateServiceLevelExtraCharges>();
	                        otherGroup.IdRateServiceLevelExtraCharges = this.IdRateServiceLevelExtraCharges;
	                        otherGroup.Meta.Columns.FindByColumnName(RateServiceLevelExtraChargesMetadata.ColumnNames.IdRateServiceLevelExtraCharges).IsAutoIncrement = false;
	                        otherGroup.ForceDataBaseGroup(gr);
	                        otherGroup.RowState = esDataRowState.Added;
	                    }
	                    otherGroup.lookForOtherTablesToSave = false;
	                    // Overwrites the non-id columns of the loaded or cloned row with this
	                    // row's current values, so the copy matches this row apart from its id
	                    // columns.
	                    this.Clone(otherGroup);
	                    modifiedItems.Add(otherGroup);
	                }
	                else if(this.RowState == esDataRowState.Added)
	                {
	                    // For an insert the copy has no key yet; the final loop fills it in after
	                    // this row is saved.
	                    RateServiceLevelExtraCharges otherGroup = this.Clone<RateServiceLevelExtraCharges>();
	                    otherGroup.ForceDataBaseGroup(gr);
	                    otherGroup.lookForOtherTablesToSave = false;
	                    modifiedItems.Add(otherGroup);
	                }
                }
            }
            else
            {
                // A copy, or any entity with the flag off, is saved here with no change logging
                // and no performance logging.
                base.Save();
                return;
            }
            
            // The measured time covers change logging, the base save and processing of the change
            // logs, but not the saves of the copies.
            var start = DateTime.UtcNow;
            
            var logs = new List<LoggingBase>();
            // Entries are collected before base.Save, while RowState and the original column
            // values still describe the pending change.
            LogChanges(logs);
	        SetSearchText();
	        
            base.Save();
            
            if (logs.Count > 0)
            {
                // Change entries are passed on only once the save returns without throwing, so a
                // failed save leaves no change log.
                DataLog.ProcessLog(logs);
            }
            
            var end = DateTime.UtcNow;
            // Reports a row count of 1, together with the text in Query.es.LastQuery.
            LogDatabasePerformance(start, end, QueryTypes.Save, 1, this.Query.es.LastQuery);
            
            foreach (var proc in modifiedItems)
            {
                // After an insert, the key just generated for this row is set on every copy, with
                // auto-increment off, so each group stores the same key. For example, a row
                // inserted as 42 gives copies inserted as 42. Copies made for an update already
                // carry the key.
                if (flagAddForOtherDatabases == true)
                {
                    proc.IdRateServiceLevelExtraCharges = this.IdRateServiceLevelExtraCharges;
                    proc.Meta.Columns.FindByColumnName(RateServiceLevelExtraChargesMetadata.ColumnNames.IdRateServiceLevelExtraCharges).IsAutoIncrement = false;
                }
                // Each copy has lookForOtherTablesToSave false, so this call takes the plain base
                // save branch.
                proc.Save();
            }
        }
        internal void SetSearchText()
	    {
	        // Only rows being added or modified get past this check. Save and the collection's
	        // Save both call this before the base save.
	        if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
            {
                return;
            }
	        
	        string res = string.Empty;
	    }
	    /// <summary>
	    /// Maps a column name constant to that column's .NET type name. For example, IdRate gives
	    /// "System.Int64" and RateServiceLevelExtraChargeDefaultRate gives "System.Decimal". A name
	    /// not listed returns an empty string rather than throwing.
	    /// </summary>
	    public string GetColumnType(string columnName)
		{
			switch (columnName)
		    {
				case RateServiceLevelExtraChargesMetadata.ColumnNames.IdRateServiceLevelExtraCharges: return "System.Int64";
				case RateServiceLevelExtraChargesMetadata.ColumnNames.IdRate: return "System.Int64";
				case RateServiceLevelExtraChargesMetadata.ColumnNames.IdRateServiceLevel: return "System.Int64";
				case RateServiceLevelExtraChargesMetadata.ColumnNames.IdRateSchedule: return "System.Int64";
				case RateServiceLevelExtraChargesMetadata.ColumnNames.RateServiceLevelExtraChargeStatus: return "System.Int32";
				case RateServiceLevelExtraChargesMetadata.ColumnNames.RateServiceLevelExtraChargeCreatedDate: return "System.DateTime";
				case RateServiceLevelExtraChargesMetadata.ColumnNames.RateServiceLevelExtraChargeCreatedIdUser: return "System.Int64";
				case RateServiceLevelExtraChargesMetadata.ColumnNames.IdExtraChargeTypes: return "System.Int64";
				case RateServiceLevelExtraChargesMetadata.ColumnNames.RateServiceLevelExtraChargeDefaultRate: return "System.Decimal";
				case RateServiceLevelExtraChargesMetadata.ColumnNames.RateServiceLeveExtraChargeUniqueId: return "System.Guid";
				case RateServiceLevelExtraChargesMetadata.ColumnNames.RateServiceLevelExtraChargePercentOfRate: return "System.Decimal";
				case RateServiceLevelExtraChargesMetadata.ColumnNames.RateServiceLevelExtraChargeMinCharge: return "System.Decimal";
		        default: return "";
		    }
		}
		/// <summary>
		/// Adds one entry to changeLogsList for each tracked column whose value changed. It does
		/// nothing unless the row is Modified, so inserts and deletes are not logged here. A column
		/// counts as changed only when the original value and the current string are both non-null
		/// and their string forms differ, so a change from or to null adds no entry. For example,
		/// IdRate going from 5 to 7 compares "5" with "7" and adds one entry with those values.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
        {
	        if (this.RowState == esDataRowState.Modified)
            {
                object orginalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;
                
                // Each column block repeats the same steps: read the original value, take the
                // current value as a string, set the type name, then compare and log.
                orginalValue = this.GetOriginalColumnValue(RateServiceLevelExtraChargesMetadata.ColumnNames.IdRate);
		        currentValue = str.IdRate;
		        dataType = "System.Int64";
		        dataTypeExtraInfo = string.Empty;
		        if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
		        {
		            string orginalValueStr = Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = RateServiceLevelExtraChargesMetadata.ColumnNames.IdRate;
                    string overrideColumnName = "";
		            // Every entry built in this method has hiddenDataChange false and empty enum,
		            // lookup, extra-info and display-name fields.
		            AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange); 
	            }
                orginalValue = this.GetOriginalColumnValue(RateServiceLevelExtraChargesMetadata.ColumnNames.IdRateServiceLevel);
		        currentValue = str.IdRateServiceLevel;
		        dataType = "System.Int64";
		        dataTypeExtraInfo = string.Empty;
		        if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
		        {
		            string orginalValueStr = Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = RateServiceLevelExtraChargesMetadata.ColumnNames.IdRateServiceLevel;
                    string overrideColumnName = "";
		            AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange); 
	            }
                orginalValue = this.GetOriginalColumnValue(RateServiceLevelExtraChargesMetadata.ColumnNames.IdRateSchedule);
		        currentValue = str.IdRateSchedule;
		        dataType = "System.Int64";
		        dataTypeExtraInfo = string.Empty;
		        if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
		        {
		            string orginalValueStr = Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = RateServiceLevelExtraChargesMetadata.ColumnNames.IdRateSchedule;
                    string overrideColumnName = "";
		            AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange); 
	            }
                // Status is an Int32 column, so its entry is tagged "System.Int32", unlike the
                // Int64 id columns above.
                orginalValue = this.GetOriginalColumnValue(RateServiceLevelExtraChargesMetadata.ColumnNames.RateServiceLevelExtraChargeStatus);
		        currentValue = str.RateServiceLevelExtraChargeStatus;
		        dataType = "System.Int32";
		        dataTypeExtraInfo = string.Empty;
		        if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
		        {
		            string orginalValueStr = Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = RateServiceLevelExtraChargesMetadata.ColumnNames.RateServiceLevelExtraChargeStatus;
                    string overrideColumnName = "";
		            AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange); 
	            }
                orginalValue = this.GetOriginalColumnValue(RateServiceLevelExtraChargesMetadata.ColumnNames.RateServiceLevelExtraChargeCreatedDate);
		        currentValue = str.RateServiceLevelExtraChargeCreatedDate;
		        dataType = "System.DateTime";
		        dataTypeExtraInfo = string.Empty;
		        if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
		        {
		            string orginalValueStr = Convert.ToString(orginalValue);
                    
                    // Dates are logged as tick counts for both the old and new value, so the entry
                    // does not depend on date text formatting. The string comparison above still
                    // decides whether an entry is made at all.
                    if (orginalValue is System.DateTime)
                    {
                        System.DateTime d64 = (System.DateTime)orginalValue;
                        orginalValueStr = d64.Ticks.ToString();
                        // currentValue is reassigned here only for this entry; the next column
                        // block sets it again before using it.
                        currentValue = this.RateServiceLevelExtraChargeCreatedDate.Ticks.ToString();
                    }
                    
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = RateServiceLevelExtraChargesMetadata.ColumnNames.RateServiceLevelExtraChargeCreatedDate;
                    string overrideColumnName = "";
		            AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange); 
	            }
                orginalValue = this.GetOriginalColumnValue(RateServiceLevelExtraChargesMetadata.ColumnNames.RateServiceLevelExtraChargeCreatedIdUser);
		        currentValue = str.RateServiceLevelExtraChargeCreatedIdUser;
		        dataType = "System.Int64";
		        dataTypeExtraInfo = string.Empty;
		        if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
		        {
		            string orginalValueStr = Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = RateServiceLevelExtraChargesMetadata.ColumnNames.RateServiceLevelExtraChargeCreatedIdUser;
                    string overrideColumnName = "";
		            AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange); 
	            }
                orginalValue = this.GetOriginalColumnValue(RateServiceLevelExtraChargesMetadata.ColumnNames.IdExtraChargeTypes);
		        currentValue = str.IdExtraChargeTypes;
		        dataType = "System.Int64";
		        dataTypeExtraInfo = string.Empty;
		        if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
		        {
		            string orginalValueStr = Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = RateServiceLevelExtraChargesMetadata.ColumnNames.IdExtraChargeTypes;
                    string overrideColumnName = "";
		            AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange); 
	            }
                orginalValue = this.GetOriginalColumnValue(RateServiceLevelExtraChargesMetadata.ColumnNames.RateServiceLevelExtraChargeDefaultRate);
		        currentValue = str.RateServiceLevelExtraChargeDefaultRate;
		        dataType = "System.Decimal";
		        dataTypeExtraInfo = string.Empty;
		        if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
		        {
		            string orginalValueStr = Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = RateServiceLevelExtraChargesMetadata.ColumnNames.RateServiceLevelExtraChargeDefaultRate;
                    string overrideColumnName = "";
		            AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange); 
	            }
                // The Guid column is compared and logged by its string form.
                orginalValue = this.GetOriginalColumnValue(RateServiceLevelExtraChargesMetadata.ColumnNames.RateServiceLeveExtraChargeUniqueId);
		        currentValue = str.RateServiceLeveExtraChargeUniqueId;
		        dataType = "System.Guid";
		        dataTypeExtraInfo = string.Empty;
		        if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
		        {
		            string orginalValueStr = Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = RateServiceLevelExtraChargesMetadata.ColumnNames.RateServiceLeveExtraChargeUniqueId;
                    string overrideColumnName = "";
		            AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange); 
	            }
                orginalValue = this.GetOriginalColumnValue(RateServiceLevelExtraChargesMetadata.ColumnNames.RateServiceLevelExtraChargePercentOfRate);
		        currentValue = str.RateServiceLevelExtraChargePercentOfRate;
		        dataType = "System.Decimal";
		        dataTypeExtraInfo = string.Empty;
		        if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
		        {
		            string orginalValueStr = Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = RateServiceLevelExtraChargesMetadata.ColumnNames.RateServiceLevelExtraChargePercentOfRate;
                    string overrideColumnName = "";
		            AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange); 
	            }
                // This is the last column checked. Any column not handled here, including the
                // primary key, never produces an entry.
                orginalValue = this.GetOriginalColumnValue(RateServiceLevelExtraChargesMetadata.ColumnNames.RateServiceLevelExtraChargeMinCharge);
		        currentValue = str.RateServiceLevelExtraChargeMinCharge;
		        dataType = "System.Decimal";
		        dataTypeExtraInfo = string.Empty;
		        if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
		        {
		            string orginalValueStr = Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = RateServiceLevelExtraChargesMetadata.ColumnNames.RateServiceLevelExtraChargeMinCharge;
                    string overrideColumnName = "";
		            AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange); 
	            }
            }
        }
        
        /// <summary>
        /// Wraps one column change in a DataChangeLogger tagged with this row's key and the dataset
        /// name, and appends it to the caller's list. overrideColumnName becomes DisplayFieldName.
        /// Nothing is written until Save hands the list to DataLog.ProcessLog.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange) 
        {
            changeLogsList.Add(new DataChangeLogger
                {
                    Id = this.IdRateServiceLevelExtraCharges,
                    DataSetname = "RateServiceLevelExtraCharges",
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
		/// Sends one timing record for this table to DataLog when performance logging is enabled.
		/// Every exception inside is caught and dropped, so a logging failure never breaks the save
		/// that called it. For example, a start and end 250 ms apart with rowCount 1 give one
		/// record for a single-row save.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (DataLog.LogDatabasePerformanceLoggerEnabled == false)
                {
                    // Performance logging not enabled
                    return;
                }
                
                // The query text goes through IfNullOrEmpty with string.Empty as the fallback
                // before the record is built.
                queryStr = queryStr.IfNullOrEmpty(string.Empty);
                
                DataLog.ProcessLog(new DatabasePerformanceLogger("RateServiceLevelExtraCharges", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// Deletes by key without loading the row. The new entity gets only its key, AcceptChanges
        /// makes it look like an unchanged existing row, and MarkAsDeleted flags it for removal.
        /// Save is this class's override; a deleted row produces no copies and no change entries,
        /// so only the row reached through this entity's connection is removed.
        /// </summary>
        public static void Delete(long idRateServiceLevelExtraCharges)
        {
            var entity = new RateServiceLevelExtraCharges();
            entity.IdRateServiceLevelExtraCharges = idRateServiceLevelExtraCharges;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }
        
        /// <summary>
        /// Works like Delete above, but calls the Save overload that takes an esSqlAccessType
        /// instead of the override defined in this class.
        /// </summary>
        public static void Delete(long idRateServiceLevelExtraCharges, esSqlAccessType sqlAccessType)
        {
            var entity = new RateServiceLevelExtraCharges();
            entity.IdRateServiceLevelExtraCharges = idRateServiceLevelExtraCharges;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }
	}
}
