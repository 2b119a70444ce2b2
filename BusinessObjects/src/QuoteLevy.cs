/*
 * Maps one QuoteLevy row and adds cross-group replication, per-column change logging and save
 * timing to the generated entity. Save first builds one replica for each extra database group the
 * session data returns, then logs and writes this row, then saves the replicas with this row's key
 * and IdQuote. The Clone methods copy only columns whose names do not start with id, so Save fills
 * in both ids on every replica. Save records the auto-increment flag of the key column at entry
 * and restores it in a finally block. The lazy UpToQuoteByIdQuote property ties a related quote
 * into the pre-save step.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;

namespace BusinessObjects;

/// <summary>
/// Encapsulates the 'QuoteLevy' table
/// </summary>

[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
[System.Serializable]
[System.Xml.Serialization.XmlType("QuoteLevy")]
public class QuoteLevy : esQuoteLevy
{
	/// <summary>
	/// Cleared on replicas so their Save writes only the row and skips the replication, logging and
	/// timing steps.
	/// </summary>
	internal bool lookForOtherTablesToSave = true;
	public QuoteLevy()
	{
	}
		
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
	protected override esEntityDebuggerView[] Debug
    {
        get { return base.Debug; }
    }

	#region SpecialFields
	
	public override EntitySpaces.Core.esEntity CreateInstance()
	{
		return new QuoteLevy();
	}
	public override T Clone<T>()
	{
        // Starts from an empty T and fills it only from this entity's current column list.
        T clone = new T();

		var currentListOfColumnSaved = GetCurrentListOfColumns();
		foreach (string columnName in currentListOfColumnSaved)
		{
			// Skips every column whose lower-cased name begins with id, so IdQuoteLevy and IdQuote
			// are both left unset. For example, QuoteLevyValue is copied and IdQuote is not.
			if (!columnName.ToLower().StartsWith("id"))
			{
				var tempValue = GetColumn(columnName);
                clone.SetColumn(columnName, tempValue);
			}
		}

		return clone;
	}

	public void Clone(esEntity entity)
	{

		var currentListOfColumnSaved = GetCurrentListOfColumns();
		foreach (string columnName in currentListOfColumnSaved)
		{
			// Applies the same prefix rule as Clone<T>. On a row loaded from another group, the
			// loaded IdQuoteLevy and IdQuote stay until Save overwrites IdQuote.
			if (!columnName.ToLower().StartsWith("id"))
			{
				var tempValue = GetColumn(columnName);
				entity.SetColumn(columnName, tempValue);
			}
		}
	}
	#endregion

	#region Save
	public override void Save()
	{
		// Replicas resolve this name again in their own Save after ForceDataBaseGroup, so each
		// group gets its own connection.
		es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "QuoteLevy", "Save");

		// Read before the write so the final loop knows whether replicas need the key this save
		// produces.
		var addingNewRecord = RowState == EntitySpaces.Interfaces.esDataRowState.Added;

		List<QuoteLevy> changesTableList = new List<QuoteLevy>();
		// The key column's auto-increment flag at entry, restored in the finally block whatever
		// happens during the saves.
		var idAutoIncrement = Meta.Columns.FindByColumnName("IdQuoteLevy").IsAutoIncrement;

		if (lookForOtherTablesToSave)
		{
			foreach (var groupNumber in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("QuoteLevy", forceDatabaseGroup))
			{
				// For a modified row, the matching row is loaded from the other group by key so it
				// can be updated in place.
				if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
				{
					QuoteLevy newChange = new QuoteLevy();
					newChange.ForceDataBaseGroup(groupNumber);

					// A row missing from another group is inserted there under the same key; in
					// group 0 it is skipped.
					if (!newChange.LoadByPrimaryKey(IdQuoteLevy))
					{
						if (groupNumber == 0) continue;
						// After Clone<T> the replica has no ids, so its key is set explicitly and
						// auto-increment is switched off on its metadata so the insert keeps that
						// key.
						newChange = this.Clone<QuoteLevy>();
                        newChange.IdQuoteLevy = IdQuoteLevy;
						newChange.Meta.Columns.FindByColumnName("IdQuoteLevy").IsAutoIncrement = false;

						newChange.ForceDataBaseGroup(groupNumber);
						// Marked Added so the replica's Save inserts into the group that lacks the
						// row.
						newChange.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
					}

					newChange.lookForOtherTablesToSave = false;
					// Overwrites the loaded non-id columns with this row's current values.
					Clone(newChange);
					changesTableList.Add(newChange);
				}
				else if (RowState == EntitySpaces.Interfaces.esDataRowState.Added)
				{
					// A new row is copied without ids. The key and IdQuote are assigned after this
					// row's save.
					QuoteLevy newChange = this.Clone<QuoteLevy>();
					newChange.ForceDataBaseGroup(groupNumber);
					newChange.lookForOtherTablesToSave = false;
					changesTableList.Add(newChange);
				}
			}
		}
		else
		{
			// Replica path: only the row itself is written.
			base.Save();
			return;
		}


		var startQuery = DateTime.UtcNow;
		// Everything from logging to the last replica runs inside try, so the auto-increment flag
		// is restored even when a write throws.
		try
		{
			List<DataAccess.LoggingBase> changesLogList = new List<DataAccess.LoggingBase>();
			// Builds entries from the state before the write. Only modified rows produce any.
			LogChanges(changesLogList);
			SetSearchText();
			base.Save();
			if (changesLogList.Count > 0)
			{
				// Runs only after a successful write and only when some column changed.
				DataAccess.DataLog.ProcessLog(changesLogList);
			}
			var endQuery = DateTime.UtcNow;
			LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);

			// Replicas are saved in order after this row, so a failure partway leaves the earlier
			// ones written.
			foreach (var change in changesTableList)
			{
				if (addingNewRecord)
				{
					// For a new row the generated key, say 17, goes to each replica with
					// auto-increment off, so every group stores the levy as 17.
					change.IdQuoteLevy = IdQuoteLevy;
					change.Meta.Columns.FindByColumnName("IdQuoteLevy").IsAutoIncrement = false;
				}
				// Needed for every replica because the Clone methods never copy IdQuote.
				change.IdQuote = IdQuote;
				change.Save();
			}
		}
		finally
		{
			Meta.Columns.FindByColumnName("IdQuoteLevy").IsAutoIncrement = idAutoIncrement;
		}
	}

	internal void SetSearchText()
	{
		if (RowState != EntitySpaces.Interfaces.esDataRowState.Added && RowState != EntitySpaces.Interfaces.esDataRowState.Modified)
		{
			return;
		}
	}
	#endregion

	#region LogChanges
	/// <summary>
	/// Returns the CLR type name for a column. The match is case-sensitive, and unknown names
	/// return an empty string.
	/// </summary>
	public string GetColumnType(string columnName)
	{
		switch (columnName)
		{
			case "IdQuoteLevy":
				return "System.Int64";
			case "IdQuote":
				return "System.Int64";
			case "QuoteLevyStatus":
				return "System.Int32";
			case "QuoteLevyTitle":
				return "System.String";
			case "QuoteLevyCreatedIdUser":
				return "System.Int64";
			case "QuoteLevyCreatedDate":
				return "System.DateTime";
			case "QuoteLevyValue":
				return "System.Decimal";
			default:
				return "";
		}
	}

	/// <summary>
	/// Acts only on modified rows. Each non-key column's original value, converted with
	/// Convert.ToString, is compared with its current str text. A column is skipped when either
	/// side is null, so changes to or from null are not logged.
	/// </summary>
	internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
	{
		if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
		{
			object originalValue = null;
            string currentValue = null;
			string dataType = string.Empty;
			string dataTypeExtraInfo = string.Empty;

			originalValue = GetOriginalColumnValue(QuoteLevyMetadata.ColumnNames.IdQuote);
			currentValue = str.IdQuote;
			dataType = "System.Int64";
			dataTypeExtraInfo = string.Empty;
			if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				var originalValueForLog = Convert.ToString(originalValue);
				bool hiddenDataChange = false;

				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string extraForLogging = "";
				string columnNameToUseForLoggingDisplay = "IdQuote";
				string columnNameOverride = "";
				AddChangeLog(originalValueForLog, currentValue, columnNameToUseForLoggingDisplay, columnNameOverride, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraForLogging, changeLogsList, hiddenDataChange);
			}

			originalValue = GetOriginalColumnValue(QuoteLevyMetadata.ColumnNames.QuoteLevyStatus);
			currentValue = str.QuoteLevyStatus;
			dataType = "System.Int32";
			dataTypeExtraInfo = string.Empty;
			if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				var originalValueForLog = Convert.ToString(originalValue);
				bool hiddenDataChange = false;

				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string extraForLogging = "";
				string columnNameToUseForLoggingDisplay = "QuoteLevyStatus";
				string columnNameOverride = "";
				AddChangeLog(originalValueForLog, currentValue, columnNameToUseForLoggingDisplay, columnNameOverride, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraForLogging, changeLogsList, hiddenDataChange);
			}

			originalValue = GetOriginalColumnValue(QuoteLevyMetadata.ColumnNames.QuoteLevyTitle);
			currentValue = str.QuoteLevyTitle;
			dataType = "System.String";
			dataTypeExtraInfo = string.Empty;
			if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				var originalValueForLog = Convert.ToString(originalValue);
				bool hiddenDataChange = false;

				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string extraForLogging = "";
				string columnNameToUseForLoggingDisplay = "QuoteLevyTitle";
				string columnNameOverride = "";
				AddChangeLog(originalValueForLog, currentValue, columnNameToUseForLoggingDisplay, columnNameOverride, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraForLogging, changeLogsList, hiddenDataChange);
			}

			originalValue = GetOriginalColumnValue(QuoteLevyMetadata.ColumnNames.QuoteLevyCreatedIdUser);
			currentValue = str.QuoteLevyCreatedIdUser;
			dataType = "System.Int64";
			dataTypeExtraInfo = string.Empty;
			if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				var originalValueForLog = Convert.ToString(originalValue);
				bool hiddenDataChange = false;

				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string extraForLogging = "";
				string columnNameToUseForLoggingDisplay = "QuoteLevyCreatedIdUser";
				string columnNameOverride = "";
				AddChangeLog(originalValueForLog, currentValue, columnNameToUseForLoggingDisplay, columnNameOverride, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraForLogging, changeLogsList, hiddenDataChange);
			}

			originalValue = GetOriginalColumnValue(QuoteLevyMetadata.ColumnNames.QuoteLevyCreatedDate);
			currentValue = str.QuoteLevyCreatedDate;
			dataType = "System.DateTime";
			dataTypeExtraInfo = string.Empty;
			if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				var originalValueForLog = Convert.ToString(originalValue);
                // Both sides are logged as tick counts so the entry does not depend on the date's
                // text format. The current side is re-read from the typed property.
                if(originalValue is DateTime) {
					DateTime d = (DateTime)originalValue;
					originalValueForLog = d.Ticks.ToString();
					currentValue = QuoteLevyCreatedDate.Ticks.ToString();
				}
				bool hiddenDataChange = false;

				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string extraForLogging = "";
				string columnNameToUseForLoggingDisplay = "QuoteLevyCreatedDate";
				string columnNameOverride = "";
				AddChangeLog(originalValueForLog, currentValue, columnNameToUseForLoggingDisplay, columnNameOverride, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraForLogging, changeLogsList, hiddenDataChange);
			}

			originalValue = GetOriginalColumnValue(QuoteLevyMetadata.ColumnNames.QuoteLevyValue);
			currentValue = str.QuoteLevyValue;
			dataType = "System.Decimal";
			dataTypeExtraInfo = string.Empty;
			if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				var originalValueForLog = Convert.ToString(originalValue);
				bool hiddenDataChange = false;

				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string extraForLogging = "";
				string columnNameToUseForLoggingDisplay = "QuoteLevyValue";
				string columnNameOverride = "";
				AddChangeLog(originalValueForLog, currentValue, columnNameToUseForLoggingDisplay, columnNameOverride, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraForLogging, changeLogsList, hiddenDataChange);
			}
		}
	}

	private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
	{
		// Tags each entry with this row's key and the table name. Entries are only written when
		// the caller passes the list to ProcessLog.
		changeLogsList.Add(new DataAccess.DataChangeLogger { Id = IdQuoteLevy, DataSetname = "QuoteLevy", FieldName = columnName, OldValue = orginalValue, NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange });
    }
	#endregion

	#region LogDatabasePerformance
	/// <summary>
	/// Static so the collection can report batch saves. Every exception is swallowed, so timing
	/// never makes a save fail.
	/// </summary>
	internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
	{
		try
		{
			if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled) return;

			queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);

			DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("QuoteLevy", startQuery, endQuery, queryStr, rowCount, queryType));
		}
		catch
		{
			// ignored error
		}
	}
	#endregion

	#region Delete
	/// <summary>
	/// Deletes by key without reading the row. AcceptChanges lets MarkAsDeleted treat the key-only
	/// entity as an existing row. Deleted rows match neither replication branch in Save.
	/// </summary>
	public static void Delete(Int64 idQuoteLevy)
	{
		var quoteLevy = new QuoteLevy { IdQuoteLevy = idQuoteLevy };
		quoteLevy.AcceptChanges();
		quoteLevy.MarkAsDeleted();
		quoteLevy.Save();
	}

    /// <summary>
    /// Same delete, written through the Save overload that takes an access type.
    /// </summary>
    public static void Delete(Int64 idQuoteLevy, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
    {
        var quoteLevy = new QuoteLevy { IdQuoteLevy = idQuoteLevy };
        quoteLevy.AcceptChanges();
        quoteLevy.MarkAsDeleted();
        quoteLevy.Save(sqlAccessType);
    }
	#endregion
	#region UpToQuoteThroughIdQuote

	[System.Xml.Serialization.XmlIgnore]
	public Quote UpToQuoteByIdQuote
	{
		get
		{
			// Returns null whenever lazy loading is disabled, even if a quote was assigned.
			if (es.IsLazyLoadDisabled) return null;

			// A loaded quote is cached. With no IdQuote nothing is cached, and the lookup repeats
			// on the next read.
			if (this._UpToQuoteByIdQuote == null)
			{
				if (IdQuote.HasValue)
				{
					this._UpToQuoteByIdQuote = new Quote();
					// Both the quote and its query use a connection name built from this row's
					// forced group with the CollLoad operation.
					this._UpToQuoteByIdQuote.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "QuoteLevy", "CollLoad");

					this.SetPreSave("UpToQuoteByIdQuote", this._UpToQuoteByIdQuote);

					this._UpToQuoteByIdQuote.Query.Where(this._UpToQuoteByIdQuote.Query.IdQuote == this.IdQuote);
					this._UpToQuoteByIdQuote.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "QuoteLevy", "CollLoad");
					this._UpToQuoteByIdQuote.Query.Load();
                }
			}

			return this._UpToQuoteByIdQuote;
		}

		set
		{
			// Drops any earlier registration so only the current quote stays tied to this record.
			this.RemovePreSave("UpToQuoteByIdQuote");

			if (value == null)
			{
				// Clearing the property also clears the foreign key.
				this.IdQuote = null;
				this._UpToQuoteByIdQuote = null;
			}
			else
			{
				// The key is copied here and again in ApplyPreSaveKeys, which covers a quote whose
				// IdQuote is assigned only when it is saved.
				this.IdQuote = value.IdQuote;
				this._UpToQuoteByIdQuote = value;
				this.SetPreSave("UpToQuoteByIdQuote", this._UpToQuoteByIdQuote);
			}
		} // set
	}

	protected override void ApplyPreSaveKeys()
	{
		// Deleted rows keep their IdQuote, and rows without a cached or assigned quote are left
		// unchanged.
		if (!this.es.IsDeleted && this._UpToQuoteByIdQuote != null)
		{
			this.IdQuote = this._UpToQuoteByIdQuote.IdQuote;
		}
	}

	#endregion
}
