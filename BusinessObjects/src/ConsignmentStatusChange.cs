/*
 * Wraps one ConsignmentStatusChange row and adds a save that can mirror the row into other
 * database groups, plus change logging and timing logs. Save picks the connection for this row's
 * group and builds a copy for each extra group that IfCommonSavetoOtherGroupNumbers returns. It
 * then records field changes, saves this row, hands the change list and timing to DataLog, and
 * finally saves each copy. Copies carry lookForOtherTablesToSave = false, so their own Save goes
 * straight to base.Save and spreads no further. The two UpTo properties lazily load the related
 * Client and Consignment, and ApplyPreSaveKeys writes their keys back before a save.
 */
using System;
using DataAccess;
using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]	
	[System.Xml.Serialization.XmlType("ConsignmentStatusChange")]
	public class ConsignmentStatusChange : esConsignmentStatusChange
	{	
		/// <summary>
		/// True by default, so a normal save also writes to the other groups. Save sets it to false
		/// on every copy it builds, so a copy's own Save takes the plain base.Save path and
		/// mirroring stops after one level.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public ConsignmentStatusChange()
		{
			
		}

		/// <summary>
		/// RootHidden makes the debugger list the base entries directly, and the class-level
		/// DebuggerDisplay shows this property.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}
		
		/// <summary>
		/// Returns this subclass rather than the generated base, so callers of CreateInstance get
		/// the overridden Save and logging.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new ConsignmentStatusChange();
		}
		
		/// <summary>
		/// Builds a new T and copies every current column whose lower-cased name does not start
		/// with "id". This leaves out the key IdConsignmentStatusChange and also IdConsignment and
		/// IdClient, which stay unset on the copy. Save sets the key on copies itself.
		/// </summary>
		public override T Clone<T>()
		{
			T clone = Activator.CreateInstance<T>();

			foreach (string column in GetCurrentListOfColumns())
			{
				if (!column.ToLower().StartsWith("id"))
				{
					object value = GetColumn(column);
					clone.SetColumn(column, value);
				}
			}
			return clone;
		}
		
		/// <summary>
		/// Uses the same column filter as Clone&lt;T&gt;, but writes into an existing entity. Save
		/// uses it to overwrite a row already loaded from another group, and that row keeps its
		/// id-prefixed columns as they were loaded.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string column in GetCurrentListOfColumns())
			{
				if (!column.ToLower().StartsWith("id"))
				{
					object value = GetColumn(column);
					entity.SetColumn(column, value);
				}
			}
		}

		/// <summary>
		/// Rows that are neither Added nor Modified, such as deleted ones, get no copies, so a
		/// delete reaches only this row's own group.
		/// </summary>
		public override void Save()
		{
			// Each copy gets ForceDataBaseGroup(sqlConn) before its own Save reaches this line,
			// which is how a copy's connection name comes out for its own group.
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentStatusChange", "Save");

			// Read before base.Save because the loop at the end runs after this row is saved and
			// still needs to know whether it was an insert.
			var isNew = this.RowState == esDataRowState.Added;
			List<ConsignmentStatusChange> clones = new List<ConsignmentStatusChange>();

			if (this.lookForOtherTablesToSave)
			{
				// One entry per extra group that shares this table. An empty list leaves clones
				// empty, so the row is saved and logged only here.
				var sqlConns = SessionData.IfCommonSavetoOtherGroupNumbers("ConsignmentStatusChange", forceDatabaseGroup);
				foreach (var sqlConn in sqlConns)
				{
					// For an update, the row may not yet exist in the other group, so its key is
					// looked up there first.
					if (this.RowState == esDataRowState.Modified)
					{
						var checkRecordnInDB = new ConsignmentStatusChange();
						checkRecordnInDB.ForceDataBaseGroup(sqlConn);
                        // If the lookup fails in a group other than 0, a fresh copy takes this
                        // row's key with auto-increment off and is marked Added, so that group
                        // gets an insert with the same key. Example: updating row 42, which group
                        // 3 lacks, inserts row 42 into group 3.
                        if (!checkRecordnInDB.LoadByPrimaryKey(IdConsignmentStatusChange) && sqlConn != 0)
						{
							checkRecordnInDB = this.Clone<ConsignmentStatusChange>();
                            checkRecordnInDB.IdConsignmentStatusChange = IdConsignmentStatusChange;
                            checkRecordnInDB.Meta.Columns.FindByColumnName("IdConsignmentStatusChange").IsAutoIncrement = false;                            
							checkRecordnInDB.ForceDataBaseGroup(sqlConn);
							checkRecordnInDB.RowState = esDataRowState.Added;
						}

						checkRecordnInDB.lookForOtherTablesToSave = false;
						// Overwrites the non-id columns of the loaded or newly built row with this
						// row's current values.
						this.Clone(checkRecordnInDB);
						clones.Add(checkRecordnInDB);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// For an insert the key is not copied here; it is set after base.Save
						// below, once this row has its own key.
						var clone = this.Clone<ConsignmentStatusChange>();
						clone.ForceDataBaseGroup(sqlConn);
						clone.lookForOtherTablesToSave = false;
						clones.Add(clone);
					}
				}
			}
			else
			{
				// Taken when the flag is false, as on every copy Save builds: no change log, no
				// timing log and no further copies.
				base.Save();
				return;
			}
            //Logging
            var startQuery = DateTime.UtcNow;
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			// Collected before base.Save, while RowState and the original values still describe
			// the pending change.
			LogChanges(changeLogsList);

			//SearchTextProcessing
			this.SetSearchText();

			//SaveInternal
			base.Save();


			// Change entries go to DataLog only after the save has gone through; if base.Save
			// throws, nothing is logged.
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}

            var endQuery = DateTime.UtcNow;
            // Times the span from change collection to this point and counts one row.
            LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

			/* Start If Have Common Save In Other DB Group */
			foreach (var clone in clones)
			{
                // Only for inserts: the copy takes the key just produced for this row, and
                // auto-increment is turned off so the other group stores the same key. Copies made
                // for an update already got their key when they were built.
                if (isNew)
				{
					clone.IdConsignmentStatusChange = IdConsignmentStatusChange;
                    clone.Meta.Columns.FindByColumnName("IdConsignmentStatusChange").IsAutoIncrement = false;
				}
				// The flag is false on every copy, so this call takes the plain base.Save path.
				clone.Save();
			}
		}

		internal void SetSearchText()
		{
            if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified) { return;  }
            string searchText = string.Empty;
        }
		
		/// <summary>
		/// Maps a column-name constant to the .NET type name of that column. Any other name,
		/// including null, gives an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case ConsignmentStatusChangeMetadata.ColumnNames.IdConsignmentStatusChange:return "System.Int64";
				case ConsignmentStatusChangeMetadata.ColumnNames.IdConsignment:return "System.Int64";
				case ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusChangeDate:return "System.DateTime";
				case ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentLastStatus:return "System.Int32";
				case ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentCurrentStatus:return "System.Int32";
				case ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentTriggeredByIdUser:return "System.Int64";
				case ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusChangeStatus:return "System.Int32";
				case ConsignmentStatusChangeMetadata.ColumnNames.IdClient:return "System.Int64";
				case ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusReplicateStatus:return "System.Int32";
				case ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusByUsername:return "System.String";
				case ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusChangePickupRelated:return "System.Boolean";
				case ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusChangeNotes:return "System.String";
				case ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusChangeDateIdTimeZone:return "System.Int64";
				case ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusInternalImport:return "System.Boolean";
				case ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusIdImportRule:return "System.Int64";
				case ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusApiImportTag:return "System.String";
				case ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusAgentIdClient:return "System.Int64";
				case ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusTag:return "System.String";	
				default:return "";
			}
		}

		/// <summary>
		/// Adds one entry per changed column, and only when the row is Modified; Added and Deleted
		/// rows add nothing. For each column it compares the original value's string form with the
		/// current string form from str. A column is skipped when either side is null, so a change
		/// from or to null is not recorded. The key and the ConsignmentStatusChangeStatus and
		/// ConsignmentStatusReplicateStatus columns are not compared. Example: IdClient changed
		/// from 5 to 7 gives one entry with old "5" and new "7".
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (this.RowState == esDataRowState.Modified)
			{
				object orginalValue = null;
				string currentValue = null;
				string dataType = string.Empty;
				string extraInfo = string.Empty;

				orginalValue = GetOriginalColumnValue(ConsignmentStatusChangeMetadata.ColumnNames.IdConsignment);
				currentValue = str.IdConsignment;
				dataType = "System.Int64";
				extraInfo = string.Empty;

				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
					AddChangeLog(Convert.ToString(orginalValue),currentValue, ConsignmentStatusChangeMetadata.ColumnNames.IdConsignment, "", dataType, extraInfo, "", "", "", "", changeLogsList, false);
				orginalValue = GetOriginalColumnValue(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusChangeDate);
				currentValue = str.ConsignmentStatusChangeDate;
				dataType = "System.DateTime";
				extraInfo = string.Empty;

				// The date is compared as a string. When the original is a DateTime, both sides
				// are logged as tick counts, so the entry holds exact numbers instead of formatted
				// text.
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalDateTicks = Convert.ToString(orginalValue);
					if ((orginalValue is DateTime))
					{
						DateTime itemOrginalDateValue = (DateTime)orginalValue;
						orginalDateTicks = itemOrginalDateValue.Ticks.ToString();
						currentValue = ConsignmentStatusChangeDate.Ticks.ToString();
					}

					AddChangeLog(orginalDateTicks,currentValue, ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusChangeDate, "", dataType, extraInfo, "", "", "", "", changeLogsList, false);
				}
				orginalValue = GetOriginalColumnValue(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentLastStatus);
				currentValue = str.ConsignmentLastStatus;
				dataType = "System.Int32";
				extraInfo = string.Empty;

				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
					AddChangeLog(Convert.ToString(orginalValue),currentValue, ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentLastStatus, "", dataType, extraInfo, "", "", "", "", changeLogsList, false);
				orginalValue = GetOriginalColumnValue(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentCurrentStatus);
				currentValue = str.ConsignmentCurrentStatus;
				dataType = "System.Int32";
				extraInfo = string.Empty;

				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
					AddChangeLog(Convert.ToString(orginalValue),currentValue, ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentCurrentStatus, "", dataType, extraInfo, "", "", "", "", changeLogsList, false);
				orginalValue = GetOriginalColumnValue(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentTriggeredByIdUser);
				currentValue = str.ConsignmentTriggeredByIdUser;
				dataType = "System.Int64";
				extraInfo = string.Empty;

				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
					AddChangeLog(Convert.ToString(orginalValue),currentValue, ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentTriggeredByIdUser, "", dataType, extraInfo, "", "", "", "", changeLogsList, false);
				orginalValue = GetOriginalColumnValue(ConsignmentStatusChangeMetadata.ColumnNames.IdClient);
				currentValue = str.IdClient;
				dataType = "System.Int64";
				extraInfo = string.Empty;

				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
					AddChangeLog(Convert.ToString(orginalValue),currentValue, ConsignmentStatusChangeMetadata.ColumnNames.IdClient, "", dataType, extraInfo, "", "", "", "", changeLogsList, false);
				orginalValue = GetOriginalColumnValue(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusByUsername);
				currentValue = str.ConsignmentStatusByUsername;
				dataType = "System.String";
				extraInfo = string.Empty;

				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
					AddChangeLog(Convert.ToString(orginalValue),currentValue, ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusByUsername, "", dataType, extraInfo, "", "", "", "", changeLogsList, false);
				orginalValue = GetOriginalColumnValue(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusChangePickupRelated);
				currentValue = str.ConsignmentStatusChangePickupRelated;
				dataType = "System.Boolean";
				extraInfo = string.Empty;

				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
					AddChangeLog(Convert.ToString(orginalValue),currentValue, ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusChangePickupRelated, "", dataType, extraInfo, "", "", "", "", changeLogsList, false);
				orginalValue = GetOriginalColumnValue(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusChangeNotes);
				currentValue = str.ConsignmentStatusChangeNotes;
				dataType = "System.String";
				extraInfo = string.Empty;

				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
					AddChangeLog(Convert.ToString(orginalValue),currentValue, ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusChangeNotes, "", dataType, extraInfo, "", "", "", "", changeLogsList, false);
				orginalValue = GetOriginalColumnValue(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusChangeDateIdTimeZone);
				currentValue = str.ConsignmentStatusChangeDateIdTimeZone;
				dataType = "System.Int64";
				extraInfo = string.Empty;

				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
					AddChangeLog(Convert.ToString(orginalValue),currentValue, ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusChangeDateIdTimeZone, "", dataType, extraInfo, "", "", "", "", changeLogsList, false);
				orginalValue = GetOriginalColumnValue(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusInternalImport);
				currentValue = str.ConsignmentStatusInternalImport;
				dataType = "System.Boolean";
				extraInfo = string.Empty;

				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
					AddChangeLog(Convert.ToString(orginalValue),currentValue, ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusInternalImport, "", dataType, extraInfo, "", "", "", "", changeLogsList, false);
				orginalValue = GetOriginalColumnValue(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusIdImportRule);
				currentValue = str.ConsignmentStatusIdImportRule;
				dataType = "System.Int64";
				extraInfo = string.Empty;

				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
					AddChangeLog(Convert.ToString(orginalValue),currentValue, ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusIdImportRule, "", dataType, extraInfo, "", "", "", "", changeLogsList, false);
				orginalValue = GetOriginalColumnValue(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusApiImportTag);
				currentValue = str.ConsignmentStatusApiImportTag;
				dataType = "System.String";
				extraInfo = string.Empty;

				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
					AddChangeLog(Convert.ToString(orginalValue),currentValue, ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusApiImportTag, "", dataType, extraInfo, "", "", "", "", changeLogsList, false);
				orginalValue = GetOriginalColumnValue(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusAgentIdClient);
				currentValue = str.ConsignmentStatusAgentIdClient;
				dataType = "System.Int64";
				extraInfo = string.Empty;

				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
					AddChangeLog(Convert.ToString(orginalValue),currentValue, ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusAgentIdClient, "", dataType, extraInfo, "", "", "", "", changeLogsList, false);
				orginalValue = GetOriginalColumnValue(ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusTag);
				currentValue = str.ConsignmentStatusTag;
				dataType = "System.String";
				extraInfo = string.Empty;

				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
					AddChangeLog(Convert.ToString(orginalValue),currentValue, ConsignmentStatusChangeMetadata.ColumnNames.ConsignmentStatusTag, "", dataType, extraInfo, "", "", "", "", changeLogsList, false);
			}
		}

		/// <summary>
		/// Builds one DataChangeLogger keyed by this row's current IdConsignmentStatusChange under
		/// the data set name ConsignmentStatusChange.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName,string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        { 
			changeLogsList.Add(new DataChangeLogger{Id = IdConsignmentStatusChange, 
				DataSetname = "ConsignmentStatusChange", FieldName = columnName,
				OldValue = orginalValue, NewValue = currentValue, DataType = dataType,
				DisplayFieldName = overrideColumnName, EnumName = enumName,
				LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange});
		}

		/// <summary>
		/// Writes a timing entry for this table only when the performance logger is enabled. Any
		/// exception raised inside is swallowed, so a logging failure does not fail the save that
		/// called it.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr) {
            try {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled) {
					return;
				}
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				DataLog.ProcessLog(new DatabasePerformanceLogger("ConsignmentStatusChange", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch {}
		}
		#region Function Deletes
		
		/// <summary> 
		/// Deletes a single ConsignmentStatusChange record.
		/// </summary>
		static public void Delete(long idConsignmentStatusChange)
		{
			// The entity is built from the key alone. AcceptChanges turns it into an unchanged row
			// so MarkAsDeleted can make it a delete. Save then runs the override above, which
			// builds no copies for a deleted row, so the delete happens only in this row's group.
			ConsignmentStatusChange entity = new ConsignmentStatusChange();
			entity.IdConsignmentStatusChange = idConsignmentStatusChange;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Deletes a single ConsignmentStatusChange record.
		/// </summary>
		static public void Delete(long idConsignmentStatusChange, esSqlAccessType sqlAccessType)
		{
			ConsignmentStatusChange entity = new ConsignmentStatusChange();
            entity.IdConsignmentStatusChange = idConsignmentStatusChange;
            entity.AcceptChanges();
			entity.MarkAsDeleted();
			// Goes through the Save(esSqlAccessType) overload rather than the parameterless
			// override above.
			entity.Save(sqlAccessType);
		}		
		#endregion
		
        #region Properties

		[System.Xml.Serialization.XmlIgnore]	
		public Client UpToClientByIdClient
		{
			// Returns null when lazy loading is disabled or IdClient has no value. Otherwise it
			// loads the Client once through this row's group connection and caches it in the
			// field, and later reads reuse it until the setter replaces it.
			get
			{
				if(es.IsLazyLoadDisabled) return null;
				
				if (null == this._UpToClientByIdClient)
				{
					if (this.IdClient.HasValue)
					{
						this._UpToClientByIdClient = new Client();
						this._UpToClientByIdClient.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentStatusChange", "CollLoad");
						// Registering the loaded object lets ApplyPreSaveKeys copy its IdClient
						// back before saving.
						this.SetPreSave("UpToClientByIdClient", this._UpToClientByIdClient);
						this._UpToClientByIdClient.Query.Where(this._UpToClientByIdClient.Query.IdClient == this.IdClient);
						this._UpToClientByIdClient.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentStatusChange", "CollLoad");
						this._UpToClientByIdClient.Query.Load();
					}
				}
				return this._UpToClientByIdClient;
			}
			
			set
			{
				// A null value clears both the cached object and IdClient. Otherwise the key is
				// copied now and the object is registered, so a key it gets later is applied at
				// save time.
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
		
		[System.Xml.Serialization.XmlIgnore]	
		public Consignment UpToConsignmentByIdConsignment
		{
			// Works like UpToClientByIdClient, but is keyed on IdConsignment.
			get
			{
				if(es.IsLazyLoadDisabled) return null;
				
				if (null == this._UpToConsignmentByIdConsignment)
				{
					if (this.IdConsignment.HasValue)
					{
						this._UpToConsignmentByIdConsignment = new Consignment();
						this._UpToConsignmentByIdConsignment.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentStatusChange", "CollLoad");
						this.SetPreSave("UpToConsignmentByIdConsignment", this._UpToConsignmentByIdConsignment);
						this._UpToConsignmentByIdConsignment.Query.Where(this._UpToConsignmentByIdConsignment.Query.IdConsignment == this.IdConsignment);
						this._UpToConsignmentByIdConsignment.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentStatusChange", "CollLoad");
						this._UpToConsignmentByIdConsignment.Query.Load();
					}
				}
				return this._UpToConsignmentByIdConsignment;
			}
			
			set
			{
				this.RemovePreSave("UpToConsignmentByIdConsignment");
				
				if(value == null)
				{
					this.IdConsignment = null;
					this._UpToConsignmentByIdConsignment = null;
				}
				else
				{
					this.IdConsignment = value.IdConsignment;
					this._UpToConsignmentByIdConsignment = value;
					this.SetPreSave("UpToConsignmentByIdConsignment", this._UpToConsignmentByIdConsignment);
				}
			}
		}
		#endregion
		
		#region Foreign Keys
        /// <summary>
        /// Copies keys from the cached related objects into IdClient and IdConsignment unless this
        /// row is deleted, so a related row that received its key after being assigned still links
        /// correctly.
        /// </summary>
        protected override void ApplyPreSaveKeys()
        {
			if(!this.es.IsDeleted && this._UpToClientByIdClient != null)
			{
				this.IdClient = this._UpToClientByIdClient.IdClient;
			}
			if(!this.es.IsDeleted && this._UpToConsignmentByIdConsignment != null)
			{
				this.IdConsignment = this._UpToConsignmentByIdConsignment.IdConsignment;
			}
        }
		#endregion
	}
}
