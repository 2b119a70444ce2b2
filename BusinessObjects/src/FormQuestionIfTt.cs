/*
 * Provides the FormQuestionIfTt entity and its collection, adding cross-group copying, change
 * logging and timing logs around the base save. When IfCommonSavetoOtherGroupNumbers lists other
 * database groups, an entity save prepares a mirror row per group, saves itself with logging, then
 * saves each mirror. The mirrors have lookForOtherTablesToSave cleared, so they take the plain
 * base path. The collection either routes each row through that entity save or, with no groups
 * listed, logs every row and saves in one batch. A lazy parent link keeps IdFormQuestion in step
 * with the FormQuestion it points to.
 */
using System;
using DataAccess;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BusinessObjects;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;


namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'FormQuestionIfTt' table
	/// </summary>
	[Serializable]	
	[System.Xml.Serialization.XmlType("FormQuestionIfTt")]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]	
	public class FormQuestionIfTt : esFormQuestionIfTt
	{		
		
		#region Private Fields

		/// <summary>
		/// When true, Save mirrors the row into the other groups and writes change and timing logs;
		/// mirror rows get false so their own Save calls base.Save directly and cannot mirror
		/// again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		
		#endregion
			
		#region Constructors
		public FormQuestionIfTt()
		{

		}
        #endregion
        #region Protected Properties				
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get
            {
                return base.Debug;
            }
        }
        #endregion

        #region Other Public Functions
        public override esEntity CreateInstance()
        {
            return new FormQuestionIfTt();
        }
        /// <summary>
        /// Returns a new T holding every column except those whose lower-cased name starts with
        /// "id". Both IdFormQuestionItTt and IdFormQuestion are therefore left unset, so callers
        /// such as Save assign the keys themselves.
        /// </summary>
        public override T Clone<T>()
        {
            T entriesToReturn = new T();
            List<string> getCurrentListOfColumns = GetCurrentListOfColumns();
            foreach (string columnName in getCurrentListOfColumns)
            {
                if (!columnName.ToLower().StartsWith("id"))
                {
                    object columnValue = this.GetColumn(columnName);
                    entriesToReturn.SetColumn(columnName, columnValue);
                }
            }
            return entriesToReturn;
        }
        /// <summary>
        /// Overwrites the non-"id" columns of an existing entity with this row's values; key and
        /// foreign key of the target are left as they were, which lets a loaded mirror row keep its
        /// own identity.
        /// </summary>
        public void Clone(esEntity entity)
        {
            List<string> getCurrentListOfColumns = GetCurrentListOfColumns();
            foreach (string columnName in getCurrentListOfColumns)
            {
                if (!columnName.ToLower().StartsWith("id"))
                {
                    object columnValue = this.GetColumn(columnName);
                    entity.SetColumn(columnName, columnValue);
                }
            }
        }
        public override void Save()
        {
            // The connection is chosen from the forced database group before anything else, so the
            // base save below runs against that group.
            es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "FormQuestionIfTt", "Save");
            // The state is captured before base.Save, because the loop after the save uses it to
            // decide whether the mirrors need the key that the save has just produced.
            bool isNewRow = RowState == esDataRowState.Added;

            List<FormQuestionIfTt> additionalRows = new List<FormQuestionIfTt>();
            // Only the modified and added branches queue mirrors; deleted or unchanged rows leave
            // additionalRows empty. Example: groups [0, 3] and a modified row 42 that exists in
            // group 0 but not in group 3; group 0 loads and updates its row 42, and group 3
            // inserts a clone under key 42.
            if (lookForOtherTablesToSave)
            {
                List<int> dataBaseGroupTo = SessionData.IfCommonSavetoOtherGroupNumbers("FormQuestionIfTt", forceDatabaseGroup);
                foreach (int groupNumber in dataBaseGroupTo)
                {
                    // A modified row updates the mirror row with the same key. If that group has
                    // no such row, the row is inserted there under the same key, except in group
                    // 0, which then gets no copy.
                    if (RowState == esDataRowState.Modified)
                    {
                        FormQuestionIfTt dataItemToSave = new FormQuestionIfTt();
                        dataItemToSave.ForceDataBaseGroup(groupNumber);
                        if (!dataItemToSave.LoadByPrimaryKey(this.IdFormQuestionItTt))
                        {
                            if (groupNumber != 0)
                            {
                                dataItemToSave = this.Clone<FormQuestionIfTt>();
                                dataItemToSave.IdFormQuestionItTt = this.IdFormQuestionItTt;
                                // With auto-increment off for the key column, the insert writes
                                // key 42 itself instead of letting the target group generate a new
                                // one.
                                dataItemToSave.Meta.Columns.FindByColumnName("IdFormQuestionItTt").IsAutoIncrement = false;
                                dataItemToSave.ForceDataBaseGroup(groupNumber);
                                dataItemToSave.RowState = esDataRowState.Added;
                            }
                            else
                            {
                                continue;
                            }
                        }
                        dataItemToSave.lookForOtherTablesToSave = false;
                        // Clone copies no id columns, so the foreign key is copied explicitly on
                        // the next line.
                        this.Clone(dataItemToSave);
                        dataItemToSave.IdFormQuestion = this.IdFormQuestion;
                        additionalRows.Add(dataItemToSave);
                    }
                    else if (RowState == esDataRowState.Added)
                    {
                        // For a new row the clone is taken before the key exists; the key is
                        // filled in after base.Save in the loop below.
                        FormQuestionIfTt dataItemToSave = this.Clone<FormQuestionIfTt>();
                        dataItemToSave.ForceDataBaseGroup(groupNumber);
                        dataItemToSave.lookForOtherTablesToSave = false;
                        additionalRows.Add(dataItemToSave);
                    }
                }
            }
            else
            {
                // Mirror rows end here, skipping change logging, performance timing and further
                // mirroring.
                base.Save();
                return;
            }


            DateTime dtStarted = DateTime.UtcNow;
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            // LogChanges reads the pre-save row state and original values, so it runs before
            // base.Save; the logs are only processed once the save has returned without throwing.
            LogChanges(changeLogsList);
            SetSearchText();
            base.Save();
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }
            DateTime dtEnded = DateTime.UtcNow;
            // The timing covers the primary save only, not the mirror saves that follow.
            LogDatabasePerformance(dtStarted, dtEnded, DataAccess.QueryTypes.Save, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
            foreach (FormQuestionIfTt dataItem in additionalRows)
            {
                if (isNewRow)
                {
                    // A new row's key exists only after base.Save, so it is copied to each mirror
                    // here and auto-increment is switched off so every group stores the same key.
                    dataItem.IdFormQuestionItTt = this.IdFormQuestionItTt;
                    dataItem.IdFormQuestion = this.IdFormQuestion;
                    dataItem.Meta.Columns.FindByColumnName("IdFormQuestionItTt").IsAutoIncrement = false;
                }
                dataItem.Save();

            }

        }
        internal void SetSearchText()
        {
            if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
            {
                return;
            }
            string searchTextString = string.Empty;
        }
        /// <summary>
        /// Maps a column name to the .NET type name of its value; any name not listed yields an
        /// empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case "IdFormQuestionItTt": return "System.Int64";
                case "IdFormQuestion": return "System.Int64";
                case "FormQuestionIfThisAnswer": return "System.String";
                case "FormQuestionIfTtType": return "System.Int32";
                case "FormQuestionIfTtAction": return "System.Int64";
                case "FormQuestionIfTtStatus": return "System.Int32";
            }
            return "";
        }
        /// <summary>
        /// Adds one entry per column whose text form differs from its original value, and only for
        /// Modified rows. A column whose original or new value is null adds nothing.
        /// IdFormQuestionItTt itself is not compared. Example: FormQuestionIfTtStatus going from 1
        /// to 2 compares "1" with "2" and logs one change.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {

            if (this.RowState == esDataRowState.Modified)
            {
                object theOrgValue = null;
                string theNewValueString = null;
                string dataTypeString = string.Empty;
                string dataTypeExtraInfoString = string.Empty;
                theOrgValue = this.GetOriginalColumnValue("IdFormQuestion");
                theNewValueString = str.IdFormQuestion;
                dataTypeString = "System.Int64";
                dataTypeExtraInfoString = string.Empty;
                if (theOrgValue != null && theNewValueString != null)
                {
                    string theOrgValueString = Convert.ToString(theOrgValue);
                    if (theOrgValueString != theNewValueString)
                    {
                        bool hiddenDataChange = false;
                        string enumNameString = "";
                        string lookupRefFormulaString = "";
                        string lookupForeignKeyFormulaString = "";
                        string dataItemTitle = "";
                        string columnName = "IdFormQuestion";
                        string columnHeaderTitle = "";
                        AddChangeLog(theOrgValueString, theNewValueString, columnName, columnHeaderTitle, dataTypeString, dataTypeExtraInfoString, enumNameString, lookupRefFormulaString, lookupForeignKeyFormulaString, dataItemTitle, changeLogsList, hiddenDataChange);
                    }
                }
                theOrgValue = this.GetOriginalColumnValue("FormQuestionIfThisAnswer");
                theNewValueString = str.FormQuestionIfThisAnswer;
                dataTypeString = "System.String";
                dataTypeExtraInfoString = string.Empty;
                if (theOrgValue != null && theNewValueString != null)
                {
                    string theOrgValueString = Convert.ToString(theOrgValue);
                    if (theOrgValueString != theNewValueString)
                    {
                        bool hiddenDataChange = false;
                        string enumNameString = "";
                        string lookupRefFormulaString = "";
                        string lookupForeignKeyFormulaString = "";
                        string dataItemTitle = "";
                        string columnName = "FormQuestionIfThisAnswer";
                        string columnHeaderTitle = "";
                        AddChangeLog(theOrgValueString, theNewValueString, columnName, columnHeaderTitle, dataTypeString, dataTypeExtraInfoString, enumNameString, lookupRefFormulaString, lookupForeignKeyFormulaString, dataItemTitle, changeLogsList, hiddenDataChange);
                    }
                }
                theOrgValue = this.GetOriginalColumnValue("FormQuestionIfTtType");
                theNewValueString = str.FormQuestionIfTtType;
                dataTypeString = "System.Int32";
                dataTypeExtraInfoString = string.Empty;
                if (theOrgValue != null && theNewValueString != null)
                {
                    string theOrgValueString = Convert.ToString(theOrgValue);
                    if (theOrgValueString != theNewValueString)
                    {
                        bool hiddenDataChange = false;
                        string enumNameString = "";
                        string lookupRefFormulaString = "";
                        string lookupForeignKeyFormulaString = "";
                        string dataItemTitle = "";
                        string columnName = "FormQuestionIfTtType";
                        string columnHeaderTitle = "";
                        AddChangeLog(theOrgValueString, theNewValueString, columnName, columnHeaderTitle, dataTypeString, dataTypeExtraInfoString, enumNameString, lookupRefFormulaString, lookupForeignKeyFormulaString, dataItemTitle, changeLogsList, hiddenDataChange);
                    }
                }
                theOrgValue = this.GetOriginalColumnValue("FormQuestionIfTtAction");
                theNewValueString = str.FormQuestionIfTtAction;
                dataTypeString = "System.Int64";
                dataTypeExtraInfoString = string.Empty;
                if (theOrgValue != null && theNewValueString != null)
                {
                    string theOrgValueString = Convert.ToString(theOrgValue);
                    if (theOrgValueString != theNewValueString)
                    {
                        bool hiddenDataChange = false;
                        string enumNameString = "";
                        string lookupRefFormulaString = "";
                        string lookupForeignKeyFormulaString = "";
                        string dataItemTitle = "";
                        string columnName = "FormQuestionIfTtAction";
                        string columnHeaderTitle = "";
                        AddChangeLog(theOrgValueString, theNewValueString, columnName, columnHeaderTitle, dataTypeString, dataTypeExtraInfoString, enumNameString, lookupRefFormulaString, lookupForeignKeyFormulaString, dataItemTitle, changeLogsList, hiddenDataChange);
                    }
                }
                theOrgValue = this.GetOriginalColumnValue("FormQuestionIfTtStatus");
                theNewValueString = str.FormQuestionIfTtStatus;
                dataTypeString = "System.Int32";
                dataTypeExtraInfoString = string.Empty;
                if (theOrgValue != null && theNewValueString != null)
                {
                    string theOrgValueString = Convert.ToString(theOrgValue);
                    if (theOrgValueString != theNewValueString)
                    {
                        bool hiddenDataChange = false;
                        string enumNameString = "";
                        string lookupRefFormulaString = "";
                        string lookupForeignKeyFormulaString = "";
                        string dataItemTitle = "";
                        string columnName = "FormQuestionIfTtStatus";
                        string columnHeaderTitle = "";
                        AddChangeLog(theOrgValueString, theNewValueString, columnName, columnHeaderTitle, dataTypeString, dataTypeExtraInfoString, enumNameString, lookupRefFormulaString, lookupForeignKeyFormulaString, dataItemTitle, changeLogsList, hiddenDataChange);
                    }
                }
            }
        }
        /// <summary>
        /// Packs one column change into a DataChangeLogger keyed by this row's IdFormQuestionItTt
        /// and the table name, then appends it to the caller's list; nothing is written until the
        /// caller passes the list to DataLog.ProcessLog.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            DataChangeLogger dataChangeLog = new DataChangeLogger();
            dataChangeLog.Id = IdFormQuestionItTt;
            dataChangeLog.DataSetname = "FormQuestionIfTt";
            dataChangeLog.FieldName = columnName;
            dataChangeLog.OldValue = orginalValue;
            dataChangeLog.NewValue = currentValue;
            dataChangeLog.DataType = dataType;
            dataChangeLog.DisplayFieldName = overrideColumnName;
            dataChangeLog.EnumName = enumName;
            dataChangeLog.LookupRefFormula = lookupRefFormula;
            dataChangeLog.LookupForeignKeyFormula = lookupForeignKeyFormula;
            dataChangeLog.DataTypeExtraInfo = extraInfo;
            dataChangeLog.HiddenDataChange = hiddenDataChange;
            changeLogsList.Add(dataChangeLog);
        }
        /// <summary>
        /// Any exception is swallowed, so a logging failure never fails the save that called it,
        /// and nothing is built when the performance logger is switched off.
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
                DatabasePerformanceLogger dataChangeLog = new DatabasePerformanceLogger("FormQuestionIfTt", startQuery, endQuery, queryStr, rowCount, queryType);
                DataLog.ProcessLog(dataChangeLog);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Builds a row holding only the key; AcceptChanges makes it count as an existing row, so
        /// MarkAsDeleted and Save remove that key without loading the row first.
        /// </summary>
        public static void Delete(Int64 idFormQuestionItTt)
        {
            var entity = new FormQuestionIfTt();
            entity.IdFormQuestionItTt = idFormQuestionItTt;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }
        /// <summary>
        /// Same as the single-argument overload, except that the save is done through the base Save
        /// overload that takes the access type.
        /// </summary>
        public static void Delete(Int64 idFormQuestionItTt, esSqlAccessType sqlAccessType)
        {
            var entity = new FormQuestionIfTt();
            entity.IdFormQuestionItTt = idFormQuestionItTt;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }
        #endregion

        #region Helper Functions

        #region Up Foreign Key Functions

        [System.Xml.Serialization.XmlIgnore]
        public FormQuestion UpToFormQuestionByIdFormQuestion
        {
            // Loads the parent once and caches it. It yields null when lazy loading is disabled or
            // IdFormQuestion is null. The loaded parent is also registered as a pre-save item so
            // its key is copied back before this row saves.
            get
            {
                if (es.IsLazyLoadDisabled) return null;

                if (this._UpToFormQuestionByIdFormQuestion == null && IdFormQuestion != null)
                {
                    this._UpToFormQuestionByIdFormQuestion = new FormQuestion();
                    this._UpToFormQuestionByIdFormQuestion.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "FormQuestionIfTt", "CollLoad");
                    this.SetPreSave("UpToFormQuestionByIdFormQuestion", this._UpToFormQuestionByIdFormQuestion);
                    this._UpToFormQuestionByIdFormQuestion.Query.Where(this._UpToFormQuestionByIdFormQuestion.Query.IdFormQuestion == this.IdFormQuestion);
                    this._UpToFormQuestionByIdFormQuestion.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "FormQuestionIfTt", "CollLoad");
                    _UpToFormQuestionByIdFormQuestion.Query.Load();
                }

                return this._UpToFormQuestionByIdFormQuestion;
            }

            set
            {
                // Any earlier registration is dropped first, so a replaced or cleared parent can
                // no longer push its key into this row.
                this.RemovePreSave("UpToFormQuestionByIdFormQuestion");


                if (value == null)
                {
                    // Clearing the parent also clears the foreign key column.
                    this.IdFormQuestion = null;
                    this._UpToFormQuestionByIdFormQuestion = null;
                }
                else
                {
                    this.IdFormQuestion = value.IdFormQuestion;
                    this._UpToFormQuestionByIdFormQuestion = value;
                    this.SetPreSave("UpToFormQuestionByIdFormQuestion", this._UpToFormQuestionByIdFormQuestion);
                }
            }
        }
        #endregion

        /// <summary>
        /// Before saving, IdFormQuestion is refreshed from the cached parent, which picks up a key
        /// the parent received in its own save; deleted rows are skipped.
        /// </summary>
        protected override void ApplyPreSaveKeys()
        {
            if (!this.es.IsDeleted && this._UpToFormQuestionByIdFormQuestion != null)
            {
                this.IdFormQuestion = this._UpToFormQuestionByIdFormQuestion.IdFormQuestion;
            }
        }


        #endregion

    }



    [Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("FormQuestionIfTtCollection")]
	public class FormQuestionIfTtCollection : esFormQuestionIfTtCollection, IEnumerable<FormQuestionIfTt>
	{
		#region Constructors
		public FormQuestionIfTtCollection()
		{

		}
		#endregion
		
		#region Helper Functions
		/// <summary>
		/// Searches only the rows already loaded into the collection; it returns null when none
		/// match, and SingleOrDefault throws if two rows share the key.
		/// </summary>
		public FormQuestionIfTt FindByPrimaryKey(Int64 idFormQuestionItTt)
		{
			return this.SingleOrDefault(e => e.IdFormQuestionItTt == idFormQuestionItTt);
		}
        /// <summary>
        /// Runs the given text as a raw SQL query and fills the collection from its result.
        /// </summary>
        public bool LoadFromSql(string sql)
        {
            return this.Load(esQueryType.Text, sql);
        }
        /// <summary>
        /// When other groups are configured, each row is saved on its own through the entity Save,
        /// so mirroring and logging happen per row under the collection's forced group. Otherwise
        /// every row's changes are gathered, one base.Save writes them all, and a single timing
        /// entry records Count rows.
        /// </summary>
        public override void Save()
        {
            es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "FormQuestionIfTt", "Save");
            if (SessionData.IfCommonSavetoOtherGroupNumbers("FormQuestionIfTt", forceDatabaseGroup).Count > 0)
            {
                foreach (FormQuestionIfTt dataItem in this)
                {
                    dataItem.ForceDataBaseGroup(forceDatabaseGroup);
                    dataItem.Save();
                }
                return;
            }
            DateTime dtStarted = DateTime.UtcNow;
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            foreach (FormQuestionIfTt dataItem in this)
            {
                dataItem.LogChanges(changeLogsList);
                dataItem.SetSearchText();
            }

            base.Save();
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }
            DateTime dtEnded = DateTime.UtcNow;
            FormQuestionIfTt.LogDatabasePerformance(dtStarted, dtEnded, DataAccess.QueryTypes.Save, this.Count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

        }
        #endregion
	}
}
