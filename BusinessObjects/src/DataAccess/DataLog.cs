/*
 * Turns data-change log entries into audit records and saves them off the calling thread.
 * ProcessLog reads the current user through SessionData and hands it, with the entries, to a
 * ThreadProcessLogSave running on a new thread. That worker's Start builds DataChange rows for
 * changed values and StatusChanges rows for fields ending in "Status", then saves both
 * collections. Each DataChange row points at a DataChangeFields entry found or created by
 * GetIdDataChangeField. That method keeps a static, process-wide cache of ids keyed by table,
 * field and data type, and writes the display metadata to the database on the first lookup of each
 * key.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using BusinessObjects;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace DataAccess
{
    public class DataLog
    {
        public DataLog()
        {
            LogDatabasePerformanceLoggerEnabled = false;
        }

        public static bool LogDatabasePerformanceLoggerEnabled { get; set; }

        public static void ProcessLog(List<LoggingBase> logs)
        {
            // The user is read here, on the caller's thread, and passed into the worker so the
            // save records the caller's identity. Each call starts its own thread and returns
            // before anything is saved, so callers get no result or error back.
            new Thread(new ThreadProcessLogSave(logs, SessionData.Instance.UserSecurityDto).Start).Start();
        }

        public static void ProcessLog(LoggingBase log)
        {
            // Wraps a single entry so both overloads share the same threaded path.
            ProcessLog(new List<LoggingBase>() { log });
        }

        #region ThreadProcessLogSave class

        /// <summary>
        /// Worker whose Start method is the thread entry point; it holds the entry list and the
        /// user captured when ProcessLog ran.
        /// </summary>
        class ThreadProcessLogSave
        {

            private List<LoggingBase> Logs { get; set; }
            public IUserSecurityDto UserSecurityDto { get; set; }

            public ThreadProcessLogSave(List<LoggingBase> logs, IUserSecurityDto userSecurityDto)
            {
                UserSecurityDto = userSecurityDto;
                Logs = logs;
            }

            public void Start()
            {
                try
                {
                    var dataChangeCollection = new DataChangeCollection();
                    var statusChangesCollection = new StatusChangesCollection();

                    foreach (var log in Logs)
                    {
                        // Only DataChangeLogger entries become records; any other LoggingBase
                        // subtype in the list is skipped.
                        if (log is DataChangeLogger)
                        {
                            var logger = log as DataChangeLogger;

                            // Equal old and new strings produce nothing: OldValue "5" with
                            // NewValue "5" is dropped, while "5" to "6" is kept.
                            if (logger.OldValue != logger.NewValue)
                            {
                                var dataChangeHistory = new DataChange();
                                dataChangeHistory.DataChangeHistoryPK = logger.Id;
                                dataChangeHistory.DataChangeHistoryOldValue = logger.OldValue;
                                dataChangeHistory.DataChangeHistoryNewValue = logger.NewValue;
                                // The timestamp is taken in UTC when the worker reaches the entry,
                                // not when the entry was created.
                                dataChangeHistory.DataChangeHistoryCreatedDateTime = DateTime.UtcNow;
                                // Resolves the id of the DataChangeFields row for this table,
                                // field and type, creating or updating that row as a side effect.
                                dataChangeHistory.IdDataChangeFields = GetIdDataChangeField(logger.DataSetname, logger.FieldName, logger.DataType, logger.DisplayFieldName, logger.EnumName, logger.LookupRefFormula, logger.LookupForeignKeyFormula, logger.DataTypeExtraInfo, logger.HiddenDataChange);
                                dataChangeHistory.DataChangeHistoryExtraDataInfo = logger.DataTypeExtraInfo;

                                // With no captured user the record is still saved, but without
                                // creator user, client or time zone.
                                if (UserSecurityDto != null)
                                {
                                    dataChangeHistory.DataChangeHistoryCreatedByIdUser = UserSecurityDto.IdUser;
                                    dataChangeHistory.DataChangeHistoryCreatedIdClient = UserSecurityDto.IdClient;

                                    // Only values logged with data type "System.DateTime" record
                                    // the user's time zone id; Helpers.GetIdTimeZone returns 0 for
                                    // a zone it cannot find.
                                    if (logger.DataType == "System.DateTime")
                                    {
                                        dataChangeHistory.IdTimeZone = Helpers.GetIdTimeZone(UserSecurityDto.UserTimeZone.Id);
                                    }
                                }

                                dataChangeCollection.Add(dataChangeHistory);

                                // A field such as "OrderStatus" also gets a StatusChanges row
                                // carrying the same table, key, old and new values.
                                if (logger.FieldName.EndsWith("Status"))
                                {
                                    var statusChanges = new StatusChanges();
                                    statusChanges.StatusChangeDateTime = DateTime.UtcNow;
                                    statusChanges.StatusChangeTable = logger.DataSetname;
                                    statusChanges.StatusChangeFieldName = logger.FieldName;
                                    statusChanges.StatusChangeNewValue = logger.NewValue;
                                    statusChanges.StatusChangeOldValue = logger.OldValue;
                                    statusChanges.StatusChangePK = logger.Id;

                                    if (UserSecurityDto != null)
                                    {
                                        statusChanges.StatusChangeCreatedByIdUser = UserSecurityDto.IdUser;
                                        statusChanges.StatusChangeCreateIdClient = UserSecurityDto.IdClient;
                                    }

                                    statusChangesCollection.Add(statusChanges);
                                }
                            }
                        }
                    }

                    // The data-change collection is saved even when no entry qualified. The status
                    // collection is saved only when it has rows, and only if this first save did
                    // not throw.
                    dataChangeCollection.Save();

                    if (statusChangesCollection.Count > 0)
                    {
                        statusChangesCollection.Save();
                    }
                }
                catch (Exception e)
                {
                    // Any failure in building or saving is written to a local text file rather
                    // than left unhandled on this thread, where it would end the process. A
                    // failure while writing that file is also ignored.
                    try
                    {
                        System.IO.File.WriteAllText(@"c:\temp\datachangeexceptioni.txt", e + System.Environment.NewLine);
                    }
                    catch { }
                }
            }

            /// <summary>
            /// Process-wide cache from "table_field_dataType" to DataChangeFields id, shared by
            /// every worker thread; entries are never removed.
            /// </summary>
            private static Dictionary<string, long> IdDataChangeLookup = new Dictionary<string, long>();
            private static object IdDataChangeLookupLock = new object();

            /// <summary>
            /// On a cache hit the id is returned at once, without comparing the metadata arguments.
            /// So once a key has been looked up in this process, later changes to its display name,
            /// enum, lookup formulas, extra info or hidden flag are not written.
            /// </summary>
            private long GetIdDataChangeField(string table, string field, string dataType, string displayName, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, bool hiddenDataChange)
            {
                // Every lookup and insert runs under this lock, so two save threads cannot both
                // miss the same key and then collide on Add.
                lock (IdDataChangeLookup)
                {
                    //ConMaint_ExpectedDtTm_System.DateTime
                    string key = string.Format("{0}_{1}_{2}", table, field, dataType);

                    // Table "Orders", field "Status" and type "System.Int32" give the key
                    // "Orders_Status_System.Int32"; the metadata arguments are not part of the
                    // key.
                    if (IdDataChangeLookup.ContainsKey(key))
                    {
                        return IdDataChangeLookup[key];
                    }
                    else
                    {
                        lock (IdDataChangeLookupLock)
                        {

                            var dataChangeFieldsQuery = new DataChangeFieldsQuery();
                            // Matches a stored row on the same three values that form the cache
                            // key.
                            dataChangeFieldsQuery.Where(dataChangeFieldsQuery.DataChangeHistoryTable == table, dataChangeFieldsQuery.DataChangeHistoryFieldName == field, dataChangeFieldsQuery.DataChangeHistoryDataType == dataType);
                            var dataChangeFieldsCollection = new DataChangeFieldsCollection();
                            dataChangeFieldsCollection.Load(dataChangeFieldsQuery);

                            // If several rows match, only the first one loaded is compared,
                            // updated and cached.
                            if (dataChangeFieldsCollection.Count > 0)
                            {
                                // The row is saved only when at least one of the six metadata
                                // values differs; a null HiddenDataChange in the database counts
                                // as false.
                                if (dataChangeFieldsCollection[0].DataChangeFieldDisplayName != displayName ||
                                    dataChangeFieldsCollection[0].DataChangeFieldEnumName != enumName ||
                                    dataChangeFieldsCollection[0].DataChangeFieldLookupReferenceName != lookupRefFormula ||
                                    dataChangeFieldsCollection[0].DataChangeValueLookupForeignReferenceName != lookupForeignKeyFormula ||
                                    dataChangeFieldsCollection[0].DataChangeFieldExtraDisplayInfo != extraInfo ||
                                    dataChangeFieldsCollection[0].HiddenDataChange.GetValueOrDefault(false) != hiddenDataChange)
                                {
                                    dataChangeFieldsCollection[0].DataChangeFieldDisplayName = displayName;
                                    dataChangeFieldsCollection[0].DataChangeFieldEnumName = enumName;
                                    dataChangeFieldsCollection[0].DataChangeFieldLookupReferenceName = lookupRefFormula;
                                    dataChangeFieldsCollection[0].DataChangeValueLookupForeignReferenceName = lookupForeignKeyFormula;
                                    dataChangeFieldsCollection[0].DataChangeFieldExtraDisplayInfo = extraInfo;
                                    dataChangeFieldsCollection[0].HiddenDataChange = hiddenDataChange;
                                    dataChangeFieldsCollection[0].Save();
                                }

                                // The key is cached only after the database work, so a query or
                                // save that throws leaves it uncached and the next call tries
                                // again.
                                IdDataChangeLookup.Add(key, dataChangeFieldsCollection[0].IdDataChangeFields);
                                return dataChangeFieldsCollection[0].IdDataChangeFields;
                            }
                            else
                            {
                                // No matching row yet: a new one is built with all the metadata,
                                // saved, and its id is cached and returned.
                                var dataChangeFields = new DataChangeFields();
                                dataChangeFields.DataChangeHistoryTable = table;
                                dataChangeFields.DataChangeHistoryFieldName = field;
                                dataChangeFields.DataChangeHistoryDataType = dataType;
                                dataChangeFields.DataChangeFieldDisplayName = displayName;
                                dataChangeFields.DataChangeFieldEnumName = enumName;
                                dataChangeFields.DataChangeFieldLookupReferenceName = lookupRefFormula;
                                dataChangeFields.DataChangeValueLookupForeignReferenceName = lookupForeignKeyFormula;
                                dataChangeFields.DataChangeFieldExtraDisplayInfo = extraInfo;
                                dataChangeFields.HiddenDataChange = hiddenDataChange;
                                dataChangeFields.Save();
                                IdDataChangeLookup.Add(key, dataChangeFields.IdDataChangeFields);
                                return dataChangeFields.IdDataChangeFields;
                            }
                        }
                    }
                }
            }
        }

        #endregion
    }
}
