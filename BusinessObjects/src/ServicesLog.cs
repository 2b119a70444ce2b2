/*
 * Extends the generated ServicesLog entity, on the SQL2 connection, with the same group fan-out
 * save as Services keyed on IdServicesLog, plus per-column change logging. Save gathers change
 * entries from LogChanges before base.Save and saves this row. It then passes the entries to
 * DataLog.ProcessLog, records timing and saves the queued copies for other groups. The copies
 * carry lookForOtherTablesToSave set to false, so their Save takes the plain base.Save branch.
 * IdServices is an ordinary column here, so it is both copied and change-logged.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("ServicesLog")]
	public class ServicesLog : esServicesLog
	{
		public ServicesLog() {}

		/// <summary>
		/// RootHidden shows the base view's elements directly in the debugger.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		public override esEntity CreateInstance()
		{
			return new ServicesLog();
		}

		public override T Clone<T>()
		{
			// Only the key column IdServicesLog is skipped; IdServices is copied.
			T clone = System.Activator.CreateInstance<T>();
			foreach(var item in (this as esEntity).GetCurrentListOfColumns())
			{
				// The match is exact after lower-casing, so the clone starts with no key and saves
				// as a new row; as a fresh instance it also has default group and flag values.
				if (item.ToLower() != "idserviceslog")
				{
					var value = (this as esEntity).GetColumn(item);
					(clone as esEntity).SetColumn(item, value);
				}
			}
			return clone;
		}

		/// <summary>
		/// Copies every column but the key onto a loaded entity, keeping its key and row state so its
		/// save updates.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (var item in this.GetCurrentListOfColumns())
			{
				if (item.ToLower() != "idserviceslog")
				{
					var value = (this as esEntity).GetColumn(item);
					entity.SetColumn(item, value);
				}
			}
		}

		public override void Save()
		{
			// Chooses the SQL2 connection for this row's forced group before any load or save.
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, this.forceDatabaseGroup, "ServicesLog", "Save");
			// Read before base.Save changes the row state; below it decides whether the copies
			// take this row's new key.
			bool isAdded = this.RowState == EntitySpaces.Interfaces.esDataRowState.Added;
			List<ServicesLog> lstLoaded = new List<ServicesLog>();
			// A copy made below has this set to false and saves only itself.
			if (this.lookForOtherTablesToSave)
			{
				var lst = SessionData.IfCommonSavetoOtherGroupNumbers("ServicesLog", this.forceDatabaseGroup);
				foreach (var item in lst)
				{
					// A modified row updates the matching row in each group, or inserts it there
					// under the same key when it is missing.
					if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
					{
						ServicesLog srec = new ServicesLog();
						srec.ForceDataBaseGroup(item);
						if (srec.LoadByPrimaryKey(this.IdServicesLog) == false)
						{
							// No new row is made for group 0, and nothing is saved there.
							if (item != 0) // item = 0 means original data no need to add with new schema id
							{
								//Create new ServicesLog
								srec = Clone<ServicesLog>();
								srec.IdServicesLog = this.IdServicesLog;
								// Turning auto-increment off lets the insert keep IdServicesLog
								// rather than get a new value.
								srec.Meta.Columns.FindByColumnName("IdServicesLog").IsAutoIncrement = false;
								// Clone gives a fresh instance, so the group is set again here.
								srec.ForceDataBaseGroup(item);
								srec.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
							}
							else
							{
								continue;
							}
						}
						srec.lookForOtherTablesToSave = false;
						// Overwrites the loaded row's columns with this row's current values, so
						// its save is an update.
						this.Clone(srec);
						lstLoaded.Add(srec);
					}
					else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
					{
						//Create new ServicesLog
						ServicesLog srec = Clone<ServicesLog>();
						// An inserted row has no key yet; the copy is keyed after base.Save.
						srec.ForceDataBaseGroup(item);
						srec.lookForOtherTablesToSave = false;
						lstLoaded.Add(srec);
					}
				}
			}
			else
			{
				base.Save();
				return;
			}

			DateTime startQuery = DateTime.UtcNow;

			// Build list of changes to the past data in the fields of table 
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			// LogChanges reads the original column values, so it has to run before base.Save.
			LogChanges(changeLogsList);
			SetSearchText();
			base.Save();
			if (changeLogsList.Count > 0)
			{
				// Entries are passed on only after the save returns; if base.Save throws, nothing
				// is logged.
				DataLog.ProcessLog(changeLogsList);
			}

			DateTime endQuery = DateTime.UtcNow;
			LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

			//Now save changes for additional Schema ServicesLog
			foreach (var item in lstLoaded)
			{
				// For an insert, if base.Save assigns key 120, each queued copy gets 120 and is
				// saved with auto-increment off.
				if (isAdded)
				{
					item.IdServicesLog = this.IdServicesLog;
					item.Meta.Columns.FindByColumnName("IdServicesLog").IsAutoIncrement = false;
				}
				item.Save();
			}

		}


		internal void SetSearchText()
		{
			if (RowState != EntitySpaces.Interfaces.esDataRowState.Modified && RowState != EntitySpaces.Interfaces.esDataRowState.Added)
			{
				return;
			}

		}


		/// <summary>
		/// Exact, case-sensitive names only; any other name gives an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdServicesLog": return "System.Int64";
				case "IdServices": return "System.Int64";
				case "ServicesLogCreatedDateTime": return "System.DateTime";
				case "ServicesLogStartTime": return "System.DateTime";
				case "ServicesLogWorkerCount": return "System.Int32";
				case "ServicesLogExecutionTimeSecs": return "System.Int32";
				case "ServicesLogExtraNotes": return "System.String";
				case "ServicesLogCompleted": return "System.Boolean";
				case "ServiceLogExecutedByServicePriority": return "System.Int32";
				default:
					return "";
			}
		}


		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			// Only Modified rows are compared. Each column's original value as a string is checked
			// against its current text from str, and a change is logged only when both sides are
			// non-null, so a change to or from null adds nothing. For example,
			// ServicesLogWorkerCount changed from 4 to 5 compares "4" with "5" and adds one entry
			// with OldValue "4" and NewValue "5".
			if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				object orginalValue = null;
				string currentValue = null;
				string dataType = string.Empty;
				string dataTypeExtraInfo = string.Empty;

				// IdServices is logged, because it is an ordinary column here, not this row's key.
				orginalValue = this.GetOriginalColumnValue("IdServices");
				currentValue = this.str.IdServices;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueHold = Convert.ToString(orginalValue);
					bool hiddenDataChangeHold = false;
					string enumNameHold = "", lookupRefFormulaHold = "", lookupForeignKeyFormulaHold = "", extraInfoHold = "", columnNameHold = "IdServices", overrideColumnNameHold = "";
					AddChangeLog(orginalValueHold, currentValue, columnNameHold, overrideColumnNameHold, dataType, dataTypeExtraInfo, enumNameHold, lookupRefFormulaHold, lookupForeignKeyFormulaHold, extraInfoHold, changeLogsList, hiddenDataChangeHold);
				}
				orginalValue = this.GetOriginalColumnValue("ServicesLogCreatedDateTime");
				currentValue = this.str.ServicesLogCreatedDateTime;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueHold = Convert.ToString(orginalValue);
					// Once a change is found, DateTime values are logged as tick counts on both
					// sides; one second after DateTime.MinValue becomes 10000000.
					if (orginalValue is DateTime)
					{
						DateTime _datetime = (DateTime)orginalValue;
						orginalValueHold = _datetime.Ticks.ToString();
						_datetime = this.ServicesLogCreatedDateTime;
						currentValue = _datetime.Ticks.ToString();
					}
					bool hiddenDataChangeHold = false;
					string enumNameHold = "", lookupRefFormulaHold = "", lookupForeignKeyFormulaHold = "", extraInfoHold = "", columnNameHold = "ServicesLogCreatedDateTime", overrideColumnNameHold = "";
					AddChangeLog(orginalValueHold, currentValue, columnNameHold, overrideColumnNameHold, dataType, dataTypeExtraInfo, enumNameHold, lookupRefFormulaHold, lookupForeignKeyFormulaHold, extraInfoHold, changeLogsList, hiddenDataChangeHold);
				}
				orginalValue = this.GetOriginalColumnValue("ServicesLogStartTime");
				currentValue = this.str.ServicesLogStartTime;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueHold = Convert.ToString(orginalValue);
					// As above: both start-time values are replaced by their ticks.
					if (orginalValue is DateTime)
					{
						DateTime _datetime = (DateTime)orginalValue;
						orginalValueHold = _datetime.Ticks.ToString();
						_datetime = this.ServicesLogStartTime;
						currentValue = _datetime.Ticks.ToString();
					}
					bool hiddenDataChangeHold = false;
					string enumNameHold = "", lookupRefFormulaHold = "", lookupForeignKeyFormulaHold = "", extraInfoHold = "", columnNameHold = "ServicesLogStartTime", overrideColumnNameHold = "";
					AddChangeLog(orginalValueHold, currentValue, columnNameHold, overrideColumnNameHold, dataType, dataTypeExtraInfo, enumNameHold, lookupRefFormulaHold, lookupForeignKeyFormulaHold, extraInfoHold, changeLogsList, hiddenDataChangeHold);
				}
				orginalValue = this.GetOriginalColumnValue("ServicesLogWorkerCount");
				currentValue = this.str.ServicesLogWorkerCount;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueHold = Convert.ToString(orginalValue);
					bool hiddenDataChangeHold = false;
					string enumNameHold = "", lookupRefFormulaHold = "", lookupForeignKeyFormulaHold = "", extraInfoHold = "", columnNameHold = "ServicesLogWorkerCount", overrideColumnNameHold = "";
					AddChangeLog(orginalValueHold, currentValue, columnNameHold, overrideColumnNameHold, dataType, dataTypeExtraInfo, enumNameHold, lookupRefFormulaHold, lookupForeignKeyFormulaHold, extraInfoHold, changeLogsList, hiddenDataChangeHold);
				}
				orginalValue = this.GetOriginalColumnValue("ServicesLogExecutionTimeSecs");
				currentValue = this.str.ServicesLogExecutionTimeSecs;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueHold = Convert.ToString(orginalValue);
					bool hiddenDataChangeHold = false;
					string enumNameHold = "", lookupRefFormulaHold = "", lookupForeignKeyFormulaHold = "", extraInfoHold = "", columnNameHold = "ServicesLogExecutionTimeSecs", overrideColumnNameHold = "";
					AddChangeLog(orginalValueHold, currentValue, columnNameHold, overrideColumnNameHold, dataType, dataTypeExtraInfo, enumNameHold, lookupRefFormulaHold, lookupForeignKeyFormulaHold, extraInfoHold, changeLogsList, hiddenDataChangeHold);
				}
				orginalValue = this.GetOriginalColumnValue("ServicesLogExtraNotes");
				currentValue = this.str.ServicesLogExtraNotes;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueHold = Convert.ToString(orginalValue);
					bool hiddenDataChangeHold = false;
					string enumNameHold = "", lookupRefFormulaHold = "", lookupForeignKeyFormulaHold = "", extraInfoHold = "", columnNameHold = "ServicesLogExtraNotes", overrideColumnNameHold = "";
					AddChangeLog(orginalValueHold, currentValue, columnNameHold, overrideColumnNameHold, dataType, dataTypeExtraInfo, enumNameHold, lookupRefFormulaHold, lookupForeignKeyFormulaHold, extraInfoHold, changeLogsList, hiddenDataChangeHold);
				}
				orginalValue = this.GetOriginalColumnValue("ServicesLogCompleted");
				currentValue = this.str.ServicesLogCompleted;
				dataType = "System.Boolean";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueHold = Convert.ToString(orginalValue);
					bool hiddenDataChangeHold = false;
					string enumNameHold = "", lookupRefFormulaHold = "", lookupForeignKeyFormulaHold = "", extraInfoHold = "", columnNameHold = "ServicesLogCompleted", overrideColumnNameHold = "";
					AddChangeLog(orginalValueHold, currentValue, columnNameHold, overrideColumnNameHold, dataType, dataTypeExtraInfo, enumNameHold, lookupRefFormulaHold, lookupForeignKeyFormulaHold, extraInfoHold, changeLogsList, hiddenDataChangeHold);
				}
				orginalValue = this.GetOriginalColumnValue("ServiceLogExecutedByServicePriority");
				currentValue = this.str.ServiceLogExecutedByServicePriority;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueHold = Convert.ToString(orginalValue);
					bool hiddenDataChangeHold = false;
					string enumNameHold = "", lookupRefFormulaHold = "", lookupForeignKeyFormulaHold = "", extraInfoHold = "", columnNameHold = "ServiceLogExecutedByServicePriority", overrideColumnNameHold = "";
					AddChangeLog(orginalValueHold, currentValue, columnNameHold, overrideColumnNameHold, dataType, dataTypeExtraInfo, enumNameHold, lookupRefFormulaHold, lookupForeignKeyFormulaHold, extraInfoHold, changeLogsList, hiddenDataChangeHold);
				}
			}
		}

		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			// Appends one DataChangeLogger per changed column, tagged with this row's
			// IdServicesLog and the dataset name "ServicesLog"; overrideColumnName fills
			// DisplayFieldName.
			changeLogsList.Add(new DataChangeLogger()
			{
				Id = this.IdServicesLog,
				DataSetname = "ServicesLog",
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
		/// Same timing logger as in Services but tagged "ServicesLog". It returns early when
		/// disabled, and the empty catch stops any failure from reaching the save.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			//Meant to catch any error: ie EntitySpaces.Core.esUserFriendlyException: Record has been Added, its row state cannot be 'Modified'.
			try
			{
				//check LogManager if turned on if off no need to bother to call ProcessLog
				if (DataLog.LogDatabasePerformanceLoggerEnabled == false)
				{
					return;
				}

				queryStr = queryStr.IfNullOrEmpty(string.Empty);

				DataLog.ProcessLog(new DatabasePerformanceLogger("ServicesLog", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch //no need to handle any catch for this feature
			{
			}
		}


		/// <summary>
		/// Deletes by key without loading. AcceptChanges makes the new entity count as an unchanged
		/// stored row, so MarkAsDeleted can flag it and Save issues the delete; Save queues no
		/// copies for a deleted row.
		/// </summary>
		public static void Delete(long idServicesLog)
		{
			ServicesLog entity = new ServicesLog();
			
			entity.IdServicesLog = idServicesLog;
				
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();			
		}

		/// <summary>
		/// Same key-only delete, with the access type passed to Save(esSqlAccessType).
		/// </summary>
		public static void Delete(long idServicesLog, esSqlAccessType sqlAccessType)
		{
			ServicesLog entity = new ServicesLog();
			
			entity.IdServicesLog = idServicesLog;
				
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);			
		}

		/// <summary>
		/// Defaults to true; Save sets it to false on the group copies it creates.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
	}
}
