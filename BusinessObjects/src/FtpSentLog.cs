/*
 * Stores and saves one FtpSentLog row with the same flow as FtpSentFile: Save mirrors the row into
 * the other database groups SessionData lists, logs column changes, saves the primary row and then
 * the copies. Its Clone methods skip every column whose name starts with "id", so the foreign key
 * IdFtpSent is not copied either. FtpSentLogDate changes are logged as tick counts. A lazy-loaded
 * FtpSent parent and ApplyPreSaveKeys keep IdFtpSent in step with that parent.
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
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("FtpSentLog")]
	public class FtpSentLog : esFtpSentLog
	{
		/// <summary>
		/// When true, Save mirrors the row and writes logs; copies get false so their Save goes
		/// straight to base.Save.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		
		public FtpSentLog()
		{

		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{ 				
				return base.Debug; ;
			}
		}
		
		public override esEntity CreateInstance()
		{
			return new FtpSentLog();
		}


        public override T Clone<T>()
        {
            T entity = Activator.CreateInstance<T>();

            foreach (string str in GetCurrentListOfColumns())
            {
                // The lowercase prefix test skips both IdFtpSentLog and IdFtpSent, so the new
                // entity carries neither the key nor the parent link.
                if (!str.ToLower().StartsWith("id"))
                {
                    object obj = GetColumn(str);
                    entity.SetColumn(str, obj);
                }
            }

            return (T)entity;
        }

        /// <summary>
        /// Overwrites only columns not starting with "id", so the target keeps its own IdFtpSentLog
        /// and IdFtpSent.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (string str in GetCurrentListOfColumns())
            {
                if (!str.ToLower().StartsWith("id"))
                {
                    object obj = GetColumn(str);
                    entity.SetColumn(str, obj);
                }
            }
        }

        //NOTE, VERY IMPORTANT: identity sequence can get out of sync in database so it might precent you from saving

        public override void Save()
        {

            // Selects the connection for this row's own group before anything is read or written.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "FtpSentLog", "Save");

            // Check to see if the record is new before it gets saved
            bool isNew = this.RowState == esDataRowState.Added;

            // Clone the current instance for need to save to other database group
            List<FtpSentLog> cloneRecList = new List<FtpSentLog>();

            if (lookForOtherTablesToSave)
            {
                List<int> otherGroupNumbers = SessionData.IfCommonSavetoOtherGroupNumbers("FtpSentLog", forceDatabaseGroup);

                foreach (int otherGroupNumber in otherGroupNumbers)
                {
                    // Set the id for updated records so they can be updated
                    if (this.RowState == esDataRowState.Modified)
                    {
                        FtpSentLog otherFtpSentLog = new FtpSentLog();
                        otherFtpSentLog.ForceDataBaseGroup(otherGroupNumber);

                        // When the load fails in a nonzero group, the row is rebuilt as an insert;
                        // with group 0 this branch is not taken.
                        if (!otherFtpSentLog.LoadByPrimaryKey(this.IdFtpSentLog) && otherGroupNumber != 0)
                        {
                            otherFtpSentLog = this.Clone<FtpSentLog>();
                            otherFtpSentLog.IdFtpSentLog = this.IdFtpSentLog;
                            // Explicit-key insert so the copy keeps the same IdFtpSentLog;
                            // IdFtpSent is set by neither Clone call.
                            otherFtpSentLog.Meta.Columns.FindByColumnName("IdFtpSentLog").IsAutoIncrement = false;
                            otherFtpSentLog.ForceDataBaseGroup(otherGroupNumber);
                            otherFtpSentLog.RowState = esDataRowState.Added;
                        }

                        otherFtpSentLog.lookForOtherTablesToSave = false;
                        this.Clone(otherFtpSentLog);

                        cloneRecList.Add(otherFtpSentLog);
                    }
                    else
                        if (this.RowState == esDataRowState.Added)
                        {
                            // The copy has no IdFtpSentLog until the primary insert below returns
                            // one.
                            FtpSentLog otherFtpSentLog = this.Clone<FtpSentLog>();
                            otherFtpSentLog.ForceDataBaseGroup(otherGroupNumber);
                            otherFtpSentLog.lookForOtherTablesToSave = false;
                            cloneRecList.Add(otherFtpSentLog);
                        }
                }
            }
            else
            {
                // Save Normally
                base.Save();
                return;
            }

            // If base.Save throws, neither the logs nor the copies are processed.
            DateTime startQueryTime = DateTime.UtcNow;

            // Log changes
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            // Runs before base.Save so it compares against the loaded values; only Modified rows
            // produce entries.
            LogChanges(changeLogsList);

            // Set Search Text
            SetSearchText();

            // Save Primary Record
            base.Save();

            // Log stuff
            if (changeLogsList.Count > 0)
                DataLog.ProcessLog(changeLogsList);

            DateTime endQueryTime = DateTime.UtcNow;
            LogDatabasePerformance(startQueryTime, endQueryTime, QueryTypes.Save, 1, this.Query.es.LastQuery);

            // Now save other records
            foreach (FtpSentLog childFtpSentLog in cloneRecList)
            {
                // Example: if the primary insert got 42, each queued copy is inserted with
                // IdFtpSentLog 42 and auto-increment off.
                if (isNew)
                {
                    childFtpSentLog.IdFtpSentLog = this.IdFtpSentLog;
                    childFtpSentLog.Meta.Columns.FindByColumnName("IdFtpSentLog").IsAutoIncrement = false;
                }

                // Save Record
                childFtpSentLog.Save();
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
        /// Exact, case-sensitive match; unknown or null names return an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case "IdFtpSentLog": return "System.Int64";
                case "IdFtpSent": return "System.Int64";
                case "FtpSentLogDate": return "System.DateTime";
                case "FtpSentLogNotes": return "System.String";
                default: return "";
            }
        }

        #endregion GetColumnType

        #region LogChanges

        /// <summary>
        /// Same rules as FtpSentFile.LogChanges: only Modified rows, and both values non-null and
        /// different as strings.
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

                orginalValue = this.GetOriginalColumnValue("FtpSentLogDate");
                currentValue = this.str.FtpSentLogDate;
                columnType = "System.DateTime";
                columnTypeExinfo = string.Empty;

                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    string originalValueString = Convert.ToString(orginalValue);

                    // For dates, the logged old and new values are replaced by tick counts, but
                    // the comparison that led here was made on the string forms. Example: two
                    // times one second apart log as tick counts 10,000,000 apart.
                    if (orginalValue is DateTime)
                    {
                        DateTime orgTime = (DateTime)orginalValue;
                        originalValueString = orgTime.Ticks.ToString();
                        currentValue = this.FtpSentLogDate.Ticks.ToString();
                    }

                    bool hiddenDataChange = false;
                    string enumName = string.Empty;
                    string lookupRefFormula = string.Empty;
                    string lookupForeignKeyFormula = string.Empty;
                    string extraInfo = string.Empty;
                    string columnName = "FtpSentLogDate";
                    string overrideColumnName = string.Empty;

                    
                    AddChangeLog(originalValueString, currentValue, columnName, overrideColumnName, columnType, columnTypeExinfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                orginalValue = this.GetOriginalColumnValue("FtpSentLogNotes");
                currentValue = this.str.FtpSentLogNotes;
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
                    string columnName = "FtpSentLogNotes";
                    string overrideColumnName = string.Empty;

                    
                    AddChangeLog(originalValueString, currentValue, columnName, overrideColumnName, columnType, columnTypeExinfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
            }
        }

        /// <summary>
        /// Appends one entry under this row's IdFtpSentLog and the dataset name FtpSentLog; the
        /// caller processes the list after the save.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            DataChangeLogger log = new DataChangeLogger()
            {
            		Id = this.IdFtpSentLog,
                DataSetname = "FtpSentLog",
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
        /// Returns when performance logging is off, and the empty catch keeps any logging error
        /// from propagating.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled)
                    return;

                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                DataLog.ProcessLog(new DatabasePerformanceLogger("FtpSentLog", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch { }
        }

        #endregion LogDatabasePerformance

        #region Static Delete Methods

        /// <summary>
        /// The key-only stub is made unchanged and then marked deleted. Save then builds no copies
        /// for other groups and logs no changes.
        /// </summary>
        public static void Delete(Int64 idFtpSentLog)
        {
            FtpSentLog entity = new FtpSentLog();
            entity.IdFtpSentLog = idFtpSentLog;

            // In some situations there maybe changes that need to be saved so AccepChanges need to be called
            entity.AcceptChanges();

            entity.MarkAsDeleted();

            // Remove the db record
            entity.Save();
        }

        /// <summary>
        /// Same as above, but calls Save with the given access type.
        /// </summary>
        public static void Delete(Int64 idFtpSentLog, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
        {
            FtpSentLog entity = new FtpSentLog();
            entity.IdFtpSentLog = idFtpSentLog;

            // In some situations there maybe changes that need to be saved so AccepChanges need to be called
            entity.AcceptChanges();

            entity.MarkAsDeleted();

            // Remove the db record
            entity.Save(sqlAccessType);
        }

        #endregion Static Delete Methods


        #region Properties

        /// <summary>
        /// Lazy-loads and caches the FtpSent parent on this row's group connection; returns null
        /// when lazy loading is disabled or nothing is cached and IdFtpSent is null.
        /// </summary>
        [XmlIgnore]
		public FtpSent UpToFtpSentByIdFtpSent
		{
			get
			{ 
				if(es.IsLazyLoadDisabled) return null;

				// The field is set before the load, so an empty result stays cached and is not
				// queried again.
				if(this._UpToFtpSentByIdFtpSent == null && IdFtpSent != null)
				{
					this._UpToFtpSentByIdFtpSent = new FtpSent();
					this._UpToFtpSentByIdFtpSent.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "FtpSentLog", "CollLoad");
					this.SetPreSave("UpToFtpSentByIdFtpSent", this._UpToFtpSentByIdFtpSent);
					this._UpToFtpSentByIdFtpSent.Query.Where(this._UpToFtpSentByIdFtpSent.Query.IdFtpSent == this.IdFtpSent);
					this._UpToFtpSentByIdFtpSent.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "FtpSentLog", "CollLoad");
					this._UpToFtpSentByIdFtpSent.Query.Load();
				}
		
				return this._UpToFtpSentByIdFtpSent;
			}
			set
			{
				// Null clears the foreign key and the cache; a parent copies its key in and is
				// registered for ApplyPreSaveKeys.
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
		/// Refreshes IdFtpSent from the cached parent unless the row is deleted or no parent was
		/// read or set.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if(!this.es.IsDeleted && this._UpToFtpSentByIdFtpSent != null)
			{
				this.IdFtpSent = this._UpToFtpSentByIdFtpSent.IdFtpSent;
			}
		}
	}
}
