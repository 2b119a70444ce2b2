/*
 * Entity for one import consignment validation row, built on EntitySpaces. Save first picks a
 * named SQL connection. For a top-level row it then builds copies for each extra database group
 * returned by IfCommonSavetoOtherGroupNumbers, gathers field change logs, saves itself and finally
 * saves those copies with its own key. Copies carry lookForOtherTablesToSave set to false, so
 * their own Save goes straight to the base save. The Consignment property loads the parent lazily
 * and, through the pre-save hooks, pushes its key back into IdConsignment before saving.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;

using System.Linq;


using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;


namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("ImportConsignmentValidation")]
	public class ImportConsignmentValidation : esImportConsignmentValidation
	{
		/// <summary>
		/// When true, Save fans the row out to other database groups and writes change and
		/// performance logs. Copies built inside Save set it to false, so they save plainly and
		/// never fan out again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		
		public ImportConsignmentValidation()
		{
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		public override esEntity CreateInstance()
		{
			return new ImportConsignmentValidation();
		}

		/// <summary>
		/// Creates a fresh T and copies column values by name from this row, giving a copy that a
		/// later Save can insert once a key is assigned to it separately.
		/// </summary>
		public override T Clone<T>()
		{
			T entity = new T();
			foreach (string key in base.GetCurrentListOfColumns())
			{
				// Skips only the primary key, so foreign keys (IdConsignment, IdClient,
				// IdImportFile, IdFk) are copied while the key is left unset on the copy.
				if (!key.Equals("IdImportValidation", StringComparison.OrdinalIgnoreCase))
				{
					var val = GetColumn(key);
					entity.SetColumn(key, val);
				}
			}
			return entity;
		}

		/// <summary>
		/// Copies the non-id columns onto an existing entity, overwriting its values; id
		/// columns on the target are kept.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string key in base.GetCurrentListOfColumns())
			{
				// Any column whose name starts with "id" in any case is skipped. Of the columns
				// named in GetColumnType, only ImportValidationBroken,
				// ImportValidationSystemNotes, ImportValidationStatus and ImportRuleType pass.
				if (!key.ToLower().StartsWith("id"))
				{
					var val = GetColumn(key);
					entity.SetColumn(key, val);
				}
			}
		}

		public override void Save()
		{
			// Resolved before anything else so that base.Save below runs on the connection chosen
			// for this row's forced group and the Save operation.
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1,
				forceDatabaseGroup,
				"ImportConsignmentValidation",
				"Save");

			// Read here, before base.Save runs, because the final loop needs to know whether this
			// save was an insert.
			bool isInserted = RowState == esDataRowState.Added;

			List<ImportConsignmentValidation> saveTables = new List<ImportConsignmentValidation>();
			if (lookForOtherTablesToSave)
			{
				// Each group number yields at most one copy, and only for Modified or Added rows.
				// Unchanged and Deleted rows produce none, so a delete runs only through this
				// row's own base.Save.
				foreach (var groupNumber in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers(
					"ImportConsignmentValidation",
					forceDatabaseGroup))
				{
					if (this.RowState == esDataRowState.Modified)
					{
						ImportConsignmentValidation newSaveTableRow = new ImportConsignmentValidation();

						newSaveTableRow.ForceDataBaseGroup(groupNumber);
						// First look for the existing copy in that group by the same primary key.
						// When it is absent in a non-zero group, a new copy is built with the same
						// key. Auto-increment is turned off on its key column so the explicit
						// value is used, and its state is set to Added so it is inserted.
						if (!newSaveTableRow.LoadByPrimaryKey(this.IdImportValidation)
							&& groupNumber != 0)
						{
							newSaveTableRow = this.Clone<ImportConsignmentValidation>();
							newSaveTableRow.IdImportValidation = this.IdImportValidation;
							newSaveTableRow.Meta.Columns.FindByColumnName("IdImportValidation").IsAutoIncrement = false;

							newSaveTableRow.ForceDataBaseGroup(groupNumber);
							newSaveTableRow.RowState = esDataRowState.Added;
						}
						newSaveTableRow.lookForOtherTablesToSave = false;
						// Overwrite the copy's non-id columns with this row's current values;
						// whether the copy was loaded or freshly cloned, its id columns stay as
						// they are.
						Clone(newSaveTableRow);

						saveTables.Add(newSaveTableRow);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// For a new row the key does not exist yet, so this clone carries no
						// IdImportValidation; the loop at the end fills it in after this row's
						// insert.
						ImportConsignmentValidation newSaveTableRow = this.Clone<ImportConsignmentValidation>();

						newSaveTableRow.ForceDataBaseGroup(groupNumber);
						newSaveTableRow.lookForOtherTablesToSave = false;
						saveTables.Add(newSaveTableRow);
					}
				}
			}
			else
			{
				// Copies, and any row with the flag cleared, take this path: no change log, no
				// performance log and no fan-out.
				base.Save();
				return;
			}

			DateTime startTime = DateTime.UtcNow;
			List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
			// Gathered before base.Save while the original column values are still held; the
			// entries are processed only after the save, and only when at least one change was
			// found.
			LogChanges(changeLogsList);

			SetSearchText();

			base.Save();

			if (changeLogsList.Count > 0)
				DataAccess.DataLog.ProcessLog(changeLogsList);

			DateTime endTime = DateTime.UtcNow;
			// The row count is fixed at 1, and the statement text comes from the query's
			// LastQuery.
			LogDatabasePerformance(
				startTime,
				endTime,
				DataAccess.QueryTypes.Save,
				1,
				this.Query.es.LastQuery);

			// Copies are saved after this row so that, on an insert, the key produced by this save
			// can be put on each copy. For example, a new row saved as key 42 is inserted into
			// every other group as 42, because auto-increment is off on the copy.
			foreach (var saveTable in saveTables)
			{
				if (isInserted)
				{
					saveTable.IdImportValidation = this.IdImportValidation;
					saveTable.Meta.Columns.FindByColumnName("IdImportValidation").IsAutoIncrement = false;
				}
				saveTable.Save();
			}
		}

		internal void SetSearchText()
		{
			// Returns at once for rows that are neither Added nor Modified; Save and the
			// collection's Save call it just before saving.
			if (RowState != esDataRowState.Added && RowState != esDataRowState.Modified)
				return;
		}

		#region Schema

		/// <summary>
		/// Maps a column name to its CLR type name by exact, case-sensitive match; any other name,
		/// such as "idclient", gets an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdImportValidation":
					return "System.Int64";
				case "IdConsignment":
					return "System.Int64";
				case "ImportValidationBroken":
					return "System.String";
				case "ImportValidationSystemNotes":
					return "System.String";
				case "ImportValidationStatus":
					return "System.Int32";
				case "IdClient":
					return "System.Int64";
				case "IdImportFile":
					return "System.Int64";
				case "IdFk":
					return "System.Int64";
				case "ImportRuleType":
					return "System.Int32";
				default: return "";
			}
		}
		#endregion

		#region Log

		/// <summary>
		/// Adds change entries only for a Modified row. Each of the eight non-key columns is
		/// compared as a string: the original value through Convert.ToString, the current value
		/// through the str accessor. A column is logged only when both values are non-null and
		/// differ, so a change from or to null is not logged. For example, IdClient loaded as 5 and
		/// now set to 7 gives "5" versus "7" and one entry with old value 5 and new value 7.
		/// </summary>
		internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
		{
			if (this.RowState == esDataRowState.Modified)
			{
				object originalValue = null;
				string currentValue = null;
				string dataType = string.Empty;
				string dataTypeExtraInfo = string.Empty;

				#region ImportConsignmentValidation_IdConsignment
				originalValue = this.GetOriginalColumnValue(ImportConsignmentValidationMetadata.ColumnNames.IdConsignment);
				currentValue = str.IdConsignment;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;

				// The same test repeats in every block below. Each block sets its own display name
				// and data type and passes empty enum, lookup and extra-info values.
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					string displayColumnName = ImportConsignmentValidationMetadata.ColumnNames.IdConsignment;
					string overrideColumnName = string.Empty;

					string enumName = string.Empty;
					dataTypeExtraInfo = string.Empty;
					string lookupRefFormula = string.Empty;
					string lookupForeignKeyFormula = string.Empty;
					string extraInfo = string.Empty;

					AddChangeLog(Convert.ToString(originalValue), currentValue, 
						displayColumnName, overrideColumnName, dataType, dataTypeExtraInfo,
						enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo,
						changeLogsList, false);
				}
				#endregion
				#region ImportConsignmentValidation_ImportValidationBroken
				originalValue = this.GetOriginalColumnValue(ImportConsignmentValidationMetadata.ColumnNames.ImportValidationBroken);
				currentValue = str.ImportValidationBroken;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;

				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					string displayColumnName = ImportConsignmentValidationMetadata.ColumnNames.ImportValidationBroken;
					string overrideColumnName = string.Empty;

					string enumName = string.Empty;
					dataTypeExtraInfo = string.Empty;
					string lookupRefFormula = string.Empty;
					string lookupForeignKeyFormula = string.Empty;
					string extraInfo = string.Empty;

					AddChangeLog(Convert.ToString(originalValue), currentValue, 
						displayColumnName, overrideColumnName, dataType, dataTypeExtraInfo,
						enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo,
						changeLogsList, false);
				}
				#endregion
				#region ImportConsignmentValidation_ImportValidationSystemNotes
				originalValue = this.GetOriginalColumnValue(ImportConsignmentValidationMetadata.ColumnNames.ImportValidationSystemNotes);
				currentValue = str.ImportValidationSystemNotes;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;

				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					string displayColumnName = ImportConsignmentValidationMetadata.ColumnNames.ImportValidationSystemNotes;
					string overrideColumnName = string.Empty;

					string enumName = string.Empty;
					dataTypeExtraInfo = string.Empty;
					string lookupRefFormula = string.Empty;
					string lookupForeignKeyFormula = string.Empty;
					string extraInfo = string.Empty;

					AddChangeLog(Convert.ToString(originalValue), currentValue, 
						displayColumnName, overrideColumnName, dataType, dataTypeExtraInfo,
						enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo,
						changeLogsList, false);
				}
				#endregion
				#region ImportConsignmentValidation_ImportValidationStatus
				originalValue = this.GetOriginalColumnValue(ImportConsignmentValidationMetadata.ColumnNames.ImportValidationStatus);
				currentValue = str.ImportValidationStatus;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;

				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					string displayColumnName = ImportConsignmentValidationMetadata.ColumnNames.ImportValidationStatus;
					string overrideColumnName = string.Empty;

					string enumName = string.Empty;
					dataTypeExtraInfo = string.Empty;
					string lookupRefFormula = string.Empty;
					string lookupForeignKeyFormula = string.Empty;
					string extraInfo = string.Empty;

					AddChangeLog(Convert.ToString(originalValue), currentValue, 
						displayColumnName, overrideColumnName, dataType, dataTypeExtraInfo,
						enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo,
						changeLogsList, false);
				}
				#endregion
				#region ImportConsignmentValidation_IdClient
				originalValue = this.GetOriginalColumnValue(ImportConsignmentValidationMetadata.ColumnNames.IdClient);
				currentValue = str.IdClient;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;

				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					string displayColumnName = ImportConsignmentValidationMetadata.ColumnNames.IdClient;
					string overrideColumnName = string.Empty;

					string enumName = string.Empty;
					dataTypeExtraInfo = string.Empty;
					string lookupRefFormula = string.Empty;
					string lookupForeignKeyFormula = string.Empty;
					string extraInfo = string.Empty;

					AddChangeLog(Convert.ToString(originalValue), currentValue, 
						displayColumnName, overrideColumnName, dataType, dataTypeExtraInfo,
						enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo,
						changeLogsList, false);
				}
				#endregion
				#region ImportConsignmentValidation_IdImportFile
				originalValue = this.GetOriginalColumnValue(ImportConsignmentValidationMetadata.ColumnNames.IdImportFile);
				currentValue = str.IdImportFile;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;

				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					string displayColumnName = ImportConsignmentValidationMetadata.ColumnNames.IdImportFile;
					string overrideColumnName = string.Empty;

					string enumName = string.Empty;
					dataTypeExtraInfo = string.Empty;
					string lookupRefFormula = string.Empty;
					string lookupForeignKeyFormula = string.Empty;
					string extraInfo = string.Empty;

					AddChangeLog(Convert.ToString(originalValue), currentValue, 
						displayColumnName, overrideColumnName, dataType, dataTypeExtraInfo,
						enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo,
						changeLogsList, false);
				}
				#endregion
				#region ImportConsignmentValidation_IdFk
				originalValue = this.GetOriginalColumnValue(ImportConsignmentValidationMetadata.ColumnNames.IdFk);
				currentValue = str.IdFk;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;

				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					string displayColumnName = ImportConsignmentValidationMetadata.ColumnNames.IdFk;
					string overrideColumnName = string.Empty;

					string enumName = string.Empty;
					dataTypeExtraInfo = string.Empty;
					string lookupRefFormula = string.Empty;
					string lookupForeignKeyFormula = string.Empty;
					string extraInfo = string.Empty;

					AddChangeLog(Convert.ToString(originalValue), currentValue, 
						displayColumnName, overrideColumnName, dataType, dataTypeExtraInfo,
						enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo,
						changeLogsList, false);
				}
				#endregion
				#region ImportConsignmentValidation_ImportRuleType
				originalValue = this.GetOriginalColumnValue(ImportConsignmentValidationMetadata.ColumnNames.ImportRuleType);
				currentValue = str.ImportRuleType;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;

				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					string displayColumnName = ImportConsignmentValidationMetadata.ColumnNames.ImportRuleType;
					string overrideColumnName = string.Empty;

					string enumName = string.Empty;
					dataTypeExtraInfo = string.Empty;
					string lookupRefFormula = string.Empty;
					string lookupForeignKeyFormula = string.Empty;
					string extraInfo = string.Empty;

					AddChangeLog(Convert.ToString(originalValue), currentValue, 
						displayColumnName, overrideColumnName, dataType, dataTypeExtraInfo,
						enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo,
						changeLogsList, false);
				}
				#endregion
			}
		}

		/// <summary>
		/// Appends one DataChangeLogger keyed by this row's IdImportValidation under the dataset
		/// name ImportConsignmentValidation. columnName becomes FieldName, overrideColumnName
		/// becomes DisplayFieldName, and the extraInfo argument is what lands in DataTypeExtraInfo.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue,
			string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo,
			string enumName,
			string lookupRefFormula, string lookupForeignKeyFormula,
			string extraInfo,
			List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(new DataAccess.DataChangeLogger()
			{
				Id = IdImportValidation,
				DataSetname = "ImportConsignmentValidation",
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
		/// Writes one performance entry for a query on this table, but only when that logger is
		/// enabled; a null or empty query string is replaced with an empty string first. Any
		/// exception is swallowed, so a logging failure never makes an already completed save look
		/// failed.
		/// </summary>
		internal static void LogDatabasePerformance(
			DateTime startQuery,
			DateTime endQuery,
			DataAccess.QueryTypes queryType,
			int rowCount,
			string queryStr)
		{
			try
			{
				if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
					return;

				queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);

				var dataLogger = new DataAccess.DatabasePerformanceLogger("ImportConsignmentValidation", startQuery, endQuery, queryStr, rowCount, queryType);
				DataAccess.DataLog.ProcessLog(dataLogger);
			}
			catch
			{
				// Fail silently here.
			}
		}
		#endregion

		#region Delete Methods
		/// <summary>
		/// Deletes by key without loading the row. AcceptChanges makes the key-only entity look
		/// like an existing unchanged row, and MarkAsDeleted then turns Save into a delete. Through
		/// the Save override, a deleted row gets no copies and no change entries.
		/// </summary>
		public static void Delete(long idImportValidation)
		{
			var entity = new ImportConsignmentValidation() { IdImportValidation = idImportValidation };
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// The same key-only delete, but saved through the overload that takes an access type
		/// rather than the parameterless override in this class.
		/// </summary>
		public static void Delete(long idImportValidation, esSqlAccessType sqlAccessType)
		{
			var entity = new ImportConsignmentValidation() { IdImportValidation = idImportValidation };
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		#endregion
		
		#region Foreign Key Properties
		
		/// <summary>
		/// Loads the parent Consignment with a matching IdConsignment once and caches it. Returns
		/// null whenever lazy loading is disabled, and returns the cached value, null if never set,
		/// when IdConsignment is null. The loaded entity is registered with SetPreSave so
		/// ApplyPreSaveKeys can use it.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public Consignment UpToConsignmentByIdConsignment
		{
			get
			{
				if(base.es.IsLazyLoadDisabled) return null;

				if(this._UpToConsignmentByIdConsignment == null && IdConsignment != null)
				{
					this._UpToConsignmentByIdConsignment = new Consignment();
					this._UpToConsignmentByIdConsignment.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
						DataAccess.SessionData.SQL1,
						forceDatabaseGroup,
						"ImportConsignmentValidation",
						"CollLoad");

					this.SetPreSave("UpToConsignmentByIdConsignment", this._UpToConsignmentByIdConsignment);
					this._UpToConsignmentByIdConsignment.Query.Where(this._UpToConsignmentByIdConsignment.Query.IdConsignment == this.IdConsignment);
					// The query gets its own connection name, set to the same value as the
					// entity's, so the Load runs against the same group.
					this._UpToConsignmentByIdConsignment.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
						DataAccess.SessionData.SQL1,
						forceDatabaseGroup,
						"ImportConsignmentValidation",
						"CollLoad");
					this._UpToConsignmentByIdConsignment.Query.Load();
				}

				return this._UpToConsignmentByIdConsignment;
			}
			
			// Setting replaces any earlier pre-save registration. Null clears both the cache and
			// IdConsignment; a Consignment has its key copied now and is registered so the key is
			// applied again before saving.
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

		/// <summary>
		/// Unless the row is deleted, IdConsignment is refreshed from the attached Consignment, so
		/// a parent that got its key only when it was saved still passes that key to this row.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if (!this.es.IsDeleted && this._UpToConsignmentByIdConsignment != null)
			{
				this.IdConsignment = this._UpToConsignmentByIdConsignment.IdConsignment;
			}
		}
	}
}
