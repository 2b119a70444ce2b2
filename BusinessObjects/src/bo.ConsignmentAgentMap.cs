/*
 * Saves and audits the ConsignmentAgentMap entity, which links a parent and a child consignment.
 * Save picks a named connection through SessionData. It can also copy the row into other database
 * groups, cloning it with the same key, and each clone is saved with replication turned off.
 * Before the main write, LogChanges compares original and current column values and builds change
 * entries through AddChangeLog. These entries are processed after the write, along with a timing
 * record from LogDatabasePerformance. Lazy properties load the referenced consignments and user
 * and register them so ApplyPreSaveKeys copies their keys in before saving. The collection saves
 * row by row when replication is configured and in one batch otherwise, and the query type
 * converts to and from XML.
 */
using DataAccess;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
    [System.Xml.Serialization.XmlType("ConsignmentAgentMap")]
    public class ConsignmentAgentMap : esConsignmentAgentMap
    {
        /// <summary>
        /// Stays true on entities built by callers. Save sets it to false on every replica it
        /// queues, so when a replica's Save runs it goes straight to base.Save. That replica then
        /// makes no further copies and writes no change or timing logs, which stops the replication
        /// from recursing.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

        public ConsignmentAgentMap()
        {
        }

        /// <summary>
        /// RootHidden makes the debugger show the base class's entries directly in place of one
        /// nested Debug node.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get
            {
                {
                    return base.Debug;
                }
            }
        }

        /// <summary>
        /// Lets the framework build instances of this subclass, not the generated base type, when
        /// it materialises rows.
        /// </summary>
        public override esEntity CreateInstance()
        {
            return new ConsignmentAgentMap();
        }

        /// <summary>
        /// Builds a new T and copies every current column whose lower-cased name does not begin
        /// with "id". The copy therefore carries no key columns. For example, a column named
        /// IdClientParent is skipped while ParentIdConsignment is copied. Callers must set the
        /// primary key themselves, as Save does.
        /// </summary>
        public override T Clone<T>()
        {
            var clone = Activator.CreateInstance<T>();
            foreach (var column in base.GetCurrentListOfColumns())
            {
                if (!column.ToLower().StartsWith("id"))
                {
                    var value = GetColumn(column);
                    clone.SetColumn(column, value);
                }
            }
            return clone;
        }

        /// <summary>
        /// Applies the same "id" prefix filter but writes onto an existing entity. A row already
        /// loaded from another group keeps its own id-prefixed columns and takes every other value
        /// from this row.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (var column in base.GetCurrentListOfColumns())
            {
                if (!column.ToLower().StartsWith("id"))
                {
                    var value = GetColumn(column);
                    entity.SetColumn(column, value);
                }
            }
        }

        /// <summary>
        /// The connection name is resolved for this entity's forced database group before anything
        /// else, so every path below writes to the right database.
        /// </summary>
        public override void Save()
        {
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentAgentMap", "Save");
            // Captured before base.Save, because the row state is what decides whether replicas
            // need the newly generated key copied onto them afterwards.
            var copyLimit = this.RowState == esDataRowState.Added;

            List<ConsignmentAgentMap> otherTablesToSave = new List<ConsignmentAgentMap>();

            // The list of other groups is only consulted for caller-created entities. Replicas
            // take the else branch.
            if (lookForOtherTablesToSave)
            {
                foreach (var DB in SessionData.IfCommonSavetoOtherGroupNumbers("ConsignmentAgentMap", this.forceDatabaseGroup))
                {
                    // For an edited row, the matching row in the target group is loaded by primary
                    // key and overwritten with this row's non-key columns.
                    if (this.RowState == esDataRowState.Modified)
                    {
                        var cloneItem = new ConsignmentAgentMap();
                        cloneItem.ForceDataBaseGroup(DB);
                        // If the row is missing from a non-zero group, it is recreated there as an
                        // insert with the same key. Auto-increment is switched off on the clone so
                        // the supplied IdConsignmentAgentMap is written instead of a new one being
                        // generated.
                        if (!cloneItem.LoadByPrimaryKey(this.IdConsignmentAgentMap) && DB != 0)
                        {
                            cloneItem = this.Clone<ConsignmentAgentMap>();
                            cloneItem.IdConsignmentAgentMap = this.IdConsignmentAgentMap;
                            cloneItem.Meta.Columns.FindByColumnName("IdConsignmentAgentMap").IsAutoIncrement = false;
                            cloneItem.ForceDataBaseGroup(DB);
                            cloneItem.RowState = esDataRowState.Added;
                        }
                        cloneItem.lookForOtherTablesToSave = false;
                        this.Clone(cloneItem);
                        otherTablesToSave.Add(cloneItem);
                    }
                    else
                    {
                        // A new row is cloned now, but its key is only filled in after this row's
                        // own save has produced one (see the loop at the end). Rows in any other
                        // state, such as deleted or unchanged, queue no replicas.
                        if (this.RowState == esDataRowState.Added)
                        {
                            var cloneItem = this.Clone<ConsignmentAgentMap>();
                            cloneItem.ForceDataBaseGroup(DB);
                            cloneItem.lookForOtherTablesToSave = false;
                            otherTablesToSave.Add(cloneItem);
                        }
                    }
                }
            }
            else
            {
                base.Save();
                return;
            }

            var startQuery = DateTime.UtcNow;
            List<LoggingBase> changeLogs = new List<LoggingBase>();
            // Change entries must be gathered before base.Save, while the original column values
            // are still available to compare against.
            this.LogChanges(changeLogs);
            SetSearchText();
            base.Save();
            if (changeLogs.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(changeLogs);
            }
            var endQuery = DateTime.UtcNow;
            // Timing covers the change logging, base.Save and log processing, but not the replica
            // saves that follow.
            LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);

            foreach (var otherTableToSave in otherTablesToSave)
            {
                // Only inserts need this. The key generated for this row is copied onto each
                // replica, and auto-increment is disabled so every group stores the same key
                // value.
                if (copyLimit)
                {
                    otherTableToSave.IdConsignmentAgentMap = this.IdConsignmentAgentMap;
                    otherTableToSave.Meta.Columns.FindByColumnName("IdConsignmentAgentMap").IsAutoIncrement = false;
                }
                // Replicas are saved one at a time after the main row. Because
                // lookForOtherTablesToSave is false on them, each replica goes straight to
                // base.Save.
                otherTableToSave.Save();
            }
        }
        /// <summary>
        /// Returns at once unless the row is added or modified. Both Save and the collection's Save
        /// call it just before writing.
        /// </summary>
        internal void SetSearchText()
        {
            if ((this.RowState != esDataRowState.Added) && (this.RowState != esDataRowState.Modified))
            {
                return;
            }
        }


        /// <summary>
        /// Maps a column name to the .NET type name used for it, matching the dataType strings that
        /// LogChanges records. Any name not listed returns an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case ConsignmentAgentMapMetadata.ColumnNames.IdConsignmentAgentMap:
                    return "System.Int64";

                case ConsignmentAgentMapMetadata.ColumnNames.ParentIdConsignment:
                    return "System.Int64";

                case ConsignmentAgentMapMetadata.ColumnNames.ChildIdConsignment:
                    return "System.Int64";

                case ConsignmentAgentMapMetadata.ColumnNames.ConsignmentAgentMapStatus:
                    return "System.Int32";

                case ConsignmentAgentMapMetadata.ColumnNames.ConsignmentAgentMapCreated:
                    return "System.DateTime";

                case ConsignmentAgentMapMetadata.ColumnNames.ConsignmentAgentMapIdUser:
                    return "System.Int64";

                case ConsignmentAgentMapMetadata.ColumnNames.AgentIdClient:
                    return "System.Int64";

                case ConsignmentAgentMapMetadata.ColumnNames.ConsignmentAgentMapPickupReq:
                    return "System.Boolean";

                case ConsignmentAgentMapMetadata.ColumnNames.IdClientParent:
                    return "System.Int64";

                case ConsignmentAgentMapMetadata.ColumnNames.CustomerIdClient:
                    return "System.Int64";

                case ConsignmentAgentMapMetadata.ColumnNames.IdClientChild:
                    return "System.Int64";

                case ConsignmentAgentMapMetadata.ColumnNames.ConsignmentExportCheckRequired:
                    return "System.Boolean";

                case ConsignmentAgentMapMetadata.ColumnNames.RunsheetTempComment:
                    return "System.String";

                default:
                    return "";
            }
        }

        /// <summary>
        /// Only modified rows are examined, so inserts and deletes add nothing to the list. Each
        /// column's original value is turned into a string and compared with the current value's
        /// string form from str. An entry is added only when both values are non-null and the
        /// strings differ, so a change from null to a value, or from a value to null, produces no
        /// entry. The key column IdConsignmentAgentMap is not checked.
        /// </summary>
        internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
                object orginalValue = null;
                string currentValue = null;

                string dataType = string.Empty;
                // Every call below passes this empty enum name.
                string enumName = string.Empty;
                string extraInfo = string.Empty;

                orginalValue = this.GetOriginalColumnValue(ConsignmentAgentMapMetadata.ColumnNames.ParentIdConsignment);
                currentValue = str.ParentIdConsignment;

                dataType = "System.Int64";
                extraInfo = string.Empty;
                if (orginalValue != null && currentValue != null)
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        AddChangeLog(Convert.ToString(orginalValue), currentValue,
                                   ConsignmentAgentMapMetadata.ColumnNames.ParentIdConsignment, string.Empty, dataType, extraInfo,
                                   enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false);
                    }
                orginalValue = this.GetOriginalColumnValue(ConsignmentAgentMapMetadata.ColumnNames.ChildIdConsignment);
                currentValue = str.ChildIdConsignment;

                dataType = "System.Int64";
                extraInfo = string.Empty;
                if (orginalValue != null && currentValue != null)
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        AddChangeLog(Convert.ToString(orginalValue), currentValue,
                                   ConsignmentAgentMapMetadata.ColumnNames.ChildIdConsignment, string.Empty, dataType, extraInfo,
                                   enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false);
                    }
                orginalValue = this.GetOriginalColumnValue(ConsignmentAgentMapMetadata.ColumnNames.ConsignmentAgentMapStatus);
                currentValue = str.ConsignmentAgentMapStatus;

                dataType = "System.Int32";
                extraInfo = string.Empty;
                if (orginalValue != null && currentValue != null)
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        AddChangeLog(Convert.ToString(orginalValue), currentValue,
                                   ConsignmentAgentMapMetadata.ColumnNames.ConsignmentAgentMapStatus, string.Empty, dataType, extraInfo,
                                   enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false);
                    }
                orginalValue = this.GetOriginalColumnValue(ConsignmentAgentMapMetadata.ColumnNames.ConsignmentAgentMapCreated);
                currentValue = str.ConsignmentAgentMapCreated;

                dataType = "System.DateTime";
                extraInfo = string.Empty;
                if (orginalValue != null && currentValue != null)
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        // For date columns, both sides are logged as tick counts instead of
                        // formatted text, so the stored values are exact and do not depend on
                        // culture formatting.
                        if (orginalValue is DateTime)
                        {
                            DateTime origDT = (DateTime)orginalValue;

                            orginalValue = Convert.ToString(origDT.Ticks);
                            currentValue = Convert.ToString(ConsignmentAgentMapCreated.Ticks);
                        }
                        AddChangeLog(Convert.ToString(orginalValue), currentValue,
                                   ConsignmentAgentMapMetadata.ColumnNames.ConsignmentAgentMapCreated, string.Empty, dataType, extraInfo,
                                   enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false);
                    }
                orginalValue = this.GetOriginalColumnValue(ConsignmentAgentMapMetadata.ColumnNames.ConsignmentAgentMapIdUser);
                currentValue = str.ConsignmentAgentMapIdUser;

                dataType = "System.Int64";
                extraInfo = string.Empty;
                if (orginalValue != null && currentValue != null)
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        AddChangeLog(Convert.ToString(orginalValue), currentValue,
                                   ConsignmentAgentMapMetadata.ColumnNames.ConsignmentAgentMapIdUser, string.Empty, dataType, extraInfo,
                                   enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false);
                    }
                orginalValue = this.GetOriginalColumnValue(ConsignmentAgentMapMetadata.ColumnNames.AgentIdClient);
                currentValue = str.AgentIdClient;

                dataType = "System.Int64";
                extraInfo = string.Empty;
                if (orginalValue != null && currentValue != null)
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        AddChangeLog(Convert.ToString(orginalValue), currentValue,
                                   ConsignmentAgentMapMetadata.ColumnNames.AgentIdClient, string.Empty, dataType, extraInfo,
                                   enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false);
                    }
                orginalValue = this.GetOriginalColumnValue(ConsignmentAgentMapMetadata.ColumnNames.ConsignmentAgentMapPickupReq);
                currentValue = str.ConsignmentAgentMapPickupReq;

                dataType = "System.Boolean";
                extraInfo = string.Empty;
                if (orginalValue != null && currentValue != null)
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        AddChangeLog(Convert.ToString(orginalValue), currentValue,
                                   ConsignmentAgentMapMetadata.ColumnNames.ConsignmentAgentMapPickupReq, string.Empty, dataType, extraInfo,
                                   enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false);
                    }
                orginalValue = this.GetOriginalColumnValue(ConsignmentAgentMapMetadata.ColumnNames.IdClientParent);
                currentValue = str.IdClientParent;

                dataType = "System.Int64";
                extraInfo = string.Empty;
                if (orginalValue != null && currentValue != null)
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        AddChangeLog(Convert.ToString(orginalValue), currentValue,
                                   ConsignmentAgentMapMetadata.ColumnNames.IdClientParent, string.Empty, dataType, extraInfo,
                                   enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false);
                    }
                orginalValue = this.GetOriginalColumnValue(ConsignmentAgentMapMetadata.ColumnNames.CustomerIdClient);
                currentValue = str.CustomerIdClient;

                dataType = "System.Int64";
                extraInfo = string.Empty;
                if (orginalValue != null && currentValue != null)
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        AddChangeLog(Convert.ToString(orginalValue), currentValue,
                                   ConsignmentAgentMapMetadata.ColumnNames.CustomerIdClient, string.Empty, dataType, extraInfo,
                                   enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false);
                    }
                orginalValue = this.GetOriginalColumnValue(ConsignmentAgentMapMetadata.ColumnNames.IdClientChild);
                currentValue = str.IdClientChild;

                dataType = "System.Int64";
                extraInfo = string.Empty;
                if (orginalValue != null && currentValue != null)
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        AddChangeLog(Convert.ToString(orginalValue), currentValue,
                                   ConsignmentAgentMapMetadata.ColumnNames.IdClientChild, string.Empty, dataType, extraInfo,
                                   enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false);
                    }
                orginalValue = this.GetOriginalColumnValue(ConsignmentAgentMapMetadata.ColumnNames.ConsignmentExportCheckRequired);
                currentValue = str.ConsignmentExportCheckRequired;

                dataType = "System.Boolean";
                extraInfo = string.Empty;
                if (orginalValue != null && currentValue != null)
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        AddChangeLog(Convert.ToString(orginalValue), currentValue,
                                   ConsignmentAgentMapMetadata.ColumnNames.ConsignmentExportCheckRequired, string.Empty, dataType, extraInfo,
                                   enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false);
                    }
                orginalValue = this.GetOriginalColumnValue(ConsignmentAgentMapMetadata.ColumnNames.RunsheetTempComment);
                currentValue = str.RunsheetTempComment;

                dataType = "System.String";
                extraInfo = string.Empty;
                if (orginalValue != null && currentValue != null)
                    if (Convert.ToString(orginalValue) != currentValue)
                    {
                        AddChangeLog(Convert.ToString(orginalValue), currentValue,
                                   ConsignmentAgentMapMetadata.ColumnNames.RunsheetTempComment, string.Empty, dataType, extraInfo,
                                   enumName, string.Empty, string.Empty, string.Empty, changeLogsList, false);
                    }
            };
        }

        /// <summary>
        /// Adds one DataChangeLogger entry keyed by this row's IdConsignmentAgentMap, under the
        /// dataset name "ConsignmentAgentMap". Every caller in this class passes empty strings for
        /// the display name, enum and lookup formulas, and false for hiddenDataChange.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType,
           string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataAccess.DataChangeLogger()
            {
                Id = this.IdConsignmentAgentMap,
                DataSetname = "ConsignmentAgentMap",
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
        /// Does nothing when the performance logger is disabled. Any exception thrown while
        /// building or processing the record is swallowed, so timing logs cannot make a save fail.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled)
                    return;

                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("ConsignmentAgentMap", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
            }
        }


        /// <summary>
        /// Deletes by key without reading the row first. AcceptChanges makes the key-only entity
        /// look like an unchanged loaded row, so MarkAsDeleted can turn it into a delete. In the
        /// overridden Save, a deleted row queues no replicas, so the delete reaches only this
        /// entity's database group.
        /// </summary>
        public static void Delete(long idConsignmentAgentMap)
        {
            ConsignmentAgentMap entity = new ConsignmentAgentMap();
            entity.IdConsignmentAgentMap = idConsignmentAgentMap;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }

        /// <summary>
        /// Same key-only delete, but it goes through the Save overload that takes an
        /// esSqlAccessType, not the parameterless override above.
        /// </summary>
        public static void Delete(long idConsignmentAgentMap, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
        {
            ConsignmentAgentMap entity = new ConsignmentAgentMap();
            entity.IdConsignmentAgentMap = idConsignmentAgentMap;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }


        /// <summary>
        /// Loads the parent consignment on first access, when ParentIdConsignment is set, and
        /// caches it in the backing field. It returns null whenever lazy loading is disabled.
        /// Registering the loaded object with SetPreSave lets ApplyPreSaveKeys copy its
        /// IdConsignment back into ParentIdConsignment before this row is saved.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Consignment UpToConsignmentByParentIdConsignment
        {
            get
            {
                if (this.es.IsLazyLoadDisabled) return null;

                if (this._UpToConsignmentByParentIdConsignment == null && ParentIdConsignment != null)
                {
                    this._UpToConsignmentByParentIdConsignment = new BusinessObjects.Consignment();
                    this._UpToConsignmentByParentIdConsignment.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentAgentMap", "CollLoad");

                    this.SetPreSave("UpToConsignmentByParentIdConsignment", this._UpToConsignmentByParentIdConsignment);
                    this._UpToConsignmentByParentIdConsignment.Query.Where(this._UpToConsignmentByParentIdConsignment.Query.IdConsignment == this.ParentIdConsignment);
                    this._UpToConsignmentByParentIdConsignment.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentAgentMap", "CollLoad");
                    this._UpToConsignmentByParentIdConsignment.Query.Load();
                }

                return this._UpToConsignmentByParentIdConsignment;
            }

            // Setting null clears both the foreign key and the cached object. Setting an entity
            // copies its key now and registers it, so a key it only gets later when it is saved is
            // copied in again by ApplyPreSaveKeys.
            set
            {
                this.RemovePreSave("UpToConsignmentByParentIdConsignment");

                if (value == null)
                {
                    this.ParentIdConsignment = null;
                    this._UpToConsignmentByParentIdConsignment = null;
                }
                else
                {
                    this.ParentIdConsignment = value.IdConsignment;
                    this._UpToConsignmentByParentIdConsignment = value;
                    this.SetPreSave("UpToConsignmentByParentIdConsignment", this._UpToConsignmentByParentIdConsignment);
                }

            }
        }

        /// <summary>
        /// Same lazy load and caching as the parent property, but keyed on ChildIdConsignment.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Consignment UpToConsignmentByChildIdConsignment
        {
            get
            {
                if (this.es.IsLazyLoadDisabled) return null;

                if (this._UpToConsignmentByChildIdConsignment == null && ChildIdConsignment != null)
                {
                    this._UpToConsignmentByChildIdConsignment = new BusinessObjects.Consignment();
                    this._UpToConsignmentByChildIdConsignment.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentAgentMap", "CollLoad");

                    this.SetPreSave("UpToConsignmentByChildIdConsignment", this._UpToConsignmentByChildIdConsignment);
                    this._UpToConsignmentByChildIdConsignment.Query.Where(this._UpToConsignmentByChildIdConsignment.Query.IdConsignment == this.ChildIdConsignment);
                    this._UpToConsignmentByChildIdConsignment.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentAgentMap", "CollLoad");
                    this._UpToConsignmentByChildIdConsignment.Query.Load();
                }

                return this._UpToConsignmentByChildIdConsignment;
            }

            // Mirrors the parent setter for ChildIdConsignment.
            set
            {
                this.RemovePreSave("UpToConsignmentByChildIdConsignment");

                if (value == null)
                {
                    this.ChildIdConsignment = null;
                    this._UpToConsignmentByChildIdConsignment = null;
                }
                else
                {
                    this.ChildIdConsignment = value.IdConsignment;
                    this._UpToConsignmentByChildIdConsignment = value;
                    this.SetPreSave("UpToConsignmentByChildIdConsignment", this._UpToConsignmentByChildIdConsignment);
                }

            }
        }

        /// <summary>
        /// Same pattern for the user in ConsignmentAgentMapIdUser, matched on IdUser.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public User UpToUserByConsignmentAgentMapIdUser
        {
            get
            {
                if (this.es.IsLazyLoadDisabled) return null;

                if (this._UpToUserByConsignmentAgentMapIdUser == null && ConsignmentAgentMapIdUser != null)
                {
                    this._UpToUserByConsignmentAgentMapIdUser = new BusinessObjects.User();
                    this._UpToUserByConsignmentAgentMapIdUser.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentAgentMap", "CollLoad");

                    this.SetPreSave("UpToUserByConsignmentAgentMapIdUser", this._UpToUserByConsignmentAgentMapIdUser);
                    this._UpToUserByConsignmentAgentMapIdUser.Query.Where(this._UpToUserByConsignmentAgentMapIdUser.Query.IdUser == this.ConsignmentAgentMapIdUser);
                    this._UpToUserByConsignmentAgentMapIdUser.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentAgentMap", "CollLoad");
                    this._UpToUserByConsignmentAgentMapIdUser.Query.Load();
                }

                return this._UpToUserByConsignmentAgentMapIdUser;
            }

            // Mirrors the other setters for the user key.
            set
            {
                this.RemovePreSave("UpToUserByConsignmentAgentMapIdUser");

                if (value == null)
                {
                    this.ConsignmentAgentMapIdUser = null;
                    this._UpToUserByConsignmentAgentMapIdUser = null;
                }
                else
                {
                    this.ConsignmentAgentMapIdUser = value.IdUser;
                    this._UpToUserByConsignmentAgentMapIdUser = value;
                    this.SetPreSave("UpToUserByConsignmentAgentMapIdUser", this._UpToUserByConsignmentAgentMapIdUser);
                }

            }
        }

        /// <summary>
        /// Runs before this row is written. Each referenced entity that has been loaded or assigned
        /// pushes its current key into the matching column, so a parent saved earlier in the same
        /// operation supplies its newly generated key. Deleted rows are left untouched.
        /// </summary>
        protected override void ApplyPreSaveKeys()
        {
            if (!this.es.IsDeleted && _UpToConsignmentByParentIdConsignment != null)
            {
                this.ParentIdConsignment = this._UpToConsignmentByParentIdConsignment.IdConsignment;
            }
            if (!this.es.IsDeleted && _UpToConsignmentByChildIdConsignment != null)
            {
                this.ChildIdConsignment = this._UpToConsignmentByChildIdConsignment.IdConsignment;
            }
            if (!this.es.IsDeleted && _UpToUserByConsignmentAgentMapIdUser != null)
            {
                this.ConsignmentAgentMapIdUser = this._UpToUserByConsignmentAgentMapIdUser.IdUser;
            }
        }
    }


    /// <summary>
    /// Typed collection of ConsignmentAgentMap rows with a save that either replicates row by row
    /// or saves as one batch.
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Count = {Count}")]
    [System.Xml.Serialization.XmlType("ConsignmentAgentMapCollection")]
    public class ConsignmentAgentMapCollection : esConsignmentAgentMapCollection, IEnumerable<ConsignmentAgentMap>
    {
        public ConsignmentAgentMapCollection()
        {
        }

        /// <summary>
        /// Searches only rows already in memory. It returns null when none match, and
        /// SingleOrDefault throws if more than one row has the key.
        /// </summary>
        public ConsignmentAgentMap FindByPrimaryKey(long idConsignmentAgentMap)
        {
            return this.SingleOrDefault(e => e.IdConsignmentAgentMap == idConsignmentAgentMap);
        }

        /// <summary>
        /// Loads the collection from raw SQL text, and the result of Load is passed back to the
        /// caller.
        /// </summary>
        public bool LoadFromSql(string sql)
        {
            return this.Load(EntitySpaces.DynamicQuery.esQueryType.Text, sql);
        }

        /// <summary>
        /// Resolves the connection name for the collection's database group before choosing a save
        /// path.
        /// </summary>
        public override void Save()
        {
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentAgentMap", "Save");
            // When any other group is configured, each row is forced to the collection's group and
            // saved through the entity's own Save. That applies replication, change logging and
            // timing per row, then the method returns without a batch save.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("ConsignmentAgentMap", this.forceDatabaseGroup).Count > 0)
            {
                foreach (var obj in this)
                {
                    obj.ForceDataBaseGroup(this.forceDatabaseGroup);
                    obj.Save();
                }
                return;
            }
            // Otherwise every row's changes are gathered before the single batch write, because
            // the original values are needed for the comparison.
            var startQuery = DateTime.UtcNow;
            List<LoggingBase> changeLogs = new List<LoggingBase>();
            foreach (var obj in this)
            {
                obj.LogChanges(changeLogs);
                obj.SetSearchText();
            }

            base.Save();
            if (changeLogs.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(changeLogs);
            }

            var endQuery = DateTime.UtcNow;
            // One timing record covers the whole batch, with the collection's Count as the row
            // count.
            ConsignmentAgentMap.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, this.Count, this.Query.es.LastQuery);

        }
    }

    /// <summary>
    /// Typed dynamic query for ConsignmentAgentMap.
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
    public class ConsignmentAgentMapQuery : esConsignmentAgentMapQuery
    {
        public ConsignmentAgentMapQuery()
        {

        }
        /// <summary>
        /// The alias is stored for use when this query is joined into another query.
        /// </summary>
        public ConsignmentAgentMapQuery(string joinAlias)
        {
            this.es.JoinAlias = joinAlias;
        }
        protected override string GetQueryName()
        {
            return "ConsignmentAgentMapQuery";
        }
        /// <summary>
        /// Converts the query to XML text with the EntitySpaces serializer. The reverse operator
        /// below rebuilds a ConsignmentAgentMapQuery from such text.
        /// </summary>
        public static explicit operator string(ConsignmentAgentMapQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        public static explicit operator ConsignmentAgentMapQuery(string query)
        {
            return (ConsignmentAgentMapQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ConsignmentAgentMapQuery));
        }
    }

}
