/*
 * An invoice detail entity whose Save writes the row through its own database group and also
 * writes a copy into each other group that SessionData.IfCommonSavetoOtherGroupNumbers returns for
 * this table. The copies are built before this row is saved and are written after it. This order
 * lets a new row's generated key be copied onto them. Setting lookForOtherTablesToSave to false on
 * each copy makes that copy's Save skip the fan-out, the change log and the timing. Changed
 * columns of a modified row are collected as log entries before the save and sent after it. A
 * lazily loaded parent invoice and the pre-save key hook keep IdDortanixInvoice in step with an
 * assigned parent.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using DataAccess;

namespace BusinessObjects
{
    /// <summary>
    /// The type can be serialized as binary or as XML under this type name, and the debugger shows
    /// its column view through Debug.
    /// </summary>
    [Serializable, DebuggerDisplay("Data = {Debug}"), XmlType("DortanixInvoiceDetail")]
    public class DortanixInvoiceDetail : esDortanixInvoiceDetail
    {
        /// <summary>
        /// When true, Save fans out to the other groups and records logs and timing. Save sets it
        /// to false on every copy it builds, so a copy does a plain base save and cannot fan out
        /// again.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

        public DortanixInvoiceDetail()
        {
        }

        /// <summary>
        /// RootHidden makes the debugger list the base view's entries directly instead of nesting
        /// them under a Debug node.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
        {
            get
            {
                return base.Debug;
            }
        }
        /// <summary>
        /// Returns the concrete DortanixInvoiceDetail type rather than a base entity.
        /// </summary>
        public override esEntity CreateInstance()
        {
            return new DortanixInvoiceDetail();
        }

        /// <summary>
        /// Copies every column except those whose name starts with "id", compared without regard to
        /// case. Keys and foreign keys such as IdDortanixInvoice are therefore left unset on
        /// the clone.
        /// </summary>
        public override T Clone<T>()
        {
            // The new T is filled only from the columns this entity currently holds, so any other
            // column keeps its default value on the clone.
            T clone = Activator.CreateInstance<T>();
            var columnNames = base.GetCurrentListOfColumns();
            foreach (string columnName in columnNames)
            {
                if (!columnName.ToLower().StartsWith("id"))
                {
                    object columnValue = base.GetColumn(columnName);
                    clone.SetColumn(columnName, columnValue);
                }
            }

            return (T)clone;
        }

        /// <summary>
        /// Writes the same non-"id" columns onto an entity that already exists, so a row loaded
        /// from another group keeps its own key. IdDortanixInvoice is among the skipped columns and
        /// is left as it was on the target.
        /// </summary>
        public void Clone(esEntity entity)
        {
            var columnNames = base.GetCurrentListOfColumns();
            foreach (string columnName in columnNames)
            {
                if (!columnName.ToLower().StartsWith("id"))
                {
                    object columnValue = base.GetColumn(columnName);
                    entity.SetColumn(columnName, columnValue);
                }
            }
        }

        public override void Save()
        {
            // The connection is chosen for this entity's forced database group and the "Save"
            // operation before any loading or saving happens.
            es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "DortanixInvoiceDetail", "Save");
            // Captured before base.Save runs, because the save can change RowState. Later it
            // decides whether each copy must take over the newly generated key.
            bool rowEssentiallyDetached = RowState == esDataRowState.Added;
            var listOfOtherPseudoClonedObjectsToSave = new List<DortanixInvoiceDetail>();
            if (lookForOtherTablesToSave)
            {
                // There is one pass for each other group number, and an empty list means only this
                // row is saved. Only Modified and Added rows produce copies, so a row in any other
                // state adds none.
                foreach (int otherGroup in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("DortanixInvoiceDetail", this.forceDatabaseGroup))
                {
                    if (RowState == esDataRowState.Modified)
                    {
                        DortanixInvoiceDetail pseudoClonedEntityToSave = new DortanixInvoiceDetail();
                        pseudoClonedEntityToSave.ForceDataBaseGroup(otherGroup);
                        // First looks for the same key in the other group. If it is missing and
                        // the group is not 0, a clone is inserted with that key and with auto
                        // increment off. For example, key 42 missing in group 3 becomes a new row
                        // 42 in group 3.
                        if (!pseudoClonedEntityToSave.LoadByPrimaryKey(this.IdDortanixInvoiceDetail) && otherGroup != 0)
                        {
                            pseudoClonedEntityToSave = this.Clone<DortanixInvoiceDetail>();
                            pseudoClonedEntityToSave.IdDortanixInvoiceDetail = this.IdDortanixInvoiceDetail;
                            pseudoClonedEntityToSave.Meta.Columns.FindByColumnName("IdDortanixInvoiceDetail").IsAutoIncrement = false;
                            pseudoClonedEntityToSave.ForceDataBaseGroup(otherGroup);
                            pseudoClonedEntityToSave.RowState = esDataRowState.Added;
                        }

                        // The flag must be false so that saving this copy later goes straight to
                        // base.Save and does not loop back through the groups.
                        pseudoClonedEntityToSave.lookForOtherTablesToSave = false;
                        // Overwrites the copy's data columns with this row's current values,
                        // whether the copy was just loaded or just built.
                        this.Clone(pseudoClonedEntityToSave);
                        listOfOtherPseudoClonedObjectsToSave.Add(pseudoClonedEntityToSave);
                    }
                    else if (RowState == esDataRowState.Added)
                    {
                        // A new row has no generated key yet, so the clone carries no key until it
                        // is filled in after base.Save below.
                        DortanixInvoiceDetail pseudoClonedEntityToSave = this.Clone<DortanixInvoiceDetail>();
                        pseudoClonedEntityToSave.ForceDataBaseGroup(otherGroup);
                        pseudoClonedEntityToSave.lookForOtherTablesToSave = false;
                        listOfOtherPseudoClonedObjectsToSave.Add(pseudoClonedEntityToSave);
                    }
                }
            }
            else
            {
                base.Save();
                return;
            }

            DateTime startTime = DateTime.UtcNow;
            var changeLogs = new List<DataAccess.LoggingBase>();
            // Runs before base.Save so that it reads the Modified state and the original values as
            // they stand before the write.
            LogChanges(changeLogs);
            this.SetSearchText();
            base.Save();
            // The entries are sent only after base.Save returns, so an exception from the save
            // means no change log is sent.
            if (changeLogs.Count > 0)
                DataAccess.DataLog.ProcessLog(changeLogs);
            DateTime endTime = DateTime.UtcNow;
            // One row is reported, together with the text of the last query this entity's Query
            // ran.
            DortanixInvoiceDetail.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);
            // Copies are saved one by one after this row, in the order their groups were listed.
            foreach (DortanixInvoiceDetail pseudoClonedObjectToSave in listOfOtherPseudoClonedObjectsToSave)
            {
                // For a new row, the key this save produced is copied onto each copy, and auto
                // increment is turned off on the copy's column metadata. For example, if this row
                // got key 501, every other group also stores key 501.
                if (rowEssentiallyDetached)
                {
                    pseudoClonedObjectToSave.IdDortanixInvoiceDetail = IdDortanixInvoiceDetail;
                    pseudoClonedObjectToSave.Meta.Columns.FindByColumnName("IdDortanixInvoiceDetail").IsAutoIncrement = false;
                }

                pseudoClonedObjectToSave.Save();
            }
        }

        internal void SetSearchText()
        {
            if (RowState != esDataRowState.Added && RowState != esDataRowState.Modified)
                return;

            string searchText = String.Empty;
        }

        public string GetColumnType(string columnName)
        {
            // Matches the column name exactly and by case, so the spelling
            // "DortaNixInvoiceDetailModule" must be kept. Any unknown name returns an empty
            // string.
            switch (columnName)
            {
                case "IdDortanixInvoiceDetail": return "System.Int64";
                case "IdDortanixInvoice": return "System.Int64";
                case "DortanixInvoiceDetailDateCount": return "System.DateTime";
                case "DortanixInvoiceDetailCount": return "System.Decimal";
                case "DortanixInvoiceDetailRate": return "System.Decimal";
                case "DortanixInvoiceDetailTotal": return "System.Decimal";
                case "DortanixInvoiceDetailStatus": return "System.Int32";
                case "DortanixInvoiceDetailDescription": return "System.String";
                case "DortaNixInvoiceDetailModule": return "System.Int32";
                default: return "";
            }
        }

        internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
        {
            // Entries are made only for a Modified row, so inserts and deletes log nothing. The
            // primary key column is not compared.
            if (RowState == esDataRowState.Modified)
            {
                object origColumnValue = null;
                String currColumnValueStr = null;
                String dataType = String.Empty;
                String dataTypeExtraInfo = String.Empty;
                origColumnValue = this.GetOriginalColumnValue("IdDortanixInvoice");
                currColumnValueStr = this.str.IdDortanixInvoice;
                dataType = "System.Int64";
                dataTypeExtraInfo = String.Empty;

                // An entry is made only when both the original and the current text are non-null
                // and they differ. A change to or from null therefore logs nothing. For example, a
                // Status that goes from 1 to 2 logs "1" and "2".
                if (origColumnValue != null && currColumnValueStr != null && Convert.ToString(origColumnValue) != currColumnValueStr)
                    this.AddChangeLog(Convert.ToString(origColumnValue), currColumnValueStr, "IdDortanixInvoice", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);

                origColumnValue = this.GetOriginalColumnValue("DortanixInvoiceDetailDateCount");
                currColumnValueStr = this.str.DortanixInvoiceDetailDateCount;
                dataType = "System.DateTime";
                dataTypeExtraInfo = String.Empty;

                // The test still compares text, but when the original is a DateTime both sides are
                // logged as tick counts. The entry then holds plain numbers that do not depend on
                // date formatting.
                if (origColumnValue != null && currColumnValueStr != null && Convert.ToString(origColumnValue) != currColumnValueStr)
                {
                    string origString = Convert.ToString(origColumnValue);
                    if (origColumnValue is DateTime)
                    {
                        DateTime dt = (DateTime)origColumnValue;
                        origString = dt.Ticks.ToString();
                        currColumnValueStr = this.DortanixInvoiceDetailDateCount.Ticks.ToString();
                    }

                    this.AddChangeLog(origString, currColumnValueStr, "DortanixInvoiceDetailDateCount", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }

                origColumnValue = this.GetOriginalColumnValue("DortanixInvoiceDetailCount");
                currColumnValueStr = this.str.DortanixInvoiceDetailCount;
                dataType = "System.Decimal";
                dataTypeExtraInfo = String.Empty;

                if (origColumnValue != null && currColumnValueStr != null && Convert.ToString(origColumnValue) != currColumnValueStr)
                    this.AddChangeLog(Convert.ToString(origColumnValue), currColumnValueStr, "DortanixInvoiceDetailCount", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);

                origColumnValue = this.GetOriginalColumnValue("DortanixInvoiceDetailRate");
                currColumnValueStr = this.str.DortanixInvoiceDetailRate;
                dataType = "System.Decimal";
                dataTypeExtraInfo = String.Empty;

                if (origColumnValue != null && currColumnValueStr != null && Convert.ToString(origColumnValue) != currColumnValueStr)
                    this.AddChangeLog(Convert.ToString(origColumnValue), currColumnValueStr, "DortanixInvoiceDetailRate", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);

                origColumnValue = this.GetOriginalColumnValue("DortanixInvoiceDetailTotal");
                currColumnValueStr = this.str.DortanixInvoiceDetailTotal;
                dataType = "System.Decimal";
                dataTypeExtraInfo = String.Empty;

                if (origColumnValue != null && currColumnValueStr != null && Convert.ToString(origColumnValue) != currColumnValueStr)
                    this.AddChangeLog(Convert.ToString(origColumnValue), currColumnValueStr, "DortanixInvoiceDetailTotal", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);

                origColumnValue = this.GetOriginalColumnValue("DortanixInvoiceDetailStatus");
                currColumnValueStr = this.str.DortanixInvoiceDetailStatus;
                dataType = "System.Int32";
                dataTypeExtraInfo = String.Empty;

                if (origColumnValue != null && currColumnValueStr != null && Convert.ToString(origColumnValue) != currColumnValueStr)
                    this.AddChangeLog(Convert.ToString(origColumnValue), currColumnValueStr, "DortanixInvoiceDetailStatus", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);

                origColumnValue = this.GetOriginalColumnValue("DortanixInvoiceDetailDescription");
                currColumnValueStr = this.str.DortanixInvoiceDetailDescription;
                dataType = "System.String";
                dataTypeExtraInfo = String.Empty;

                if (origColumnValue != null && currColumnValueStr != null && Convert.ToString(origColumnValue) != currColumnValueStr)
                    this.AddChangeLog(Convert.ToString(origColumnValue), currColumnValueStr, "DortanixInvoiceDetailDescription", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);

                origColumnValue = this.GetOriginalColumnValue("DortaNixInvoiceDetailModule");
                currColumnValueStr = this.str.DortaNixInvoiceDetailModule;
                dataType = "System.Int32";
                dataTypeExtraInfo = String.Empty;

                if (origColumnValue != null && currColumnValueStr != null && Convert.ToString(origColumnValue) != currColumnValueStr)
                    this.AddChangeLog(Convert.ToString(origColumnValue), currColumnValueStr, "DortaNixInvoiceDetailModule", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
            }
        }

        /// <summary>
        /// Adds one entry to the caller's list and sends nothing itself. The entry carries this
        /// row's key, the table name and the column's old and new text, and Save sends the whole
        /// list after the write.
        /// </summary>
        private void AddChangeLog(String orginalValue, String currentValue, String columnName, String overrideColumnName, String dataType, String dataTypeExtraInfo, String enumName, String lookupRefFormula, String lookupForeignKeyFormula, String extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataAccess.DataChangeLogger {
                Id = IdDortanixInvoiceDetail,
                DataSetname = "DortanixInvoiceDetail",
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
        /// Returns at once when performance logging is switched off. A null query text becomes
        /// empty. Any exception is swallowed, so timing never makes a save fail.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, String queryStr)
        {
            try
            {
                if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
                    return;
                queryStr = queryStr.IfNullOrEmpty(String.Empty);
                DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("DortanixInvoiceDetail", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch { }
        }

        /// <summary>
        /// Deletes a row from the DortanixInvoiceDetail table. 
        /// </summary>
        /// <param name="idDortanixInvoiceDetail">Primary Key Property </param>
        public static void Delete(System.Int64 idDortanixInvoiceDetail)
        {
            // Only the key is set. AcceptChanges marks the entity as an existing unchanged row, so
            // MarkAsDeleted can turn it into a delete. Save makes no copies and no log for a
            // deleted row, so other groups are not touched.
            DortanixInvoiceDetail entity = new DortanixInvoiceDetail();
            entity.IdDortanixInvoiceDetail = idDortanixInvoiceDetail;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }

        /// <summary>
        /// Deletes a row from the DortanixInvoiceDetail table. 
        /// </summary>
        /// <param name="idDortanixInvoiceDetail">Primary Key Property </param>
        public static void Delete(System.Int64 idDortanixInvoiceDetail, esSqlAccessType sqlAccessType)
        {
            // Calls the Save overload that takes an access type, not the parameterless Save
            // defined above.
            DortanixInvoiceDetail entity = new DortanixInvoiceDetail();
            entity.IdDortanixInvoiceDetail = idDortanixInvoiceDetail;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }
        #region UpToDortanixInvoiceByIdDortanixInvoice - FK_DortanixInvoiceDetail_DortanixInvoice
        /// <summary>
        /// Creates an object of type <i>DortanixInvoice</i>,
        /// and through <i>DortanixInvoice</i> you can retrieve the properties of the class.
        /// </summary>
        [XmlIgnore]
        public BusinessObjects.DortanixInvoice UpToDortanixInvoiceByIdDortanixInvoice
        {
            get
            {
                // When lazy loading is disabled this returns null, even if a parent was assigned
                // through the setter.
                if (es.IsLazyLoadDisabled) return null;

                // Loads only once and only when the foreign key is set. A cached parent is
                // returned even if IdDortanixInvoice has since changed.
                if(this._UpToDortanixInvoiceByIdDortanixInvoice == null 
                    && IdDortanixInvoice != null                    )
                {
                    this._UpToDortanixInvoiceByIdDortanixInvoice = new BusinessObjects.DortanixInvoice();
                    // The parent and its query both use this class's group with the "CollLoad"
                    // operation name.
                    this._UpToDortanixInvoiceByIdDortanixInvoice.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "DortanixInvoiceDetail", "CollLoad");
                    // Registers the parent so that ApplyPreSaveKeys can take its key at save time.
                    this.SetPreSave("UpToDortanixInvoiceByIdDortanixInvoice", this._UpToDortanixInvoiceByIdDortanixInvoice);
                    this._UpToDortanixInvoiceByIdDortanixInvoice.Query.Where(this._UpToDortanixInvoiceByIdDortanixInvoice.Query.IdDortanixInvoice == this.IdDortanixInvoice); 
                    this._UpToDortanixInvoiceByIdDortanixInvoice.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "DortanixInvoiceDetail", "CollLoad");
                    // If no invoice matches, the unfilled parent object stays cached and is
                    // returned from then on without another load.
                    this._UpToDortanixInvoiceByIdDortanixInvoice.Query.Load();
                }

                return this._UpToDortanixInvoiceByIdDortanixInvoice;
            }
            
            set
            {
                // Drops any earlier parent registration first, so a replaced parent no longer
                // supplies the key.
                this.RemovePreSave("UpToDortanixInvoiceByIdDortanixInvoice");
                

                if(value == null)
                {
                    this.IdDortanixInvoice = null;
                    this._UpToDortanixInvoiceByIdDortanixInvoice = null;
                }
                else
                {
                    // Copies the parent's key now and registers the parent, so a key the parent
                    // gets later still reaches this row through ApplyPreSaveKeys.
                    this.IdDortanixInvoice = value.IdDortanixInvoice;
                    this._UpToDortanixInvoiceByIdDortanixInvoice = value;
                    this.SetPreSave("UpToDortanixInvoiceByIdDortanixInvoice", this._UpToDortanixInvoiceByIdDortanixInvoice);
                }
                
            }
        }
        #endregion
        

        protected override void ApplyPreSaveKeys()
        {
            // A deleted row is left alone, so its key is not rewritten from the parent.
            if (!this.es.IsDeleted)
            {
                // _UpToDortanixInvoiceByIdDortanixInvoice
                if (this._UpToDortanixInvoiceByIdDortanixInvoice != null)
                {
                    this.IdDortanixInvoice = this._UpToDortanixInvoiceByIdDortanixInvoice.IdDortanixInvoice;
                }
            }
        }
    }
}
