/*
 * Defines the FormCompletedAnswer entity on top of the EntitySpaces base class
 * esFormCompletedAnswer and adds saving, change logging, cloning and navigation to related rows.
 * Save picks a connection for the forced database group and writes the row. When the session data
 * lists other database groups for this table, it builds one copy per group with the same key and
 * saves those copies after the main row. For modified rows, each changed column is gathered as a
 * DataChangeLogger entry before the save and passed to DataLog afterwards, along with a timing
 * entry. The remaining members lazily load the child photo collection and the parent
 * FormCompleted, and push keys between them around a save.
 */
namespace BusinessObjects {
    using System;
    using System.Data;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.Diagnostics;
    using EntitySpaces.Core;
    using EntitySpaces.DynamicQuery;
    using EntitySpaces.Interfaces;
    using DataAccess;
    
    [Serializable]
    [DebuggerDisplay("Data = {Debug}")]
    [ XmlType("FormCompletedAnswer")
    ]
    public class FormCompletedAnswer : esFormCompletedAnswer {
        
        /// <summary>
        /// Backing field for the child photo collection; it stays null until the property getter
        /// first builds it, and setting the property to null clears it again.
        /// </summary>
        private FormCompletedAnswerDetailPhotoCollection _FormCompletedAnswerDetailPhotoCollectionByIdFormCompletedAnswer;

        
        /// <summary>
        /// When true, Save also writes copies to the other database groups; every copy made inside
        /// Save has it set to false, so a copy writes only itself and never starts another round of
        /// copies.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

        /// <summary>
        /// Hidden as root in the debugger so the DebuggerDisplay on the class shows the base
        /// entity's column view directly.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug {
            get {
                return base.Debug;
            }
        }
        
        public FormCompletedAnswer() {
        }
        
        /// <summary>
        /// Lets the EntitySpaces base create new rows of this concrete type instead of the
        /// generated base type.
        /// </summary>
        public override esEntity CreateInstance()
        {
            return new FormCompletedAnswer();
        }
            
        /// <summary>
        /// Quick clone method copies this instance of FormCompletedAnswer into
        /// a new entity of the specified type with the columns whose names start with "id" excluded.
        /// Very useful for copying records that have a lot of field data.
        /// </summary>
        public override T Clone<T>()
        {

            T clone = (T)System.Activator.CreateInstance<T>();
                        
            foreach (string columnName in this.GetCurrentListOfColumns())
            {
                // ToLower makes the test case-insensitive, so IdFormCompletedAnswer,
                // IdFormCompleted and IdFormQuestion are all skipped; the caller must set any key
                // it needs on the clone by hand, as Save does.
                if(!columnName.ToLower().StartsWith("id")){
                    object obj = this.GetColumn(columnName);                                
                    ((esEntity)clone).SetColumn(columnName, obj);
                }
            }
            return clone;                              
        }
        
        /// <summary>
        /// Applies the same "id" prefix filter but writes into an entity that already exists, so
        /// that entity keeps its own key and foreign key values while every other column is
        /// overwritten with this row's values.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (string columnName in this.GetCurrentListOfColumns())
            {
                if (!columnName.ToLower().StartsWith("id"))
                {
                    object obj = this.GetColumn(columnName);
                    entity.SetColumn(columnName, obj);
                }
            }
        }


        public override void Save()
        {
            // The connection name comes from the session data for this table, the "Save" action
            // and the forced database group, and it must be set before anything below reads or
            // writes this row.
            es.Connection.Name =
DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,
forceDatabaseGroup, "FormCompletedAnswer", "Save");

            // Captured before base.Save, which moves the row out of the Added state; it decides
            // later whether the copies still need the newly generated key.
            bool wasNew = this.RowState == esDataRowState.Added;

            var tablesToSave = new List<FormCompletedAnswer>();

            if (this.lookForOtherTablesToSave)
            {
                // Returns the other database groups that receive copies of this table; with an
                // empty result the loop adds nothing and only this row is saved.
                var tableGroups = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("FormCompletedAnswer",
                    this.forceDatabaseGroup);
                foreach (var exTableGroup in tableGroups)
                {
                    // A modified row first tries to load the matching row in the target group so
                    // that the copy's save becomes an update of that row.
                    if (this.RowState == esDataRowState.Modified)
                    {
                        var upd = new FormCompletedAnswer();
                        upd.ForceDataBaseGroup(exTableGroup);
                        // If the row is missing in a group other than group 0, a fresh clone is
                        // built as an insert carrying the same key; for group 0 the entity that
                        // failed to load is kept as it is.
                        if (!upd.LoadByPrimaryKey(this.IdFormCompletedAnswer) && exTableGroup != 0)
                        {
                            upd = this.Clone<FormCompletedAnswer>();
                            upd.IdFormCompletedAnswer = this.IdFormCompletedAnswer;                            
                            // With auto-increment off for this column, the insert writes the
                            // supplied key instead of letting the database create a new one, so
                            // every group holds the row under the same key.
                            upd.Meta.Columns.FindByColumnName("IdFormCompletedAnswer").IsAutoIncrement = false;
                            upd.ForceDataBaseGroup(exTableGroup);
                            upd.RowState = esDataRowState.Added;
                        }
                        upd.lookForOtherTablesToSave = false;                        
                        // Runs after the load, so the values just read from the target group are
                        // overwritten with this row's current non-id values.
                        this.Clone(upd);//copy changes to the clone
                        tablesToSave.Add(upd);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // A new row's copy gets its foreign keys set by hand because Clone leaves
                        // out "id" columns; its own key is still unknown at this point and is
                        // filled in after the main save.
                        var upd = this.Clone<FormCompletedAnswer>();
                        upd.IdFormCompleted = this.IdFormCompleted;
                        upd.IdFormQuestion = this.IdFormQuestion;
                        upd.ForceDataBaseGroup(exTableGroup);
                        upd.lookForOtherTablesToSave = false;
                        tablesToSave.Add(upd);
                    }
                }
            }
            else
            {
                // Rows with lookForOtherTablesToSave off, which includes every copy made by this
                // method, skip the change log, the timing entry and any further copies.
                base.Save();
                return;
            }
            var startQuery = DateTime.UtcNow;
            var changeLogs = new List<LoggingBase>();
            // LogChanges reads RowState and the original column values, so it has to run before
            // base.Save commits the row.
            LogChanges(changeLogs);
            SetSearchText();
            base.Save();
            if (changeLogs.Count > 0)
            {
                DataLog.ProcessLog(changeLogs);
            }

            var endQuery = DateTime.UtcNow;
            // The timing covers change collection, search text and the save of this one row (row
            // count 1), and it is logged with the last query the entity ran.
            LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, 1, Query.es.LastQuery);

            // Copies are saved only once the main row is written, so for a new row the key created
            // by the database can be passed on.
            foreach (var ups in tablesToSave)
            {
                if (wasNew)
                {
                    // Example: if the main insert is given key 42, every copy is set to 42 with
                    // auto-increment off, so each group inserts row 42.
                    ups.IdFormCompletedAnswer = IdFormCompletedAnswer;
                    ups.Meta.Columns.FindByColumnName("IdFormCompletedAnswer").IsAutoIncrement = false;
                }
              
                ups.Save();
            }
        }

        internal void SetSearchText()
        {
            // Only rows that are new or modified go any further; unchanged and deleted rows return
            // at once.
            if(this.RowState != esDataRowState.Added && RowState != esDataRowState.Modified)
            {
                return;
            }
            String allText = String.Empty;
            
        }


        /// <summary>
        /// Maps a column name to the CLR type name of that column, e.g. "FormQuestionSort" gives
        /// "System.Int32"; the name has to match exactly, including case, and any other name gives
        /// an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case "IdFormCompletedAnswer":
                    return "System.Int64";
                case "IdFormCompleted":
                    return "System.Int64";
                case "IdFormQuestion":
                    return "System.Int64";
                case "FormQuestionTitle":
                    return "System.String";
                case "FormQuestionSort":
                    return "System.Int32";
                case "FormQuestionAnswer":
                    return "System.String";
                case "FormQuestionType":
                    return "System.Int32";
                case "FormQuestionAnswerTime":
                    return "System.DateTime";
                case "FormQuestionSkipUnderNormalSituation":
                    return "System.Boolean";
                case "FormQuestionSystemFlagged":
                    return "System.Boolean";
                case "FormQuestionPossibleAnswer":
                    return "System.String";
                case "FormQuestionAnswerLinkField":
                    return "System.Int32";
                default:
                    return "";
            }
        }

    /// <summary>
    /// Logger
    /// </summary>
    internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
    {            
        // Changes are recorded only for modified rows, so inserts and deletes add nothing to the
        // list.
        if(RowState == esDataRowState.Modified)
        {
            object orgValue = null;
            string curValue = null;
            string dataType = string.Empty;
            string extraInfo = string.Empty;

            
            // Each block below compares the original value, as a string, with the entity's current
            // string value; a change is added only when both are non-null and the texts differ, so
            // a change from or to null produces no entry.
            orgValue = this.GetOriginalColumnValue("IdFormCompleted");
            curValue = str.IdFormCompleted;
            dataType = "System.Int64";
            extraInfo = string.Empty;
            if(orgValue != null && curValue != null && Convert.ToString(orgValue) != curValue)
            {
                        string orgStringValue = Convert.ToString(orgValue);
                        bool addChange = false;
                string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = ""; string oCol = "IdFormCompleted"; string oColName = "";
                AddChangeLog(orgStringValue, curValue, oCol, oColName, dataType, extraInfo,
                    enumName, lookupRefFormula, lookupForeignKeyFormula,extraInfo, changeLogsList, addChange);
            }

            
            orgValue = this.GetOriginalColumnValue("IdFormQuestion");
            curValue = str.IdFormQuestion;
            dataType = "System.Int64";
            extraInfo = string.Empty;
            if(orgValue != null && curValue != null && Convert.ToString(orgValue) != curValue)
            {
                        string orgStringValue = Convert.ToString(orgValue);
                        bool addChange = false;
                string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = ""; string oCol = "IdFormQuestion"; string oColName = "";
                AddChangeLog(orgStringValue, curValue, oCol, oColName, dataType, extraInfo,
                    enumName, lookupRefFormula, lookupForeignKeyFormula,extraInfo, changeLogsList, addChange);
            }

            
            orgValue = this.GetOriginalColumnValue("FormQuestionTitle");
            curValue = str.FormQuestionTitle;
            dataType = "System.String";
            extraInfo = string.Empty;
            if(orgValue != null && curValue != null && Convert.ToString(orgValue) != curValue)
            {
                        string orgStringValue = Convert.ToString(orgValue);
                        bool addChange = false;
                string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = ""; string oCol = "FormQuestionTitle"; string oColName = "";
                AddChangeLog(orgStringValue, curValue, oCol, oColName, dataType, extraInfo,
                    enumName, lookupRefFormula, lookupForeignKeyFormula,extraInfo, changeLogsList, addChange);
            }

            
            orgValue = this.GetOriginalColumnValue("FormQuestionSort");
            curValue = str.FormQuestionSort;
            dataType = "System.Int32";
            extraInfo = string.Empty;
            if(orgValue != null && curValue != null && Convert.ToString(orgValue) != curValue)
            {
                        string orgStringValue = Convert.ToString(orgValue);
                        bool addChange = false;
                string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = ""; string oCol = "FormQuestionSort"; string oColName = "";
                AddChangeLog(orgStringValue, curValue, oCol, oColName, dataType, extraInfo,
                    enumName, lookupRefFormula, lookupForeignKeyFormula,extraInfo, changeLogsList, addChange);
            }

            
            orgValue = this.GetOriginalColumnValue("FormQuestionAnswer");
            curValue = str.FormQuestionAnswer;
            dataType = "System.String";
            extraInfo = string.Empty;
            if(orgValue != null && curValue != null && Convert.ToString(orgValue) != curValue)
            {
                        string orgStringValue = Convert.ToString(orgValue);
                        bool addChange = false;
                string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = ""; string oCol = "FormQuestionAnswer"; string oColName = "";
                AddChangeLog(orgStringValue, curValue, oCol, oColName, dataType, extraInfo,
                    enumName, lookupRefFormula, lookupForeignKeyFormula,extraInfo, changeLogsList, addChange);
            }

            
            orgValue = this.GetOriginalColumnValue("FormQuestionType");
            curValue = str.FormQuestionType;
            dataType = "System.Int32";
            extraInfo = string.Empty;
            if(orgValue != null && curValue != null && Convert.ToString(orgValue) != curValue)
            {
                        string orgStringValue = Convert.ToString(orgValue);
                        bool addChange = false;
                string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = ""; string oCol = "FormQuestionType"; string oColName = "";
                AddChangeLog(orgStringValue, curValue, oCol, oColName, dataType, extraInfo,
                    enumName, lookupRefFormula, lookupForeignKeyFormula,extraInfo, changeLogsList, addChange);
            }

            
            orgValue = this.GetOriginalColumnValue("FormQuestionAnswerTime");
            curValue = str.FormQuestionAnswerTime;
            dataType = "System.DateTime";
            extraInfo = string.Empty;
            if(orgValue != null && curValue != null && Convert.ToString(orgValue) != curValue)
            {
                        string orgStringValue = Convert.ToString(orgValue);
                        // Dates are compared and logged as tick counts instead of formatted text;
                        // for example, an original and a current value in the same second but with
                        // different milliseconds give different tick strings and are logged as a
                        // change.
                        if(orgValue is DateTime)
                        {
                            DateTime dt = (DateTime)orgValue;
                            orgStringValue = dt.Ticks.ToString();
                            curValue = FormQuestionAnswerTime.HasValue ? FormQuestionAnswerTime.Value.Ticks.ToString() : "0";
                        }
                        bool addChange = false;
                string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = ""; string oCol = "FormQuestionAnswerTime"; string oColName = "";
                AddChangeLog(orgStringValue, curValue, oCol, oColName, dataType, extraInfo,
                    enumName, lookupRefFormula, lookupForeignKeyFormula,extraInfo, changeLogsList, addChange);
            }

            
            orgValue = this.GetOriginalColumnValue("FormQuestionSkipUnderNormalSituation");
            curValue = str.FormQuestionSkipUnderNormalSituation;
            dataType = "System.Boolean";
            extraInfo = string.Empty;
            if(orgValue != null && curValue != null && Convert.ToString(orgValue) != curValue)
            {
                        string orgStringValue = Convert.ToString(orgValue);
                        bool addChange = false;
                string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = ""; string oCol = "FormQuestionSkipUnderNormalSituation"; string oColName = "";
                AddChangeLog(orgStringValue, curValue, oCol, oColName, dataType, extraInfo,
                    enumName, lookupRefFormula, lookupForeignKeyFormula,extraInfo, changeLogsList, addChange);
            }

            
            orgValue = this.GetOriginalColumnValue("FormQuestionSystemFlagged");
            curValue = str.FormQuestionSystemFlagged;
            dataType = "System.Boolean";
            extraInfo = string.Empty;
            if(orgValue != null && curValue != null && Convert.ToString(orgValue) != curValue)
            {
                        string orgStringValue = Convert.ToString(orgValue);
                        bool addChange = false;
                string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = ""; string oCol = "FormQuestionSystemFlagged"; string oColName = "";
                AddChangeLog(orgStringValue, curValue, oCol, oColName, dataType, extraInfo,
                    enumName, lookupRefFormula, lookupForeignKeyFormula,extraInfo, changeLogsList, addChange);
            }

            
            orgValue = this.GetOriginalColumnValue("FormQuestionPossibleAnswer");
            curValue = str.FormQuestionPossibleAnswer;
            dataType = "System.String";
            extraInfo = string.Empty;
            if(orgValue != null && curValue != null && Convert.ToString(orgValue) != curValue)
            {
                        string orgStringValue = Convert.ToString(orgValue);
                        bool addChange = false;
                string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = ""; string oCol = "FormQuestionPossibleAnswer"; string oColName = "";
                AddChangeLog(orgStringValue, curValue, oCol, oColName, dataType, extraInfo,
                    enumName, lookupRefFormula, lookupForeignKeyFormula,extraInfo, changeLogsList, addChange);
            }

            
            orgValue = this.GetOriginalColumnValue("FormQuestionAnswerLinkField");
            curValue = str.FormQuestionAnswerLinkField;
            dataType = "System.Int32";
            extraInfo = string.Empty;
            if(orgValue != null && curValue != null && Convert.ToString(orgValue) != curValue)
            {
                        string orgStringValue = Convert.ToString(orgValue);
                        bool addChange = false;
                string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = ""; string oCol = "FormQuestionAnswerLinkField"; string oColName = "";
                AddChangeLog(orgStringValue, curValue, oCol, oColName, dataType, extraInfo,
                    enumName, lookupRefFormula, lookupForeignKeyFormula,extraInfo, changeLogsList, addChange);
            }
           
        }
    }

        /// <summary>
        /// Builds one DataChangeLogger entry tagged with this row's key and the table name and
        /// appends it to the caller's list; the callers in this class always pass empty enum and
        /// lookup values, an empty display name and false for hidden.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType,
            string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
    {
        var changeLogger = new DataAccess.DataChangeLogger();
        changeLogger.Id = IdFormCompletedAnswer;
        changeLogger.DataSetname = "FormCompletedAnswer";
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
    
    /// <summary>
    /// Writes one timing entry for a query on this table, and only when DataLog has performance
    /// logging turned on.
    /// </summary>
    internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
                {
                    return;
                }
                queryStr = queryStr.IfNullOrEmpty(string.Empty);
                var dl = new DataAccess.DatabasePerformanceLogger("FormCompletedAnswer", startQuery, endQuery,
                    queryStr, rowCount, queryType);
                DataAccess.DataLog.ProcessLog(dl);
            }
            catch { }
        }

        /// <summary>
        /// Deletes a row by key without reading it first: AcceptChanges makes the key-only entity
        /// look like a loaded, unchanged row, and MarkAsDeleted then turns its save into a delete.
        /// </summary>
        public static void Delete(long idFormCompletedAnswer)
        {
            var entity = new FormCompletedAnswer();
            entity.IdFormCompletedAnswer = idFormCompletedAnswer;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            // Goes through the overridden Save; a deleted row matches neither the modified nor the
            // added branch, so no copies are made, no changes are logged and only this group's row
            // is removed.
            entity.Save();
        }

        /// <summary>
        /// Same key-only delete, but the save is run with the given SQL access type.
        /// </summary>
        public static void Delete(long idFormCompletedAnswer, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
        {
            var entity = new FormCompletedAnswer();
            entity.IdFormCompletedAnswer = idFormCompletedAnswer;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }


        #region Collections

        /// <summary>
        /// Describes how to prefetch the photo collection: child rows are matched to this entity on
        /// IdFormCompletedAnswer, which is a single-column key.
        /// </summary>
        public static esPrefetchMap Prefetch_FormCompletedAnswerDetailPhotoCollectionByIdFormCompletedAnswer 
        {
            get
            {
                esPrefetchMap map = new esPrefetchMap();
                map.PrefetchDelegate = new esPrefetchDelegate(FormCompletedAnswerDetailPhotoCollectionByIdFormCompletedAnswer_Delegate);
                map.PropertyName = "FormCompletedAnswerDetailPhotoCollectionByIdFormCompletedAnswer";
                map.MyColumnName = "IdFormCompletedAnswer";
                map.ParentColumnName = "IdFormCompletedAnswer";
                map.IsMultiPartKey = false;
                return map;
            }
        }

        /// <summary>
        /// Adds one level to the prefetch join chain: the photo query is the root unless an earlier
        /// level already set it, the root is inner-joined to this table on IdFormCompletedAnswer,
        /// and You is then set to this table's query so the next level joins from here.
        /// </summary>
        static private void FormCompletedAnswerDetailPhotoCollectionByIdFormCompletedAnswer_Delegate(esPrefetchParameters data) 
        {
            FormCompletedAnswerQuery parent = new FormCompletedAnswerQuery(data.NextAlias());
            FormCompletedAnswerDetailPhotoQuery me = data.You != null ? data.You as FormCompletedAnswerDetailPhotoQuery : new FormCompletedAnswerDetailPhotoQuery(data.NextAlias());
            
            if (data.Root == null)
            {
                data.Root = me;
            }

            data.Root.InnerJoin(parent).On
            (
                parent.IdFormCompletedAnswer == me.IdFormCompletedAnswer
            );

            
            data.You = parent;
        }
        
        [XmlIgnore]
        public FormCompletedAnswerDetailPhotoCollection FormCompletedAnswerDetailPhotoCollectionByIdFormCompletedAnswer 
        {
            // On first access it creates the collection, registers it to be saved after this
            // entity, loads the matching photos unless lazy loading is off, and records the
            // foreign key so rows added to it get this entity's key.
            get
            {
                if(_FormCompletedAnswerDetailPhotoCollectionByIdFormCompletedAnswer == null)
                {
                    _FormCompletedAnswerDetailPhotoCollectionByIdFormCompletedAnswer = new FormCompletedAnswerDetailPhotoCollection();
                    _FormCompletedAnswerDetailPhotoCollectionByIdFormCompletedAnswer.es.Connection.Name =
                        DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,
                            forceDatabaseGroup, "FormCompletedAnswer", "CollLoad");
                    this.SetPostSave("FormCompletedAnswerDetailPhotoCollectionByIdFormCompletedAnswer", _FormCompletedAnswerDetailPhotoCollectionByIdFormCompletedAnswer);

                  
                    object idFormCompletedAnswer = this.IdFormCompletedAnswer;                    
                    _FormCompletedAnswerDetailPhotoCollectionByIdFormCompletedAnswer.Query.es2.Connection.Name =
                        DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,
                            forceDatabaseGroup, "FormCompletedAnswer", "CollLoad");
                    if(!this.es.IsLazyLoadDisabled)
                    {
                       _FormCompletedAnswerDetailPhotoCollectionByIdFormCompletedAnswer.Query.Where(_FormCompletedAnswerDetailPhotoCollectionByIdFormCompletedAnswer.Query.IdFormCompletedAnswer == this.IdFormCompletedAnswer);
                       _FormCompletedAnswerDetailPhotoCollectionByIdFormCompletedAnswer.Query.Load();
                    }

                    // Auto-hookup FKs
                    _FormCompletedAnswerDetailPhotoCollectionByIdFormCompletedAnswer.fks.Add("IdFormCompletedAnswer", this.IdFormCompletedAnswer);
                }

                return _FormCompletedAnswerDetailPhotoCollectionByIdFormCompletedAnswer;
            }
            
            set
            {
                // The only value accepted is null, which drops the cached collection together with
                // its post-save registration so the next get builds and loads it again.
                if (value != null ) throw new Exception("'value' Must be null"); 
                
                if(_FormCompletedAnswerDetailPhotoCollectionByIdFormCompletedAnswer != null) 
                {   
                    this.RemovePostSave("FormCompletedAnswerDetailPhotoCollectionByIdFormCompletedAnswer");
                    _FormCompletedAnswerDetailPhotoCollectionByIdFormCompletedAnswer = null;
                }
            }
        }

        [XmlIgnore]
        public FormCompleted UpToFormCompletedByIdFormCompleted
        {
            get
            {
                // When lazy loading is off this always returns null, even if the parent was
                // already loaded or assigned.
                if(this.es.IsLazyLoadDisabled)
                    return null;

                // The parent is loaded once, and only when this row has a foreign key; it is
                // registered to be saved before this entity so its key is ready first.
                if((_UpToFormCompletedByIdFormCompleted == null) && IdFormCompleted.HasValue)
                {
                                            _UpToFormCompletedByIdFormCompleted = new FormCompleted();
                    _UpToFormCompletedByIdFormCompleted.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,
            
                        forceDatabaseGroup, "FormCompletedAnswer", "CollLoad");
                    this.SetPreSave("UpToFormCompletedByIdFormCompleted", _UpToFormCompletedByIdFormCompleted);

                    _UpToFormCompletedByIdFormCompleted.Query.Where(_UpToFormCompletedByIdFormCompleted.Query.IdFormCompleted == this.IdFormCompleted);
                    _UpToFormCompletedByIdFormCompleted.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,
            
                        forceDatabaseGroup, "FormCompletedAnswer", "CollLoad");_UpToFormCompletedByIdFormCompleted.Query.Load();
                }
                return _UpToFormCompletedByIdFormCompleted;
            }
            
            set
            {
                // Any earlier pre-save registration is removed first, so only the newly assigned
                // parent is saved ahead of this row.
                this.RemovePreSave("UpToFormCompletedByIdFormCompleted");
                

                if(value == null)
                {
                    this.IdFormCompleted = null;
                    this._UpToFormCompletedByIdFormCompleted = null;
                }
                else
                {
                    // Assigning a parent copies its current key right away, and ApplyPreSaveKeys
                    // copies it again at save time in case the parent's key changes when it is
                    // inserted.
                    this.IdFormCompleted = value.IdFormCompleted;
                    this._UpToFormCompletedByIdFormCompleted = value;
                    this.SetPreSave("UpToFormCompletedByIdFormCompleted", _UpToFormCompletedByIdFormCompleted);
                }
                
            }
        }
        #endregion
        
        #region esPrefetchParameters

        /// <summary>
        /// Returns the photo collection for its property name during a prefetch; any other name
        /// gives null.
        /// </summary>
        protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
        {
            esEntityCollectionBase coll = null;

            if (name == "FormCompletedAnswerDetailPhotoCollectionByIdFormCompletedAnswer")
            {
                coll = this.FormCompletedAnswerDetailPhotoCollectionByIdFormCompletedAnswer;
            }            
            return coll;
        }

        /// <summary>
        /// Lists the photo collection as the single child property for hierarchical binding, with
        /// an empty FormCompletedAnswerDetailPhoto as the item template.
        /// </summary>
        protected override List<esPropertyDescriptor> GetHierarchicalProperties()
        {
            List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
            props.Add(new esPropertyDescriptor(this, "FormCompletedAnswerDetailPhotoCollectionByIdFormCompletedAnswer", typeof(FormCompletedAnswerDetailPhotoCollection), new FormCompletedAnswerDetailPhoto()));
            return props;
        }
        #endregion

        #region ApplyPersistedProperties

        /// <summary>
        /// Runs before this row is saved: unless the row is deleted, it takes the foreign key from
        /// the assigned parent, whose own save has already run and may have just created that key.
        /// </summary>
        protected override void ApplyPreSaveKeys()
        {
            if (!this.es.IsDeleted && this._UpToFormCompletedByIdFormCompleted != null)
            {
                this.IdFormCompleted = this._UpToFormCompletedByIdFormCompleted.IdFormCompleted;
            }
        }

        /// <summary>
        /// Runs after this row is saved: each photo still waiting to be inserted gets this row's
        /// key, which for a new row exists only now.
        /// </summary>
        protected override void ApplyPostSaveKeys()
        {
            if(this._FormCompletedAnswerDetailPhotoCollectionByIdFormCompletedAnswer != null)
            {                
                foreach(FormCompletedAnswerDetailPhoto obj in this._FormCompletedAnswerDetailPhotoCollectionByIdFormCompletedAnswer)
                {
                    if(obj.es.IsAdded)
                    {
                        obj.IdFormCompletedAnswer = this.IdFormCompletedAnswer;
                    }
                }
            }
        }
        #endregion
    }
}
