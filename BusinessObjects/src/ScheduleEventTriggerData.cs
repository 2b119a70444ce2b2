/*
 * Saves one schedule-event-trigger-data row and, when configured, mirrors each insert or update
 * into other database groups. Save first gathers a copy for each extra group number that
 * SessionData returns. It then logs changed columns, saves this row and records timing, and
 * finally saves the copies with this row's keys. Copies have lookForOtherTablesToSave set to
 * false, so their own Save goes straight to the base save without logging or further copying. The
 * two parent properties lazily load a ScheduleEvent or ScheduleEventTrigger and register it for
 * pre-save, and ApplyPreSaveKeys copies the parents' keys back into the foreign key columns.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Security.Cryptography;

using System.Runtime.CompilerServices;
using std = global::System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;


namespace BusinessObjects
{
    [Serializable]
	[DebuggerDisplay("Data = {Debug}")]
    [XmlType("ScheduleEventTriggerData")]
    public class ScheduleEventTriggerData : esScheduleEventTriggerData
    {
        /// <summary>
        /// Gates the cross-group mirroring and logging in Save; it is set false on copies so that
        /// saving a copy does not start another round of copies.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

		public ScheduleEventTriggerData()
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


		public override esEntity CreateInstance()
		{
			return new ScheduleEventTriggerData();
		}
		
        /// <summary>
        /// Copies every column whose lowercased name does not begin with "id" into a new T. Keys
        /// and foreign keys such as IdScheduleEventTriggerData and IdClient stay unset, while
        /// ScheduleEventTable and ScheduleEventFkId are copied. T needs a public parameterless
        /// constructor for Activator.
        /// </summary>
        public override T Clone<T>()
        {
            T clone = std::Activator.CreateInstance<T>();
            foreach (string colName in this.GetCurrentListOfColumns())
            {
                if (!colName.ToLower().StartsWith("id"))
                {
                    object o = this.GetColumn(colName);
                    clone.SetColumn(colName, o);
                }                
            }
            return clone;
        }

        /// <summary>
        /// Same filtered column copy as the generic Clone, but into an existing entity, so the
        /// target keeps its own key and foreign key values.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (string colName in this.GetCurrentListOfColumns())
            {
                if (!colName.ToLower().StartsWith("id"))
                {
                    object o = this.GetColumn(colName);
                    entity.SetColumn(colName, o);
                }
            }
        }

        public override void Save()
        {
            // The connection name is resolved for this entity's forced database group before
            // anything is saved.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ScheduleEventTriggerData", "Save");

            // Captured before base.Save, which moves the row out of the Added state; the final
            // loop needs it to know whether to hand the new key to the copies.
            bool isAdded = RowState == esDataRowState.Added;
            List<ScheduleEventTriggerData> columnsUpdatedLinkedObj = new List<ScheduleEventTriggerData>();
            if (lookForOtherTablesToSave)
            {
                // Each number returned is another database group that should receive a copy of
                // this row. An empty list means no copies, but this row is still saved with
                // logging.
                List<int> ifCommonSavetoOtherTableList = SessionData.IfCommonSavetoOtherGroupNumbers("ScheduleEventTriggerData", this.forceDatabaseGroup);
                foreach (var additionalInsertNumber in ifCommonSavetoOtherTableList)
                {
                    // For an update, the copy in the other group is loaded by this row's key and
                    // refreshed. Rows in any other state, such as Deleted, get no copy.
                    if (RowState == esDataRowState.Modified)
                    {
                        // Check to see if exists in this AdditionalInsertData Container
                        ScheduleEventTriggerData lookforExisting = new ScheduleEventTriggerData();
                        lookforExisting.ForceDataBaseGroup(additionalInsertNumber);
                        bool result = lookforExisting.LoadByPrimaryKey(this.IdScheduleEventTriggerData);
                        // Group 0 is never given a new row here; if the load fails there, no
                        // copy is saved for it.
                        if (!result)
                        {
                            if (additionalInsertNumber == 0) continue;
                            // When the other group lacks the row, a new row is built from the
                            // clone with the same key and auto-increment switched off, so it is
                            // inserted under this row's id. Example: updating id 15 with groups 0
                            // and 2, where neither holds it, inserts id 15 only into group 2.
                            lookforExisting = this.Clone<ScheduleEventTriggerData>();
                            lookforExisting.IdScheduleEventTriggerData = this.IdScheduleEventTriggerData;
                            lookforExisting.Meta.Columns.FindByColumnName("IdScheduleEventTriggerData").IsAutoIncrement = false;   // Don't Override the main Id
                            lookforExisting.ForceDataBaseGroup(additionalInsertNumber);
                            lookforExisting.RowState = esDataRowState.Added;
                        }
                        lookforExisting.lookForOtherTablesToSave = false;
                        // Runs for loaded and newly built copies alike, so each copy takes the
                        // current non-key values.
                        this.Clone(lookforExisting); // Copy over Data To One to be Saved
                        columnsUpdatedLinkedObj.Add(lookforExisting);
                    }
                    else if (RowState == esDataRowState.Added)
                    {
                        // For an insert the clone has no key yet; it receives the generated id
                        // after base.Save below.
                        ScheduleEventTriggerData lookforExisting = this.Clone<ScheduleEventTriggerData>();
                        lookforExisting.ForceDataBaseGroup(additionalInsertNumber);
                        lookforExisting.lookForOtherTablesToSave = false;
                        columnsUpdatedLinkedObj.Add(lookforExisting);
                    }
                }
            }
            else
            {
                // Copies, and any entity with mirroring turned off, skip change and performance
                // logging and save directly.
                base.Save();
                return;
            }

            // End of New Stuff

            DateTime startLogTime = DateTime.UtcNow;
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            // Changes are gathered before base.Save so the original column values can still be
            // compared with the pending ones.
            LogChanges(changeLogsList);
            SetSearchText();
            base.Save();

            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }
            DateTime endLogTime = DateTime.UtcNow;
            // Timing spans change collection and the base save, and the row count reported is 1.
            LogDatabasePerformance(startLogTime, endLogTime, QueryTypes.Save, 1, ((esDynamicQuerySerializable)Query).es.LastQuery);

            // New Stuff
            foreach (var obj in columnsUpdatedLinkedObj)
            {
                if (isAdded)
                {
                    // For a new row the database-generated key is known only now, so each copy
                    // takes it, with auto-increment off so the copy is inserted under that same
                    // id.
                    obj.IdScheduleEventTriggerData = this.IdScheduleEventTriggerData;
                    obj.Meta.Columns.FindByColumnName("IdScheduleEventTriggerData").IsAutoIncrement = false;   // Don't Override the main Id
                }
                // Clone skips the foreign keys, so they are copied here, after base.Save has
                // applied any pre-save parent key.
                obj.IdScheduleEventTrigger = this.IdScheduleEventTrigger;
                obj.IdScheduleEvent = this.IdScheduleEvent;
                obj.IdClient = this.IdClient;
                // This Save goes straight to base.Save because the copy's lookForOtherTablesToSave
                // is false.
                obj.Save();
            }
            // New Stuff End
        }

        internal void SetSearchText()
        {
            if (this.RowState == esDataRowState.Added || this.RowState == esDataRowState.Modified)
            {
            }
        }

        /// <summary>
        /// Maps a column name to the name of its CLR type; names not listed fall to the default
        /// case.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case "IdScheduleEventTriggerData": return "System.Int64";
                case "IdScheduleEventTrigger": return "System.Int64";
                case "ScheduleEventTable": return "System.Int32";
                case "ScheduleEventFkId": return "System.Int64";
                case "IdScheduleEvent": return "System.Int64";
                case "IdClient": return "System.Int64";
                default: return "";
            }
        }

        /// <summary>
        /// Only a Modified row is compared. For each of the five non-key columns, the original
        /// value is converted to a string and matched against the current string value read through
        /// str, and a change entry is added when they differ. When either side is null nothing is
        /// logged, so setting a column to or from null leaves no entry.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
                object orginal = null;
                string current;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;
                orginal = this.GetOriginalColumnValue("IdScheduleEventTrigger");
                current = str.IdScheduleEventTrigger;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginal != null && current != null)
                {
                    if (Convert.ToString(orginal) != current)
                    {
                        string orginalValue = Convert.ToString(orginal);
                        bool hiddenDataChange = false;
                        string enumName = "";
                        string lookupRefFormula = "";
                        string lookupForeignKeyFormula = "";
                        string columnName = "IdScheduleEventTrigger";
                        string overrideColumnName = "";
                        AddChangeLog(orginalValue, current, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
                    }
                }
                orginal = this.GetOriginalColumnValue("ScheduleEventTable");
                current = str.ScheduleEventTable;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (orginal != null && current != null)
                {
                    if (Convert.ToString(orginal) != current)
                    {
                        string orginalValue = Convert.ToString(orginal);
                        bool hiddenDataChange = false;
                        string enumName = "";
                        string lookupRefFormula = "";
                        string lookupForeignKeyFormula = "";
                        string columnName = "ScheduleEventTable";
                        string overrideColumnName = "";
                        AddChangeLog(orginalValue, current, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
                    }
                }
                orginal = this.GetOriginalColumnValue("ScheduleEventFkId");
                current = str.ScheduleEventFkId;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginal != null && current != null)
                {
                    if (Convert.ToString(orginal) != current)
                    {
                        string orginalValue = Convert.ToString(orginal);
                        bool hiddenDataChange = false;
                        string enumName = "";
                        string lookupRefFormula = "";
                        string lookupForeignKeyFormula = "";
                        string columnName = "ScheduleEventFkId";
                        string overrideColumnName = "";
                        AddChangeLog(orginalValue, current, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
                    }
                }
                orginal = this.GetOriginalColumnValue("IdScheduleEvent");
                current = str.IdScheduleEvent;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginal != null && current != null)
                {
                    if (Convert.ToString(orginal) != current)
                    {
                        string orginalValue = Convert.ToString(orginal);
                        bool hiddenDataChange = false;
                        string enumName = "";
                        string lookupRefFormula = "";
                        string lookupForeignKeyFormula = "";
                        string columnName = "IdScheduleEvent";
                        string overrideColumnName = "";
                        AddChangeLog(orginalValue, current, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
                    }
                }
                orginal = this.GetOriginalColumnValue("IdClient");
                current = str.IdClient;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginal != null && current != null)
                {
                    if (Convert.ToString(orginal) != current)
                    {
                        string orginalValue = Convert.ToString(orginal);
                        bool hiddenDataChange = false;
                        string enumName = "";
                        string lookupRefFormula = "";
                        string lookupForeignKeyFormula = "";
                        string columnName = "IdClient";
                        string overrideColumnName = "";
                        AddChangeLog(orginalValue, current, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
                    }
                }
            }
        }

        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {

            // Each entry is keyed by this row's id and the fixed data set name, so all changes
            // from one save share the same Id.
            changeLogsList.Add(item: new DataChangeLogger
            {
                Id = this.IdScheduleEventTriggerData,
                DataSetname = "ScheduleEventTriggerData",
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
        /// Writes a timing record only when the performance logger is enabled. Any exception is
        /// swallowed, so this logging cannot make a save fail.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled) { return; }
                queryStr = queryStr.IfNullOrEmpty(string.Empty);
                DataLog.ProcessLog(new DatabasePerformanceLogger("ScheduleEventTriggerData", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch { }
        }

        /// <summary>
        /// Deletes by key without loading the row. The new entity gets only the key, AcceptChanges
        /// makes it an existing unchanged row, and MarkAsDeleted then turns the Save, which is the
        /// override above, into a delete.
        /// </summary>
        public static void Delete(long idScheduleEventTriggerData)
        {
            ScheduleEventTriggerData entity = new ScheduleEventTriggerData();
            entity.IdScheduleEventTriggerData = idScheduleEventTriggerData;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }

        /// <summary>
        /// Same delete by key, but calls the Save overload that takes an access type.
        /// </summary>
        public static void Delete(long idScheduleEventTriggerData, esSqlAccessType sqlAccessType)
        {
            ScheduleEventTriggerData entity = new ScheduleEventTriggerData();
            entity.IdScheduleEventTriggerData = idScheduleEventTriggerData;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }
	
		#region Relationship Loaded Properties
		/// <summary>
		/// Not serialized to XML. The getter returns null when lazy loading is off; otherwise it
		/// loads the parent once, on first read, and only when IdScheduleEvent has a value, then
		/// caches it.
		/// </summary>
		[XmlIgnore]
		public ScheduleEvent UpToScheduleEventByIdScheduleEvent
		{
			get
			{		
				if (this.es.IsLazyLoadDisabled) return null;
				
				if(_UpToScheduleEventByIdScheduleEvent == null)
				{
					if(this.IdScheduleEvent.HasValue)
					{
						_UpToScheduleEventByIdScheduleEvent = new ScheduleEvent();
						_UpToScheduleEventByIdScheduleEvent.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ScheduleEventTriggerData", "CollLoad");
						// Registering the parent lets ApplyPreSaveKeys copy its key back into
						// IdScheduleEvent on save.
						this.SetPreSave("UpToScheduleEventByIdScheduleEvent", _UpToScheduleEventByIdScheduleEvent);
						_UpToScheduleEventByIdScheduleEvent.Query.Where(_UpToScheduleEventByIdScheduleEvent.Query.IdScheduleEvent == this.IdScheduleEvent);
						// Both the parent entity and its query use this row's group, so the parent
						// is read from the same group as the child.
						_UpToScheduleEventByIdScheduleEvent.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ScheduleEventTriggerData", "CollLoad");
						_UpToScheduleEventByIdScheduleEvent.Query.Load();
					}
				}

				return _UpToScheduleEventByIdScheduleEvent;
			}
			
			set
			{
				// Setting replaces any earlier registration. Null clears both the foreign key and
				// the cached parent; otherwise the foreign key takes the parent's current
				// IdScheduleEvent and the parent is registered again.
				this.RemovePreSave("UpToScheduleEventByIdScheduleEvent");
				

				if(value == null)
				{
					this.IdScheduleEvent = null;
					_UpToScheduleEventByIdScheduleEvent = null;
				}
				else
				{
					this.IdScheduleEvent = value.IdScheduleEvent;
					_UpToScheduleEventByIdScheduleEvent = value;
					this.SetPreSave("UpToScheduleEventByIdScheduleEvent", _UpToScheduleEventByIdScheduleEvent);
				}
				
			}
		}
		#endregion
		
		#region Relationship Loaded Properties
		/// <summary>
		/// Same lazy load and pre-save registration as the ScheduleEvent property, keyed on
		/// IdScheduleEventTrigger; not serialized to XML.
		/// </summary>
		[XmlIgnore]
		public ScheduleEventTrigger UpToScheduleEventTriggerByIdScheduleEventTrigger
		{
			get
			{		
				if (this.es.IsLazyLoadDisabled) return null;
				
				if(_UpToScheduleEventTriggerByIdScheduleEventTrigger == null)
				{
					if(this.IdScheduleEventTrigger.HasValue)
					{
						_UpToScheduleEventTriggerByIdScheduleEventTrigger = new ScheduleEventTrigger();
						_UpToScheduleEventTriggerByIdScheduleEventTrigger.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ScheduleEventTriggerData", "CollLoad");
						this.SetPreSave("UpToScheduleEventTriggerByIdScheduleEventTrigger", _UpToScheduleEventTriggerByIdScheduleEventTrigger);
						_UpToScheduleEventTriggerByIdScheduleEventTrigger.Query.Where(_UpToScheduleEventTriggerByIdScheduleEventTrigger.Query.IdScheduleEventTrigger == this.IdScheduleEventTrigger);
						_UpToScheduleEventTriggerByIdScheduleEventTrigger.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ScheduleEventTriggerData", "CollLoad");
						_UpToScheduleEventTriggerByIdScheduleEventTrigger.Query.Load();
					}
				}

				return _UpToScheduleEventTriggerByIdScheduleEventTrigger;
			}
			
			set
			{
				// Null clears the foreign key and the cached parent; otherwise the key is copied
				// from the parent and the parent is registered for pre-save.
				this.RemovePreSave("UpToScheduleEventTriggerByIdScheduleEventTrigger");
				

				if(value == null)
				{
					this.IdScheduleEventTrigger = null;
					_UpToScheduleEventTriggerByIdScheduleEventTrigger = null;
				}
				else
				{
					this.IdScheduleEventTrigger = value.IdScheduleEventTrigger;
					_UpToScheduleEventTriggerByIdScheduleEventTrigger = value;
					this.SetPreSave("UpToScheduleEventTriggerByIdScheduleEventTrigger", _UpToScheduleEventTriggerByIdScheduleEventTrigger);
				}
				
			}
		}
		#endregion

		/// <summary>
		/// Runs before the save. For a row not being deleted, each cached parent's key overwrites
		/// the matching foreign key, so a parent that was assigned or loaded and then saved first
		/// supplies its new id. Parents never read or assigned leave the foreign keys as they are.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if(!this.es.IsDeleted && _UpToScheduleEventByIdScheduleEvent != null)
			{
				this.IdScheduleEvent = _UpToScheduleEventByIdScheduleEvent.IdScheduleEvent;
			}
			if(!this.es.IsDeleted && _UpToScheduleEventTriggerByIdScheduleEventTrigger != null)
			{
				this.IdScheduleEventTrigger = _UpToScheduleEventTriggerByIdScheduleEventTrigger.IdScheduleEventTrigger;
			}
		}		
    }
}
