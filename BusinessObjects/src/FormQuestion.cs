/*
 * Saves a form question row and copies that save into any other database groups that session data
 * names for this table. It also logs changed columns before the save and records timing after it.
 * Save first builds one copy per extra group, then logs and saves this entity, and only then saves
 * the copies, so copies of a new row can take the key this save produces. Copies run with
 * lookForOtherTablesToSave set to false, so their own Save goes straight to the base save and
 * stops the chain. The entity also lazily loads its FormQuestionIfTt children and its parent Form.
 * Hierarchical save hooks keep their key columns in step with this row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Security.Cryptography;
using System.Linq;



namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("FormQuestion")]
	public partial class FormQuestion : esFormQuestion
	{
		/// <summary>
		/// Cached child collection, null until the FormQuestionIfTtCollectionByIdFormQuestion
		/// getter first runs; the setter can only put it back to null.
		/// </summary>
		FormQuestionIfTtCollection _FormQuestionIfTtCollectionByIdFormQuestion;

		/// <summary>
		/// True on entities made by callers; Save sets it to false on every copy it builds, so a
		/// copy's own Save only calls base.Save and never fans out to further groups.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;		

		public FormQuestion()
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
		/// Returns a new FormQuestion whenever the base class needs a fresh entity of this type.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new FormQuestion();
		}

        /// <summary>
        /// Copies every column currently held by this entity except IdFormQuestion into a new T, so
        /// the clone starts with no key and the caller must set it if one is needed.
        /// </summary>
        public override T Clone<T>()
        {
            T cloned = new T();

            foreach (String columnName in base.GetCurrentListOfColumns())
            {
                if (!columnName.Equals(FormQuestionMetadata.ColumnNames.IdFormQuestion, StringComparison.OrdinalIgnoreCase))
                {
                    object columnValue = GetColumn(columnName);
                    ((esEntity)cloned).SetColumn(columnName, columnValue);
                }
            }
            return cloned;
        }

        /// <summary>
        /// Same column copy as Clone&lt;T&gt;, but onto an existing entity; the key is left out, so
        /// the target keeps its own IdFormQuestion while every other column is overwritten.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (String columnName in base.GetCurrentListOfColumns())
            {
                if (!columnName.Equals(FormQuestionMetadata.ColumnNames.IdFormQuestion, StringComparison.OrdinalIgnoreCase))
                {
                    object columnValue = GetColumn(columnName);
                    entity.SetColumn(columnName, columnValue);
                }
            }
        }

        public override void Save()
        {
            // The connection name is picked for each call from session data using SQL1, the forced
            // database group, the table name and the operation "Save".
            base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
                DataAccess.SessionData.SQL1, forceDatabaseGroup, "FormQuestion", "Save");

            // Read before base.Save runs further down; only when this row was Added do the queued
            // copies get this entity's key after the save.
            bool primaryKeyAutoSet = base.RowState == esDataRowState.Added; //Save primary key first since we modify it 
            // Copies queued here are saved only after this entity's own base.Save returns; if that
            // save throws, none of them is saved.
            List<FormQuestion> actualSavedList = new List<FormQuestion>();

            if (lookForOtherTablesToSave)
            {
                // An empty list means no copies are made, but this entity is still logged and
                // saved below.
                List<int> requestedDatabaseGroup = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("FormQuestion", forceDatabaseGroup);
                foreach (var requestedDatabaseId in requestedDatabaseGroup)
                {
                    // Only Modified and Added rows are copied; a Deleted row, as made by the
                    // static Delete methods, gets no copy in any group and is removed only from
                    // this entity's group.
                    if (base.RowState == esDataRowState.Modified)
                    {
                        FormQuestion targetDataSet = new FormQuestion();
                        // Pinned to the requested group before LoadByPrimaryKey, so the lookup
                        // uses that group's connection.
                        targetDataSet.ForceDataBaseGroup(requestedDatabaseId);

                        // When the row is absent from the target group it is inserted instead,
                        // except in group 0, which then gets no copy at all.
                        if (!targetDataSet.LoadByPrimaryKey(IdFormQuestion))
                        {
                            if (requestedDatabaseId == 0) continue;
                            // The clone replaces the entity pinned above, so the key, the
                            // auto-increment flag and the group must be set again on it.
                            targetDataSet = Clone<FormQuestion>();
                            //copy key as well

                            targetDataSet.IdFormQuestion = IdFormQuestion;
                            // With auto-increment off for this column, the insert writes the
                            // copied key rather than leaving the value to be generated, so the row
                            // keeps the same id in both groups.
                            targetDataSet.Meta.Columns.FindByColumnName("IdFormQuestion").IsAutoIncrement = false;
                            targetDataSet.ForceDataBaseGroup(requestedDatabaseId);
                            // Marks the copy for insert, whatever state the clone started in.
                            targetDataSet.RowState = esDataRowState.Added; //necessary before calling save method 
                        }
                        // Ends the chain for this copy: its Save skips the copying loop and the
                        // logging steps.
                        targetDataSet.lookForOtherTablesToSave = false;
                        // Copies every non-key column onto the target, whether it was loaded or
                        // cloned, so the other group ends up matching this row.
                        Clone(targetDataSet);
                        // Queued whether it was loaded or cloned; saved at the end of this method.
                        actualSavedList.Add(targetDataSet);
                    }
                    else if (base.RowState == esDataRowState.Added)
                    {
                        // A new row has no key yet, because the identity is assigned only by
                        // base.Save; the final loop copies it in after this entity is saved.
                        FormQuestion targetDataSet = Clone<FormQuestion>();
                        targetDataSet.ForceDataBaseGroup(requestedDatabaseId);
                        targetDataSet.lookForOtherTablesToSave = false;
                        actualSavedList.Add(targetDataSet);
                    }
                }
            }
            else
            {
                //End of the chain 
                //save
                base.Save();
                // Copies return here, so they write no change log and no performance record of
                // their own, and base.Save is not called a second time.
                return;
            }

            //Log search
            DateTime startQuery = System.DateTime.UtcNow;
            // Changes are collected before base.Save while RowState is still Modified, the only
            // state LogChanges acts on.
            List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
            // An Added row gives no entries, because LogChanges checks only for Modified.
            LogChanges(changeLogsList);

            // Called while the row state is still Modified or Added, the only states it checks.
            SetSearchText();

            base.Save();

            // The log is sent only when at least one column produced an entry.
            if (changeLogsList.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(changeLogsList);
            }

            //Log Performance
            
           //lets do it after save here
            DateTime endQuery = System.DateTime.UtcNow;
            // The time span covers change detection, the base save and log processing; the row
            // count is fixed at 1 and the last query text of this entity's query is passed as
            // recorded.
            LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, 1, Query.es.LastQuery);
            //end logging

			foreach (FormQuestion actualSavedItem in actualSavedList) 
			{
				// For an added row, each copy takes the key just assigned to this entity; a
				// modified row's copies already hold the key, either loaded or set when cloned.
				if (primaryKeyAutoSet) 
				{
					actualSavedItem.IdFormQuestion = IdFormQuestion;
					// Same reason as for a missing row: the explicit key must be written by the
					// insert.
					actualSavedItem.Meta.Columns.FindByColumnName("IdFormQuestion").IsAutoIncrement = false;
                }
				
				//save
				actualSavedItem.Save();
			}
        }

        //Custom logging functions
        internal void SetSearchText()
        {
            if (base.RowState == esDataRowState.Modified || base.RowState == esDataRowState.Added)
            {
                string tmpStr = string.Empty;
            }
        }

        /// <summary>
        /// Maps a column name to the CLR type name used for it, the same strings LogChanges passes
        /// as dataType; for example FormQuestionSort gives "System.Int32". Any name not listed
        /// returns an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            string dataType = string.Empty;
            switch (columnName)
            {
                case FormQuestionMetadata.ColumnNames.IdFormQuestion:
                    dataType = "System.Int64";
                    break;
                case FormQuestionMetadata.ColumnNames.IdForm:
                    dataType = "System.Int64";
                    break;
                case FormQuestionMetadata.ColumnNames.FormQuestionCreatedDate:
                    dataType = "System.DateTime";
                    break;
                case FormQuestionMetadata.ColumnNames.FormQuestionCreatedByIdUser:
                    dataType = "System.Int64";
                    break;
                case FormQuestionMetadata.ColumnNames.FormQuestionSort:
                    dataType = "System.Int32";
                    break;
                case FormQuestionMetadata.ColumnNames.FormQuestionTitle:
                    dataType = "System.String";
                    break;
                case FormQuestionMetadata.ColumnNames.FormQuestionType:
                    dataType = "System.Int32";
                    break;
                case FormQuestionMetadata.ColumnNames.FormQuestionStatus:
                    dataType = "System.Int32";
                    break;
                case FormQuestionMetadata.ColumnNames.FormQuestionPossibleAnswer:
                    dataType = "System.String";
                    break;
                case FormQuestionMetadata.ColumnNames.FormQuestionSkipUnderNormalSituation:
                    dataType = "System.Boolean";
                    break;
                case FormQuestionMetadata.ColumnNames.FormQuestionForceAnswer:
                    dataType = "System.Boolean";
                    break;
                case FormQuestionMetadata.ColumnNames.FormQuestionIsSystemQuestion:
                    dataType = "System.Boolean";
                    break;
                case FormQuestionMetadata.ColumnNames.FormQuestionLinkField:
                    dataType = "System.Int32";
                    break;
            }
            return dataType;
        }

	    internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
	    {
            // For each column except IdFormQuestion, the original value is turned into a string
            // with Convert.ToString and compared with the current value's string form. An entry is
            // added only when both are non-null and differ, so a change from or to null writes no
            // entry. Example: original 5 and current "7" give an entry with old "5" and new "7".
            if (base.RowState == esDataRowState.Modified)
            {
                object orginalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;

                // Every block below follows the same pattern; the empty strings and false passed
                // on to AddChangeLog are the defaults for each entry.
                orginalValue = GetOriginalColumnValue(BusinessObjects.FormQuestionMetadata.ColumnNames.IdForm);
                currentValue = str.IdForm;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null &&
                    Convert.ToString(orginalValue) != currentValue)

                {
                    string originalValueStr = Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = BusinessObjects.FormQuestionMetadata.ColumnNames.IdForm;
                    string overrideColumnName = "";
                    AddChangeLog(originalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo,
                        enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                orginalValue = GetOriginalColumnValue(BusinessObjects.FormQuestionMetadata.ColumnNames.FormQuestionCreatedDate);
                currentValue = str.FormQuestionCreatedDate;
                dataType = "System.DateTime";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null &&
                    Convert.ToString(orginalValue) != currentValue)

                {
                    string originalValueStr = Convert.ToString(orginalValue);
                    // For dates both sides are logged as tick counts instead of formatted text,
                    // although the decision to log still rests on the string comparison above.
                    if (orginalValue is DateTime)
                    {
                        DateTime originalDate = (DateTime)orginalValue;
                        originalValueStr = originalDate.Ticks.ToString();
                        // The current tick count comes from the typed property, not from the
                        // string form used in the comparison.
                        currentValue = this.FormQuestionCreatedDate.Ticks.ToString();
                    }
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = BusinessObjects.FormQuestionMetadata.ColumnNames.FormQuestionCreatedDate;
                    string overrideColumnName = "";
                    AddChangeLog(originalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo,
                        enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                orginalValue = GetOriginalColumnValue(BusinessObjects.FormQuestionMetadata.ColumnNames.FormQuestionCreatedByIdUser);
                currentValue = str.FormQuestionCreatedByIdUser;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null &&
                    Convert.ToString(orginalValue) != currentValue)

                {
                    string originalValueStr = Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = BusinessObjects.FormQuestionMetadata.ColumnNames.FormQuestionCreatedByIdUser;
                    string overrideColumnName = "";
                    AddChangeLog(originalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo,
                        enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                orginalValue = GetOriginalColumnValue(BusinessObjects.FormQuestionMetadata.ColumnNames.FormQuestionSort);
                currentValue = str.FormQuestionSort;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null &&
                    Convert.ToString(orginalValue) != currentValue)

                {
                    string originalValueStr = Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = BusinessObjects.FormQuestionMetadata.ColumnNames.FormQuestionSort;
                    string overrideColumnName = "";
                    AddChangeLog(originalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo,
                        enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                // String columns are compared with ordinal equality, so a change only in letter
                // case is still logged.
                orginalValue = GetOriginalColumnValue(BusinessObjects.FormQuestionMetadata.ColumnNames.FormQuestionTitle);
                currentValue = str.FormQuestionTitle;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null &&
                    Convert.ToString(orginalValue) != currentValue)

                {
                    string originalValueStr = Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = BusinessObjects.FormQuestionMetadata.ColumnNames.FormQuestionTitle;
                    string overrideColumnName = "";
                    AddChangeLog(originalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo,
                        enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                orginalValue = GetOriginalColumnValue(BusinessObjects.FormQuestionMetadata.ColumnNames.FormQuestionType);
                currentValue = str.FormQuestionType;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null &&
                    Convert.ToString(orginalValue) != currentValue)

                {
                    string originalValueStr = Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = BusinessObjects.FormQuestionMetadata.ColumnNames.FormQuestionType;
                    string overrideColumnName = "";
                    AddChangeLog(originalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo,
                        enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                orginalValue = GetOriginalColumnValue(BusinessObjects.FormQuestionMetadata.ColumnNames.FormQuestionStatus);
                currentValue = str.FormQuestionStatus;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null &&
                    Convert.ToString(orginalValue) != currentValue)

                {
                    string originalValueStr = Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = BusinessObjects.FormQuestionMetadata.ColumnNames.FormQuestionStatus;
                    string overrideColumnName = "";
                    AddChangeLog(originalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo,
                        enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                orginalValue = GetOriginalColumnValue(BusinessObjects.FormQuestionMetadata.ColumnNames.FormQuestionPossibleAnswer);
                currentValue = str.FormQuestionPossibleAnswer;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null &&
                    Convert.ToString(orginalValue) != currentValue)

                {
                    string originalValueStr = Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = BusinessObjects.FormQuestionMetadata.ColumnNames.FormQuestionPossibleAnswer;
                    string overrideColumnName = "";
                    AddChangeLog(originalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo,
                        enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                orginalValue = GetOriginalColumnValue(BusinessObjects.FormQuestionMetadata.ColumnNames.FormQuestionSkipUnderNormalSituation);
                currentValue = str.FormQuestionSkipUnderNormalSituation;
                dataType = "System.Boolean";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null &&
                    Convert.ToString(orginalValue) != currentValue)

                {
                    string originalValueStr = Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = BusinessObjects.FormQuestionMetadata.ColumnNames.FormQuestionSkipUnderNormalSituation;
                    string overrideColumnName = "";
                    AddChangeLog(originalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo,
                        enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                orginalValue = GetOriginalColumnValue(BusinessObjects.FormQuestionMetadata.ColumnNames.FormQuestionForceAnswer);
                currentValue = str.FormQuestionForceAnswer;
                dataType = "System.Boolean";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null &&
                    Convert.ToString(orginalValue) != currentValue)

                {
                    string originalValueStr = Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = BusinessObjects.FormQuestionMetadata.ColumnNames.FormQuestionForceAnswer;
                    string overrideColumnName = "";
                    AddChangeLog(originalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo,
                        enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                orginalValue = GetOriginalColumnValue(BusinessObjects.FormQuestionMetadata.ColumnNames.FormQuestionIsSystemQuestion);
                currentValue = str.FormQuestionIsSystemQuestion;
                dataType = "System.Boolean";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null &&
                    Convert.ToString(orginalValue) != currentValue)

                {
                    string originalValueStr = Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = BusinessObjects.FormQuestionMetadata.ColumnNames.FormQuestionIsSystemQuestion;
                    string overrideColumnName = "";
                    AddChangeLog(originalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo,
                        enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                orginalValue = GetOriginalColumnValue(BusinessObjects.FormQuestionMetadata.ColumnNames.FormQuestionLinkField);
                currentValue = str.FormQuestionLinkField;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null &&
                    Convert.ToString(orginalValue) != currentValue)

                {
                    string originalValueStr = Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = BusinessObjects.FormQuestionMetadata.ColumnNames.FormQuestionLinkField;
                    string overrideColumnName = "";
                    AddChangeLog(originalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo,
                        enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

            }
        }

        /// <summary>
        /// Adds one DataChangeLogger per changed column, tagged with this row's IdFormQuestion and
        /// the table name "FormQuestion"; the list is only sent later by the caller.
        /// </summary>
        void AddChangeLog(string orginalValue, string currentValue, string columnName,
            string overrideColumnName, string dataType, string dataTypeExtraInfo, 
            string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo,
            List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataAccess.DataChangeLogger() { Id = this.IdFormQuestion, DataSetname = "FormQuestion", FieldName = columnName, OldValue = orginalValue, 
                NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, 
                EnumName = enumName, LookupRefFormula = lookupRefFormula, 
                LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange });			
        }

        /// <summary>
        /// Static so the collection's Save can use it too. It returns at once when performance
        /// logging is off, and it swallows any exception, so a failure in logging never reaches a
        /// caller whose save has already finished.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
                    return;
                // A null or empty query text is passed through IfNullOrEmpty with an empty string
                // as the fallback.
                queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);
                DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("FormQuestion", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch 
            {
                //do nothing
            }
        }

        /// <summary>
        /// Deletes by key without loading the row: AcceptChanges makes the key-only entity look
        /// like an unchanged stored row, and MarkAsDeleted then turns it into a delete. Save runs
        /// the override above, where the Deleted state creates no copies, so the row is removed
        /// only from the current group.
        /// </summary>
        public static void Delete(long idFormQuestion)
        {
            FormQuestion deletedEntity = new FormQuestion() { IdFormQuestion = idFormQuestion };
            deletedEntity.AcceptChanges();
            deletedEntity.MarkAsDeleted();
            deletedEntity.Save();
        }

        /// <summary>
        /// Same key-only delete, but it calls the base overload that takes an access type rather
        /// than the parameterless Save override above.
        /// </summary>
        public static void Delete(long idFormQuestion, esSqlAccessType sqlAccessType)
        {
            FormQuestion deletedEntity = new FormQuestion() { IdFormQuestion = idFormQuestion };
            deletedEntity.AcceptChanges();
            deletedEntity.MarkAsDeleted();
            deletedEntity.Save(sqlAccessType);
        }

		#region Events


		#region CreateCollectionForPrefetch

		/// <summary>
		/// Describes how to prefetch FormQuestionIfTt children: parent and child are matched on
		/// IdFormQuestion, a single-column key.
		/// </summary>
		public static esPrefetchMap Prefetch_FormQuestionIfTtCollectionByIdFormQuestion
        {
            get
            {
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = FormQuestionIfTtCollectionByIdFormQuestion_Delegate;
				map.PropertyName = "FormQuestionIfTtCollectionByIdFormQuestion";
				map.MyColumnName = "IdFormQuestion"; //Primary key?

				map.ParentColumnName = "IdFormQuestion";
				map.IsMultiPartKey = false;
				return map;
			}
        }

		/// <summary>
		/// The first call makes the child query the root; each call joins a fresh parent
		/// FormQuestion query on IdFormQuestion and moves data.You to that parent, so another level
		/// can chain from it.
		/// </summary>
		private static void FormQuestionIfTtCollectionByIdFormQuestion_Delegate(esPrefetchParameters data)
        {
			FormQuestionQuery parent = new FormQuestionQuery(data.NextAlias());
			FormQuestionIfTtQuery me = data.You != null ? data.You as FormQuestionIfTtQuery : new FormQuestionIfTtQuery(data.NextAlias());
            if (data.Root == null)
            {
                data.Root = me; 
            }
            data.Root.InnerJoin(parent).On(parent.IdFormQuestion == me.IdFormQuestion);
            data.You = parent;
        }

        #endregion

		#endregion
	
		#region 1toM Loaders
		/// <summary>
		/// On first read, builds the child collection on this entity's database group and registers
		/// it for post-save, so the children are saved after this row. Unless lazy loading is off,
		/// it loads the children whose IdFormQuestion matches, and it records the key in fks. Later
		/// reads return the cached collection without reloading it.
		/// </summary>
		[XmlIgnore]
		public FormQuestionIfTtCollection FormQuestionIfTtCollectionByIdFormQuestion
		{
			get
			{
                //On the lazy load
                if (_FormQuestionIfTtCollectionByIdFormQuestion == null)
                {
                    //Instantiate collection
                    _FormQuestionIfTtCollectionByIdFormQuestion = new FormQuestionIfTtCollection();
                    _FormQuestionIfTtCollectionByIdFormQuestion.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
                        DataAccess.SessionData.SQL1, forceDatabaseGroup, "FormQuestion", "CollLoad");
                    SetPostSave("FormQuestionIfTtCollectionByIdFormQuestion", _FormQuestionIfTtCollectionByIdFormQuestion);

                    _FormQuestionIfTtCollectionByIdFormQuestion.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
                        DataAccess.SessionData.SQL1, forceDatabaseGroup, "FormQuestion", "CollLoad");

                    //Lazy Load is not disabled , lets load it..
                    if (!this.es.IsLazyLoadDisabled)
                    {
                        // Filters on the key value current at first access; changing
                        // IdFormQuestion later does not reload the collection.
                        _FormQuestionIfTtCollectionByIdFormQuestion.Query.Where(_FormQuestionIfTtCollectionByIdFormQuestion.Query.IdFormQuestion == IdFormQuestion);
                        _FormQuestionIfTtCollectionByIdFormQuestion.Query.Load();
                    }
                    _FormQuestionIfTtCollectionByIdFormQuestion.fks.Add("IdFormQuestion", IdFormQuestion);
				}
				
				return _FormQuestionIfTtCollectionByIdFormQuestion;
			}
			
			set
			{
                // Only null is accepted, which drops the cache and its post-save registration so
                // the next read builds and loads the collection again; any other value throws.
                if (value != null) throw new Exception("'value' Must be null");
				
				if(_FormQuestionIfTtCollectionByIdFormQuestion != null)
				{
					RemovePostSave("FormQuestionIfTtCollectionByIdFormQuestion");
					_FormQuestionIfTtCollectionByIdFormQuestion = null;
					
				}
			} 
		}

		#region UpToFormByIdForm - (MyChild - Upto) (0:1) - Parent 3  

		#region ForeignKeyNames
		#endregion

		
		/// <summary>
		/// Loads the parent Form for IdForm once, and registers it for pre-save so the parent is
		/// saved before this row.
		/// </summary>
		[XmlIgnore]
		public Form UpToFormByIdForm 
        {
            get
            {
				// Returns null whenever lazy loading is off, even if a parent was assigned through
				// the setter.
				if (es.IsLazyLoadDisabled)
					return null;
					
				// With IdForm null nothing is loaded, and the cached value, null unless one was
				// assigned, is returned.
				if(_UpToFormByIdForm == null && IdForm != null)
				{
					_UpToFormByIdForm = new Form();
					_UpToFormByIdForm.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
						DataAccess.SessionData.SQL1, forceDatabaseGroup, "FormQuestion", "CollLoad");
					SetPreSave("UpToFormByIdForm", _UpToFormByIdForm);
					_UpToFormByIdForm.Query.Where(_UpToFormByIdForm.Query.IdForm == IdForm);
					_UpToFormByIdForm.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
						DataAccess.SessionData.SQL1, forceDatabaseGroup, "FormQuestion", "CollLoad");
					_UpToFormByIdForm.Query.Load();
				}
				
				return _UpToFormByIdForm;
			}
			
			set
			{
				// Any earlier parent's pre-save registration is dropped first, so at most one
				// parent stays registered.
				RemovePreSave("UpToFormByIdForm");
			
				if(value == null)
				{
					IdForm = null;
					_UpToFormByIdForm = null;
				}
				else
				{
					// The key is copied at assignment; ApplyPreSaveKeys copies it again after the
					// parent is saved, which covers a new parent whose IdForm is assigned only
					// then.
					IdForm = value.IdForm;
					_UpToFormByIdForm = value;
					SetPreSave("UpToFormByIdForm", _UpToFormByIdForm);
				}
				
			}
		}
		#endregion

		#endregion
				
		#region esFill
		/// <summary>
		/// Only the child collection name is recognised; any other name returns null. Reading the
		/// property here loads the children unless lazy loading is off.
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;

			if(name == "FormQuestionIfTtCollectionByIdFormQuestion")
			{
				coll = this.FormQuestionIfTtCollectionByIdFormQuestion;			
			}
			return coll;
		}
		#endregion


        #region IHierarchical Interface

        /// <summary>
		/// Used internaly for retrieving AutoincrementingKeys during hierarchical PreSave.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			// The child collection is the only hierarchical property this entity reports.
			props.Add(new esPropertyDescriptor(this, "FormQuestionIfTtCollectionByIdFormQuestion", typeof(FormQuestionIfTtCollection), new FormQuestionIfTt()));

				
			return props;
		}
		
		/// <summary>
		/// Used internaly for retrieving AutoincrementingKeys during hierarchical PreSave.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			// Skipped for deleted rows, and when no parent was read or assigned.
			if (!this.es.IsDeleted && this._UpToFormByIdForm != null)
			{
				this.IdForm = this._UpToFormByIdForm.IdForm;
			}
		}
        
		/// <summary>
		/// Used internaly for retrieving AutoincrementingKeys during hierarchical PostSave.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			
			// Only children of a collection that was actually read get keys, and only those still
			// Added get this row's IdFormQuestion; existing children keep theirs.
			if (this._FormQuestionIfTtCollectionByIdFormQuestion != null)
			{
				foreach(FormQuestionIfTt obj in this._FormQuestionIfTtCollectionByIdFormQuestion)
				{
					if (obj.es.IsAdded)
					{
						obj.IdFormQuestion = this.IdFormQuestion;
					}
				}
			}
 		}

		#endregion	
				
	}
}
