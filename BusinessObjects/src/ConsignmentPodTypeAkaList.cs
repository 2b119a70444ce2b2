/*
 * Persists an alternative-name row for a delivery type, and can mirror each save into other
 * database groups under the same primary key. Save first builds one copy per target group: for an
 * update it loads or creates the matching row there, and for an insert it clones the values. It
 * then saves this row, logs column changes and timing, and only afterwards saves the copies,
 * giving inserted copies the new key. Copies have lookForOtherTablesToSave cleared, so their own
 * Save takes a plain path with no fan-out and no logging.
 */
using System;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace BusinessObjects
{
    /// <summary>
    /// Entity holding an alternative name for a delivery type; saves can be mirrored to other
    /// database groups under the same key.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlType("ConsignmentPodTypeAkaList")]
    [System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
    public class ConsignmentPodTypeAkaList : esConsignmentPodTypeAkaList
    {
        /// <summary>
        /// Cleared on copies so that saving a copy does not copy to the groups again.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

        public ConsignmentPodTypeAkaList()
        {
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get
            {
                return base.Debug;
            }
        }

        public override esEntity CreateInstance()
        {
            return new ConsignmentPodTypeAkaList();
        }

        /// <summary>
        /// Skips columns starting with "id" in any case, so the key and IdClient are not copied.
        /// </summary>
        public override T Clone<T>()
        {
            // The copy is a fresh object, so its key column stays unset until a caller assigns
            // one, as Save does for mirrored rows.
            T entity = new T();

            foreach (var item in this.GetCurrentListOfColumns())
            {
                // Example: "IdClient" lowers to "idclient" and is skipped, while
                // "ConsignmentPodTypeAka" is copied; any column whose name begins with those two
                // letters is skipped.
                if (!item.ToLower().StartsWith("id"))
                {
                    object value = this.GetColumn(item);
                    entity.SetColumn(item, value);
                }
            }

            return entity;
        }

        /// <summary>
        /// Copies non-id columns into an existing entity, keeping its key and row state.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (var item in this.GetCurrentListOfColumns())
            {
                if (!item.ToLower().StartsWith("id"))
                {
                    object value = this.GetColumn(item);
                    entity.SetColumn(item, value);
                }
            }
        }

        public override void Save()
        {
            // The connection follows this entity's forced group; each copy has its own group
            // forced, so its Save resolves that group's connection.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentPodTypeAkaList", "Save");

            

            // Read before base.Save resets RowState.
            bool isInsert = this.RowState == esDataRowState.Added;
            List<ConsignmentPodTypeAkaList> otherSaveLst = new List<ConsignmentPodTypeAkaList>();

            if (this.lookForOtherTablesToSave)

            {

                // Group numbers come from this table name and this entity's forced group; an empty
                // result means no copies are built.
                foreach (var item in SessionData.IfCommonSavetoOtherGroupNumbers("ConsignmentPodTypeAkaList", this.forceDatabaseGroup))

                {

                    // Updates load the matching row in each target group; a missing row is created
                    // there with the same key, except in group 0.
                    if (this.RowState == esDataRowState.Modified)

                    {

                        ConsignmentPodTypeAkaList temp = new ConsignmentPodTypeAkaList();

                        // The group is forced before the load so the lookup by key runs against
                        // the target group.
                        temp.ForceDataBaseGroup(item);

                        

                        // A false result means no row with this key exists in the target group
                        // yet.
                        if (!temp.LoadByPrimaryKey(this.IdConsignmentPodTypeAkaList))

                        {

                            if (item != 0)

                            {

                                temp = this.Clone<ConsignmentPodTypeAkaList>();

                                temp.IdConsignmentPodTypeAkaList = this.IdConsignmentPodTypeAkaList;

                                // Turning off auto-increment lets the insert keep the explicit
                                // key.
                                temp.Meta.Columns.FindByColumnName("IdConsignmentPodTypeAkaList").IsAutoIncrement = false;

                                // The group must be forced again because temp now holds the clone,
                                // not the object that was bound to the group above.
                                temp.ForceDataBaseGroup(item);

                                // Marking the copy as added makes its Save issue an insert rather
                                // than an update.
                                temp.RowState = esDataRowState.Added;

                            }
                            else
                            {
                                // Skipping here means group 0 never gets an entry in otherSaveLst
                                // for this update.
                                continue;
                            }

                        }

                        

                        // The copy's own Save then takes the plain branch below and does not loop
                        // over the groups again.
                        temp.lookForOtherTablesToSave = false;

                        // Applies the current values to the copy whether it was loaded or created.
                        this.Clone(temp);

                        otherSaveLst.Add(temp);

                    }

                    else if (this.RowState == esDataRowState.Added)

                    {

                        // The clone has no key yet; it receives this row's new key after
                        // base.Save, once the database has assigned it.
                        ConsignmentPodTypeAkaList temp = this.Clone<ConsignmentPodTypeAkaList>();

                        

                        temp.ForceDataBaseGroup(item);

                        temp.lookForOtherTablesToSave = false;

                        otherSaveLst.Add(temp);

                    }

                }

            }
            else
            {
                // Copy saves skip change and performance logging.
                base.Save();
                return;
            }

            // The measured span covers change logging, base.Save and processing of the change log,
            // since the end time is taken after all three.
            DateTime startQuery = DateTime.UtcNow;

            List<LoggingBase> changeLogsList = new List<LoggingBase>();

            // Must run before base.Save, while original values are still available.
            this.LogChanges(changeLogsList);

            this.SetSearchText();
            base.Save();
           
            // Entries are processed only after base.Save returns, so a save that throws writes no
            // change log.
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }


            DateTime endQuery = DateTime.UtcNow;


            // The row count passed is 1 and the query text is the last statement recorded on this
            // entity's Query.
            LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);

            // Copies save after this row; a failure here leaves earlier groups already written.
            foreach (var item in otherSaveLst)
            {
                // isInsert was read before base.Save, because RowState no longer shows Added at
                // this point.
                if (isInsert)
                {
                    // Example: this insert gets id 12, so each copy is inserted with id 12.
                    item.IdConsignmentPodTypeAkaList = this.IdConsignmentPodTypeAkaList;
                    item.Meta.Columns.FindByColumnName("IdConsignmentPodTypeAkaList").IsAutoIncrement = false;
                }
                // Each copy has the flag cleared, so this call saves it directly without logging
                // or further copies.
                item.Save();
            }
        }

        /// <summary>
        /// Returns at once for any row state other than added or modified.
        /// </summary>
        internal void SetSearchText()
        {

            if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified) return;


            string searchText = string.Empty;

        }

        /// <summary>
        /// Returns an empty string for column names it does not know.
        /// </summary>
        public string GetColumnType(string columnName)
        {

            // Matching uses exact, case-sensitive column names: "IdClient" gives "System.Int64",
            // but "idclient" falls to the default.
            switch (columnName)
            {

                case ConsignmentPodTypeAkaListMetadata.ColumnNames.IdConsignmentPodTypeAkaList: return "System.Int64";

                case ConsignmentPodTypeAkaListMetadata.ColumnNames.ConsignmentPodType: return "System.String";

                case ConsignmentPodTypeAkaListMetadata.ColumnNames.ConsignmentPodTypeAka: return "System.String";

                case ConsignmentPodTypeAkaListMetadata.ColumnNames.IdClient: return "System.Int64";


                default: return "";

            }
        }

        /// <summary>
        /// Only updates are logged; a null on either side suppresses the entry. The key column is
        /// not compared.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {

                object o = null;

                string s = null;

                string dataType = string.Empty;

                string dataTypeExtraInfo = string.Empty;

                // Each column is compared by its original value against the string form of its
                // current value; the same pattern repeats for every column below.
                o = this.GetOriginalColumnValue(ConsignmentPodTypeAkaListMetadata.ColumnNames.ConsignmentPodType);

                s = this.str.ConsignmentPodType;

                dataType = "System.String";

                dataTypeExtraInfo = string.Empty;

                // Example: original 5 and current "5" are equal after Convert.ToString, so nothing
                // is logged; original 5 and current "7" add one entry.
                if (o != null && s != null)

                    if (Convert.ToString(o) != s)
                    {

                        string orginalValue = Convert.ToString(o);

                        bool HiddenDataChange = false;

                        string EnumName = "";

                        string LookupRefFormula = "";

                        string LookupForeignKeyFormula = "";

                        string columnName = ConsignmentPodTypeAkaListMetadata.ColumnNames.ConsignmentPodType;

                        string DisplayFieldName = "";

                        AddChangeLog(orginalValue, s, columnName, DisplayFieldName, dataType, dataTypeExtraInfo, EnumName,
                               LookupRefFormula, LookupForeignKeyFormula, DisplayFieldName, changeLogsList, HiddenDataChange);


                    }
                // Same check for the alternative-name column.
                o = this.GetOriginalColumnValue(ConsignmentPodTypeAkaListMetadata.ColumnNames.ConsignmentPodTypeAka);

                s = this.str.ConsignmentPodTypeAka;

                dataType = "System.String";

                dataTypeExtraInfo = string.Empty;

                if (o != null && s != null)

                    if (Convert.ToString(o) != s)
                    {

                        string orginalValue = Convert.ToString(o);

                        bool HiddenDataChange = false;

                        string EnumName = "";

                        string LookupRefFormula = "";

                        string LookupForeignKeyFormula = "";

                        string columnName = ConsignmentPodTypeAkaListMetadata.ColumnNames.ConsignmentPodTypeAka;

                        string DisplayFieldName = "";

                        AddChangeLog(orginalValue, s, columnName, DisplayFieldName, dataType, dataTypeExtraInfo, EnumName,
                               LookupRefFormula, LookupForeignKeyFormula, DisplayFieldName, changeLogsList, HiddenDataChange);


                    }
                // Same check for IdClient, which is logged with the Int64 type name.
                o = this.GetOriginalColumnValue(ConsignmentPodTypeAkaListMetadata.ColumnNames.IdClient);

                s = this.str.IdClient;

                dataType = "System.Int64";

                dataTypeExtraInfo = string.Empty;

                if (o != null && s != null)

                    if (Convert.ToString(o) != s)
                    {

                        string orginalValue = Convert.ToString(o);

                        bool HiddenDataChange = false;

                        string EnumName = "";

                        string LookupRefFormula = "";

                        string LookupForeignKeyFormula = "";

                        string columnName = ConsignmentPodTypeAkaListMetadata.ColumnNames.IdClient;

                        string DisplayFieldName = "";

                        AddChangeLog(orginalValue, s, columnName, DisplayFieldName, dataType, dataTypeExtraInfo, EnumName,
                               LookupRefFormula, LookupForeignKeyFormula, DisplayFieldName, changeLogsList, HiddenDataChange);


                    }



            }

        }

        /// <summary>
        /// Only appends to the caller's list; nothing is written until Save hands the list to
        /// DataLog.ProcessLog after base.Save.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName,
                                 string overrideColumnName,
                                 string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula,
                                 string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {

            changeLogsList.Add(new DataChangeLogger { Id = this.IdConsignmentPodTypeAkaList, DataSetname = "ConsignmentPodTypeAkaList", FieldName = columnName, OldValue = orginalValue, NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange });
        }

        /// <summary>
        /// Any logging error is swallowed so the save still completes.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount,
                                                   string queryStr)
        {
            try
            {
                // When the logger is disabled, the method returns before any logger object is
                // built.
                if (!DataLog.LogDatabasePerformanceLoggerEnabled)
                {
                    return;
                }

                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                // The logger is tagged with this table name, so every entity of this type logs
                // under the same name.
                DataLog.ProcessLog(new DatabasePerformanceLogger("ConsignmentPodTypeAkaList", startQuery, endQuery, queryStr, rowCount, queryType));
            }

            catch
            {

            }


        }



        /// <summary>
        /// AcceptChanges first so the entity counts as existing and MarkAsDeleted issues a delete
        /// by key without a load.
        /// </summary>
        public static void Delete(Int64 idConsignmentPodTypeAkaList)

        {
            ConsignmentPodTypeAkaList entity = new ConsignmentPodTypeAkaList();
            entity.IdConsignmentPodTypeAkaList = idConsignmentPodTypeAkaList;

            entity.AcceptChanges();
            entity.MarkAsDeleted();
            // This runs the overridden Save: RowState is deleted, so the loop builds no copies and
            // LogChanges adds nothing. Only this group's row is removed. Example: Delete(12)
            // deletes key 12 through the connection for this entity's group.
            entity.Save();
        }

        /// <summary>
        /// Passes the access type to the base Save overload; this class overrides only the
        /// parameterless Save.
        /// </summary>
        public static void Delete(Int64 idConsignmentPodTypeAkaList, esSqlAccessType sqlAccessType)

        {
            ConsignmentPodTypeAkaList entity = new ConsignmentPodTypeAkaList();
            entity.IdConsignmentPodTypeAkaList = idConsignmentPodTypeAkaList;

            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }


    }
}
