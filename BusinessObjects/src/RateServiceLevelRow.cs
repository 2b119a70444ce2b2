/*
 * Extends the generated rate service level row entity in the same way as the extra charges entity.
 * Save can copy an added or modified row into the other database groups SessionData names, and it
 * logs changed columns and save timing. Copies are prepared before this row is saved and saved
 * after it, with their flag turned off so they take the plain base save. Clone helpers skip
 * id-named columns, and static Delete helpers remove a row by key.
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
    [XmlType("RateServiceLevelRow")]
	public class RateServiceLevelRow : esRateServiceLevelRow
	{
	    /// <summary>
	    /// When true, Save also writes copies to other database groups. Copies get false, so saving
	    /// a copy never creates more copies or log entries.
	    /// </summary>
	    internal bool lookForOtherTablesToSave = true;
		public RateServiceLevelRow()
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
        
        public override esEntity CreateInstance()
        {
            return new RateServiceLevelRow();
        }
        
		/// <summary>
		/// Copies only columns whose lower-cased name does not start with "id". Of the columns
		/// listed in GetColumnType, that leaves only RateServiceLevelRowStatus:
		/// IdRateServiceLevelRow, IdRateServiceLevel and IdConsignmentServiceType are all skipped.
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
        /// Same filter as Clone&lt;T&gt;, applied to an existing entity, which keeps its own id
        /// columns.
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
        
        public override void Save()
        {
            // The connection name comes from SessionData, using the forced group and the
            // "RateServiceLevelRow" table name.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateServiceLevelRow", "Save");
            
            // Read before base.Save, since the final loop must know whether this call was an
            // insert.
            var flagAddForOtherDatabases = this.RowState == esDataRowState.Added;

            var modifiedItems = new List<RateServiceLevelRow>();
            if (this.lookForOtherTablesToSave)
            {
                var groups = SessionData.IfCommonSavetoOtherGroupNumbers("RateServiceLevelRow", forceDatabaseGroup);
                
                foreach (var gr in groups)
                {
	                if (this.RowState == esDataRowState.Modified)
	                {
	                    RateServiceLevelRow otherGroup = new RateServiceLevelRow();
	                    otherGroup.ForceDataBaseGroup(gr);
	                    // When the group lacks a row with this key and the group number is not 0,
	                    // a copy is inserted there with this row's key and auto-increment off on
	                    // the key column.
	                    if (otherGroup.LoadByPrimaryKey(this.IdRateServiceLevelRow) == false && gr != 0)
	                    {
	                        otherGroup = this.Clone<RateServiceLevelRow>();
	                        otherGroup.IdRateServiceLevelRow = this.IdRateServiceLevelRow;
	                        otherGroup.Meta.Columns.FindByColumnName(RateServiceLevelRowMetadata.ColumnNames.IdRateServiceLevelRow).IsAutoIncrement = false;
	                        otherGroup.ForceDataBaseGroup(gr);
	                        otherGroup.RowState = esDataRowState.Added;
	                    }
	                    otherGroup.lookForOtherTablesToSave = false;
	                    // Copies this row's non-id values onto the loaded or newly cloned row.
	                    this.Clone(otherGroup);
	                    modifiedItems.Add(otherGroup);
	                }
	                else if(this.RowState == esDataRowState.Added)
	                {
	                    // An inserted row's copy gets its key only after this row is saved.
	                    RateServiceLevelRow otherGroup = this.Clone<RateServiceLevelRow>();
	                    otherGroup.ForceDataBaseGroup(gr);
	                    otherGroup.lookForOtherTablesToSave = false;
	                    modifiedItems.Add(otherGroup);
	                }
                }
            }
            else
            {
                // Copies and other entities with the flag off are saved here with no logging.
                base.Save();
                return;
            }
            
            var start = DateTime.UtcNow;
            
            var logs = new List<LoggingBase>();
            LogChanges(logs);
	        SetSearchText();
	        
            // Change entries were gathered just above, while the row was still Modified, because
            // LogChanges only logs Modified rows.
            base.Save();
            
            if (logs.Count > 0)
            {
                DataLog.ProcessLog(logs);
            }
            
            var end = DateTime.UtcNow;
            LogDatabasePerformance(start, end, QueryTypes.Save, 1, this.Query.es.LastQuery);
            
            foreach (var proc in modifiedItems)
            {
                // After an insert, each copy takes this row's new key with auto-increment off, so
                // every group stores the row under the same key.
                if (flagAddForOtherDatabases == true)
                {
                    proc.IdRateServiceLevelRow = this.IdRateServiceLevelRow;
                    proc.Meta.Columns.FindByColumnName(RateServiceLevelRowMetadata.ColumnNames.IdRateServiceLevelRow).IsAutoIncrement = false;
                }
                proc.Save();
            }
        }
        internal void SetSearchText()
	    {
	        // Rows that are neither added nor modified return here at once.
	        if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
            {
                return;
            }
	        
	        string res = string.Empty;
	    }
	    /// <summary>
	    /// Maps a column name constant to its .NET type name; for example,
	    /// RateServiceLevelRowStatus gives "System.Int32". Unknown names return an empty string.
	    /// </summary>
	    public string GetColumnType(string columnName)
		{
			switch (columnName)
		    {
				case RateServiceLevelRowMetadata.ColumnNames.IdRateServiceLevelRow: return "System.Int64";
				case RateServiceLevelRowMetadata.ColumnNames.IdRateServiceLevel: return "System.Int64";
				case RateServiceLevelRowMetadata.ColumnNames.IdConsignmentServiceType: return "System.Int64";
				case RateServiceLevelRowMetadata.ColumnNames.RateServiceLevelRowStatus: return "System.Int32";
		        default: return "";
		    }
		}
		/// <summary>
		/// For a Modified row, adds one entry for each of IdRateServiceLevel,
		/// IdConsignmentServiceType and RateServiceLevelRowStatus whose string form changed. Both
		/// the original and current values must be non-null, so changes to or from null are not
		/// logged. For example, a status going from 1 to 2 logs "1" and "2".
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
        {
	        if (this.RowState == esDataRowState.Modified)
            {
                object orginalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;
                
                orginalValue = this.GetOriginalColumnValue(RateServiceLevelRowMetadata.ColumnNames.IdRateServiceLevel);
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
                    string columnName = RateServiceLevelRowMetadata.ColumnNames.IdRateServiceLevel;
                    string overrideColumnName = "";
		            AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange); 
	            }
                orginalValue = this.GetOriginalColumnValue(RateServiceLevelRowMetadata.ColumnNames.IdConsignmentServiceType);
		        currentValue = str.IdConsignmentServiceType;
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
                    string columnName = RateServiceLevelRowMetadata.ColumnNames.IdConsignmentServiceType;
                    string overrideColumnName = "";
		            AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange); 
	            }
                // Status is logged with the type name "System.Int32"; the two id columns above use
                // "System.Int64".
                orginalValue = this.GetOriginalColumnValue(RateServiceLevelRowMetadata.ColumnNames.RateServiceLevelRowStatus);
		        currentValue = str.RateServiceLevelRowStatus;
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
                    string columnName = RateServiceLevelRowMetadata.ColumnNames.RateServiceLevelRowStatus;
                    string overrideColumnName = "";
		            AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange); 
	            }
            }
        }
        
        /// <summary>
        /// Builds one DataChangeLogger keyed by IdRateServiceLevelRow and the "RateServiceLevelRow"
        /// dataset name, and appends it to the caller's list for later processing.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange) 
        {
            changeLogsList.Add(new DataChangeLogger
                {
                    Id = this.IdRateServiceLevelRow,
                    DataSetname = "RateServiceLevelRow",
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
		/// Records one timing entry for this table only when DataLog has performance logging
		/// enabled. Any exception is swallowed, so a logging problem cannot fail the save.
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
                
                queryStr = queryStr.IfNullOrEmpty(string.Empty);
                
                DataLog.ProcessLog(new DatabasePerformanceLogger("RateServiceLevelRow", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// Deletes by key without loading: only the key is set, AcceptChanges makes the entity look
        /// existing, and MarkAsDeleted flags it. This class's Save then removes it; deleted rows
        /// make no copies in other groups.
        /// </summary>
        public static void Delete(long idRateServiceLevelRow)
        {
            var entity = new RateServiceLevelRow();
            entity.IdRateServiceLevelRow = idRateServiceLevelRow;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }
        
        /// <summary>
        /// Same as Delete above, but saves through the overload that takes an esSqlAccessType.
        /// </summary>
        public static void Delete(long idRateServiceLevelRow, esSqlAccessType sqlAccessType)
        {
            var entity = new RateServiceLevelRow();
            entity.IdRateServiceLevelRow = idRateServiceLevelRow;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }
	}
}
