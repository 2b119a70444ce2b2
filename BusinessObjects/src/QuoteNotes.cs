/*
 * Saves QuoteNotes rows and mirrors each insert or update into every extra database group that
 * SessionData.IfCommonSavetoOtherGroupNumbers returns for this table. Save first builds one copy
 * per extra group. It then writes the row itself and records field-level change logs and a timing
 * entry through DataLog. Only after that does it save the copies, so a key generated by the first
 * insert can be stamped onto them. Each copy has lookForOtherTablesToSave set to false, which
 * turns its Save into a bare base save and stops the mirroring from recursing. LogChanges,
 * SetSearchText and LogDatabasePerformance are internal so QuoteNotesCollection can reuse them
 * when it saves in a batch.
 */
using System;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Collections.Generic;
using DataAccess;

namespace BusinessObjects
{
    /// <summary>
    /// Encapsulates the 'QuoteNotes' table
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlType(TypeName = "QuoteNotes")]
    [System.Diagnostics.DebuggerDisplay("Data = {Debug}")]

    public class QuoteNotes : esQuoteNotes
    {
        public QuoteNotes()
        {
        }

        /// <summary>
        /// True by default for every new instance. Save sets it to false on each mirror copy, so
        /// saving a copy skips mirroring, change logging and performance logging.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

        /// <summary>
        /// RootHidden makes the debugger show the base Debug entries inline instead of under a
        /// Debug node.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]

        protected override esEntityDebuggerView[] Debug => base.Debug;

        public override esEntity CreateInstance()
        {
            return new QuoteNotes();
        }

        /// <summary>
        /// Builds a new T and copies every current column except those whose name starts with "id"
        /// in any case. That skips IdQuoteNotes, IdQuote, IdClient and QuoteNoteCreatedByIdUser is
        /// kept. Callers that need the key must set IdQuoteNotes themselves.
        /// </summary>
        public override T Clone<T>()
        {
            T t = Activator.CreateInstance<T>();
            List<string> currentListOfColumns = GetCurrentListOfColumns();
            foreach (string item in currentListOfColumns)
            {
                // ToLower makes the check case-insensitive. "IdQuote" becomes "idquote" and is
                // skipped, while "QuoteNote" is copied.
                if (!item.ToLower().StartsWith("id"))
                {
                    object column = GetColumn(item);
                    ((esEntity)(object)t).SetColumn(item, column);
                }
            }

            return t;
        }

        /// <summary>
        /// Copies the same non-"id" columns into an existing entity. Save uses this to overwrite a
        /// mirror row loaded from another group, which leaves that row in a changed state so its
        /// save writes the values.
        /// </summary>
        public void Clone(esEntity entity)
        {
            List<string> currentListOfColumns = GetCurrentListOfColumns();
            foreach (string item in currentListOfColumns)
            {
                if (!item.ToLower().StartsWith("id"))
                {
                    object column = GetColumn(item);
                    entity.SetColumn(item, column);
                }
            }
        }

        /// <summary>
        /// Points the connection at the name SessionData gives for this table and the forced group
        /// before anything is saved.
        /// </summary>
        public override void Save()
        {
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "QuoteNotes", "Save");
            // Captured before base.Save, which can move RowState away from Added. The loop further
            // down relies on this value to decide whether copies need the newly generated key.
            bool forceInsert = RowState == esDataRowState.Added;
            List<QuoteNotes> list2 = new List<QuoteNotes>();
            DateTime startQuery;
            List<LoggingBase> list3;
            DateTime endQuery;
            // Mirror copies are only built for Modified and Added rows. For any other state, such
            // as Deleted, list2 stays empty and only this row is saved.
            if (lookForOtherTablesToSave)
            {
                foreach (int item in SessionData.IfCommonSavetoOtherGroupNumbers("QuoteNotes", forceDatabaseGroup))
                {
                    // For an update, the matching row is looked up by primary key in each target
                    // group.
                    if (RowState == esDataRowState.Modified)
                    {
                        QuoteNotes quoteNotes = new QuoteNotes();
                        quoteNotes.ForceDataBaseGroup(item);
                        // If the row is missing in a non-zero group, a fresh copy is made and
                        // marked Added with the same key and auto-increment turned off. The mirror
                        // is then inserted under the existing id instead of getting a new one.
                        // When the group number is 0, the unloaded entity is kept as it is.
                        if (!quoteNotes.LoadByPrimaryKey(IdQuoteNotes) && item != 0)
                        {
                            quoteNotes = Clone<QuoteNotes>();
                            quoteNotes.IdQuoteNotes = IdQuoteNotes;
                            quoteNotes.Meta.Columns.FindByColumnName("IdQuoteNotes").IsAutoIncrement = false;
                            quoteNotes.ForceDataBaseGroup(item);
                            quoteNotes.RowState = esDataRowState.Added;
                        }

                        // Set after the possible re-creation on the line before, since a new Clone
                        // starts with the flag true.
                        quoteNotes.lookForOtherTablesToSave = false;
                        Clone((esEntity)quoteNotes);
                        list2.Add(quoteNotes);
                    }
                    else if (RowState == esDataRowState.Added)
                    {
                        // For an insert, the copy is made now but has no key yet. The key is
                        // assigned after this row's base.Save, further down.
                        QuoteNotes quoteNotes2 = Clone<QuoteNotes>();
                        quoteNotes2.ForceDataBaseGroup(item);
                        quoteNotes2.lookForOtherTablesToSave = false;
                        list2.Add(quoteNotes2);
                    }
                }
            }
            else
            {
                // Path for mirror copies: they are written directly, with no change log, no
                // performance log and no further mirroring.
                base.Save();
                return;
            }

            // Timing covers change logging, the save and log processing together.
            startQuery = DateTime.UtcNow;
            list3 = new List<LoggingBase>();
            // Gathers field changes while the original values are still available, before
            // base.Save accepts them.
            LogChanges(list3);
            SetSearchText();
            base.Save();
            if (list3.Count > 0)
            {
                DataLog.ProcessLog(list3);
            }

            endQuery = DateTime.UtcNow;
            // Logs one row with the SQL text that EntitySpaces last ran for this entity's query.
            LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, ((esDynamicQuerySerializable)(object)Query).es.LastQuery);
            // Mirrors are saved only after the primary save succeeds. If it throws, none of the
            // copies are written.
            foreach (QuoteNotes item2 in list2)
            {
                // After an insert, IdQuoteNotes holds the key the database generated. Copying it
                // with auto-increment off gives every group the same id, for example 1042 in each.
                if (forceInsert)
                {
                    item2.IdQuoteNotes = IdQuoteNotes;
                    item2.Meta.Columns.FindByColumnName("IdQuoteNotes").IsAutoIncrement = false;
                }

                item2.Save();
            }
        }

        internal void SetSearchText()
        {
            if (RowState == esDataRowState.Added || RowState == esDataRowState.Modified)
            {
            }
        }

        #region Column Types

        /// <summary>
        /// Maps a column name to its .NET type name. Matching is exact and case-sensitive, so
        /// "idquote" or an unknown name returns "".
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case "IdQuoteNotes":
                    return "System.Int64";
                case "IdQuote":
                    return "System.Int64";
                case "IdClient":
                    return "System.Int64";
                case "QuoteNoteCreatedByIdUser":
                    return "System.Int64";
                case "QuoteNoteCreatedDateTime":
                    return "System.DateTime";
                case "QuoteNoteStatus":
                    return "System.Int32";
                case "QuoteNote":
                    return "System.String";
                case "QuoteNoteIdTimeZone":
                    return "System.Int64";
                default:
                    return "";
            }
        }

        #endregion

        #region Logging Changes

        /// <summary>
        /// Adds one log entry per changed column, and only for Modified rows. Each column's
        /// original value is compared as a string with its current string form from str. When
        /// either side is null the column is skipped, so changes to or from null are not logged.
        /// For example, IdClient going from 5 to 7 logs OldValue "5" and NewValue "7".
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (RowState != esDataRowState.Modified)
            {
                return;
            }

            object originalColumnValue = base.GetOriginalColumnValue("IdQuote");
            string text = str.IdQuote;
            string text2 = "System.Int64";
            string extraInfo = string.Empty;
            if (originalColumnValue != null && text != null && Convert.ToString(originalColumnValue) != text)
            {
                AddChangeLog(Convert.ToString(originalColumnValue), text, "IdQuote", "", text2, extraInfo, "", "", "", "", changeLogsList, hiddenDataChange: false);
            }

            originalColumnValue = base.GetOriginalColumnValue("IdClient");
            text = str.IdClient;
            text2 = "System.Int64";
            extraInfo = string.Empty;
            if (originalColumnValue != null && text != null && Convert.ToString(originalColumnValue) != text)
            {
                AddChangeLog(Convert.ToString(originalColumnValue), text, "IdClient", "", text2, extraInfo, "", "", "", "", changeLogsList, hiddenDataChange: false);
            }

            originalColumnValue = base.GetOriginalColumnValue("QuoteNoteCreatedByIdUser");
            text = str.QuoteNoteCreatedByIdUser;
            text2 = "System.Int64";
            extraInfo = string.Empty;
            if (originalColumnValue != null && text != null && Convert.ToString(originalColumnValue) != text)
            {
                AddChangeLog(Convert.ToString(originalColumnValue), text, "QuoteNoteCreatedByIdUser", "", text2, extraInfo, "", "", "", "", changeLogsList, hiddenDataChange: false);
            }

            originalColumnValue = base.GetOriginalColumnValue("QuoteNoteCreatedDateTime");
            text = str.QuoteNoteCreatedDateTime;
            text2 = "System.DateTime";
            extraInfo = string.Empty;
            // Date values are compared as strings first, then logged as tick counts. This keeps
            // the stored values exact and independent of culture formatting.
            if (originalColumnValue != null && text != null && Convert.ToString(originalColumnValue) != text)
            {
                string text3 = Convert.ToString(originalColumnValue);
                if (originalColumnValue is DateTime)
                {
                    DateTime dateTime = (DateTime)originalColumnValue;
                    text3 = dateTime.Ticks.ToString();
                    text = QuoteNoteCreatedDateTime.Ticks.ToString();
                }

                AddChangeLog(text3, text, "QuoteNoteCreatedDateTime", "", text2, extraInfo, "", "", "", "", changeLogsList, hiddenDataChange: false);
            }

            originalColumnValue = base.GetOriginalColumnValue("QuoteNoteStatus");
            text = str.QuoteNoteStatus;
            text2 = "System.Int32";
            extraInfo = string.Empty;
            if (originalColumnValue != null && text != null && Convert.ToString(originalColumnValue) != text)
            {
                AddChangeLog(Convert.ToString(originalColumnValue), text, "QuoteNoteStatus", "", text2, extraInfo, "", "", "", "", changeLogsList, hiddenDataChange: false);
            }

            originalColumnValue = base.GetOriginalColumnValue("QuoteNote");
            text = str.QuoteNote;
            text2 = "System.String";
            extraInfo = string.Empty;
            if (originalColumnValue != null && text != null && Convert.ToString(originalColumnValue) != text)
            {
                AddChangeLog(Convert.ToString(originalColumnValue), text, "QuoteNote", "", text2, extraInfo, "", "", "", "", changeLogsList, hiddenDataChange: false);
            }

            originalColumnValue = base.GetOriginalColumnValue("QuoteNoteIdTimeZone");
            text = str.QuoteNoteIdTimeZone;
            text2 = "System.Int64";
            extraInfo = string.Empty;
            if (originalColumnValue != null && text != null && Convert.ToString(originalColumnValue) != text)
            {
                AddChangeLog(Convert.ToString(originalColumnValue), text, "QuoteNoteIdTimeZone", "", text2, extraInfo, "", "", "", "", changeLogsList, hiddenDataChange: false);
            }
        }

        /// <summary>
        /// Wraps one column change into a DataChangeLogger keyed by IdQuoteNotes under the dataset
        /// name "QuoteNotes". The entry is appended to the caller's list, which Save later hands to
        /// DataLog.ProcessLog.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataChangeLogger
            {
                Id = IdQuoteNotes,
                DataSetname = "QuoteNotes",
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

        #endregion

        #region Logging Performance

        /// <summary>
        /// Writes a DatabasePerformanceLogger entry only when DataLog has performance logging
        /// enabled. Any exception is swallowed, so a logging failure can never make a save fail.
        /// The query text is passed through IfNullOrEmpty with an empty-string fallback.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (DataLog.LogDatabasePerformanceLoggerEnabled)
                {
                    queryStr = queryStr.IfNullOrEmpty(string.Empty);
                    DataLog.ProcessLog(new DatabasePerformanceLogger("QuoteNotes", startQuery, endQuery, queryStr, rowCount, queryType));
                }
            }
            catch
            {
            }
        }

        #endregion

        /// <summary>
        /// Deletes by key without loading the row. AcceptChanges marks the key-only entity as
        /// unchanged, so MarkAsDeleted then produces a delete for that key. Because the row is
        /// Deleted, the Save override builds no mirror copies and LogChanges returns at once.
        /// </summary>
        public static void Delete(long idQuoteNotes)
        {
            BusinessObjects.QuoteNotes quoteNotes = new BusinessObjects.QuoteNotes();
            quoteNotes.IdQuoteNotes = idQuoteNotes;
            quoteNotes.AcceptChanges();
            quoteNotes.MarkAsDeleted();
            quoteNotes.Save();
        }

        /// <summary>
        /// Same key-only delete, but it calls the Save overload that takes an access type rather
        /// than the parameterless override above.
        /// </summary>
        public static void Delete(long idQuoteNotes, esSqlAccessType sqlAccessType)
        {
            BusinessObjects.QuoteNotes quoteNotes = new BusinessObjects.QuoteNotes();
            quoteNotes.IdQuoteNotes = idQuoteNotes;
            quoteNotes.AcceptChanges();
            quoteNotes.MarkAsDeleted();
            quoteNotes.Save(sqlAccessType);
        }

    }
}
