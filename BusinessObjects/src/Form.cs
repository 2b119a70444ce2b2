/*
 * Extends the EntitySpaces entity for the Form table so that each save can also copy the row into
 * other database groups, record per-column change logs and time the query. Save picks a connection
 * name from DataAccess.SessionData, builds one extra Form per target group and saves this row
 * first. It then saves each copy with lookForOtherTablesToSave cleared, so a copy is written
 * through base.Save alone and does not spread further. The rest of the class is EntitySpaces
 * wiring: prefetch maps and lazily loaded child collections for FormCompleted and FormQuestion
 * rows, whose IdForm is set from this row after it is saved.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	/// <summary>
	/// [DataAccess] Form
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("Form")]
	public class Form : esForm
	{	
		/// <summary>
		/// When true, Save looks up other database groups and writes a copy of the row to each.
		/// Save sets it to false on every copy it builds, and a Form with the flag cleared goes
		/// straight to base.Save with no fan-out, change log or timing.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public Form()
		{
		}
	
		#region Debugger
		
        /// <summary>
        /// DebuggerDisplay Property
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get
            {
                // Returns the base view unchanged; the override exists only to carry the
                // RootHidden attribute for the debugger.
                return base.Debug;
            }
        }

		#endregion

        /// <summary>
		/// Returns a new instance of an esEntity object.   Useful when 
        /// you need to create an esEntity object, but you do not know the 
        /// exact derived type of the esEntity.
		/// </summary>
		/// <returns></returns>
        public override esEntity CreateInstance()
        {
            // The new instance is empty: no column values, row state or database group are carried
            // over from this one.
            return new Form();
        }

		/// <summary>
		/// Returns a new T instance of esEntity object.  
		/// </summary>
		/// <returns></returns>
        public override T Clone<T>()
        {
            // T is created through its parameterless constructor and filled column by column, so
            // only values from GetCurrentListOfColumns are copied.
            T empty = Activator.CreateInstance<T>();
            var listOfColumns = base.GetCurrentListOfColumns();
            foreach (var column in listOfColumns)
            {
                // Any column whose lowercased name starts with "id" is left unset on the copy.
                // That skips IdForm and also IdClient, but keeps FormCreatedByIdUser because that
                // name starts with "form".
                if (!column.ToLower().StartsWith("id"))
                {
                    // Each value is read from this entity and written to the copy with SetColumn,
                    // which is then cast to esEntity, so T has to derive from esEntity.
                    var obj = this.GetColumn(column);
                    ((esEntity)empty).SetColumn(column, obj);
                }
            }

            return empty;
        }

        /// <summary>
        /// Copies the non-key column values of this BusinessObjects.Form to the given entity.
        /// </summary>
		/// <param name="entity">BusinessObjects.Form objects.</param>
        public void Clone(esEntity entity)
        {
            // Uses the same "id" prefix rule as Clone<T>, but writes into an existing entity. Save
            // uses it to lay the current values over a row already loaded from another group.
            var listOfColumns = base.GetCurrentListOfColumns();
            foreach (var column in listOfColumns)
            {
                // Key-like columns keep whatever value the target already holds, so a loaded copy
                // keeps its own IdForm and IdClient.
                if (!column.ToLower().StartsWith("id"))
                {
                    var obj = this.GetColumn(column);
                    entity.SetColumn(column, obj);
                }
            }
        }

        /// <summary>
        /// Saves the BusinessObjects.Form instance to the database.
        /// </summary>
        public override void Save()
        {
            #region Ignore
            
            // The connection is named before anything else, so both the fan-out and base.Save use
            // the group given by forceDatabaseGroup. ifAdd keeps the row state as it was on entry,
            // because the copies made for a new row need this row's key, which is known only after
            // base.Save.
            base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Form", "Save");
            
            #endregion

            // SAVE COMMON ON OTHER DATABASE
            bool ifAdd = this.RowState == esDataRowState.Added;
            // Collects the copies that are saved after this row, one per target group for a
            // modified or added row. A deleted or unchanged row adds none.
            List<Form> listSave = new List<Form>();
            // A copy built by an earlier Save has the flag cleared, so it takes the else branch
            // and is only passed to base.Save.
            if (lookForOtherTablesToSave)
            {
                // Returns the group numbers that should also receive this Form when the current
                // group is forceDatabaseGroup.
                var groupDBsToSave = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("Form", forceDatabaseGroup);
                foreach (int dbGroupNumber in groupDBsToSave)
                {
                    // For an update, the matching row is first looked up by primary key in the
                    // target group so the copy becomes an update there as well.
                    if (this.RowState == esDataRowState.Modified)
                    {
                        // A fresh Form is needed so that ForceDataBaseGroup points the lookup at
                        // the target group and not at this row's own group.
                        Form saveRecord = new Form();
                        saveRecord.ForceDataBaseGroup(dbGroupNumber);
                        // A missing row is recreated only when the group number is not 0; group 0
                        // gets no copy at all.
                        if (!saveRecord.LoadByPrimaryKey(this.IdForm))
                        {
                            // When the row is missing, group 0 is skipped. Other groups get a new
                            // row with the same key, for example a missing row in group 3 is
                            // inserted with this row's IdForm.
                            if (dbGroupNumber == 0)
                                continue;
                            // Clone<T> returns a new Form, so the group has to be forced again
                            // below; it also leaves IdForm unset, which is why the key is copied
                            // on the next line.
                            saveRecord = this.Clone<Form>();
                            saveRecord.IdForm = this.IdForm;
                            // With auto-increment turned off for IdForm on this copy, the insert
                            // keeps the copied key instead of taking a new one.
                            saveRecord.Meta.Columns.FindByColumnName("IdForm").IsAutoIncrement = false;
                            saveRecord.ForceDataBaseGroup(dbGroupNumber);
                            // The row state is set by hand so the copy is saved as an insert even
                            // though its values were set one column at a time.
                            saveRecord.RowState = esDataRowState.Added;
                        }
                        // Stops the copy's own Save from looking for further groups.
                        saveRecord.lookForOtherTablesToSave = false;
                        // Lays this row's current non-key values over the loaded or newly built
                        // copy, so the target group receives the same edits.
                        this.Clone(saveRecord);
                        listSave.Add(saveRecord);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // For an insert, the copy has no IdForm yet; the key is filled in only
                        // after this row is saved, in the loop at the end.
                        Form saveRecord = this.Clone<Form>();
                        saveRecord.ForceDataBaseGroup(dbGroupNumber);
                        saveRecord.lookForOtherTablesToSave = false;
                        listSave.Add(saveRecord);
                    }
                }
            }
            else
            {
                // Rows flagged to skip the fan-out are written with the plain base save, with no
                // change log or performance record.
                base.Save();
                return;
            }



            // The timing covers change logging, search text and the base save of this row, but not
            // the saves of the copies.
            DateTime start = DateTime.UtcNow;

            // LOGGING
            List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
            // Changes have to be read before base.Save, while the original column values are still
            // available to compare against.
            this.LogChanges(changeLogsList);
            // SET SEARCH TEXT
            this.SetSearchText();

            // This row is saved before any copy, so on an insert its new IdForm exists when the
            // copies are keyed.
            base.Save();

            // WRITE LOG CHANGES
            if (changeLogsList.Count > 0)
                DataAccess.DataLog.ProcessLog(changeLogsList);
            DateTime finish = DateTime.UtcNow;
            // Rows is 1 and the query text is taken from this entity's Query, the last query its
            // es reports.
            LogDatabasePerformance(start,finish,DataAccess.QueryTypes.Save,1,this.Query.es.LastQuery);

            // Each copy goes through this same override but, with its flag cleared, reaches only
            // base.Save.
            foreach (Form tableToSave in listSave)
            {
                if (ifAdd)
                {
                    // For an inserted row, each copy takes the key that was just produced.
                    // Auto-increment is turned off so the target group stores that same value.
                    tableToSave.IdForm = this.IdForm;
                    tableToSave.Meta.Columns.FindByColumnName("IdForm").IsAutoIncrement = false;
                }
                tableToSave.Save();
            }
        }

        /// <summary>
        /// Has an empty body, so the call in Save makes no change.
        /// </summary>
        internal void SetSearchText()
        {
        }

        #region Changelog
        /// <summary>
        /// Maps each Form column name to its .NET type name as text, matching the types used for
        /// dataType in LogChanges.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case FormMetadata.ColumnNames.IdForm: return "System.Int64";
                case FormMetadata.ColumnNames.IdClient: return "System.Int64";
                case FormMetadata.ColumnNames.FormStatus: return "System.Int32";
                case FormMetadata.ColumnNames.FormCreatedDate: return "System.DateTime";
                case FormMetadata.ColumnNames.FormCreatedByIdUser: return "System.Int64";
                case FormMetadata.ColumnNames.FormMedium: return "System.Int32";
                case FormMetadata.ColumnNames.FormTitle: return "System.String";
                case FormMetadata.ColumnNames.FormCompletedFreqency: return "System.Int32";
                case FormMetadata.ColumnNames.FormCrc: return "System.String";
                case FormMetadata.ColumnNames.FormRequiredLogic: return "System.String";
                case FormMetadata.ColumnNames.FormEventType: return "System.Int32";
                case FormMetadata.ColumnNames.FormAlertEmailAddress: return "System.String";
                case FormMetadata.ColumnNames.FormScanCodeValueType: return "System.String";
                case FormMetadata.ColumnNames.FormBasedOnType: return "System.Int32";
                case FormMetadata.ColumnNames.FormDescription: return "System.String";
                case FormMetadata.ColumnNames.FormAlertSmsPhone: return "System.String";
                case FormMetadata.ColumnNames.FormToCustomerServiceTicket: return "System.Int32";
                // Any name that is not a Form column, including null, gives an empty string.
                default: return "";
            }
        }

        /// <summary>
        /// Adds one DataChangeLogger entry per changed column to changeLogsList; nothing is written
        /// here. Only a Modified row is examined, so inserts and deletes produce no entries, and
        /// IdForm is never compared.
        /// </summary>
        internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
                object orginalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;
                orginalValue = this.GetOriginalColumnValue(FormMetadata.ColumnNames.IdClient);
                currentValue = str.IdClient;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                // A column is logged only when both its original value and its current string form
                // are non-null. A change from null to a value, or from a value to null, therefore
                // produces no entry.
                if (orginalValue != null && currentValue != null)
                {
                    // Values are compared as strings: the original through Convert.ToString, the
                    // current one through the str accessor.
                    if (Convert.ToString(orginalValue) != currentValue)
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, FormMetadata.ColumnNames.IdClient,"", dataType, dataTypeExtraInfo, "", "", "", "",changeLogsList);
                }
                orginalValue = this.GetOriginalColumnValue(FormMetadata.ColumnNames.FormStatus);
                currentValue = str.FormStatus;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, FormMetadata.ColumnNames.FormStatus,"", dataType, dataTypeExtraInfo, "", "", "", "",changeLogsList);
                }
                orginalValue = this.GetOriginalColumnValue(FormMetadata.ColumnNames.FormCreatedDate);
                currentValue = str.FormCreatedDate;
                dataType = "System.DateTime";
                dataTypeExtraInfo = String.Empty;
                // For the created date, the string comparison decides whether an entry is made at
                // all, and only then are the logged values rewritten.
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string valToCompare1 = Convert.ToString(orginalValue);
                    // When the original is a DateTime, both the old and new values are logged as
                    // tick counts instead of formatted dates, so the entry does not depend on date
                    // formatting.
                    if (orginalValue is DateTime)
                    {
                        DateTime dt = (DateTime)orginalValue;
                        valToCompare1 = dt.Ticks.ToString();
                        currentValue = this.FormCreatedDate.Ticks.ToString();
                    }
                    AddChangeLog(valToCompare1, currentValue, FormMetadata.ColumnNames.FormCreatedDate,"", dataType, dataTypeExtraInfo, "", "", "", "",changeLogsList);
                }
                orginalValue = this.GetOriginalColumnValue(FormMetadata.ColumnNames.FormCreatedByIdUser);
                currentValue = str.FormCreatedByIdUser;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, FormMetadata.ColumnNames.FormCreatedByIdUser,"", dataType, dataTypeExtraInfo, "", "", "", "",changeLogsList);
                }
                orginalValue = this.GetOriginalColumnValue(FormMetadata.ColumnNames.FormMedium);
                currentValue = str.FormMedium;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, FormMetadata.ColumnNames.FormMedium,"", dataType, dataTypeExtraInfo, "", "", "", "",changeLogsList);
                }
                orginalValue = this.GetOriginalColumnValue(FormMetadata.ColumnNames.FormTitle);
                currentValue = str.FormTitle;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, FormMetadata.ColumnNames.FormTitle,"", dataType, dataTypeExtraInfo, "", "", "", "",changeLogsList);
                }
                orginalValue = this.GetOriginalColumnValue(FormMetadata.ColumnNames.FormCompletedFreqency);
                currentValue = str.FormCompletedFreqency;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, FormMetadata.ColumnNames.FormCompletedFreqency,"", dataType, dataTypeExtraInfo, "", "", "", "",changeLogsList);
                }
                orginalValue = this.GetOriginalColumnValue(FormMetadata.ColumnNames.FormCrc);
                currentValue = str.FormCrc;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, FormMetadata.ColumnNames.FormCrc,"", dataType, dataTypeExtraInfo, "", "", "", "",changeLogsList);
                }
                orginalValue = this.GetOriginalColumnValue(FormMetadata.ColumnNames.FormRequiredLogic);
                currentValue = str.FormRequiredLogic;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, FormMetadata.ColumnNames.FormRequiredLogic,"", dataType, dataTypeExtraInfo, "", "", "", "",changeLogsList);
                }
                orginalValue = this.GetOriginalColumnValue(FormMetadata.ColumnNames.FormEventType);
                currentValue = str.FormEventType;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, FormMetadata.ColumnNames.FormEventType,"", dataType, dataTypeExtraInfo, "", "", "", "",changeLogsList);
                }
                orginalValue = this.GetOriginalColumnValue(FormMetadata.ColumnNames.FormAlertEmailAddress);
                currentValue = str.FormAlertEmailAddress;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, FormMetadata.ColumnNames.FormAlertEmailAddress,"", dataType, dataTypeExtraInfo, "", "", "", "",changeLogsList);
                }
                orginalValue = this.GetOriginalColumnValue(FormMetadata.ColumnNames.FormScanCodeValueType);
                currentValue = str.FormScanCodeValueType;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, FormMetadata.ColumnNames.FormScanCodeValueType,"", dataType, dataTypeExtraInfo, "", "", "", "",changeLogsList);
                }
                orginalValue = this.GetOriginalColumnValue(FormMetadata.ColumnNames.FormBasedOnType);
                currentValue = str.FormBasedOnType;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, FormMetadata.ColumnNames.FormBasedOnType,"", dataType, dataTypeExtraInfo, "", "", "", "",changeLogsList);
                }
                orginalValue = this.GetOriginalColumnValue(FormMetadata.ColumnNames.FormDescription);
                currentValue = str.FormDescription;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, FormMetadata.ColumnNames.FormDescription,"", dataType, dataTypeExtraInfo, "", "", "", "",changeLogsList);
                }
                orginalValue = this.GetOriginalColumnValue(FormMetadata.ColumnNames.FormAlertSmsPhone);
                currentValue = str.FormAlertSmsPhone;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, FormMetadata.ColumnNames.FormAlertSmsPhone,"", dataType, dataTypeExtraInfo, "", "", "", "",changeLogsList);
                }
                orginalValue = this.GetOriginalColumnValue(FormMetadata.ColumnNames.FormToCustomerServiceTicket);
                currentValue = str.FormToCustomerServiceTicket;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null)
                {
                    if (Convert.ToString(orginalValue) != currentValue)
                        AddChangeLog(Convert.ToString(orginalValue), currentValue, FormMetadata.ColumnNames.FormToCustomerServiceTicket,"", dataType, dataTypeExtraInfo, "", "", "", "",changeLogsList);
                }
            }
        }
        /// <summary>
        /// Builds a DataChangeLogger keyed by this row's IdForm with the data set name "Form".
        /// overrideColumnName becomes the display field name. The entry's DataTypeExtraInfo is
        /// taken from the extraInfo argument, and HiddenDataChange defaults to false.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName,string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange = false)
        {
            // The entry is only appended; Save passes the whole list to DataLog.ProcessLog after
            // base.Save, and only if it is non-empty.
            changeLogsList.Add(new DataAccess.DataChangeLogger
            {
                Id = this.IdForm,
                DataSetname = "Form",
                FieldName = columnName,
                OldValue = orginalValue,
                NewValue = currentValue,
                DataType = dataType,
                DisplayFieldName = overrideColumnName,
                EnumName = enumName,
                LookupRefFormula = lookupRefFormula,
                LookupForeignKeyFormula = lookupForeignKeyFormula,
                DataTypeExtraInfo = extraInfo,
                HiddenDataChange = hiddenDataChange,
            });
        }

        #endregion

        /// <summary>
        /// Records how long a Form query took. It returns at once when performance logging is
        /// switched off in DataAccess.DataLog.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
        {
            // Every exception is swallowed, so a failure while logging can never break the save
            // that called this.
            try
            {
                if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
                    return;

                // The query text is passed through IfNullOrEmpty with an empty-string fallback
                // before it is logged.
                queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);

                // One DatabasePerformanceLogger entry is sent per call, tagged "Form" with the
                // query type and row count given by the caller.
                DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("Form", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch { }
        }

		/// <summary>
		/// Deletes a specific Form.
		/// </summary>
		/// <param name="idForm">Primary Key Item 1.</param>
		static public void Delete(long idForm)
		{
			// Builds a Form holding only the key, without loading the row from the database.
			Form entity = new Form();
			entity.IdForm = idForm;
			// AcceptChanges makes the key-only entity look like an unchanged existing row, so
			// MarkAsDeleted can mark it for a delete instead of an insert.
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			// A Deleted row is neither Modified nor Added, so Save makes no copies for other
			// groups and logs no column changes; it names the connection and calls base.Save.
			entity.Save();
		}
		
		/// <summary>
		/// Deletes a specific Form.
		/// </summary>
		/// <param name="idForm">Primary Key Item 1.</param>
		/// <param name="sqlAccessType">An enum value to override application default setting.</param>
		static public void Delete(long idForm, esSqlAccessType sqlAccessType)
		{
			Form entity = new Form();
			entity.IdForm = idForm;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			// Goes through the Save overload that takes an access type, which this class does not
			// override.
			entity.Save(sqlAccessType);
		}
		
		#region Custom Collection Initialization
		
		/// <summary>
		/// Represents the Hierarchical Associated Property.  This collection is
		/// internally typed and fill find for primary key and foreign key columns.
		/// It is editable and can be passed into the payload and saved via
		/// the overshadowed Save() method of this object.
		/// </summary>
        public static EntitySpaces.Interfaces.esPrefetchMap Prefetch_FormCompletedCollectionByIdForm
        {
            // Each read builds a new map that links FormCompleted.IdForm to Form.IdForm through a
            // single-column key.
            get
            {
                EntitySpaces.Interfaces.esPrefetchMap map = new EntitySpaces.Interfaces.esPrefetchMap();
                // The delegate supplies the join used when this collection is prefetched.
                map.PrefetchDelegate = new EntitySpaces.Interfaces.esPrefetchDelegate(FormCompletedCollectionByIdForm_Delegate);
                map.PropertyName = "FormCompletedCollectionByIdForm";
                map.MyColumnName = "IdForm";
                map.ParentColumnName = "IdForm";
                map.IsMultiPartKey = false;
                return map;
            }
        }

		/// <summary>
		/// Adds one step to a prefetch join chain: the Form query is inner-joined to the
		/// FormCompleted query on IdForm.
		/// </summary>
		static private void FormCompletedCollectionByIdForm_Delegate(EntitySpaces.Interfaces.esPrefetchParameters data)
		{
			FormQuery parent = new FormQuery(data.NextAlias());
			// Reuses the query left by the previous step when one exists; otherwise a
			// FormCompleted query is created with a fresh alias.
			FormCompletedQuery me = data.You != null ? data.You as FormCompletedQuery : 
			                        new FormCompletedQuery(data.NextAlias());
			
			// The first step in a chain makes the child query the root, and every later join hangs
			// off that root.
			if (data.Root == null)
			{
				data.Root = me;
			}

	        data.Root.InnerJoin(parent).On(parent.IdForm == me.IdForm);

			// Leaves the Form query as data.You so a further step can join from it.
			data.You = parent;
		}

        /// <summary>
        /// Represents the Hierarchical Associated Property.  This collection is
        /// internally typed and fill find for primary key and foreign key columns.
        /// It is editable and can be passed into the payload and saved via
        /// the overshadowed Save() method of this object.
        /// </summary>
		[XmlIgnore]
		public FormCompletedCollection FormCompletedCollectionByIdForm
		{
			// Built on first access and cached in _FormCompletedCollectionByIdForm; later reads
			// return the same collection.
			get
			{
				if(_FormCompletedCollectionByIdForm == null)
				{
                    // Both the collection and its query get the same connection name as this
                    // Form's group, so the children come from the same database group.
                    _FormCompletedCollectionByIdForm = new FormCompletedCollection();
                    (_FormCompletedCollectionByIdForm as esEntityCollectionBase).es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Form", "CollLoad");
					// Registers the collection under its property name, and ApplyPostSaveKeys
					// fills in the key of its added rows.
					this.SetPostSave("FormCompletedCollectionByIdForm", _FormCompletedCollectionByIdForm);
					
                    _FormCompletedCollectionByIdForm.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Form", "CollLoad");
                    
					// With lazy loading disabled the collection starts empty and no query runs.
					if (!this.es.IsLazyLoadDisabled)
					{
                        // Loads the child rows whose IdForm equals this row's IdForm at the time
                        // of first access.
                        _FormCompletedCollectionByIdForm.Query.Where(_FormCompletedCollectionByIdForm.Query.IdForm == this.IdForm);
                        _FormCompletedCollectionByIdForm.Query.Load();
					}

					// Auto-hookup Foreign Keys
					_FormCompletedCollectionByIdForm.fks.Add(FormCompletedMetadata.ColumnNames.IdForm, this.IdForm);
				}
				return _FormCompletedCollectionByIdForm;
			}
			
			set 
			{
				// The only value that may be assigned is null; it drops the cached collection so
				// the next read builds and loads it again.
				if (value != null) 
                    throw new Exception("'value' Must be null");
                    
				if (_FormCompletedCollectionByIdForm != null) 
				{ 
					// Unregisters the collection before clearing the field, so a discarded
					// collection is not handled by later saves.
					this.RemovePostSave("FormCompletedCollectionByIdForm");
					_FormCompletedCollectionByIdForm = null;
					
				} 
			} 			
		}

		private FormCompletedCollection _FormCompletedCollectionByIdForm;
		#endregion

				
		#region Custom Collection Initialization
		
		/// <summary>
		/// Represents the Hierarchical Associated Property.  This collection is
		/// internally typed and fill find for primary key and foreign key columns.
		/// It is editable and can be passed into the payload and saved via
		/// the overshadowed Save() method of this object.
		/// </summary>
        public static EntitySpaces.Interfaces.esPrefetchMap Prefetch_FormQuestionCollectionByIdForm
        {
            // Same map shape as the FormCompleted one, with FormQuestion.IdForm linked to
            // Form.IdForm.
            get
            {
                EntitySpaces.Interfaces.esPrefetchMap map = new EntitySpaces.Interfaces.esPrefetchMap();
                map.PrefetchDelegate = new EntitySpaces.Interfaces.esPrefetchDelegate(FormQuestionCollectionByIdForm_Delegate);
                map.PropertyName = "FormQuestionCollectionByIdForm";
                map.MyColumnName = "IdForm";
                map.ParentColumnName = "IdForm";
                map.IsMultiPartKey = false;
                return map;
            }
        }

		/// <summary>
		/// Same join step as the FormCompleted delegate, using a FormQuestion query as the child.
		/// </summary>
		static private void FormQuestionCollectionByIdForm_Delegate(EntitySpaces.Interfaces.esPrefetchParameters data)
		{
			FormQuery parent = new FormQuery(data.NextAlias());
			FormQuestionQuery me = data.You != null ? data.You as FormQuestionQuery : 
			                        new FormQuestionQuery(data.NextAlias());
			
			if (data.Root == null)
			{
				data.Root = me;
			}

	        data.Root.InnerJoin(parent).On(parent.IdForm == me.IdForm);

			data.You = parent;
		}

        /// <summary>
        /// Represents the Hierarchical Associated Property.  This collection is
        /// internally typed and fill find for primary key and foreign key columns.
        /// It is editable and can be passed into the payload and saved via
        /// the overshadowed Save() method of this object.
        /// </summary>
		[XmlIgnore]
		public FormQuestionCollection FormQuestionCollectionByIdForm
		{
			// Built lazily in the same way as FormCompletedCollectionByIdForm, with the same
			// connection naming, post-save registration and load rule.
			get
			{
				if(_FormQuestionCollectionByIdForm == null)
				{
                    _FormQuestionCollectionByIdForm = new FormQuestionCollection();
                    (_FormQuestionCollectionByIdForm as esEntityCollectionBase).es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Form", "CollLoad");
					this.SetPostSave("FormQuestionCollectionByIdForm", _FormQuestionCollectionByIdForm);
					
                    _FormQuestionCollectionByIdForm.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Form", "CollLoad");
                    
					if (!this.es.IsLazyLoadDisabled)
					{
                        _FormQuestionCollectionByIdForm.Query.Where(_FormQuestionCollectionByIdForm.Query.IdForm == this.IdForm);
                        _FormQuestionCollectionByIdForm.Query.Load();
					}

					// Auto-hookup Foreign Keys
					_FormQuestionCollectionByIdForm.fks.Add(FormQuestionMetadata.ColumnNames.IdForm, this.IdForm);
				}
				return _FormQuestionCollectionByIdForm;
			}
			
			set 
			{
				if (value != null) 
                    throw new Exception("'value' Must be null");
                    
				if (_FormQuestionCollectionByIdForm != null) 
				{ 
					this.RemovePostSave("FormQuestionCollectionByIdForm");
					_FormQuestionCollectionByIdForm = null;
					
				} 
			} 			
		}

		private FormQuestionCollection _FormQuestionCollectionByIdForm;
		#endregion

		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PreSave.
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			// Maps a hierarchical property name to its collection. Reading the property creates
			// the collection, and loads it if lazy loading is allowed.
			esEntityCollectionBase coll = null;
			switch (name)
			{
				case "FormCompletedCollectionByIdForm":
					coll = this.FormCompletedCollectionByIdForm;
					break;

				case "FormQuestionCollectionByIdForm":
					coll = this.FormQuestionCollectionByIdForm;
					break;
			}
			// An unknown name returns null.
			return coll;
		}
		#region Housekeeping methods
		
		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PreSave.
		/// </summary>
        override protected List<esPropertyDescriptor> GetHierarchicalProperties()
        {
            // Lists the two child collections with a sample child entity of each type; the order
            // is FormCompleted, then FormQuestion.
            List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "FormCompletedCollectionByIdForm", typeof(FormCompletedCollection), new FormCompleted()));
			props.Add(new esPropertyDescriptor(this, "FormQuestionCollectionByIdForm", typeof(FormQuestionCollection), new FormQuestion()));			
			return props;
        }
		
		/// <summary>
		/// Called internally, don't fret about this guy.
		/// </summary>
        override protected void ApplyPostSaveKeys()
        {
			// Reads the backing fields directly, so collections that were never accessed are
			// skipped and not loaded just to set keys.
			if(this._FormCompletedCollectionByIdForm != null)
			{
				foreach(FormCompleted obj in this._FormCompletedCollectionByIdForm)
				{
					// Only rows still marked as added take the parent's IdForm, so existing
					// children keep the key they were loaded with.
					if(obj.es.IsAdded)
					{
						obj.IdForm = this.IdForm;
					}
				}
			}
			// Applies the same rule to the FormQuestion children.
			if(this._FormQuestionCollectionByIdForm != null)
			{
				foreach(FormQuestion obj in this._FormQuestionCollectionByIdForm)
				{
					if(obj.es.IsAdded)
					{
						obj.IdForm = this.IdForm;
					}
				}
			}
        }
		#endregion
	}
}
