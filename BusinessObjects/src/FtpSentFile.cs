/*
 * Stores and saves one FtpSentFile row. On Save it writes the row to its own database group, then
 * mirrors it into each other group that SessionData.IfCommonSavetoOtherGroupNumbers returns for
 * this table. Save builds the mirror copies with the two Clone methods and gathers per-column
 * change logs through LogChanges and AddChangeLog. It saves the primary row, then saves the copies
 * with lookForOtherTablesToSave turned off so they go no further. Two lazy-loaded parent
 * properties cache the FileLocation and FtpSent rows, and ApplyPreSaveKeys copies their keys back
 * into the foreign key columns. Static Delete helpers remove a row by key.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Data;
using System.Data.SqlTypes;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Serialized under the XML type name FtpSentFile; the debugger display shows the Debug column
	/// view below.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("FtpSentFile")]
	public class FtpSentFile : esFtpSentFile
	{
		/// <summary>
		/// When true, Save looks up other database groups, mirrors the row into them, and writes
		/// change and performance logs. Save sets it to false on every mirror copy, so saving a
		/// copy goes straight to base.Save and cannot fan out again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		
		public FtpSentFile()
		{

		}
		
		/// <summary>
		/// RootHidden makes the debugger list the base view's elements directly instead of nesting
		/// them under a Debug node.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{ 				
				return base.Debug; ;
			}
		}
		
		/// <summary>
		/// Returns this subclass, so instances made through CreateInstance use the Save, Clone and
		/// logging overrides here.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new FtpSentFile();
		}


        /// <summary>
        /// Copies every column except the primary key IdFtpSentFile, so only the key is left unset
        /// on the new entity.
        /// </summary>
        public override T Clone<T>()
        {
            // Activator.CreateInstance needs a public parameterless constructor on T, and the new
            // entity starts with no column values.
            T entity = Activator.CreateInstance<T>();

            foreach (string str in GetCurrentListOfColumns())
            {
                // Only the primary key is skipped; IdFtpSent and IdFileLocation are copied.
                if (!str.Equals("IdFtpSentFile", StringComparison.OrdinalIgnoreCase))
                {
                    // Values are read and written by column name, so a column added to the table
                    // is copied without changing this loop.
                    object obj = GetColumn(str);
                    entity.SetColumn(str, obj);
                }
            }

            return (T)entity;
        }

        /// <summary>
        /// Copies every column except the primary key into an existing entity, leaving its key as
        /// it was.
        /// </summary>
        public void Clone(esEntity entity)
        {
            // Save uses this to overwrite a row loaded from another group; the target keeps its
            // own key, so saving it updates that row.
            foreach (string str in GetCurrentListOfColumns())
            {
                if (!str.Equals("IdFtpSentFile", StringComparison.OrdinalIgnoreCase))
                {
                    object obj = GetColumn(str);
                    entity.SetColumn(str, obj);
                }
            }
        }

        //NOTE, VERY IMPORTANT: identity sequence can get out of sync in database so it might precent you from saving

        public override void Save()
        {

            // Points the entity at the connection for its own group (forceDatabaseGroup) before
            // anything is read or written; the primary base.Save below runs on it.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "FtpSentFile", "Save");

            // Check to see if the record is new before it gets saved
            bool isNew = this.RowState == esDataRowState.Added;

            // Clone the current instance for need to save to other database group
            List<FtpSentFile> cloneRecList = new List<FtpSentFile>();

            // Only the top-level call mirrors; copies have the flag off and take the else branch.
            if (lookForOtherTablesToSave)
            {
                // An empty list still runs the logging path below, just with no copies to save
                // afterwards.
                List<int> otherGroupNumbers = SessionData.IfCommonSavetoOtherGroupNumbers("FtpSentFile", forceDatabaseGroup);

                foreach (int otherGroupNumber in otherGroupNumbers)
                {
                    // Set the id for updated records so they can be updated
                    if (this.RowState == esDataRowState.Modified)
                    {
                        // Worked case: with other groups 0 and 2, where group 0 holds the row and
                        // group 2 does not, group 0's loaded row takes this row's values and is
                        // queued as an update. Group 2 gets a fresh copy queued as an insert under
                        // the same key.
                        FtpSentFile otherFtpSentFile = new FtpSentFile();
                        otherFtpSentFile.ForceDataBaseGroup(otherGroupNumber);

                        // If the record is missing in a nonzero group, it is inserted there under
                        // the same key. For group 0 a failed load adds nothing to the list.
                        if (!otherFtpSentFile.LoadByPrimaryKey(this.IdFtpSentFile))
                        {
                            if (otherGroupNumber == 0) continue;
                            otherFtpSentFile = this.Clone<FtpSentFile>();
                            otherFtpSentFile.IdFtpSentFile = this.IdFtpSentFile;
                            // Turning off auto-increment lets the insert carry the explicit key,
                            // so the row has the same IdFtpSentFile in every group it reaches.
                            otherFtpSentFile.Meta.Columns.FindByColumnName("IdFtpSentFile").IsAutoIncrement = false;
                            otherFtpSentFile.ForceDataBaseGroup(otherGroupNumber);
                            // Marks the rebuilt copy as new, so saving it inserts rather than
                            // updates.
                            otherFtpSentFile.RowState = esDataRowState.Added;
                        }

                        // Set before the copy is saved, so its own Save does not look for further
                        // groups.
                        otherFtpSentFile.lookForOtherTablesToSave = false;
                        // Overwrites the loaded copy's non-key columns with this record's values,
                        // turning the copy into an update.
                        this.Clone(otherFtpSentFile);

                        cloneRecList.Add(otherFtpSentFile);
                    }
                    else
                        if (this.RowState == esDataRowState.Added)
                        {
                            // A new row has no key yet, so the copy is queued without one and
                            // receives the database-assigned value only after the primary insert
                            // below.
                            FtpSentFile otherFtpSentFile = this.Clone<FtpSentFile>();
                            otherFtpSentFile.ForceDataBaseGroup(otherGroupNumber);
                            otherFtpSentFile.lookForOtherTablesToSave = false;
                            cloneRecList.Add(otherFtpSentFile);
                        }
                }
            }
            else
            {
                // Save Normally
                base.Save();
                return;
            }

            // Timing covers change logging, the primary save and log processing, but not the
            // copies saved afterwards. If base.Save throws, nothing after it runs: no logs are
            // processed and no copies are saved.
            DateTime startQueryTime = DateTime.UtcNow;

            // Log changes
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            // Runs before base.Save so it compares against the values the row was loaded with;
            // LogChanges acts only on Modified rows.
            LogChanges(changeLogsList);

            // Set Search Text
            SetSearchText();

            // Save Primary Record
            base.Save();

            // Log stuff
            if (changeLogsList.Count > 0)
                DataLog.ProcessLog(changeLogsList);

            DateTime endQueryTime = DateTime.UtcNow;
            // Reports one row, with the entity query's LastQuery as the query text.
            LogDatabasePerformance(startQueryTime, endQueryTime, QueryTypes.Save, 1, this.Query.es.LastQuery);

            // Now save other records
            foreach (FtpSentFile childFtpSentFile in cloneRecList)
            {
                // isNew was captured before the save, and for an inserted primary row
                // IdFtpSentFile now holds the database-assigned key. Example: if the primary
                // insert got 42, every queued copy is inserted with 42 and auto-increment off.
                if (isNew)
                {
                    childFtpSentFile.IdFtpSentFile = this.IdFtpSentFile;
                    childFtpSentFile.Meta.Columns.FindByColumnName("IdFtpSentFile").IsAutoIncrement = false;
                }

                // Save Record
                childFtpSentFile.Save();
            }
        }

        #region SetSearchText

        internal void SetSearchText()
        {
            if (this.RowState == esDataRowState.Added || this.RowState == esDataRowState.Modified)
            {
                string searchText = string.Empty;
            }
        }

        #endregion SetSearchText

        #region GetColumnType

        /// <summary>
        /// Maps a column name to its .NET type name. The match is exact and case-sensitive, and any
        /// other name, null included, falls to the default and returns an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case "IdFtpSentFile": return "System.Int64";
                case "IdFtpSent": return "System.Int64";
                case "IdFileLocation": return "System.Int64";
                case "FtpSentFileComplete": return "System.Boolean";
                case "FtpSentOverrideFileName": return "System.String";
                default: return "";
            }
        }

        #endregion GetColumnType

        #region LogChanges

        /// <summary>
        /// Adds one DataChangeLogger for each changed non-key column when the row is Modified;
        /// Added and Deleted rows add nothing. Each column compares its original value, converted
        /// to a string, with the current value from the str accessor.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
                object orginalValue = null;
                string currentValue = null;
                string columnType = string.Empty;
                string columnTypeExinfo = string.Empty;

                orginalValue = this.GetOriginalColumnValue("IdFtpSent");
                currentValue = this.str.IdFtpSent;
                columnType = "System.Int64";
                columnTypeExinfo = string.Empty;

                // Both sides must be non-null, so a change to or from null is not logged. Example:
                // an original of 5 and a current of "7" differ, giving OldValue "5" and NewValue
                // "7".
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string originalValueString = Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupForeignKeyFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "IdFtpSent";
                    string overrideColumnName = string.Empty;

                    
                    AddChangeLog(originalValueString, currentValue, columnName, overrideColumnName, columnType, columnTypeExinfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                orginalValue = this.GetOriginalColumnValue("IdFileLocation");
                currentValue = this.str.IdFileLocation;
                columnType = "System.Int64";
                columnTypeExinfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string originalValueString = Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupForeignKeyFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "IdFileLocation";
                    string overrideColumnName = string.Empty;

                    
                    AddChangeLog(originalValueString, currentValue, columnName, overrideColumnName, columnType, columnTypeExinfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                orginalValue = this.GetOriginalColumnValue("FtpSentFileComplete");
                currentValue = this.str.FtpSentFileComplete;
                columnType = "System.Boolean";
                columnTypeExinfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string originalValueString = Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupForeignKeyFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "FtpSentFileComplete";
                    string overrideColumnName = string.Empty;

                    
                    AddChangeLog(originalValueString, currentValue, columnName, overrideColumnName, columnType, columnTypeExinfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                orginalValue = this.GetOriginalColumnValue("FtpSentOverrideFileName");
                currentValue = this.str.FtpSentOverrideFileName;
                columnType = "System.String";
                columnTypeExinfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string originalValueString = Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupForeignKeyFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "FtpSentOverrideFileName";
                    string overrideColumnName = string.Empty;

                    
                    AddChangeLog(originalValueString, currentValue, columnName, overrideColumnName, columnType, columnTypeExinfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
            }
        }

        /// <summary>
        /// Builds the entry under this row's IdFtpSentFile and the dataset name FtpSentFile. It
        /// only appends to the list; the caller sends the whole batch with DataLog.ProcessLog after
        /// the save.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            DataChangeLogger log = new DataChangeLogger()
            {
            		Id = this.IdFtpSentFile,
                DataSetname = "FtpSentFile",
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
            };

            changeLogsList.Add(log);
        }

        #endregion LogChanges

        #region LogDatabasePerformance

        /// <summary>
        /// Static so the collection can reuse it with its own row count. Returns at once when
        /// performance logging is off, and the empty catch swallows any error so a logging failure
        /// never propagates out of a save.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled)
                    return;

                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                DataLog.ProcessLog(new DatabasePerformanceLogger("FtpSentFile", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch { }
        }

        #endregion LogDatabasePerformance

        #region Static Delete Methods

        /// <summary>
        /// Builds a stub holding only the key; AcceptChanges makes it look loaded and unchanged, so
        /// MarkAsDeleted turns it into a delete of that key. Its Save finds the row neither Added
        /// nor Modified, so no copies are built for other groups and no change log is written.
        /// </summary>
        public static void Delete(Int64 idFtpSentFile)
        {
            FtpSentFile entity = new FtpSentFile();
            entity.IdFtpSentFile = idFtpSentFile;

            // In some situations there maybe changes that need to be saved so AccepChanges need to be called
            entity.AcceptChanges();

            entity.MarkAsDeleted();

            // Remove the db record
            entity.Save();
        }

        /// <summary>
        /// Same as the overload above, but calls Save with the given access type instead of the
        /// parameterless Save.
        /// </summary>
        public static void Delete(Int64 idFtpSentFile, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
        {
            FtpSentFile entity = new FtpSentFile();
            entity.IdFtpSentFile = idFtpSentFile;

            // In some situations there maybe changes that need to be saved so AccepChanges need to be called
            entity.AcceptChanges();

            entity.MarkAsDeleted();

            // Remove the db record
            entity.Save(sqlAccessType);
        }

        #endregion Static Delete Methods


        #region Properties

        /// <summary>
        /// Lazy-loads the FileLocation whose IdFileLocation matches this row's foreign key, using
        /// this row's group connection for both the entity and its query. Returns null when lazy
        /// loading is disabled, or when nothing is cached and the key is null; otherwise returns
        /// the cached entity.
        /// </summary>
        [XmlIgnore]
		public FileLocation UpToFileLocationByIdFileLocation
		{
			get
			{ 
				if(es.IsLazyLoadDisabled) return null;

				if(this._UpToFileLocationByIdFileLocation == null && IdFileLocation != null)
				{
					// The field is assigned before the load, so if no row matches, the empty
					// FileLocation stays cached and later reads do not query again.
					this._UpToFileLocationByIdFileLocation = new FileLocation();
					this._UpToFileLocationByIdFileLocation.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "FtpSentFile", "CollLoad");
					this.SetPreSave("UpToFileLocationByIdFileLocation", this._UpToFileLocationByIdFileLocation);
					this._UpToFileLocationByIdFileLocation.Query.Where(this._UpToFileLocationByIdFileLocation.Query.IdFileLocation == this.IdFileLocation);
					this._UpToFileLocationByIdFileLocation.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "FtpSentFile", "CollLoad");
					this._UpToFileLocationByIdFileLocation.Query.Load();
				}
		
				return this._UpToFileLocationByIdFileLocation;
			}
			set
			{
				this.RemovePreSave("UpToFileLocationByIdFileLocation");

				// Null clears both the foreign key and the cache. A parent copies its current key
				// in and is registered again, so ApplyPreSaveKeys can refresh the key at save
				// time.
				if(value == null)
				{
					this.IdFileLocation = null;
					this._UpToFileLocationByIdFileLocation = null;
				}
				else
				{
					this.IdFileLocation = value.IdFileLocation;
					this._UpToFileLocationByIdFileLocation = value;
					this.SetPreSave("UpToFileLocationByIdFileLocation", this._UpToFileLocationByIdFileLocation);
				}
				
			}
		}
		#endregion

		#region Properties

		/// <summary>
		/// Same lazy-load and caching pattern as UpToFileLocationByIdFileLocation, for the FtpSent
		/// parent matched on IdFtpSent.
		/// </summary>
		[XmlIgnore]
		public FtpSent UpToFtpSentByIdFtpSent
		{
			get
			{ 
				if(es.IsLazyLoadDisabled) return null;

				if(this._UpToFtpSentByIdFtpSent == null && IdFtpSent != null)
				{
					this._UpToFtpSentByIdFtpSent = new FtpSent();
					this._UpToFtpSentByIdFtpSent.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "FtpSentFile", "CollLoad");
					this.SetPreSave("UpToFtpSentByIdFtpSent", this._UpToFtpSentByIdFtpSent);
					this._UpToFtpSentByIdFtpSent.Query.Where(this._UpToFtpSentByIdFtpSent.Query.IdFtpSent == this.IdFtpSent);
					this._UpToFtpSentByIdFtpSent.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "FtpSentFile", "CollLoad");
					this._UpToFtpSentByIdFtpSent.Query.Load();
				}
		
				return this._UpToFtpSentByIdFtpSent;
			}
			set
			{
				this.RemovePreSave("UpToFtpSentByIdFtpSent");

				if(value == null)
				{
					this.IdFtpSent = null;
					this._UpToFtpSentByIdFtpSent = null;
				}
				else
				{
					this.IdFtpSent = value.IdFtpSent;
					this._UpToFtpSentByIdFtpSent = value;
					this.SetPreSave("UpToFtpSentByIdFtpSent", this._UpToFtpSentByIdFtpSent);
				}
				
			}
		}
		#endregion



		/// <summary>
		/// Copies each cached parent's key into the matching foreign key column, so a parent that
		/// got its key only when it was saved still links correctly. Deleted rows are skipped, and
		/// a parent that was never read or set leaves its column as it is.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if(!this.es.IsDeleted && this._UpToFileLocationByIdFileLocation != null)
			{
				this.IdFileLocation = this._UpToFileLocationByIdFileLocation.IdFileLocation;
			}
			if(!this.es.IsDeleted && this._UpToFtpSentByIdFtpSent != null)
			{
				this.IdFtpSent = this._UpToFtpSentByIdFtpSent.IdFtpSent;
			}
		}
	}
}
