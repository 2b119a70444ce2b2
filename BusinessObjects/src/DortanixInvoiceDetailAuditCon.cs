/*
 * A link entity that ties an invoice detail to a consignment and a client, with all four columns
 * held as Int64. Save writes the row through the SQL2 connection setting and mirrors inserts,
 * updates and deletes into every other database group listed for this table. Copies are prepared
 * before this row is saved and written after it, and they carry lookForOtherTablesToSave set to
 * false so they do a plain base save. A new row's key is copied onto its copies with auto
 * increment turned off. Because that column metadata is shared, Save turns auto increment back on
 * once every copy is written.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Data.SqlClient;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using DataAccess;

namespace BusinessObjects
{
    [Serializable, DebuggerDisplay("Data = {Debug}"), XmlType("DortanixInvoiceDetailAuditCon")]
    public class DortanixInvoiceDetailAuditCon : esDortanixInvoiceDetailAuditCon
    {
        /// <summary>
        /// When true, Save fans out to other groups and logs. Copies get false so they save once
        /// and stop.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

        public DortanixInvoiceDetailAuditCon()
        {
        }

        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
        {
            get
            {
                return base.Debug;
            }
        }
        public override esEntity CreateInstance()
        {
            return new DortanixInvoiceDetailAuditCon();
        }

        /// <summary>
        /// Copies every column except the key IdDortanixInvoiceDetailAuditCon, so the invoice detail,
        /// consignment and client links are copied.
        /// </summary>
        public override T Clone<T>()
        {
            T clone = Activator.CreateInstance<T>();
            var columnNames = base.GetCurrentListOfColumns();
            foreach (string columnName in columnNames)
            {
                if (columnName != DortanixInvoiceDetailAuditConMetadata.ColumnNames.IdDortanixInvoiceDetailAuditCon)
                {
                    object columnValue = base.GetColumn(columnName);
                    clone.SetColumn(columnName, columnValue);
                }
            }

            return (T)clone;
        }

        /// <summary>
        /// Writes every column but the key onto an entity that already exists, so a row loaded in
        /// another group keeps its own key and takes the new links.
        /// </summary>
        public void Clone(esEntity entity)
        {
            var columnNames = base.GetCurrentListOfColumns();
            foreach (string columnName in columnNames)
            {
                if (columnName != DortanixInvoiceDetailAuditConMetadata.ColumnNames.IdDortanixInvoiceDetailAuditCon)
                {
                    object columnValue = base.GetColumn(columnName);
                    entity.SetColumn(columnName, columnValue);
                }
            }
        }

        public override void Save()
        {
            // Picks the connection from SessionData.SQL2 for the forced group before anything else
            // runs.
            es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, this.forceDatabaseGroup, "DortanixInvoiceDetailAuditCon", "Save");
            // Read before base.Save can change RowState. It decides later whether the copies take
            // the generated key.
            bool rowEssentiallyDetached = RowState == esDataRowState.Added;
            var listOfOtherPseudoClonedObjectsToSave = new List<DortanixInvoiceDetailAuditCon>();
            if (lookForOtherTablesToSave)
            {
                foreach (int otherGroup in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("DortanixInvoiceDetailAuditCon", this.forceDatabaseGroup))
                {
                    if (RowState == esDataRowState.Modified)
                    {
                        DortanixInvoiceDetailAuditCon pseudoClonedEntityToSave = new DortanixInvoiceDetailAuditCon();
                        pseudoClonedEntityToSave.ForceDataBaseGroup(otherGroup);
                        // If the key is missing in a group other than 0, a clone with the same key
                        // is built and marked Added so it is inserted. Otherwise the row that was
                        // loaded is updated.
                        if (!pseudoClonedEntityToSave.LoadByPrimaryKey(this.IdDortanixInvoiceDetailAuditCon) && otherGroup != 0)
                        {
                            pseudoClonedEntityToSave = this.Clone<DortanixInvoiceDetailAuditCon>();
                            pseudoClonedEntityToSave.IdDortanixInvoiceDetailAuditCon = this.IdDortanixInvoiceDetailAuditCon;
                            pseudoClonedEntityToSave.Meta.Columns.FindByColumnName("IdDortanixInvoiceDetailAuditCon").IsAutoIncrement = false;
                            pseudoClonedEntityToSave.ForceDataBaseGroup(otherGroup);
                            pseudoClonedEntityToSave.RowState = esDataRowState.Added;
                        }

                        pseudoClonedEntityToSave.lookForOtherTablesToSave = false;
                        // Copies every column but the key, so a modified link is updated in other
                        // groups too.
                        this.Clone(pseudoClonedEntityToSave);
                        listOfOtherPseudoClonedObjectsToSave.Add(pseudoClonedEntityToSave);
                    }
                    else if (RowState == esDataRowState.Added)
                    {
                        // The clone already holds the three link ids but not the key, which is
                        // filled in after this row is saved.
                        DortanixInvoiceDetailAuditCon pseudoClonedEntityToSave = this.Clone<DortanixInvoiceDetailAuditCon>();
                        pseudoClonedEntityToSave.ForceDataBaseGroup(otherGroup);
                        pseudoClonedEntityToSave.lookForOtherTablesToSave = false;
                        listOfOtherPseudoClonedObjectsToSave.Add(pseudoClonedEntityToSave);
                    }
                    else if (RowState == esDataRowState.Deleted)
                    {
                        // The same key is removed from each other group where it exists.
                        DortanixInvoiceDetailAuditCon pseudoClonedEntityToSave = new DortanixInvoiceDetailAuditCon();
                        pseudoClonedEntityToSave.ForceDataBaseGroup(otherGroup);
                        // Only a row that really exists in that group is queued for deletion, and
                        // a group without the key is skipped.
                        if (pseudoClonedEntityToSave.LoadByPrimaryKey(this.IdDortanixInvoiceDetailAuditCon))
                        {
                            pseudoClonedEntityToSave.MarkAsDeleted();
                            pseudoClonedEntityToSave.lookForOtherTablesToSave = false;
                            listOfOtherPseudoClonedObjectsToSave.Add(pseudoClonedEntityToSave);
                        }
                    }
                }
            }
            else
            {
                // Copies return through here, so they never reach the reset below. Auto increment
                // stays off until the outer Save has written every copy.
                base.Save();
                return;
            }

            DateTime startTime = DateTime.UtcNow;
            var changeLogs = new List<DataAccess.LoggingBase>();
            // Reads the Modified state and the original values before base.Save writes the row.
            LogChanges(changeLogs);
            this.SetSearchText();
            base.Save();
            if (changeLogs.Count > 0)
                DataAccess.DataLog.ProcessLog(changeLogs);
            DateTime endTime = DateTime.UtcNow;
            // Reports one row and the last query's text, unless performance logging is off.
            DortanixInvoiceDetailAuditCon.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);
            foreach (DortanixInvoiceDetailAuditCon pseudoClonedObjectToSave in listOfOtherPseudoClonedObjectsToSave)
            {
                // For example, if this row was given key 77, each copy is inserted as 77. Because
                // the metadata is shared, turning auto increment off here affects every instance
                // until the reset that follows.
                if (rowEssentiallyDetached)
                {
                    pseudoClonedObjectToSave.IdDortanixInvoiceDetailAuditCon = IdDortanixInvoiceDetailAuditCon;
                    pseudoClonedObjectToSave.Meta.Columns.FindByColumnName("IdDortanixInvoiceDetailAuditCon").IsAutoIncrement = false;
                }

                pseudoClonedObjectToSave.Save();
            }
            // The metadata is shared by every DortanixInvoiceDetailAuditCon, so auto increment is
            // turned back on for later inserts.
            Meta.Columns.FindByColumnName("IdDortanixInvoiceDetailAuditCon").IsAutoIncrement = true;
        }

        internal void SetSearchText()
        {
            if (RowState != esDataRowState.Added && RowState != esDataRowState.Modified)
                return;

            string searchText = String.Empty;
        }

        public string GetColumnType(string columnName)
        {
            // All four columns are Int64. Names must match exactly, and an unknown name returns an
            // empty string.
            switch (columnName)
            {
                case "IdDortanixInvoiceDetailAuditCon": return "System.Int64";
                case "IdDortanixInvoiceDetail": return "System.Int64";
                case "IdConsignment": return "System.Int64";
                case "IdClient": return "System.Int64";
                default: return "";
            }
        }

        internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
        {
            // Only a Modified row is compared, and only the three link columns are checked, not
            // the key.
            if (RowState == esDataRowState.Modified)
            {
                object origColumnValue = null;
                String currColumnValueStr = null;
                String dataType = String.Empty;
                String dataTypeExtraInfo = String.Empty;
                origColumnValue = this.GetOriginalColumnValue("IdDortanixInvoiceDetail");
                currColumnValueStr = this.str.IdDortanixInvoiceDetail;
                dataType = "System.Int64";
                dataTypeExtraInfo = String.Empty;

                // An entry is made only when both sides are non-null and their text differs. For
                // example, IdClient going from 10 to 12 logs "10" and "12", while a change to null
                // logs nothing.
                if (origColumnValue != null && currColumnValueStr != null && Convert.ToString(origColumnValue) != currColumnValueStr)
                    this.AddChangeLog(Convert.ToString(origColumnValue), currColumnValueStr, "IdDortanixInvoiceDetail", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);

                origColumnValue = this.GetOriginalColumnValue("IdConsignment");
                currColumnValueStr = this.str.IdConsignment;
                dataType = "System.Int64";
                dataTypeExtraInfo = String.Empty;

                if (origColumnValue != null && currColumnValueStr != null && Convert.ToString(origColumnValue) != currColumnValueStr)
                    this.AddChangeLog(Convert.ToString(origColumnValue), currColumnValueStr, "IdConsignment", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);

                origColumnValue = this.GetOriginalColumnValue("IdClient");
                currColumnValueStr = this.str.IdClient;
                dataType = "System.Int64";
                dataTypeExtraInfo = String.Empty;

                if (origColumnValue != null && currColumnValueStr != null && Convert.ToString(origColumnValue) != currColumnValueStr)
                    this.AddChangeLog(Convert.ToString(origColumnValue), currColumnValueStr, "IdClient", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
            }
        }

        /// <summary>
        /// Builds one entry for the caller's list using this row's key and the table name. Save
        /// sends the list after the write.
        /// </summary>
        private void AddChangeLog(String orginalValue, String currentValue, String columnName, String overrideColumnName, String dataType, String dataTypeExtraInfo, String enumName, String lookupRefFormula, String lookupForeignKeyFormula, String extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataAccess.DataChangeLogger {
                Id = IdDortanixInvoiceDetailAuditCon,
                DataSetname = "DortanixInvoiceDetailAuditCon",
                FieldName = columnName,
                OldValue = orginalValue,
                NewValue = currentValue,
                DataType = dataType,
                DisplayFieldName = overrideColumnName,
                EnumName = enumName,
                LookupRefFormula = lookupRefFormula,
                LookupForeignKeyFormula = lookupForeignKeyFormula,
                DataTypeExtraInfo = extraInfo,
                HiddenDataChange = hiddenDataChange});
        }

        /// <summary>
        /// Logging failures are swallowed, so a save never fails because of timing. A null query
        /// text is sent as empty.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, String queryStr)
        {
            try
            {
                if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
                    return;
                queryStr = queryStr.IfNullOrEmpty(String.Empty);
                DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("DortanixInvoiceDetailAuditCon", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch { }
        }

        /// <summary>
        /// Deletes a row from the DortanixInvoiceDetailAuditCon table. 
        /// </summary>
        /// <param name="idDortanixInvoiceDetailAuditCon">Primary Key Property </param>
        public static void Delete(System.Int64 idDortanixInvoiceDetailAuditCon)
        {
            // Deletes by key without loading the row first. The row is deleted in the other groups
            // too, but the change log is skipped.
            DortanixInvoiceDetailAuditCon entity = new DortanixInvoiceDetailAuditCon();
            entity.IdDortanixInvoiceDetailAuditCon = idDortanixInvoiceDetailAuditCon;
            // AcceptChanges makes the key-only entity an unchanged row, so MarkAsDeleted puts it
            // in the Deleted state that Save's delete branch handles.
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }

        /// <summary>
        /// Deletes a row from the DortanixInvoiceDetailAuditCon table. 
        /// </summary>
        /// <param name="idDortanixInvoiceDetailAuditCon">Primary Key Property </param>
        public static void Delete(System.Int64 idDortanixInvoiceDetailAuditCon, esSqlAccessType sqlAccessType)
        {
            // Uses the Save overload that takes an access type, not the parameterless Save defined
            // above.
            DortanixInvoiceDetailAuditCon entity = new DortanixInvoiceDetailAuditCon();
            entity.IdDortanixInvoiceDetailAuditCon = idDortanixInvoiceDetailAuditCon;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }
    }
}
