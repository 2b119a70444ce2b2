/*
 * Entity for one ManifestScanEvent row, which ties a scan event to a manifest with a status, and
 * copies its own writes into other database groups. Save picks a connection for the row's forced
 * group and builds one copy for each extra group that SessionData returns. It then saves this row
 * with change and performance logging, and after that saves the copies with the key and foreign
 * keys taken from the saved row. Copies carry lookForOtherTablesToSave set to false, so their own
 * Save only calls the base save. The two UpTo properties lazily load the parent Manifest and
 * ScanEvent, and ApplyPreSaveKeys writes their keys back into this row.
 */
namespace BusinessObjects
{
    using System;
    using System.Data;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using EntitySpaces.Core;
    using EntitySpaces.Interfaces;
	using EntitySpaces.DynamicQuery;
    using DataAccess;

    /// <summary>
    /// Encapsulates the 'ManifestScanEvent' table
    /// </summary>
	
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("ManifestScanEvent")]
	public class ManifestScanEvent : esManifestScanEvent
	{
		/// <summary>
		/// When true, Save fans the write out to other groups and logs it; the copies Save builds
		/// set it to false, so saving them neither replicates again nor logs.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		public ManifestScanEvent() : base() { }
		

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}
		
		public override esEntity CreateInstance()
		{
			return new ManifestScanEvent();
		}
			
		/// <summary>
		/// Copies every current column whose name does not begin with "id" in any letter case. For
		/// example, ManifestScanEventStatus is copied, while IdManifestScanEvent, IdScanEvent and
		/// IdManifest are left unset for the caller to fill.
		/// </summary>
		public override T Clone<T>()
		{
			var clone = new T();
			var colList = base.GetCurrentListOfColumns();
			
			foreach (var item in colList)
			{
				if (!item.ToLower().StartsWith("id"))
				{
					var val = this.GetColumn(item);
					clone.SetColumn(item, val);
				}
			}
			return clone;
		}
		
		/// <summary>
		/// Same column filter as Clone&lt;T&gt;, but it writes into an existing entity, overwriting
		/// that entity's non-key values with this row's values.
		/// </summary>
		public void Clone(esEntity entity)
		{
			var colList = base.GetCurrentListOfColumns();
			
			foreach (var item in colList)
			{
				if (!item.ToLower().StartsWith("id"))
				{
					var val = this.GetColumn(item);
					entity.SetColumn(item, val);
				}
			}
		}
		
		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ManifestScanEvent", "Save");
			// The insert state is captured before base.Save, because the copies are finished only
			// after this row has been saved.
			bool wasNew = this.RowState == EntitySpaces.Interfaces.esDataRowState.Added;
			var entities = new List<ManifestScanEvent>();
			
			if (lookForOtherTablesToSave)
			{
				// Group numbers to copy into, chosen from the table name and this row's forced
				// group.
				var savetoGroups = SessionData.IfCommonSavetoOtherGroupNumbers("ManifestScanEvent", this.forceDatabaseGroup);
				
				// Only Modified and Added rows produce copies; for a deleted row the loop adds
				// nothing, and only this row's own save runs below.
				foreach (int num in savetoGroups)
				{
					// For an update, the copy is loaded by key from the target group. If it is
					// missing there and the group is not 0, it is inserted with this key and
					// auto-increment turned off; group 0 then gets no copy.
					if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
					{
						var newRecord = new ManifestScanEvent();
						newRecord.ForceDataBaseGroup(num);
						
						if (!newRecord.LoadByPrimaryKey(this.IdManifestScanEvent))
						{
							if (num == 0) continue;
							newRecord = this.Clone<ManifestScanEvent>();
							newRecord.IdManifestScanEvent = this.IdManifestScanEvent;
							newRecord.Meta.Columns.FindByColumnName("IdManifestScanEvent").IsAutoIncrement = false;
							newRecord.ForceDataBaseGroup(num);
							newRecord.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
						}

						newRecord.lookForOtherTablesToSave = false;
						// Whether loaded or freshly cloned, the copy now receives this row's
						// current non-key values.
						this.Clone(newRecord);
						entities.Add(newRecord);
					}
					else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
					{
						// A new row's copy starts without key or foreign keys; they are filled in
						// after this row is saved.
						var newRecord = this.Clone<ManifestScanEvent>();
						newRecord.ForceDataBaseGroup(num);
						newRecord.lookForOtherTablesToSave = false;
						entities.Add(newRecord);
					}
				}
			}
			else
			{
				// This is the path for copies: a plain save with no replication, change log or
				// performance log.
				base.Save();
				return;
			}
			
			// The timed span covers change collection, the save and log dispatch, but not the
			// saving of copies.
			var startQuery = DateTime.UtcNow;
			var changeLogs = new List<LoggingBase>();
			// Changes are gathered before base.Save, while RowState and the original values still
			// describe the pending update.
			this.LogChanges(changeLogs);
			this.SetSearchText();
			base.Save();

			if (changeLogs.Count > 0)
			{
				DataLog.ProcessLog(changeLogs);
			}

			var endQuery = DateTime.UtcNow;
			LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);

			foreach (var item in entities)
			{
				if(wasNew)
				{
				// An inserted row's key exists only after base.Save. If the database assigns 42,
				// each copy is inserted with IdManifestScanEvent 42 and auto-increment off, so
				// every group holds the same key.
				item.IdManifestScanEvent = this.IdManifestScanEvent;
				item.Meta.Columns.FindByColumnName("IdManifestScanEvent").IsAutoIncrement = false;
				}
				
				// The foreign keys are set here because Clone skipped every column that starts
				// with "id".
				item.IdScanEvent = this.IdScanEvent;
				item.IdManifest = this.IdManifest;
				item.Save();
			}
		}
		
	#region Search Text

		internal void SetSearchText()
		{ 			if (this.RowState != EntitySpaces.Interfaces.esDataRowState.Added && this.RowState != EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				return;
			}

			var searchText = string.Empty;
		}	

		#endregion
	
	#region EntityData Properties

        /// <summary>
        /// Maps a column name to its .NET type name by exact, case-sensitive match; an unknown name
        /// returns an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
			
				case "IdManifestScanEvent":
					return "System.Int64";
			
				case "IdScanEvent":
					return "System.Int64";
			
				case "IdManifest":
					return "System.Int64";
			
				case "ManifestScanEventStatus":
					return "System.Int32";
			
                default:
                    return "";
            }
        }
		
	#endregion

	#region Changelogging and Auditing

		/// <summary>
		/// Only Modified rows are examined, and the key column is not compared. An entry is added
		/// only when both the original and the current value are non-null and their text differs.
		/// For example, a status changing from 1 to 2 logs "1" and "2", but a change from or to
		/// null logs nothing.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				object originalVal = null;
				string newVal = null;
				string dataType = string.Empty;
				string dataTypeExtraInfo = string.Empty;

				originalVal = this.GetOriginalColumnValue("IdScanEvent");
				newVal = this.str.IdScanEvent;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;

				if(originalVal != null && newVal != null && Convert.ToString(originalVal) != newVal)
				{
		     		this.AddChangeLog(Convert.ToString(originalVal), newVal, "IdScanEvent", string.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}

				originalVal = this.GetOriginalColumnValue("IdManifest");
				newVal = this.str.IdManifest;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;

				if(originalVal != null && newVal != null && Convert.ToString(originalVal) != newVal)
				{
		     		this.AddChangeLog(Convert.ToString(originalVal), newVal, "IdManifest", string.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}

				originalVal = this.GetOriginalColumnValue("ManifestScanEventStatus");
				newVal = this.str.ManifestScanEventStatus;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;

				if(originalVal != null && newVal != null && Convert.ToString(originalVal) != newVal)
				{
		     		this.AddChangeLog(Convert.ToString(originalVal), newVal, "ManifestScanEventStatus", string.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
			}
		}

		/// <summary>
		/// Adds one change record to the list, tagged with this row's IdManifestScanEvent and the
		/// table name.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
		{
	     	changeLogsList.Add(new DataAccess.DataChangeLogger()
			{
				 Id = this.IdManifestScanEvent,
				 DataSetname = "ManifestScanEvent",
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
        /// Returns at once when performance logging is off; any exception in building or sending
        /// the entry is swallowed, so logging cannot make a save fail.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				if (!DataLog.LogDatabasePerformanceLoggerEnabled)
				{
					return;
				}

				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				var newLogEntry = new DataAccess.DatabasePerformanceLogger("ManifestScanEvent", startQuery, endQuery, queryStr, rowCount, queryType);
				DataLog.ProcessLog(newLogEntry);
			}
			catch
			{
			}
		}
    #endregion
		
		#region Static Quick Access Methods

		/// <summary>
		/// Deletes by key without loading the row first: AcceptChanges marks the key-only object as
		/// existing, so MarkAsDeleted followed by Save issues a delete. Because the row is Deleted,
		/// the Save override creates no copies in other groups.
		/// </summary>
		public static void Delete(System.Int64 idManifestScanEvent)
		{ 
			var obj = new ManifestScanEvent();
		    obj.IdManifestScanEvent = idManifestScanEvent;
		    obj.AcceptChanges(); 
		    obj.MarkAsDeleted(); 
		    obj.Save();
		}

		public static void Delete(System.Int64 idManifestScanEvent, esSqlAccessType sqlAccessType)
		{ 
			var obj = new ManifestScanEvent();
		    obj.IdManifestScanEvent = idManifestScanEvent;
		    obj.AcceptChanges(); 
		    obj.MarkAsDeleted(); 
		    obj.Save(sqlAccessType);
		}
		#endregion

		#region Foreign Key Table Properties
		
		/// <summary>
		/// Loads the parent Manifest once, on first read, when lazy loading is enabled and
		/// IdManifest is set. The parent is read over this row's group connection, cached, and
		/// registered with SetPreSave; later reads return the cached object even if IdManifest
		/// changes.
		/// </summary>
		[XmlIgnore]
		public Manifest UpToManifestByIdManifest
		{
		    get
		    {
				if(this.es.IsLazyLoadDisabled) return null;

				if (this._UpToManifestByIdManifest == null && IdManifest != null)
				{
					this._UpToManifestByIdManifest = new Manifest();
					this._UpToManifestByIdManifest.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ManifestScanEvent", "CollLoad");
					this.SetPreSave("UpToManifestByIdManifest", this._UpToManifestByIdManifest);
					this._UpToManifestByIdManifest.Query.Where(this._UpToManifestByIdManifest.Query.IdManifest == this.IdManifest);
					this._UpToManifestByIdManifest.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ManifestScanEvent", "CollLoad");
					this._UpToManifestByIdManifest.Query.Load();
				}
									
				return this._UpToManifestByIdManifest;
			}
			
		    set 
		    {
				// The old registration is dropped first, so only the newly assigned parent is
				// tracked.
				this.RemovePreSave("UpToManifestByIdManifest");
				
				if(value == null)
				{
					// Assigning null clears both the foreign key and the cached parent.
					this.IdManifest = null;
					this._UpToManifestByIdManifest = null;
				}
				else
				{
					this.IdManifest = value.IdManifest;
					this._UpToManifestByIdManifest = value;
					this.SetPreSave("UpToManifestByIdManifest", this._UpToManifestByIdManifest);
				}
			}
		}
		/// <summary>
		/// Lazily loads and caches the parent ScanEvent in the same way as
		/// UpToManifestByIdManifest, keyed by IdScanEvent.
		/// </summary>
		[XmlIgnore]
		public ScanEvent UpToScanEventByIdScanEvent
		{
		    get
		    {
				if(this.es.IsLazyLoadDisabled) return null;

				if (this._UpToScanEventByIdScanEvent == null && IdScanEvent != null)
				{
					this._UpToScanEventByIdScanEvent = new ScanEvent();
					this._UpToScanEventByIdScanEvent.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ManifestScanEvent", "CollLoad");
					this.SetPreSave("UpToScanEventByIdScanEvent", this._UpToScanEventByIdScanEvent);
					this._UpToScanEventByIdScanEvent.Query.Where(this._UpToScanEventByIdScanEvent.Query.IdScanEvent == this.IdScanEvent);
					this._UpToScanEventByIdScanEvent.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ManifestScanEvent", "CollLoad");
					this._UpToScanEventByIdScanEvent.Query.Load();
				}
									
				return this._UpToScanEventByIdScanEvent;
			}
			
		    set 
		    {
				this.RemovePreSave("UpToScanEventByIdScanEvent");
				
				if(value == null)
				{
					this.IdScanEvent = null;
					this._UpToScanEventByIdScanEvent = null;
				}
				else
				{
					this.IdScanEvent = value.IdScanEvent;
					this._UpToScanEventByIdScanEvent = value;
					this.SetPreSave("UpToScanEventByIdScanEvent", this._UpToScanEventByIdScanEvent);
				}
			}
		}
		#endregion

		/// <summary>
		/// Unless the row is deleted, copies the key of each attached parent object into its
		/// foreign-key column, so a parent whose key was set after it was attached still links
		/// correctly.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if (!this.es.IsDeleted && this._UpToManifestByIdManifest != null)
			{
				this.IdManifest = this._UpToManifestByIdManifest.IdManifest;
			}
			if (!this.es.IsDeleted && this._UpToScanEventByIdScanEvent != null)
			{
				this.IdScanEvent = this._UpToScanEventByIdScanEvent.IdScanEvent;
			}
		}
	}
}
