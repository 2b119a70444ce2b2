/*
 * Saves FtpFileStatus rows, keeping mirror copies in other database groups in step, logs column
 * changes and save timing, and deletes rows by key. Save picks a connection for the current group
 * and builds one copy per extra group from the row state. It then logs changes, writes this row,
 * and saves each copy, giving copies of a new row the key just generated. The copies'
 * lookForOtherTablesToSave flag is cleared, so their own Save only writes their row. LogChanges
 * has to run before base.Save, while the original column values can still be read.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Collections.Generic;
using BusinessObjects;
using DataAccess;
namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("FtpFileStatus")]
	public class FtpFileStatus : esFtpFileStatus
	{
		/// <summary>
		/// False on mirror copies so their save never fans out again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true; 
		public FtpFileStatus()
		{
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}
		/// <summary>
		/// Returns this subclass, so code that creates entities through this method gets the Save
		/// override below rather than the base behaviour.
		/// </summary>
		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			return new FtpFileStatus();
		}
		
		/// <summary>
		/// Key-like columns whose names start with "id" are skipped; callers set the key.
		/// </summary>
		public override T Clone<T>() 
		{
		    var newObj = new T();
			
			foreach (var columnName in this.GetCurrentListOfColumns())
            {
                // The test ignores case, so IdFtpFileStatus is skipped while FtpFileSubpath and
                // FtpFileSize are copied; any other column whose name starts with those two
                // letters would be skipped as well.
                if (!columnName.ToLower().StartsWith("id")) 
					{ 
                    var value = this.GetColumn(columnName);
                    ((EntitySpaces.Core.esEntity)newObj).SetColumn(columnName, value);
					} 
            }
			
			return newObj;
		}
	    /// <summary>
	    /// Overwrites the target's non-"id" columns with this row's values and leaves the target's
	    /// keys as they were loaded.
	    /// </summary>
	    public void Clone(EntitySpaces.Core.esEntity entity)
		{
			foreach (var columnName in this.GetCurrentListOfColumns())
            {
                if (!columnName.ToLower().StartsWith("id")) 
					{ 
                    var value = this.GetColumn(columnName);
                    entity.SetColumn(columnName, value);
					} 
            }
		}
	#region Data Save Functions

		public override void Save()
		{
			// The connection name depends on forceDatabaseGroup, so a row forced into a group is
			// written through that group's connection.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "FtpFileStatus", "Save");
			// Read before base.Save resets RowState, to decide whether copies need the new key.
			bool orgNew = (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added);
			// Kept so the finally block can restore this entity's auto-increment flag once the
			// copies, which clear that flag through their own Meta, have been saved.
			bool orgAutoIncrement = this.Meta.Columns.FindByColumnName(FtpFileStatusMetadata.ColumnNames.IdFtpFileStatus).IsAutoIncrement;
			List<FtpFileStatus> otherTableFtpFileStatuss = new List<FtpFileStatus>();
			if (this.lookForOtherTablesToSave)
			{
				// An empty group list means no copies are made, but the save still takes the
				// logging path below.
				foreach (int groupNumber in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("FtpFileStatus", this.forceDatabaseGroup))
				{
					// Only modified and added rows are mirrored; a deleted row, such as one from
					// Delete, creates no copies, so the delete reaches this group only.
					if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
					{
						FtpFileStatus commonFtpFileStatus = new FtpFileStatus();
						commonFtpFileStatus.ForceDataBaseGroup(groupNumber);
						// A missing row in any group but 0 is recreated as an insert with the same
						// key.
						if (!commonFtpFileStatus.LoadByPrimaryKey(this.IdFtpFileStatus) && groupNumber != 0)
						{
							// Clone skips the key column, so the key is assigned here by hand.
							commonFtpFileStatus = Clone<FtpFileStatus>(); commonFtpFileStatus.IdFtpFileStatus = this.IdFtpFileStatus;
							// Keeps the insert on this row's key rather than a fresh identity.
							commonFtpFileStatus.Meta.Columns.FindByColumnName(FtpFileStatusMetadata.ColumnNames.IdFtpFileStatus).IsAutoIncrement = false;
							commonFtpFileStatus.ForceDataBaseGroup(groupNumber);
							// Marking the row as added makes its save an insert rather than an
							// update of a row that is not there.
							commonFtpFileStatus.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
						}
						// If the load fails in group 0, the empty entity reaches this point
						// unchanged and is still filled by Clone and saved.
						commonFtpFileStatus.lookForOtherTablesToSave = false;
						// Runs on both paths, so a loaded row and a fresh clone both end up with
						// this row's current non-key values.
						this.Clone(commonFtpFileStatus);
						otherTableFtpFileStatuss.Add(commonFtpFileStatus);
					}
					else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
					{
						// The key is filled in after the primary save below.
						FtpFileStatus commonFtpFileStatus = Clone<FtpFileStatus>();
						commonFtpFileStatus.ForceDataBaseGroup(groupNumber);
						commonFtpFileStatus.lookForOtherTablesToSave = false;
						otherTableFtpFileStatuss.Add(commonFtpFileStatus);
					}
				}
			}
			else
			{
				// Copies and unmirrored saves only write the row, with no logging.
				base.Save(); //Still needed to actually save the data.
				return;
			}
			// The timing covers change logging, SetSearchText, the primary save and the change-log
			// write, but not the copies.
			DateTime startLogTime = DateTime.UtcNow;
			#region Log Details
			List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase> ();
			// Must run before base.Save discards original values.
			this.LogChanges(changeLogsList);
			#endregion
			SetSearchText();
			base.Save();
			#region Log Details for dirtyColumns
			// Entries exist only for a modified row in which some non-null column text changed.
			if (changeLogsList.Count > 0)
			{
				DataAccess.DataLog.ProcessLog(changeLogsList);
			}
			#endregion 
			DateTime endLogTime = DateTime.UtcNow;
			// LastQuery is read after base.Save, so the logged text is the save statement.
			LogDatabasePerformance(startLogTime, endLogTime, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);
			// The try/finally restores the auto-increment flag even when saving a copy throws.
			try
			{
			foreach (FtpFileStatus data in otherTableFtpFileStatuss)
			{
				// Only an insert needs its generated key pushed to the copies.
				if (orgNew)
				{
					// Example: if the insert above was given key 42, each copy is set to 42 and
					// auto-increment is turned off, so its insert keeps 42 instead of taking its
					// own identity.
					data.IdFtpFileStatus = this.IdFtpFileStatus;
					data.Meta.Columns.FindByColumnName(FtpFileStatusMetadata.ColumnNames.IdFtpFileStatus).IsAutoIncrement = false;
				}
				// Because their flag is false, copies take the plain base.Save branch and produce
				// no change or performance logs.
				data.Save();
			}
			}
			finally
			{
				this.Meta.Columns.FindByColumnName(FtpFileStatusMetadata.ColumnNames.IdFtpFileStatus).IsAutoIncrement = orgAutoIncrement;
			}
		}
        /// <summary>
        /// Returns at once unless the row is added or modified.
        /// </summary>
        internal void SetSearchText()
        {
	        if (this.RowState != EntitySpaces.Interfaces.esDataRowState.Added && this.RowState != EntitySpaces.Interfaces.esDataRowState.Modified) return;
	        string searchString = string.Empty;
        }
		public string GetColumnType(string columnName) 
		{
			switch (columnName)
			{ 
					// Maps a property name to a CLR type name; a name not listed, including null,
					// returns an empty string.
					case FtpFileStatusMetadata.PropertyNames.IdFtpFileStatus: return "System.Int64";
					case FtpFileStatusMetadata.PropertyNames.FtpFileSubpath: return "System.String";
					case FtpFileStatusMetadata.PropertyNames.FtpFileSize: return "System.Int64";
				default: return "";
			}
		}
        /// <summary>
        /// Logs differing columns of modified rows; a null original or current value produces no
        /// entry.
        /// </summary>
        internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
        {
        #pragma warning disable 219
	        // Only FtpFileSubpath and FtpFileSize are compared; the key column is never logged.
	        if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
	        {
				object originalValue = null;
				string currentValue= null;
				string dataType = string.Empty;
				string dataTypeExtraInfo = string.Empty;

				//Log the FtpFileSubpath details
					originalValue = this.GetOriginalColumnValue(FtpFileStatusMetadata.PropertyNames.FtpFileSubpath);
					currentValue = this.str.FtpFileSubpath;
					dataType = "System.String";
					dataTypeExtraInfo = string.Empty;

					    // The values are compared as text: an original of 1024 and a current
					    // "2048" log old "1024" and new "2048", while a change to or from null
					    // logs nothing.
					    if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue) 
						{ 
                        var strOrginalValue = Convert.ToString(originalValue);

					        var enumName = "";
					        var lookupRefFormula = "";
					        var lookupForeignKeyFormula = "";
					        var overrideColumnName = FtpFileStatusMetadata.ColumnNames.FtpFileSubpath;
					        string extraInfo = "";

					        // The arguments are passed in shifted positions: the column name
					        // becomes FieldName, the empty extraInfo becomes DisplayFieldName, and
					        // the trailing empty string becomes DataTypeExtraInfo.
					        AddChangeLog(strOrginalValue, currentValue, overrideColumnName, extraInfo, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, false);
						} 
				//Log the FtpFileSize details
					originalValue = this.GetOriginalColumnValue(FtpFileStatusMetadata.PropertyNames.FtpFileSize);
					currentValue = this.str.FtpFileSize;
					dataType = "System.Int64";
					dataTypeExtraInfo = string.Empty;

					    if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue) 
						{ 
                        var strOrginalValue = Convert.ToString(originalValue);

					        var enumName = "";
					        var lookupRefFormula = "";
					        var lookupForeignKeyFormula = "";
					        var overrideColumnName = FtpFileStatusMetadata.ColumnNames.FtpFileSize;
					        string extraInfo = "";

					        AddChangeLog(strOrginalValue, currentValue, overrideColumnName, extraInfo, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, false);
						} 
	        }
	#pragma warning restore 219
        }

        private void AddChangeLog(string orginalValue, string currentValue, string columnName,string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula,string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            // Id is the row's current key, which for a modified row is the key it was loaded with.
            changeLogsList.Add(new DataAccess.DataChangeLogger() { Id = this.IdFtpFileStatus, DataSetname = "FtpFileStatus", FieldName = columnName,OldValue = orginalValue, NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange });
        }
        /// <summary>
        /// Exceptions are swallowed so logging never fails a save.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                // Returns before building any log object when performance logging is switched off.
                if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled) return;
                queryStr = queryStr.IfNullOrEmpty(string.Empty);
                DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("FtpFileStatus", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch	{}
        }
        /// <summary>
        /// Deletes by key alone; AcceptChanges first so MarkAsDeleted treats it as an existing row.
        /// </summary>
        public static void Delete(long idFtpFileStatus)
        {
            var ftpfilestatus = new FtpFileStatus { IdFtpFileStatus = idFtpFileStatus };
            ftpfilestatus.AcceptChanges();
            ftpfilestatus.MarkAsDeleted();
            // This goes through the Save override: a deleted row makes no copies and no change
            // entries, but its timing is still logged.
            ftpfilestatus.Save();
        }
        public static void Delete(long idFtpFileStatus, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
        {
            var ftpfilestatus = new FtpFileStatus {IdFtpFileStatus = idFtpFileStatus};
            ftpfilestatus.AcceptChanges();
            ftpfilestatus.MarkAsDeleted();
            ftpfilestatus.Save(sqlAccessType);
        }

		#endregion Data Save Functions
    }
}
