/*
 * Extends the generated rate-customer-agent entity so that saving a row also copies it into each
 * other database group that SessionData.IfCommonSavetoOtherGroupNumbers returns for this table,
 * records per-column change logs and times the query. Save drives the process. It builds the
 * copies with the two Clone methods, runs LogChanges before the base save and passes the logs to
 * DataLog. It then saves each copy, and the lookForOtherTablesToSave flag stops a copy from
 * copying again. The static Delete helpers and the collection's Save both route through this Save.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data.SqlClient;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlTypeAttribute("RateCustomerAgent")]
	public class RateCustomerAgent : esRateCustomerAgent
	{
		/// <summary>
		/// Every copy built in Save sets this to false, so the copy's own Save goes straight to
		/// base.Save with no further copying, logging or timing.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public RateCustomerAgent()
		{	
		}

		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get{
				return base.Debug;
			}
		}

		public override esEntity CreateInstance()
		{
			return new RateCustomerAgent();
		}

		/// <summary>
		/// Copies each column except those whose lower-cased name starts with "id".
		/// IdRateCustomerAgent, IdRate and IdClient are skipped, while CustomerAgentIdClient is
		/// copied, so callers must set the skipped keys themselves.
		/// </summary>
		public override T Clone<T>() { 
			T entityToReturn = Activator.CreateInstance<T>();
			foreach (string columnNameString in base.GetCurrentListOfColumns()) {
				if (!columnNameString.ToLower().StartsWith("id")) {
					object o = this.GetColumn(columnNameString);
					((esEntity)(object)entityToReturn).SetColumn(columnNameString, o);
				}
			}
			return entityToReturn;
		}

		/// <summary>
		/// Does the same column copy as Clone&lt;T&gt;, but onto an existing entity, so a row
		/// loaded from another group takes this row's non-id values and keeps its own key.
		/// </summary>
		public void Clone(esEntity entity) {
			 foreach (string columnNameString in base.GetCurrentListOfColumns()) {
				if (!columnNameString.ToLower().StartsWith("id")) {
					object o = this.GetColumn(columnNameString);
					entity.SetColumn(columnNameString, o);
				}
			}
		}
		
		public override void Save()
		{
			// The connection is pointed at the forced group first, so base.Save below writes to
			// that group.
			base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateCustomerAgent", "Save");
			// This is read before the save runs, so the copy loop at the end still knows this row
			// was an insert.
			bool isNewRecord = this.RowState == esDataRowState.Added;
			List<RateCustomerAgent> saveRowList = new List<RateCustomerAgent>();
			if (this.lookForOtherTablesToSave) {
				List<int> otherGroups = SessionData.IfCommonSavetoOtherGroupNumbers("RateCustomerAgent", this.forceDatabaseGroup);
				// Rows that are neither Modified nor Added, such as a deleted row, add no copies
				// and are written to the current group only.
				foreach (int groupNumber in otherGroups) {
					// For an update, the row is loaded by key from the target group. If it is
					// missing there and the group is not 0, a new insert is built with the same
					// key and with auto-increment off, so the target keeps that key. Its non-id
					// columns are then overwritten with this row's values.
					if (RowState == esDataRowState.Modified) {
						RateCustomerAgent currentRow = new RateCustomerAgent();
						currentRow.ForceDataBaseGroup(groupNumber);
						if (!currentRow.LoadByPrimaryKey(this.IdRateCustomerAgent) && groupNumber != 0) {
							currentRow = (RateCustomerAgent)Clone<RateCustomerAgent>();
							currentRow.IdRateCustomerAgent = this.IdRateCustomerAgent;
							currentRow.Meta.Columns.FindByColumnName("IdRateCustomerAgent").IsAutoIncrement = false;
							currentRow.ForceDataBaseGroup(groupNumber);
							currentRow.RowState = esDataRowState.Added;
						}
						currentRow.lookForOtherTablesToSave = false;
						Clone(currentRow);
						saveRowList.Add(currentRow);
					} else if (RowState == esDataRowState.Added) {
						// An inserted copy has no key yet, because the primary row's identity
						// exists only after base.Save. IdRate and IdClient are set by hand because
						// Clone skips them.
						RateCustomerAgent currentRow = (RateCustomerAgent)Clone<RateCustomerAgent>();
						currentRow.IdRate = this.IdRate;
						currentRow.IdClient = this.IdClient;
						currentRow.ForceDataBaseGroup(groupNumber);
						currentRow.lookForOtherTablesToSave = false;
						saveRowList.Add(currentRow);
					}
				}
			} else { 
				// Copies, and rows with copying turned off, are saved plainly, with no change log
				// or timing entry.
				base.Save();
				return;
			}
			
			DateTime startQuery = DateTime.UtcNow;
						
			// Changes are gathered before base.Save, while the original values can still be
			// compared, and they go to DataLog only after the save returns.
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			//Log the changes
			LogChanges(changeLogsList);
			//Get Search Text.
			SetSearchText();
			base.Save();
			// Log the changes
			
			if (changeLogsList.Count > 0) {
				DataLog.ProcessLog(changeLogsList);
			}

			DateTime endQuery = DateTime.UtcNow;

			// The save is timed as a single row, together with the last query text from the
			// entity's query object.
			LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

			//Save rows to other databases
			foreach (RateCustomerAgent currentRow in saveRowList) {
				// Once the primary insert has its identity, each copy gets that same key with
				// auto-increment off before it is inserted into its own group.
				if (isNewRecord) {
					currentRow.IdRateCustomerAgent = this.IdRateCustomerAgent;
					currentRow.Meta.Columns.FindByColumnName("IdRateCustomerAgent").IsAutoIncrement = false;
				}
				currentRow.Save();
			}
		}

		//------------------------------------------------
		internal void SetSearchText() {
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
				return;
			string searchText = string.Empty ;
		}


		//------------------------------------------------
		public string GetColumnType(string columnName){
			
			// Maps a column name to its CLR type name. The match is case-sensitive, and any other
			// name returns an empty string.
			switch(columnName){
			case "IdRateCustomerAgent":
				return "System.Int64";
			case "RateCustomerAgentStatus":
				return "System.Int32";
			case "CustomerAgentIdClient":
				return "System.Int64";
			case "CustomerAgentLimit":
				return "System.Int32";
			case "IdRate":
				return "System.Int64";
			case "IdClient":
				return "System.Int64";
			default:
				return "";
			}
		}

		//------------------------------------------------
		internal void LogChanges(List<LoggingBase> changeLogsList) {
			object orginalValue = null;
			string currentValue = null;
			string dataType = String.Empty;
			string dataTypeExtraInfo = String.Empty;
			// Only updates are logged. For each column, the original value and the current str
			// value are compared as text, and a differing pair becomes one entry. For example, a
			// status of 1 changed to "2" logs old "1", new "2" and type System.Int32. If either
			// side is null, the column is skipped.
			if (this.RowState == esDataRowState.Modified) {
				// RateCustomerAgentStatus
				orginalValue = GetOriginalColumnValue("RateCustomerAgentStatus");
				currentValue = this.str.RateCustomerAgentStatus;
				dataType = "System.Int32";
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				    AddChangeLog(Convert.ToString(orginalValue), currentValue, "RateCustomerAgentStatus", "",
				        dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				dataType = String.Empty;
				dataTypeExtraInfo = String.Empty;

				// CustomerAgentIdClient
				orginalValue = GetOriginalColumnValue("CustomerAgentIdClient");
				currentValue = this.str.CustomerAgentIdClient;
				dataType = "System.Int64";
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				    AddChangeLog(Convert.ToString(orginalValue), currentValue, "CustomerAgentIdClient", "",
				        dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				dataType = String.Empty;
				dataTypeExtraInfo = String.Empty;

				// CustomerAgentLimit
				orginalValue = GetOriginalColumnValue("CustomerAgentLimit");
				currentValue = this.str.CustomerAgentLimit;
				dataType = "System.Int32";
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				    AddChangeLog(Convert.ToString(orginalValue), currentValue, "CustomerAgentLimit", "",
				        dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				dataType = String.Empty;
				dataTypeExtraInfo = String.Empty;
				
				// IdRate
				orginalValue = GetOriginalColumnValue("IdRate");
				currentValue = this.str.IdRate;
				dataType = "System.Int64";
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				    AddChangeLog(Convert.ToString(orginalValue), currentValue, "IdRate", "",
				        dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				dataType = String.Empty;
				dataTypeExtraInfo = String.Empty;
				
				// IdClient
				orginalValue = GetOriginalColumnValue("IdClient");
				currentValue = this.str.IdClient;
				dataType = "System.Int64";
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				    AddChangeLog(Convert.ToString(orginalValue), currentValue, "IdClient", "",
				        dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				dataType = String.Empty;
				dataTypeExtraInfo = String.Empty;
			} 
		}

        /// <summary>
        /// Wraps one column change in a DataChangeLogger, keyed by this row's IdRateCustomerAgent
        /// under the data set name "RateCustomerAgent", and appends it to the shared list.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, 
            string columnName, string overrideColumnName,
			string dataType, string dataTypeExtraInfo,
			string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo,
			List<LoggingBase> changeLogsList, bool hiddenDataChange) {
            changeLogsList.Add(new DataChangeLogger() {
                Id = this.IdRateCustomerAgent, DataSetname = "RateCustomerAgent", 
                FieldName = columnName, OldValue = orginalValue, NewValue = currentValue, 
				DataType = dataType, DisplayFieldName = overrideColumnName, 
				EnumName = enumName, LookupRefFormula = lookupRefFormula,
				LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange });
        }

		/// <summary>
		/// An entry is sent only when DataLog's performance logging is on. Any exception while
		/// building or sending it is caught and discarded, so timing cannot fail the save that
		/// called it.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr) {
			try {
				if (!DataLog.LogDatabasePerformanceLoggerEnabled)
					return;
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				DataLog.ProcessLog(new DatabasePerformanceLogger("RateCustomerAgent", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch {
			}
		}

		/// <summary>
		/// Deletes a row by key without loading it. AcceptChanges moves the new entity out of its
		/// Added state, so MarkAsDeleted treats it as an existing row. Save then goes through the
		/// override above, which for a deleted row makes no copies and logs no changes.
		/// </summary>
		public static void Delete(Int64 idRateCustomerAgent) {
			RateCustomerAgent entity = new RateCustomerAgent();
			// set the PK(s)
			entity.IdRateCustomerAgent = idRateCustomerAgent;

			// delete the entity
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Works like Delete(Int64), but passes the access type to the Save overload that takes it.
		/// </summary>
		public static void Delete(Int64 idRateCustomerAgent, esSqlAccessType sqlAccessType) {
			RateCustomerAgent entity = new RateCustomerAgent();
			// set the PK(s)
			entity.IdRateCustomerAgent = idRateCustomerAgent;

			// delete the entity
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}

	}
}
