/*
 * Represents one ConsignmentComment row and controls how it is saved, copied to other database
 * groups, change-logged and deleted. Save picks a connection through SessionData, then, for every
 * other group number SessionData returns for this table, builds a copy of the row. It saves this
 * row first, records field changes and timing, and then saves each copy with the same key.
 * LogChanges compares each column's original value with its current string value and passes every
 * difference to AddChangeLog, and the collected entries reach DataLog only after the base save.
 * The static Delete methods build a row that holds only the key and send it through the normal
 * save path.
 */
namespace BusinessObjects {
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Linq;
    using System.Xml.Serialization;
    using DataAccess;
    using EntitySpaces.Core;
    using EntitySpaces.DynamicQuery;
    using EntitySpaces.Interfaces;

    /// <summary>
    /// Represents a Row in the 'ConsignmentComment' table.
    /// </summary>
    [Serializable()]
    [DebuggerDisplay("Data = {Debug}")]
    [XmlType("ConsignmentComment")]
    public class ConsignmentComment : esConsignmentComment {
        /// <summary>
        /// When true, Save looks for other database groups and queues copies for them. Save sets it
        /// to false on each copy it creates, so a copy's own Save goes straight to base.Save and
        /// cannot fan out again, write change logs or record timing.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ConsignmentComment() {
        }

        /// <summary>
        /// Used internally by the debugger to display data
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug {
            get {
                return base.Debug;
            }
        }

        /// <summary>
        /// Creates a new instance of this Entity, also creating new instances of child members.
        /// </summary>
        public override esEntity CreateInstance() {
            // Returns a plain new entity and sets no column values.
            return new ConsignmentComment();
        }

        /// <summary>
        /// Made public to support shallow clones.
        /// </summary>
        public override T Clone<T>() {
            // Copies the value of every current column whose lower-cased name does not start with
            // "id". "IdConsignmentComment", "IdConsignment" and "IdClient" are skipped, but
            // "ConsignmentCommentIdUser" starts with "consignment" and is copied. Callers must set
            // the skipped key columns themselves, as Save does after each call.
            T obj = new T();

            foreach (string item in this.GetCurrentListOfColumns()) {
                if (!item.ToLower().StartsWith("id")) {
                    object colValue = (this.GetColumn(item));
                    obj.SetColumn(item, colValue);
                }
            }

            return obj;
        }

        /// <summary>
        /// Made public for similar purposes but requires a reference when called.
        /// </summary>
        public void Clone(esEntity entity) {
            // Has the same filter as Clone<T>, but writes into an existing entity. Save uses it to
            // overwrite a row already loaded from another group with this row's non-key values.
            foreach (string item in this.GetCurrentListOfColumns()) {
                if (!item.ToLower().StartsWith("id")) {
                    object colValue = (this.GetColumn(item));
                    entity.SetColumn(item, colValue);
                }
            }
        }

        /// <summary>
        /// Order matters: the connection is chosen, copies are prepared from the current row state,
        /// this row is logged and saved, and then the copies are saved.
        /// </summary>
        public override void Save() {
            // The connection name comes from SessionData using SQL2, the group forced on this
            // entity, the table name and the action. ConsignmentCommentCollection.Save uses the
            // same arguments.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, this.forceDatabaseGroup, "ConsignmentComment", "Save");

            // The state is read before base.Save so the copy loop at the end still knows whether
            // this row was an insert. For an insert, the copies need the key that only exists
            // after this row is stored.
            var entityIsBeingInserted = this.RowState == esDataRowState.Added;

            // Copies are only collected here and are saved after this row succeeds, at the end of
            // the method.
            var cloneObjs = new List<ConsignmentComment>();
            if (this.lookForOtherTablesToSave) {
                // There is one iteration per extra group number. Only Modified and Added rows
                // queue a copy, so a Deleted or Unchanged row queues nothing, even when groups are
                // returned.
                foreach (var databaseGroupNumber in SessionData.IfCommonSavetoOtherGroupNumbers("ConsignmentComment", this.forceDatabaseGroup)) {
                    if (this.RowState == esDataRowState.Modified) {
                        // The new entity is forced to the target group before LoadByPrimaryKey, so
                        // the lookup runs against that group's connection.
                        var clone = new ConsignmentComment();
                        clone.ForceDataBaseGroup(databaseGroupNumber);

                        // For an update, the copy is loaded from the other group by the same key.
                        // If no row is found there and the group is not 0, a new row is inserted
                        // instead. It keeps the same key, with auto-increment turned off so the
                        // key value is written. If the group is 0 and the load fails, nothing is
                        // queued for it.
                        if (!clone.LoadByPrimaryKey(this.IdConsignmentComment)) { // we wer'ent able to load the new one so make it the same as the old one.
                            if (databaseGroupNumber == 0) continue;
                            clone = this.Clone<ConsignmentComment>();
                            clone.IdConsignmentComment = this.IdConsignmentComment;
                            clone.Meta.Columns.FindByColumnName("IdConsignmentComment").IsAutoIncrement = false;
                            clone.ForceDataBaseGroup(databaseGroupNumber);
                            clone.RowState = esDataRowState.Added;
                        }

                        // Turns off fan-out on the copy. It must be set in both branches,
                        // including the case where the copy was replaced by Clone<T> above.
                        clone.lookForOtherTablesToSave = false;
                        // Copies this row's non-key columns onto the copy, whether it was loaded
                        // or newly built. The two key columns after it are set by hand because
                        // Clone skips names starting with "id".
                        this.Clone(clone);
                        clone.IdConsignment = this.IdConsignment;
                        clone.IdClient = this.IdClient;

                        cloneObjs.Add(clone);
                    } else if (this.RowState == esDataRowState.Added) {
                        // Create another ConsignmentComment that will be save to the other table
                        var clone = this.Clone<ConsignmentComment>();
                        // IdConsignmentComment is not set here, because a new row has no key until
                        // base.Save below inserts it. The loop at the end fills it in.
                        clone.ForceDataBaseGroup(databaseGroupNumber);
                        clone.IdConsignment = this.IdConsignment;
                        clone.IdClient = this.IdClient;

                        // This stops the copy from fanning out again when it is saved in the loop
                        // at the end.
                        clone.lookForOtherTablesToSave = false;
                        cloneObjs.Add(clone);
                    }
                }
            } else {
                // This is the path copies take. There is no change log, no search text and no
                // performance entry, only the plain save on the connection chosen above.
                base.Save();
                return;
            }

            // The timing spans change logging, the save and the log processing, not only the
            // database call.
            var startData = System.DateTime.UtcNow;

            var changeLogs = new System.Collections.Generic.List<LoggingBase>();
            
            // Runs before base.Save because it reads each column's original value, and the saved
            // row is not expected to keep those. Only a Modified row produces entries.
            this.LogChanges(changeLogs);
            this.SetSearchText();

            base.Save();

            // DataLog is only called when at least one column difference was found. An insert or
            // delete never produces entries here.
            if (changeLogs.Count > 0) {
                DataLog.ProcessLog(changeLogs);
            }

            var endData = System.DateTime.UtcNow;

            // The row count is always 1 for a single entity. The query text is the last query
            // recorded on this entity's Query object.
            BusinessObjects.ConsignmentComment.LogDatabasePerformance(startData, endData, QueryTypes.Save, 1,((esDynamicQuerySerializable)this.Query).es.LastQuery);

            // The copies are saved only after this row. If base.Save throws, no copy is written to
            // any other group.
            foreach (var clone in cloneObjs) {
                if (entityIsBeingInserted) {
                    // Example: this row was inserted and received key 500. Each copy takes 500,
                    // and auto-increment is switched off on its metadata, so 500 is written in the
                    // other group as well. Copies built for an update already carry their key.
                    clone.IdConsignmentComment = this.IdConsignmentComment;
                    clone.Meta.Columns.FindByColumnName("IdConsignmentComment").IsAutoIncrement = false;
                }

                // The copy's lookForOtherTablesToSave is false, so this call takes the early
                // base.Save branch on the connection for the group forced on the copy.
                clone.Save();
            }
        }

        internal void SetSearchText() {
            // Returns at once unless the row is Modified or Added.
            if (this.RowState != esDataRowState.Modified && this.RowState != esDataRowState.Added) return;
            var searchText = string.Empty;
            
        }
        /// <summary>
        /// Maps a column name to the .NET type name used for it. The match is case-sensitive, and
        /// any unknown name returns an empty string. The names match the dataType strings
        /// LogChanges passes for the same columns.
        /// </summary>
        public string GetColumnType(string columnName) {
            switch (columnName) {
                case "IdConsignmentComment":
                    return "System.Int64";
                case "IdConsignment":
                    return "System.Int64";
                case "ConsignmentCommentDate":
                    return "System.DateTime";
                case "ConsignmentCommentIdUser":
                    return "System.Int64";
                case "ConsignmentCommentStatus":
                    return "System.Int32";
                case "ConsignmentCommentType":
                    return "System.Int32";
                case "ConsignmentComment":
                    return "System.String";
                case "ConsignmentCommentTag":
                    return "System.String";
                case "ConsignmentCommentIsPrivate":
                    return "System.Boolean";
                case "ConsignmentCommentDateIdTimeZone":
                    return "System.Int64";
                case "ConsignmentCommentIdImportRule":
                    return "System.Int64";
                case "ConsignmentCommentApiImportTag":
                    return "System.String";
                case "ConsignmentCommentIsPrivateAgent":
                    return "System.Boolean";
                case "ConsignmentCommentReplicate":
                    return "System.Boolean";
                case "IdClient":
                    return "System.Int64";
                case "ConsignmentCommentFlagAfterExportCheck":
                    return "System.Boolean";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Only a Modified row is examined. For each listed column, the original value comes from
        /// GetOriginalColumnValue and the current value from the string accessor str. An entry is
        /// added only when both are non-null and their string forms differ, so a change from or to
        /// null is not logged. IdConsignmentComment itself is never compared.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList) {
            if (this.RowState == esDataRowState.Modified) {

                // These locals are reused and reassigned for each column block below, so each
                // block must set all four before it compares.
                object originalValueObject = null;
                string currentValue = null;
                string dataType = string.Empty;
                string extraInfo = string.Empty;

                originalValueObject = this.GetOriginalColumnValue("IdConsignment");
                currentValue = str.IdConsignment;
                dataType = "System.Int64";
                extraInfo = string.Empty;
                // Example: the original is 12 and str.IdConsignment is "15". Then "12" differs
                // from "15", and an entry with old value "12" and new value "15" is added.
                if (originalValueObject != null && currentValue != null && System.Convert.ToString(originalValueObject) != currentValue) {
                    var originalValue = System.Convert.ToString(originalValueObject);
                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefForumla = "";
                    var lookupForeignKeyFormula = "";
                    var columnName = "IdConsignment";
                    var overrideColumnName = "";
                    AddChangeLog(originalValue, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefForumla, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
                }



                originalValueObject = this.GetOriginalColumnValue("ConsignmentCommentDate");
                currentValue = str.ConsignmentCommentDate;
                dataType = "System.DateTime";
                extraInfo = string.Empty;
                if (originalValueObject != null && currentValue != null && System.Convert.ToString(originalValueObject) != currentValue) {
                    var originalValue = System.Convert.ToString(originalValueObject);

                    // The decision to log is still made on the string forms above. Once a
                    // difference is found, both sides are replaced by tick counts, so the entry
                    // holds numbers instead of formatted text.
                    if (originalValueObject is System.DateTime) {
                        var d = (System.DateTime)originalValueObject;

                        originalValue = d.Ticks.ToString();
                        // The new side uses the typed ConsignmentCommentDate property rather than
                        // the str form, so both sides are tick counts of the same kind.
                        currentValue = this.ConsignmentCommentDate.Ticks.ToString();
                    }

                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefForumla = "";
                    var lookupForeignKeyFormula = "";
                    var columnName = "ConsignmentCommentDate";
                    var overrideColumnName = "";
                    AddChangeLog(originalValue, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefForumla, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
                }



                originalValueObject = this.GetOriginalColumnValue("ConsignmentCommentIdUser");
                currentValue = str.ConsignmentCommentIdUser;
                dataType = "System.Int64";
                extraInfo = string.Empty;
                if (originalValueObject != null && currentValue != null && System.Convert.ToString(originalValueObject) != currentValue) {
                    var originalValue = System.Convert.ToString(originalValueObject);
                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefForumla = "";
                    var lookupForeignKeyFormula = "";
                    var columnName = "ConsignmentCommentIdUser";
                    var overrideColumnName = "";
                    AddChangeLog(originalValue, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefForumla, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
                }



                originalValueObject = this.GetOriginalColumnValue("ConsignmentCommentStatus");
                currentValue = str.ConsignmentCommentStatus;
                dataType = "System.Int32";
                extraInfo = string.Empty;
                if (originalValueObject != null && currentValue != null && System.Convert.ToString(originalValueObject) != currentValue) {
                    var originalValue = System.Convert.ToString(originalValueObject);
                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefForumla = "";
                    var lookupForeignKeyFormula = "";
                    var columnName = "ConsignmentCommentStatus";
                    var overrideColumnName = "";
                    AddChangeLog(originalValue, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefForumla, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
                }



                originalValueObject = this.GetOriginalColumnValue("ConsignmentCommentType");
                currentValue = str.ConsignmentCommentType;
                dataType = "System.Int32";
                extraInfo = string.Empty;
                if (originalValueObject != null && currentValue != null && System.Convert.ToString(originalValueObject) != currentValue) {
                    var originalValue = System.Convert.ToString(originalValueObject);
                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefForumla = "";
                    var lookupForeignKeyFormula = "";
                    var columnName = "ConsignmentCommentType";
                    var overrideColumnName = "";
                    AddChangeLog(originalValue, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefForumla, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
                }



                originalValueObject = this.GetOriginalColumnValue("ConsignmentComment");
                currentValue = str.ConsignmentComment;
                dataType = "System.String";
                extraInfo = string.Empty;
                // The comment text is compared with the ordinary string inequality, so a change
                // only in letter case is also logged.
                if (originalValueObject != null && currentValue != null && System.Convert.ToString(originalValueObject) != currentValue) {
                    var originalValue = System.Convert.ToString(originalValueObject);
                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefForumla = "";
                    var lookupForeignKeyFormula = "";
                    var columnName = "ConsignmentComment";
                    var overrideColumnName = "";
                    AddChangeLog(originalValue, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefForumla, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
                }



                originalValueObject = this.GetOriginalColumnValue("ConsignmentCommentTag");
                currentValue = str.ConsignmentCommentTag;
                dataType = "System.String";
                extraInfo = string.Empty;
                if (originalValueObject != null && currentValue != null && System.Convert.ToString(originalValueObject) != currentValue) {
                    var originalValue = System.Convert.ToString(originalValueObject);
                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefForumla = "";
                    var lookupForeignKeyFormula = "";
                    var columnName = "ConsignmentCommentTag";
                    var overrideColumnName = "";
                    AddChangeLog(originalValue, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefForumla, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
                }



                originalValueObject = this.GetOriginalColumnValue("ConsignmentCommentIsPrivate");
                currentValue = str.ConsignmentCommentIsPrivate;
                dataType = "System.Boolean";
                extraInfo = string.Empty;
                if (originalValueObject != null && currentValue != null && System.Convert.ToString(originalValueObject) != currentValue) {
                    var originalValue = System.Convert.ToString(originalValueObject);
                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefForumla = "";
                    var lookupForeignKeyFormula = "";
                    var columnName = "ConsignmentCommentIsPrivate";
                    var overrideColumnName = "";
                    AddChangeLog(originalValue, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefForumla, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
                }



                originalValueObject = this.GetOriginalColumnValue("ConsignmentCommentDateIdTimeZone");
                currentValue = str.ConsignmentCommentDateIdTimeZone;
                dataType = "System.Int64";
                extraInfo = string.Empty;
                if (originalValueObject != null && currentValue != null && System.Convert.ToString(originalValueObject) != currentValue) {
                    var originalValue = System.Convert.ToString(originalValueObject);
                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefForumla = "";
                    var lookupForeignKeyFormula = "";
                    var columnName = "ConsignmentCommentDateIdTimeZone";
                    var overrideColumnName = "";
                    AddChangeLog(originalValue, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefForumla, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
                }



                originalValueObject = this.GetOriginalColumnValue("ConsignmentCommentIdImportRule");
                currentValue = str.ConsignmentCommentIdImportRule;
                dataType = "System.Int64";
                extraInfo = string.Empty;
                if (originalValueObject != null && currentValue != null && System.Convert.ToString(originalValueObject) != currentValue) {
                    var originalValue = System.Convert.ToString(originalValueObject);
                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefForumla = "";
                    var lookupForeignKeyFormula = "";
                    var columnName = "ConsignmentCommentIdImportRule";
                    var overrideColumnName = "";
                    AddChangeLog(originalValue, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefForumla, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
                }



                originalValueObject = this.GetOriginalColumnValue("ConsignmentCommentApiImportTag");
                currentValue = str.ConsignmentCommentApiImportTag;
                dataType = "System.String";
                extraInfo = string.Empty;
                if (originalValueObject != null && currentValue != null && System.Convert.ToString(originalValueObject) != currentValue) {
                    var originalValue = System.Convert.ToString(originalValueObject);
                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefForumla = "";
                    var lookupForeignKeyFormula = "";
                    var columnName = "ConsignmentCommentApiImportTag";
                    var overrideColumnName = "";
                    AddChangeLog(originalValue, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefForumla, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
                }



                originalValueObject = this.GetOriginalColumnValue("ConsignmentCommentIsPrivateAgent");
                currentValue = str.ConsignmentCommentIsPrivateAgent;
                dataType = "System.Boolean";
                extraInfo = string.Empty;
                if (originalValueObject != null && currentValue != null && System.Convert.ToString(originalValueObject) != currentValue) {
                    var originalValue = System.Convert.ToString(originalValueObject);
                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefForumla = "";
                    var lookupForeignKeyFormula = "";
                    var columnName = "ConsignmentCommentIsPrivateAgent";
                    var overrideColumnName = "";
                    AddChangeLog(originalValue, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefForumla, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
                }



                originalValueObject = this.GetOriginalColumnValue("ConsignmentCommentReplicate");
                currentValue = str.ConsignmentCommentReplicate;
                dataType = "System.Boolean";
                extraInfo = string.Empty;
                if (originalValueObject != null && currentValue != null && System.Convert.ToString(originalValueObject) != currentValue) {
                    var originalValue = System.Convert.ToString(originalValueObject);
                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefForumla = "";
                    var lookupForeignKeyFormula = "";
                    var columnName = "ConsignmentCommentReplicate";
                    var overrideColumnName = "";
                    AddChangeLog(originalValue, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefForumla, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
                }



                originalValueObject = this.GetOriginalColumnValue("IdClient");
                currentValue = str.IdClient;
                dataType = "System.Int64";
                extraInfo = string.Empty;
                if (originalValueObject != null && currentValue != null && System.Convert.ToString(originalValueObject) != currentValue) {
                    var originalValue = System.Convert.ToString(originalValueObject);
                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefForumla = "";
                    var lookupForeignKeyFormula = "";
                    var columnName = "IdClient";
                    var overrideColumnName = "";
                    AddChangeLog(originalValue, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefForumla, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
                }



                originalValueObject = this.GetOriginalColumnValue("ConsignmentCommentFlagAfterExportCheck");
                currentValue = str.ConsignmentCommentFlagAfterExportCheck;
                dataType = "System.Boolean";
                extraInfo = string.Empty;
                if (originalValueObject != null && currentValue != null && System.Convert.ToString(originalValueObject) != currentValue) {
                    var originalValue = System.Convert.ToString(originalValueObject);
                    var hiddenDataChange = false;
                    var enumName = "";
                    var lookupRefForumla = "";
                    var lookupForeignKeyFormula = "";
                    var columnName = "ConsignmentCommentFlagAfterExportCheck";
                    var overrideColumnName = "";
                    AddChangeLog(originalValue, currentValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefForumla, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
                }


            }
        }
        /// <summary>
        /// Builds one DataChangeLogger entry and adds it to the caller's list. Id is this row's
        /// IdConsignmentComment, and DataSetname is fixed to the table name. DisplayFieldName comes
        /// from overrideColumnName, which every caller in LogChanges passes as an empty string.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange) {
            changeLogsList.Add(new DataChangeLogger() {
                Id = this.IdConsignmentComment
                ,
                DataSetname = "ConsignmentComment"
                ,
                FieldName = columnName
                ,
                OldValue = orginalValue
                ,
                NewValue = currentValue
                ,
                DataType = dataType
                ,
                DisplayFieldName = overrideColumnName
                ,
                EnumName = enumName
                ,
                LookupRefFormula = lookupRefFormula
                ,
                LookupForeignKeyFormula = lookupForeignKeyFormula
                ,
                DataTypeExtraInfo = extraInfo
                ,
                HiddenDataChange = hiddenDataChange
            });
        }
        /// <summary>
        /// Does nothing when performance logging is turned off in DataLog. A null or empty query
        /// string is replaced by an empty string before the entry is built. Any exception is
        /// swallowed, so a logging failure never breaks a save. ConsignmentCommentCollection calls
        /// this too, passing its row count.
        /// </summary>
        internal static void LogDatabasePerformance(System.DateTime startQuery, System.DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr) {
            try {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled) return;

                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                DataLog.ProcessLog(
                  new DatabasePerformanceLogger("ConsignmentComment", startQuery, endQuery, queryStr, rowCount, queryType)
               );
            } catch {
                //Do not do anything just log purpose
            }
        }


        /// <summary>
        /// Delete the ConsignmentComment from the database using the idConsignmentComment
        /// </summary>
        /// <param name="idConsignmentComment">ConsignmentComment to Delete</param>
        public static void Delete(System.Int64 idConsignmentComment) {
            // Only the key is set; all other columns are left unset.
            var entity = new ConsignmentComment() {
                IdConsignmentComment = idConsignmentComment
            };
            // AcceptChanges makes the key-only entity count as an existing unchanged row. Only
            // then does MarkAsDeleted give it the Deleted state that makes the save issue a
            // delete.
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            // This runs through the Save override above. A Deleted row queues no copies for other
            // groups and produces no change-log entries, so only this group's row is removed.
            entity.Save();
        }

        /// <summary>
        /// Delete the ConsignmentComment from the database using the idConsignmentComment
        /// </summary>
        /// <param name="idConsignmentComment">ConsignmentComment to Delete</param>
        /// <param name="sqlAccessType">An enum (string) representing "dynamicsql" or "storedprocedure"</param>
        public static void Delete(System.Int64 idConsignmentComment, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType) {
            var entity = new ConsignmentComment() {
                IdConsignmentComment = idConsignmentComment
            };
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            // This uses the sqlAccessType overload of Save, which this class does not override.
            // The connection choice and logging in Save() are therefore not part of this call as
            // shown.
            entity.Save(sqlAccessType);
        }
    }
}
