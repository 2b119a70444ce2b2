/*
 * Persists one schedule event trigger row and mirrors each insert or update into every other
 * database group the session lists for this table, giving the copies the same key as the primary
 * row. Save first builds the copies, then gathers change-log entries, saves the primary row, and
 * finally saves the copies with lookForOtherTablesToSave cleared so they take the plain save path.
 * LogChanges and AddChangeLog turn modified columns into change-log entries, and
 * LogDatabasePerformance records timing. Lazy properties load the child data rows and the parent
 * event, registering them to be saved after or before this row, and ApplyPreSaveKeys and
 * ApplyPostSaveKeys pass keys across those links.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

using EntitySpaces.DynamicQuery;
namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("ScheduleEventTrigger")]
	public class ScheduleEventTrigger : esScheduleEventTrigger
	{
		public ScheduleEventTrigger()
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
            return new ScheduleEventTrigger();
        }
 
        /// <summary>
        /// Builds a fresh entity of type T and copies every currently present column into it except
        /// the primary key, matched case-insensitively, so the copy gets no key from this row
        /// unless the caller sets one. Save uses it to build rows for other database groups.
        /// </summary>
        public override T Clone<T>()
        {
            T ScheduleEventTrigger = new T();
            foreach (string columnName in base.GetCurrentListOfColumns())
            {
                if (!String.Equals(columnName, ScheduleEventTriggerMetadata.ColumnNames.IdScheduleEventTrigger, StringComparison.OrdinalIgnoreCase))
                {
                    object value = GetColumn(columnName);
                    ScheduleEventTrigger.SetColumn(columnName, value);
                }
            }
            return ScheduleEventTrigger;
        }
 
        /// <summary>
        /// Same column copy as the generic Clone, but onto an existing entity: all its non-key
        /// columns are overwritten with this row's values while its key column is left untouched.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (string columnName in base.GetCurrentListOfColumns())
            {
                if (!String.Equals(columnName, ScheduleEventTriggerMetadata.ColumnNames.IdScheduleEventTrigger, StringComparison.OrdinalIgnoreCase))
                {
                    object value = GetColumn(columnName);
                    entity.SetColumn(columnName, value);
                }
            }
        }
				
		/// <summary>
		/// Cache for the child collection; null until the property getter first runs, and reset by
		/// assigning null to the property.
		/// </summary>
		private ScheduleEventTriggerDataCollection _ScheduleEventTriggerDataCollectionByIdScheduleEventTrigger;
		/// <summary>
		/// True for rows a caller saves; Save clears it on each per-group copy so that copy takes
		/// the plain base.Save branch and never spawns copies of its own.
		/// </summary>
		internal	Boolean	lookForOtherTablesToSave = true;

        /// <summary>
        /// Saves this row in its own group and copies inserts and updates to each other group;
        /// deleted or unchanged rows get no copies, so a delete reaches only this row's group. With
        /// lookForOtherTablesToSave false it is a bare base.Save with no change log and no timing
        /// entry.
        /// </summary>
        public override void Save()
        {
            // Picks the named connection for this row's group before anything is loaded or saved.
            base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ScheduleEventTrigger", "Save");

            // Captured up front so the later loop uses the state the row had before base.Save; it
            // decides whether the copies adopt the key generated for this row.
            bool isNewCheck = this.RowState == esDataRowState.Added;
            List<ScheduleEventTrigger> extraSaves = new List<ScheduleEventTrigger>();

            if (lookForOtherTablesToSave)
            {
                // Each number returned is another database group that also stores this table; an
                // empty list means no copies are made.
                foreach (int loop in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ScheduleEventTrigger", this.forceDatabaseGroup))
                {
                    if (this.RowState == esDataRowState.Modified)
                    {
                        // For an update, the row is looked up by key in the other group so that an
                        // existing copy there is updated in place.
                        ScheduleEventTrigger newObj = new ScheduleEventTrigger();
                        newObj.ForceDataBaseGroup(loop);
                        if (!newObj.LoadByPrimaryKey(this.IdScheduleEventTrigger))
                        {
                            // Group 0 is never turned into an insert here; a missing row there
                            // is skipped.
                            if ( loop != 0)
                            {
                                // The row is absent in that group, so a copy is built from this
                                // row and sent as an insert carrying the same key, with
                                // auto-increment switched off so the supplied key value is kept.
                                newObj = this.Clone<ScheduleEventTrigger>();

                                newObj.IdScheduleEventTrigger = this.IdScheduleEventTrigger;

                                newObj.Meta.Columns.FindByColumnName(ScheduleEventTriggerMetadata.ColumnNames.IdScheduleEventTrigger).IsAutoIncrement = false;

                                //need to copy, field level security could have caused the new row to be invalid. Also need to set to add so will update.
                                newObj.ForceDataBaseGroup(loop);
                                newObj.RowState = esDataRowState.Added;
                            }
                            else
                            {
                                continue;
                            }
                        }
                        newObj.lookForOtherTablesToSave = false; // don't want to loop call this.
                        // All columns but the key are copied over the loaded or rebuilt row, so
                        // the copy ends with this row's current values.
                        this.Clone(newObj);
                        extraSaves.Add(newObj);
                    }
                    else
                        if (this.RowState == esDataRowState.Added)
                    {
                            // For an insert the copy is made now, but its key is filled in only
                            // after base.Save has produced this row's key.
                            ScheduleEventTrigger newObj = this.Clone<ScheduleEventTrigger>();

                            newObj.ForceDataBaseGroup(loop);
                        newObj.lookForOtherTablesToSave = false; // don't want to loop call this.
                        extraSaves.Add(newObj);
                    }
                }
            }
            else
            {
                // Path taken by per-group copies and by any caller that cleared the flag.
                base.Save();
                return;// dont want to do common save
            }


			DateTime startQuery = DateTime.UtcNow;
            List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
            // Entries are gathered before base.Save, while the original column values are still
            // held for comparison.
            this.LogChanges(changeLogsList);
            this.SetSearchText();

            base.Save();

            if (changeLogsList.Count > 0)
            {
                // Entries are written only after the save returns, so a save that throws leaves
                // nothing logged.
                DataAccess.DataLog.ProcessLog(changeLogsList);
            }
			DateTime endQuery = DateTime.UtcNow;
			// The timing covers change gathering plus the save itself, with a row count of one and
			// the text held in Query.es.LastQuery.
			LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);

            //process any other saves, if data didn't exist need to change the autoincrement. also change the id to match the
            //first save id. extra save tables must have identical keys to be made.
            if (extraSaves.Count > 0)
            {
                // Each copy's own Save takes the plain branch because its flag is false, so copies
                // are neither change-logged nor copied further.
                foreach (ScheduleEventTrigger extraSave in extraSaves)
                {
                    //was a new add, need to modify autoincrement and change the ID to match the origin
                    if (isNewCheck)
                    {
                        // Example: this row is inserted and given key 42; each copy gets 42 with
                        // auto-increment turned off, so every group holds the row under 42.
                        extraSave.IdScheduleEventTrigger = this.IdScheduleEventTrigger;
                        extraSave.Meta.Columns.FindByColumnName(ScheduleEventTriggerMetadata.ColumnNames.IdScheduleEventTrigger).IsAutoIncrement = false;
                    }
                    // Copied again after base.Save, which may have taken the event key from a
                    // parent saved first.
                    extraSave.IdScheduleEvent = this.IdScheduleEvent;

                    //save the record
                    extraSave.Save();
                }
            }
        }

        internal void SetSearchText()
        {
            if (RowState != esDataRowState.Added && RowState != esDataRowState.Modified)
                return;

            string updateValue = String.Empty;
        }

        /// <summary>
        /// Maps a column name to the .NET type name of its value; the match is exact and
        /// case-sensitive, and any other name gives an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case "IdScheduleEventTrigger": return "System.Int64";
                case "ScheduleEventTriggerCreatedDate": return "System.DateTime";
                case "IdScheduleEvent": return "System.Int64";
                case "ScheduleEventTriggerCount": return "System.Int32";
                case "ScheduleEventErrorNotes": return "System.String";
                default: return "";
            }
        }

        /// <summary>
        /// Only modified rows produce entries. Each of the four non-key columns is compared as
        /// text: the original value through Convert.ToString against the current value's string
        /// form from str. An entry is added only when both sides are non-null and differ, so a
        /// change from or to null adds nothing. Example: count 3 changed to 5 gives an entry with
        /// old "3" and new "5".
        /// </summary>
        internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
        {
            if (RowState == esDataRowState.Modified)
            {
                Object originalValueObject = null;
                String currentValueString = null;
                string dataType = String.Empty;
                string dataExtra = String.Empty;

                //ScheduleEventTriggerCreatedDate
                originalValueObject = GetOriginalColumnValue(ScheduleEventTriggerMetadata.ColumnNames.ScheduleEventTriggerCreatedDate);
                currentValueString = str.ScheduleEventTriggerCreatedDate;
                dataType = "System.DateTime";
                dataExtra = String.Empty;
                if (originalValueObject != null && currentValueString != null)
                {
                    if (Convert.ToString(originalValueObject) != currentValueString)
                    {
                        String originalValueString = Convert.ToString(originalValueObject);
                        // Once a date change is found, both sides are logged as tick counts
                        // instead of formatted text, keeping full precision.
                        if (originalValueObject is DateTime)
                        {
                            DateTime dt = (DateTime)originalValueObject;
                            originalValueString = dt.Ticks.ToString(); ;
                            currentValueString = this.ScheduleEventTriggerCreatedDate.Ticks.ToString();
                        }

                        bool hiddenDataChange = false;
                        string lookupFormula = "";
                        string lookupForeignKeyFormula = "";
                        string enumName = "";
                        string extraInfo = "";
                        string overrideColumnName = "ScheduleEventTriggerCreatedDate";
                        string overrideDataTypeExtraInfo = "";
                        this.AddChangeLog(originalValueString, currentValueString, overrideColumnName, overrideDataTypeExtraInfo, dataType, dataExtra, enumName, lookupFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                    }
                }

                //IdScheduleEvent
                originalValueObject = GetOriginalColumnValue(ScheduleEventTriggerMetadata.ColumnNames.IdScheduleEvent);
                currentValueString = str.IdScheduleEvent;
                dataType = "System.Int64";
                dataExtra = String.Empty;
                if (originalValueObject != null && currentValueString != null)
                {
                    if (Convert.ToString(originalValueObject) != currentValueString)
                    {
                        String originalValueString = Convert.ToString(originalValueObject);

                        bool hiddenDataChange = false;
                        string lookupFormula = "";
                        string lookupForeignKeyFormula = "";
                        string enumName = "";
                        string extraInfo = "";
                        string overrideColumnName = "IdScheduleEvent";
                        string overrideDataTypeExtraInfo = "";
                        this.AddChangeLog(originalValueString, currentValueString, overrideColumnName, overrideDataTypeExtraInfo, dataType, dataExtra, enumName, lookupFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                    }
                }

                //ScheduleEventTriggerCount
                originalValueObject = GetOriginalColumnValue(ScheduleEventTriggerMetadata.ColumnNames.ScheduleEventTriggerCount);
                currentValueString = str.ScheduleEventTriggerCount;
                dataType = "System.Int32";
                dataExtra = String.Empty;
                if (originalValueObject != null && currentValueString != null)
                {
                    if (Convert.ToString(originalValueObject) != currentValueString)
                    {
                        String originalValueString = Convert.ToString(originalValueObject);

                        bool hiddenDataChange = false;
                        string lookupFormula = "";
                        string lookupForeignKeyFormula = "";
                        string enumName = "";
                        string extraInfo = "";
                        string overrideColumnName = "ScheduleEventTriggerCount";
                        string overrideDataTypeExtraInfo = "";
                        this.AddChangeLog(originalValueString, currentValueString, overrideColumnName, overrideDataTypeExtraInfo, dataType, dataExtra, enumName, lookupFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                    }
                }

                //ScheduleEventErrorNotes
                originalValueObject = GetOriginalColumnValue(ScheduleEventTriggerMetadata.ColumnNames.ScheduleEventErrorNotes);
                currentValueString = str.ScheduleEventErrorNotes;
                dataType = "System.String";
                dataExtra = String.Empty;
                if (originalValueObject != null && currentValueString != null)
                {
                    if (Convert.ToString(originalValueObject) != currentValueString)
                    {
                        String originalValueString = Convert.ToString(originalValueObject);

                        bool hiddenDataChange = false;
                        string lookupFormula = "";
                        string lookupForeignKeyFormula = "";
                        string enumName = "";
                        string extraInfo = "";
                        string overrideColumnName = "ScheduleEventErrorNotes";
                        string overrideDataTypeExtraInfo = "";
                        this.AddChangeLog(originalValueString, currentValueString, overrideColumnName, overrideDataTypeExtraInfo, dataType, dataExtra, enumName, lookupFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                    }
                }

            }
        }
        /// <summary>
        /// Appends one entry keyed by this row's key. Arguments map by position: the third becomes
        /// FieldName and the fourth DisplayFieldName, and extraInfo, not dataTypeExtraInfo, fills
        /// DataTypeExtraInfo.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataAccess.DataChangeLogger
            {
                Id = this.IdScheduleEventTrigger,
                DataSetname = "ScheduleEventTrigger",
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

        /// <summary>
        /// Sends one timing entry for this table only when performance logging is switched on,
        /// passing an empty string in place of a null or empty query.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled == false)
                    return;

                queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);
                DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("ScheduleEventTrigger", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
                //disregard the logging if fails for any reason.
            }
        }
		
		#region Delete Methods
				
				
		/// <summary>
		/// Deletes by key without loading the row: AcceptChanges makes the keyed shell look like an
		/// existing unchanged row, so MarkAsDeleted turns it into a delete. Its Save makes no
		/// per-group copies and logs no changes, since the row is neither added nor modified.
		/// </summary>
		public static void Delete(Int64 idScheduleEventTrigger)
		{
			ScheduleEventTrigger entity = new ScheduleEventTrigger();
			entity.IdScheduleEventTrigger = idScheduleEventTrigger;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}
	
		/// <summary>
		/// Same keyed delete, but saved through the Save overload that takes an access type.
		/// </summary>
		public static void Delete(Int64 idScheduleEventTrigger,esSqlAccessType sqlAccessType)
		{
			ScheduleEventTrigger entity = new ScheduleEventTrigger();
			entity.IdScheduleEventTrigger = idScheduleEventTrigger;
			entity.AcceptChanges();
			entity.MarkAsDeleted();		
			entity.Save(sqlAccessType);
		}
		#endregion
#region Collections  - Zero To Many

		/// <summary>
		/// Describes how to prefetch the child data rows: the children's IdScheduleEventTrigger
		/// column is matched to this table's key, a single-column key.
		/// </summary>
		static public esPrefetchMap Prefetch_ScheduleEventTriggerDataCollectionByIdScheduleEventTrigger
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
                map.PrefetchDelegate = new esPrefetchDelegate(ScheduleEventTriggerDataCollectionByIdScheduleEventTrigger_Delegate);
				map.PropertyName = "ScheduleEventTriggerDataCollectionByIdScheduleEventTrigger";
				map.MyColumnName = ScheduleEventTriggerDataMetadata.ColumnNames.IdScheduleEventTrigger;
				map.ParentColumnName = ScheduleEventTriggerMetadata.ColumnNames.IdScheduleEventTrigger;
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		/// <summary>
		/// Joins the child query, or the one passed in as data.You, to a new query over this table
		/// on the key. The first query becomes data.Root, and the parent query is left in data.You
		/// so a deeper prefetch level can join onto it.
		/// </summary>
		static private void ScheduleEventTriggerDataCollectionByIdScheduleEventTrigger_Delegate(esPrefetchParameters data)
		{
			ScheduleEventTriggerQuery parent = new ScheduleEventTriggerQuery(data.NextAlias());
			ScheduleEventTriggerDataQuery me = data.You != null ? data.You as ScheduleEventTriggerDataQuery : new ScheduleEventTriggerDataQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}
			
			data.Root.InnerJoin(parent).On(parent.IdScheduleEventTrigger == me.IdScheduleEventTrigger);
			data.You = parent;
		}
		
		/// <summary>
		/// Loads the child rows on first read and caches them. They are registered for post-save,
		/// so the children are saved after this row and can take its key. When the key is null or
		/// lazy loading is off, the collection stays empty. The key goes into fks so rows added
		/// later are linked to this parent.
		/// </summary>
		[XmlIgnore]
		public ScheduleEventTriggerDataCollection ScheduleEventTriggerDataCollectionByIdScheduleEventTrigger
		{
            get
            {
                if (_ScheduleEventTriggerDataCollectionByIdScheduleEventTrigger == null)
                {
                    _ScheduleEventTriggerDataCollectionByIdScheduleEventTrigger = new ScheduleEventTriggerDataCollection();
                    _ScheduleEventTriggerDataCollectionByIdScheduleEventTrigger.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ScheduleEventTrigger", "CollLoad");
                    this.SetPostSave("ScheduleEventTriggerDataCollectionByIdScheduleEventTrigger", _ScheduleEventTriggerDataCollectionByIdScheduleEventTrigger);

                    if (this.IdScheduleEventTrigger != null)
                    {
                        _ScheduleEventTriggerDataCollectionByIdScheduleEventTrigger.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ScheduleEventTrigger", "CollLoad");
                        if (!this.es.IsLazyLoadDisabled)
                        {
                            _ScheduleEventTriggerDataCollectionByIdScheduleEventTrigger.Query.Where(_ScheduleEventTriggerDataCollectionByIdScheduleEventTrigger.Query.IdScheduleEventTrigger == this.IdScheduleEventTrigger);
                            _ScheduleEventTriggerDataCollectionByIdScheduleEventTrigger.Query.Load();
                        }
                    }

                    _ScheduleEventTriggerDataCollectionByIdScheduleEventTrigger.fks.Add(ScheduleEventTriggerDataMetadata.ColumnNames.IdScheduleEventTrigger, this.IdScheduleEventTrigger);
                }

                return _ScheduleEventTriggerDataCollectionByIdScheduleEventTrigger;
            }
			
			// Only null is accepted; it drops the cache and the post-save registration so the next
			// read loads the children again.
			set
			{ 
                if (value != null)
                    throw new Exception("'value' Must be null");

                if (_ScheduleEventTriggerDataCollectionByIdScheduleEventTrigger != null)
                {
                    this.RemovePostSave("ScheduleEventTriggerDataCollectionByIdScheduleEventTrigger");
                    _ScheduleEventTriggerDataCollectionByIdScheduleEventTrigger = null;
                }
            }

		}
#endregion
		
		#region 1 To Many - Up Association

        /// <summary>
        /// Returns null whenever lazy loading is off, even if the parent was already loaded.
        /// Otherwise loads the parent event by IdScheduleEvent on first read, caches it, and
        /// registers it for pre-save so the parent is saved before this row.
        /// </summary>
        [XmlIgnore]
        public ScheduleEvent UpToScheduleEventByIdScheduleEvent
        {
            get
            {
                if (es.IsLazyLoadDisabled) return null;

                if (_UpToScheduleEventByIdScheduleEvent == null
                    && IdScheduleEvent != null)
                {
                    _UpToScheduleEventByIdScheduleEvent = new ScheduleEvent();
                    _UpToScheduleEventByIdScheduleEvent.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ScheduleEventTrigger", "CollLoad");
                    this.SetPreSave("UpToScheduleEventByIdScheduleEvent", _UpToScheduleEventByIdScheduleEvent);
                    _UpToScheduleEventByIdScheduleEvent.Query.Where(_UpToScheduleEventByIdScheduleEvent.Query.IdScheduleEvent == this.IdScheduleEvent);
                    _UpToScheduleEventByIdScheduleEvent.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ScheduleEventTrigger", "CollLoad");
                    _UpToScheduleEventByIdScheduleEvent.Query.Load();
                }

                return _UpToScheduleEventByIdScheduleEvent;
            }

            // The old pre-save link is dropped first. Assigning a parent copies its key and
            // registers it for pre-save; assigning null clears both the key and the cache.
            set
            {
                RemovePreSave("UpToScheduleEventByIdScheduleEvent");
                
                if (value == null)
                {
                    this.IdScheduleEvent = null;
                    this._UpToScheduleEventByIdScheduleEvent = null;
                }
                else
                {
                    this.IdScheduleEvent = value.IdScheduleEvent;
                    this._UpToScheduleEventByIdScheduleEvent = value;
                    this.SetPreSave("UpToScheduleEventByIdScheduleEvent", _UpToScheduleEventByIdScheduleEvent);
                }
            }
        }

        #endregion
		
		#region Property CreateCollectionForPrefetch
		
		/// <summary>
		/// Maps a prefetch property name to its collection; any other name yields null.
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
            esEntityCollectionBase coll = null;
			switch (name)
			{
				case "ScheduleEventTriggerDataCollectionByIdScheduleEventTrigger":
					coll = this.ScheduleEventTriggerDataCollectionByIdScheduleEventTrigger;
					break;
			}
			return coll;
		}
        #endregion

		#region Property Bands

        /// <summary>
        /// Exposes the child data rows as the single hierarchical band of this entity.
        /// </summary>
        protected override List<esPropertyDescriptor> GetHierarchicalProperties()
        {
            List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
            props.Add(new esPropertyDescriptor(this, "ScheduleEventTriggerDataCollectionByIdScheduleEventTrigger", typeof(ScheduleEventTriggerDataCollection), new ScheduleEventTriggerData()));

            return props;
        }

        #endregion
		
		#region ApplyPreSaveKeys

        /// <summary>
        /// Runs before this row saves: unless the row is being deleted, it takes the key from a
        /// linked parent, which may have just received that key in its own save.
        /// </summary>
        protected override void ApplyPreSaveKeys()
        {
            if (!this.es.IsDeleted && this._UpToScheduleEventByIdScheduleEvent != null)
            {
                this.IdScheduleEvent = this._UpToScheduleEventByIdScheduleEvent.IdScheduleEvent;
            }
        }

		#endregion
		
		#region ApplyPostSaveKeys

        /// <summary>
        /// Runs after this row saves: copies its key into every child row that is still being
        /// added, so new children reference it; children that already exist are left as they are.
        /// </summary>
        protected override void ApplyPostSaveKeys()
        {
            if (this._ScheduleEventTriggerDataCollectionByIdScheduleEventTrigger != null)
            {
                foreach (ScheduleEventTriggerData obj in this._ScheduleEventTriggerDataCollectionByIdScheduleEventTrigger)
                {
					if (obj.es.IsAdded)
					{
						obj.IdScheduleEventTrigger = this.IdScheduleEventTrigger;
					}
                }
            }
        }

		#endregion
	}
}
