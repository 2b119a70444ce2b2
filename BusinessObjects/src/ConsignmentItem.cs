/*
 * Business entity for a consignment item row, adding multi-database saving, field-level change
 * logging and lazy-loaded parent references to the generated base. Save points the row at a
 * connection chosen by the session, builds copies for each other database group configured for the
 * table, and saves the main row with change and performance logging. It then saves the copies,
 * giving them the main row's key when the row was an insert. LogChanges compares each tracked
 * column's original and current text and collects DataChangeLogger entries, which the save passes
 * to DataLog in one batch. The two parent properties load on first access and register as pre-save
 * entities, so ApplyPreSaveKeys can copy their keys into the foreign key columns.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using DataAccess;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("ConsignmentItem")]
	public class ConsignmentItem : esConsignmentItem
	{
		/// <summary>
		/// True for rows a caller saves directly. Save sets it to false on each copy meant for
		/// another database group, so saving that copy does a plain base save and does not fan out
		/// again or write change logs.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		#region Event Handlers
		public ConsignmentItem()
		{
		}

		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug => base.Debug;

		public override esEntity CreateInstance()
		{
			return new ConsignmentItem();
		}

		/// <summary>
		/// Creates a new T and copies every column except the ones whose lower-cased name starts
		/// with "id". For example, "IdConsignment" becomes "idconsignment" and is skipped, so the
		/// primary key and both foreign keys are left unset on the copy.
		/// </summary>
		public override T Clone<T>()
		{
			T entity = Activator.CreateInstance<T>();
			foreach (string column in GetCurrentListOfColumns())
			{
				if (!column.ToLower().StartsWith("id"))
				{
					object value = GetColumn(column);
					((esEntity)entity).SetColumn(column, value);
				}
			}
			// The returned entity still has no primary key, so callers set IdConsignmentItem
			// themselves when they need the copy to match this row.
			return entity;
		}

		/// <summary>
		/// Same column filter as Clone&lt;T&gt;, but it writes into an entity that already exists.
		/// Save uses it to overwrite a row loaded from another group while keeping that row's own
		/// key.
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
		/// Saves this entity and copies it to the other database groups configured for this table
		/// </summary>
		public override void Save()
		{
			// Picks the connection for this table and operation from the session, taking the
			// forced database group into account.
			base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentItem", "Save");

			// The Added state is captured before base.Save runs, because the copies only get their
			// key after the main row is inserted, and the loop at the end needs to know whether
			// that happened.
			bool shouldItInsert = base.RowState == esDataRowState.Added; // we will use this row later

			// Copies for the other groups are only collected here. They are saved after the main
			// row, so an inserted row's generated key exists before they need it.
			List<ConsignmentItem> dontSaveMeUntilMainOneIsDone = new List<ConsignmentItem>();

			// Copies skip this whole branch and take the plain save below.
			if (lookForOtherTablesToSave)
			{
				// Gets the other database groups that should receive this table's rows for the
				// current forced group. An empty list leaves no copies to save.
				List<int> nums = SessionData.IfCommonSavetoOtherGroupNumbers("ConsignmentItem", forceDatabaseGroup);

				// Save to other databases
				foreach (int num in nums)
				{
					// Cause on Update we don't know which DB this record was originally in -
					// if it is added to other  DB previously then update
				   if (base.RowState == esDataRowState.Modified)
					{
						// For an update, the code first tries to find the same key in the target
						// group.
						ConsignmentItem otherConsignmentItem = new ConsignmentItem();
						otherConsignmentItem.ForceDataBaseGroup(num);

						// If the load succeeds, the loaded row is overwritten further down by
						// Clone(otherConsignmentItem) and saved as an update in that group.
						if (!otherConsignmentItem.LoadByPrimaryKey(this.IdConsignmentItem))
						{
							// When the key is missing and the group number is not 0, a new row is
							// built for insertion. For group 0 the unloaded entity from the failed
							// lookup is kept as it is.
							if (num != 0) // this means this row hasn't been created in the table in database yet
							{
							  // Clone<T> leaves the key out, so the key is copied by hand on the
							  // next line.
							  otherConsignmentItem = this.Clone<ConsignmentItem>();
							  otherConsignmentItem.IdConsignmentItem = this.IdConsignmentItem;

							  // Auto-increment is switched off for the key column so the explicit
							  // key is inserted rather than a new one being generated.
							  otherConsignmentItem.Meta.Columns.FindByColumnName("IdConsignmentItem").IsAutoIncrement = false;
							  otherConsignmentItem.ForceDataBaseGroup(num);

							  // Marks the copy for insertion so its save issues an insert rather
							  // than an update.
							  otherConsignmentItem.RowState = esDataRowState.Added;
						 
							}
						} 


						// Both the found row and the newly built row end up here. The flag stops
						// the copy from fanning out again, and Clone brings its non-key columns in
						// line with this row.
						otherConsignmentItem.lookForOtherTablesToSave = false;
						this.Clone(otherConsignmentItem);
						dontSaveMeUntilMainOneIsDone.Add(otherConsignmentItem);
					}
					else if (base.RowState == esDataRowState.Added)
					{
						// For a new row the copy has no key yet. It receives the key from the loop
						// after the main save.
						ConsignmentItem otherConsignmentItem = this.Clone<ConsignmentItem>();
						otherConsignmentItem.ForceDataBaseGroup(num);
						// Stops the copy from creating further copies when it is saved.
						otherConsignmentItem.lookForOtherTablesToSave = false;
						dontSaveMeUntilMainOneIsDone.Add(otherConsignmentItem);
					}
				}
			}
			else
			{
				// Copy path: plain base save with no change or performance logging, then it
				// returns.
				base.Save();
			  return;
			}
			// Rows marked deleted reach this point with no copies collected, because the loop only
			// handles Modified and Added.
			DateTime dbQueryStart = DateTime.UtcNow;
			List<LoggingBase> changeLogList = new List<LoggingBase>();

			// Change logs have to be gathered before base.Save, while the original column values
			// are still available for comparison.
			LogChanges(changeLogList);
			SetSearchText();
			 
			// Main save into this row's own group. For an insert, this is where IdConsignmentItem
			// gets its value.
			base.Save();
			// Change entries are only handed to DataLog once the save has finished without
			// throwing.
			if (changeLogList.Count > 0)
			{
				DataLog.ProcessLog(changeLogList);
			}
			DateTime dbQueryEnd = DateTime.UtcNow;
			// Logs one row, timed from the start of change logging to the end of DataLog
			// processing.
			LogDatabasePerformance(dbQueryStart, dbQueryEnd, QueryTypes.Save, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

			// Saves each copy in turn. Copies go through the same Save override, and their flag
			// sends them down the plain-save path.
			foreach (ConsignmentItem otherConsignmentItem in dontSaveMeUntilMainOneIsDone)
			{
				// Only inserted rows need the key pushed to the copies. Copies of an updated row
				// already carry the key from the lookup or the clone.
				if (shouldItInsert)
				{
					otherConsignmentItem.IdConsignmentItem = this.IdConsignmentItem;
					otherConsignmentItem.Meta.Columns.FindByColumnName("IdConsignmentItem").IsAutoIncrement = false;
				}
			  
				// An exception here happens after the main row is already saved, so any copies not
				// yet saved are left unsaved.
				otherConsignmentItem.Save();
			}
		}

		internal void SetSearchText()
		{
			if (RowState == esDataRowState.Modified || RowState == esDataRowState.Added)
			{
				string searchText = string.Empty;
			}
		}

		/// <summary>
		/// Maps a column name constant to the CLR type name of that column. Any name that is not
		/// listed, such as a misspelled one, returns an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case ConsignmentItemMetadata.ColumnNames.IdConsignmentItem: return "System.Int64";
				case ConsignmentItemMetadata.ColumnNames.IdConsignment: return "System.Int64";
				case ConsignmentItemMetadata.ColumnNames.IdConsignmentRowSummary: return "System.Int64";
				case ConsignmentItemMetadata.ColumnNames.ConsignmentScanCode: return "System.String";
				case ConsignmentItemMetadata.ColumnNames.ConsignmentScanItemStatus: return "System.String";
				case ConsignmentItemMetadata.ColumnNames.ConsignmentScanStatusLastSet: return "System.DateTime";
				case ConsignmentItemMetadata.ColumnNames.ConsignmentBarcodeSetViaImport: return "System.Boolean";
				case ConsignmentItemMetadata.ColumnNames.ConsignmentItemStatus: return "System.Int32";
				case ConsignmentItemMetadata.ColumnNames.ConsignmentItemLastScanTime: return "System.DateTime";
				case ConsignmentItemMetadata.ColumnNames.ConsignmentItemLastScanType: return "System.String";
				case ConsignmentItemMetadata.ColumnNames.ConsginmentItemLastScanLoc1: return "System.String";
				case ConsignmentItemMetadata.ColumnNames.ConsignmentItemLastScanLoc2: return "System.String";
				case ConsignmentItemMetadata.ColumnNames.ConsignmentAlternateScanCode: return "System.String";
				case ConsignmentItemMetadata.ColumnNames.ConsignmentStockServiceName: return "System.String";
				case ConsignmentItemMetadata.ColumnNames.ConsignmentItemOtherRef: return "System.String";
				default: return "";
			}
		}

		/// <summary>
		/// Appends one entry for each tracked column whose value changed. Only rows in the Modified
		/// state are checked, so inserts and deletes add nothing. The primary key is not among the
		/// tracked columns.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (RowState == esDataRowState.Modified)
			{
				object originalValue = null;
				string updatedValue = null;
				string dataType = string.Empty;
				string dataTypeExtraInfo = string.Empty;

				// Each block follows the same pattern: take the original value, the current value
				// as text from str, the type name, and then the display details for the log entry.
				originalValue = GetOriginalColumnValue(ConsignmentItemMetadata.ColumnNames.IdConsignment);
				updatedValue = str.IdConsignment;
				dataType = @"System.Int64";
				dataTypeExtraInfo = string.Empty;
				// Values are compared as strings. If either side is null, nothing is logged, so a
				// change from null or to null is not recorded. Example: original 5 and current "7"
				// gives "5" != "7", so an entry is added.
				if (originalValue != null && (updatedValue != null && Convert.ToString(originalValue) != updatedValue))
				{
					string tempOriginalValue = Convert.ToString(originalValue);
					bool hiddenDataChange = false;
					string enumName = @"";
					string lookupRefFormula = @"";
					string lookupForeignKeyFormula = @"";
					string extraInfo = @"";
					string overrideColumnName = @"IdConsignment";
					string overrideValue = @"";
					AddChangeLog(tempOriginalValue, updatedValue, ConsignmentItemMetadata.ColumnNames.IdConsignment, overrideValue, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

				originalValue = GetOriginalColumnValue(ConsignmentItemMetadata.ColumnNames.IdConsignmentRowSummary);
				updatedValue = str.IdConsignmentRowSummary;
				dataType = @"System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && (updatedValue != null && Convert.ToString(originalValue) != updatedValue))
				{
					string tempOriginalValue = Convert.ToString(originalValue);
					bool hiddenDataChange = false;
					string enumName = @"";
					string lookupRefFormula = @"";
					string lookupForeignKeyFormula = @"";
					string extraInfo = @"";
					string overrideColumnName = @"IdConsignmentRowSummary";
					string overrideValue = @"";
					AddChangeLog(tempOriginalValue, updatedValue, ConsignmentItemMetadata.ColumnNames.IdConsignmentRowSummary, overrideValue, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

				originalValue = GetOriginalColumnValue(ConsignmentItemMetadata.ColumnNames.ConsignmentScanCode);
				updatedValue = str.ConsignmentScanCode;
				dataType = @"System.String";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && (updatedValue != null && Convert.ToString(originalValue) != updatedValue))
				{
					string tempOriginalValue = Convert.ToString(originalValue);
					bool hiddenDataChange = false;
					string enumName = @"";
					string lookupRefFormula = @"";
					string lookupForeignKeyFormula = @"";
					string extraInfo = @"";
					string overrideColumnName = @"ConsignmentScanCode";
					// For this column and the ones after it, the display name passed to the log is
					// replaced with a shorter label, here "Value".
					overrideColumnName = @"Value";
					AddChangeLog(tempOriginalValue, updatedValue, ConsignmentItemMetadata.ColumnNames.ConsignmentScanCode, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

				originalValue = GetOriginalColumnValue(ConsignmentItemMetadata.ColumnNames.ConsignmentScanItemStatus);
				updatedValue = str.ConsignmentScanItemStatus;
				dataType = @"System.String";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && (updatedValue != null && Convert.ToString(originalValue) != updatedValue))
				{
					string tempOriginalValue = Convert.ToString(originalValue);
					bool hiddenDataChange = false;
					string enumName = @"";
					string lookupRefFormula = @"";
					string lookupForeignKeyFormula = @"";
					string extraInfo = @"";
					string overrideColumnName = @"ConsignmentScanItemStatus";
					overrideColumnName = @"DeliveryStatus";
					AddChangeLog(tempOriginalValue, updatedValue, ConsignmentItemMetadata.ColumnNames.ConsignmentScanItemStatus, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

				originalValue = GetOriginalColumnValue(ConsignmentItemMetadata.ColumnNames.ConsignmentScanStatusLastSet);
				updatedValue = str.ConsignmentScanStatusLastSet;
				dataType = @"System.DateTime";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && (updatedValue != null && Convert.ToString(originalValue) != updatedValue))
				{
					string tempOriginalValue = Convert.ToString(originalValue);

					// The change is detected on the text form, but both logged values are written
					// as tick counts. If the current value is null, it is logged as "0".
					if (originalValue is DateTime)
					{
						DateTime temp = (DateTime)originalValue;
						tempOriginalValue = temp.Ticks.ToString();
						updatedValue = this.ConsignmentScanStatusLastSet.HasValue ? this.ConsignmentScanStatusLastSet.Value.Ticks.ToString() : "0";
					}

					bool hiddenDataChange = false;
					string enumName = @"";
					string lookupRefFormula = @"";
					string lookupForeignKeyFormula = @"";
					string extraInfo = @"";
					string overrideColumnName = @"ConsignmentScanStatusLastSet";
					overrideColumnName = @"DeliveryStatusLastDate";
					AddChangeLog(tempOriginalValue, updatedValue, ConsignmentItemMetadata.ColumnNames.ConsignmentScanStatusLastSet, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

				originalValue = GetOriginalColumnValue(ConsignmentItemMetadata.ColumnNames.ConsignmentBarcodeSetViaImport);
				updatedValue = str.ConsignmentBarcodeSetViaImport;
				dataType = @"System.Boolean";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && (updatedValue != null && Convert.ToString(originalValue) != updatedValue))
				{
					string tempOriginalValue = Convert.ToString(originalValue);
					bool hiddenDataChange = false;
					string enumName = @"";
					string lookupRefFormula = @"";
					string lookupForeignKeyFormula = @"";
					string extraInfo = @"";
					string overrideColumnName = @"ConsignmentBarcodeSetViaImport";
					overrideColumnName = @"SetViaImport";
					AddChangeLog(tempOriginalValue, updatedValue, ConsignmentItemMetadata.ColumnNames.ConsignmentBarcodeSetViaImport, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

				originalValue = GetOriginalColumnValue(ConsignmentItemMetadata.ColumnNames.ConsignmentItemStatus);
				updatedValue = str.ConsignmentItemStatus;
				dataType = @"System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && (updatedValue != null && Convert.ToString(originalValue) != updatedValue))
				{
					string tempOriginalValue = Convert.ToString(originalValue);
					bool hiddenDataChange = false;
					// The enum name is passed along with the status code, so whatever reads the
					// log can work with the numeric value as that enum.
					string enumName = @"ConsignmentItemStatus";
					string lookupRefFormula = @"";
					string lookupForeignKeyFormula = @"";
					string extraInfo = @"";
					string overrideColumnName = @"ConsignmentItemStatus";
					overrideColumnName = @"SystemStatus";
					AddChangeLog(tempOriginalValue, updatedValue, ConsignmentItemMetadata.ColumnNames.ConsignmentItemStatus, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

				originalValue = GetOriginalColumnValue(ConsignmentItemMetadata.ColumnNames.ConsignmentItemLastScanTime);
				updatedValue = str.ConsignmentItemLastScanTime;
				dataType = @"System.DateTime";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && (updatedValue != null && Convert.ToString(originalValue) != updatedValue))
				{
					string tempOriginalValue = Convert.ToString(originalValue);

					if (originalValue is DateTime)
					{
						tempOriginalValue = ((DateTime)originalValue).Ticks.ToString();
						updatedValue = this.ConsignmentItemLastScanTime.HasValue ? this.ConsignmentItemLastScanTime.Value.Ticks.ToString() : "0";
					}

					bool hiddenDataChange = false;
					string enumName = @"";
					string lookupRefFormula = @"";
					string lookupForeignKeyFormula = @"";
					string extraInfo = @"";
					string overrideColumnName = @"ConsignmentItemLastScanTime";
					overrideColumnName = @"LastScanned";
					AddChangeLog(tempOriginalValue, updatedValue, ConsignmentItemMetadata.ColumnNames.ConsignmentItemLastScanTime, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

				originalValue = GetOriginalColumnValue(ConsignmentItemMetadata.ColumnNames.ConsignmentItemLastScanType);
				updatedValue = str.ConsignmentItemLastScanType;
				dataType = @"System.String";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && (updatedValue != null && Convert.ToString(originalValue) != updatedValue))
				{
					string tempOriginalValue = Convert.ToString(originalValue);
					bool hiddenDataChange = false;
					string enumName = @"";
					string lookupRefFormula = @"";
					string lookupForeignKeyFormula = @"";
					string extraInfo = @"";
					string overrideColumnName = @"ConsignmentItemLastScanType";
					overrideColumnName = @"LastScanType";
					AddChangeLog(tempOriginalValue, updatedValue, ConsignmentItemMetadata.ColumnNames.ConsignmentItemLastScanType, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				// The column constant is spelled "Consginment" here, and it must match the
				// metadata name exactly.
				originalValue = GetOriginalColumnValue(ConsignmentItemMetadata.ColumnNames.ConsginmentItemLastScanLoc1);
				updatedValue = str.ConsginmentItemLastScanLoc1;
				dataType = @"System.String";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && (updatedValue != null && Convert.ToString(originalValue) != updatedValue))
				{
					string tempOriginalValue = Convert.ToString(originalValue);
					bool hiddenDataChange = false;
					string enumName = @"";
					string lookupRefFormula = @"";
					string lookupForeignKeyFormula = @"";
					string extraInfo = @"";
					string overrideColumnName = @"ConsginmentItemLastScanLoc1";
					overrideColumnName = @"LastScanLoc1";
					AddChangeLog(tempOriginalValue, updatedValue, ConsignmentItemMetadata.ColumnNames.ConsginmentItemLastScanLoc1, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

				originalValue = GetOriginalColumnValue(ConsignmentItemMetadata.ColumnNames.ConsignmentItemLastScanLoc2);
				updatedValue = str.ConsignmentItemLastScanLoc2;
				dataType = @"System.String";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && (updatedValue != null && Convert.ToString(originalValue) != updatedValue))
				{
					string tempOriginalValue = Convert.ToString(originalValue);
					bool hiddenDataChange = false;
					string enumName = @"";
					string lookupRefFormula = @"";
					string lookupForeignKeyFormula = @"";
					string extraInfo = @"";
					string overrideColumnName = @"ConsignmentItemLastScanLoc2";
					overrideColumnName = @"LastScanDestLoc";
					AddChangeLog(tempOriginalValue, updatedValue, ConsignmentItemMetadata.ColumnNames.ConsignmentItemLastScanLoc2, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

				originalValue = GetOriginalColumnValue(ConsignmentItemMetadata.ColumnNames.ConsignmentAlternateScanCode);
				updatedValue = str.ConsignmentAlternateScanCode;
				dataType = @"System.String";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && (updatedValue != null && Convert.ToString(originalValue) != updatedValue))
				{
					string tempOriginalValue = Convert.ToString(originalValue);
					bool hiddenDataChange = false;
					string enumName = @"";
					string lookupRefFormula = @"";
					string lookupForeignKeyFormula = @"";
					string extraInfo = @"";
					string overrideColumnName = @"ConsignmentAlternateScanCode";
					overrideColumnName = @"AlternateValue";
					AddChangeLog(tempOriginalValue, updatedValue, ConsignmentItemMetadata.ColumnNames.ConsignmentAlternateScanCode, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

				originalValue = GetOriginalColumnValue(ConsignmentItemMetadata.ColumnNames.ConsignmentStockServiceName);
				updatedValue = str.ConsignmentStockServiceName;
				dataType = @"System.String";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && (updatedValue != null && Convert.ToString(originalValue) != updatedValue))
				{
					string tempOriginalValue = Convert.ToString(originalValue);
					bool hiddenDataChange = false;
					string enumName = @"";
					string lookupRefFormula = @"";
					string lookupForeignKeyFormula = @"";
					string extraInfo = @"";
					string overrideColumnName = @"ConsignmentStockServiceName";
					string overrideValue = @"";
					// For this column and the next one, the display name passed to the log is
					// empty.
					AddChangeLog(tempOriginalValue, updatedValue, ConsignmentItemMetadata.ColumnNames.ConsignmentStockServiceName, overrideValue, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

				originalValue = GetOriginalColumnValue(ConsignmentItemMetadata.ColumnNames.ConsignmentItemOtherRef);
				updatedValue = str.ConsignmentItemOtherRef;
				dataType = @"System.String";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && (updatedValue != null && Convert.ToString(originalValue) != updatedValue))
				{
					string tempOriginalValue = Convert.ToString(originalValue);
					bool hiddenDataChange = false;
					string enumName = @"";
					string lookupRefFormula = @"";
					string lookupForeignKeyFormula = @"";
					string extraInfo = @"";
					string overrideColumnName = @"ConsignmentItemOtherRef";
					string overrideValue = @"";
					AddChangeLog(tempOriginalValue, updatedValue, ConsignmentItemMetadata.ColumnNames.ConsignmentItemOtherRef, overrideValue, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}


			}
		}

		/// <summary>
		/// Wraps one column change in a DataChangeLogger tagged with this row's key and the
		/// "ConsignmentItem" dataset name, and adds it to the caller's list.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(new DataChangeLogger()
			{
				Id = this.IdConsignmentItem,
				DataSetname = "ConsignmentItem",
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
		/// Writes a timing record for a query or save only when database performance logging is
		/// enabled.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			// Every exception is swallowed, so a failure while logging can never make a save that
			// already succeeded fail.
			try
			{
				if (!DataLog.LogDatabasePerformanceLoggerEnabled)
				{
					return;
				}
				// The query text is normalised through IfNullOrEmpty before the logger is built.
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				DataLog.ProcessLog(new DatabasePerformanceLogger("ConsignmentItem", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
			  //do nothing
			}
		}

		/// <summary>
		/// Deletes by key without loading the row. Only the key is set on a blank entity before the
		/// save.
		/// </summary>
		public static void Delete(long idConsignmentItem)
		{
			ConsignmentItem entity = new ConsignmentItem();
			entity.IdConsignmentItem = idConsignmentItem;
			// Accepting changes first makes the blank entity look like an existing unchanged row,
			// so MarkAsDeleted produces a delete and not a cancelled insert.
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			// This goes through the Save override. A deleted row takes no copy branch and writes
			// no change log, so it is removed from this row's own group only.
			entity.Save();
		}

		/// <summary>
		/// Same key-only delete, but it calls the Save overload that takes an access type.
		/// </summary>
		public static void Delete(long idConsignmentItem, esSqlAccessType sqlAccessType)
		{
			ConsignmentItem entity = new ConsignmentItem();
			entity.IdConsignmentItem = idConsignmentItem;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		#endregion

		#region Non-Generated references

		/// <summary>
		/// Many-To-One (myAssociatedClass_FK) foreign key association
		/// </summary>
		[XmlIgnore]
		public Consignment UpToConsignmentByIdConsignment
		{
			get
			{
				// While lazy loading is disabled this returns null, even if a parent was cached or
				// assigned earlier.
				if (base.es.IsLazyLoadDisabled) return null;
			   
				if(this._UpToConsignmentByIdConsignment == null)
				{
					// A load is only attempted when there is a foreign key. If there is none, the
					// cached field stays null and the next access checks again.
					if (IdConsignment != null)
					{
						this._UpToConsignmentByIdConsignment = new Consignment();
						this._UpToConsignmentByIdConsignment.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentItem", "CollLoad");
						// Registered as a pre-save entity, so ApplyPreSaveKeys copies the parent's
						// key back into IdConsignment when this row is saved.
						base.SetPreSave("UpToConsignmentByIdConsignment", this._UpToConsignmentByIdConsignment);
						// The filter compares the parent query's key column with this row's
						// foreign key, and the parent is loaded over the same session connection
						// as the entity.
						this._UpToConsignmentByIdConsignment.Query.Where(this._UpToConsignmentByIdConsignment.Query.IdConsignment == this.IdConsignment);
						this._UpToConsignmentByIdConsignment.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentItem", "CollLoad");
						this._UpToConsignmentByIdConsignment.Query.Load();
					}
				}

				return this._UpToConsignmentByIdConsignment;
			}
			
			set
			{
				// Any earlier parent registration is dropped first, so a row is never left
				// registered with two parents.
				base.RemovePreSave("UpToConsignmentByIdConsignment");
				
				// Assigning null clears both the foreign key and the cached parent.
				if(value == null)
				{
					this.IdConsignment = null;
					this._UpToConsignmentByIdConsignment = null;
				}
				else
				{
					// The foreign key is taken from the parent straight away. If the parent is new
					// and still has no key, ApplyPreSaveKeys fills it in at save time.
					this.IdConsignment = value.IdConsignment;
					this._UpToConsignmentByIdConsignment = value;
					base.SetPreSave("UpToConsignmentByIdConsignment", this._UpToConsignmentByIdConsignment);
				
				}
				
			}
		}
		[XmlIgnore]

		/// <summary>
		/// Many-To-One (myAssociatedClass_FK) foreign key association
		/// </summary>
		public ConsignmentRowSummary UpToConsignmentRowSummaryByIdConsignmentRowSummary
		{
			get
			{
				// Follows the same lazy-load and pre-save pattern as
				// UpToConsignmentByIdConsignment, this time keyed on IdConsignmentRowSummary.
				if (base.es.IsLazyLoadDisabled) return null;
			   
				if(this._UpToConsignmentRowSummaryByIdConsignmentRowSummary == null)
				{
					if (IdConsignmentRowSummary != null)
					{
						this._UpToConsignmentRowSummaryByIdConsignmentRowSummary = new ConsignmentRowSummary();
						this._UpToConsignmentRowSummaryByIdConsignmentRowSummary.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentItem", "CollLoad");
						base.SetPreSave("UpToConsignmentRowSummaryByIdConsignmentRowSummary", this._UpToConsignmentRowSummaryByIdConsignmentRowSummary);
						this._UpToConsignmentRowSummaryByIdConsignmentRowSummary.Query.Where(this._UpToConsignmentRowSummaryByIdConsignmentRowSummary.Query.IdConsignmentRowSummary == this.IdConsignmentRowSummary);
						this._UpToConsignmentRowSummaryByIdConsignmentRowSummary.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentItem", "CollLoad");
						this._UpToConsignmentRowSummaryByIdConsignmentRowSummary.Query.Load();
					}
				}

				return this._UpToConsignmentRowSummaryByIdConsignmentRowSummary;
			}
			
			set
			{
				// Removes the previous registration before the foreign key and the cache are
				// replaced.
				base.RemovePreSave("UpToConsignmentRowSummaryByIdConsignmentRowSummary");
				
				if(value == null)
				{
					this.IdConsignmentRowSummary = null;
					this._UpToConsignmentRowSummaryByIdConsignmentRowSummary = null;
				}
				else
				{
					this.IdConsignmentRowSummary = value.IdConsignmentRowSummary;
					this._UpToConsignmentRowSummaryByIdConsignmentRowSummary = value;
					base.SetPreSave("UpToConsignmentRowSummaryByIdConsignmentRowSummary", this._UpToConsignmentRowSummaryByIdConsignmentRowSummary);
				
				}
				
			}
		}
		
		/// <summary>
		/// Runs during save and copies each cached parent's current key into its foreign key
		/// column, so a parent inserted earlier in the same save passes its new key to this row.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			// Rows that are being deleted keep their existing foreign keys.
			if (!this.es.IsDeleted && this._UpToConsignmentByIdConsignment != null)
			{
				this.IdConsignment = this._UpToConsignmentByIdConsignment.IdConsignment;
			}
			if (!this.es.IsDeleted && this._UpToConsignmentRowSummaryByIdConsignmentRowSummary != null)
			{
				this.IdConsignmentRowSummary = this._UpToConsignmentRowSummaryByIdConsignmentRowSummary.IdConsignmentRowSummary;
			}
		}

		#endregion
	}
}
