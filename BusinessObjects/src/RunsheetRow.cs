/*
 * Saves a runsheet row and copies each insert, update or delete into the other database groups
 * that share the RunsheetRow table. Save first builds a copy for each such group, then logs
 * changed columns, saves this row and records timing, and only then saves the copies, giving a new
 * row's generated key to them first. The parent consignment and runsheet are loaded lazily and
 * registered as pre-save items, and ApplyPreSaveKeys writes their keys back into the foreign key
 * columns. The lookForOtherTablesToSave flag on each copy keeps that copy from replicating again.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("RunsheetRow")]
	public class RunsheetRow : esRunsheetRow
	{
		/// <summary>
		/// When true, Save also copies the change to the other groups; copies built by Save set it
		/// false so that saving them does not fan out again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public RunsheetRow()
		{
		}

		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		public override esEntity CreateInstance()
		{
			return new RunsheetRow();
		}

		/// <summary>
		/// Copies every column except the key IdRunsheetRow, so foreign keys are copied too.
		/// </summary>
		public override T Clone<T>()
		{
			T clone = new T();
			foreach (string column in base.GetCurrentListOfColumns())
			{
				if (column != RunsheetRowMetadata.ColumnNames.IdRunsheetRow)
				{
					object value = GetColumn(column);
					clone.SetColumn(column, value);
				}
			}
			return clone;
		}

		/// <summary>
		/// Copies every column but the key onto an existing entity, leaving its key as it is.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string column in base.GetCurrentListOfColumns())
			{
				if (column != RunsheetRowMetadata.ColumnNames.IdRunsheetRow)
				{
					object value = GetColumn(column);
					entity.SetColumn(column, value);
				}
			}
		}

		public override void Save()
		{
			// The connection is chosen for this row's forced group before any branch, so the early
			// return below also saves against it.
			base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RunsheetRow", "Save");
			// Kept before saving so the copies loop can still tell an insert, whose key only
			// exists after this row's save.
			bool isNew = base.RowState == esDataRowState.Added;
			List<RunsheetRow> otherGroupRows = new List<RunsheetRow>();

			// Copies made by another row's Save take this path and save only themselves.
			if (!lookForOtherTablesToSave)
			{
				base.Save();
				return;
			}

			// An Unchanged row adds nothing to the list, so only inserts, updates and deletes
			// reach the other groups.
			foreach (int groupNumber in SessionData.IfCommonSavetoOtherGroupNumbers("RunsheetRow", forceDatabaseGroup))
			{
				if (base.RowState == esDataRowState.Modified)
				{
					RunsheetRow otherRow = new RunsheetRow();
					otherRow.ForceDataBaseGroup(groupNumber);
					// If the key is not found in a group other than 0, a clone is inserted there
					// with this row's key instead of being updated.
					if (!otherRow.LoadByPrimaryKey(IdRunsheetRow) && groupNumber != 0)
					{
						otherRow = this.Clone<RunsheetRow>();
						otherRow.IdRunsheetRow = IdRunsheetRow;
						// Auto increment is switched off so the insert writes the given key rather
						// than a generated one; the metadata is shared, so the end of Save turns
						// it back on.
						otherRow.Meta.Columns.FindByColumnName("IdRunsheetRow").IsAutoIncrement = false;
						otherRow.ForceDataBaseGroup(groupNumber);
						otherRow.RowState = esDataRowState.Added;
					}
					otherRow.lookForOtherTablesToSave = false;
					// Overwrites the loaded or cloned row with the current values, all but the key.
					Clone(otherRow);
					otherGroupRows.Add(otherRow);
				}
				else if (base.RowState == esDataRowState.Added)
				{
					// A new row has no key yet, so the key is set on the copy after this row is
					// saved.
					RunsheetRow newRow = this.Clone<RunsheetRow>();
					newRow.ForceDataBaseGroup(groupNumber);
					newRow.lookForOtherTablesToSave = false;
					otherGroupRows.Add(newRow);
				}
				else if (base.RowState == esDataRowState.Deleted)
				{
					// The same key is removed from each other group where it exists.
					RunsheetRow deletedRow = new RunsheetRow();
					deletedRow.ForceDataBaseGroup(groupNumber);
					if (deletedRow.LoadByPrimaryKey(IdRunsheetRow))
					{
						deletedRow.MarkAsDeleted();
						deletedRow.lookForOtherTablesToSave = false;
						otherGroupRows.Add(deletedRow);
					}
				}
			}

			// The timing covers logging, search text and this row's save, not the saves of the
			// copies.
			DateTime queryStart = DateTime.UtcNow;
			List<LoggingBase> logList = new List<LoggingBase>();
			// Runs before base.Save so the original column values are still available to compare.
			LogChanges(logList);
			SetSearchText();
			base.Save();
			if (logList.Count > 0)
			{
				DataLog.ProcessLog(logList);
			}
			DateTime queryEnd = DateTime.UtcNow;
			// LogDatabasePerformance swallows every error, so a logging fault does not fail the
			// save.
			LogDatabasePerformance(queryStart, queryEnd, QueryTypes.Save, 1, this.Query.es.LastQuery);

			foreach (RunsheetRow otherRow in otherGroupRows)
			{
				if (isNew)
				{
					// For an insert, each copy receives the key just generated for this row.
					otherRow.IdRunsheetRow = IdRunsheetRow;
					otherRow.Meta.Columns.FindByColumnName("IdRunsheetRow").IsAutoIncrement = false;
				}
				// The copies are saved after this row, so a failure here leaves this row already
				// saved.
				otherRow.Save();
			}
			// The metadata is shared by every RunsheetRow, so auto increment is turned back on for
			// later inserts.
			Meta.Columns.FindByColumnName("IdRunsheetRow").IsAutoIncrement = true;
		}

		internal void SetSearchText()
		{
			if (base.RowState != esDataRowState.Added && base.RowState != esDataRowState.Modified)
			{
				return;
			}
		}

		/// <summary>
		/// Maps a column name to its .NET type name; any other name gives an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdRunsheetRow":
					return "System.Int64";
				case "IdRunsheet":
					return "System.Int64";
				case "IdConsignment":
					return "System.Int64";
				case "RunsheetRowCreatedDate":
					return "System.DateTime";
				case "RunsheetRowEnabled":
					return "System.Boolean";
				case "RunsheetRowSort":
					return "System.Int32";
				case "RunsheetRowGeneralNote":
					return "System.String";
				default:
					return "";
			}
		}

		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			// Only updates are logged; inserts and deletes add nothing to the list.
			if (base.RowState != esDataRowState.Modified)
			{
				return;
			}

			LogColumnChange("IdRunsheet", str.IdRunsheet, "System.Int64", null, changeLogsList);
			LogColumnChange("IdConsignment", str.IdConsignment, "System.Int64", null, changeLogsList);
			// Only the created date passes its typed value, so its change is logged as tick counts
			// instead of formatted text.
			LogColumnChange("RunsheetRowCreatedDate", str.RunsheetRowCreatedDate, "System.DateTime", RunsheetRowCreatedDate, changeLogsList);
			LogColumnChange("RunsheetRowEnabled", str.RunsheetRowEnabled, "System.Boolean", null, changeLogsList);
			LogColumnChange("RunsheetRowSort", str.RunsheetRowSort, "System.Int32", null, changeLogsList);
			LogColumnChange("RunsheetRowGeneralNote", str.RunsheetRowGeneralNote, "System.String", null, changeLogsList);
		}

		private void LogColumnChange(string columnName, string currentValue, string dataType, DateTime? currentDateValue, List<LoggingBase> changeLogsList)
		{
			object originalValue = base.GetOriginalColumnValue(columnName);
			// A column is skipped when either side is null or the two texts match; for example, an
			// original 5 and a current "5" log nothing.
			if (originalValue == null || currentValue == null || Convert.ToString(originalValue) == currentValue)
			{
				return;
			}

			string originalText = Convert.ToString(originalValue);
			if (originalValue is DateTime && currentDateValue.HasValue)
			{
				// Both sides become tick counts, so the logged old and new dates keep full
				// precision.
				originalText = ((DateTime)originalValue).Ticks.ToString();
				currentValue = currentDateValue.Value.Ticks.ToString();
			}

			AddChangeLog(originalText, currentValue, columnName, "", dataType, string.Empty, "", "", "", "", changeLogsList, false);
		}

		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(new DataChangeLogger()
			{
				Id = IdRunsheetRow,
				DataSetname = "RunsheetRow",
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
		/// Does nothing while the performance logger is disabled, and a null query text is logged
		/// as empty.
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
				DataLog.ProcessLog(new DatabasePerformanceLogger("RunsheetRow", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
			}
		}

		public static void Delete(long idRunsheetRow)
		{
			// The entity holds only the key, and AcceptChanges makes it an existing row so that
			// MarkAsDeleted and Save issue a delete, which Save also replicates to the other
			// groups.
			RunsheetRow entity = new RunsheetRow() { IdRunsheetRow = idRunsheetRow };
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		public static void Delete(long idRunsheetRow, esSqlAccessType sqlAccessType)
		{
			RunsheetRow entity = new RunsheetRow() { IdRunsheetRow = idRunsheetRow };
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}

		[XmlIgnore]
		public Consignment UpToConsignmentByIdConsignment
		{
			get
			{
				// With lazy loading disabled the getter returns null, even if a consignment was
				// set earlier.
				if (base.es.IsLazyLoadDisabled)
				{
					return null;
				}
				// Loaded once and then kept in the field; with no IdConsignment it stays null.
				if (_UpToConsignmentByIdConsignment == null && IdConsignment.HasValue)
				{
					_UpToConsignmentByIdConsignment = new Consignment();
					_UpToConsignmentByIdConsignment.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RunsheetRow", "CollLoad");
					// Registering it as pre-save lets ApplyPreSaveKeys copy its key into
					// IdConsignment when saving.
					base.SetPreSave("UpToConsignmentByIdConsignment", _UpToConsignmentByIdConsignment);
					_UpToConsignmentByIdConsignment.Query.Where(_UpToConsignmentByIdConsignment.Query.IdConsignment == IdConsignment);
					_UpToConsignmentByIdConsignment.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RunsheetRow", "CollLoad");
					_UpToConsignmentByIdConsignment.Query.Load();
				}
				return _UpToConsignmentByIdConsignment;
			}
			set
			{
				base.RemovePreSave("UpToConsignmentByIdConsignment");
				// Setting null clears both the foreign key and the cached parent, and nothing
				// stays registered for pre-save.
				if (value == null)
				{
					IdConsignment = null;
					_UpToConsignmentByIdConsignment = null;
					return;
				}
				IdConsignment = value.IdConsignment;
				_UpToConsignmentByIdConsignment = value;
				base.SetPreSave("UpToConsignmentByIdConsignment", _UpToConsignmentByIdConsignment);
			}
		}

		[XmlIgnore]
		public Runsheet UpToRunsheetByIdRunsheet
		{
			get
			{
				if (base.es.IsLazyLoadDisabled)
				{
					return null;
				}
				// This is the same lazy load as for the consignment, keyed by IdRunsheet and
				// cached in the field.
				if (_UpToRunsheetByIdRunsheet == null && IdRunsheet.HasValue)
				{
					_UpToRunsheetByIdRunsheet = new Runsheet();
					_UpToRunsheetByIdRunsheet.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RunsheetRow", "CollLoad");
					base.SetPreSave("UpToRunsheetByIdRunsheet", _UpToRunsheetByIdRunsheet);
					_UpToRunsheetByIdRunsheet.Query.Where(_UpToRunsheetByIdRunsheet.Query.IdRunsheet == IdRunsheet);
					_UpToRunsheetByIdRunsheet.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RunsheetRow", "CollLoad");
					_UpToRunsheetByIdRunsheet.Query.Load();
				}
				return _UpToRunsheetByIdRunsheet;
			}
			set
			{
				base.RemovePreSave("UpToRunsheetByIdRunsheet");
				if (value == null)
				{
					IdRunsheet = null;
					_UpToRunsheetByIdRunsheet = null;
					return;
				}
				IdRunsheet = value.IdRunsheet;
				_UpToRunsheetByIdRunsheet = value;
				base.SetPreSave("UpToRunsheetByIdRunsheet", _UpToRunsheetByIdRunsheet);
			}
		}

		protected override void ApplyPreSaveKeys()
		{
			// Skipped for deletes; otherwise a parent set on this row supplies its key, which may
			// be newly generated, to the foreign key column.
			if (!base.es.IsDeleted && _UpToConsignmentByIdConsignment != null)
			{
				IdConsignment = _UpToConsignmentByIdConsignment.IdConsignment;
			}
			if (!base.es.IsDeleted && _UpToRunsheetByIdRunsheet != null)
			{
				IdRunsheet = _UpToRunsheetByIdRunsheet.IdRunsheet;
			}
		}
	}
}
