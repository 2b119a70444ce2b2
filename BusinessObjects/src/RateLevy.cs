/*
 * Extends the generated rate-levy entity so that saving a row also copies it into each other
 * database group that SessionData.IfCommonSavetoOtherGroupNumbers returns for "RateLevy", records
 * per-column change logs and times the query. Save drives the process. It builds copies with the
 * two Clone methods, runs LogChanges before the base save, passes the logs to DataLog and then
 * saves each copy. A copy's lookForOtherTablesToSave flag is cleared so it saves only itself. The
 * static Delete helpers and RateLevyCollection.Save both route through this Save.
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
	[System.Xml.Serialization.XmlTypeAttribute("RateLevy")]
	public class RateLevy : esRateLevy
	{
		/// <summary>
		/// Set to false on every copy that Save builds, so the copy's Save calls base.Save directly
		/// and skips copying, logging and timing.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public RateLevy()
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
			return new RateLevy();
		}

		/// <summary>
		/// Copies each column except those whose lower-cased name starts with "id". RateLevyName
		/// and AddToBaseIdRateLevey are copied, while IdRateLevy and IdClient are not, because only
		/// the name prefix is tested.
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
		/// Does the same copy as Clone&lt;T&gt;, but onto an existing entity, so a row loaded from
		/// another group takes this row's non-id values and keeps its own key.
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
			// The connection is aimed at the forced group before saving, so base.Save writes
			// there.
			base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateLevy", "Save");
			// This is captured before base.Save, so the copy loop at the end still knows this row
			// was an insert.
			bool isNewRecord = this.RowState == esDataRowState.Added;
			List<RateLevy> saveRowList = new List<RateLevy>();
			if (this.lookForOtherTablesToSave) {
				List<int> otherGroups = SessionData.IfCommonSavetoOtherGroupNumbers("RateLevy", this.forceDatabaseGroup);
				// Only Modified and Added rows produce copies, so a deleted row is written to the
				// current group alone.
				foreach (int groupNumber in otherGroups) {
					if (RowState == esDataRowState.Modified) {
						RateLevy currentRow = new RateLevy();
						currentRow.ForceDataBaseGroup(groupNumber);
						// A missing target row becomes an insert with the same key and
						// auto-increment turned off, so the other group stores the identical key.
						// In group 0 a missing row is not turned into an insert.
						if (!currentRow.LoadByPrimaryKey(this.IdRateLevy) && groupNumber != 0) {
							currentRow = (RateLevy)Clone<RateLevy>();
							currentRow.IdRateLevy = this.IdRateLevy;
							currentRow.Meta.Columns.FindByColumnName("IdRateLevy").IsAutoIncrement = false;
							currentRow.ForceDataBaseGroup(groupNumber);
							currentRow.RowState = esDataRowState.Added;
						}
						currentRow.lookForOtherTablesToSave = false;
						// The loaded or newly built target row takes this row's current non-id
						// values.
						Clone(currentRow);
						saveRowList.Add(currentRow);
					} else if (RowState == esDataRowState.Added) {
						// An inserted copy gets its key only after base.Save, because the primary
						// row's identity does not exist before that.
						RateLevy currentRow = (RateLevy)Clone<RateLevy>();
						currentRow.ForceDataBaseGroup(groupNumber);
						currentRow.lookForOtherTablesToSave = false;
						saveRowList.Add(currentRow);
					}
				}
			} else { 
				// Copies, and rows with copying switched off, are saved plainly with no change log
				// or timing entry.
				base.Save();
				return;
			}
			
			DateTime startQuery = DateTime.UtcNow;
						
			// Changes are compared before base.Save, while original values are still available,
			// and they are sent to DataLog after the save succeeds.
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

			// The save is timed as one row, with the last query text from this entity's query
			// object.
			LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

			//Save rows to other databases
			foreach (RateLevy currentRow in saveRowList) {
				// After the primary insert, each copy receives the new IdRateLevy with
				// auto-increment off, so every group holds the same key.
				if (isNewRecord) {
					currentRow.IdRateLevy = this.IdRateLevy;
					currentRow.Meta.Columns.FindByColumnName("IdRateLevy").IsAutoIncrement = false;
				}
				// Each copy has lookForOtherTablesToSave false, so this call reaches base.Save
				// directly.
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
			case "IdRateLevy":
				return "System.Int64";
			case "IdClient":
				return "System.Int64";
			case "RateLevyCreatedDate":
				return "System.DateTime";
			case "RateLevyCreatedByIdUser":
				return "System.Int64";
			case "RateLevyStatus":
				return "System.Int32";
			case "RateLevyName":
				return "System.String";
			case "RateLevyLogicFilter":
				return "System.String";
			case "RateLevyType":
				return "System.Int32";
			case "RateType":
				return "System.Int32";
			case "RateLevyIsDefault":
				return "System.Boolean";
			case "RateLevyInternalTitle":
				return "System.String";
			case "RateLevyMemo":
				return "System.String";
			case "AddToBaseIdRateLevey":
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
			// value are compared as text, and a differing pair adds one entry. For example,
			// RateLevyStatus changed from 1 to "3" logs old "1", new "3" and type System.Int32. If
			// either side is null, the column is skipped.
			if (this.RowState == esDataRowState.Modified) {
				// IdClient
				orginalValue = GetOriginalColumnValue("IdClient");
				currentValue = this.str.IdClient;
				dataType = "System.Int64";
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				    AddChangeLog(Convert.ToString(orginalValue), currentValue, "IdClient", "",
				        dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				dataType = String.Empty;
				dataTypeExtraInfo = String.Empty;

				// RateLevyCreatedDate
				orginalValue = GetOriginalColumnValue("RateLevyCreatedDate");
				currentValue = this.str.RateLevyCreatedDate;
				dataType = "System.DateTime";
				// The test still compares the text forms. When the original is a DateTime,
				// however, both logged values become tick counts of the original and current
				// dates. A date moved by one day therefore logs values that are 864000000000 ticks
				// apart.
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue) {
					if (orginalValue is DateTime) {
						DateTime orginalValueDate = (DateTime)orginalValue;
						orginalValue = orginalValueDate.Ticks.ToString();
						currentValue = this.RateLevyCreatedDate.Ticks.ToString();
					}
				    AddChangeLog(Convert.ToString(orginalValue), currentValue, "RateLevyCreatedDate", "",
				        dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
				dataType = String.Empty;
				dataTypeExtraInfo = String.Empty;

				// RateLevyCreatedByIdUser
				orginalValue = GetOriginalColumnValue("RateLevyCreatedByIdUser");
				currentValue = this.str.RateLevyCreatedByIdUser;
				dataType = "System.Int64";
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				    AddChangeLog(Convert.ToString(orginalValue), currentValue, "RateLevyCreatedByIdUser", "",
				        dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				dataType = String.Empty;
				dataTypeExtraInfo = String.Empty;

				// RateLevyStatus
				orginalValue = GetOriginalColumnValue("RateLevyStatus");
				currentValue = this.str.RateLevyStatus;
				dataType = "System.Int32";
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				    AddChangeLog(Convert.ToString(orginalValue), currentValue, "RateLevyStatus", "",
				        dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				dataType = String.Empty;
				dataTypeExtraInfo = String.Empty;

				// RateLevyName
				orginalValue = GetOriginalColumnValue("RateLevyName");
				currentValue = this.str.RateLevyName;
				dataType = "System.String";
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				    AddChangeLog(Convert.ToString(orginalValue), currentValue, "RateLevyName", "",
				        dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				dataType = String.Empty;
				dataTypeExtraInfo = String.Empty;

				// RateLevyLogicFilter
				orginalValue = GetOriginalColumnValue("RateLevyLogicFilter");
				currentValue = this.str.RateLevyLogicFilter;
				dataType = "System.String";
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				    AddChangeLog(Convert.ToString(orginalValue), currentValue, "RateLevyLogicFilter", "",
				        dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				dataType = String.Empty;
				dataTypeExtraInfo = String.Empty;

				// RateLevyType
				orginalValue = GetOriginalColumnValue("RateLevyType");
				currentValue = this.str.RateLevyType;
				dataType = "System.Int32";
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				    AddChangeLog(Convert.ToString(orginalValue), currentValue, "RateLevyType", "",
				        dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				dataType = String.Empty;
				dataTypeExtraInfo = String.Empty;

				// RateType
				orginalValue = GetOriginalColumnValue("RateType");
				currentValue = this.str.RateType;
				dataType = "System.Int32";
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				    AddChangeLog(Convert.ToString(orginalValue), currentValue, "RateType", "",
				        dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				dataType = String.Empty;
				dataTypeExtraInfo = String.Empty;

				// RateLevyIsDefault
				orginalValue = GetOriginalColumnValue("RateLevyIsDefault");
				currentValue = this.str.RateLevyIsDefault;
				dataType = "System.Boolean";
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				    AddChangeLog(Convert.ToString(orginalValue), currentValue, "RateLevyIsDefault", "",
				        dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				dataType = String.Empty;
				dataTypeExtraInfo = String.Empty;

				// RateLevyInternalTitle
				orginalValue = GetOriginalColumnValue("RateLevyInternalTitle");
				currentValue = this.str.RateLevyInternalTitle;
				dataType = "System.String";
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				    AddChangeLog(Convert.ToString(orginalValue), currentValue, "RateLevyInternalTitle", "",
				        dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				dataType = String.Empty;
				dataTypeExtraInfo = String.Empty;

				// RateLevyMemo
				orginalValue = GetOriginalColumnValue("RateLevyMemo");
				currentValue = this.str.RateLevyMemo;
				dataType = "System.String";
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				    AddChangeLog(Convert.ToString(orginalValue), currentValue, "RateLevyMemo", "",
				        dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				dataType = String.Empty;
				dataTypeExtraInfo = String.Empty;

				// AddToBaseIdRateLevey
				orginalValue = GetOriginalColumnValue("AddToBaseIdRateLevey");
				currentValue = this.str.AddToBaseIdRateLevey;
				dataType = "System.Int64";
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				    AddChangeLog(Convert.ToString(orginalValue), currentValue, "AddToBaseIdRateLevey", "",
				        dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				dataType = String.Empty;
				dataTypeExtraInfo = String.Empty;
			} 
		}

        /// <summary>
        /// Wraps one column change in a DataChangeLogger, keyed by this row's IdRateLevy under the
        /// data set name "RateLevy", and adds it to the shared list.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, 
            string columnName, string overrideColumnName,
			string dataType, string dataTypeExtraInfo,
			string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo,
			List<LoggingBase> changeLogsList, bool hiddenDataChange) {
            changeLogsList.Add(new DataChangeLogger() {
                Id = this.IdRateLevy, DataSetname = "RateLevy", 
                FieldName = columnName, OldValue = orginalValue, NewValue = currentValue, 
				DataType = dataType, DisplayFieldName = overrideColumnName, 
				EnumName = enumName, LookupRefFormula = lookupRefFormula,
				LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange });
        }

		/// <summary>
		/// An entry is sent only when DataLog's performance logging is on. Any exception is caught
		/// and discarded, so timing never fails the calling save.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr) {
			try {
				if (!DataLog.LogDatabasePerformanceLoggerEnabled)
					return;
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				DataLog.ProcessLog(new DatabasePerformanceLogger("RateLevy", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch {
			}
		}

		/// <summary>
		/// Deletes a row by key without loading it. AcceptChanges takes the new entity out of its
		/// Added state, so MarkAsDeleted treats it as an existing row. Save then runs the override
		/// above, which for a deleted row makes no copies and logs nothing.
		/// </summary>
		public static void Delete(Int64 idRateLevy) {
			RateLevy entity = new RateLevy();
			// set the PK(s)
			entity.IdRateLevy = idRateLevy;

			// delete the entity
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Works like Delete(Int64), but passes the access type to the Save overload that takes it.
		/// </summary>
		public static void Delete(Int64 idRateLevy, esSqlAccessType sqlAccessType) {
			RateLevy entity = new RateLevy();
			// set the PK(s)
			entity.IdRateLevy = idRateLevy;

			// delete the entity
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}

	}
}
