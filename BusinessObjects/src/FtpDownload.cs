/*
 * FtpDownload is an EntitySpaces entity row that copies itself into other database groups on save.
 * It also writes a per-column change log and a timing record around each save, and lazily loads
 * the FileLocation, FtpServer and ImportRule rows its foreign keys point at. Save is the hub: it
 * builds a copy for each extra group with Clone and records changes with LogChanges before the
 * base save. It then saves those copies with lookForOtherTablesToSave turned off, so they do not
 * fan out again. The three related-row properties share their cached objects with
 * ApplyPreSaveKeys, which writes their keys back into this row's foreign-key columns.
 */
using System;
using System.Data;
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
	[System.Xml.Serialization.XmlType("FtpDownload")]
	public class FtpDownload : esFtpDownload
	{
		/// <summary>
		/// When true, Save replicates this row to the other database groups; Save sets it to false
		/// on every copy it builds, so a copy's own Save goes straight to base.Save without
		/// replicating or logging again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true; 
		public FtpDownload()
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
		/// Gives the framework a fresh FtpDownload whenever it needs a new instance of this entity
		/// type.
		/// </summary>
		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			return new FtpDownload();
		}
		
		/// <summary>
		/// Builds a new T and copies every current column whose name does not start with "id" in
		/// any case, so the key and any other id-prefixed columns stay unset on the copy; the cast
		/// below requires T to be an esEntity.
		/// </summary>
		public override T Clone<T>() 
		{
		    var newObj = new T();
			
			foreach (var columnName in this.GetCurrentListOfColumns())
            {
                // ToLower makes the prefix check case-insensitive, so "IdFtpServer" and
                // "idftpserver" are both skipped.
                if (!columnName.ToLower().StartsWith("id")) 
					{ 
                    var value = this.GetColumn(columnName);
                    ((EntitySpaces.Core.esEntity)newObj).SetColumn(columnName, value);
					} 
            }
			
			return newObj;
		}
	    /// <summary>
	    /// Copies the same non-id columns onto an existing entity, overwriting its values while
	    /// leaving its key and id-prefixed columns as they were; Save uses this to refresh a copy
	    /// loaded from another group.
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

		/// <summary>
		/// Saves this row and, when replication is on, mirrors it into each group that
		/// IdCommonSavetoOtherGroupNumbers returns for this entity. Copies are prepared before the
		/// main save but saved after it, because a new row's key is only copied onto them once the
		/// main save has run.
		/// </summary>
		public override void Save()
		{
			// The connection name is resolved for this entity, its forced group and the Save
			// action before anything is read or written.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "FtpDownload", "Save");
			// Captured up front so the copy loop at the end still knows whether the row started
			// out new.
			bool orgNew = (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added);
			List<FtpDownload> otherTableFtpDownloads = new List<FtpDownload>();
			if (this.lookForOtherTablesToSave)
			{
				// A row in neither Modified nor Added state, such as one marked deleted, matches
				// neither branch, so no copies are queued for it.
				foreach (int groupNumber in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("FtpDownload", this.forceDatabaseGroup))
				{
					// For an update, the matching row in the other group is loaded by key so the
					// update lands on that row rather than on a new one.
					if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
					{
						FtpDownload commonFtpDownload = new FtpDownload();
						commonFtpDownload.ForceDataBaseGroup(groupNumber);
						// Group 0 is excluded here, so a missing row there is not recreated and
						// that group is skipped.
						if (!commonFtpDownload.LoadByPrimaryKey(this.IdFtpDownload))
						{
							if (groupNumber == 0) continue;
							// Outside group 0 the missing row is rebuilt as a clone carrying this
							// row's key; auto-increment is turned off on the key column so that
							// key is inserted instead of a generated one.
							commonFtpDownload = Clone<FtpDownload>(); commonFtpDownload.IdFtpDownload = this.IdFtpDownload;
							commonFtpDownload.Meta.Columns.FindByColumnName(FtpDownloadMetadata.ColumnNames.IdFtpDownload).IsAutoIncrement = false;
							// Clone returns a fresh entity, so the group is forced on it here;
							// RowState Added then makes its save an insert.
							commonFtpDownload.ForceDataBaseGroup(groupNumber);
							commonFtpDownload.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
						}
						// Stops the copy from replicating again when it is saved.
						commonFtpDownload.lookForOtherTablesToSave = false;
						// Overwrites the copy's non-id columns with this row's current values,
						// whether the copy was loaded or freshly cloned.
						this.Clone(commonFtpDownload);
						otherTableFtpDownloads.Add(commonFtpDownload);
					}
					else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
					{
						// For an insert the copy is a plain clone without a key; its key is filled
						// in after the main save below.
						FtpDownload commonFtpDownload = Clone<FtpDownload>();
						commonFtpDownload.ForceDataBaseGroup(groupNumber);
						commonFtpDownload.lookForOtherTablesToSave = false;
						otherTableFtpDownloads.Add(commonFtpDownload);
					}
				}
			}
			else
			{
				base.Save(); //Still needed to actually save the data.
				return;
			}
			DateTime startLogTime = DateTime.UtcNow;
			#region Log Details
			List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase> ();
			// Changes are read from the original column values, so they are gathered before the
			// main save runs.
			this.LogChanges(changeLogsList);
			#endregion
			SetSearchText();
			base.Save();
			#region Log Details for dirtyColumns
			// Change entries come only from Modified rows, so an insert or an update with no
			// differing column sends nothing here.
			if (changeLogsList.Count > 0)
			{
				DataAccess.DataLog.ProcessLog(changeLogsList);
			}
			#endregion 
			DateTime endLogTime = DateTime.UtcNow;
			// The row count is 1 for a single entity, and the query text is the last query
			// recorded on this entity's Query object.
			LogDatabasePerformance(startLogTime, endLogTime, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);
			foreach (FtpDownload data in otherTableFtpDownloads)
			{
				// For a new row, the key assigned by the main save is copied onto each clone and
				// auto-increment is turned off, so every group stores the same key.
				if (orgNew)
				{
					data.IdFtpDownload = this.IdFtpDownload;
					data.Meta.Columns.FindByColumnName(FtpDownloadMetadata.ColumnNames.IdFtpDownload).IsAutoIncrement = false;
				}
				// Copies are saved one at a time after the main row; if one fails, the main row
				// and any earlier copies are already saved.
				data.Save();
			}
		}
        internal void SetSearchText()
        {
	        if (this.RowState != EntitySpaces.Interfaces.esDataRowState.Added && this.RowState != EntitySpaces.Interfaces.esDataRowState.Modified) return;
	        string searchString = string.Empty;
        }
		/// <summary>
		/// Maps a property name to the .NET type name of its column, e.g. "FtpDownloadStatus" gives
		/// "System.Int32"; any other name, including null, falls to the default and gives an empty
		/// string.
		/// </summary>
		public string GetColumnType(string columnName) 
		{
			switch (columnName)
			{ 
					case FtpDownloadMetadata.PropertyNames.IdFtpDownload: return "System.Int64";
					case FtpDownloadMetadata.PropertyNames.FtpDownloadDate: return "System.DateTime";
					case FtpDownloadMetadata.PropertyNames.IdFileLocation: return "System.Int64";
					case FtpDownloadMetadata.PropertyNames.FtpDownloadStatus: return "System.Int32";
					case FtpDownloadMetadata.PropertyNames.IdFtpServer: return "System.Int64";
					case FtpDownloadMetadata.PropertyNames.IdImportRule: return "System.Int64";
					case FtpDownloadMetadata.PropertyNames.FtpDownloadOriginalFileName: return "System.String";
				default: return "";
			}
		}
        /// <summary>
        /// Appends one entry per changed column to changeLogsList, and only for a Modified row;
        /// IdFtpDownload itself is not compared. Current values come as text from the str accessor
        /// and are compared with Convert.ToString of the original. Both must be non-null, so a
        /// change to or from null is not logged.
        /// </summary>
        internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
        {
        #pragma warning disable 219
	        if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
	        {
				object originalValue = null;
				string currentValue= null;
				string dataType = string.Empty;
				string dataTypeExtraInfo = string.Empty;

				//Log the FtpDownloadDate details
					originalValue = this.GetOriginalColumnValue(FtpDownloadMetadata.PropertyNames.FtpDownloadDate);
					currentValue = this.str.FtpDownloadDate;
					dataType = "System.DateTime";
					dataTypeExtraInfo = string.Empty;

					    if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue) 
						{ 
                        var strOrginalValue = Convert.ToString(originalValue);

                        // For a date, both sides are logged as tick counts so the entry holds
                        // exact values instead of formatted text; the text comparison above still
                        // decides whether anything is logged at all.
                        if (originalValue is DateTime originalValueAsDate)
                        {
                            strOrginalValue = originalValueAsDate.Ticks.ToString();
                            currentValue = FtpDownloadDate.Ticks.ToString();
                        }

					        var enumName = "";
					        var lookupRefFormula = "";
					        var lookupForeignKeyFormula = "";
					        var overrideColumnName = FtpDownloadMetadata.ColumnNames.FtpDownloadDate;
					        string extraInfo = "";

					        AddChangeLog(strOrginalValue, currentValue, overrideColumnName, extraInfo, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, false);
						} 
				//Log the IdFileLocation details
					originalValue = this.GetOriginalColumnValue(FtpDownloadMetadata.PropertyNames.IdFileLocation);
					currentValue = this.str.IdFileLocation;
					dataType = "System.Int64";
					dataTypeExtraInfo = string.Empty;

					    if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue) 
						{ 
                        var strOrginalValue = Convert.ToString(originalValue);

					        var enumName = "";
					        var lookupRefFormula = "";
					        var lookupForeignKeyFormula = "";
					        var overrideColumnName = FtpDownloadMetadata.ColumnNames.IdFileLocation;
					        string extraInfo = "";

					        AddChangeLog(strOrginalValue, currentValue, overrideColumnName, extraInfo, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, false);
						} 
				//Log the FtpDownloadStatus details
					originalValue = this.GetOriginalColumnValue(FtpDownloadMetadata.PropertyNames.FtpDownloadStatus);
					currentValue = this.str.FtpDownloadStatus;
					dataType = "System.Int32";
					dataTypeExtraInfo = string.Empty;

					    if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue) 
						{ 
                        var strOrginalValue = Convert.ToString(originalValue);

					        var enumName = "";
					        var lookupRefFormula = "";
					        var lookupForeignKeyFormula = "";
					        var overrideColumnName = FtpDownloadMetadata.ColumnNames.FtpDownloadStatus;
					        string extraInfo = "";

					        AddChangeLog(strOrginalValue, currentValue, overrideColumnName, extraInfo, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, false);
						} 
				//Log the IdFtpServer details
					originalValue = this.GetOriginalColumnValue(FtpDownloadMetadata.PropertyNames.IdFtpServer);
					currentValue = this.str.IdFtpServer;
					dataType = "System.Int64";
					dataTypeExtraInfo = string.Empty;

					    if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue) 
						{ 
                        var strOrginalValue = Convert.ToString(originalValue);

					        var enumName = "";
					        var lookupRefFormula = "";
					        var lookupForeignKeyFormula = "";
					        var overrideColumnName = FtpDownloadMetadata.ColumnNames.IdFtpServer;
					        string extraInfo = "";

					        AddChangeLog(strOrginalValue, currentValue, overrideColumnName, extraInfo, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, false);
						} 
				//Log the IdImportRule details
					originalValue = this.GetOriginalColumnValue(FtpDownloadMetadata.PropertyNames.IdImportRule);
					currentValue = this.str.IdImportRule;
					dataType = "System.Int64";
					dataTypeExtraInfo = string.Empty;

					    if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue) 
						{ 
                        var strOrginalValue = Convert.ToString(originalValue);

					        var enumName = "";
					        var lookupRefFormula = "";
					        var lookupForeignKeyFormula = "";
					        var overrideColumnName = FtpDownloadMetadata.ColumnNames.IdImportRule;
					        string extraInfo = "";

					        AddChangeLog(strOrginalValue, currentValue, overrideColumnName, extraInfo, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, false);
						} 
				//Log the FtpDownloadOriginalFileName details
					originalValue = this.GetOriginalColumnValue(FtpDownloadMetadata.PropertyNames.FtpDownloadOriginalFileName);
					currentValue = this.str.FtpDownloadOriginalFileName;
					dataType = "System.String";
					dataTypeExtraInfo = string.Empty;

					    if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue) 
						{ 
                        var strOrginalValue = Convert.ToString(originalValue);

					        var enumName = "";
					        var lookupRefFormula = "";
					        var lookupForeignKeyFormula = "";
					        var overrideColumnName = FtpDownloadMetadata.ColumnNames.FtpDownloadOriginalFileName;
					        string extraInfo = "";

					        AddChangeLog(strOrginalValue, currentValue, overrideColumnName, extraInfo, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, false);
						} 
	        }
	#pragma warning restore 219
        }

        /// <summary>
        /// Wraps one change as a DataChangeLogger keyed by this row's IdFtpDownload under the
        /// dataset name "FtpDownload" and adds it to the shared list, which Save later hands to
        /// DataLog.ProcessLog in one call.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName,string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula,string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataAccess.DataChangeLogger() { Id = this.IdFtpDownload, DataSetname = "FtpDownload", FieldName = columnName,OldValue = orginalValue, NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange });
        }
        /// <summary>
        /// Records one timing entry for this table, but only when database performance logging is
        /// enabled.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled) return;
                queryStr = queryStr.IfNullOrEmpty(string.Empty);
                DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("FtpDownload", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch	{}
        }
        /// <summary>
        /// Deletes by key without loading the row. The key is set on a blank entity, AcceptChanges
        /// makes it look like an unchanged existing row, and MarkAsDeleted turns the following Save
        /// into a delete. A deleted row queues no copies for other groups.
        /// </summary>
        public static void Delete(long idFtpDownload)
        {
            var ftpdownload = new FtpDownload { IdFtpDownload = idFtpDownload };
            ftpdownload.AcceptChanges();
            ftpdownload.MarkAsDeleted();
            ftpdownload.Save();
        }
        /// <summary>
        /// Same delete by key, but the save runs with the given esSqlAccessType.
        /// </summary>
        public static void Delete(long idFtpDownload, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
        {
            var ftpdownload = new FtpDownload {IdFtpDownload = idFtpDownload};
            ftpdownload.AcceptChanges();
            ftpdownload.MarkAsDeleted();
            ftpdownload.Save(sqlAccessType);
        }

		#endregion Data Save Functions

		#region "Getters for up and downs tables"
		#region UpToFileLocationByIdFileLocation - FK_FtpDownload_FileLocation
		/// <summary>
		/// Loads the FileLocation row that IdFileLocation points to on first read and caches it.
		/// Returns null when lazy loading is disabled or IdFileLocation has no value. Later reads
		/// return the cached object without checking IdFileLocation again.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public FileLocation UpToFileLocationByIdFileLocation
		{
			get
			{
				//return null if you cut the 'loading' and don't want linking = acts like re-load
				if (this.es.IsLazyLoadDisabled)
					return null;

				if (this._UpToFileLocationByIdFileLocation == null)
				{
					if (this.IdFileLocation.HasValue)
					{
						this._UpToFileLocationByIdFileLocation = new FileLocation();
						this._UpToFileLocationByIdFileLocation.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "FtpDownload", "CollLoad");
						this.SetPreSave("UpToFileLocationByIdFileLocation", this._UpToFileLocationByIdFileLocation);
						// Filters on this row's foreign key; the connection name is set on both
						// the entity and its query before Load runs.
						this._UpToFileLocationByIdFileLocation.Query.Where(this._UpToFileLocationByIdFileLocation.Query.IdFileLocation == this.IdFileLocation); //gets the Pk of the other table.
						this._UpToFileLocationByIdFileLocation.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "FtpDownload", "CollLoad");
						this._UpToFileLocationByIdFileLocation.Query.Load(); //do the query
						
					}
				}
				return this._UpToFileLocationByIdFileLocation;
			}
			// Any earlier SetPreSave registration is removed first. A row then copies its key into
			// IdFileLocation and is registered again, while null clears both the foreign key and
			// the cache.
			set
			{
				this.RemovePreSave("UpToFileLocationByIdFileLocation");
				if (value == null)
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
		

		#region UpToFtpServerByIdFtpServer - FK_FtpDownload_FtpServer
		/// <summary>
		/// Same lazy, cached load for the FtpServer row behind IdFtpServer, returning null when
		/// lazy loading is off or the key has no value.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public FtpServer UpToFtpServerByIdFtpServer
		{
			get
			{
				//return null if you cut the 'loading' and don't want linking = acts like re-load
				if (this.es.IsLazyLoadDisabled)
					return null;

				if (this._UpToFtpServerByIdFtpServer == null)
				{
					if (this.IdFtpServer.HasValue)
					{
						this._UpToFtpServerByIdFtpServer = new FtpServer();
						this._UpToFtpServerByIdFtpServer.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "FtpDownload", "CollLoad");
						this.SetPreSave("UpToFtpServerByIdFtpServer", this._UpToFtpServerByIdFtpServer);
						this._UpToFtpServerByIdFtpServer.Query.Where(this._UpToFtpServerByIdFtpServer.Query.IdFtpServer == this.IdFtpServer); //gets the Pk of the other table.
						this._UpToFtpServerByIdFtpServer.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "FtpDownload", "CollLoad");
						this._UpToFtpServerByIdFtpServer.Query.Load(); //do the query
						
					}
				}
				return this._UpToFtpServerByIdFtpServer;
			}
			// Assigning a row copies its IdFtpServer into this row and registers it; assigning
			// null clears the foreign key and the cache.
			set
			{
				this.RemovePreSave("UpToFtpServerByIdFtpServer");
				if (value == null)
				{
					this.IdFtpServer = null;
					this._UpToFtpServerByIdFtpServer = null;
				}
				else
				{
					this.IdFtpServer = value.IdFtpServer;
					this._UpToFtpServerByIdFtpServer = value;
					this.SetPreSave("UpToFtpServerByIdFtpServer", this._UpToFtpServerByIdFtpServer);
				}

			}
		}
		#endregion
		

		#region UpToImportRuleByIdImportRule - FK_FtpDownload_ImportRule
		/// <summary>
		/// Same lazy, cached load for the ImportRule row behind IdImportRule, returning null when
		/// lazy loading is off or the key has no value.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public ImportRule UpToImportRuleByIdImportRule
		{
			get
			{
				//return null if you cut the 'loading' and don't want linking = acts like re-load
				if (this.es.IsLazyLoadDisabled)
					return null;

				if (this._UpToImportRuleByIdImportRule == null)
				{
					if (this.IdImportRule.HasValue)
					{
						this._UpToImportRuleByIdImportRule = new ImportRule();
						this._UpToImportRuleByIdImportRule.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "FtpDownload", "CollLoad");
						this.SetPreSave("UpToImportRuleByIdImportRule", this._UpToImportRuleByIdImportRule);
						this._UpToImportRuleByIdImportRule.Query.Where(this._UpToImportRuleByIdImportRule.Query.IdImportRule == this.IdImportRule); //gets the Pk of the other table.
						this._UpToImportRuleByIdImportRule.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "FtpDownload", "CollLoad");
						this._UpToImportRuleByIdImportRule.Query.Load(); //do the query
						
					}
				}
				return this._UpToImportRuleByIdImportRule;
			}
			// Assigning a row copies its IdImportRule into this row and registers it; assigning
			// null clears the foreign key and the cache.
			set
			{
				this.RemovePreSave("UpToImportRuleByIdImportRule");
				if (value == null)
				{
					this.IdImportRule = null;
					this._UpToImportRuleByIdImportRule = null;
				}
				else
				{
					this.IdImportRule = value.IdImportRule;
					this._UpToImportRuleByIdImportRule = value;
					this.SetPreSave("UpToImportRuleByIdImportRule", this._UpToImportRuleByIdImportRule);
				}

			}
		}
		#endregion
		

		/// <summary>
		/// A relation that was never read or set leaves its foreign-key column untouched, and so
		/// does every relation when this row is deleted.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			// Make it so when a lookup object's PK updates it's value, its saved back to the related foreign key's column
			if (!es.IsDeleted && this._UpToFileLocationByIdFileLocation != null)
			{
        		this.IdFileLocation = this._UpToFileLocationByIdFileLocation.IdFileLocation;
			}
			// Make it so when a lookup object's PK updates it's value, its saved back to the related foreign key's column
			if (!es.IsDeleted && this._UpToFtpServerByIdFtpServer != null)
			{
        		this.IdFtpServer = this._UpToFtpServerByIdFtpServer.IdFtpServer;
			}
			// Make it so when a lookup object's PK updates it's value, its saved back to the related foreign key's column
			if (!es.IsDeleted && this._UpToImportRuleByIdImportRule != null)
			{
        		this.IdImportRule = this._UpToImportRuleByIdImportRule.IdImportRule;
			}
		}	
		#endregion
    }
}
