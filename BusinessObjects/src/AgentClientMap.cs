/*
 * Stores and saves rows that link an agent client to a client, with per-field change logging,
 * query timing logs, and copies of each save written to other database groups. Save picks a
 * connection, builds copies for each extra group when this row is new or modified, then saves this
 * row. It then sends change and timing logs and saves the copies, passing along the key the
 * database just assigned. The lookForOtherTablesToSave flag is turned off on every copy, so saving
 * a copy runs only the plain base save. The two Client properties load lazily and are registered
 * so their keys are copied back in before this row saves.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("AgentClientMap")]
	public class AgentClientMap : esAgentClientMap
	{
        /// <summary>
        /// True on rows created by callers, false on copies built for other groups; when false,
        /// Save skips mirroring, change logging and timing and calls only the base save.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

        public AgentClientMap()
        {

        }
        /// <summary>
        /// Hides the wrapper in the debugger so the base entity's column view shows directly,
        /// matching the DebuggerDisplay attribute above.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get { return base.Debug; }
        }

        public override esEntity CreateInstance()
        {
            return new AgentClientMap();
        }

        /// <summary>
        /// Builds a new T and copies every current column except those whose lowercase name starts
        /// with "id". For example, IdAgentClientMap and IdClient are left unset, while
        /// AgentIdClient and Status are copied, so callers must set any key they need.
        /// </summary>
        public override T Clone<T>()
        {
            T toReturn = System.Activator.CreateInstance<T>();
            foreach (string columnName in this.GetCurrentListOfColumns())
            {
                if (!columnName.ToLower().StartsWith("id"))
                {
                    object columnValue = this.GetColumn(columnName);
                    ((esEntity)toReturn).SetColumn(columnName, columnValue);
                }
            }
            return toReturn;
        }

        /// <summary>
        /// Same column filter as Clone&lt;T&gt;, but it writes into an existing entity, so a row
        /// already loaded from another group keeps its own key columns.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (string columnName in this.GetCurrentListOfColumns())
            {
                if (!columnName.ToLower().StartsWith("id"))
                {
                    object columnValue = this.GetColumn(columnName);
                    entity.SetColumn(columnName, columnValue);
                }
            }
        }

        /// <summary>
        /// Primary save path; Delete and the collection's per-entity branch also route through
        /// here. When lookForOtherTablesToSave is false it is a plain base save.
        /// </summary>
        public override void Save()
        {
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "AgentClientMap", "Save");

            // Captured before base.Save so the later loop still knows this row was an insert and
            // must pass its new key to the copies.
            bool primaryKeySet = this.RowState == esDataRowState.Added;

            List<AgentClientMap> otherTables = new List<AgentClientMap>();

            if (this.lookForOtherTablesToSave)
            {
                var groupNumbers = SessionData.IfCommonSavetoOtherGroupNumbers("AgentClientMap", this.forceDatabaseGroup);
                foreach (int groupNumber in groupNumbers)
                {
                    // For an update, the matching row in the target group is loaded by key. If it
                    // is missing and the group is not 0, a new row is built carrying the same key,
                    // so the groups keep identical ids.
                    if (this.RowState == esDataRowState.Modified)
                    {
                        var tbl = new AgentClientMap();

                        tbl.ForceDataBaseGroup(groupNumber);
                        if (!tbl.LoadByPrimaryKey(this.IdAgentClientMap) && (groupNumber != 0))
                        {
                            tbl = this.Clone<AgentClientMap>();
                            tbl.IdAgentClientMap = this.IdAgentClientMap;
                            tbl.Meta.Columns.FindByColumnName(AgentClientMapMetadata.ColumnNames.IdAgentClientMap).IsAutoIncrement = false;  // so the value stays after the save

                            tbl.ForceDataBaseGroup(groupNumber);
                            // Marks the clone as new so its save becomes an insert into the target
                            // group instead of an update of a row that is not there.
                            tbl.RowState = esDataRowState.Added;
                        }

                        tbl.lookForOtherTablesToSave = false;
                        // Copies the current non-id values over whatever was loaded, so the target
                        // group's row ends up matching this one.
                        this.Clone(tbl);
                        otherTables.Add(tbl);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // An insert is cloned before this row is saved, so the copy has no key
                        // yet; it gets the key in the loop after base.Save.
                        var tbl = this.Clone<AgentClientMap>();
                        tbl.ForceDataBaseGroup(groupNumber);
                        tbl.lookForOtherTablesToSave = false;
                        otherTables.Add(tbl);
                    }
                }
            }
            else
            {
                base.Save();
                return;
            }

            // Changes are collected before base.Save because the original column values they
            // compare against are only available while the row is still modified.
            DateTime startQuery = DateTime.UtcNow;
            List<LoggingBase> changeLogList = new List<LoggingBase>();
            this.LogChanges(changeLogList);
            SetSearchText();
            base.Save();
            if (changeLogList.Count > 0)
            {
                DataLog.ProcessLog(changeLogList);
            }
            DateTime endQuery = DateTime.UtcNow;

            // The row count is always 1 here; the SQL text comes from the query object's last
            // executed statement.
            AgentClientMap.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, ((esDynamicQuerySerializable)Query).es.LastQuery);

            // Copies are saved only after this row succeeds, so on a fresh insert each copy can
            // take the identity value the database just gave this row.
            foreach (AgentClientMap tbl in otherTables)
            {
                if (primaryKeySet)
                {
                    tbl.IdAgentClientMap = this.IdAgentClientMap;
                    tbl.Meta.Columns.FindByColumnName(AgentClientMapMetadata.ColumnNames.IdAgentClientMap).IsAutoIncrement = false;  // so the value stays after the save
                }
                tbl.Save();
            }
        }

        internal void SetSearchText()
        {
            if (!(this.RowState == esDataRowState.Added || this.RowState == esDataRowState.Modified))
            {
                return;
            }
        }

        /// <summary>
        /// Maps a column name to its CLR type name. Names are case-sensitive, and any unknown name
        /// returns an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case "IdAgentClientMap":
                    return "System.Int64";
                case "AgentIdClient":
                    return "System.Int64";
                case "IdClient":
                    return "System.Int64";
                case "Status":
                    return "System.Int32";
                case "AgentClientMapCreatedDate":
                    return "System.DateTime";
                case "AgentClientMapCreatedIdUser":
                    return "System.Int64";
                case "AgentLinkDortanixIdClient":
                    return "System.Int64";
                case "AgentLinkDortanixUseTheirTransitTimes":
                    return "System.Boolean";
            }
            return string.Empty;
        }

        /// <summary>
        /// Does nothing unless the row is Modified. For each non-key column it compares the
        /// original value, converted to a string, with the current string form. A change is logged
        /// only when both are non-null and differ, so a change to or from null is not recorded. For
        /// example, Status with original 1 and current "3" adds an entry with old "1" and new "3".
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
                object originalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;

                originalValue = this.GetOriginalColumnValue(AgentClientMapMetadata.ColumnNames.AgentIdClient);
                currentValue = str.AgentIdClient;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string oldValue = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "AgentIdClient";
                    string overrideColumnName = "";
                    AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalValue = this.GetOriginalColumnValue(AgentClientMapMetadata.ColumnNames.IdClient);
                currentValue = str.IdClient;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string oldValue = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "IdClient";
                    string overrideColumnName = "";
                    AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalValue = this.GetOriginalColumnValue(AgentClientMapMetadata.ColumnNames.Status);
                currentValue = str.Status;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string oldValue = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "Status";
                    string overrideColumnName = "";
                    AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalValue = this.GetOriginalColumnValue(AgentClientMapMetadata.ColumnNames.AgentClientMapCreatedDate);
                currentValue = str.AgentClientMapCreatedDate;
                dataType = "System.DateTime";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string oldValue = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "AgentClientMapCreatedDate";
                    string overrideColumnName = "";
                    // Dates are logged as tick counts, not formatted text, so old and new values
                    // compare exactly; a missing current date becomes "0".
                    if(originalValue is DateTime)
                    {
                        DateTime dt = (DateTime)originalValue;
                        oldValue = dt.Ticks.ToString();
                        currentValue = this.AgentClientMapCreatedDate.HasValue ? this.AgentClientMapCreatedDate.Value.Ticks.ToString() : "0";
                    }
                    AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalValue = this.GetOriginalColumnValue(AgentClientMapMetadata.ColumnNames.AgentClientMapCreatedIdUser);
                currentValue = str.AgentClientMapCreatedIdUser;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string oldValue = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "AgentClientMapCreatedIdUser";
                    string overrideColumnName = "";
                    AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalValue = this.GetOriginalColumnValue(AgentClientMapMetadata.ColumnNames.AgentLinkDortanixIdClient);
                currentValue = str.AgentLinkDortanixIdClient;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string oldValue = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "AgentLinkDortanixIdClient";
                    string overrideColumnName = "";
                    AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalValue = this.GetOriginalColumnValue(AgentClientMapMetadata.ColumnNames.AgentLinkDortanixUseTheirTransitTimes);
                currentValue = str.AgentLinkDortanixUseTheirTransitTimes;
                dataType = "System.Boolean";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
                {
                    string oldValue = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "AgentLinkDortanixUseTheirTransitTimes";
                    string overrideColumnName = "";
                    AddChangeLog(oldValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
            }
        }

        /// <summary>
        /// Adds one DataChangeLogger keyed by this row's id; the list is sent in one batch by the
        /// caller after the save.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataChangeLogger() { Id = this.IdAgentClientMap, DataSetname = "AgentClientMap", FieldName = columnName, OldValue = orginalValue, NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange });
        }
        /// <summary>
        /// Returns early when performance logging is off. A null or empty query string becomes
        /// empty, and any exception is swallowed so logging never makes the save fail.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (DataLog.LogDatabasePerformanceLoggerEnabled == false)
                {
                    return;
                }
                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                DataLog.ProcessLog(new DatabasePerformanceLogger("AgentClientMap", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
                // eat this error, just logging
            }
        }

		/// <summary>
		/// Builds a row holding only the key and accepts changes, so it counts as an existing
		/// unchanged row. MarkAsDeleted then makes Save issue a delete by that key. That Save goes
		/// through the override, but a deleted row is neither Added nor Modified, so no copies are
		/// built for other groups.
		/// </summary>
		public static void Delete(long idAgentClientMap)
		{
			AgentClientMap entity = new AgentClientMap();
			entity.IdAgentClientMap = idAgentClientMap;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}
		
		/// <summary>
		/// Same as the other Delete, but the given access type is passed on to the base Save
		/// overload and the override above is not used.
		/// </summary>
		public static void Delete(long idAgentClientMap, esSqlAccessType sqlAccessType)
		{
			AgentClientMap entity = new AgentClientMap();
			entity.IdAgentClientMap = idAgentClientMap;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}

		#region Related Entities

		[System.Xml.Serialization.XmlIgnore]
		public Client UpToClientByIdClient
		{
			get
			{
				// When lazy loading is disabled this always returns null, even if a Client was
				// assigned earlier.
				if(this.es.IsLazyLoadDisabled) return null;
				
				// The loaded Client is cached, so the query runs at most once per instance until
				// the setter replaces it. Without an IdClient nothing is loaded and null is
				// returned.
				if (this._UpToClientByIdClient == null)
				{
					if(this.IdClient.HasValue)
					{
						this._UpToClientByIdClient = new Client();

						this._UpToClientByIdClient.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "AgentClientMap", "CollLoad");
						// Registers the related Client to be saved before this row, so
						// ApplyPreSaveKeys can copy its IdClient back.
						this.SetPreSave("UpToClientByIdClient", this._UpToClientByIdClient);
						this._UpToClientByIdClient.Query.Where(_UpToClientByIdClient.Query.IdClient == this.IdClient);
						this._UpToClientByIdClient.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "AgentClientMap", "CollLoad");

						this._UpToClientByIdClient.Query.Load();
					}
				}
				
				return this._UpToClientByIdClient;
			}
			
			set
			{
			    // The old registration is removed first, so assigning a different Client, or null,
			    // never leaves a stale entity queued for saving.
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
		#endregion	
  
		#region Related Entities

		[System.Xml.Serialization.XmlIgnore]
		public Client UpToClientByAgentIdClient
		{
			get
			{
				// Same lazy pattern as UpToClientByIdClient, but it matches Client.IdClient
				// against this row's AgentIdClient column.
				if(this.es.IsLazyLoadDisabled) return null;
				
				if (this._UpToClientByAgentIdClient == null)
				{
					if(this.AgentIdClient.HasValue)
					{
						this._UpToClientByAgentIdClient = new Client();

						this._UpToClientByAgentIdClient.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "AgentClientMap", "CollLoad");
						this.SetPreSave("UpToClientByAgentIdClient", this._UpToClientByAgentIdClient);
						this._UpToClientByAgentIdClient.Query.Where(_UpToClientByAgentIdClient.Query.IdClient == this.AgentIdClient);
						this._UpToClientByAgentIdClient.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "AgentClientMap", "CollLoad");

						this._UpToClientByAgentIdClient.Query.Load();
					}
				}
				
				return this._UpToClientByAgentIdClient;
			}
			
			set
			{
			    this.RemovePreSave("UpToClientByAgentIdClient");
				
				if(value == null)
				{
					this.AgentIdClient = null;
					this._UpToClientByAgentIdClient = null;
				}
				else
				{
					this.AgentIdClient = value.IdClient;
					this._UpToClientByAgentIdClient = value;
					this.SetPreSave("UpToClientByAgentIdClient", this._UpToClientByAgentIdClient);
				}
				
			}
		}
		#endregion

		/// <summary>
		/// Runs before this row saves, once the registered Clients have saved. It copies their
		/// IdClient values into the foreign keys, so a newly inserted Client's id reaches this row.
		/// It is skipped for deleted rows.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if (!this.es.IsDeleted && this._UpToClientByIdClient != null)
			{
				this.IdClient = this._UpToClientByIdClient.IdClient;
			}
			if (!this.es.IsDeleted && this._UpToClientByAgentIdClient != null)
			{
				this.AgentIdClient = this._UpToClientByAgentIdClient.IdClient;
			}
		}
	}
}
