/*
 * Adds to the ImportFile entity: saving across database groups, change and performance logging,
 * and lazily loaded parent records. Save picks the connection for this row's group. When
 * lookForOtherTablesToSave is set, it builds a copy of the row for each other group that
 * IfCommonSavetoOtherGroupNumbers returns, saves the local row with change logs and timing, and
 * then saves each copy. Copies of an insert get the newly generated key first. Copies have the
 * flag cleared, so their own Save takes the short path with no logging and no further copying. The
 * two Up-To properties load FileLocation and ImportRule on first read and keep them as pre-save
 * objects whose keys ApplyPreSaveKeys copies back into the foreign-key columns.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Serializable and XmlType let instances travel as XML; the debugger shows the Debug view
	/// declared below.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[XmlType("ImportFile")]
	public class ImportFile : esImportFile
	{
		/// <summary>
		/// True on every new instance. Save clears it on the copies it creates for other database
		/// groups, so each copy is saved once, in its own group, with no change logs, no timing and
		/// no further copying.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

			public ImportFile()
		{
	
		}
	
		/// <summary>
		/// RootHidden hides this wrapper node, so the base entity's column view shows at the root
		/// of the debugger display.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

        #region Generated on Export to MapEntityToLoaderType.tt
        /// <summary>
        /// Gives the framework a blank instance of this concrete type rather than of the generated
        /// base.
        /// </summary>
        public override esEntity CreateInstance()
        {
            return new ImportFile();
        }
        #endregion

        #region Generated on Export to LoaderusingDataReaderGenerics.tt
        /// <summary>
        /// Builds a new T and copies each current column whose lowercased name does not start with
        /// "id". IdImportFile, IdFileLocation, IdImportRule, IdManifest and IdClient are therefore
        /// left unset, while ImportFileNotes, for example, is copied. Callers that need the key
        /// must set it afterwards, as Save does.
        /// </summary>
        public override T Clone<T>()
        {
            T obj = Activator.CreateInstance<T>();
            foreach (string collumnName in GetCurrentListOfColumns())
            {
                if (!collumnName.ToLower().StartsWith("id"))
                {
                    object val = GetColumn(collumnName);
                    ((esEntity)obj).SetColumn(collumnName, val);
                }
            }
            return obj;
        }
        #endregion

        #region Generated on Export to Clone.tt
        /// <summary>
        /// Copies the same non-id columns onto an existing entity and leaves its key and foreign
        /// keys as they were. Save uses it to overwrite a row from another group with this row's
        /// current values.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (string collumnName in GetCurrentListOfColumns())
            {
                if (!collumnName.ToLower().StartsWith("id"))
                {
                    object val = GetColumn(collumnName);
                    entity.SetColumn(collumnName, val);
                }
            }
        }
        #endregion

        public override void Save()
        {
            // The connection is chosen for the forced group before anything else, so base.Save on
            // either path below runs against that group.
            es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, @"ImportFile", @"Save");
            // Captured now, because the loop at the end runs after base.Save and must still know
            // whether this was an insert.
            bool isInsert = RowState == esDataRowState.Added;
            List<ImportFile> otherTablesToSave = new List<ImportFile>();
            if (lookForOtherTablesToSave)
            {
                // The other groups whose copies of this table are kept in step with the forced
                // group. An empty list means only the local save runs, though still with logging.
                List<int> otherDataBaseGroups = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers(@"ImportFile", forceDatabaseGroup);
                foreach (int otherDataBaseGroup in otherDataBaseGroups)
                {
                    // Only modified and added rows build copies. A deleted or unchanged row is
                    // saved locally only.
                    if (RowState == esDataRowState.Modified)
                    {
                        ImportFile newrow = new ImportFile();
                        newrow.ForceDataBaseGroup(otherDataBaseGroup);
                        // The lookup runs in the other group because ForceDataBaseGroup was
                        // applied to newrow first. If the key is missing there and the group is
                        // not 0, an insert copy is built instead of an update.
                        if (!newrow.LoadByPrimaryKey(IdImportFile) && otherDataBaseGroup != 0)
                        {
                            newrow = Clone<ImportFile>();
                            newrow.IdImportFile = IdImportFile;
                            // Turning off auto-increment on the copy's key column lets the given
                            // IdImportFile be written rather than generated, so both groups hold
                            // the same key.
                            newrow.Meta.Columns.FindByColumnName("IdImportFile").IsAutoIncrement = false;
                            newrow.ForceDataBaseGroup(otherDataBaseGroup);
                            // Marks the copy as new, so its save inserts it.
                            newrow.RowState = esDataRowState.Added;
                        }
                        newrow.lookForOtherTablesToSave = false;
                        // Whether newrow was loaded or built, this overwrites all of its non-id
                        // columns with this row's values before it is queued.
                        Clone(newrow);
                        otherTablesToSave.Add(newrow);
                    }
                    else if (RowState == esDataRowState.Added)
                    {
                        // The local key does not exist until base.Save below, so this copy stays
                        // without IdImportFile until the final loop sets it.
                        ImportFile newrow = Clone<ImportFile>(); // put the new recod in other db databasegroups after the local save
                        newrow.ForceDataBaseGroup(otherDataBaseGroup);
                        newrow.lookForOtherTablesToSave = false;
                        otherTablesToSave.Add(newrow);
                    }
                }
            }
            else
            {
                // This path is taken by the copies built above, so they skip change logging,
                // search text and performance timing.
                base.Save(); // Just Save fastest call
                return;
            }

            // Else Save and log changes Otherwise
            DateTime start = DateTime.UtcNow;
            // Changes are gathered before base.Save, because LogChanges compares against original
            // values and only acts while RowState is Modified.
            List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
            LogChanges(changeLogsList);
            SetSearchText();
            base.Save();
            // ProcessLog is skipped when no column differed, so an insert, or an update with no
            // real change, sends nothing.
            if (changeLogsList.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(changeLogsList);
            }
            DateTime end = DateTime.UtcNow;
            // The timing covers change collection and the save. The row count is 1, and the query
            // text passed on is the last one the query object recorded.
            LogDatabasePerformance(start, end, DataAccess.QueryTypes.Save, 1, Query.es.LastQuery);
            // next progagate any common save fields
            foreach (ImportFile otherrow in otherTablesToSave)
            {
                // For an insert, the key generated by base.Save goes into each copy, with
                // auto-increment off. For example, if the local insert yields 42, every copy is
                // saved with IdImportFile 42.
                if (isInsert)
                {
                    otherrow.IdImportFile = IdImportFile;
                    otherrow.Meta.Columns.FindByColumnName("IdImportFile").IsAutoIncrement = false;
                }
                // Copies go through this same method, but their cleared flag sends them down the
                // short path.
                otherrow.Save();
            } 
        }


        #region SetSearchText
        internal void SetSearchText()
        {

            if ((RowState == esDataRowState.Added || RowState == esDataRowState.Modified) && true)
            {

            }

        }
        #endregion // SetSearchText

        /// <summary>
        /// Maps a column name to its .NET type name by exact, case-sensitive match. An unknown or
        /// differently cased name, such as "idclient", gives an empty string.
        /// </summary>
        public string GetColumnType(string columnName) 
        {
            switch (columnName) 
            {
                case "IdImportFile": 
                    return "System.Int64";
                
                case "ImportFileDate": 
                    return "System.DateTime";
                
                case "IdFileLocation": 
                    return "System.Int64";
                
                case "ImportFileStatus": 
                    return "System.Int32";
                
                case "IdImportRule": 
                    return "System.Int64";
                
                case "ImportFileFirstCompletedDate": 
                    return "System.DateTime";
                
                case "ImportFileNotes": 
                    return "System.String";
                
                case "ImportRuleType": 
                    return "System.Int32";
                
                case "IdManifest": 
                    return "System.Int64";
                
                case "ImportFramework": 
                    return "System.Int32";
                
                case "IdClient": 
                    return "System.Int64";
                
                case "SuccessCount": 
                    return "System.Int32";
                
                case "FailedCount": 
                    return "System.Int32";
                
                case "ImportFileOriginalFileName": 
                    return "System.String";
                
                case "ImportFileAttempt": 
                    return "System.Int32";
                
                case "ImportFileLastFailedReaons": 
                    return "System.String";
                
                default: 
                    return "";
            }
        } // GetColumnType

        // Only called internally - do not make this public
        #region LogChanges
        internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
        {
            // IdImportFile is never compared here; it identifies the row in each entry through
            // AddChangeLog instead.
            if (RowState == esDataRowState.Modified)  // don't need to log new since we have original info
            {
                // These four variables are reused for each column in turn. Each column is checked
                // independently, so several entries can come from one save.
                object orginalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;
                  
                // Format Date as Ticks otherwise it is localized
                orginalValue = GetOriginalColumnValue("ImportFileDate");
                // str gives the current value as a string, which is compared with the original
                // value's string form.
                currentValue = str.ImportFileDate;
                dataType = @"System.DateTime";
                dataTypeExtraInfo = string.Empty;
                // An entry is added only when both values are present and their text differs, so a
                // change from or to null is not logged.
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string origValue = Convert.ToString(orginalValue);
                    if (orginalValue is DateTime) // convert to ticks to avoid changes in translations of dates to strings if different date time formats
                    {
                        // The comparison above already used text. Ticks only change what is
                        // recorded, so the old and new dates are stored in a form that does not
                        // depend on date formatting.
                        origValue = ((DateTime)orginalValue).Ticks.ToString();
                        currentValue = ImportFileDate.Ticks.ToString();
                    }
                    // The empty strings leave the display name, enum, lookup formulas and extra
                    // info unset for this column.
                    AddChangeLog(origValue, currentValue, "ImportFileDate", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList); 
                }

                // Non-date columns log their string forms directly, with no conversion.
                orginalValue = GetOriginalColumnValue("IdFileLocation");
                currentValue = str.IdFileLocation;
                dataType = @"System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                { AddChangeLog(Convert.ToString(orginalValue), currentValue, "IdFileLocation", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList); }

                orginalValue = GetOriginalColumnValue("ImportFileStatus");
                currentValue = str.ImportFileStatus;
                dataType = @"System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                { AddChangeLog(Convert.ToString(orginalValue), currentValue, "ImportFileStatus", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList); }

                orginalValue = GetOriginalColumnValue("IdImportRule");
                currentValue = str.IdImportRule;
                dataType = @"System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                { AddChangeLog(Convert.ToString(orginalValue), currentValue, "IdImportRule", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList); }

                // Format Date as Ticks otherwise it is localized
                orginalValue = GetOriginalColumnValue("ImportFileFirstCompletedDate");
                currentValue = str.ImportFileFirstCompletedDate;
                dataType = @"System.DateTime";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string origValue = Convert.ToString(orginalValue);
                    if (orginalValue is DateTime) // convert to ticks to avoid changes in translations of dates to strings if different date time formats
                    {
                        origValue = ((DateTime)orginalValue).Ticks.ToString();
                        // The HasValue check guards the nullable column; "0" is recorded when
                        // there is no current date.
                        currentValue = ImportFileFirstCompletedDate.HasValue ? ImportFileFirstCompletedDate.Value.Ticks.ToString() : "0";
                    }
                    AddChangeLog(origValue, currentValue, "ImportFileFirstCompletedDate", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList); 
                }

                orginalValue = GetOriginalColumnValue("ImportFileNotes");
                currentValue = str.ImportFileNotes;
                dataType = @"System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                { AddChangeLog(Convert.ToString(orginalValue), currentValue, "ImportFileNotes", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList); }

                orginalValue = GetOriginalColumnValue("ImportRuleType");
                currentValue = str.ImportRuleType;
                dataType = @"System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                { AddChangeLog(Convert.ToString(orginalValue), currentValue, "ImportRuleType", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList); }

                orginalValue = GetOriginalColumnValue("IdManifest");
                currentValue = str.IdManifest;
                dataType = @"System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                { AddChangeLog(Convert.ToString(orginalValue), currentValue, "IdManifest", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList); }

                orginalValue = GetOriginalColumnValue("ImportFramework");
                currentValue = str.ImportFramework;
                dataType = @"System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                { AddChangeLog(Convert.ToString(orginalValue), currentValue, "ImportFramework", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList); }

                orginalValue = GetOriginalColumnValue("IdClient");
                currentValue = str.IdClient;
                dataType = @"System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                { AddChangeLog(Convert.ToString(orginalValue), currentValue, "IdClient", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList); }

                orginalValue = GetOriginalColumnValue("SuccessCount");
                currentValue = str.SuccessCount;
                dataType = @"System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                { AddChangeLog(Convert.ToString(orginalValue), currentValue, "SuccessCount", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList); }

                orginalValue = GetOriginalColumnValue("FailedCount");
                currentValue = str.FailedCount;
                dataType = @"System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                { AddChangeLog(Convert.ToString(orginalValue), currentValue, "FailedCount", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList); }

                orginalValue = GetOriginalColumnValue("ImportFileOriginalFileName");
                currentValue = str.ImportFileOriginalFileName;
                dataType = @"System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                { AddChangeLog(Convert.ToString(orginalValue), currentValue, "ImportFileOriginalFileName", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList); }

                orginalValue = GetOriginalColumnValue("ImportFileAttempt");
                currentValue = str.ImportFileAttempt;
                dataType = @"System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                { AddChangeLog(Convert.ToString(orginalValue), currentValue, "ImportFileAttempt", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList); }

                orginalValue = GetOriginalColumnValue("ImportFileLastFailedReaons");
                currentValue = str.ImportFileLastFailedReaons;
                dataType = @"System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                { AddChangeLog(Convert.ToString(orginalValue), currentValue, "ImportFileLastFailedReaons", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList); }

            }
        }

        /// <summary>
        /// Wraps one changed column into a DataChangeLogger tagged with this row's IdImportFile and
        /// the "ImportFile" data set name. hiddenDataChange defaults to false, and no caller here
        /// sets it.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange = false)
        {
            changeLogsList.Add(new DataAccess.DataChangeLogger { Id = this.IdImportFile , DataSetname="ImportFile", FieldName = columnName, OldValue = orginalValue, NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange });
        }
        #endregion  // LogChanges
        #region LogDatabasePerformance
        /// <summary>
        /// Returns at once when the performance logger is off. Otherwise it passes queryStr through
        /// IfNullOrEmpty with an empty fallback and records the table name, times, row count and
        /// query type.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled) { return; }
                queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);
                DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger(@"ImportFile", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            { } // just trying logDatabasePerformance, it is not an important error but we can log errors someplace
        }
        #endregion // LogDatabasePerformance

        #region DELETEmethodWithHotIdParameter
        /// <summary>
        /// Deletes by key without reading the row first. AcceptChanges makes the keyed instance
        /// count as an existing row before MarkAsDeleted flags it. Save then runs, and because the
        /// row is deleted, no copies are built and no changes are logged; only the timing is
        /// recorded.
        /// </summary>
        public static void Delete(long idImportFile)
        {
            ImportFile obj = new ImportFile();
            obj.IdImportFile = idImportFile;
            obj.AcceptChanges();
            obj.MarkAsDeleted();
            obj.Save();
        }
        #endregion

        #region DELETEmethodWithHotIddbtypeParameter
        /// <summary>
        /// Same as above, but it calls the Save overload that takes an esSqlAccessType. This class
        /// does not override that overload.
        /// </summary>
        public static void Delete(long idImportFile, esSqlAccessType sqlAccessType)
        {
            ImportFile obj = new ImportFile();
            obj.IdImportFile = idImportFile;
            obj.AcceptChanges();
            obj.MarkAsDeleted();
            obj.Save(sqlAccessType);

        }
        #endregion

        #region RelationShipName
				
		/// <summary>
		/// Many to One FileLocation.ImportFileFileLocation
		/// </summary>
		[XmlIgnore]
		public FileLocation UpToFileLocationByIdFileLocation
		{
			// Returns null when lazy loading is off. Otherwise the parent is loaded once and
			// cached. A null IdFileLocation leaves the cache null, so each later read tries again.
			get
			{
				if (es.IsLazyLoadDisabled) return null;
				
				// The cached parent is reused on later reads without comparing it to the current
				// IdFileLocation; the setter is what replaces it.
				if(_UpToFileLocationByIdFileLocation == null)
				{
					if (IdFileLocation != null)
					{
						_UpToFileLocationByIdFileLocation = new FileLocation();
				    // Both the entity and its query use this row's group connection under the
				    // "CollLoad" purpose, so the parent is read from the same group as this row.
				    _UpToFileLocationByIdFileLocation.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, @"ImportFile", @"CollLoad");
                        // Registered under the property name, the same name the setter removes, so
                        // at most one pre-save parent is held for this relation.
                        this.SetPreSave("UpToFileLocationByIdFileLocation", _UpToFileLocationByIdFileLocation);
						_UpToFileLocationByIdFileLocation.Query.Where(_UpToFileLocationByIdFileLocation.Query.IdFileLocation == this.IdFileLocation);
				    _UpToFileLocationByIdFileLocation.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, @"ImportFile", @"CollLoad");
						_UpToFileLocationByIdFileLocation.Query.Load();
					}
				}

				return _UpToFileLocationByIdFileLocation;
			}
			
			// A null value clears both the foreign key and the cache. An entity has its
			// IdFileLocation copied at once and is kept as a pre-save object, so ApplyPreSaveKeys
			// can refresh the key if the parent gets one later.
			set
			{
				this.RemovePreSave("UpToFileLocationByIdFileLocation");
				

				if(value == null)
				{
					this.IdFileLocation = default(System.Nullable<long>); //null default
					this._UpToFileLocationByIdFileLocation = null;
				}
				else
				{
					this.IdFileLocation = value.IdFileLocation;
					this._UpToFileLocationByIdFileLocation = value;
					this.SetPreSave("UpToFileLocationByIdFileLocation", _UpToFileLocationByIdFileLocation);
				}
				
			}
		}


		/// <summary>
		/// Many to One ImportRule.ImportFileImportRule
		/// </summary>
		[XmlIgnore]
		public ImportRule UpToImportRuleByIdImportRule
		{
			// Works like the FileLocation getter: returns null when lazy loading is off, loads
			// once from this row's group, and leaves the cache null while IdImportRule is null.
			get
			{
				if (es.IsLazyLoadDisabled) return null;
				
				if(_UpToImportRuleByIdImportRule == null)
				{
					if (IdImportRule != null)
					{
						_UpToImportRuleByIdImportRule = new ImportRule();
				    _UpToImportRuleByIdImportRule.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, @"ImportFile", @"CollLoad");
                        this.SetPreSave("UpToImportRuleByIdImportRule", _UpToImportRuleByIdImportRule);
						_UpToImportRuleByIdImportRule.Query.Where(_UpToImportRuleByIdImportRule.Query.IdImportRule == this.IdImportRule);
				    _UpToImportRuleByIdImportRule.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, @"ImportFile", @"CollLoad");
						_UpToImportRuleByIdImportRule.Query.Load();
					}
				}

				return _UpToImportRuleByIdImportRule;
			}
			
			// Null clears IdImportRule and the cache. An entity sets the key now and stays
			// registered for ApplyPreSaveKeys.
			set
			{
				this.RemovePreSave("UpToImportRuleByIdImportRule");
				

				if(value == null)
				{
					this.IdImportRule = default(System.Nullable<long>); //null default
					this._UpToImportRuleByIdImportRule = null;
				}
				else
				{
					this.IdImportRule = value.IdImportRule;
					this._UpToImportRuleByIdImportRule = value;
					this.SetPreSave("UpToImportRuleByIdImportRule", _UpToImportRuleByIdImportRule);
				}
				
			}
		}


		/// <summary>
		/// Copies each cached parent's key into the matching foreign-key column, but not for
		/// deleted rows. For example, an ImportRule assigned before it had a key gives its new
		/// IdImportRule here. A parent that was never read or set leaves its column as it is.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if(!this.es.IsDeleted)
			{
				if (this._UpToFileLocationByIdFileLocation != null)
				{
					this.IdFileLocation = this._UpToFileLocationByIdFileLocation.IdFileLocation;
				}
				if (this._UpToImportRuleByIdImportRule != null)
				{
					this.IdImportRule = this._UpToImportRuleByIdImportRule.IdImportRule;
				}
			}
		}
		#endregion
	}
}
