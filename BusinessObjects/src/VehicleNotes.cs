/*
 * Wraps one row of the VehicleNotes table and saves it to this row's database group and to any
 * other groups that SessionData lists for the table. Save builds copies for those groups first and
 * logs each column's changes. It then writes this row, hands the logs and a timing record to
 * DataLog, and saves the copies last, passing on the key of a newly inserted row. The column copy
 * skips every column whose name starts with "id", so Save sets IdVehicle on copies by hand. Date
 * changes are logged as tick counts.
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
    /// Serializable entity for one note row; its Save override spreads inserts and updates to the
    /// other database groups.
    /// </summary>
    [XmlType("VehicleNotes")]
    [Serializable]
    [DebuggerDisplay("Data = {Debug}")]
    public class VehicleNotes : esVehicleNotes
    {                
        /// <summary>
        /// True on rows that callers build, so their Save copies to other groups; Save sets it to
        /// false on every copy so the copy's Save only runs base.Save.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

        public VehicleNotes()
        {
        }
       
        /// <summary>
        /// Passes the base debugger view through; RootHidden shows its elements in place of a Debug
        /// node.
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
        /// Returns a new instance of this derived class for code that creates entities through
        /// esEntity.
        /// </summary>
        public override esEntity CreateInstance()
        {
            return new VehicleNotes();
        }
        /// <summary>
        /// Returns a new T holding all current columns except those whose lower-cased name starts
        /// with "id". "IdVehicleNotes" and "IdVehicle" are skipped, but "VehicleNoteIdUser" and
        /// "VehicleNoteIdTimeZone" are copied because they do not start with "id".
        /// </summary>
        public override T Clone<T>() 
        {
            T newC = new T();
            var columnList = base.GetCurrentListOfColumns();
            foreach (string column in columnList)
            {
                if (!column.ToLower().StartsWith("id"))
                {
                    object value =  this.GetColumn(column);
                    newC.SetColumn(column, value);
                }
            }
            return newC;
        }
        /// <summary>
        /// Same filter as Clone&lt;T&gt;, writing into an existing entity; Save uses it to
        /// overwrite a row loaded from another group.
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
        /// Copies for other groups are built before anything is written, this row is logged and
        /// saved next, and the copies are saved last so that an insert's key can be given to them.
        /// A Deleted row matches neither branch, so a delete reaches only this group.
        /// </summary>
        public override void Save()
        {
            // Connection chosen from the SQL1 setting for this row's forced group, so a copy
            // forced to another group connects there.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "VehicleNotes", "Save");
            // Read before base.Save, so the final loop still knows this row was an insert.
            bool added = this.RowState == esDataRowState.Added;

            List<VehicleNotes> entities = new List<VehicleNotes>();
            if (lookForOtherTablesToSave)
            {
                // Other groups keeping this table; when the list is empty no copies are made, but
                // logging and the save below still run.
                List<int> DbGroupsToSaveTo = SessionData.IfCommonSavetoOtherGroupNumbers("VehicleNotes", forceDatabaseGroup);
               
                foreach (int dbGroup in DbGroupsToSaveTo)
                {
                    // An update loads each group's row by this row's key and overwrites it, which
                    // relies on the key being the same in every group.
                    if (this.RowState == esDataRowState.Modified)
                    {
                        VehicleNotes objectToLoad = new VehicleNotes();
                        objectToLoad.ForceDataBaseGroup(dbGroup);
                        bool found = objectToLoad.LoadByPrimaryKey(this.IdVehicleNotes);
                        // When the load fails in group 0, nothing is queued for that group; in any
                        // other group a new copy with this note's key is queued and filled by the
                        // Clone call below.
                        if (!found) // if we dont have the record then we want to copy and add the record
                        {
                            if (dbGroup == 0) continue;
                            // The fresh copy lacks both id columns because Clone skips them, so
                            // the key and IdVehicle are set here, and auto-increment is turned off
                            // so this key value is inserted.
                            objectToLoad = Clone<VehicleNotes>();
                            objectToLoad.IdVehicleNotes = this.IdVehicleNotes;
                            objectToLoad.IdVehicle = this.IdVehicle;
                            objectToLoad.Meta.Columns.FindByColumnName("IdVehicleNotes").IsAutoIncrement = false;
                            objectToLoad.ForceDataBaseGroup(dbGroup);
                            // Marked Added so the copy's save inserts it instead of updating.
                            objectToLoad.RowState = esDataRowState.Added;
                            
                        }
                        // Clearing the flag stops the copy's Save from copying again; Clone then
                        // writes this row's non-id values over the loaded or recreated row.
                        objectToLoad.lookForOtherTablesToSave = false;
                        this.Clone(objectToLoad);
                        entities.Add(objectToLoad);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // For an insert the key is not known until this row is saved, so only
                        // IdVehicle is set now and the key is set in the final loop.
                        VehicleNotes objectToSave = Clone<VehicleNotes>();
                        objectToSave.IdVehicle = this.IdVehicle;
                        objectToSave.ForceDataBaseGroup(dbGroup);
                        objectToSave.lookForOtherTablesToSave = false;
                        entities.Add(objectToSave);
                    }
                }
            }
            else
            {
                // Path for copies, where the flag is false: a single base save with no logging or
                // timing.
                base.Save();
                return;
            }
            DateTime startDbPerformanceLogging = DateTime.UtcNow;
            var changeLogsList = new List<LoggingBase>();
            // Must come before base.Save, because LogChanges only records a row that is still
            // Modified.
            LogChanges(changeLogsList);
            SetSearchText();
          
            base.Save();


            // Entries are sent only when base.Save returned normally.
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }
            DateTime endDbPerformanceLogging = DateTime.UtcNow;
            // The timing counts one row and covers change logging and the save, using the last
            // query text of this entity's Query object.
            LogDatabasePerformance(startDbPerformanceLogging, endDbPerformanceLogging, QueryTypes.Save, 1, this.Query.es.LastQuery);
            foreach (VehicleNotes entity in entities)
            {
                // For an insert, each copy gets the key this row holds after base.Save and turns
                // off auto-increment so every group stores the same key; for example, a note
                // stored as 1001 is inserted as 1001 elsewhere.
                if (added)
                {
                    entity.IdVehicleNotes = this.IdVehicleNotes;
                    entity.Meta.Columns.FindByColumnName("IdVehicleNotes").IsAutoIncrement = false;
                }
                // Each copy's flag is false, so this is one base save to its forced group.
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
        /// Maps a column name to its CLR type name. Matching is exact and case-sensitive, and an
        /// unknown or null name returns "".
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {

                case "IdVehicleNotes":
                    return "System.Int64";
                    

                case "IdVehicle":
                    return "System.Int64";
                    

                case "VehicleNoteDate":
                    return "System.DateTime";
                    

                case "VehicleNoteIdUser":
                    return "System.Int64";
                    

                case "VehicleNoteStatus":
                    return "System.Int32";
                    

                case "VehicleNoteType":
                    return "System.Int32";
                    

                case "VehicleNoteComment":
                    return "System.String";
                    

                case "VehicleNoteTag":
                    return "System.String";
                    

                case "VehicleNoteIdTimeZone":
                    return "System.Int64";
                    

            }
            return "";
        }


        /// <summary>
        /// Adds one DataChangeLogger entry for each changed non-key column of a Modified row. The
        /// original value goes through Convert.ToString and is compared as text with the value read
        /// from str, and a column is skipped if either side is null. For example, a Status that
        /// goes from 1 to "2" logs OldValue "1" and NewValue "2".
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
                object OrginalValue = null;
                string CurrentValue = null;
                string DataType = string.Empty;
                string DataTypeExtraInfo = string.Empty;


                OrginalValue = this.GetOriginalColumnValue("IdVehicle");
                CurrentValue = str.IdVehicle;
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
                    string ColumnName = "IdVehicle";
                    string OverrideColName = "";



                    this.AddChangeLog(OldVal, CurrentValue, ColumnName, OverrideColName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
                }
                OrginalValue = this.GetOriginalColumnValue("VehicleNoteDate");
                CurrentValue = str.VehicleNoteDate;
                DataType = "System.DateTime";
                DataTypeExtraInfo = string.Empty;
                if (OrginalValue != null && CurrentValue != null && Convert.ToString(OrginalValue) != CurrentValue)
                {
                    string OldVal = Convert.ToString(OrginalValue);

                    // A date is first compared as text, and once it differs both sides are
                    // replaced by their Ticks counts, so the entry stores numbers that do not
                    // depend on culture formatting.
                    if (OrginalValue is DateTime)
                    {
                        DateTime orgDateTimeVal = (DateTime)OrginalValue;
                        OldVal = orgDateTimeVal.Ticks.ToString();
                        // CurrentValue is reused by the next column, which reassigns it before
                        // reading it.
                        CurrentValue = this.VehicleNoteDate.Ticks.ToString();
                    }
                        bool HiddenDataChange = false;
                    string EnumName = "";
                    string LookupRefFormula = "";
                    string LookupForeignKeyFormula = "";
                    string ExtraInfo = "";
                    string ColumnName = "VehicleNoteDate";
                    string OverrideColName = "";



                    this.AddChangeLog(OldVal, CurrentValue, ColumnName, OverrideColName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
                }
                OrginalValue = this.GetOriginalColumnValue("VehicleNoteIdUser");
                CurrentValue = str.VehicleNoteIdUser;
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
                    string ColumnName = "VehicleNoteIdUser";
                    string OverrideColName = "";



                    this.AddChangeLog(OldVal, CurrentValue, ColumnName, OverrideColName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
                }
                OrginalValue = this.GetOriginalColumnValue("VehicleNoteStatus");
                CurrentValue = str.VehicleNoteStatus;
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
                    string ColumnName = "VehicleNoteStatus";
                    string OverrideColName = "";



                    this.AddChangeLog(OldVal, CurrentValue, ColumnName, OverrideColName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
                }
                OrginalValue = this.GetOriginalColumnValue("VehicleNoteType");
                CurrentValue = str.VehicleNoteType;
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
                    string ColumnName = "VehicleNoteType";
                    string OverrideColName = "";



                    this.AddChangeLog(OldVal, CurrentValue, ColumnName, OverrideColName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
                }
                OrginalValue = this.GetOriginalColumnValue("VehicleNoteComment");
                CurrentValue = str.VehicleNoteComment;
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
                    string ColumnName = "VehicleNoteComment";
                    string OverrideColName = "";



                    this.AddChangeLog(OldVal, CurrentValue, ColumnName, OverrideColName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
                }
                OrginalValue = this.GetOriginalColumnValue("VehicleNoteTag");
                CurrentValue = str.VehicleNoteTag;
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
                    string ColumnName = "VehicleNoteTag";
                    string OverrideColName = "";



                    this.AddChangeLog(OldVal, CurrentValue, ColumnName, OverrideColName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
                }
                OrginalValue = this.GetOriginalColumnValue("VehicleNoteIdTimeZone");
                CurrentValue = str.VehicleNoteIdTimeZone;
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
                    string ColumnName = "VehicleNoteIdTimeZone";
                    string OverrideColName = "";



                    this.AddChangeLog(OldVal, CurrentValue, ColumnName, OverrideColName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
                }
            }
        }

        /// <summary>
        /// Builds one log entry tagged with this note's key and the fixed data set name; the
        /// override column name becomes the display name.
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
                    Id = this.IdVehicleNotes,
                    DataSetname = "VehicleNotes",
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
        /// Static so the collection class can reuse it. It returns early when the performance
        /// logger is off and swallows every exception, so timing never makes a save fail.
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
                DataLog.ProcessLog(new DatabasePerformanceLogger("VehicleNotes", startQuery, endQuery, queryStr, rowCount, queryType)); 
            }
            catch 
            {
                //do nothing but will not throw any errors
            }
        }

        /// <summary>
        /// Deletes by key without a load: the new object is made to look like an existing row, then
        /// flagged Deleted, so Save sends a delete for that key through the override above, with no
        /// copies queued.
        /// </summary>
        public static void Delete(Int64 idVehicleNotes)
        {
            VehicleNotes entity = new VehicleNotes();
            entity.IdVehicleNotes = idVehicleNotes;
            entity.AcceptChanges(); //Mark this row as Unchanged;
            entity.MarkAsDeleted(); // Row State is Deleted;
            entity.Save();
        }
        /// <summary>
        /// Same steps, but saves through the Save overload that takes sqlAccessType, which this
        /// class does not override.
        /// </summary>
        public static void Delete(Int64 idVehicleNotes, esSqlAccessType sqlAccessType)
        {
            VehicleNotes entity = new VehicleNotes();
            entity.IdVehicleNotes = idVehicleNotes;
            entity.AcceptChanges(); //Mark this row as Unchanged;
            entity.MarkAsDeleted(); // Row State is Deleted;
            entity.Save(sqlAccessType);
        }


    
        
    
    }
}
