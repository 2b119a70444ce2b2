/*
 * Holds one RateServiceTypeRow record and saves it, copies it into other database groups, logs
 * field changes and timing, deletes by key and lazily loads its parent RateServiceType. Save asks
 * the session which other groups share this table. For each one, a Modified row finds or creates
 * the matching row there and an Added row is cloned, and these copies are queued. The row then
 * logs its changes, saves itself and sends the logs and timing. Last, it saves the queued copies,
 * giving new copies the key just assigned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("RateServiceTypeRow")]
	public class RateServiceTypeRow : esRateServiceTypeRow
	{
        /// <summary>
        /// True for rows a caller saves. Save sets it false on the copies it makes, so saving a
        /// copy takes the plain base.Save path and does not fan out to other groups again.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

		public RateServiceTypeRow()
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

		/// <summary>
		/// Returns the derived type so instances the framework creates still use the overrides
		/// here, such as Save.
		/// </summary>
		public override EntitySpaces.Core.esEntity CreateInstance() 
		{ 
			return new RateServiceTypeRow();
		}

		/// <summary>
		/// Builds a new T and copies each current column whose lowercased name does not begin with
		/// "id". IdRateServiceTypeRow, IdRateServiceType and IdItemType all begin that way and are
		/// left unset, while RateServiceTypeRowStatus is copied.
		/// </summary>
		public override T Clone<T>()
		{
			T clone = new T();
			
			foreach (string columnName in GetCurrentListOfColumns()) {
				if (!columnName.ToLower().StartsWith("id")) {
					object o = GetColumn(columnName); 
					((esEntity)clone).SetColumn(columnName, o);
				}
			}
			return clone;
		}

		/// <summary>
		/// Same filter as Clone&lt;T&gt;, but it writes onto an existing entity, so the target
		/// keeps its own key and id columns.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string columnName in this.GetCurrentListOfColumns()) 
			{
				if (!columnName.ToLower().StartsWith("id"))
				{
					object o = this.GetColumn(columnName); 
					entity.SetColumn(columnName, o);
				}
			}
		}

		/// <summary>
		/// Persists the database row to the database.
		/// </summary>
        public override void Save()
        {
            // The connection name depends on forceDatabaseGroup, so a copy whose group was forced
            // writes to that group's database.
            base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateServiceTypeRow", "Save");
            // Captured up front because the copy loop runs after base.Save. When true, each copy
            // is given this row's key once it exists.
            bool isNewRecord = this.RowState == esDataRowState.Added;
            List<RateServiceTypeRow> commonTypeRows = new List<RateServiceTypeRow>();
            if (lookForOtherTablesToSave)
            {
                // Rows in any state other than Modified or Added, such as deleted rows, queue
                // nothing. An empty group list queues nothing at all.
                foreach (int db in SessionData.IfCommonSavetoOtherGroupNumbers("RateServiceTypeRow", forceDatabaseGroup))
                {
                    if (this.RowState == esDataRowState.Modified)
                    {
                        RateServiceTypeRow item = new RateServiceTypeRow();
                        item.ForceDataBaseGroup(db);
                        if (!(item.LoadByPrimaryKey(this.IdRateServiceTypeRow)))
                        {
                            if (db != 0)
                            {
                                // When the row is absent from a non-zero group, an Added clone
                                // keyed like this row is made instead. Turning off auto-increment
                                // on the key column lets the insert keep the given key rather than
                                // take a generated one.
                                item = this.Clone<RateServiceTypeRow>();
                                item.IdRateServiceTypeRow = this.IdRateServiceTypeRow;
                                item.Meta.Columns.FindByColumnName("IdRateServiceTypeRow").IsAutoIncrement = false;
                                item.ForceDataBaseGroup(db);
                                item.RowState = esDataRowState.Added;
                            }
                        }
                        item.lookForOtherTablesToSave = false;
                        // Copies this row's current non-id values onto the target, whether it was
                        // loaded or newly cloned.
                        this.Clone(item);
                        commonTypeRows.Add(item);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        RateServiceTypeRow item = this.Clone<RateServiceTypeRow>();
                        item.ForceDataBaseGroup(db);
                        item.lookForOtherTablesToSave = false;
                        commonTypeRows.Add(item);
                    }
                }
            }
            else
            {
                // Copies, and any caller that cleared the flag, skip change logging, timing and
                // fan-out.
                base.Save();
                return;
            }
            
            var startQuery = DateTime.UtcNow;
            List<LoggingBase> changeLogs = new List<LoggingBase>();
            LogChanges(changeLogs);
            SetSearchText();
            base.Save();
            if (changeLogs.Count > 0)
            {
                DataLog.ProcessLog(changeLogs);
            }
            // Timing covers change gathering, the save and log sending, and it is reported as one
            // row.
            var endQuery = DateTime.UtcNow;
            /* Query performance logging */
            LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

            // Copies are saved only after this row, so a new row's generated key is known. For
            // example, if base.Save assigns key 42, each queued clone is set to 42 with
            // auto-increment off and then inserted in its group.
            foreach (RateServiceTypeRow item in commonTypeRows)
            {
                if (isNewRecord)
                {
                    item.IdRateServiceTypeRow = this.IdRateServiceTypeRow;
                    item.Meta.Columns.FindByColumnName("IdRateServiceTypeRow").IsAutoIncrement = false;
                }
                item.Save();
            }
        }

        internal void SetSearchText()
        {
            // Rows that are neither Added nor Modified leave at once.
            if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
            {
                return;
            }
        }
		
        /// <summary>
        /// Maps a column name to its .NET type name by exact, case-sensitive match. Any other name,
        /// including a differently cased one, gives an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                 case "IdRateServiceTypeRow": return "System.Int64";
                 case "IdRateServiceType": return "System.Int64";
                 case "RateServiceTypeRowStatus": return "System.Int32";
                 case "IdItemType": return "System.Int64";
                 default: return "";
            }
        }
        /// <summary>
        /// Only Modified rows produce entries. Each block turns the original value into a string
        /// with Convert.ToString and compares it with the current string form. It logs only when
        /// both are non-null and they differ, so a change to or from null is not logged. For
        /// example, original IdItemType 5 and current "7" add one entry with old "5" and new "7".
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
                object OriginalData = null;
                string CurrentData = null;
                string dataType = string.Empty;
                string extraInfoString = string.Empty;
                {
                    OriginalData = GetOriginalColumnValue("IdRateServiceType");
                    CurrentData = this.str.IdRateServiceType;
                    dataType = "System.Int64";
                    extraInfoString = string.Empty;
                    if (OriginalData != null && CurrentData != null)
                    {
                        if (Convert.ToString(OriginalData) != CurrentData)
                        {
                            AddChangeLog(Convert.ToString(OriginalData), CurrentData, "IdRateServiceType", string.Empty, dataType, extraInfoString, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
                        }
                    }
                }
                {
                    OriginalData = GetOriginalColumnValue("RateServiceTypeRowStatus");
                    CurrentData = this.str.RateServiceTypeRowStatus;
                    dataType = "System.Int32";
                    extraInfoString = string.Empty;
                    if (OriginalData != null && CurrentData != null)
                    {
                        if (Convert.ToString(OriginalData) != CurrentData)
                        {
                            AddChangeLog(Convert.ToString(OriginalData), CurrentData, "RateServiceTypeRowStatus", string.Empty, dataType, extraInfoString, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
                        }
                    }
                }
                {
                    OriginalData = GetOriginalColumnValue("IdItemType");
                    CurrentData = this.str.IdItemType;
                    dataType = "System.Int64";
                    extraInfoString = string.Empty;
                    if (OriginalData != null && CurrentData != null)
                    {
                        if (Convert.ToString(OriginalData) != CurrentData)
                        {
                            AddChangeLog(Convert.ToString(OriginalData), CurrentData, "IdItemType", string.Empty, dataType, extraInfoString, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds one DataChangeLogger keyed by IdRateServiceTypeRow under the data set name
        /// RateServiceTypeRow. Callers here pass empty display, enum and lookup values.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataChangeLogger { Id = IdRateServiceTypeRow, DataSetname = "RateServiceTypeRow", FieldName = columnName, OldValue = orginalValue, NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange });
        }
        /// <summary>
        /// Does nothing when performance logging is off, and a missing query text goes through
        /// IfNullOrEmpty with an empty fallback. Any exception is swallowed, so a logging failure
        /// never reaches the save that called it.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled)
                {
                    return;
                }
                queryStr = queryStr.IfNullOrEmpty(string.Empty);
                DataLog.ProcessLog(new DatabasePerformanceLogger("RateServiceTypeRow", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
            }
        }
        /// <summary>
        /// Builds a row holding only the key. AcceptChanges makes it count as an existing unchanged
        /// row, so MarkAsDeleted turns the save into a delete by key. Through the Save above, a
        /// deleted row queues no copies, so the delete runs only on this group's connection.
        /// </summary>
        public static void Delete(System.Int64 idRateServiceTypeRow)
        {
            RateServiceTypeRow entity = new RateServiceTypeRow();
            entity.IdRateServiceTypeRow = idRateServiceTypeRow;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }
        /// <summary>
        /// Same steps, but it calls the Save overload taking an access type rather than the
        /// parameterless override above.
        /// </summary>
        public static void Delete(System.Int64 idRateServiceTypeRow, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
        {
            RateServiceTypeRow entity = new RateServiceTypeRow();
            entity.IdRateServiceTypeRow = idRateServiceTypeRow;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }
        /// <summary>
        /// Returns null when lazy loading is disabled. Otherwise it loads the parent once, on first
        /// read while IdRateServiceType has a value, and then serves the cached object.
        /// </summary>
        [XmlIgnore]
        public RateServiceType UpToRateServiceTypeByIdRateServiceType
        {
            get
            {
                if (base.es.IsLazyLoadDisabled) return null;
    
                if (this._UpToRateServiceTypeByIdRateServiceType == null && IdRateServiceType.HasValue)
                {
                    this._UpToRateServiceTypeByIdRateServiceType = new RateServiceType();
                    this._UpToRateServiceTypeByIdRateServiceType.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateServiceTypeRow", "CollLoad");
                    // Registering the parent lets ApplyPreSaveKeys later copy its key back into
                    // IdRateServiceType.
                    this.SetPreSave("UpToRateServiceTypeByIdRateServiceType", this._UpToRateServiceTypeByIdRateServiceType);                    
                    this._UpToRateServiceTypeByIdRateServiceType.Query.Where(this._UpToRateServiceTypeByIdRateServiceType.Query.IdRateServiceType == IdRateServiceType);
                    this._UpToRateServiceTypeByIdRateServiceType.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateServiceTypeRow", "CollLoad");                    
                    this._UpToRateServiceTypeByIdRateServiceType.Query.Load();
                }
    
                return this._UpToRateServiceTypeByIdRateServiceType;
            }

            set
            {
                // Any earlier registration is dropped first. Assigning null clears both the
                // foreign key and the cache.
                this.RemovePreSave("UpToRateServiceTypeByIdRateServiceType");
                
                if (value == null)
                {
                    this.IdRateServiceType = null;
                    
                    
                    
                    this._UpToRateServiceTypeByIdRateServiceType = null;
                }
                else
                {
                    // Takes the parent's current key now and registers the parent, so a key it
                    // gets later is picked up by ApplyPreSaveKeys.
                    this.IdRateServiceType = value.IdRateServiceType;
                    
                    
                    
                    this._UpToRateServiceTypeByIdRateServiceType = value;
                    this.SetPreSave("UpToRateServiceTypeByIdRateServiceType", this._UpToRateServiceTypeByIdRateServiceType);
                }
 
            }
        }

        /// <summary>
        /// For internal use.
        /// </summary>
        protected override void ApplyPreSaveKeys()
        {
        
		// Skipped for deleted rows. Otherwise the foreign key is reset from the cached parent, so
		// it matches the parent's key even if that key changed after assignment.
		if (!this.es.IsDeleted && this._UpToRateServiceTypeByIdRateServiceType != null)
		{
			this.IdRateServiceType = this._UpToRateServiceTypeByIdRateServiceType.IdRateServiceType;
		}
        }

    }
}
