/*
 * Extends the CloudPrintJob entity with a custom save that can mirror each insert or update into
 * other database groups, along with change logging, timing logs, column copying, delete helpers
 * and lazily loaded parent records. Save first picks the connection for the entity's forced group
 * and builds one copy for each extra group that SessionData.IfCommonSavetoOtherGroupNumbers
 * returns. It then writes the primary row with change and performance logs, and finally saves each
 * copy with mirroring switched off so the copies do not repeat the process. The parent properties
 * cache a loaded Client, CloudPrinter or FileLocation and register it for pre-save, so
 * ApplyPreSaveKeys can copy the parents' keys into the foreign key columns before a save.
 */
using System;
using System.Data;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;
namespace BusinessObjects
{
	/// <summary>
	/// Entity for one cloud print job row; the inherited forceDatabaseGroup value, set through
	/// ForceDataBaseGroup, is passed into every connection name lookup in this class.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType ("CloudPrintJob")]
	public class CloudPrintJob : esCloudPrintJob
	{

		/// <summary>
		/// Allows the save to also write the record to other database groups
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		
		
        /// <summary>
        /// A parameterless constructor is required because Clone&lt;T&gt; builds copies through
        /// Activator.CreateInstance&lt;T&gt;.
        /// </summary>
        public CloudPrintJob() {}
	
        #region Data
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}
		#endregion
		
		#region Custom Save
        /// <summary>
        /// Factory the framework uses to get a fresh, empty CloudPrintJob instead of the base type.
        /// </summary>
        public override esEntity CreateInstance()
        {
            return new CloudPrintJob();
        }

		/// <summary>
		/// Returns a new T holding this entity's current values for every column except those whose
		/// names start with "id" in any case. The copy therefore has no key and no foreign keys
		/// set.
		/// </summary>
		public override T Clone<T>() 
		{
			T clone = Activator.CreateInstance<T>();
			var columnList = this.GetCurrentListOfColumns();

			foreach (string c in columnList)
			{
				// The test is case-insensitive and checks only a prefix, so IdCloudPrintJob,
				// IdClient, IdFileLocation and IdCloudPrinter are all skipped, while
				// CloudPrintJobCreatedIdUser is copied.
				if (!c.ToLower().StartsWith("id"))
				{
					object originalValue = GetColumn(c);
					((esEntity)(object)clone).SetColumn(c, originalValue);
				}
			}

			return clone;
		}

		/// <summary>
		/// Overwrites the non-"id" columns of an existing entity with this entity's values. The
		/// target keeps its own key and foreign keys, which lets Save refresh a row already loaded
		/// from another group.
		/// </summary>
		public void Clone(esEntity entity)
		{
            var columnList = this.GetCurrentListOfColumns();
            foreach (string c in columnList)
            {
                if (!c.ToLower().StartsWith("id"))
                {
                    object originalValue = this.GetColumn(c);
                    entity.SetColumn(c, originalValue);
                }
            }
        }

		/// <summary>
		/// Saves the row to the current group and mirrors inserts and updates into every extra
		/// group returned for "CloudPrintJob". Copies are prepared before the primary save and
		/// written after it.
		/// </summary>
		public override void Save()
		{
			// Resolves the connection for SQL1 in the forced group before anything touches the
			// database, so the primary save and its logs go to that group.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "CloudPrintJob", "Save");		

			// Captured now because the row stops reporting Added once base.Save has run, and the
			// copies still need to know whether the key came from a new insert.
			var forceInsert = this.RowState == esDataRowState.Added;
			var otherTablesToSave = new List<CloudPrintJob >();
			
			if (this.lookForOtherTablesToSave)
			{
                // These are the extra group numbers this row must also be written to. An empty
                // result leaves otherTablesToSave empty, so only the primary group is saved.
                var dbNumbers = SessionData.IfCommonSavetoOtherGroupNumbers("CloudPrintJob", this.forceDatabaseGroup);

				foreach (var dbNumber in dbNumbers)
				{
					// For an update, each copy is loaded from its group by the same key. A row in
					// any other state, such as Deleted, adds no copy in any group.
					if (this.RowState == esDataRowState.Modified)
					{
                        CloudPrintJob otherTable = new CloudPrintJob ();
						otherTable.ForceDataBaseGroup(dbNumber);
						if (!otherTable.LoadByPrimaryKey(this.IdCloudPrintJob))
						{
							// Example: with groups [0, 3] and a modified row 42 missing from both,
							// group 0 is skipped, while group 3 gets a new row inserted with key
							// 42.
							if (dbNumber == 0)
							{
								continue;
							}
							// The missing row is rebuilt as an insert that carries this row's key
							// explicitly. Auto-increment is turned off so the database accepts
							// that key instead of generating a new one.
							otherTable = this.Clone <CloudPrintJob >();
							
							otherTable.IdCloudPrintJob = this.IdCloudPrintJob;
							otherTable.Meta.Columns.FindByColumnName("IdCloudPrintJob").IsAutoIncrement = false;
							otherTable.ForceDataBaseGroup(dbNumber);
							otherTable.RowState = esDataRowState.Added;
						}
						otherTable.lookForOtherTablesToSave = false;//should the Save continue again on the other table to save?
						// Copies the current non-key values onto the loaded or rebuilt copy. This
						// makes the copy's update match this row's new state.
						this.Clone(otherTable);
						otherTablesToSave.Add(otherTable);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// For an insert, the copy starts without a key, because the key is only
						// known after the primary save below.
						var otherTable = this.Clone<CloudPrintJob>();
						otherTable.ForceDataBaseGroup(dbNumber);
						otherTable.lookForOtherTablesToSave = false;//should the Save continue again on the other table to save?
						otherTablesToSave.Add(otherTable);
					}
				}
			}
			else
			{
				// This path is taken by the copies built above. They save plainly, with no change
				// log and no performance log, and they do not mirror any further.
				base.Save();
				return;//leave now
			}
			
			DateTime startSaveProcedure = DateTime.UtcNow;
			var logList = new List<LoggingBase>();
			// Changes are collected before base.Save, while the row is still Modified and its
			// original column values can still be read.
			LogChanges(logList);

            SetSearchText();

			base.Save();
			
            if (logList.Count > 0)
            {
                DataLog.ProcessLog(logList);
            }

			var endSaveProcedure = DateTime.UtcNow;
			// Logs one row for this save together with the last query text from the query object.
			LogDatabasePerformance(startSaveProcedure, endSaveProcedure, QueryTypes.Save, 1, this.Query.es.LastQuery);

			
			//update other saves
			foreach (var otherTable in otherTablesToSave)
			{
				// A new primary row has just received its key from the database. That key is
				// stamped on each copy with auto-increment disabled, so every group stores the
				// same IdCloudPrintJob.
				if (forceInsert)
				{
					otherTable.IdCloudPrintJob = this.IdCloudPrintJob;
					otherTable.Meta.Columns.FindByColumnName("IdCloudPrintJob").IsAutoIncrement = false;
				}
				
				// Each copy has lookForOtherTablesToSave set to false, so this call takes the
				// plain base.Save path.
				otherTable.Save();
			}
		}

        internal void SetSearchText()
        {
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
			{
				return;
			}

            var searchText = String.Empty;

        }
		#endregion
		
        /// <summary>
        /// Maps a column name to the CLR type name of its value. The match is case-sensitive, and
        /// any unknown name returns an empty string.
        /// </summary>
        public string GetColumnType(string columnName) 
        {
			switch (columnName)
			{
				case "IdCloudPrintJob": return "System.Int64";
				case "IdClient": return "System.Int64";
				case "CloudPrintJobStatus": return "System.Int32";
				case "CloudPrintJobCreatedDate": return "System.DateTime";
				case "CloudPrintJobCreatedIdUser": return "System.Int64";
				case "IdFileLocation": return "System.Int64";
				case "IdCloudPrinter": return "System.Int64";
				case "CloudPrintJobUniqueIdentifier": return "System.String";
				case "CloudPrintJobSettingsDto": return "System.String";
				case "CloudPrintJobNotes": return "System.String";
				case "CloudPrintJobLastStatusCheck": return "System.String";
				case "CloudPrintJobLastStatusCheckTime": return "System.DateTime";
				default: break;
            }

			return "";
        }

        /// <summary>
        /// Adds one DataChangeLogger entry for each non-key column whose stored value differs from
        /// its current value. It does nothing unless the row is Modified, and IdCloudPrintJob and
        /// CloudPrintJobLastStatusCheckTime are not checked.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
				var original = default(object); 
				var current = default(string);
				var dataType = String.Empty;
				var dataTypeExtraInfo = String.Empty;

                // Each block below follows the same pattern: the original value is read from the
                // row's original version, and the current value is taken in string form from str.
                original = this.GetOriginalColumnValue(CloudPrintJobMetadata.ColumnNames.IdClient);
				current = str.IdClient;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				
 
				// A change is logged only when both sides are non-null, so a value changing to or
				// from null produces no entry.
				if (original != null && current != null)
                {
					if (Convert.ToString(original) != current)
					{
						var oldValue = Convert.ToString(original);
						const bool hiddenDataChange = default(bool);
						const string lookupRefFormula = "";
						const string lookupForeignKeyFormula = "";
						const string extraInfo = "";
						const string enumName = "";
						const string columnName = CloudPrintJobMetadata.ColumnNames.IdClient;
						const string overrideColumnName = "";
						AddChangeLog(oldValue, current, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

                original = this.GetOriginalColumnValue(CloudPrintJobMetadata.ColumnNames.CloudPrintJobStatus);
				current = str.CloudPrintJobStatus;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				
 
				if (original != null && current != null)
                {
					if (Convert.ToString(original) != current)
					{
						var oldValue = Convert.ToString(original);
						const bool hiddenDataChange = default(bool);
						const string lookupRefFormula = "";
						const string lookupForeignKeyFormula = "";
						const string extraInfo = "";
						const string enumName = "";
						const string columnName = CloudPrintJobMetadata.ColumnNames.CloudPrintJobStatus;
						const string overrideColumnName = "";
						AddChangeLog(oldValue, current, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

                original = this.GetOriginalColumnValue(CloudPrintJobMetadata.ColumnNames.CloudPrintJobCreatedDate);
				current = str.CloudPrintJobCreatedDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				
 
				if (original != null && current != null)
                {
					if (Convert.ToString(original) != current)
					{
						string oldValue = Convert.ToString(original); 
						// Date changes are logged as tick counts rather than formatted text. For
						// example, a date one tick after DateTime.MinValue logs as "1".
						if (original is DateTime)
						{
							DateTime oldDateTime = ((DateTime)(original));
							oldValue = oldDateTime.Ticks.ToString();
							current = this.CloudPrintJobCreatedDate.Ticks.ToString();
						}
						const bool hiddenDataChange = default(bool);
						const string lookupRefFormula = "";
						const string lookupForeignKeyFormula = "";
						const string extraInfo = "";
						const string enumName = "";
						const string columnName = CloudPrintJobMetadata.ColumnNames.CloudPrintJobCreatedDate;
						const string overrideColumnName = "";
						AddChangeLog(oldValue, current, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

                original = this.GetOriginalColumnValue(CloudPrintJobMetadata.ColumnNames.CloudPrintJobCreatedIdUser);
				current = str.CloudPrintJobCreatedIdUser;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				
 
				if (original != null && current != null)
                {
					if (Convert.ToString(original) != current)
					{
						var oldValue = Convert.ToString(original);
						const bool hiddenDataChange = default(bool);
						const string lookupRefFormula = "";
						const string lookupForeignKeyFormula = "";
						const string extraInfo = "";
						const string enumName = "";
						const string columnName = CloudPrintJobMetadata.ColumnNames.CloudPrintJobCreatedIdUser;
						const string overrideColumnName = "";
						AddChangeLog(oldValue, current, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

                original = this.GetOriginalColumnValue(CloudPrintJobMetadata.ColumnNames.IdFileLocation);
				current = str.IdFileLocation;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				
 
				if (original != null && current != null)
                {
					if (Convert.ToString(original) != current)
					{
						var oldValue = Convert.ToString(original);
						const bool hiddenDataChange = default(bool);
						const string lookupRefFormula = "";
						const string lookupForeignKeyFormula = "";
						const string extraInfo = "";
						const string enumName = "";
						const string columnName = CloudPrintJobMetadata.ColumnNames.IdFileLocation;
						const string overrideColumnName = "";
						AddChangeLog(oldValue, current, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

                original = this.GetOriginalColumnValue(CloudPrintJobMetadata.ColumnNames.IdCloudPrinter);
				current = str.IdCloudPrinter;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				
 
				if (original != null && current != null)
                {
					if (Convert.ToString(original) != current)
					{
						var oldValue = Convert.ToString(original);
						const bool hiddenDataChange = default(bool);
						const string lookupRefFormula = "";
						const string lookupForeignKeyFormula = "";
						const string extraInfo = "";
						const string enumName = "";
						const string columnName = CloudPrintJobMetadata.ColumnNames.IdCloudPrinter;
						const string overrideColumnName = "";
						AddChangeLog(oldValue, current, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

                original = this.GetOriginalColumnValue(CloudPrintJobMetadata.ColumnNames.CloudPrintJobUniqueIdentifier);
				current = str.CloudPrintJobUniqueIdentifier;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				
 
				if (original != null && current != null)
                {
					if (Convert.ToString(original) != current)
					{
						var oldValue = Convert.ToString(original);
						const bool hiddenDataChange = default(bool);
						const string lookupRefFormula = "";
						const string lookupForeignKeyFormula = "";
						const string extraInfo = "";
						const string enumName = "";
						const string columnName = CloudPrintJobMetadata.ColumnNames.CloudPrintJobUniqueIdentifier;
						const string overrideColumnName = "";
						AddChangeLog(oldValue, current, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

                original = this.GetOriginalColumnValue(CloudPrintJobMetadata.ColumnNames.CloudPrintJobSettingsDto);
				current = str.CloudPrintJobSettingsDto;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				
 
				if (original != null && current != null)
                {
					if (Convert.ToString(original) != current)
					{
						var oldValue = Convert.ToString(original);
						const bool hiddenDataChange = default(bool);
						const string lookupRefFormula = "";
						const string lookupForeignKeyFormula = "";
						const string extraInfo = "";
						const string enumName = "";
						const string columnName = CloudPrintJobMetadata.ColumnNames.CloudPrintJobSettingsDto;
						const string overrideColumnName = "";
						AddChangeLog(oldValue, current, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

                original = this.GetOriginalColumnValue(CloudPrintJobMetadata.ColumnNames.CloudPrintJobNotes);
				current = str.CloudPrintJobNotes;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				
 
				if (original != null && current != null)
                {
					if (Convert.ToString(original) != current)
					{
						var oldValue = Convert.ToString(original);
						const bool hiddenDataChange = default(bool);
						const string lookupRefFormula = "";
						const string lookupForeignKeyFormula = "";
						const string extraInfo = "";
						const string enumName = "";
						const string columnName = CloudPrintJobMetadata.ColumnNames.CloudPrintJobNotes;
						const string overrideColumnName = "";
						AddChangeLog(oldValue, current, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}

                original = this.GetOriginalColumnValue(CloudPrintJobMetadata.ColumnNames.CloudPrintJobLastStatusCheck);
				current = str.CloudPrintJobLastStatusCheck;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				
 
				if (original != null && current != null)
                {
					if (Convert.ToString(original) != current)
					{
						var oldValue = Convert.ToString(original);
						const bool hiddenDataChange = default(bool);
						const string lookupRefFormula = "";
						const string lookupForeignKeyFormula = "";
						const string extraInfo = "";
						const string enumName = "";
						const string columnName = CloudPrintJobMetadata.ColumnNames.CloudPrintJobLastStatusCheck;
						const string overrideColumnName = "";
						AddChangeLog(oldValue, current, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
            }
        }

        /// <summary>
        /// Wraps one column change in a DataChangeLogger that carries this row's key and the
        /// dataset name "CloudPrintJob", and appends it to the caller's list for later processing.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataChangeLogger()
            {
                Id = this.IdCloudPrintJob ,
                DataSetname = "CloudPrintJob",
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
            });
		}

		/// <summary>
		/// Sends one timing record for a query on this table when performance logging is enabled.
		/// It is shared with CloudPrintJobCollection, which passes its Count as rowCount.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			// Any exception raised while logging is swallowed, so a logging failure never makes
			// the save itself fail.
			try
			{
				if (!DataLog.LogDatabasePerformanceLoggerEnabled)
				{
					return;
				}

				queryStr = StringExtensions.IfNullOrEmpty(queryStr, string.Empty);
				var list = new DatabasePerformanceLogger("CloudPrintJob", startQuery, endQuery, queryStr, rowCount, queryType);
				DataLog.ProcessLog(list);
			}
			catch
			{
			}
		}
		
		#region ChildConnector Static Method

		/// <summary>
		/// Deletes a row by key without loading it first. The row goes through this class's Save,
		/// and because a Deleted row matches neither mirroring branch, no copy is removed in any
		/// other group.
		/// </summary>
		public static void Delete(long idCloudPrintJob)
		{
			CloudPrintJob obj = new CloudPrintJob();
			obj.IdCloudPrintJob = idCloudPrintJob;
			// Accepting changes after setting only the key turns the row into an existing,
			// unchanged row, so MarkAsDeleted can mark it for a delete by key instead of treating
			// it as an unsaved insert.
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}

		/// <summary>
		/// Does the same as the first overload but calls the Save overload that takes an access
		/// type, which is not the parameterless override defined in this class.
		/// </summary>
		public static void Delete(long idCloudPrintJob, esSqlAccessType sqlAccessType)
		{
			CloudPrintJob obj = new CloudPrintJob();
			obj.IdCloudPrintJob = idCloudPrintJob;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}

		#endregion
				
		#region Parent Properties
	
		/// <summary>
		/// Lazily loads the Client whose IdClient matches this row and caches it. The getter
		/// returns null when lazy loading is disabled or IdClient has no value, and in the second
		/// case it tries again on the next access.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public Client UpToClientByIdClient
		{
			get
			{
				if (this.es.IsLazyLoadDisabled) return null;
				
				if(this._UpToClientByIdClient == null)
				{
					if (this.IdClient.HasValue)
					{
						this._UpToClientByIdClient = new Client();
                        // Both the parent entity and its query are pointed at this row's database
                        // group, so the parent is read from the same group as the print job.
                        this._UpToClientByIdClient.es.Connection.Name = SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "CloudPrintJob", "CollLoad");	
						// Registering the parent for pre-save lets ApplyPreSaveKeys copy its
						// IdClient into this row before a save.
						this.SetPreSave("UpToClientByIdClient", this._UpToClientByIdClient);
						this._UpToClientByIdClient.Query.Where(this._UpToClientByIdClient.Query.IdClient == this.IdClient);
                        this._UpToClientByIdClient.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "CloudPrintJob", "CollLoad");	
						this._UpToClientByIdClient.Query.Load();
					}
				}
				return this._UpToClientByIdClient;
			}
			
            // Setting null clears both the foreign key and the cache. A non-null value copies its
            // key immediately and is registered again so a later key change can still be applied.
            set
			{
				this.RemovePreSave("UpToClientByIdClient");

				if(value == null)
				{
					this.IdClient = null;
					this._UpToClientByIdClient = null;
				}
				else
				{
					this.IdClient = value.IdClient;
					this._UpToClientByIdClient = value;
					this.SetPreSave("UpToClientByIdClient", this._UpToClientByIdClient);
				}

			}
		}
		
		/// <summary>
		/// Works the same way as UpToClientByIdClient, but for the CloudPrinter matched by
		/// IdCloudPrinter.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public CloudPrinter UpToCloudPrinterByIdCloudPrinter
		{
			get
			{
				if (this.es.IsLazyLoadDisabled) return null;
				
				if(this._UpToCloudPrinterByIdCloudPrinter == null)
				{
					if (this.IdCloudPrinter.HasValue)
					{
						this._UpToCloudPrinterByIdCloudPrinter = new CloudPrinter();
                        this._UpToCloudPrinterByIdCloudPrinter.es.Connection.Name = SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "CloudPrintJob", "CollLoad");	
						this.SetPreSave("UpToCloudPrinterByIdCloudPrinter", this._UpToCloudPrinterByIdCloudPrinter);
						this._UpToCloudPrinterByIdCloudPrinter.Query.Where(this._UpToCloudPrinterByIdCloudPrinter.Query.IdCloudPrinter == this.IdCloudPrinter);
                        this._UpToCloudPrinterByIdCloudPrinter.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "CloudPrintJob", "CollLoad");	
						this._UpToCloudPrinterByIdCloudPrinter.Query.Load();
					}
				}
				return this._UpToCloudPrinterByIdCloudPrinter;
			}
			
            set
			{
				this.RemovePreSave("UpToCloudPrinterByIdCloudPrinter");

				if(value == null)
				{
					this.IdCloudPrinter = null;
					this._UpToCloudPrinterByIdCloudPrinter = null;
				}
				else
				{
					this.IdCloudPrinter = value.IdCloudPrinter;
					this._UpToCloudPrinterByIdCloudPrinter = value;
					this.SetPreSave("UpToCloudPrinterByIdCloudPrinter", this._UpToCloudPrinterByIdCloudPrinter);
				}

			}
		}
		
		/// <summary>
		/// Works the same way as UpToClientByIdClient, but for the FileLocation matched by
		/// IdFileLocation.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public FileLocation UpToFileLocationByIdFileLocation
		{
			get
			{
				if (this.es.IsLazyLoadDisabled) return null;
				
				if(this._UpToFileLocationByIdFileLocation == null)
				{
					if (this.IdFileLocation.HasValue)
					{
						this._UpToFileLocationByIdFileLocation = new FileLocation();
                        this._UpToFileLocationByIdFileLocation.es.Connection.Name = SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "CloudPrintJob", "CollLoad");	
						this.SetPreSave("UpToFileLocationByIdFileLocation", this._UpToFileLocationByIdFileLocation);
						this._UpToFileLocationByIdFileLocation.Query.Where(this._UpToFileLocationByIdFileLocation.Query.IdFileLocation == this.IdFileLocation);
                        this._UpToFileLocationByIdFileLocation.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "CloudPrintJob", "CollLoad");	
						this._UpToFileLocationByIdFileLocation.Query.Load();
					}
				}
				return this._UpToFileLocationByIdFileLocation;
			}
			
            set
			{
				this.RemovePreSave("UpToFileLocationByIdFileLocation");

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
		
		#region Child Properties
		#endregion

		/// <summary>
		/// Before a save, copies the key of each cached parent into the matching foreign key
		/// column, which picks up keys that parents were given when they were saved first. Deleted
		/// rows are left unchanged.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if(!this.es.IsDeleted)
			{
				if(this._UpToClientByIdClient != null)
				{
					this.IdClient = this._UpToClientByIdClient.IdClient;
				}
			}
			if(!this.es.IsDeleted)
			{
				if(this._UpToCloudPrinterByIdCloudPrinter != null)
				{
					this.IdCloudPrinter = this._UpToCloudPrinterByIdCloudPrinter.IdCloudPrinter;
				}
			}
			if(!this.es.IsDeleted)
			{
				if(this._UpToFileLocationByIdFileLocation != null)
				{
					this.IdFileLocation = this._UpToFileLocationByIdFileLocation.IdFileLocation;
				}
			}
		}
	}
}
