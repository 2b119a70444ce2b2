/*
 * Extends the PickupControllerNote entity so that one save also writes the row into each other
 * database group that SessionData.IfCommonSavetoOtherGroupNumbers returns, and records field-level
 * change logs and save timings. Save first builds one copy per extra group with the Clone methods,
 * which copy every column but the key. It then saves this row and finally saves each copy, giving
 * new copies this row's key. The lookForOtherTablesToSave flag links these steps: copies carry it
 * as false, so their own Save calls base.Save alone and does not fan out again. LogChanges and
 * AddChangeLog turn column differences into DataChangeLogger entries, which Save passes to
 * DataLog.ProcessLog after the write.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[XmlType("PickupControllerNote")]
	[DebuggerDisplay("Data = {Debug}")]
	public partial class PickupControllerNote : esPickupControllerNote
	{
		/// <summary>
		/// True on a row that callers create, so its Save looks for other groups to copy into. Save
		/// sets it to false on every copy it builds, so the copy's Save calls base.Save only and
		/// the copying does not repeat.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public PickupControllerNote()
		{
		}
		
		/// <summary>
		/// Returns the base debugger view with its root hidden, so the debugger lists the entries
		/// directly under the object.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get	{ return base.Debug; }
		}
		
	
	
		/// <summary>
		/// Returns a new, empty PickupControllerNote for the base class to fill.
		/// </summary>
		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			return new PickupControllerNote();
		}
		
		
		/// <summary>
		/// Copies each column in the current column list into a new T but skips the key. The name
		/// is lowercased before the test, so any casing of IdPickupControllerNote is skipped. The
		/// copy therefore has no key, and Save sets one explicitly afterwards.
		/// </summary>
		public override T Clone<T>()
		{
			T tmp = new T();

			foreach (string columnName in GetCurrentListOfColumns())
			{
				if (columnName.ToLower() != "idpickupcontrollernote")
				{
					object columnValue = GetColumn(columnName);
					tmp.SetColumn(columnName, columnValue);
				}
			}

			return tmp;
		}
		
		/// <summary>
		/// Does the same column copy as Clone&lt;T&gt;, but onto an existing entity. Save uses it
		/// to overwrite a row loaded from another group with this row's current values, and that
		/// row keeps its own key.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string columnName in GetCurrentListOfColumns())
			{
				if (columnName.ToLower() != "idpickupcontrollernote")
				{
					object columnValue = GetColumn(columnName);
					entity.SetColumn(columnName, columnValue);
				}
			}			
		}		

		
		/// <summary>
		/// Saves this row and keeps matching rows in every group listed for this table. The order
		/// matters: copies are prepared before base.Save, change logs are gathered before it, and
		/// copies are saved after it, once a new row's key is known. With an empty group list, only
		/// this row is saved, with logging.
		/// </summary>
		public override void Save()
		{
			// Refresh the connection name at the last minute.
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "PickupControllerNote", "Save");

			// Read before base.Save, because the loop at the end needs to know whether this row
			// was new when it decides to copy the key onto the copies.
			var IsInsert = this.RowState == esDataRowState.Added;
			List<PickupControllerNote> otherInserts = new List<PickupControllerNote>();

			if (lookForOtherTablesToSave)
			{
				var groupsThisTableNeedsToInserTo = SessionData.IfCommonSavetoOtherGroupNumbers("PickupControllerNote", forceDatabaseGroup);

				// Only Modified and Added rows produce copies. Any other state, for example a row
				// marked deleted, adds nothing, so that change reaches this group alone.
				foreach (int group in groupsThisTableNeedsToInserTo)
				{
					if (RowState == esDataRowState.Modified)
					{
						PickupControllerNote other = new PickupControllerNote();
						other.ForceDataBaseGroup(group);
						// For an edited row, the row with the same key is loaded from the other
						// group. If it is found, it is updated in place below.
						if (other.LoadByPrimaryKey(this.IdPickupControllerNote) == false)
						{
							// When the key is missing in the target group, group 0 is skipped and
							// gets no new row; any other group gets an insert.
							if (group == 0) continue;
							// if the item is not in the table, we want to insert...
							other = this.Clone<PickupControllerNote>();
							other.IdPickupControllerNote = IdPickupControllerNote;
							// Turned off so that the insert writes the key set just above, instead
							// of letting the database generate one, which keeps the key equal in
							// both groups.
							other.Meta.Columns.FindByColumnName("IdPickupControllerNote").IsAutoIncrement = false;
							other.ForceDataBaseGroup(group);
							other.RowState = esDataRowState.Added;							
						}
						// The copy must not copy itself onward when saved. Clone(other) then
						// overwrites its non-key columns with this row's current values.
						other.lookForOtherTablesToSave = false;
						this.Clone(other);

						otherInserts.Add(other);
					}
					else if (RowState == esDataRowState.Added)
					{
						// we have to clone before we save this object else this original will also be saved,
						// since save does not just throw the Data into the table.. it decides if its an insert or an update.
						PickupControllerNote other = this.Clone<PickupControllerNote>();
						// This copy has no key yet; the loop at the end gives it this row's key
						// after base.Save.
						other.ForceDataBaseGroup(group);
						other.lookForOtherTablesToSave = false;
						otherInserts.Add(other);
					}
				}
			}
			else
			{
				// A copy made by another row's Save arrives here. It is written with base.Save
				// only, with no change logs, search text or timing.
				base.Save();
				return;
			}
			// Starts the span passed to LogDatabasePerformance. It covers change logging, the
			// write and the log processing, but not the saves of the copies.
			DateTime newInsertStartTimeUtc = DateTime.UtcNow;
			// Logging
			List<LoggingBase> databaseChangeLoggers = new List<LoggingBase>();
			// LogChanges only acts on a Modified row and compares against the original column
			// values, so it runs before base.Save writes the row.
			LogChanges(databaseChangeLoggers);

			// Keywords
			SetSearchText();
										
			// Writes this row. For a new row, the copies below read their key from this object
			// after this call.
			base.Save();

			// Logging
			if (databaseChangeLoggers.Count > 0)
			{
				DataLog.ProcessLog(databaseChangeLoggers);
			}

			DateTime newInsertEndTimeUtc = DateTime.UtcNow;
			// Logged as one row, together with the LastQuery text held by this entity's Query.
			LogDatabasePerformance(newInsertStartTimeUtc, newInsertEndTimeUtc, QueryTypes.Save, 1, ((esDynamicQuerySerializable)Query).es.LastQuery);
			
			foreach (PickupControllerNote note in otherInserts)
			{
				// when saving other tables, copy the ids over..
				if (IsInsert)
				{
					// Only for a new row: its copies were cloned without a key, so they take the
					// key this row holds after base.Save. Auto-increment is switched off so that
					// this key is written as given. Modified copies already carry the key.
					note.IdPickupControllerNote = IdPickupControllerNote;
					note.Meta.Columns.FindByColumnName("IdPickupControllerNote").IsAutoIncrement = false;
				}
				// Each copy has lookForOtherTablesToSave set to false, so this goes straight to
				// its base.Save. An exception here stops the copies that remain, and this row is
				// already written by then.
				note.Save();
			}			
		}
		
		
		/// <summary>
		/// Set the keywords for this database object.
		/// </summary>
		internal void SetSearchText()
		{
			// Only update for New and Modified rowsState.
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
			{
				return;
			}
		}
		
		/// <summary>
		/// Adds one DataChangeLogger for each non-key column whose value differs from its original,
		/// and only for a Modified row; other states add nothing. Each column is compared as text,
		/// the original through Convert.ToString against the str accessor's string. If either side
		/// is null the column is skipped, so a change to or from null leaves no entry. The
		/// collection's Save calls this for each row as well.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (this.RowState == esDataRowState.Modified)
			{
				object orginalValueObject = null;
				string currentValue = null;
				string dataType = String.Empty;
				string dataTypeExtraInfo = String.Empty;
				
				orginalValueObject = this.GetOriginalColumnValue("PickupControllerNoteCreatedIdUser");
				currentValue = str.PickupControllerNoteCreatedIdUser;
				dataType = "System.Int64";
				dataTypeExtraInfo = String.Empty;
				// Example: an original IdClient-style value of 5 and a str value of "7" give "5"
				// != "7", which logs OldValue "5" and NewValue "7". Equal text logs nothing.
				if (orginalValueObject != null && currentValue != null && Convert.ToString(orginalValueObject) != currentValue)
				{
					string orginalValue = Convert.ToString(orginalValueObject);
					bool hiddenDataChange = false;
					string enumName = "";
					
					string lookupRefFormula = "";
					
					string lookupForeignKeyFormula = "";
					
					string extraInfo = "";
					
					string columnName = "PickupControllerNoteCreatedIdUser";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValueObject = this.GetOriginalColumnValue("PickupControllerNoteCreatedDate");
				currentValue = str.PickupControllerNoteCreatedDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = String.Empty;
				if (orginalValueObject != null && currentValue != null && Convert.ToString(orginalValueObject) != currentValue)
				{
					string orginalValue = Convert.ToString(orginalValueObject);
					// For a DateTime column, once a difference is found, both values are logged as
					// tick counts rather than as formatted text. Two times one second apart differ
					// by 10,000,000 ticks.
					if (orginalValueObject is DateTime)
					{
						orginalValue = ((DateTime) orginalValueObject).Ticks.ToString();
						currentValue = this.PickupControllerNoteCreatedDate.Ticks.ToString();
					}
					bool hiddenDataChange = false;
					string enumName = "";
					
					string lookupRefFormula = "";
					
					string lookupForeignKeyFormula = "";
					
					string extraInfo = "";
					
					string columnName = "PickupControllerNoteCreatedDate";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValueObject = this.GetOriginalColumnValue("IdClient");
				currentValue = str.IdClient;
				dataType = "System.Int64";
				dataTypeExtraInfo = String.Empty;
				if (orginalValueObject != null && currentValue != null && Convert.ToString(orginalValueObject) != currentValue)
				{
					string orginalValue = Convert.ToString(orginalValueObject);
					bool hiddenDataChange = false;
					string enumName = "";
					
					string lookupRefFormula = "";
					
					string lookupForeignKeyFormula = "";
					
					string extraInfo = "";
					
					string columnName = "IdClient";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValueObject = this.GetOriginalColumnValue("PickupControllerNoteAssignedToIdUser");
				currentValue = str.PickupControllerNoteAssignedToIdUser;
				dataType = "System.Int64";
				dataTypeExtraInfo = String.Empty;
				if (orginalValueObject != null && currentValue != null && Convert.ToString(orginalValueObject) != currentValue)
				{
					string orginalValue = Convert.ToString(orginalValueObject);
					bool hiddenDataChange = false;
					string enumName = "";
					
					string lookupRefFormula = "";
					
					string lookupForeignKeyFormula = "";
					
					string extraInfo = "";
					
					string columnName = "PickupControllerNoteAssignedToIdUser";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValueObject = this.GetOriginalColumnValue("PickupControllerNoteAssignedToIdVehicle");
				currentValue = str.PickupControllerNoteAssignedToIdVehicle;
				dataType = "System.Int64";
				dataTypeExtraInfo = String.Empty;
				if (orginalValueObject != null && currentValue != null && Convert.ToString(orginalValueObject) != currentValue)
				{
					string orginalValue = Convert.ToString(orginalValueObject);
					bool hiddenDataChange = false;
					string enumName = "";
					
					string lookupRefFormula = "";
					
					string lookupForeignKeyFormula = "";
					
					string extraInfo = "";
					
					string columnName = "PickupControllerNoteAssignedToIdVehicle";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValueObject = this.GetOriginalColumnValue("PickupControllerNoteStartDate");
				currentValue = str.PickupControllerNoteStartDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = String.Empty;
				if (orginalValueObject != null && currentValue != null && Convert.ToString(orginalValueObject) != currentValue)
				{
					string orginalValue = Convert.ToString(orginalValueObject);
					if (orginalValueObject is DateTime)
					{
						orginalValue = ((DateTime) orginalValueObject).Ticks.ToString();
						currentValue = this.PickupControllerNoteStartDate.Ticks.ToString();
					}
					bool hiddenDataChange = false;
					string enumName = "";
					
					string lookupRefFormula = "";
					
					string lookupForeignKeyFormula = "";
					
					string extraInfo = "";
					
					string columnName = "PickupControllerNoteStartDate";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValueObject = this.GetOriginalColumnValue("PickupControllerNoteEndDate");
				currentValue = str.PickupControllerNoteEndDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = String.Empty;
				if (orginalValueObject != null && currentValue != null && Convert.ToString(orginalValueObject) != currentValue)
				{
					string orginalValue = Convert.ToString(orginalValueObject);
					if (orginalValueObject is DateTime)
					{
						orginalValue = ((DateTime) orginalValueObject).Ticks.ToString();
						currentValue = this.PickupControllerNoteEndDate.Ticks.ToString();
					}
					bool hiddenDataChange = false;
					string enumName = "";
					
					string lookupRefFormula = "";
					
					string lookupForeignKeyFormula = "";
					
					string extraInfo = "";
					
					string columnName = "PickupControllerNoteEndDate";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				// String columns are compared exactly as stored, so a change in case or whitespace
				// alone is logged.
				orginalValueObject = this.GetOriginalColumnValue("PickupControllerNoteComment");
				currentValue = str.PickupControllerNoteComment;
				dataType = "System.String";
				dataTypeExtraInfo = String.Empty;
				if (orginalValueObject != null && currentValue != null && Convert.ToString(orginalValueObject) != currentValue)
				{
					string orginalValue = Convert.ToString(orginalValueObject);
					bool hiddenDataChange = false;
					string enumName = "";
					
					string lookupRefFormula = "";
					
					string lookupForeignKeyFormula = "";
					
					string extraInfo = "";
					
					string columnName = "PickupControllerNoteComment";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValueObject = this.GetOriginalColumnValue("PickupControllerNoteTitle");
				currentValue = str.PickupControllerNoteTitle;
				dataType = "System.String";
				dataTypeExtraInfo = String.Empty;
				if (orginalValueObject != null && currentValue != null && Convert.ToString(orginalValueObject) != currentValue)
				{
					string orginalValue = Convert.ToString(orginalValueObject);
					bool hiddenDataChange = false;
					string enumName = "";
					
					string lookupRefFormula = "";
					
					string lookupForeignKeyFormula = "";
					
					string extraInfo = "";
					
					string columnName = "PickupControllerNoteTitle";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValueObject = this.GetOriginalColumnValue("PickupControllerNoteStatus");
				currentValue = str.PickupControllerNoteStatus;
				dataType = "System.Int32";
				dataTypeExtraInfo = String.Empty;
				if (orginalValueObject != null && currentValue != null && Convert.ToString(orginalValueObject) != currentValue)
				{
					string orginalValue = Convert.ToString(orginalValueObject);
					bool hiddenDataChange = false;
					string enumName = "";
					
					string lookupRefFormula = "";
					
					string lookupForeignKeyFormula = "";
					
					string extraInfo = "";
					
					string columnName = "PickupControllerNoteStatus";
					string overrideColumnName = "";
					AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
			}
		}

		/// <summary>
		/// Builds one DataChangeLogger keyed by this row's IdPickupControllerNote under the dataset
		/// name PickupControllerNote, and appends it to the caller's list. Nothing is written until
		/// Save passes that list to DataLog.ProcessLog.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			var changeLog = new DataChangeLogger()
			{
				Id = IdPickupControllerNote,
				DataSetname = "PickupControllerNote",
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
			};

			changeLogsList.Add(changeLog);
		}					
		
		/// <summary>
		/// Deletes by key without loading the row. The new object gets only its key, AcceptChanges
		/// makes it count as an existing row, and MarkAsDeleted turns the save into a delete. It
		/// runs through Save above, whose group loop copies nothing for a deleted row, and
		/// LogChanges adds nothing.
		/// </summary>
		public static void Delete(System.Int64 idPickupControllerNote)
		{
			BusinessObjects.PickupControllerNote tmp = new BusinessObjects.PickupControllerNote();
			tmp.IdPickupControllerNote = idPickupControllerNote;
			tmp.AcceptChanges();
			tmp.MarkAsDeleted();
			tmp.Save();
		}
		
		/// <summary>
		/// Same steps as above, but saves through the Save overload that takes an esSqlAccessType.
		/// </summary>
		public static void Delete(System.Int64 idPickupControllerNote, esSqlAccessType sqlAccessType)
		{
			BusinessObjects.PickupControllerNote tmp = new BusinessObjects.PickupControllerNote();
			tmp.IdPickupControllerNote = idPickupControllerNote;
			tmp.AcceptChanges();
			tmp.MarkAsDeleted();
			tmp.Save(sqlAccessType);
		}

		/// <summary>
		/// Sends one DatabasePerformanceLogger for this table, but only when
		/// DataLog.LogDatabasePerformanceLoggerEnabled is true. Every exception is swallowed, so a
		/// failure while logging never reaches the save that called it. The collection's Save
		/// passes its row count here.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				bool omitLogging = DataLog.LogDatabasePerformanceLoggerEnabled == false;// Omit logging on the database performance save.
				if (omitLogging)
				{
					return;
				}
				
				// The query text goes through IfNullOrEmpty with String.Empty as the fallback
				// before it is logged.
				queryStr = queryStr.IfNullOrEmpty(String.Empty);

				DataLog.ProcessLog(new DatabasePerformanceLogger("PickupControllerNote", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
				// No catch needed.
			}						
		}		

		/// <summary>
		/// Maps a column name to its CLR type name, using the same strings LogChanges records as
		/// dataType. The match is exact and case-sensitive, so "PickupControllerNoteStatus" gives
		/// "System.Int32", while an unknown or differently cased name gives an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch(columnName)
			{
				case "IdPickupControllerNote": return "System.Int64";
				case "PickupControllerNoteCreatedIdUser": return "System.Int64";
				case "PickupControllerNoteCreatedDate": return "System.DateTime";
				case "IdClient": return "System.Int64";
				case "PickupControllerNoteAssignedToIdUser": return "System.Int64";
				case "PickupControllerNoteAssignedToIdVehicle": return "System.Int64";
				case "PickupControllerNoteStartDate": return "System.DateTime";
				case "PickupControllerNoteEndDate": return "System.DateTime";
				case "PickupControllerNoteComment": return "System.String";
				case "PickupControllerNoteTitle": return "System.String";
				case "PickupControllerNoteStatus": return "System.Int32";
			}
			return "";
		}
	}
}
