/*
 * Saves one route table transition row with change logging and timing, and, when more database
 * groups are configured for this table, replays the same insert, update or delete into each of
 * them under the same key. Save captures the row state first and builds one detached copy per
 * extra group. It then logs field changes against the original values, saves this row and saves
 * the copies last, so that a new row's generated key is known before the copies use it. Copies
 * have lookForOtherTablesToSave cleared, so saving them takes the plain base save and never
 * replicates again.
 */
using System;
using System.Data;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Xml.Serialization;
namespace BusinessObjects
{
    [Serializable]
    [XmlType("RouteTableTransitions")]
    [System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
    public class RouteTableTransitions : esRouteTableTransitions
    {
        /// <summary>
        /// When true, Save replicates to the other configured groups and writes change and
        /// performance logs; copies built inside Save set it to false so their own Save goes
        /// straight to base.Save.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

        #region Constructor
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug { get { return base.Debug; } }

        #region constructor
        public RouteTableTransitions()
        {
        }
        #endregion
        #endregion

        #region functions
        #region CreateInstance
        ///<summary>
        ///Create an empty instance of a BusinessEntity
        ///</summary>
        ///<returns>
        ///BusinessEntity object of type BusinessEntity
        ///</returns>
        public override esEntity CreateInstance()
        {
            return new RouteTableTransitions();
        }
        #endregion

        #region Clone

        ///<summary>
        ///Clone another object of type BusinessEntity
        ///</summary>
        ///<returns>
        ///Cloned object of type BusinessEntity
        ///</returns>
        public override T Clone<T>()
        {
            // Builds a new entity of type T and copies every current column except those whose
            // lowercased name starts with "id", so the copy has no primary key and can be inserted
            // as a separate row.
            T t = new T();
            var list = this.GetCurrentListOfColumns();
            foreach (string s in list)
            {
                // The prefix test also matches foreign keys: "IdRouteTable" lowers to
                // "idroutetable" and is skipped, while "RouteTableTransitionStatus" is copied.
                if (!s.ToLower().StartsWith("id"))
                {
                    object src = this.GetColumn(s);
                    t.SetColumn(s, src);
                }
            }
            return t;
        }

        /// <summary>
        /// Copies the same non-"id" columns onto an existing entity, overwriting its values,
        /// without touching its key or row state.
        /// </summary>
        public void Clone(esEntity entity)
        {
            var list = this.GetCurrentListOfColumns();
            foreach (string s in list)
            {
                if (!s.ToLower().StartsWith("id"))
                {
                    object src = this.GetColumn(s);
                    entity.SetColumn(s, src);
                }
            }
        }
        #endregion

        #region Save
        public override void Save()
        {
            // Picks the connection for this table's Save, using forceDatabaseGroup to choose the
            // group.
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RouteTableTransitions", "Save");
            // Captured before base.Save so that, after the save, the loop over copies still knows
            // this row was an insert and must pass its new key on.
            var saveAsNew = this.RowState == EntitySpaces.Interfaces.esDataRowState.Added;
            var copyPointsToSave = new List<BusinessObjects.RouteTableTransitions>();
            if (lookForOtherTablesToSave)
            {
                // Each group number returned here receives a copy of this change; an empty result
                // leaves copyPointsToSave empty and only this row is saved.
                var otherGroupNumbers = SessionData.IfCommonSavetoOtherGroupNumbers("RouteTableTransitions", forceDatabaseGroup);
                //Save data to other tabls if the issaveto setting is on.
                foreach(var otherGroupNumber in otherGroupNumbers)
                {
                    // The three row-state tests are separate ifs, but the state does not change
                    // inside the loop, so at most one of them builds a copy for each group.
                    if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
                    {
                        //we need to see if entry exists for modified
                        var copyEntity2 = new RouteTableTransitions();
                        copyEntity2.ForceDataBaseGroup(otherGroupNumber);
                        //if doesn't exist, create new with the same key
                        if (!copyEntity2.LoadByPrimaryKey(this.IdRouteTableTransitions) && otherGroupNumber != 0)
                        {
                            //we create this
                            copyEntity2 = this.Clone<RouteTableTransitions>();
                            copyEntity2.IdRouteTableTransitions = this.IdRouteTableTransitions;
                            // Auto-increment is switched off on the copy so the insert writes this
                            // key instead of letting the other database generate a different one.
                            copyEntity2.Meta.Columns.FindByColumnName("IdRouteTableTransitions").IsAutoIncrement = false;
                            copyEntity2.ForceDataBaseGroup(otherGroupNumber);
                            copyEntity2.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
                        }
                        // Whether the row was loaded or created, the current non-key values are
                        // copied onto it, so the other group ends up matching this row's fields.
                        copyEntity2.lookForOtherTablesToSave = false;
                        Clone(copyEntity2);
                        copyPointsToSave.Add(copyEntity2);
                    }
                    // For an insert the clone has no key yet; it is set from this row's generated
                    // key after base.Save, in the loop below.
                    if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
                    {
                        //I think I need a new copy to switch around so I don't have problems saving or trying to save the same object twice
                        var copyEntity2 = this.Clone<RouteTableTransitions>();
                        copyEntity2.ForceDataBaseGroup(otherGroupNumber);
                        copyEntity2.lookForOtherTablesToSave = false;
                        copyPointsToSave.Add(copyEntity2);
                    }
                    if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Deleted)
                    {
                        // A delete needs only the key: the copy gets this row's key, is accepted
                        // as an existing unchanged row and is then marked deleted, so saving it
                        // removes that key from the other group.
                        var copyEntity2 = new RouteTableTransitions();
                        copyEntity2.ForceDataBaseGroup(otherGroupNumber);
                        copyEntity2.IdRouteTableTransitions = this.IdRouteTableTransitions;
                        copyEntity2.AcceptChanges();
                        copyEntity2.MarkAsDeleted();
                        copyEntity2.lookForOtherTablesToSave = false;
                        copyPointsToSave.Add(copyEntity2);
                    }
                }
            }
            else
            {
                // Replicated copies and rows with replication turned off skip logging, timing and
                // replication and are saved directly.
                base.Save();
                return;
            }

            var startQuery = DateTime.UtcNow;
            var changeLogsList = new List<LoggingBase>();
            //log before save because it needs the original statelogs.currentstate
            this.LogChanges(changeLogsList);
            this.SetSearchText();
            base.Save();
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }
            var endQuery = DateTime.UtcNow;
            // Records one save for a single row, with the time taken by the log step, the save and
            // the processing of change logs, together with the last executed query text.
            LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);

            //process the other entries if any
            foreach (var copyEntity2 in copyPointsToSave)
            {
                // For an insert, each copy gets the key just generated by base.Save, and
                // auto-increment is switched off so the copy is written under that same key.
                if(saveAsNew)
                {
                    copyEntity2.IdRouteTableTransitions = this.IdRouteTableTransitions;
                    copyEntity2.Meta.Columns.FindByColumnName("IdRouteTableTransitions").IsAutoIncrement = false;
                }
                // Copies are saved after this row, so a failure in another group happens after
                // this group's row is already stored.
                copyEntity2.Save();
            }
        }

        internal void SetSearchText()
        {
            if (this.RowState != EntitySpaces.Interfaces.esDataRowState.Added && this.RowState != EntitySpaces.Interfaces.esDataRowState.Modified)
            {
                return;
            }
            var searchStr = string.Empty;
        }

        #endregion

        #region GetColumnType
        /// <summary>
        /// Maps a column name to the CLR type name used for it, for example
        /// "RouteTableTransitionCreated" gives "System.DateTime"; any unknown name, including a
        /// wrong-case one, gives an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case "IdRouteTableTransitions": return "System.Int64";
                case "IdRouteTable": return "System.Int64";
                case "RouteTableTransitionType": return "System.Int32";
                case "RouteTableTransitionCreated": return "System.DateTime";
                case "RouteTableTransitionCreatedIdUser": return "System.Int64";
                case "RouteTableTransitionStatus": return "System.Int32";
                case "RouteTableTransitionPriority": return "System.Int32";
                case "RouteTableTransitionAgentIdClient": return "System.Int64";
                case "RouteTableTransitionHeadportIdZone": return "System.Int64";
                default: return "";
            }

        }
        #endregion

        #region LogChanges
        /// <summary>
        /// Adds one change entry for each tracked column whose value differs from the value
        /// originally loaded; rows that are not in the Modified state add nothing, so inserts and
        /// deletes are never field-logged here.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
            {
                object currValue = null;
                object origValue = null;
                string currToStr = null;
                string origToStr = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;
                // Despite its name, currValue holds the original value loaded from the database,
                // and currToStr holds the current value as text from the str accessor.
                currValue = this.GetOriginalColumnValue("IdRouteTable");
                currToStr = this.str.IdRouteTable;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                // A column whose original or current value is null is skipped, so setting a value
                // to null or filling a null value logs nothing.
                if (currValue != null && currToStr != null)
                {
                    var hiddenDataChange = false;
                    string extraInfo = "";
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupFKFormual = "";
                    string overrideName = "IdRouteTable";
                    string includeStateTest = "";
                    string currentValueStr = System.Convert.ToString(currValue);
                    // The comparison is done on text, so a change is detected only when the two
                    // string forms differ.
                    if (currentValueStr != currToStr)
                    {
                        AddChangeLog(currentValueStr, currToStr, overrideName, includeStateTest, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupFKFormual, extraInfo, changeLogsList, hiddenDataChange);
                    }
                }
                currValue = this.GetOriginalColumnValue("RouteTableTransitionType");
                currToStr = this.str.RouteTableTransitionType;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (currValue != null && currToStr != null)
                {
                    var hiddenDataChange = false;
                    string extraInfo = "";
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupFKFormual = "";
                    string overrideName = "RouteTableTransitionType";
                    string includeStateTest = "";
                    string currentValueStr = System.Convert.ToString(currValue);
                    if (currentValueStr != currToStr)
                    {
                        AddChangeLog(currentValueStr, currToStr, overrideName, includeStateTest, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupFKFormual, extraInfo, changeLogsList, hiddenDataChange);
                    }
                }
                currValue = this.GetOriginalColumnValue("RouteTableTransitionCreated");
                currToStr = this.str.RouteTableTransitionCreated;
                dataType = "System.DateTime";
                dataTypeExtraInfo = string.Empty;
                if (currValue != null && currToStr != null)
                {
                    var hiddenDataChange = false;
                    string extraInfo = "";
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupFKFormual = "";
                    string overrideName = "RouteTableTransitionCreated";
                    string includeStateTest = "";
                    string currentValueStr = System.Convert.ToString(currValue);
                    if (currentValueStr != currToStr)
                    {
                        // For dates both sides are written as tick counts before logging, so the
                        // log holds exact values rather than culture-formatted text.
                        if (currValue is DateTime)
                        {
                            var tempValue = (DateTime)currValue;
                            currentValueStr = tempValue.Ticks.ToString();
                            currToStr = RouteTableTransitionCreated.Ticks.ToString();
                        }
                        AddChangeLog(currentValueStr, currToStr, overrideName, includeStateTest, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupFKFormual, extraInfo, changeLogsList, hiddenDataChange);
                    }
                }
                currValue = this.GetOriginalColumnValue("RouteTableTransitionCreatedIdUser");
                currToStr = this.str.RouteTableTransitionCreatedIdUser;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (currValue != null && currToStr != null)
                {
                    var hiddenDataChange = false;
                    string extraInfo = "";
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupFKFormual = "";
                    string overrideName = "RouteTableTransitionCreatedIdUser";
                    string includeStateTest = "";
                    string currentValueStr = System.Convert.ToString(currValue);
                    if (currentValueStr != currToStr)
                    {
                        AddChangeLog(currentValueStr, currToStr, overrideName, includeStateTest, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupFKFormual, extraInfo, changeLogsList, hiddenDataChange);
                    }
                }
                currValue = this.GetOriginalColumnValue("RouteTableTransitionStatus");
                currToStr = this.str.RouteTableTransitionStatus;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (currValue != null && currToStr != null)
                {
                    var hiddenDataChange = false;
                    string extraInfo = "";
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupFKFormual = "";
                    string overrideName = "RouteTableTransitionStatus";
                    string includeStateTest = "";
                    string currentValueStr = System.Convert.ToString(currValue);
                    if (currentValueStr != currToStr)
                    {
                        AddChangeLog(currentValueStr, currToStr, overrideName, includeStateTest, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupFKFormual, extraInfo, changeLogsList, hiddenDataChange);
                    }
                }
                currValue = this.GetOriginalColumnValue("RouteTableTransitionPriority");
                currToStr = this.str.RouteTableTransitionPriority;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (currValue != null && currToStr != null)
                {
                    var hiddenDataChange = false;
                    string extraInfo = "";
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupFKFormual = "";
                    string overrideName = "RouteTableTransitionPriority";
                    string includeStateTest = "";
                    string currentValueStr = System.Convert.ToString(currValue);
                    if (currentValueStr != currToStr)
                    {
                        AddChangeLog(currentValueStr, currToStr, overrideName, includeStateTest, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupFKFormual, extraInfo, changeLogsList, hiddenDataChange);
                    }
                }
                currValue = this.GetOriginalColumnValue("RouteTableTransitionAgentIdClient");
                currToStr = this.str.RouteTableTransitionAgentIdClient;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (currValue != null && currToStr != null)
                {
                    var hiddenDataChange = false;
                    string extraInfo = "";
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupFKFormual = "";
                    string overrideName = "RouteTableTransitionAgentIdClient";
                    string includeStateTest = "";
                    string currentValueStr = System.Convert.ToString(currValue);
                    if (currentValueStr != currToStr)
                    {
                        AddChangeLog(currentValueStr, currToStr, overrideName, includeStateTest, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupFKFormual, extraInfo, changeLogsList, hiddenDataChange);
                    }
                }
                currValue = this.GetOriginalColumnValue("RouteTableTransitionHeadportIdZone");
                currToStr = this.str.RouteTableTransitionHeadportIdZone;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (currValue != null && currToStr != null)
                {
                    var hiddenDataChange = false;
                    string extraInfo = "";
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupFKFormual = "";
                    string overrideName = "RouteTableTransitionHeadportIdZone";
                    string includeStateTest = "";
                    string currentValueStr = System.Convert.ToString(currValue);
                    if (currentValueStr != currToStr)
                    {
                        AddChangeLog(currentValueStr, currToStr, overrideName, includeStateTest, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupFKFormual, extraInfo, changeLogsList, hiddenDataChange);
                    }
                }
            }
        }

        /// <summary>
        /// Wraps one field change in a DataChangeLogger keyed by this row's primary key and table
        /// name and appends it to the caller's list; nothing is written until that list is
        /// processed.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName,
                string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName,
                string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            var changeLogger = new DataChangeLogger();
            changeLogger.Id = this.IdRouteTableTransitions;
            changeLogger.DataSetname = "RouteTableTransitions";
            changeLogger.FieldName = columnName;
            changeLogger.OldValue = orginalValue;
            changeLogger.NewValue = currentValue;
            changeLogger.DataType = dataType;
            changeLogger.DisplayFieldName = overrideColumnName;
            changeLogger.EnumName = enumName;
            changeLogger.LookupRefFormula = lookupRefFormula;
            changeLogger.LookupForeignKeyFormula = lookupForeignKeyFormula;
            changeLogger.DataTypeExtraInfo = extraInfo;
            changeLogger.HiddenDataChange = hiddenDataChange;
            changeLogsList.Add(changeLogger);
        }
        #endregion

        #region LogDatabasePerformanceLogger
        /// <summary>
        /// Sends a timing record for this table to DataLog when performance logging is enabled; any
        /// exception thrown here is caught and ignored, so logging cannot make a save fail.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
        {

            try
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled)
                { return; }
                // A null or empty query text is replaced with an empty string before the record is
                // built.
                queryStr = queryStr.IfNullOrEmpty(string.Empty);
                var perfmon = new DatabasePerformanceLogger("RouteTableTransitions", startQuery, endQuery, queryStr,
                    rowCount, queryType);
                DataLog.ProcessLog(perfmon);
            }
            catch
            {
            }
        }
        #endregion

        #region Delete
        /// <summary>
        /// Delete the object from the database based on the object's primary key(s) in the delete call.
        /// </summary>
        public static void Delete(long idRouteTableTransitions)
        {
            // Deletes by key without loading: a key-only entity is accepted as unchanged, marked
            // deleted and saved through the instance Save, so the delete also reaches any other
            // configured groups.
            var entity = new RouteTableTransitions();
            entity.IdRouteTableTransitions = idRouteTableTransitions;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }

        /// <summary>
        /// Delete the object from the database based on the object's primary key(s) in the delete call.
        /// </summary>
        public static void Delete(long idRouteTableTransitions, esSqlAccessType sqlAccessType)
        {
            var entity = new RouteTableTransitions();
            entity.IdRouteTableTransitions = idRouteTableTransitions;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            // Same as the overload above, but the save is run with the given access type.
            entity.Save(sqlAccessType);
        }
        #endregion
        #endregion

        #region Properties

        #region UpToRouteTableByIdRouteTable - many to one relationship of RouteTableTransitions
        /// <summary>
        /// Route_Table_Transitions to Route_Table - n:1
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public RouteTable UpToRouteTableByIdRouteTable
        {
            get
            {
                // With lazy loading disabled the parent is not fetched, and null is returned even
                // if a key is set.
                if(es.IsLazyLoadDisabled) return null;

                // The parent is loaded once, on first access, and only when IdRouteTable has a
                // value; later calls return the cached object.
                if(this._UpToRouteTableByIdRouteTable == null && IdRouteTable != null)
                {
                    this._UpToRouteTableByIdRouteTable = new RouteTable();
                    this._UpToRouteTableByIdRouteTable.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RouteTableTransitions", "CollLoad");
                    // Registering the parent for the pre-save step lets ApplyPreSaveKeys copy its
                    // key into IdRouteTable before this row is saved.
                    this.SetPreSave("UpToRouteTableByIdRouteTable", this._UpToRouteTableByIdRouteTable);
                    this._UpToRouteTableByIdRouteTable.Query.Where(this._UpToRouteTableByIdRouteTable.Query.IdRouteTable == this.IdRouteTable);
                    this._UpToRouteTableByIdRouteTable.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RouteTableTransitions", "CollLoad");
                    // The parent is loaded with a query on IdRouteTable on a connection chosen for
                    // the same database group as this row.
                    this._UpToRouteTableByIdRouteTable.Query.Load();
                }
                return this._UpToRouteTableByIdRouteTable;
            }
            set
            {
                // The old pre-save registration is dropped first so a replaced parent no longer
                // pushes its key into this row.
                this.RemovePreSave("UpToRouteTableByIdRouteTable");
                
                if(value == null)
                {
                    // Setting null clears both the foreign key and the cached parent.
                    this.IdRouteTable = null;
                    this._UpToRouteTableByIdRouteTable = null;
                }
                else
                {
                    // The foreign key is taken from the new parent now and again at save time, in
                    // case that parent gets its key only when it is saved.
                    this.IdRouteTable = value.IdRouteTable;
                    this._UpToRouteTableByIdRouteTable = value;
                    this.SetPreSave("UpToRouteTableByIdRouteTable", this._UpToRouteTableByIdRouteTable);
                }
                
            }
        }
        
        #endregion

        #endregion

        #region Private methods, fields and properties
        #region ApplyPreSaveKeys
        /// <summary>
        /// Updates any FK values in columns that point to another entity that exists in our pre-save hashtable
        /// </summary>
        protected override void ApplyPreSaveKeys()
        {
            #region UpToRouteTableByIdRouteTable
            // Deleted rows are left untouched; otherwise a cached or assigned parent overwrites
            // IdRouteTable with that parent's current key.
            if(!this.es.IsDeleted && this._UpToRouteTableByIdRouteTable != null)
            {
                this.IdRouteTable = this._UpToRouteTableByIdRouteTable.IdRouteTable;
            }
            #endregion
        }
        #endregion
        #endregion
    }
}
