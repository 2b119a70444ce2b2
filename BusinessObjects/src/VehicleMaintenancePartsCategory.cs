/*
 * Wraps one row of the VehicleMaintenancePartsCategory table on top of its
 * esVehicleMaintenancePartsCategory base, and adds saving to several database groups, change
 * logging and timing. Save first points the connection at this row's database group. For a new or
 * modified row it then builds copies for every other group that
 * SessionData.IfCommonSavetoOtherGroupNumbers returns. Next it logs the row's field changes, saves
 * the row, and hands the change entries and a timing record to DataLog. Only after that does it
 * save each copy. Copies carry lookForOtherTablesToSave = false, so their own Save goes straight
 * to the base save and the copying does not repeat.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using DataAccess;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
 

namespace BusinessObjects
{
    /// <summary>
    /// Serializable entity for one category row; its Save override is what spreads inserts and
    /// updates to the other database groups.
    /// </summary>
    [XmlType("VehicleMaintenancePartsCategory")]
    [Serializable]
    [DebuggerDisplay("Data = {Debug}")]
    public class VehicleMaintenancePartsCategory : esVehicleMaintenancePartsCategory
    {                
        /// <summary>
        /// True on rows that callers build, so their Save looks for other groups to copy to; Save
        /// sets it to false on each copy it builds, so that copy's Save goes straight to base.Save
        /// and does not copy again.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

        public VehicleMaintenancePartsCategory()
        {
        }
       
        /// <summary>
        /// Passes the base debugger view through unchanged; RootHidden makes the debugger show its
        /// elements in place of a Debug node.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get
            {
                return base.Debug;
            }
        }
        
        /// <summary>
        /// Returns a new instance of this derived class for code that creates entities through the
        /// esEntity type.
        /// </summary>
        public override esEntity CreateInstance()
        {
            return new VehicleMaintenancePartsCategory();
        }
        /// <summary>
        /// Returns a new T holding every current column except those whose lower-cased name starts
        /// with "id", so neither the key nor IdClient is copied; callers assign the key afterwards.
        /// </summary>
        public override T Clone<T>() 
        {
            T newC = new T();
            var columnList = base.GetCurrentListOfColumns();
            foreach (string column in columnList)
            {
                // The test is a case-insensitive prefix match: "IdClient" and
                // "IdVehicleMaintenancePartsCategory" are skipped, while
                // "VehicleMaintenancePartsCategoryGroup" is copied.
                if (!column.ToLower().StartsWith("id"))
                {
                    object value =  this.GetColumn(column);
                    newC.SetColumn(column, value);
                }
            }
            return newC;
        }
        /// <summary>
        /// Same column filter as Clone&lt;T&gt;, but it writes into an existing entity; Save uses
        /// it to overwrite a row loaded from another group with this row's values.
        /// </summary>
        public void Clone(esEntity entity)
        {
            var columnList = base.GetCurrentListOfColumns();
            foreach (string column in columnList)
            {
                if (!column.ToLower().StartsWith("id"))
                {
                    object value = this.GetColumn(column);
                    entity.SetColumn(column, value);
                }
            }
        }


        /// <summary>
        /// The order of steps matters: copies for other groups are built before anything is
        /// written, this row is logged and saved next, and the copies are saved last so that an
        /// inserted row's new key can be passed to them. A Deleted row matches neither branch of
        /// the group loop, so no copies are queued and only this group's row is deleted.
        /// </summary>
        public override void Save()
        {
            // Chooses the connection from the SQL1 setting for this row's forced database group,
            // so a copy that has been forced to another group connects there.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "VehicleMaintenancePartsCategory", "Save");
            // Read before base.Save, so the final loop still knows this row was an insert.
            bool added = this.RowState == esDataRowState.Added;

            List<VehicleMaintenancePartsCategory> entities = new List<VehicleMaintenancePartsCategory>();
            // Copies built below have this flag set to false and reach the else branch, which
            // saves only to their own group.
            if (lookForOtherTablesToSave)
            {
                // Other groups that also keep this table; an empty list means no copies are made,
                // but the logging path below still runs.
                List<int> DbGroupsToSaveTo = SessionData.IfCommonSavetoOtherGroupNumbers("VehicleMaintenancePartsCategory", forceDatabaseGroup);
               
                foreach (int dbGroup in DbGroupsToSaveTo)
                {
                    // For an update, each group's row is loaded by this row's key and overwritten,
                    // so the same key must identify the record in every group.
                    if (this.RowState == esDataRowState.Modified)
                    {
                        VehicleMaintenancePartsCategory objectToLoad = new VehicleMaintenancePartsCategory();
                        objectToLoad.ForceDataBaseGroup(dbGroup);
                        bool found = objectToLoad.LoadByPrimaryKey(this.IdVehicleMaintenancePartsCategory);
                        // When the load fails in group 0, nothing is queued for that group.
                        if (!found) // if we dont have the record then we want to copy and add the record
                        {
                            if (dbGroup == 0) continue;
                            // In any group other than 0, a missing row is recreated. Clone copies
                            // the non-id columns and the key is set by hand. Auto-increment is
                            // turned off on this copy's column metadata so that this key value is
                            // written. The copy is then marked Added so its save inserts it.
                            objectToLoad = Clone<VehicleMaintenancePartsCategory>();
                            objectToLoad.IdVehicleMaintenancePartsCategory = this.IdVehicleMaintenancePartsCategory;
                            objectToLoad.Meta.Columns.FindByColumnName("IdVehicleMaintenancePartsCategory").IsAutoIncrement = false;
                            objectToLoad.ForceDataBaseGroup(dbGroup);
                            objectToLoad.RowState = esDataRowState.Added;
                            
                        }
                        // Both loaded and recreated copies receive this row's non-id values and
                        // are queued; clearing the flag stops their Save from looking for further
                        // groups.
                        objectToLoad.lookForOtherTablesToSave = false;
                        this.Clone(objectToLoad);
                        entities.Add(objectToLoad);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // For an insert the copy cannot take its key yet, because this row has not
                        // been saved; the final loop sets it.
                        VehicleMaintenancePartsCategory objectToSave = Clone<VehicleMaintenancePartsCategory>();
                        objectToSave.ForceDataBaseGroup(dbGroup);
                        objectToSave.lookForOtherTablesToSave = false;
                        entities.Add(objectToSave);
                    }
                }
            }
            else
            {
                // Path for copies, where the flag is false: a plain save with no change logging or
                // timing.
                base.Save();
                return;
            }
            DateTime startDbPerformanceLogging = DateTime.UtcNow;
            var changeLogsList = new List<LoggingBase>();
            // LogChanges only acts while RowState is Modified, so it has to run before base.Save
            // writes the row.
            LogChanges(changeLogsList);
            SetSearchText();
          
            base.Save();


            // Change entries are sent only after base.Save returns; if the save throws, none are
            // sent and no copy is saved.
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }
            DateTime endDbPerformanceLogging = DateTime.UtcNow;
            // The timing covers change logging and the save, counts one row, and uses the last
            // query text of this entity's Query object.
            LogDatabasePerformance(startDbPerformanceLogging, endDbPerformanceLogging, QueryTypes.Save, 1, this.Query.es.LastQuery);
            foreach (VehicleMaintenancePartsCategory entity in entities)
            {
                // For inserts, each copy takes the key this row holds after base.Save and turns
                // off auto-increment. For example, a new row stored with key 42 is inserted as 42
                // in every other group.
                if (added)
                {
                    entity.IdVehicleMaintenancePartsCategory = this.IdVehicleMaintenancePartsCategory;
                    entity.Meta.Columns.FindByColumnName("IdVehicleMaintenancePartsCategory").IsAutoIncrement = false;
                }
                // Each copy's flag is false, so this is a single base save to that copy's forced
                // group.
                entity.Save();
            }
            

        

        }

        internal void SetSearchText()
        {
            if ((this.RowState == esDataRowState.Added || this.RowState == esDataRowState.Modified))
            {
            }
        }


        /// <summary>
        /// Maps a column name to its CLR type name. Matching is exact and case-sensitive, and any
        /// other name, including null, returns an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {

                case "IdVehicleMaintenancePartsCategory":
                    return "System.Int64";
                    

                case "IdClient":
                    return "System.Int64";
                    

                case "VehicleMaintenancePartsCategoryTitle":
                    return "System.String";
                    

                case "VehicleMaintenancePartsCategoryGroup":
                    return "System.Int32";
                    

                case "VehicleMaintenancePartsCategoryStatus":
                    return "System.Int32";
                    

            }
            return "";
        }


        /// <summary>
        /// Adds one DataChangeLogger entry for each changed non-key column, and only for a Modified
        /// row. The original value goes through Convert.ToString and is compared as text with the
        /// value read from str; for example, an original Status of 3 against a current "5" logs
        /// OldValue "3" and NewValue "5". If either side is null the column is skipped, so a change
        /// to or from null is not logged.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
                object OrginalValue = null;
                string CurrentValue = null;
                string DataType = string.Empty;
                string DataTypeExtraInfo = string.Empty;


                OrginalValue = this.GetOriginalColumnValue("IdClient");
                CurrentValue = str.IdClient;
                DataType = "System.Int64";
                DataTypeExtraInfo = string.Empty;
                if (OrginalValue != null && CurrentValue != null && Convert.ToString(OrginalValue) != CurrentValue)
                {
                    string OldVal = Convert.ToString(OrginalValue);
                    bool HiddenDataChange = false;
                    string EnumName = "";
                    string LookupRefFormula = "";
                    string LookupForeignKeyFormula = "";
                    string ExtraInfo = "";
                    string ColumnName = "IdClient";
                    string OverrideColName = "";



                    this.AddChangeLog(OldVal, CurrentValue, ColumnName, OverrideColName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
                }
                OrginalValue = this.GetOriginalColumnValue("VehicleMaintenancePartsCategoryTitle");
                CurrentValue = str.VehicleMaintenancePartsCategoryTitle;
                DataType = "System.String";
                DataTypeExtraInfo = string.Empty;
                if (OrginalValue != null && CurrentValue != null && Convert.ToString(OrginalValue) != CurrentValue)
                {
                    string OldVal = Convert.ToString(OrginalValue);
                    bool HiddenDataChange = false;
                    string EnumName = "";
                    string LookupRefFormula = "";
                    string LookupForeignKeyFormula = "";
                    string ExtraInfo = "";
                    string ColumnName = "VehicleMaintenancePartsCategoryTitle";
                    string OverrideColName = "";



                    this.AddChangeLog(OldVal, CurrentValue, ColumnName, OverrideColName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
                }
                OrginalValue = this.GetOriginalColumnValue("VehicleMaintenancePartsCategoryGroup");
                CurrentValue = str.VehicleMaintenancePartsCategoryGroup;
                DataType = "System.Int32";
                DataTypeExtraInfo = string.Empty;
                if (OrginalValue != null && CurrentValue != null && Convert.ToString(OrginalValue) != CurrentValue)
                {
                    string OldVal = Convert.ToString(OrginalValue);
                    bool HiddenDataChange = false;
                    string EnumName = "";
                    string LookupRefFormula = "";
                    string LookupForeignKeyFormula = "";
                    string ExtraInfo = "";
                    string ColumnName = "VehicleMaintenancePartsCategoryGroup";
                    string OverrideColName = "";



                    this.AddChangeLog(OldVal, CurrentValue, ColumnName, OverrideColName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
                }
                OrginalValue = this.GetOriginalColumnValue("VehicleMaintenancePartsCategoryStatus");
                CurrentValue = str.VehicleMaintenancePartsCategoryStatus;
                DataType = "System.Int32";
                DataTypeExtraInfo = string.Empty;
                if (OrginalValue != null && CurrentValue != null && Convert.ToString(OrginalValue) != CurrentValue)
                {
                    string OldVal = Convert.ToString(OrginalValue);
                    bool HiddenDataChange = false;
                    string EnumName = "";
                    string LookupRefFormula = "";
                    string LookupForeignKeyFormula = "";
                    string ExtraInfo = "";
                    string ColumnName = "VehicleMaintenancePartsCategoryStatus";
                    string OverrideColName = "";



                    this.AddChangeLog(OldVal, CurrentValue, ColumnName, OverrideColName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
                }
            }
        }

        /// <summary>
        /// Builds one log entry tagged with this row's key and the fixed data set name, storing the
        /// override column name as the display name.
        /// </summary>
        private void AddChangeLog(string orginalValue,
                                  string currentValue,
                                  string columnName,
                                  string overrideColumnName,
                                  string dataType,
                                  string dataTypeExtraInfo,
                                  string enumName,
                                  string lookupRefFormula,
                                  string lookupForeignKeyFormula,
                                  string extraInfo,
                                  List<LoggingBase> changeLogsList,
                                  bool hiddenDataChange)
        {

            changeLogsList.Add(new DataChangeLogger()
                {
                    Id = this.IdVehicleMaintenancePartsCategory,
                    DataSetname = "VehicleMaintenancePartsCategory",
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
        /// Static, so the collection class can reuse it. Nothing is built when the performance
        /// logger is off, and every exception is swallowed, including those from DataLog, so timing
        /// can never make a save fail.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled)
                {
                    return;
                }
                queryStr = queryStr.IfNullOrEmpty(string.Empty);
                DataLog.ProcessLog(new DatabasePerformanceLogger("VehicleMaintenancePartsCategory", startQuery, endQuery, queryStr, rowCount, queryType)); 
            }
            catch 
            {
                //do nothing but will not throw any errors
            }
        }

        /// <summary>
        /// Deletes by key without loading the row. The new object is first made to look like an
        /// existing row and then flagged as Deleted, so Save runs through the override above and
        /// issues a delete for that key, with no copies queued.
        /// </summary>
        public static void Delete(Int64 idVehicleMaintenancePartsCategory)
        {
            VehicleMaintenancePartsCategory entity = new VehicleMaintenancePartsCategory();
            entity.IdVehicleMaintenancePartsCategory = idVehicleMaintenancePartsCategory;
            entity.AcceptChanges(); //Mark this row as Unchanged;
            entity.MarkAsDeleted(); // Row State is Deleted;
            entity.Save();
        }
        /// <summary>
        /// Same steps, but passes sqlAccessType to the Save overload that takes it, which this
        /// class does not override.
        /// </summary>
        public static void Delete(Int64 idVehicleMaintenancePartsCategory, esSqlAccessType sqlAccessType)
        {
            VehicleMaintenancePartsCategory entity = new VehicleMaintenancePartsCategory();
            entity.IdVehicleMaintenancePartsCategory = idVehicleMaintenancePartsCategory;
            entity.AcceptChanges(); //Mark this row as Unchanged;
            entity.MarkAsDeleted(); // Row State is Deleted;
            entity.Save(sqlAccessType);
        }


    
        
    
    }
}
