/*
 * Runsheet entity built on the base esRunsheet that adds saving across database groups, per-column
 * change logging and navigation to related rows. Save asks SessionData which other database groups
 * also hold the Runsheet table and queues a copy for each: an insert copy for a new row, and an
 * update or insert copy for a changed row. It then logs changed columns, saves this row, records
 * timing, and saves the queued copies last, with the key the first save produced. Queued copies
 * have lookForOtherTablesToSave set to false, so their own Save only calls the base save. Child
 * collections and parent references load lazily on first access, each on a SessionData connection
 * name, and are registered for post-save or pre-save so key values pass between them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using DataAccess;
using System.Diagnostics;



namespace BusinessObjects
{
	/// <summary>
	/// Entity for one runsheet row; the DebuggerDisplay attribute reads the Debug property
	/// overridden below.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[XmlType("Runsheet")]
	public class Runsheet : esRunsheet
	{	
		/// <summary>
		/// When true, Save fans the row out to other database groups and writes change and
		/// performance logs. Copies made inside Save set it to false, so their own Save only runs
		/// the base save and the fan-out does not repeat.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		#region Data Load Methods
		public Runsheet()
		{
			//nothing
		}

		/// <summary>
		/// Marked RootHidden so the debugger lists the base view's entries directly rather than
		/// under a wrapper node.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		/// <summary>
		/// Returns a Runsheet rather than the base type, so instances made through this factory
		/// keep the overridden Save and logging behaviour.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new Runsheet();
		}

		/// <summary>
		/// Copies into a new T every column from GetCurrentListOfColumns except those whose
		/// lower-cased name starts with "id". So IdRunsheet, IdClient and IdUser stay unset on the
		/// copy. AgentIdClient and RunsheetCreatedIdUser are still copied, because "Id" appears
		/// only later in those names.
		/// </summary>
		public override T Clone<T>()
		{
			//create a new instance to copy the data into
			T newData = Activator.CreateInstance<T>();

			List<string> currentListOfColumns = GetCurrentListOfColumns();

			foreach (string colName in currentListOfColumns)
			{
				// ToLower makes the prefix test case-insensitive.
				if (!colName.ToLower().StartsWith("id")) // lets set all the columns besides id's
				{
					object colValue = this.GetColumn(colName);
					newData.SetColumn(colName, colValue);
				}
			}

			return newData;
		}

		/// <summary>
		/// Uses the same column filter as Clone&lt;T&gt;, but writes into an entity the caller
		/// already has, leaving its Id-prefixed columns as they were. Save uses it to bring a copy
		/// it loaded or built for another group up to this row's current values.
		/// </summary>
		public void Clone(EntitySpaces.Core.esEntity entity)
		{
			List<string> currentListOfColumns = GetCurrentListOfColumns();

			foreach (string colName in currentListOfColumns)
			{
				if (!colName.ToLower().StartsWith("id")) // lets set all the columns besides id's
				{
					object colValue = this.GetColumn(colName);
					entity.SetColumn(colName, colValue);
				}
			}
		}


		/// <summary>
		/// Saves this row to its own database group and, when lookForOtherTablesToSave is true, to
		/// every other group SessionData lists for the Runsheet table. The loop only queues copies.
		/// They are saved after this row, so a new row's generated IdRunsheet is known before the
		/// copies are written.
		/// </summary>
		public override void Save()
		{
			// The connection name depends on forceDatabaseGroup, so a copy whose group was set by
			// ForceDataBaseGroup saves through that group's connection.
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Runsheet", "Save");
			// True only when the row is new. It is read before base.Save runs, and it later
			// decides whether the queued copies receive the generated key.
			var originalRowState = this.RowState == esDataRowState.Added;

			List<Runsheet> additionalSaveList = new List<Runsheet>();

			if (lookForOtherTablesToSave)
			{
				// Asked with forceDatabaseGroup as input. An empty result queues nothing, but
				// change logging and the main save below still run.
				var otherGroups = SessionData.IfCommonSavetoOtherGroupNumbers("Runsheet", forceDatabaseGroup);

				foreach (int databaseGroupNumber in otherGroups)
				{
					// For a changed row, the copy must update the matching row in the other group
					// if it exists there, or insert it under the same key if it does not.
					if (this.RowState == esDataRowState.Modified)
					{
						var check23 = new Runsheet();
						check23.ForceDataBaseGroup(databaseGroupNumber);
						// Looks for the same IdRunsheet in the target group.
						var inTable = check23.LoadByPrimaryKey(IdRunsheet);
						// If the row is missing and the group is not 0, the loaded instance is
						// replaced by a column copy that keeps IdRunsheet. Auto-increment is
						// switched off on the key column so that key is written as given, and the
						// state is set to Added to force an insert. In group 0 this step is
						// skipped, and check23 keeps whatever the failed LoadByPrimaryKey left.
						if (!inTable && databaseGroupNumber != 0)
						{
							check23 = Clone<Runsheet>();
							check23.IdRunsheet = IdRunsheet;
							check23.Meta.Columns.FindByColumnName("IdRunsheet").IsAutoIncrement = false;
							check23.ForceDataBaseGroup(databaseGroupNumber);
							check23.RowState = esDataRowState.Added;
						}
						// Set before queuing so the copy's own Save does not fan out again. Clone
						// then overwrites the copy's non-Id columns with this row's current
						// values.
						check23.lookForOtherTablesToSave = false;
						this.Clone(check23);
						additionalSaveList.Add(check23);
					}
					else
					{
						// A new row gets a plain column copy per group, with no IdRunsheet yet;
						// the key is filled in after this row is saved. Rows in any other state,
						// such as Deleted, match neither branch and queue nothing, so only this
						// group's database is affected.
						if (this.RowState == esDataRowState.Added)
						{
							var dataToSave = Clone<Runsheet>();
							dataToSave.ForceDataBaseGroup(databaseGroupNumber);
							dataToSave.lookForOtherTablesToSave = false;
							additionalSaveList.Add(dataToSave);
						}
					}
				}
			}
			else
			{
				// Path taken by the queued copies: a bare base save with no fan-out, change log,
				// search text or performance record.
				base.Save();
				return;
			}

			// The timed span covers change detection, the base save and change-log processing, and
			// is what LogDatabasePerformance reports.
			var startQuery = DateTime.UtcNow;

			var listChangeLogs = new List<LoggingBase>();

			// Runs before base.Save because LogChanges only acts on a Modified row and compares
			// its current values against the original column values.
			LogChanges(listChangeLogs);
			SetSearchText();
			base.Save();

			// Nothing goes to DataLog when no tracked column changed. An insert is one such case,
			// because LogChanges adds no entries for it.
			if (listChangeLogs.Count > 0)
			{
				DataLog.ProcessLog(listChangeLogs);
			}

			var endQuery = DateTime.UtcNow;

			// Reported as a one-row save, together with the last SQL text recorded on this
			// entity's Query.
			LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, Query.es.LastQuery);

			// Copies are saved only after this row's own save and logging have finished.
			foreach (var saveData in additionalSaveList)
			{
				// For an inserted row, each copy takes the key generated by the main save, with
				// auto-increment turned off, so every group stores the row under one IdRunsheet.
				// Example: if the main insert produced IdRunsheet 120, each queued copy is
				// inserted as 120 as well.
				if (originalRowState)
				{
					saveData.IdRunsheet = IdRunsheet;
					saveData.Meta.Columns.FindByColumnName("IdRunsheet").IsAutoIncrement = false;
				}
				saveData.Save();
			}
		}

		/// <summary>
		/// Returns at once unless the row is Added or Modified; the flag named notModified is true
		/// exactly for those two states.
		/// </summary>
		internal void SetSearchText()
		{
			var notModified = RowState == esDataRowState.Added || RowState == esDataRowState.Modified;

			if (!notModified)
			{
				return;
			}

		}


		/// <summary>
		/// Maps a Runsheet column name to a CLR type name string; these are the same strings
		/// LogChanges passes as typeName. Any name not listed, and null, falls to the default and
		/// yields an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case RunsheetMetadata.ColumnNames.IdRunsheet:
					return "System.Int64";
				case RunsheetMetadata.ColumnNames.RunsheetCreatedDate:
					return "System.DateTime";
				case RunsheetMetadata.ColumnNames.RunsheetCreatedIdUser:
					return "System.Int64";
				case RunsheetMetadata.ColumnNames.IdClient:
					return "System.Int64";
				case RunsheetMetadata.ColumnNames.RunsheetStatus:
					return "System.Int32";
				case RunsheetMetadata.ColumnNames.IdUser:
					return "System.Int64";
				case RunsheetMetadata.ColumnNames.RunsheetNumber:
					return "System.String";
				case RunsheetMetadata.ColumnNames.AgentIdClient:
					return "System.Int64";
				case RunsheetMetadata.ColumnNames.RunsheetMarkedNoPrint:
					return "System.Boolean";
				case RunsheetMetadata.ColumnNames.RunsheetDepartDate:
					return "System.DateTime";
				case RunsheetMetadata.ColumnNames.RunsheetDepartDateIdTimeZone:
					return "System.Int64";
				case RunsheetMetadata.ColumnNames.RunsheetFirstDropDate:
					return "System.DateTime";
				case RunsheetMetadata.ColumnNames.RunsheetFirstDropDateIdTimeZone:
					return "System.Int64";
				case RunsheetMetadata.ColumnNames.RunsheetLastDropDateIdTimeZone:
					return "System.Int64";
				case RunsheetMetadata.ColumnNames.RunsheetReturnDate:
					return "System.DateTime";
				case RunsheetMetadata.ColumnNames.RunsheetReturnDateIdTimeZone:
					return "System.Int64";
				case RunsheetMetadata.ColumnNames.RunsheetLastDropDate:
					return "System.DateTime";
				case RunsheetMetadata.ColumnNames.RunsheetMemo:
					return "System.String";
				case RunsheetMetadata.ColumnNames.RunsheetCreatedType:
					return "System.Int32";
				default:
					return "";
			}
		}

		/// <summary>
		/// Appends one entry to changeLogsList for each tracked column whose value changed. It does
		/// nothing unless the row is Modified, so inserts and deletes add no entries. Columns are
		/// checked in a fixed sequence, and entries appear in the list in that sequence.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (this.RowState == esDataRowState.Modified)
			{
				// A change is found by comparing Convert.ToString of the original value with the
				// current value's string form from base.str. If either side is null nothing is
				// logged, so setting a column to or from null leaves no entry.
				var origVal = GetOriginalColumnValue(RunsheetMetadata.ColumnNames.RunsheetCreatedDate);
				var currentVal = base.str.RunsheetCreatedDate;
				var typeName = "System.DateTime";
				var extraInfo = string.Empty;
				if (origVal != null && currentVal != null && Convert.ToString(origVal) != currentVal)
				{
					var oldVal = Convert.ToString(origVal);
					// For date columns, once a difference is found, both logged values are
					// replaced by tick counts. Old and new dates are therefore recorded as
					// numbers, not formatted text.
					if (origVal is DateTime)
					{
						var oldValDate = (DateTime)origVal;
						oldVal = oldValDate.Ticks.ToString();
						var newDate = (DateTime)RunsheetCreatedDate;
						currentVal = newDate.Ticks.ToString();
					}
					// The enum, lookup and display-name arguments are empty strings for every
					// column. Each entry carries only the old and new values and the type name.
					bool hiddenDataChange = false;
					var enumName = "";
					var lookupTableField = "";
					var lookupReferenceField = "";
					var overrideColumnName = "";
					var lookupRefFormula = "";
					AddChangeLog(oldVal, currentVal, RunsheetMetadata.ColumnNames.RunsheetCreatedDate, lookupRefFormula, typeName, extraInfo, enumName, lookupTableField, lookupReferenceField, overrideColumnName, changeLogsList, hiddenDataChange);
				}
				// The same compare-and-log pattern repeats for each remaining column, with
				// typeName matching what GetColumnType returns for that column.
				origVal = GetOriginalColumnValue(RunsheetMetadata.ColumnNames.RunsheetCreatedIdUser);
				currentVal = base.str.RunsheetCreatedIdUser;
				typeName = "System.Int64";
				extraInfo = string.Empty;
				if (origVal != null && currentVal != null && Convert.ToString(origVal) != currentVal)
				{
					var oldVal = Convert.ToString(origVal);
					bool hiddenDataChange = false;
					var enumName = "";
					var lookupTableField = "";
					var lookupReferenceField = "";
					var overrideColumnName = "";
					var lookupRefFormula = "";
					AddChangeLog(oldVal, currentVal, RunsheetMetadata.ColumnNames.RunsheetCreatedIdUser, lookupRefFormula, typeName, extraInfo, enumName, lookupTableField, lookupReferenceField, overrideColumnName, changeLogsList, hiddenDataChange);
				}
				origVal = GetOriginalColumnValue(RunsheetMetadata.ColumnNames.IdClient);
				currentVal = base.str.IdClient;
				typeName = "System.Int64";
				extraInfo = string.Empty;
				if (origVal != null && currentVal != null && Convert.ToString(origVal) != currentVal)
				{
					var oldVal = Convert.ToString(origVal);
					bool hiddenDataChange = false;
					var enumName = "";
					var lookupTableField = "";
					var lookupReferenceField = "";
					var overrideColumnName = "";
					var lookupRefFormula = "";
					AddChangeLog(oldVal, currentVal, RunsheetMetadata.ColumnNames.IdClient, lookupRefFormula, typeName, extraInfo, enumName, lookupTableField, lookupReferenceField, overrideColumnName, changeLogsList, hiddenDataChange);
				}
				origVal = GetOriginalColumnValue(RunsheetMetadata.ColumnNames.RunsheetStatus);
				currentVal = base.str.RunsheetStatus;
				typeName = "System.Int32";
				extraInfo = string.Empty;

				// Example: RunsheetStatus changing from 2 to 5 compares "2" with "5", finds them
				// different, and logs old value "2" and new value "5" with type System.Int32.
				if (origVal != null && currentVal != null && Convert.ToString(origVal) != currentVal)
				{
					var oldVal = Convert.ToString(origVal);
					bool hiddenDataChange = false;
					var enumName = "";
					var lookupTableField = "";
					var lookupReferenceField = "";
					var overrideColumnName = "";
					var lookupRefFormula = "";
					AddChangeLog(oldVal, currentVal, RunsheetMetadata.ColumnNames.RunsheetStatus, lookupRefFormula, typeName, extraInfo, enumName, lookupTableField, lookupReferenceField, overrideColumnName, changeLogsList, hiddenDataChange);
				}
				origVal = GetOriginalColumnValue(RunsheetMetadata.ColumnNames.IdUser);
				currentVal = base.str.IdUser;
				typeName = "System.Int64";
				extraInfo = string.Empty;
				if (origVal != null && currentVal != null && Convert.ToString(origVal) != currentVal)
				{
					var oldVal = Convert.ToString(origVal);
					bool hiddenDataChange = false;
					var enumName = "";
					var lookupTableField = "";
					var lookupReferenceField = "";
					var overrideColumnName = "";
					var lookupRefFormula = "";
					AddChangeLog(oldVal, currentVal, RunsheetMetadata.ColumnNames.IdUser, lookupRefFormula, typeName, extraInfo, enumName, lookupTableField, lookupReferenceField, overrideColumnName, changeLogsList, hiddenDataChange);
				}
				origVal = GetOriginalColumnValue(RunsheetMetadata.ColumnNames.RunsheetNumber);
				currentVal = base.str.RunsheetNumber;
				typeName = "System.String";
				extraInfo = string.Empty;
				if (origVal != null && currentVal != null && Convert.ToString(origVal) != currentVal)
				{
					var oldVal = Convert.ToString(origVal);
					bool hiddenDataChange = false;
					var enumName = "";
					var lookupTableField = "";
					var lookupReferenceField = "";
					var overrideColumnName = "";
					var lookupRefFormula = "";
					AddChangeLog(oldVal, currentVal, RunsheetMetadata.ColumnNames.RunsheetNumber, lookupRefFormula, typeName, extraInfo, enumName, lookupTableField, lookupReferenceField, overrideColumnName, changeLogsList, hiddenDataChange);
				}
				origVal = GetOriginalColumnValue(RunsheetMetadata.ColumnNames.AgentIdClient);
				currentVal = base.str.AgentIdClient;
				typeName = "System.Int64";
				extraInfo = string.Empty;
				if (origVal != null && currentVal != null && Convert.ToString(origVal) != currentVal)
				{
					var oldVal = Convert.ToString(origVal);
					bool hiddenDataChange = false;
					var enumName = "";
					var lookupTableField = "";
					var lookupReferenceField = "";
					var overrideColumnName = "";
					var lookupRefFormula = "";
					AddChangeLog(oldVal, currentVal, RunsheetMetadata.ColumnNames.AgentIdClient, lookupRefFormula, typeName, extraInfo, enumName, lookupTableField, lookupReferenceField, overrideColumnName, changeLogsList, hiddenDataChange);
				}
				// For this Boolean column, both logged values are the plain string forms; there is
				// no conversion like the tick counts used for dates.
				origVal = GetOriginalColumnValue(RunsheetMetadata.ColumnNames.RunsheetMarkedNoPrint);
				currentVal = base.str.RunsheetMarkedNoPrint;
				typeName = "System.Boolean";
				extraInfo = string.Empty;
				if (origVal != null && currentVal != null && Convert.ToString(origVal) != currentVal)
				{
					var oldVal = Convert.ToString(origVal);
					bool hiddenDataChange = false;
					var enumName = "";
					var lookupTableField = "";
					var lookupReferenceField = "";
					var overrideColumnName = "";
					var lookupRefFormula = "";
					AddChangeLog(oldVal, currentVal, RunsheetMetadata.ColumnNames.RunsheetMarkedNoPrint, lookupRefFormula, typeName, extraInfo, enumName, lookupTableField, lookupReferenceField, overrideColumnName, changeLogsList, hiddenDataChange);
				}
				origVal = GetOriginalColumnValue(RunsheetMetadata.ColumnNames.RunsheetDepartDate);
				currentVal = base.str.RunsheetDepartDate;
				typeName = "System.DateTime";
				extraInfo = string.Empty;
				if (origVal != null && currentVal != null && Convert.ToString(origVal) != currentVal)
				{
					var oldVal = Convert.ToString(origVal);
					if (origVal is DateTime)
					{
						var oldValDate = (DateTime)origVal;
						oldVal = oldValDate.Ticks.ToString();
						// HasValue guards the nullable property; a current value with no date
						// would be logged as "0" ticks, while the original keeps its own tick
						// count.
						var newDate = RunsheetDepartDate.HasValue ? RunsheetDepartDate.Value.Ticks.ToString() : "0";
						currentVal = newDate;
					}
					bool hiddenDataChange = false;
					var enumName = "";
					var lookupTableField = "";
					var lookupReferenceField = "";
					var overrideColumnName = "";
					var lookupRefFormula = "";
					AddChangeLog(oldVal, currentVal, RunsheetMetadata.ColumnNames.RunsheetDepartDate, lookupRefFormula, typeName, extraInfo, enumName, lookupTableField, lookupReferenceField, overrideColumnName, changeLogsList, hiddenDataChange);
				}
				origVal = GetOriginalColumnValue(RunsheetMetadata.ColumnNames.RunsheetDepartDateIdTimeZone);
				currentVal = base.str.RunsheetDepartDateIdTimeZone;
				typeName = "System.Int64";
				extraInfo = string.Empty;
				if (origVal != null && currentVal != null && Convert.ToString(origVal) != currentVal)
				{
					var oldVal = Convert.ToString(origVal);
					bool hiddenDataChange = false;
					var enumName = "";
					var lookupTableField = "";
					var lookupReferenceField = "";
					var overrideColumnName = "";
					var lookupRefFormula = "";
					AddChangeLog(oldVal, currentVal, RunsheetMetadata.ColumnNames.RunsheetDepartDateIdTimeZone, lookupRefFormula, typeName, extraInfo, enumName, lookupTableField, lookupReferenceField, overrideColumnName, changeLogsList, hiddenDataChange);
				}
				origVal = GetOriginalColumnValue(RunsheetMetadata.ColumnNames.RunsheetFirstDropDate);
				currentVal = base.str.RunsheetFirstDropDate;
				typeName = "System.DateTime";
				extraInfo = string.Empty;
				if (origVal != null && currentVal != null && Convert.ToString(origVal) != currentVal)
				{
					var oldVal = Convert.ToString(origVal);
					if (origVal is DateTime)
					{
						var oldValDate = (DateTime)origVal;
						oldVal = oldValDate.Ticks.ToString();
						// Same tick conversion as the depart date, applied to the first drop date.
						var newDate = RunsheetFirstDropDate.HasValue ? RunsheetFirstDropDate.Value.Ticks.ToString() : "0";
						currentVal = newDate;
					}
					bool hiddenDataChange = false;
					var enumName = "";
					var lookupTableField = "";
					var lookupReferenceField = "";
					var overrideColumnName = "";
					var lookupRefFormula = "";
					AddChangeLog(oldVal, currentVal, RunsheetMetadata.ColumnNames.RunsheetFirstDropDate, lookupRefFormula, typeName, extraInfo, enumName, lookupTableField, lookupReferenceField, overrideColumnName, changeLogsList, hiddenDataChange);
				}
				origVal = GetOriginalColumnValue(RunsheetMetadata.ColumnNames.RunsheetFirstDropDateIdTimeZone);
				currentVal = base.str.RunsheetFirstDropDateIdTimeZone;
				typeName = "System.Int64";
				extraInfo = string.Empty;
				if (origVal != null && currentVal != null && Convert.ToString(origVal) != currentVal)
				{
					var oldVal = Convert.ToString(origVal);
					bool hiddenDataChange = false;
					var enumName = "";
					var lookupTableField = "";
					var lookupReferenceField = "";
					var overrideColumnName = "";
					var lookupRefFormula = "";
					AddChangeLog(oldVal, currentVal, RunsheetMetadata.ColumnNames.RunsheetFirstDropDateIdTimeZone, lookupRefFormula, typeName, extraInfo, enumName, lookupTableField, lookupReferenceField, overrideColumnName, changeLogsList, hiddenDataChange);
				}
				// This time-zone column is checked before RunsheetReturnDate and
				// RunsheetLastDropDate, so its entry precedes theirs when several change together.
				origVal = GetOriginalColumnValue(RunsheetMetadata.ColumnNames.RunsheetLastDropDateIdTimeZone);
				currentVal = base.str.RunsheetLastDropDateIdTimeZone;
				typeName = "System.Int64";
				extraInfo = string.Empty;
				if (origVal != null && currentVal != null && Convert.ToString(origVal) != currentVal)
				{
					var oldVal = Convert.ToString(origVal);
					bool hiddenDataChange = false;
					var enumName = "";
					var lookupTableField = "";
					var lookupReferenceField = "";
					var overrideColumnName = "";
					var lookupRefFormula = "";
					AddChangeLog(oldVal, currentVal, RunsheetMetadata.ColumnNames.RunsheetLastDropDateIdTimeZone, lookupRefFormula, typeName, extraInfo, enumName, lookupTableField, lookupReferenceField, overrideColumnName, changeLogsList, hiddenDataChange);
				}
				origVal = GetOriginalColumnValue(RunsheetMetadata.ColumnNames.RunsheetReturnDate);
				currentVal = base.str.RunsheetReturnDate;
				typeName = "System.DateTime";
				extraInfo = string.Empty;
				if (origVal != null && currentVal != null && Convert.ToString(origVal) != currentVal)
				{
					var oldVal = Convert.ToString(origVal);
					if (origVal is DateTime)
					{
						var oldValDate = (DateTime)origVal;
						oldVal = oldValDate.Ticks.ToString();
						var newDate = RunsheetReturnDate.HasValue ? RunsheetReturnDate.Value.Ticks.ToString() : "0";
						currentVal = newDate;
					}
					bool hiddenDataChange = false;
					var enumName = "";
					var lookupTableField = "";
					var lookupReferenceField = "";
					var overrideColumnName = "";
					var lookupRefFormula = "";
					AddChangeLog(oldVal, currentVal, RunsheetMetadata.ColumnNames.RunsheetReturnDate, lookupRefFormula, typeName, extraInfo, enumName, lookupTableField, lookupReferenceField, overrideColumnName, changeLogsList, hiddenDataChange);
				}
				origVal = GetOriginalColumnValue(RunsheetMetadata.ColumnNames.RunsheetReturnDateIdTimeZone);
				currentVal = base.str.RunsheetReturnDateIdTimeZone;
				typeName = "System.Int64";
				extraInfo = string.Empty;
				if (origVal != null && currentVal != null && Convert.ToString(origVal) != currentVal)
				{
					var oldVal = Convert.ToString(origVal);
					bool hiddenDataChange = false;
					var enumName = "";
					var lookupTableField = "";
					var lookupReferenceField = "";
					var overrideColumnName = "";
					var lookupRefFormula = "";
					AddChangeLog(oldVal, currentVal, RunsheetMetadata.ColumnNames.RunsheetReturnDateIdTimeZone, lookupRefFormula, typeName, extraInfo, enumName, lookupTableField, lookupReferenceField, overrideColumnName, changeLogsList, hiddenDataChange);
				}
				origVal = GetOriginalColumnValue(RunsheetMetadata.ColumnNames.RunsheetLastDropDate);
				currentVal = base.str.RunsheetLastDropDate;
				typeName = "System.DateTime";
				extraInfo = string.Empty;
				if (origVal != null && currentVal != null && Convert.ToString(origVal) != currentVal)
				{
					var oldVal = Convert.ToString(origVal);
					if (origVal is DateTime)
					{
						var oldValDate = (DateTime)origVal;
						oldVal = oldValDate.Ticks.ToString();
						var newDate = RunsheetLastDropDate.HasValue ? RunsheetLastDropDate.Value.Ticks.ToString() : "0";
						currentVal = newDate;
					}
					bool hiddenDataChange = false;
					var enumName = "";
					var lookupTableField = "";
					var lookupReferenceField = "";
					var overrideColumnName = "";
					var lookupRefFormula = "";
					AddChangeLog(oldVal, currentVal, RunsheetMetadata.ColumnNames.RunsheetLastDropDate, lookupRefFormula, typeName, extraInfo, enumName, lookupTableField, lookupReferenceField, overrideColumnName, changeLogsList, hiddenDataChange);
				}
				// Memo text is logged as both full strings; no trimming or length limit is applied
				// here.
				origVal = GetOriginalColumnValue(RunsheetMetadata.ColumnNames.RunsheetMemo);
				currentVal = base.str.RunsheetMemo;
				typeName = "System.String";
				extraInfo = string.Empty;
				if (origVal != null && currentVal != null && Convert.ToString(origVal) != currentVal)
				{
					var oldVal = Convert.ToString(origVal);
					bool hiddenDataChange = false;
					var enumName = "";
					var lookupTableField = "";
					var lookupReferenceField = "";
					var overrideColumnName = "";
					var lookupRefFormula = "";
					AddChangeLog(oldVal, currentVal, RunsheetMetadata.ColumnNames.RunsheetMemo, lookupRefFormula, typeName, extraInfo, enumName, lookupTableField, lookupReferenceField, overrideColumnName, changeLogsList, hiddenDataChange);
				}
				// Last tracked column. IdRunsheet itself is never compared, because AddChangeLog
				// puts it into every entry's Id.
				origVal = GetOriginalColumnValue(RunsheetMetadata.ColumnNames.RunsheetCreatedType);
				currentVal = base.str.RunsheetCreatedType;
				typeName = "System.Int32";
				extraInfo = string.Empty;
				if (origVal != null && currentVal != null && Convert.ToString(origVal) != currentVal)
				{
					var oldVal = Convert.ToString(origVal);
					bool hiddenDataChange = false;
					var enumName = "";
					var lookupTableField = "";
					var lookupReferenceField = "";
					var overrideColumnName = "";
					var lookupRefFormula = "";
					AddChangeLog(oldVal, currentVal, RunsheetMetadata.ColumnNames.RunsheetCreatedType, lookupRefFormula, typeName, extraInfo, enumName, lookupTableField, lookupReferenceField, overrideColumnName, changeLogsList, hiddenDataChange);
				}
			}
		}

		/// <summary>
		/// Wraps one detected change in a DataChangeLogger tied to this row's IdRunsheet and the
		/// "Runsheet" data set. It maps overrideColumnName to DisplayFieldName and
		/// lookupReferenceField to LookupForeignKeyFormula, then appends the entry to the caller's
		/// list. Nothing is written until Save hands the list to DataLog.ProcessLog.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string lookupRefFormula, string dataType, string extraInfo, string enumName, string lookupTableField, string lookupReferenceField, string overrideColumnName,
			List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(new DataChangeLogger()
			{
				Id = IdRunsheet,
				DataSetname = "Runsheet",
				FieldName = columnName,
				OldValue = orginalValue,
				NewValue = currentValue,
				DataType = dataType,
				DisplayFieldName = overrideColumnName,
				EnumName = enumName,
				LookupRefFormula = lookupRefFormula,
				LookupForeignKeyFormula = lookupReferenceField,
				DataTypeExtraInfo = extraInfo,
				HiddenDataChange = hiddenDataChange
			});
		}

		/// <summary>
		/// Sends one timing record for the Runsheet table to DataLog when performance logging is
		/// enabled. The whole body sits in a try with an empty catch, so any failure while building
		/// or sending the record is dropped and never interrupts the save that reported it.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery,
			QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				if (!DataLog.LogDatabasePerformanceLoggerEnabled) return;

				// Passed through IfNullOrEmpty, with string.Empty as the fallback, before it
				// reaches the logger.
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				DataLog.ProcessLog(new DatabasePerformanceLogger(
					"Runsheet", startQuery, endQuery,
					queryStr, rowCount, queryType
				));
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Deletes by key without loading the row. A stub holding only IdRunsheet is accepted as
		/// unchanged and then marked deleted, so Save sends a delete for that key. It goes through
		/// the Save override above in the Deleted state, so no copies are queued, no change entries
		/// are logged, and other database groups are not touched.
		/// </summary>
		public static void Delete(long idRunsheet) {
			Runsheet entity_ = new Runsheet() { IdRunsheet = idRunsheet };
			entity_.AcceptChanges();
			entity_.MarkAsDeleted();
			entity_.Save();
						
		}
		 
		/// <summary>
		/// Same stub-and-delete steps, but calls the Save overload that takes an access type, which
		/// this class does not override.
		/// </summary>
		public static void Delete (long idRunsheet, esSqlAccessType sqlAccessType) {
			Runsheet entity_ = new Runsheet() { IdRunsheet = idRunsheet };
			entity_.AcceptChanges();
			entity_.MarkAsDeleted();
			entity_.Save(sqlAccessType);
						
		}
		#endregion

		#region Collection Properties
		/// <summary>
		/// Describes how to prefetch this runsheet's export-runsheet children: the property to
		/// fill, the IdRunsheet column on each side, a single-column key, and the delegate that
		/// builds the join.
		/// </summary>
		public static esPrefetchMap Prefetch_ExportRunsheetCollectionByIdRunsheet
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ExportRunsheetCollectionByIdRunsheet_Delegate;
				map.PropertyName = "ExportRunsheetCollectionByIdRunsheet";
				map.MyColumnName = "IdRunsheet";
				map.ParentColumnName = "IdRunsheet";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		/// <summary>
		/// Builds one step of a prefetch join chain. The child query passed in as data.You, or a
		/// fresh aliased one, becomes the root on the first step. An aliased Runsheet query is
		/// inner-joined to it on IdRunsheet, and that parent query is returned through data.You so
		/// a further step can join onto it.
		/// </summary>
		static private void ExportRunsheetCollectionByIdRunsheet_Delegate(esPrefetchParameters data)
		{
			RunsheetQuery parent = new RunsheetQuery(data.NextAlias());
			ExportRunsheetQuery me = data.You != null ? data.You as ExportRunsheetQuery : new ExportRunsheetQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			data.Root.InnerJoin(parent).On(parent.IdRunsheet == me.IdRunsheet);

			data.You = parent;
		}
		#endregion
		
		#region Collection Properties
		/// <summary>
		/// Same kind of prefetch map, for the manifest children.
		/// </summary>
		public static esPrefetchMap Prefetch_ManifestCollectionByIdRunsheet
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ManifestCollectionByIdRunsheet_Delegate;
				map.PropertyName = "ManifestCollectionByIdRunsheet";
				map.MyColumnName = "IdRunsheet";
				map.ParentColumnName = "IdRunsheet";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		/// <summary>
		/// Same join step as the export-runsheet delegate, with ManifestQuery as the child side.
		/// </summary>
		static private void ManifestCollectionByIdRunsheet_Delegate(esPrefetchParameters data)
		{
			RunsheetQuery parent = new RunsheetQuery(data.NextAlias());
			ManifestQuery me = data.You != null ? data.You as ManifestQuery : new ManifestQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			data.Root.InnerJoin(parent).On(parent.IdRunsheet == me.IdRunsheet);

			data.You = parent;
		}
		#endregion
		
		#region Collection Properties
		/// <summary>
		/// Same kind of prefetch map, for the runsheet-row children.
		/// </summary>
		public static esPrefetchMap Prefetch_RunsheetRowCollectionByIdRunsheet
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = RunsheetRowCollectionByIdRunsheet_Delegate;
				map.PropertyName = "RunsheetRowCollectionByIdRunsheet";
				map.MyColumnName = "IdRunsheet";
				map.ParentColumnName = "IdRunsheet";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		/// <summary>
		/// Same join step again, with RunsheetRowQuery as the child side.
		/// </summary>
		static private void RunsheetRowCollectionByIdRunsheet_Delegate(esPrefetchParameters data)
		{
			RunsheetQuery parent = new RunsheetQuery(data.NextAlias());
			RunsheetRowQuery me = data.You != null ? data.You as RunsheetRowQuery : new RunsheetRowQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			data.Root.InnerJoin(parent).On(parent.IdRunsheet == me.IdRunsheet);

			data.You = parent;
		}
		#endregion
		
		#region ExportRunsheetCollection
		
		// esRelationship
		[XmlIgnore]
		public ExportRunsheetCollection ExportRunsheetCollectionByIdRunsheet
		{
			// Built on first access and then cached. The collection gets its connection names from
			// SessionData and is registered to be saved after this row. It loads the rows whose
			// IdRunsheet matches unless lazy loading is off, in which case it starts empty. The
			// foreign-key entry records this row's IdRunsheet for the collection.
			get
			{
				if(this._ExportRunsheetCollectionByIdRunsheet == null)
				{
					this._ExportRunsheetCollectionByIdRunsheet = new ExportRunsheetCollection();
					this._ExportRunsheetCollectionByIdRunsheet.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Runsheet", "CollLoad");
					this.SetPostSave("ExportRunsheetCollectionByIdRunsheet", this._ExportRunsheetCollectionByIdRunsheet);
					this._ExportRunsheetCollectionByIdRunsheet.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Runsheet", "CollLoad");
					if (!this.es.IsLazyLoadDisabled)
					{
						this._ExportRunsheetCollectionByIdRunsheet.Query.Where(this._ExportRunsheetCollectionByIdRunsheet.Query.IdRunsheet == this.IdRunsheet);
						this._ExportRunsheetCollectionByIdRunsheet.Query.Load();
					}
					this._ExportRunsheetCollectionByIdRunsheet.fks.Add(ExportRunsheetMetadata.ColumnNames.IdRunsheet, this.IdRunsheet);
				}
				return this._ExportRunsheetCollectionByIdRunsheet;
			}

			set
			{
				// Only null may be assigned; it drops the cached collection and its post-save
				// registration, so the next read builds and loads it again.
				if (value != null) throw new Exception("'value' Must be null");

				if (this._ExportRunsheetCollectionByIdRunsheet != null)
				{
					this.RemovePostSave("ExportRunsheetCollectionByIdRunsheet");
					this._ExportRunsheetCollectionByIdRunsheet = null;
					
				}
			} 
		}
		
		// esRelationship
		[XmlIgnore]
		private ExportRunsheetCollection _ExportRunsheetCollectionByIdRunsheet;
		#endregion

		#region ManifestCollection
		
		// esRelationship
		[XmlIgnore]
		public ManifestCollection ManifestCollectionByIdRunsheet
		{
			// Same lazy build, post-save registration and conditional load as the export-runsheet
			// collection, filtered on IdRunsheet.
			get
			{
				if(this._ManifestCollectionByIdRunsheet == null)
				{
					this._ManifestCollectionByIdRunsheet = new ManifestCollection();
					this._ManifestCollectionByIdRunsheet.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Runsheet", "CollLoad");
					this.SetPostSave("ManifestCollectionByIdRunsheet", this._ManifestCollectionByIdRunsheet);
					this._ManifestCollectionByIdRunsheet.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Runsheet", "CollLoad");
					if (!this.es.IsLazyLoadDisabled)
					{
						this._ManifestCollectionByIdRunsheet.Query.Where(this._ManifestCollectionByIdRunsheet.Query.IdRunsheet == this.IdRunsheet);
						this._ManifestCollectionByIdRunsheet.Query.Load();
					}
					this._ManifestCollectionByIdRunsheet.fks.Add(ManifestMetadata.ColumnNames.IdRunsheet, this.IdRunsheet);
				}
				return this._ManifestCollectionByIdRunsheet;
			}

			set
			{
				// Assigning null drops the cached manifests so the next read rebuilds them; any
				// other value throws.
				if (value != null) throw new Exception("'value' Must be null");

				if (this._ManifestCollectionByIdRunsheet != null)
				{
					this.RemovePostSave("ManifestCollectionByIdRunsheet");
					this._ManifestCollectionByIdRunsheet = null;
					
				}
			} 
		}
		
		// esRelationship
		[XmlIgnore]
		private ManifestCollection _ManifestCollectionByIdRunsheet;
		#endregion

		#region RunsheetRowCollection
		
		// esRelationship
		[XmlIgnore]
		public RunsheetRowCollection RunsheetRowCollectionByIdRunsheet
		{
			// Same lazy build, post-save registration and conditional load, for runsheet rows.
			get
			{
				if(this._RunsheetRowCollectionByIdRunsheet == null)
				{
					this._RunsheetRowCollectionByIdRunsheet = new RunsheetRowCollection();
					this._RunsheetRowCollectionByIdRunsheet.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Runsheet", "CollLoad");
					this.SetPostSave("RunsheetRowCollectionByIdRunsheet", this._RunsheetRowCollectionByIdRunsheet);
					this._RunsheetRowCollectionByIdRunsheet.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Runsheet", "CollLoad");
					if (!this.es.IsLazyLoadDisabled)
					{
						this._RunsheetRowCollectionByIdRunsheet.Query.Where(this._RunsheetRowCollectionByIdRunsheet.Query.IdRunsheet == this.IdRunsheet);
						this._RunsheetRowCollectionByIdRunsheet.Query.Load();
					}
					this._RunsheetRowCollectionByIdRunsheet.fks.Add(RunsheetRowMetadata.ColumnNames.IdRunsheet, this.IdRunsheet);
				}
				return this._RunsheetRowCollectionByIdRunsheet;
			}

			set
			{
				// Assigning null drops the cached rows so the next read rebuilds them; any other
				// value throws.
				if (value != null) throw new Exception("'value' Must be null");

				if (this._RunsheetRowCollectionByIdRunsheet != null)
				{
					this.RemovePostSave("RunsheetRowCollectionByIdRunsheet");
					this._RunsheetRowCollectionByIdRunsheet = null;
					
				}
			} 
		}
		
		// esRelationship
		[XmlIgnore]
		private RunsheetRowCollection _RunsheetRowCollectionByIdRunsheet;
		#endregion

				
		#region UpToClientByIdClient - Many To One
		/// <summary>
		/// Many to One
		/// </summary>

		[XmlIgnore]
		public Client UpToClientByIdClient
		{
			// Returns null whenever lazy loading is disabled, even if a client was assigned
			// through the setter. Otherwise the client with a matching IdClient is loaded once,
			// cached, and registered for pre-save so it is saved ahead of this row. A null
			// IdClient yields null without a query. Once cached, later changes to IdClient do not
			// reload it.
			get
			{
				// This adds support for lazy loading which can be disable by the Parent Attribute
				if(es.IsLazyLoadDisabled) return null;
				
				if(this._UpToClientByIdClient == null && IdClient != null)
				{
					this._UpToClientByIdClient = new Client();
					this._UpToClientByIdClient.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Runsheet", "CollLoad");
					this.SetPreSave("UpToClientByIdClient", this._UpToClientByIdClient);
					this._UpToClientByIdClient.Query.Where(this._UpToClientByIdClient.Query.IdClient == this.IdClient);
					this._UpToClientByIdClient.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Runsheet", "CollLoad");
					this._UpToClientByIdClient.Query.Load();
				}
				
				return this._UpToClientByIdClient;
			}
			
			// The old pre-save entry is always removed first. A client copies its IdClient into
			// this row and is registered again; null clears both the key and the cache.
			set
			{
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

		#region UpToUserByRunsheetCreatedIdUser - Many To One
		/// <summary>
		/// Many to One
		/// </summary>

		[XmlIgnore]
		public User UpToUserByRunsheetCreatedIdUser
		{
			// Same lazy, cached load for the user referenced by RunsheetCreatedIdUser, matched
			// against that user's IdUser.
			get
			{
				// This adds support for lazy loading which can be disable by the Parent Attribute
				if(es.IsLazyLoadDisabled) return null;
				
				if(this._UpToUserByRunsheetCreatedIdUser == null && RunsheetCreatedIdUser != null)
				{
					this._UpToUserByRunsheetCreatedIdUser = new User();
					this._UpToUserByRunsheetCreatedIdUser.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Runsheet", "CollLoad");
					this.SetPreSave("UpToUserByRunsheetCreatedIdUser", this._UpToUserByRunsheetCreatedIdUser);
					this._UpToUserByRunsheetCreatedIdUser.Query.Where(this._UpToUserByRunsheetCreatedIdUser.Query.IdUser == this.RunsheetCreatedIdUser);
					this._UpToUserByRunsheetCreatedIdUser.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Runsheet", "CollLoad");
					this._UpToUserByRunsheetCreatedIdUser.Query.Load();
				}
				
				return this._UpToUserByRunsheetCreatedIdUser;
			}
			
			// Keeps RunsheetCreatedIdUser in step with the assigned user, or clears it on null,
			// and resets the pre-save registration.
			set
			{
				this.RemovePreSave("UpToUserByRunsheetCreatedIdUser");
				
				if(value == null)
				{
					this.RunsheetCreatedIdUser = null;
					this._UpToUserByRunsheetCreatedIdUser = null;
				}
				else
				{
					this.RunsheetCreatedIdUser = value.IdUser;
					this._UpToUserByRunsheetCreatedIdUser = value;
					this.SetPreSave("UpToUserByRunsheetCreatedIdUser", this._UpToUserByRunsheetCreatedIdUser);
				}
				
			}
		}
		#endregion

		#region UpToUserByIdUser - Many To One
		/// <summary>
		/// Many to One
		/// </summary>

		[XmlIgnore]
		public User UpToUserByIdUser
		{
			// Same lazy, cached load for the user referenced by IdUser.
			get
			{
				// This adds support for lazy loading which can be disable by the Parent Attribute
				if(es.IsLazyLoadDisabled) return null;
				
				if(this._UpToUserByIdUser == null && IdUser != null)
				{
					this._UpToUserByIdUser = new User();
					this._UpToUserByIdUser.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Runsheet", "CollLoad");
					this.SetPreSave("UpToUserByIdUser", this._UpToUserByIdUser);
					this._UpToUserByIdUser.Query.Where(this._UpToUserByIdUser.Query.IdUser == this.IdUser);
					this._UpToUserByIdUser.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Runsheet", "CollLoad");
					this._UpToUserByIdUser.Query.Load();
				}
				
				return this._UpToUserByIdUser;
			}
			
			// Keeps IdUser in step with the assigned user, or clears it on null, and resets the
			// pre-save registration.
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

		/// <summary>
		/// Maps a prefetch property name to its collection. Reading the property builds the
		/// collection and may load it, as each property's getter shows. Unknown names return null.
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;

			switch (name)
			{
				case "ExportRunsheetCollectionByIdRunsheet":
					coll = this.ExportRunsheetCollectionByIdRunsheet;
					break;
				case "ManifestCollectionByIdRunsheet":
					coll = this.ManifestCollectionByIdRunsheet;
					break;
				case "RunsheetRowCollectionByIdRunsheet":
					coll = this.RunsheetRowCollectionByIdRunsheet;
					break;
			}

			return coll;
		}

		/// <summary>
		/// Describes the three child collection properties, each with its collection type and a new
		/// instance of its item type.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "ExportRunsheetCollectionByIdRunsheet", typeof(ExportRunsheetCollection), new ExportRunsheet()));
			props.Add(new esPropertyDescriptor(this, "ManifestCollectionByIdRunsheet", typeof(ManifestCollection), new Manifest()));
			props.Add(new esPropertyDescriptor(this, "RunsheetRowCollectionByIdRunsheet", typeof(RunsheetRowCollection), new RunsheetRow()));
			return props;
		}
		
		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PreSave.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			// Each of the three parent references is checked separately, and only cached parents
			// are read, so a reference never accessed contributes nothing. Deleted rows take no
			// keys.
			if(!this.es.IsDeleted && this._UpToClientByIdClient != null)
			{
				this.IdClient = this._UpToClientByIdClient.IdClient;
			}
			if(!this.es.IsDeleted && this._UpToUserByRunsheetCreatedIdUser != null)
			{
				this.RunsheetCreatedIdUser = this._UpToUserByRunsheetCreatedIdUser.IdUser;
			}
			if(!this.es.IsDeleted && this._UpToUserByIdUser != null)
			{
				this.IdUser = this._UpToUserByIdUser.IdUser;
			}
		}
		
		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PostSave.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			// Only children still in the Added state receive this row's IdRunsheet, so new export
			// runsheets, manifests and runsheet rows pick up a key generated for this row, while
			// existing children keep their own. Collections never accessed stay null and are
			// skipped.
			if(this._ExportRunsheetCollectionByIdRunsheet != null)
			{
				foreach(ExportRunsheet obj in this._ExportRunsheetCollectionByIdRunsheet)
				{
					if(obj.es.IsAdded)
					{
						obj.IdRunsheet = this.IdRunsheet;
					}
				}
			}
			if(this._ManifestCollectionByIdRunsheet != null)
			{
				foreach(Manifest obj in this._ManifestCollectionByIdRunsheet)
				{
					if(obj.es.IsAdded)
					{
						obj.IdRunsheet = this.IdRunsheet;
					}
				}
			}
			if(this._RunsheetRowCollectionByIdRunsheet != null)
			{
				foreach(RunsheetRow obj in this._RunsheetRowCollectionByIdRunsheet)
				{
					if(obj.es.IsAdded)
					{
						obj.IdRunsheet = this.IdRunsheet;
					}
				}
			}
		}
	}
}
