/*
 * Extends the generated ConsignmentOnDevice entity with three things: saving that spreads a row to
 * other database groups, field-level change logging, and parent records that load on demand. Save
 * first builds a copy of the row for each extra group that SessionData reports. It then saves this
 * row together with its change and timing logs. Last, it saves every copy after giving each one
 * this row's key and foreign keys. Each copy has lookForOtherTablesToSave set to false, so its own
 * Save goes straight to the base save. The Client, Consignment and User properties load their row
 * on first read and register it to be saved ahead of this one, and ApplyPreSaveKeys copies their
 * keys back into the foreign-key columns.
 */
using System;
using System.Data;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using DataAccess;
using BusinessObjects;
using System.Xml.Serialization;
using System.Diagnostics;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("ConsignmentOnDevice")]
	public class ConsignmentOnDevice : esConsignmentOnDevice
	{
		/// <summary>
		/// Switches Save between two paths. When true, Save builds a copy for each extra group and
		/// logs changes. When false, Save only calls the base save. Save sets it to false on every
		/// copy it builds, so saving a copy cannot start another round of copying.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		public ConsignmentOnDevice() {}
		
		#region Class Specific
		/// <summary>
		/// RootHidden makes the debugger show the entries of the base debug view directly, without
		/// a wrapping node; the DebuggerDisplay attribute on the class points at this property.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;	
			}
		}
		#endregion
		
		#region Object Methods
		#region CreateInstance Override
		/// <summary>
		/// Returns a new row of this subclass, so that generic base code which creates rows gets
		/// ConsignmentOnDevice and not the generated base type.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new ConsignmentOnDevice();
		}		
		#endregion		
	
		#region Clone Methods
		/// <summary>
		/// Builds a new T through its parameterless constructor and copies every current column
		/// into it, except those whose lower-cased name starts with "id". For example,
		/// IdConsignmentOnDevice, IdConsignment, IdClient and IdUser are skipped, while
		/// AssignedByIdUser ("assignedbyiduser") and DateCreatedIdTimeZone are copied. The result
		/// therefore has no key and no foreign keys until the caller sets them.
		/// </summary>
		public override T Clone<T>()
		{
			var newEntity = Activator.CreateInstance<T>();
			var columns = GetCurrentListOfColumns();
			foreach (var columnName in columns)
			{
				if (!columnName.ToLower().StartsWith("id"))
				{
					var value = GetColumn(columnName);
					newEntity.SetColumn(columnName, value);
				}
			}
			return newEntity;
		}
		
		/// <summary>
		/// Same column filter as Clone&lt;T&gt;, but writes into an existing entity; any
		/// Id-prefixed columns already on that entity, such as a loaded key, are left as they were.
		/// </summary>
		public void Clone(esEntity entity)
		{
			var columns = GetCurrentListOfColumns();
			foreach (string columnName in columns)
			{
				if (!columnName.ToLower().StartsWith("id"))
				{
					var value = GetColumn(columnName);
					entity.SetColumn(columnName, value);
				}
			}
		}
		#endregion
	
		#region Save Methods

		/// <summary>
		/// The connection name is chosen from the forced database group before anything else, so
		/// this row's own base save uses that group's connection.
		/// </summary>
		public override void Save()
		{
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentOnDevice", "Save");
			// The row state is captured before the save, so the loop after base.Save still knows
			// whether this save was an insert.
			esDataRowState saveOperation = this.RowState;
			var newRecords = new List<ConsignmentOnDevice>();
			List<LoggingBase> changeLogs;
			DateTime startSave;
			DateTime endSave;
			// Copies are built only for Modified and Added rows. A Deleted or Unchanged row still
			// goes through the logging and saving path below, but no copy goes to another group.
			if (lookForOtherTablesToSave)
			{
				// Returns the other group numbers that this table is also saved to for the current
				// forced group. When the list is empty, no copies are made, but the logging path
				// below still runs.
				var dataGroupsToSaveTo = SessionData.IfCommonSavetoOtherGroupNumbers("ConsignmentOnDevice", forceDatabaseGroup);
				foreach (var dataGroupName in dataGroupsToSaveTo )
				{
					// For an update, the copy starts from the row as it is stored in the target
					// group, so that saving it becomes an update of that group's row with the same
					// key.
					if (RowState == esDataRowState.Modified)
					{
						var oldConsignmentOnDevice = new ConsignmentOnDevice();
						oldConsignmentOnDevice.ForceDataBaseGroup(dataGroupName);
						// If the row is missing in a non-zero group, an Added copy with the same
						// key is built instead. Auto-increment is switched off so the existing key
						// is inserted as given rather than generated. Group 0 gets no copy
						// when the load fails.
						if (oldConsignmentOnDevice.LoadByPrimaryKey(this.IdConsignmentOnDevice) == false)
						{
							// Group 0 is skipped when the row cannot be loaded there; no new row
							// is inserted into it.
							if (dataGroupName == 0) continue;

							// The clone has no Id columns, so the key is set here by hand and
							// auto-increment is turned off for it.
							oldConsignmentOnDevice = this.Clone<ConsignmentOnDevice>();
							oldConsignmentOnDevice.IdConsignmentOnDevice = this.IdConsignmentOnDevice;
							oldConsignmentOnDevice.Meta.Columns.FindByColumnName("IdConsignmentOnDevice").IsAutoIncrement = false;
							oldConsignmentOnDevice.ForceDataBaseGroup(dataGroupName);
							oldConsignmentOnDevice.RowState = esDataRowState.Added;
						}
						oldConsignmentOnDevice.lookForOtherTablesToSave = false;
						// Current values overwrite what was loaded, except the Id-prefixed
						// columns. The key keeps its loaded or assigned value, and the foreign
						// keys are set after this row is saved.
						this.Clone(oldConsignmentOnDevice);
						// Copies are only collected here; they are saved after this row, once its
						// key is final.
						newRecords.Add(oldConsignmentOnDevice);
					}
					else if (RowState == esDataRowState.Added)
					{
						// For an insert, the copy has no key yet; the key and foreign keys are
						// filled in after this row has been saved and its key generated.
						var oldConsignmentOnDevice = this.Clone<ConsignmentOnDevice>();
						oldConsignmentOnDevice.ForceDataBaseGroup(dataGroupName);
						oldConsignmentOnDevice.lookForOtherTablesToSave = false;
						newRecords.Add(oldConsignmentOnDevice);
					}
				}
			}
			else
			{
				// This is the path every copy takes when saved from the loop at the end of this
				// method: no copies of its own, no change log, no search text and no timing log.
				base.Save();
				return;
			}
			// The timing covers change logging, search text, the save itself and processing of the
			// change logs.
			startSave = DateTime.UtcNow;
			changeLogs = new List<LoggingBase>();
			// Change logs are collected before base.Save because they compare current values with
			// the original values the row still holds at this point.
			LogChanges(changeLogs);
			SetSearchText();
			base.Save();
			if (changeLogs.Count > 0)
			{
				// The log is sent only when at least one column actually changed; an insert
				// produces no entries because LogChanges handles only Modified rows.
				DataLog.ProcessLog(changeLogs);
			}
			endSave = DateTime.UtcNow;
			// One row is reported, together with the last query text the entity's query object
			// holds.
			LogDatabasePerformance(startSave, endSave, QueryTypes.Save, 1, this.Query.es.LastQuery);
			// Every copy is saved after this row. If this row's save throws, no copy is saved.
			foreach (var consignmentOnDevice in newRecords)
			{
				// After an insert, this row now has its generated key. Each copy takes the same
				// key, with auto-increment off, so that every group stores the row under one key
				// value.
				if (saveOperation == esDataRowState.Added)
				{
					consignmentOnDevice.IdConsignmentOnDevice = this.IdConsignmentOnDevice;
					consignmentOnDevice.Meta.Columns.FindByColumnName("IdConsignmentOnDevice").IsAutoIncrement = false;
				}

				// The foreign keys are copied last because both Clone methods skip them.
				consignmentOnDevice.IdConsignment = this.IdConsignment;
				consignmentOnDevice.IdClient = this.IdClient;
				consignmentOnDevice.IdUser = this.IdUser;
				consignmentOnDevice.Save();
			}
		}
		
		/// <summary>
		/// Returns at once unless the row is being inserted or updated.
		/// </summary>
		internal void SetSearchText()
		{
			if (RowState != esDataRowState.Added && RowState != esDataRowState.Modified)
				return;

			var searchText = String.Empty;

        }
		#endregion	
				
		#region Column Types
		/// <summary>
		/// Maps a column name to the .NET type name of its value. The names match the DataType
		/// strings used in LogChanges, and any name not listed, including one with the wrong letter
		/// case, returns an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
        {
			switch (columnName) 
            {
            case "IdConsignmentOnDevice":
                return "System.Int64";
            case "IdConsignment":
                return "System.Int64";
            case "IdClient":
                return "System.Int64";
            case "IdUser":
                return "System.Int64";
            case "DateCreated":
                return "System.DateTime";
            case "Status":
                return "System.Int32";
            case "SortIndex":
                return "System.Int32";
            case "AssignedByIdUser":
                return "System.Int64";
            case "FirstSyncTime":
                return "System.DateTime";
            case "ConsignmentOnDevicePickupReq":
                return "System.Boolean";
            case "DateCreatedIdTimeZone":
                return "System.Int64";
            case "ConsignmentOnDeviceApproxArrivalTime":
                return "System.DateTime";
            case "ConsignmentOnDeviceApproxDistance":
                return "System.Decimal";
            case "ConsignmentOnDeviceArrivalMins":
                return "System.Int32";
            case "ConsignmentOnDeviceBaseArrivalMins":
                return "System.DateTime";
            case "ConsignmentOnDeviceServiceStatus":
                return "System.Int32";
            case "ConsignmentOnDeviceDriverCompleted":
                return "System.Boolean";
            case "ConsignmentOnDeviceExportCheckRequired":
                return "System.Boolean";
            case "RunsheetTempComment":
                return "System.String";
            case "ConsignmentOnDeviceAssignedVia":
                return "System.Int32";
            case "ConsignmentOnDeviceParentPickupIdCon":
                return "System.Int64";
            case "ConsignmentOnDeviceLastActive":
                return "System.Boolean";
            default:
                return "";
            }
        }
		#endregion		
			
		#region Change Logging

		/// <summary>
		/// Adds one DataChangeLogger entry for each column whose value differs from the original.
		/// This runs only when the row is Modified; for any other state the list is left unchanged.
		/// Each block reads the original value and the current value as text, and skips the column
		/// when either one is null. A change from null or to null is therefore never logged.
		/// Example: Status was 2 and is now 5, so "2" != "5" and AddChangeLog("2", "5", "Status",
		/// ...) is called.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if(RowState == esDataRowState.Modified)
			{
				// These four locals are reused by every column block below; each block assigns
				// them again before using them.
				object originalValue = null;
				string newValue = null;
				string DataType = string.Empty;
				string DataTypeExtraInfo = string.Empty;

				originalValue = this.GetOriginalColumnValue("IdConsignment");
				newValue = this.str.IdConsignment;
				DataType = "System.Int64";
				DataTypeExtraInfo = string.Empty;
				if (originalValue != null && newValue != null)
				{
					if (Convert.ToString(originalValue) != newValue)
					{
						var _1_historyString = Convert.ToString(originalValue);
						var _2_hiddenDataChange = false;
						// The enum name, lookup formulas and extra info are passed as empty
						// strings for every column in this method.
						string _6_camelCaseDbValue = "", _7_auditValue = "", _8_refTable = "", _9_refColumn = "";
						AddChangeLog(_1_historyString, newValue, "IdConsignment", "", DataType, DataTypeExtraInfo, _6_camelCaseDbValue, _7_auditValue, _8_refTable, _9_refColumn, changeLogsList, _2_hiddenDataChange);
					}
				}

				originalValue = this.GetOriginalColumnValue("IdClient");
				newValue = this.str.IdClient;
				DataType = "System.Int64";
				DataTypeExtraInfo = string.Empty;
				if (originalValue != null && newValue != null)
				{
					if (Convert.ToString(originalValue) != newValue)
					{
						var _1_historyString = Convert.ToString(originalValue);
						var _2_hiddenDataChange = false;
						string _6_camelCaseDbValue = "", _7_auditValue = "", _8_refTable = "", _9_refColumn = "";
						AddChangeLog(_1_historyString, newValue, "IdClient", "", DataType, DataTypeExtraInfo, _6_camelCaseDbValue, _7_auditValue, _8_refTable, _9_refColumn, changeLogsList, _2_hiddenDataChange);
					}
				}

				originalValue = this.GetOriginalColumnValue("IdUser");
				newValue = this.str.IdUser;
				DataType = "System.Int64";
				DataTypeExtraInfo = string.Empty;
				if (originalValue != null && newValue != null)
				{
					if (Convert.ToString(originalValue) != newValue)
					{
						var _1_historyString = Convert.ToString(originalValue);
						var _2_hiddenDataChange = false;
						string _6_camelCaseDbValue = "", _7_auditValue = "", _8_refTable = "", _9_refColumn = "";
						AddChangeLog(_1_historyString, newValue, "IdUser", "", DataType, DataTypeExtraInfo, _6_camelCaseDbValue, _7_auditValue, _8_refTable, _9_refColumn, changeLogsList, _2_hiddenDataChange);
					}
				}

				originalValue = this.GetOriginalColumnValue("DateCreated");
				newValue = this.str.DateCreated;
				DataType = "System.DateTime";
				DataTypeExtraInfo = string.Empty;
				if (originalValue != null && newValue != null)
				{
					if (Convert.ToString(originalValue) != newValue)
					{
						var _1_historyString = Convert.ToString(originalValue);
						// DateTime values are logged as tick counts instead of formatted text, so
						// the log does not depend on culture formatting. A DateTime column is
						// still logged only when the string forms differ.
						if(originalValue is DateTime)
						{
							var _1_original = (DateTime)originalValue;
							_1_historyString = _1_original.Ticks.ToString();
							var _3_current = (DateTime)this.DateCreated;
							newValue = _3_current.Ticks.ToString();
						}
						var _2_hiddenDataChange = false;
						string _6_camelCaseDbValue = "", _7_auditValue = "", _8_refTable = "", _9_refColumn = "";
						AddChangeLog(_1_historyString, newValue, "DateCreated", "", DataType, DataTypeExtraInfo, _6_camelCaseDbValue, _7_auditValue, _8_refTable, _9_refColumn, changeLogsList, _2_hiddenDataChange);
					}
				}

				originalValue = this.GetOriginalColumnValue("Status");
				newValue = this.str.Status;
				DataType = "System.Int32";
				DataTypeExtraInfo = string.Empty;
				if (originalValue != null && newValue != null)
				{
					if (Convert.ToString(originalValue) != newValue)
					{
						var _1_historyString = Convert.ToString(originalValue);
						var _2_hiddenDataChange = false;
						string _6_camelCaseDbValue = "", _7_auditValue = "", _8_refTable = "", _9_refColumn = "";
						AddChangeLog(_1_historyString, newValue, "Status", "", DataType, DataTypeExtraInfo, _6_camelCaseDbValue, _7_auditValue, _8_refTable, _9_refColumn, changeLogsList, _2_hiddenDataChange);
					}
				}

				originalValue = this.GetOriginalColumnValue("SortIndex");
				newValue = this.str.SortIndex;
				DataType = "System.Int32";
				DataTypeExtraInfo = string.Empty;
				if (originalValue != null && newValue != null)
				{
					if (Convert.ToString(originalValue) != newValue)
					{
						var _1_historyString = Convert.ToString(originalValue);
						var _2_hiddenDataChange = false;
						string _6_camelCaseDbValue = "", _7_auditValue = "", _8_refTable = "", _9_refColumn = "";
						AddChangeLog(_1_historyString, newValue, "SortIndex", "", DataType, DataTypeExtraInfo, _6_camelCaseDbValue, _7_auditValue, _8_refTable, _9_refColumn, changeLogsList, _2_hiddenDataChange);
					}
				}

				originalValue = this.GetOriginalColumnValue("AssignedByIdUser");
				newValue = this.str.AssignedByIdUser;
				DataType = "System.Int64";
				DataTypeExtraInfo = string.Empty;
				if (originalValue != null && newValue != null)
				{
					if (Convert.ToString(originalValue) != newValue)
					{
						var _1_historyString = Convert.ToString(originalValue);
						var _2_hiddenDataChange = false;
						string _6_camelCaseDbValue = "", _7_auditValue = "", _8_refTable = "", _9_refColumn = "";
						AddChangeLog(_1_historyString, newValue, "AssignedByIdUser", "", DataType, DataTypeExtraInfo, _6_camelCaseDbValue, _7_auditValue, _8_refTable, _9_refColumn, changeLogsList, _2_hiddenDataChange);
					}
				}

				originalValue = this.GetOriginalColumnValue("FirstSyncTime");
				newValue = this.str.FirstSyncTime;
				DataType = "System.DateTime";
				DataTypeExtraInfo = string.Empty;
				if (originalValue != null && newValue != null)
				{
					if (Convert.ToString(originalValue) != newValue)
					{
						var _1_historyString = Convert.ToString(originalValue);
						if(originalValue is DateTime)
						{
							var _1_original = (DateTime)originalValue;
							_1_historyString = _1_original.Ticks.ToString();
							// For this nullable column, a missing current value is logged as "0"
							// ticks; the same rule is used for the other nullable DateTime columns
							// below.
							newValue = this.FirstSyncTime.HasValue ? this.FirstSyncTime.Value.Ticks.ToString() : "0";
						}
						var _2_hiddenDataChange = false;
						string _6_camelCaseDbValue = "", _7_auditValue = "", _8_refTable = "", _9_refColumn = "";
						AddChangeLog(_1_historyString, newValue, "FirstSyncTime", "", DataType, DataTypeExtraInfo, _6_camelCaseDbValue, _7_auditValue, _8_refTable, _9_refColumn, changeLogsList, _2_hiddenDataChange);
					}
				}

				originalValue = this.GetOriginalColumnValue("ConsignmentOnDevicePickupReq");
				newValue = this.str.ConsignmentOnDevicePickupReq;
				DataType = "System.Boolean";
				DataTypeExtraInfo = string.Empty;
				if (originalValue != null && newValue != null)
				{
					if (Convert.ToString(originalValue) != newValue)
					{
						var _1_historyString = Convert.ToString(originalValue);
						var _2_hiddenDataChange = false;
						string _6_camelCaseDbValue = "", _7_auditValue = "", _8_refTable = "", _9_refColumn = "";
						AddChangeLog(_1_historyString, newValue, "ConsignmentOnDevicePickupReq", "", DataType, DataTypeExtraInfo, _6_camelCaseDbValue, _7_auditValue, _8_refTable, _9_refColumn, changeLogsList, _2_hiddenDataChange);
					}
				}

				originalValue = this.GetOriginalColumnValue("DateCreatedIdTimeZone");
				newValue = this.str.DateCreatedIdTimeZone;
				DataType = "System.Int64";
				DataTypeExtraInfo = string.Empty;
				if (originalValue != null && newValue != null)
				{
					if (Convert.ToString(originalValue) != newValue)
					{
						var _1_historyString = Convert.ToString(originalValue);
						var _2_hiddenDataChange = false;
						string _6_camelCaseDbValue = "", _7_auditValue = "", _8_refTable = "", _9_refColumn = "";
						AddChangeLog(_1_historyString, newValue, "DateCreatedIdTimeZone", "", DataType, DataTypeExtraInfo, _6_camelCaseDbValue, _7_auditValue, _8_refTable, _9_refColumn, changeLogsList, _2_hiddenDataChange);
					}
				}

				originalValue = this.GetOriginalColumnValue("ConsignmentOnDeviceApproxArrivalTime");
				newValue = this.str.ConsignmentOnDeviceApproxArrivalTime;
				DataType = "System.DateTime";
				DataTypeExtraInfo = string.Empty;
				if (originalValue != null && newValue != null)
				{
					if (Convert.ToString(originalValue) != newValue)
					{
						var _1_historyString = Convert.ToString(originalValue);
						if(originalValue is DateTime)
						{
							var _1_original = (DateTime)originalValue;
							_1_historyString = _1_original.Ticks.ToString();
							newValue = this.ConsignmentOnDeviceApproxArrivalTime.HasValue ? this.ConsignmentOnDeviceApproxArrivalTime.Value.Ticks.ToString() : "0";
						}
						var _2_hiddenDataChange = false;
						string _6_camelCaseDbValue = "", _7_auditValue = "", _8_refTable = "", _9_refColumn = "";
						AddChangeLog(_1_historyString, newValue, "ConsignmentOnDeviceApproxArrivalTime", "", DataType, DataTypeExtraInfo, _6_camelCaseDbValue, _7_auditValue, _8_refTable, _9_refColumn, changeLogsList, _2_hiddenDataChange);
					}
				}

				originalValue = this.GetOriginalColumnValue("ConsignmentOnDeviceApproxDistance");
				newValue = this.str.ConsignmentOnDeviceApproxDistance;
				DataType = "System.Decimal";
				DataTypeExtraInfo = string.Empty;
				if (originalValue != null && newValue != null)
				{
					if (Convert.ToString(originalValue) != newValue)
					{
						var _1_historyString = Convert.ToString(originalValue);
						var _2_hiddenDataChange = false;
						string _6_camelCaseDbValue = "", _7_auditValue = "", _8_refTable = "", _9_refColumn = "";
						AddChangeLog(_1_historyString, newValue, "ConsignmentOnDeviceApproxDistance", "", DataType, DataTypeExtraInfo, _6_camelCaseDbValue, _7_auditValue, _8_refTable, _9_refColumn, changeLogsList, _2_hiddenDataChange);
					}
				}

				originalValue = this.GetOriginalColumnValue("ConsignmentOnDeviceArrivalMins");
				newValue = this.str.ConsignmentOnDeviceArrivalMins;
				DataType = "System.Int32";
				DataTypeExtraInfo = string.Empty;
				if (originalValue != null && newValue != null)
				{
					if (Convert.ToString(originalValue) != newValue)
					{
						var _1_historyString = Convert.ToString(originalValue);
						var _2_hiddenDataChange = false;
						string _6_camelCaseDbValue = "", _7_auditValue = "", _8_refTable = "", _9_refColumn = "";
						AddChangeLog(_1_historyString, newValue, "ConsignmentOnDeviceArrivalMins", "", DataType, DataTypeExtraInfo, _6_camelCaseDbValue, _7_auditValue, _8_refTable, _9_refColumn, changeLogsList, _2_hiddenDataChange);
					}
				}

				originalValue = this.GetOriginalColumnValue("ConsignmentOnDeviceBaseArrivalMins");
				newValue = this.str.ConsignmentOnDeviceBaseArrivalMins;
				DataType = "System.DateTime";
				DataTypeExtraInfo = string.Empty;
				if (originalValue != null && newValue != null)
				{
					if (Convert.ToString(originalValue) != newValue)
					{
						var _1_historyString = Convert.ToString(originalValue);
						if(originalValue is DateTime)
						{
							var _1_original = (DateTime)originalValue;
							_1_historyString = _1_original.Ticks.ToString();
							newValue = this.ConsignmentOnDeviceBaseArrivalMins.HasValue ? this.ConsignmentOnDeviceBaseArrivalMins.Value.Ticks.ToString() : "0";
						}
						var _2_hiddenDataChange = false;
						string _6_camelCaseDbValue = "", _7_auditValue = "", _8_refTable = "", _9_refColumn = "";
						AddChangeLog(_1_historyString, newValue, "ConsignmentOnDeviceBaseArrivalMins", "", DataType, DataTypeExtraInfo, _6_camelCaseDbValue, _7_auditValue, _8_refTable, _9_refColumn, changeLogsList, _2_hiddenDataChange);
					}
				}

				originalValue = this.GetOriginalColumnValue("ConsignmentOnDeviceServiceStatus");
				newValue = this.str.ConsignmentOnDeviceServiceStatus;
				DataType = "System.Int32";
				DataTypeExtraInfo = string.Empty;
				if (originalValue != null && newValue != null)
				{
					if (Convert.ToString(originalValue) != newValue)
					{
						var _1_historyString = Convert.ToString(originalValue);
						var _2_hiddenDataChange = false;
						string _6_camelCaseDbValue = "", _7_auditValue = "", _8_refTable = "", _9_refColumn = "";
						AddChangeLog(_1_historyString, newValue, "ConsignmentOnDeviceServiceStatus", "", DataType, DataTypeExtraInfo, _6_camelCaseDbValue, _7_auditValue, _8_refTable, _9_refColumn, changeLogsList, _2_hiddenDataChange);
					}
				}

				originalValue = this.GetOriginalColumnValue("ConsignmentOnDeviceDriverCompleted");
				newValue = this.str.ConsignmentOnDeviceDriverCompleted;
				DataType = "System.Boolean";
				DataTypeExtraInfo = string.Empty;
				if (originalValue != null && newValue != null)
				{
					if (Convert.ToString(originalValue) != newValue)
					{
						var _1_historyString = Convert.ToString(originalValue);
						var _2_hiddenDataChange = false;
						string _6_camelCaseDbValue = "", _7_auditValue = "", _8_refTable = "", _9_refColumn = "";
						AddChangeLog(_1_historyString, newValue, "ConsignmentOnDeviceDriverCompleted", "", DataType, DataTypeExtraInfo, _6_camelCaseDbValue, _7_auditValue, _8_refTable, _9_refColumn, changeLogsList, _2_hiddenDataChange);
					}
				}

				originalValue = this.GetOriginalColumnValue("ConsignmentOnDeviceExportCheckRequired");
				newValue = this.str.ConsignmentOnDeviceExportCheckRequired;
				DataType = "System.Boolean";
				DataTypeExtraInfo = string.Empty;
				if (originalValue != null && newValue != null)
				{
					if (Convert.ToString(originalValue) != newValue)
					{
						var _1_historyString = Convert.ToString(originalValue);
						var _2_hiddenDataChange = false;
						string _6_camelCaseDbValue = "", _7_auditValue = "", _8_refTable = "", _9_refColumn = "";
						AddChangeLog(_1_historyString, newValue, "ConsignmentOnDeviceExportCheckRequired", "", DataType, DataTypeExtraInfo, _6_camelCaseDbValue, _7_auditValue, _8_refTable, _9_refColumn, changeLogsList, _2_hiddenDataChange);
					}
				}

				originalValue = this.GetOriginalColumnValue("RunsheetTempComment");
				newValue = this.str.RunsheetTempComment;
				DataType = "System.String";
				DataTypeExtraInfo = string.Empty;
				if (originalValue != null && newValue != null)
				{
					if (Convert.ToString(originalValue) != newValue)
					{
						var _1_historyString = Convert.ToString(originalValue);
						var _2_hiddenDataChange = false;
						string _6_camelCaseDbValue = "", _7_auditValue = "", _8_refTable = "", _9_refColumn = "";
						AddChangeLog(_1_historyString, newValue, "RunsheetTempComment", "", DataType, DataTypeExtraInfo, _6_camelCaseDbValue, _7_auditValue, _8_refTable, _9_refColumn, changeLogsList, _2_hiddenDataChange);
					}
				}

				originalValue = this.GetOriginalColumnValue("ConsignmentOnDeviceAssignedVia");
				newValue = this.str.ConsignmentOnDeviceAssignedVia;
				DataType = "System.Int32";
				DataTypeExtraInfo = string.Empty;
				if (originalValue != null && newValue != null)
				{
					if (Convert.ToString(originalValue) != newValue)
					{
						var _1_historyString = Convert.ToString(originalValue);
						var _2_hiddenDataChange = false;
						string _6_camelCaseDbValue = "", _7_auditValue = "", _8_refTable = "", _9_refColumn = "";
						AddChangeLog(_1_historyString, newValue, "ConsignmentOnDeviceAssignedVia", "", DataType, DataTypeExtraInfo, _6_camelCaseDbValue, _7_auditValue, _8_refTable, _9_refColumn, changeLogsList, _2_hiddenDataChange);
					}
				}

				originalValue = this.GetOriginalColumnValue("ConsignmentOnDeviceParentPickupIdCon");
				newValue = this.str.ConsignmentOnDeviceParentPickupIdCon;
				DataType = "System.Int64";
				DataTypeExtraInfo = string.Empty;
				if (originalValue != null && newValue != null)
				{
					if (Convert.ToString(originalValue) != newValue)
					{
						var _1_historyString = Convert.ToString(originalValue);
						var _2_hiddenDataChange = false;
						string _6_camelCaseDbValue = "", _7_auditValue = "", _8_refTable = "", _9_refColumn = "";
						AddChangeLog(_1_historyString, newValue, "ConsignmentOnDeviceParentPickupIdCon", "", DataType, DataTypeExtraInfo, _6_camelCaseDbValue, _7_auditValue, _8_refTable, _9_refColumn, changeLogsList, _2_hiddenDataChange);
					}
				}

				originalValue = this.GetOriginalColumnValue("ConsignmentOnDeviceLastActive");
				newValue = this.str.ConsignmentOnDeviceLastActive;
				DataType = "System.Boolean";
				DataTypeExtraInfo = string.Empty;
				if (originalValue != null && newValue != null)
				{
					if (Convert.ToString(originalValue) != newValue)
					{
						var _1_historyString = Convert.ToString(originalValue);
						var _2_hiddenDataChange = false;
						string _6_camelCaseDbValue = "", _7_auditValue = "", _8_refTable = "", _9_refColumn = "";
						AddChangeLog(_1_historyString, newValue, "ConsignmentOnDeviceLastActive", "", DataType, DataTypeExtraInfo, _6_camelCaseDbValue, _7_auditValue, _8_refTable, _9_refColumn, changeLogsList, _2_hiddenDataChange);
					}
				}

			}
		}

		/// <summary>
		/// Builds one change record keyed by this row's IdConsignmentOnDevice and appends it to the
		/// caller's list; nothing is written until the caller passes the list to
		/// DataLog.ProcessLog. The arguments are copied onto the record as given, and the record's
		/// DataTypeExtraInfo is taken from extraInfo.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			var changeLog = new DataChangeLogger();
			changeLog.Id = this.IdConsignmentOnDevice;
			changeLog.DataSetname = "ConsignmentOnDevice";
			changeLog.FieldName = columnName;
			changeLog.OldValue = orginalValue;
			changeLog.NewValue = currentValue;
			changeLog.DataType = dataType;
			changeLog.DisplayFieldName = overrideColumnName;
			changeLog.EnumName = enumName;
			changeLog.LookupRefFormula = lookupRefFormula;
			changeLog.LookupForeignKeyFormula = lookupForeignKeyFormula;
			changeLog.DataTypeExtraInfo = extraInfo;
			changeLog.HiddenDataChange = hiddenDataChange;
			changeLogsList.Add(changeLog);
		}
		/// <summary>
		/// Reports how long a query took and how many rows it touched, but only when performance
		/// logging is turned on in DataLog. The collection's Save calls it as well, so a change
		/// here affects both single saves and batch saves.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try 
			{
				if (DataLog.LogDatabasePerformanceLoggerEnabled == false) 
				{
					return;
				}
				// A null or empty query text is replaced with string.Empty before the logger is
				// built.
				queryStr = StringExtensions.IfNullOrEmpty(queryStr, string.Empty);
				var databasePerformanceLogger = new DatabasePerformanceLogger("ConsignmentOnDevice", startQuery, endQuery, queryStr, rowCount, queryType);
				DataLog.ProcessLog(databasePerformanceLogger);
			}
			catch { }
		}
		
		#endregion
		#endregion

		#region Static Quick access Methods
		/// <summary>
		/// Deletes a row by key without loading it first. AcceptChanges makes the key-only entity
		/// look like an unchanged, already stored row, and MarkAsDeleted then turns it into a
		/// delete. The overridden Save runs; because the row is Deleted, no copies are made and
		/// LogChanges adds nothing.
		/// </summary>
		public static void Delete(System.Int64 idConsignmentOnDevice)
		{
			var obj = new ConsignmentOnDevice();
			obj.IdConsignmentOnDevice = idConsignmentOnDevice;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}

		/// <summary>
		/// Same key-only delete as above, but the save goes through the Save overload that takes an
		/// esSqlAccessType.
		/// </summary>
		public static void Delete(System.Int64 idConsignmentOnDevice, esSqlAccessType sqlAccessType)
		{
			var obj = new ConsignmentOnDevice();
			obj.IdConsignmentOnDevice = idConsignmentOnDevice;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}
		#endregion
		
		#region Properties
		
		/// <summary>
		/// Excluded from XML serialization, so serializing the entity does not start a lazy load or
		/// write the parent record.
		/// </summary>
		[XmlIgnore]
		public Client UpToClientByIdClient
		{
			get
			{
				// When lazy loading is turned off, this returns null even if a Client was assigned
				// through the setter.
				if(base.es.IsLazyLoadDisabled)  return null;

				// The query runs once, and only while nothing is cached and IdClient has a value.
				// Later reads return the cached entity even if IdClient has changed since.
				if (this._UpToClientByIdClient == null && this.IdClient != null)
				{
					this._UpToClientByIdClient = new Client();
                    this._UpToClientByIdClient.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentOnDevice", "CollLoad");
					// Registering the loaded Client as a pre-save entity lets ApplyPreSaveKeys
					// copy its IdClient back into this row when the row is saved.
					this.SetPreSave("UpToClientByIdClient", this._UpToClientByIdClient);
					
					this._UpToClientByIdClient.Query.Where(this._UpToClientByIdClient.Query.IdClient == this.IdClient);
					// The query object has its own connection setting, so both connection names
					// are set to the same group's connection before the Load call.
					this._UpToClientByIdClient.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentOnDevice", "CollLoad");
					this._UpToClientByIdClient.Query.Load();
				}
				return this._UpToClientByIdClient;
			}
			
			set
			{
				// Any earlier registration is removed first, so at most one Client is ever
				// registered under this name.
				this.RemovePreSave("UpToClientByIdClient");

				if(value == null)
				{
					// Assigning null clears both the foreign key and the cache. The next read then
					// returns null without running a query, because IdClient is null.
					this.IdClient = null;
					this._UpToClientByIdClient = null;
				}
				else
				{
					this.IdClient = value.IdClient;
					this._UpToClientByIdClient = value;
					// The assigned Client is registered so that, if it is new, its key can be
					// copied into IdClient by ApplyPreSaveKeys after it has been saved.
					this.SetPreSave("UpToClientByIdClient", this._UpToClientByIdClient);
				}
				
			}
		}
		
		[XmlIgnore]
		public Consignment UpToConsignmentByIdConsignment
		{
			get
			{
				// Same lazy-load rules as UpToClientByIdClient, applied to the Consignment row
				// found by IdConsignment.
				if(base.es.IsLazyLoadDisabled)  return null;

				if (this._UpToConsignmentByIdConsignment == null && this.IdConsignment != null)
				{
					this._UpToConsignmentByIdConsignment = new Consignment();
                    this._UpToConsignmentByIdConsignment.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentOnDevice", "CollLoad");
					this.SetPreSave("UpToConsignmentByIdConsignment", this._UpToConsignmentByIdConsignment);
					
					this._UpToConsignmentByIdConsignment.Query.Where(this._UpToConsignmentByIdConsignment.Query.IdConsignment == this.IdConsignment);
					this._UpToConsignmentByIdConsignment.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentOnDevice", "CollLoad");
					this._UpToConsignmentByIdConsignment.Query.Load();
				}
				return this._UpToConsignmentByIdConsignment;
			}
			
			// Same as the Client setter: null clears IdConsignment and the cache, and any other
			// value sets the key and registers the entity for pre-save.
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
		
		[XmlIgnore]
		public User UpToUserByIdUser
		{
			get
			{
				// Same lazy-load rules as UpToClientByIdClient, applied to the User row found by
				// IdUser.
				if(base.es.IsLazyLoadDisabled)  return null;

				if (this._UpToUserByIdUser == null && this.IdUser != null)
				{
					this._UpToUserByIdUser = new User();
                    this._UpToUserByIdUser.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentOnDevice", "CollLoad");
					this.SetPreSave("UpToUserByIdUser", this._UpToUserByIdUser);
					
					this._UpToUserByIdUser.Query.Where(this._UpToUserByIdUser.Query.IdUser == this.IdUser);
					this._UpToUserByIdUser.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentOnDevice", "CollLoad");
					this._UpToUserByIdUser.Query.Load();
				}
				return this._UpToUserByIdUser;
			}
			
			// Same as the Client setter: null clears IdUser and the cache, and any other value
			// sets the key and registers the entity for pre-save.
			set
			{
				this.RemovePreSave("UpToUserByIdUser");

				if(value == null)
				{
					this.IdUser = null;
					this._UpToUserByIdUser = null;
				}
				else
				{
					this.IdUser = value.IdUser;
					this._UpToUserByIdUser = value;
					this.SetPreSave("UpToUserByIdUser", this._UpToUserByIdUser);
				}
				
			}
		}
		#endregion
		
		#region Private Methods
		
        /// <summary>
        /// Copies each cached parent's key into the matching foreign-key column. A parent saved
        /// just before this row therefore passes on its newly generated key. A deleted row keeps
        /// its foreign keys as they are, and a parent that was never read or assigned is left
        /// alone.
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
			if(!this.es.IsDeleted && this._UpToUserByIdUser != null)
			{
				this.IdUser = this._UpToUserByIdUser.IdUser;
			}
        }
		#endregion
		
		
	}
}
