/*
 * Holds the VersionControl entity and its collection. Save on the entity writes the row to its own
 * database group, then mirrors it into every other group number that SessionData returns for this
 * table, using Clone to copy the columns that are not ids. The mirrored copies have
 * lookForOtherTablesToSave turned off, so their own Save goes straight to the base save and does
 * not fan out again. For modified rows, LogChanges collects old and new values per column. These
 * entries are processed after the save, and LogDatabasePerformance records the save's timing. The
 * collection either hands each row to this entity Save when other groups exist, or saves all rows
 * in one batch with the same logging.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Interfaces;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;
using System.Diagnostics.CodeAnalysis;

namespace BusinessObjects
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;
    using EntitySpaces.Interfaces;
    using EntitySpaces.Core;
    using EntitySpaces.DynamicQuery;
    using DataAccess;
	
	/// <summary>
	/// This object represents the Version Control table
	/// </summary>
	[Serializable]
    [DebuggerDisplay("Data = {Debug}")]
    [XmlType("VersionControl")]
    public class VersionControl : esVersionControl
	{
        public VersionControl()
		{
        }

        /// <summary>
        /// RootHidden makes the debugger show the entries of the base Debug array directly instead
        /// of a wrapper node.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get
            {
                return base.Debug;
            }
        }

        /// <summary>
        /// Ensures that instances created by the framework are of this derived type, so the
        /// overrides here apply to them.
        /// </summary>
        public override esEntity CreateInstance()
        {
            return new VersionControl();
        }

        /// <summary>
        /// Clones this object, copying all columns except those whose names start with "id".
        /// </summary>
        /// <typeparam name="T"></typeparam> 
        /// <returns></returns>
        public override T Clone<T>()
        {
            // Creates a fresh instance through its parameterless constructor; every column not
            // copied below keeps that instance's default.
            var v = (T)Activator.CreateInstance(typeof(T));
            foreach (string columnName in this.GetCurrentListOfColumns())
            {
                // The prefix test ignores case, so IdVersionControl is skipped but
                // VersionCreatedIdUser, which does not start with "id", is copied.
                if (!columnName.ToLower().StartsWith("id"))
                {
                    // The target is reached as esEntity, so the value is written back by column
                    // name without knowing T's properties.
                    var value = this.GetColumn(columnName);
                    ((esEntity)(object)v).SetColumn(columnName, value);
                }
            }
            return v;
        }

        /// <summary>
        /// Copies this object's columns into the specified entity, Make sure it is of the same type
        /// </summary>
        /// <param name="entity"></param>
        public void Clone(esEntity entity)
        {
            // Works like Clone<T> but writes into an existing entity, so the target keeps its own
            // primary key; Save uses this to refresh a row already loaded from another group.
            foreach (string columnName in this.GetCurrentListOfColumns())
            {
                if (!columnName.ToLower().StartsWith("id"))
                {
                    var value = this.GetColumn(columnName);
                    entity.SetColumn(columnName, value);
                }
            }
        }
        /// <summary>
        /// True by default. Copies made in Save set it to false, so saving a copy writes only to
        /// that copy's group and does not mirror again.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;
        /// <summary>
        /// Saves this record and copies it to the other database groups that share the Version Control table.
        /// </summary>
        public override void Save()
		{
            // Set first so that base.Save and the performance log use the connection for the
            // forced database group.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "VersionControl", "Save");
            // The Added state is captured before base.Save commits the row, because the copies
            // need it after the save to take over the newly generated id.
            bool dbState = this.RowState == EntitySpaces.Interfaces.esDataRowState.Added;
            List<VersionControl> listTableToSave = new List<VersionControl>();
            if (this.lookForOtherTablesToSave)
            {
                // Copies are prepared only for Added and Modified rows; a row in any other state,
                // such as Deleted, is written only to its own group.
                foreach (int loopGroupDatabase in SessionData.IfCommonSavetoOtherGroupNumbers("VersionControl", this.forceDatabaseGroup))
                {
                    #region Check if inconsistent Primary Key across databases
                    // For an update, the row with the same id is loaded from the target group so
                    // that the copy updates it rather than inserting a duplicate.
                    if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
                    {
                        VersionControl theVersionControl = new VersionControl();
                        theVersionControl.ForceDataBaseGroup(loopGroupDatabase);
                        if (!theVersionControl.LoadByPrimaryKey(this.IdVersionControl))
                        {
                            // If the row is missing from group 0, that group is skipped; in any
                            // other group the missing row is recreated below.
                            if (loopGroupDatabase == 0) continue;
                            theVersionControl = this.Clone<VersionControl>();
                            theVersionControl.IdVersionControl = this.IdVersionControl;
                            // Auto-increment is turned off so that the insert keeps this row's id
                            // and the key stays the same across groups.
                            theVersionControl.Meta.Columns.FindByColumnName("IdVersionControl").IsAutoIncrement = false;
                            theVersionControl.ForceDataBaseGroup(loopGroupDatabase);
                            // Marked Added so that saving the copy inserts it into the target
                            // group.
                            theVersionControl.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
                        }
                        theVersionControl.lookForOtherTablesToSave = false;
                        // Overwrites the loaded or recreated row's non-id columns with this row's
                        // current values.
                        this.Clone(theVersionControl);
                        listTableToSave.Add(theVersionControl);
                    }
                    #endregion
                    else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
                    #region
                    {
                        // For a new row the copy is made without an id; the id is filled in after
                        // this row's insert has produced one.
                        VersionControl theVersionControl = this.Clone<VersionControl>();
                        theVersionControl.ForceDataBaseGroup(loopGroupDatabase);
                        theVersionControl.lookForOtherTablesToSave = false;
                        listTableToSave.Add(theVersionControl);
                    }
                    #endregion
                }
            }
            else
            {
                // Mirrored copies arrive here and save directly, with no change logging and no
                // performance timing.
                base.Save();
                return;
            }

            {
				var startQuery = DateTime.UtcNow;
                List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();

                // Must run before base.Save, while the row still reports Modified and keeps its
                // original column values.
                LogChanges(changeLogsList);
                SetSearchText();

                base.Save();

                if (changeLogsList.Count > 0)
                {
                    // The gathered log entries are passed on only when at least one column
                    // changed.
                    DataLog.ProcessLog(changeLogsList);                }

                var endQuery = DateTime.UtcNow;
                // Records the elapsed time for a single row together with the last query text.
                VersionControl.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);
            }
            // Copies are saved only after this row, so a newly inserted row's generated id is
            // available to them.
            foreach (VersionControl loopToSave in listTableToSave)
            {
                if (dbState)
                {
                    // Example: if this insert produced id 57, every copy is inserted with id 57
                    // instead of generating its own.
                    loopToSave.IdVersionControl = this.IdVersionControl;
                    loopToSave.Meta.Columns.FindByColumnName("IdVersionControl").IsAutoIncrement = false;
                }
                loopToSave.Save();
            }
        }

        internal void SetSearchText()
        {
            if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added 
                || this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
            {
                string fieldValueText = string.Empty;
            }
        }
        /// <summary>
        /// Returns a field column type name for the property linking to the column specified
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns> 
        public string GetColumnType(string columnName)
        {
            // Matching is exact and case-sensitive; any name not listed returns an empty string.
            switch (columnName)
            {
                case "IdVersionControl": return "System.Int64";
                case "VersionNumber": return "System.String";
                case "VersionCreatedDate": return "System.DateTime";
                case "VersionCreatedIdUser": return "System.Int64";
                case "VersionControlStatus": return "System.Int32";
                case "VersionControlSummary": return "System.String";
                case "VersionControlDetail": return "System.String";
                case "VersionReleaseDate": return "System.DateTime";
                case "VersionControlShortSummary": return "System.String";
            }
            return "";
        }
		/// <summary>
		/// Adds a change log entry for every column of a modified record whose value differs from its original value.
		/// </summary>
        internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
        {
            // Only modified rows produce entries; added and deleted rows log nothing here.
            if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{
                #region VersionNumber
                {
                var originalValueObj = this.GetOriginalColumnValue("VersionNumber");
                var currentValue = this.str.VersionNumber;
                var _dataTypeStr_ = "System.String";
                var _DataTypeExtraInfo_ = string.Empty;
                // An entry is made only when both values are present, so a change from or to null
                // is not logged.
                if (originalValueObj != null && currentValue != null)
                {
                    // Original and current values are compared by their string forms.
                    if (Convert.ToString(originalValueObj) != currentValue)
                            {
                        AddChangeLog(Convert.ToString(originalValueObj), currentValue, "VersionNumber", string.Empty, _dataTypeStr_, _DataTypeExtraInfo_, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
                    }
                }
                }
                #endregion
                #region VersionCreatedDate
                {
                var originalValueObj = this.GetOriginalColumnValue("VersionCreatedDate");
                var currentValue = this.str.VersionCreatedDate;
                var _dataTypeStr_ = "System.DateTime";
                var _DataTypeExtraInfo_ = string.Empty;
                if (originalValueObj != null && currentValue != null)
                {
                    if (Convert.ToString(originalValueObj) != currentValue)
                    {
                        var oTime = Convert.ToString(originalValueObj);
                        var cTime = currentValue;
                        // Dates are logged as tick counts instead of formatted text; a value moved
                        // one second later logs a new tick count larger by 10,000,000.
                        if (originalValueObj is DateTime)
                        {
                            var test = ((DateTime)originalValueObj);
                            oTime = test.Ticks.ToString();
                            cTime = VersionCreatedDate.Ticks.ToString();
                        }
                        AddChangeLog(oTime, cTime, "VersionCreatedDate", string.Empty, _dataTypeStr_, _DataTypeExtraInfo_, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
                    }
                }
                }
                #endregion
                #region VersionCreatedIdUser
                {
                var originalValueObj = this.GetOriginalColumnValue("VersionCreatedIdUser");
                var currentValue = this.str.VersionCreatedIdUser;
                var _dataTypeStr_ = "System.Int64";
                var _DataTypeExtraInfo_ = string.Empty;
                if (originalValueObj != null && currentValue != null)
                {
                        if (Convert.ToString(originalValueObj) != currentValue)
                            {
                        AddChangeLog(Convert.ToString(originalValueObj), currentValue, "VersionCreatedIdUser", string.Empty, _dataTypeStr_, _DataTypeExtraInfo_, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
                    }
                }
                }
                #endregion
                #region VersionControlStatus
                {
                var originalValueObj = this.GetOriginalColumnValue("VersionControlStatus");
                var currentValue = this.str.VersionControlStatus;
                var _dataTypeStr_ = "System.Int32";
                var _DataTypeExtraInfo_ = string.Empty;
                if (originalValueObj != null && currentValue != null)
                {
                        if (Convert.ToString(originalValueObj) != currentValue)
                            {
                        AddChangeLog(Convert.ToString(originalValueObj), currentValue, "VersionControlStatus", string.Empty, _dataTypeStr_, _DataTypeExtraInfo_, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
                    }
                }
                }
                #endregion
                #region VersionControlSummary
                {
                var originalValueObj = this.GetOriginalColumnValue("VersionControlSummary");
                var currentValue = this.str.VersionControlSummary;
                var _dataTypeStr_ = "System.String";
                var _DataTypeExtraInfo_ = string.Empty;
                if (originalValueObj != null && currentValue != null)
                {
                    if (Convert.ToString(originalValueObj) != currentValue)
                            {
                        AddChangeLog(Convert.ToString(originalValueObj), currentValue, "VersionControlSummary", string.Empty, _dataTypeStr_, _DataTypeExtraInfo_, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
                    }
                }
                }
                #endregion
                #region VersionControlDetail
                {
                var originalValueObj = this.GetOriginalColumnValue("VersionControlDetail");
                var currentValue = this.str.VersionControlDetail;
                var _dataTypeStr_ = "System.String";
                var _DataTypeExtraInfo_ = string.Empty;
                if (originalValueObj != null && currentValue != null)
                {
                    if (Convert.ToString(originalValueObj) != currentValue)
                            {
                        AddChangeLog(Convert.ToString(originalValueObj), currentValue, "VersionControlDetail", string.Empty, _dataTypeStr_, _DataTypeExtraInfo_, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
                    }
                }
                }
                #endregion
                #region VersionReleaseDate
                {
                var originalValueObj = this.GetOriginalColumnValue("VersionReleaseDate");
                var currentValue = this.str.VersionReleaseDate;
                var _dataTypeStr_ = "System.DateTime";
                var _DataTypeExtraInfo_ = string.Empty;
                if (originalValueObj != null && currentValue != null)
                {
                    if (Convert.ToString(originalValueObj) != currentValue)
                    {
                        var oTime = Convert.ToString(originalValueObj);
                        var cTime = currentValue;
                        if (originalValueObj is DateTime)
                        {
                            var test = ((DateTime)originalValueObj);
                            oTime = test.Ticks.ToString();
                            // The current date is nullable, so it is unwrapped before its ticks
                            // are taken, with "0" used when it has no value.
                            cTime = VersionReleaseDate.HasValue ? VersionReleaseDate.Value.Ticks.ToString() : "0";
                        }
                        AddChangeLog(oTime, cTime, "VersionReleaseDate", string.Empty, _dataTypeStr_, _DataTypeExtraInfo_, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
                    }
                }
                }
                #endregion
                #region VersionControlShortSummary
                {
                var originalValueObj = this.GetOriginalColumnValue("VersionControlShortSummary");
                var currentValue = this.str.VersionControlShortSummary;
                var _dataTypeStr_ = "System.String";
                var _DataTypeExtraInfo_ = string.Empty;
                if (originalValueObj != null && currentValue != null)
                {
                    if (Convert.ToString(originalValueObj) != currentValue)
                            {
                        AddChangeLog(Convert.ToString(originalValueObj), currentValue, "VersionControlShortSummary", string.Empty, _dataTypeStr_, _DataTypeExtraInfo_, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
                    }
                }
                }
                #endregion
			}
		}

        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            // Each entry is keyed by this row's id and the dataset name "VersionControl";
            // LogChanges passes empty strings for the display name, enum and lookup formula
            // fields.
            changeLogsList.Add(new DataAccess.DataChangeLogger() { Id = this.IdVersionControl, DataSetname = "VersionControl", FieldName = columnName, OldValue = orginalValue, NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange });
        }

		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                // Returns at once when performance logging is turned off. The empty catch means a
                // failure in logging never fails the save.
                if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled) return;
                queryStr = queryStr.IfNullOrEmpty(string.Empty);
                DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("VersionControl", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
            }
        }

        #region Delete shortcuts

        public static void Delete(long idVersionControl)
        {
            VersionControl versionControlObj = new VersionControl();
            versionControlObj.IdVersionControl = idVersionControl;
            // AcceptChanges marks the id-only entity as unchanged, so MarkAsDeleted turns it into
            // a delete for that key without loading the row first.
            versionControlObj.AcceptChanges();
            versionControlObj.MarkAsDeleted();
            // The row is Deleted, so Save prepares no copies and the delete reaches only the
            // current group.
            versionControlObj.Save();
        }

        public static void Delete(long idVersionControl, esSqlAccessType sqlAccessType)
        {
            VersionControl versionControlObj = new VersionControl();
            versionControlObj.IdVersionControl = idVersionControl;
            versionControlObj.AcceptChanges();
            versionControlObj.MarkAsDeleted();
            // This goes to the Save overload that takes an access type, which this class does not
            // override.
            versionControlObj.Save(sqlAccessType);
        }

        #endregion
	}

    /// <summary>
    /// Collection of VersionControl rows; Save decides between per-row saves that mirror rows to
    /// other groups and one batched save with logging.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("Count = {Count}")]
    [XmlType("VersionControlCollection")]
    public class VersionControlCollection : esVersionControlCollection, IEnumerable<VersionControl>
	{
        /// <summary>
		/// Constructor
		/// </summary>
		public VersionControlCollection()
		{
		}

        public VersionControl FindByPrimaryKey(long idVersionControl)
        {
            // Searches the loaded rows only; it returns null if no row has the id and throws if
            // more than one row has it.
            return this.SingleOrDefault(e => e.IdVersionControl == idVersionControl);
        }

        public bool LoadFromSql(string sql)
        {
			// Runs the given text as raw SQL and returns Load's success flag.
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
        }
        
        public override void Save()
        {
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "VersionControl", "Save");
            // When other groups share the table, each row's own Save mirrors it to them, so the
            // batch path is not used.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("VersionControl", this.forceDatabaseGroup).Count > 0)
            {
                foreach (var obj in this)
                {
                    // Each row gets the collection's forced group so that its save targets the
                    // same database.
                    obj.ForceDataBaseGroup(this.forceDatabaseGroup);
                    obj.Save();
                }
            }
            else
            {
                var startQuery = DateTime.UtcNow;
                List<LoggingBase> changeLogsList = new List<LoggingBase>();
                foreach (var obj in this)
                {
                    // Logs are gathered before base.Save, while the rows still report Modified
                    // with their original values.
                    obj.LogChanges(changeLogsList);
                    obj.SetSearchText();
                }
                base.Save();
                if (changeLogsList.Count > 0)
                {
                    DataLog.ProcessLog(changeLogsList);                }
                var endQuery = DateTime.UtcNow;
                // Performance is recorded once for the batch, with the collection's row count.
                VersionControl.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
            }
        }

	}




}
