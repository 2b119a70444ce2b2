/*
 * Entity for one CardfileNotes row whose Save also writes the row to each other database group
 * that the session's common-save settings name for this table. Save builds copies for those
 * groups, then saves this row with change logging and timing, then saves each copy. The copies
 * have lookForOtherTablesToSave set to false, so their own Save goes straight to the base save. A
 * modified row logs each changed non-key column, and timing is reported when performance logging
 * is on. The static Delete helpers remove a row by key alone.
 */
namespace BusinessObjects {
    using System;
    using System.Data.Common;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Collections.Generic;
    using EntitySpaces.Core;
    using EntitySpaces.Interfaces;
    using EntitySpaces.DynamicQuery;
    using System.Xml.Serialization;

	[Serializable]
	[XmlType("CardfileNotes")]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	public class CardfileNotes : esCardfileNotes
	{
		/// <summary>
		/// When false, Save only calls the base save, with no copying, change logging or timing.
		/// Save sets this to false on its copies so that saving them goes no further.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public CardfileNotes()
		{
		}

		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

		public override esEntity CreateInstance()
		{
			return new CardfileNotes();
		}

		/// <summary>
		/// Copies each column whose lower-cased name does not start with "id". The key
		/// IdCardfileNotes is left out, while CardfileNoteIdUser and CardfileNoteIdTimeZone are
		/// copied. The caller sets the new entity's key where needed.
		/// </summary>
		public override T Clone<T>()
		{
			var objNew = new T();

			foreach (string columnName in this.GetCurrentListOfColumns())
				if (!columnName.ToLower().StartsWith("id"))
				{
					object obj = GetColumn(columnName);
					objNew.SetColumn(columnName, obj);
				}
			return objNew;
		}

		/// <summary>
		/// Writes the same set of columns onto an existing entity, so the entity's key and any
		/// other id-prefixed column stay untouched.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string columnName in this.GetCurrentListOfColumns())
				if (!columnName.ToLower().StartsWith("id"))
				{
					object obj = GetColumn(columnName);
					entity.SetColumn(columnName, obj);
				}
		}

		/// <summary>
		/// The copies are prepared while this row still has its pre-save state, this row is saved
		/// next, and the copies are saved last, so an added row's key is known before the copies
		/// receive it.
		/// </summary>
		public override void Save()
		{
			// Sends this save to the connection chosen for the forced database group, this table
			// and the Save operation.
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CardfileNotes", "Save");

			// Kept because the final loop needs to know whether this row was new, and that loop
			// runs only after base.Save.
			bool rowStateAdded = this.RowState == esDataRowState.Added;

			List<CardfileNotes> otherCardfileNotes = new List<CardfileNotes>();  // in case we save to other tables as well

			if (lookForOtherTablesToSave)   // flag just in case save is called from other group
			{
				// Look through table to see if there are any run-time settings for CommonSave which allow saving the same data under different databaseGroup
				foreach (int saveDBGroup in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("CardfileNotes", forceDatabaseGroup))
				{
					// Only modified and added rows produce copies; a row in any other state, a
					// deleted one included, is saved here alone.
					if (this.RowState == esDataRowState.Modified)
					{
						// We only do updates on the correct data group
						CardfileNotes cc = new CardfileNotes();
						// The lookup runs against the other group, so a row that is found is that
						// group's own row with the same key.
						cc.ForceDataBaseGroup(saveDBGroup);
						// When the key is missing in group 0 this condition is false, so the empty
						// entity from the lookup is kept; it still receives this row's non-key
						// values below and is saved with the other copies.
						if (!cc.LoadByPrimaryKey(this.IdCardfileNotes) && saveDBGroup != 0)
						{
							// It's not already there so we will add it.
							// We do not do this when saveDBGroup = 0 or database group itself (forceDatabaseGroup) because the table will always be there
							cc = this.Clone<CardfileNotes>();
							// The copy keeps this row's key, and auto-increment is switched off
							// for that column so the given key is written instead of a generated
							// one.
							cc.IdCardfileNotes = this.IdCardfileNotes;
							cc.Meta.Columns.FindByColumnName("IdCardfileNotes").IsAutoIncrement = false;
							// Set again because Clone returned a fresh entity, which lacks the
							// group set on the earlier instance.
							cc.ForceDataBaseGroup(saveDBGroup);
							// Marked Added so that its save inserts the row instead of updating a
							// missing one.
							cc.RowState = esDataRowState.Added;
						}
						cc.lookForOtherTablesToSave = false;
						// Brings the loaded or new copy up to date with this row's non-key values.
						this.Clone(cc);
						otherCardfileNotes.Add(cc);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// A new row's key is not copied here; it is filled in after this row has
						// been saved.
						CardfileNotes cc = this.Clone<CardfileNotes>();
						cc.ForceDataBaseGroup(saveDBGroup);
						cc.lookForOtherTablesToSave = false;
						otherCardfileNotes.Add(cc);
					}
				}
			}
			else
			{
				//We are called from common save to the other group and returning fastest way.
				base.Save();
				return;
			}

			// The timing covers change logging, the save itself and processing of the logs.
			DateTime startQuery = DateTime.UtcNow;
			List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
			// Collected before base.Save, so the comparison uses the values and row state as they
			// were before saving.
			this.LogChanges(changeLogsList);
			this.SetSearchText();
			base.Save();
			//if update process all active log changes.
			if (changeLogsList.Count > 0)
				DataAccess.DataLog.ProcessLog(changeLogsList);

			DateTime endQuery = DateTime.UtcNow;
			// Reports one row, with the last query text of this entity's Query object.
			LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, 1, Query.es.LastQuery);

			// Code for CommonSave to databaseGroups of other groups
			foreach (CardfileNotes cc in otherCardfileNotes)
			{
				// Example: if this row was added and now holds key 42, each copy gets key 42 with
				// auto-increment off, so every group stores the note under the same key.
				if (rowStateAdded)
				{
					cc.IdCardfileNotes = this.IdCardfileNotes;
					cc.Meta.Columns.FindByColumnName("IdCardfileNotes").IsAutoIncrement = false;
				}
				// Each copy has lookForOtherTablesToSave set to false, so this call only does the
				// base save for its group.
				cc.Save();
			}
		}

		/// <summary>
		/// Called just before each logged save, both here and in the collection; only added or
		/// modified rows enter its branch.
		/// </summary>
		internal void SetSearchText()
		{
			if (this.RowState == esDataRowState.Added || this.RowState == esDataRowState.Modified)
			{
			}
		}

		/// <summary>
		/// Maps a column name to its .NET type name. Matching is exact and case-sensitive, and an
		/// unknown name returns an empty string. Example: "CardfileNoteDate" gives
		/// "System.DateTime".
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdCardfileNotes": return "System.Int64";
				case "CardfileId": return "System.Int64";
				case "CardfileEntityType": return "System.Int32";
				case "CardfileNoteDate": return "System.DateTime";
				case "CardfileNoteIdUser": return "System.Int64";
				case "CardfileNoteStatus": return "System.Int32";
				case "CardfileNoteType": return "System.Int32";
				case "CardfileNoteComment": return "System.String";
				case "CardfileNoteTag": return "System.String";
				case "CardfileNoteIdTimeZone": return "System.Int64";
				default: return "";
			}
		}

		/// <summary>
		/// For a modified row, adds one entry to changeLogsList for each non-key column whose
		/// original value, turned into a string, differs from the current string form read through
		/// str; other row states add nothing. Both sides must be non-null, so a change from or to
		/// null is not logged. Example: note type changed from 1 to 3 gives OldValue "1", NewValue
		/// "3" and DataType "System.Int32".
		/// </summary>
		internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
		{
			if (this.RowState == esDataRowState.Modified)
			{
				object original = null;
				string current = null;
				string type = string.Empty;
				string typeInfo = string.Empty;
				original = this.GetOriginalColumnValue(CardfileNotesMetadata.ColumnNames.CardfileId);
				current = this.str.CardfileId;
				type = "System.Int64";
				typeInfo = string.Empty;
				if (original != null && current != null && System.Convert.ToString(original) != current)
				{
					string orginalValue = System.Convert.ToString(original);
					bool hiddenDataChange = false;
					string overrideColumnName = string.Empty;
					string enumName = String.Empty;
					string lookupRefFormula = String.Empty;
					string lookupForeignKeyFormula = string.Empty;
					string extraInfo = string.Empty;

					string columnName = CardfileNotesMetadata.ColumnNames.CardfileId;

					AddChangeLog(orginalValue, current, columnName, overrideColumnName, type, typeInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				original = this.GetOriginalColumnValue(CardfileNotesMetadata.ColumnNames.CardfileEntityType);
				current = this.str.CardfileEntityType;
				type = "System.Int32";
				typeInfo = string.Empty;
				if (original != null && current != null && System.Convert.ToString(original) != current)
				{
					string orginalValue = System.Convert.ToString(original);
					bool hiddenDataChange = false;
					string overrideColumnName = string.Empty;
					string enumName = String.Empty;
					string lookupRefFormula = String.Empty;
					string lookupForeignKeyFormula = string.Empty;
					string extraInfo = string.Empty;

					string columnName = CardfileNotesMetadata.ColumnNames.CardfileEntityType;

					AddChangeLog(orginalValue, current, columnName, overrideColumnName, type, typeInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				original = this.GetOriginalColumnValue(CardfileNotesMetadata.ColumnNames.CardfileNoteDate);
				current = this.str.CardfileNoteDate;
				type = "System.DateTime";
				typeInfo = string.Empty;
				if (original != null && current != null && System.Convert.ToString(original) != current)
				{
					string orginalValue = System.Convert.ToString(original);
					// Once the string forms differ, a date change is stored as tick counts for
					// both the old and the new value instead of as formatted text.
					if (original is DateTime)
					{
						DateTime dateValue = (DateTime)original;
						orginalValue = dateValue.Ticks.ToString();
						current = this.CardfileNoteDate.Ticks.ToString(); ;
					}

					bool hiddenDataChange = false;
					string overrideColumnName = string.Empty;
					string enumName = String.Empty;
					string lookupRefFormula = String.Empty;
					string lookupForeignKeyFormula = string.Empty;
					string extraInfo = string.Empty;

					string columnName = CardfileNotesMetadata.ColumnNames.CardfileNoteDate;

					AddChangeLog(orginalValue, current, columnName, overrideColumnName, type, typeInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				original = this.GetOriginalColumnValue(CardfileNotesMetadata.ColumnNames.CardfileNoteIdUser);
				current = this.str.CardfileNoteIdUser;
				type = "System.Int64";
				typeInfo = string.Empty;
				if (original != null && current != null && System.Convert.ToString(original) != current)
				{
					string orginalValue = System.Convert.ToString(original);
					bool hiddenDataChange = false;
					string overrideColumnName = string.Empty;
					string enumName = String.Empty;
					string lookupRefFormula = String.Empty;
					string lookupForeignKeyFormula = string.Empty;
					string extraInfo = string.Empty;

					string columnName = CardfileNotesMetadata.ColumnNames.CardfileNoteIdUser;

					AddChangeLog(orginalValue, current, columnName, overrideColumnName, type, typeInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				original = this.GetOriginalColumnValue(CardfileNotesMetadata.ColumnNames.CardfileNoteStatus);
				current = this.str.CardfileNoteStatus;
				type = "System.Int32";
				typeInfo = string.Empty;
				if (original != null && current != null && System.Convert.ToString(original) != current)
				{
					string orginalValue = System.Convert.ToString(original);
					bool hiddenDataChange = false;
					string overrideColumnName = string.Empty;
					string enumName = String.Empty;
					string lookupRefFormula = String.Empty;
					string lookupForeignKeyFormula = string.Empty;
					string extraInfo = string.Empty;

					string columnName = CardfileNotesMetadata.ColumnNames.CardfileNoteStatus;

					AddChangeLog(orginalValue, current, columnName, overrideColumnName, type, typeInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				original = this.GetOriginalColumnValue(CardfileNotesMetadata.ColumnNames.CardfileNoteType);
				current = this.str.CardfileNoteType;
				type = "System.Int32";
				typeInfo = string.Empty;
				if (original != null && current != null && System.Convert.ToString(original) != current)
				{
					string orginalValue = System.Convert.ToString(original);
					bool hiddenDataChange = false;
					string overrideColumnName = string.Empty;
					string enumName = String.Empty;
					string lookupRefFormula = String.Empty;
					string lookupForeignKeyFormula = string.Empty;
					string extraInfo = string.Empty;

					string columnName = CardfileNotesMetadata.ColumnNames.CardfileNoteType;

					AddChangeLog(orginalValue, current, columnName, overrideColumnName, type, typeInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				original = this.GetOriginalColumnValue(CardfileNotesMetadata.ColumnNames.CardfileNoteComment);
				current = this.str.CardfileNoteComment;
				type = "System.String";
				typeInfo = string.Empty;
				if (original != null && current != null && System.Convert.ToString(original) != current)
				{
					string orginalValue = System.Convert.ToString(original);
					bool hiddenDataChange = false;
					string overrideColumnName = string.Empty;
					string enumName = String.Empty;
					string lookupRefFormula = String.Empty;
					string lookupForeignKeyFormula = string.Empty;
					string extraInfo = string.Empty;

					string columnName = CardfileNotesMetadata.ColumnNames.CardfileNoteComment;

					AddChangeLog(orginalValue, current, columnName, overrideColumnName, type, typeInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				original = this.GetOriginalColumnValue(CardfileNotesMetadata.ColumnNames.CardfileNoteTag);
				current = this.str.CardfileNoteTag;
				type = "System.String";
				typeInfo = string.Empty;
				if (original != null && current != null && System.Convert.ToString(original) != current)
				{
					string orginalValue = System.Convert.ToString(original);
					bool hiddenDataChange = false;
					string overrideColumnName = string.Empty;
					string enumName = String.Empty;
					string lookupRefFormula = String.Empty;
					string lookupForeignKeyFormula = string.Empty;
					string extraInfo = string.Empty;

					string columnName = CardfileNotesMetadata.ColumnNames.CardfileNoteTag;

					AddChangeLog(orginalValue, current, columnName, overrideColumnName, type, typeInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				original = this.GetOriginalColumnValue(CardfileNotesMetadata.ColumnNames.CardfileNoteIdTimeZone);
				current = this.str.CardfileNoteIdTimeZone;
				type = "System.Int64";
				typeInfo = string.Empty;
				if (original != null && current != null && System.Convert.ToString(original) != current)
				{
					string orginalValue = System.Convert.ToString(original);
					bool hiddenDataChange = false;
					string overrideColumnName = string.Empty;
					string enumName = String.Empty;
					string lookupRefFormula = String.Empty;
					string lookupForeignKeyFormula = string.Empty;
					string extraInfo = string.Empty;

					string columnName = CardfileNotesMetadata.ColumnNames.CardfileNoteIdTimeZone;

					AddChangeLog(orginalValue, current, columnName, overrideColumnName, type, typeInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
			}
		}

		/// <summary>
		/// Builds one change entry keyed by this row's id and the table name; the display, enum and
		/// lookup fields are filled from the arguments as given.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(new DataAccess.DataChangeLogger
			{
				Id = this.IdCardfileNotes,
				DataSetname = "CardfileNotes",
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
		/// Also used by the collection's Save. It does nothing when performance logging is off, and
		/// it swallows any exception so that a logging failure cannot fail the save that called it.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, Int32 rowCount, string queryStr)
		{
			try
			{
				if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
					return;
				// Normalises the query text through IfNullOrEmpty, with an empty-string fallback,
				// before logging it.
				queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, String.Empty);

				DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("CardfileNotes", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
				//should not fail just because able to save log
			}
		}
		
		/// <summary>
		/// Deletes by key without loading the row first; the key is the only column set on the
		/// entity.
		/// </summary>
		public static void Delete(System.Int64 idCardfileNotes)
		{
			CardfileNotes entity = new CardfileNotes();
			entity.IdCardfileNotes = idCardfileNotes;
			// Accepting changes first makes the key-only entity count as an existing, unchanged
			// row, so MarkAsDeleted marks it for deletion instead of dropping a new row.
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			// Goes through the Save override with a Deleted row, so no copies are made for other
			// groups and no change entries are logged.
			entity.Save();
		}
		
		/// <summary>
		/// Same as the overload above, but it saves through the base Save overload that takes an
		/// access type, which this class does not override.
		/// </summary>
		public static void Delete(System.Int64 idCardfileNotes, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			CardfileNotes entity = new CardfileNotes();
			entity.IdCardfileNotes = idCardfileNotes;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		
	}

}
