/*
 * Maps one row of the QuoteFileLink table and adds cross-group replication, per-column change
 * logging and save timing to the generated base entity. Save first names the connection for the
 * entity's forced database group. Unless the row is itself a replica, it then builds one copy for
 * each extra group the session data returns, logs and writes this row, and saves each copy with
 * the key and IdQuote taken from the saved row. Copies are built by the two Clone methods, which
 * skip the primary key, and carry lookForOtherTablesToSave set to false so their own Save goes
 * straight to the base save. The lazy UpToQuoteByIdQuote property registers the related quote for
 * pre-save, and ApplyPreSaveKeys copies that quote's key back into IdQuote.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;

namespace BusinessObjects;

/// <summary>
/// Encapsulates the 'QuoteFileLink' table
/// </summary>

[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
[System.Serializable]
[System.Xml.Serialization.XmlType("QuoteFileLink")]
public class QuoteFileLink : esQuoteFileLink
{
	/// <summary>
	/// True on entities that callers create. Save sets it to false on the copies it makes for other
	/// database groups, so saving a copy writes only that row, with no further replication, change
	/// logging or timing.
	/// </summary>
	internal bool lookForOtherTablesToSave = true;
	/// <summary>
	/// Used by CreateInstance and by the copies that Save builds for other groups.
	/// </summary>
	public QuoteFileLink()
	{
	}
		
	/// <summary>
	/// Keeps the base debugger view but marks it RootHidden, so the debugger lists its entries
	/// directly instead of under a nested Debug node.
	/// </summary>
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
	protected override esEntityDebuggerView[] Debug
    {
        get { return base.Debug; }
    }

	#region SpecialFields
	
	/// <summary>
	/// Makes the framework's factory return this subclass, which carries the Save and logging
	/// overrides below, rather than the generated base type.
	/// </summary>
	public override EntitySpaces.Core.esEntity CreateInstance()
	{
		return new QuoteFileLink();
	}
	/// <summary>
	/// Copies every column except the primary key IdQuoteFileLink, which is left at its default on
	/// the clone.
	/// </summary>
	public override T Clone<T>()
	{
        T clone = new T();

		// Only columns in this entity's current column list are copied, so a column never set or
		// loaded here stays unset on the clone.
		var currentListOfColumnSaved = GetCurrentListOfColumns();
		foreach (string columnName in currentListOfColumnSaved)
		{
			// The key comparison ignores case, so a column listed under any casing of
			// IdQuoteFileLink is skipped. Every other listed column, including IdQuote, is copied.
			if (!string.Equals(columnName, "IdQuoteFileLink", StringComparison.OrdinalIgnoreCase))
			{
				var tempValue = GetColumn(columnName);
                clone.SetColumn(columnName, tempValue);
			}
		}

		return clone;
	}

	/// <summary>
	/// Pushes this record's column values other than the primary key onto an existing entity,
	/// overwriting what it loaded; IdQuoteFileLink is left as it was.
	/// </summary>
	public void Clone(esEntity entity)
	{

		// Unlike Clone<T>, this writes into an entity that may already hold a row loaded from
		// another group. Columns outside this entity's list keep their loaded values.
		var currentListOfColumnSaved = GetCurrentListOfColumns();
		foreach (string columnName in currentListOfColumnSaved)
		{
			if (!string.Equals(columnName, "IdQuoteFileLink", StringComparison.OrdinalIgnoreCase))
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
		// Each replica runs this line again in its own Save after ForceDataBaseGroup, so the
		// connection name is resolved separately for every group.
		es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "QuoteFileLink", "Save");

		// Read before base.Save so the final loop still knows whether this row was new. Only a new
		// row's replicas need the key that this save produces.
		var addingNewRecord = RowState == EntitySpaces.Interfaces.esDataRowState.Added;

		// Replicas to save after this row. The list stays empty when no other groups are returned
		// or when the row is neither modified nor added, for example a deleted row.
		List<QuoteFileLink> changesTableList = new List<QuoteFileLink>();

		if (lookForOtherTablesToSave)
		{
			// Each returned group number yields at most one replica.
			foreach (var groupNumber in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("QuoteFileLink", forceDatabaseGroup))
			{
				// A modified row must update the matching row in the other group, so that row is
				// first loaded by this row's key.
				if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
				{
					QuoteFileLink newChange = new QuoteFileLink();
					newChange.ForceDataBaseGroup(groupNumber);

					// When the row is missing from another group it is inserted there with the
					// same key; group 0 is skipped.
					if (!newChange.LoadByPrimaryKey(IdQuoteFileLink))
					{
						if (groupNumber == 0) continue;
						// The replica starts from this row's values and receives the same key
						// explicitly. Auto-increment is switched off on its metadata so the insert
						// writes that key instead of having the other database generate a new one.
						newChange = this.Clone<QuoteFileLink>();
                        newChange.IdQuoteFileLink = IdQuoteFileLink;
						newChange.Meta.Columns.FindByColumnName("IdQuoteFileLink").IsAutoIncrement = false;

						newChange.ForceDataBaseGroup(groupNumber);
						// Marked Added so the replica's Save inserts the row rather than updating
						// a row that does not exist in that group.
						newChange.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
					}

					// Sends the replica's Save into the base-only branch below instead of fanning
					// out to other groups again.
					newChange.lookForOtherTablesToSave = false;
					// Copies this row's current non-key values onto the replica, overwriting
					// whatever was loaded from the other group.
					Clone(newChange);
					changesTableList.Add(newChange);
				}
				else if (RowState == EntitySpaces.Interfaces.esDataRowState.Added)
				{
					// A new row is copied without its key, because the key is only known once this
					// row has been saved. The final loop fills it in.
					QuoteFileLink newChange = this.Clone<QuoteFileLink>();
					newChange.ForceDataBaseGroup(groupNumber);
					newChange.lookForOtherTablesToSave = false;
					changesTableList.Add(newChange);
				}
			}
		}
		else
		{
			// Replica path: only the row itself is written, with no change logging, search text or
			// performance timing.
			base.Save();
			return;
		}


		// The timing covers change logging, the write and log processing, but not the replica
		// saves that follow.
		var startQuery = DateTime.UtcNow;
		List<DataAccess.LoggingBase> changesLogList = new List<DataAccess.LoggingBase>();
		// Entries are built from the state before the write. LogChanges adds nothing for added or
		// deleted rows.
		LogChanges(changesLogList);
		SetSearchText();
		base.Save();
		// The change log is processed only when at least one column changed and only after the
		// write succeeds, since an exception from base.Save skips it.
		if (changesLogList.Count > 0)
		{
			DataAccess.DataLog.ProcessLog(changesLogList);
		}
		var endQuery = DateTime.UtcNow;
		// Reports one row and the last query text of this entity's Query.
		LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);

		// Replicas are saved one at a time after this row. If one fails, this row and any earlier
		// replicas are already written.
		foreach (var change in changesTableList)
		{
			// For a new row the key is now known. For example, if base.Save gave this row
			// IdQuoteFileLink 42, each replica is inserted as 42 with auto-increment off.
			if (addingNewRecord)
			{
				change.IdQuoteFileLink = IdQuoteFileLink;
				change.Meta.Columns.FindByColumnName("IdQuoteFileLink").IsAutoIncrement = false;
			}
			// ApplyPreSaveKeys may have set IdQuote from a quote saved with this record.
			change.IdQuote = IdQuote;
			change.Save();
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
	/// Maps a column name to its CLR type name. The match is case-sensitive, and any unlisted name,
	/// including one with different casing, returns an empty string.
	/// </summary>
	public string GetColumnType(string columnName)
	{
		switch (columnName)
		{
			case "IdQuoteFileLink":
				return "System.Int64";
			case "IdQuote":
				return "System.Int64";
			case "IdFileLocation":
				return "System.Int64";
			case "QuoteFileLinkTitle":
				return "System.String";
			case "QuoteFileLinkNotes":
				return "System.String";
			case "QuoteFileLinkCreatedDate":
				return "System.DateTime";
			case "QuoteFileLinkCreatedIdUser":
				return "System.Int64";
			case "QuoteFileLinkStatus":
				return "System.Int32";
			default:
				return "";
		}
	}

	/// <summary>
	/// Acts only on rows in the Modified state. For each non-key column, the original value
	/// converted with Convert.ToString is compared with the current text from the str accessor, and
	/// an entry is added when they differ. A column whose original or current text is null is
	/// skipped, so changing a value to or from null adds no entry.
	/// </summary>
	internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
	{
		if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
		{
			object originalValue = null;
            string currentValue = null;
			string dataType = string.Empty;
			string dataTypeExtraInfo = string.Empty;

			// IdQuote is compared like any other column, so moving the link to another quote is
			// logged.
			originalValue = GetOriginalColumnValue(QuoteFileLinkMetadata.ColumnNames.IdQuote);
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

			originalValue = GetOriginalColumnValue(QuoteFileLinkMetadata.ColumnNames.IdFileLocation);
			currentValue = str.IdFileLocation;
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
				string columnNameToUseForLoggingDisplay = "IdFileLocation";
				string columnNameOverride = "";
				AddChangeLog(originalValueForLog, currentValue, columnNameToUseForLoggingDisplay, columnNameOverride, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraForLogging, changeLogsList, hiddenDataChange);
			}

			originalValue = GetOriginalColumnValue(QuoteFileLinkMetadata.ColumnNames.QuoteFileLinkTitle);
			currentValue = str.QuoteFileLinkTitle;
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
				string columnNameToUseForLoggingDisplay = "QuoteFileLinkTitle";
				string columnNameOverride = "";
				AddChangeLog(originalValueForLog, currentValue, columnNameToUseForLoggingDisplay, columnNameOverride, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraForLogging, changeLogsList, hiddenDataChange);
			}

			originalValue = GetOriginalColumnValue(QuoteFileLinkMetadata.ColumnNames.QuoteFileLinkNotes);
			currentValue = str.QuoteFileLinkNotes;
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
				string columnNameToUseForLoggingDisplay = "QuoteFileLinkNotes";
				string columnNameOverride = "";
				AddChangeLog(originalValueForLog, currentValue, columnNameToUseForLoggingDisplay, columnNameOverride, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraForLogging, changeLogsList, hiddenDataChange);
			}

			originalValue = GetOriginalColumnValue(QuoteFileLinkMetadata.ColumnNames.QuoteFileLinkCreatedDate);
			currentValue = str.QuoteFileLinkCreatedDate;
			dataType = "System.DateTime";
			dataTypeExtraInfo = string.Empty;
			if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				var originalValueForLog = Convert.ToString(originalValue);
                // Both sides are logged as tick counts so the entry does not depend on the date's
                // text format. The current value is re-read from the typed property because its
                // str form was only used for the comparison above.
                if(originalValue is DateTime) {
					DateTime d = (DateTime)originalValue;
					originalValueForLog = d.Ticks.ToString();
					currentValue = QuoteFileLinkCreatedDate.Ticks.ToString();
				}
				bool hiddenDataChange = false;

				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string extraForLogging = "";
				string columnNameToUseForLoggingDisplay = "QuoteFileLinkCreatedDate";
				string columnNameOverride = "";
				AddChangeLog(originalValueForLog, currentValue, columnNameToUseForLoggingDisplay, columnNameOverride, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraForLogging, changeLogsList, hiddenDataChange);
			}

			originalValue = GetOriginalColumnValue(QuoteFileLinkMetadata.ColumnNames.QuoteFileLinkCreatedIdUser);
			currentValue = str.QuoteFileLinkCreatedIdUser;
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
				string columnNameToUseForLoggingDisplay = "QuoteFileLinkCreatedIdUser";
				string columnNameOverride = "";
				AddChangeLog(originalValueForLog, currentValue, columnNameToUseForLoggingDisplay, columnNameOverride, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraForLogging, changeLogsList, hiddenDataChange);
			}

			originalValue = GetOriginalColumnValue(QuoteFileLinkMetadata.ColumnNames.QuoteFileLinkStatus);
			currentValue = str.QuoteFileLinkStatus;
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
				string columnNameToUseForLoggingDisplay = "QuoteFileLinkStatus";
				string columnNameOverride = "";
				AddChangeLog(originalValueForLog, currentValue, columnNameToUseForLoggingDisplay, columnNameOverride, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraForLogging, changeLogsList, hiddenDataChange);
			}
		}
	}

	/// <summary>
	/// Wraps the values in a DataChangeLogger tagged with this row's key and the table name, and
	/// appends it to the caller's list. Nothing is written until the caller passes that list to
	/// ProcessLog.
	/// </summary>
	private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
	{
		changeLogsList.Add(new DataAccess.DataChangeLogger { Id = IdQuoteFileLink, DataSetname = "QuoteFileLink", FieldName = columnName, OldValue = orginalValue, NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange });
    }
	#endregion

	#region LogDatabasePerformance
	/// <summary>
	/// Static so the collection can report a batch save under the same table name. Every exception
	/// is swallowed, so timing can never make a save fail.
	/// </summary>
	internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
	{
		try
		{
			if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled) return;

			queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);

			DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("QuoteFileLink", startQuery, endQuery, queryStr, rowCount, queryType));
		}
		catch
		{
			// ignored error
		}
	}
	#endregion

	#region Delete
	/// <summary>
	/// Deletes by key without reading the row. AcceptChanges makes the key-only entity count as an
	/// existing unchanged row so MarkAsDeleted can flag it, and the overridden Save then writes the
	/// delete. A deleted row matches neither replication branch, so Save builds no replicas for it.
	/// </summary>
	public static void Delete(Int64 idQuoteFileLink)
	{
		var quoteFileLink = new QuoteFileLink { IdQuoteFileLink = idQuoteFileLink };
		quoteFileLink.AcceptChanges();
		quoteFileLink.MarkAsDeleted();
		quoteFileLink.Save();
	}

    /// <summary>
    /// Same key-only delete, but written through the Save overload that takes an access type
    /// instead of the parameterless override above.
    /// </summary>
    public static void Delete(Int64 idQuoteFileLink, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
    {
        var quoteFileLink = new QuoteFileLink { IdQuoteFileLink = idQuoteFileLink };
        quoteFileLink.AcceptChanges();
        quoteFileLink.MarkAsDeleted();
        quoteFileLink.Save(sqlAccessType);
    }
	#endregion
	#region UpToQuoteThroughIdQuote

	[System.Xml.Serialization.XmlIgnore]
	public Quote UpToQuoteByIdQuote
	{
		get
		{
			// Returns null without querying whenever lazy loading is disabled, even if a quote was
			// assigned through the setter.
			if (es.IsLazyLoadDisabled) return null;

			// The loaded quote is cached. When IdQuote has no value nothing is cached, so the
			// lookup runs again on the next read.
			if (this._UpToQuoteByIdQuote == null)
			{
				if (IdQuote.HasValue)
				{
					this._UpToQuoteByIdQuote = new Quote();
					// Both the quote entity and its query get a connection name built from this
					// row's forced group with the CollLoad operation.
					this._UpToQuoteByIdQuote.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "QuoteFileLink", "CollLoad");

					// Registered under the property name as a pre-save entity, the same
					// registration the setter makes.
					this.SetPreSave("UpToQuoteByIdQuote", this._UpToQuoteByIdQuote);

					this._UpToQuoteByIdQuote.Query.Where(this._UpToQuoteByIdQuote.Query.IdQuote == this.IdQuote);
					this._UpToQuoteByIdQuote.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "QuoteFileLink", "CollLoad");
					this._UpToQuoteByIdQuote.Query.Load();
                }
			}

			return this._UpToQuoteByIdQuote;
		}

		set
		{
			// Any earlier registration is dropped first, so only the current quote stays tied to
			// this record.
			this.RemovePreSave("UpToQuoteByIdQuote");

			if (value == null)
			{
				// Clearing the property also clears the foreign key.
				this.IdQuote = null;
				this._UpToQuoteByIdQuote = null;
			}
			else
			{
				// The key is copied now and again in ApplyPreSaveKeys, which covers a quote whose
				// IdQuote is only assigned when that quote is saved.
				this.IdQuote = value.IdQuote;
				this._UpToQuoteByIdQuote = value;
				this.SetPreSave("UpToQuoteByIdQuote", this._UpToQuoteByIdQuote);
			}
		} // set
	}

	/// <summary>
	/// Deleted rows keep their IdQuote, and a row with no cached or assigned quote is left
	/// unchanged.
	/// </summary>
	protected override void ApplyPreSaveKeys()
	{
		if (!this.es.IsDeleted && this._UpToQuoteByIdQuote != null)
		{
			this.IdQuote = this._UpToQuoteByIdQuote.IdQuote;
		}
	}

	#endregion
}
