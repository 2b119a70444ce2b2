/*
 * Entity for one ConsignmentPodReportTemplate row. Its Save writes through the connection for its
 * forced database group and, when the session lists other groups for common saving, copies the row
 * into each of them. Save builds the copies first, then logs field changes, saves itself, records
 * timing and finally saves the copies; a new row's copies take the key generated by the first
 * insert. Copies have lookForOtherTablesToSave cleared, so their own Save goes straight to
 * base.Save without fanning out again. LogChanges compares original and current values per column
 * and queues DataChangeLogger entries for DataLog.
 */
using System;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace BusinessObjects
{
    [Serializable]
    [System.Xml.Serialization.XmlType("ConsignmentPodReportTemplate")]
    [System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
    public class ConsignmentPodReportTemplate : esConsignmentPodReportTemplate
    {
        /// <summary>
        /// When true, Save copies the row into the other configured groups; each copy sets this to
        /// false so its Save does not log, time or copy again.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

        public ConsignmentPodReportTemplate()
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

        /// <summary>
        /// Gives the framework a new instance of this concrete type when it needs a fresh entity.
        /// </summary>
        public override esEntity CreateInstance()
        {
            return new ConsignmentPodReportTemplate();
        }

        /// <summary>
        /// Copies every current column whose name does not start with "id" (in any case) onto a new
        /// T, so IdClient, IdReportTemplate and the key stay unset while
        /// ConsignmentPodReportTemplateCreatedIdUser is copied; callers set the ids they need
        /// afterwards.
        /// </summary>
        public override T Clone<T>()
        {
            T entity = new T();

            foreach (var item in this.GetCurrentListOfColumns())
            {
                if (!item.ToLower().StartsWith("id"))
                {
                    object value = this.GetColumn(item);
                    entity.SetColumn(item, value);
                }
            }

            return entity;
        }

        /// <summary>
        /// Same column copy as Clone&lt;T&gt; but onto an existing entity, overwriting its non-id
        /// columns; Save uses it to push this row's current values onto a copy loaded from another
        /// group.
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
            // The connection is chosen before any load or save so this row goes to its forced
            // group.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentPodReportTemplate", "Save");

            

            // Captured up front so the key hand-off to the copies at the end follows the state the
            // row had before it was saved.
            bool isInsert = this.RowState == esDataRowState.Added;
            List<ConsignmentPodReportTemplate> otherSaveLst = new List<ConsignmentPodReportTemplate>();

            // A copy made by this method has the flag cleared and takes the else branch below.
            if (this.lookForOtherTablesToSave)

            {

                // Each number is another group to receive this row; an empty list leaves
                // otherSaveLst empty and only this row is saved.
                foreach (var item in SessionData.IfCommonSavetoOtherGroupNumbers("ConsignmentPodReportTemplate", this.forceDatabaseGroup))

                {

                    // Rows that are neither Modified nor Added, such as a Deleted row, produce no
                    // copy in any group.
                    if (this.RowState == esDataRowState.Modified)

                    {

                        ConsignmentPodReportTemplate temp = new ConsignmentPodReportTemplate();

                        temp.ForceDataBaseGroup(item);

                        

                        // For an update, the row with the same key is loaded from the target group
                        // so the change lands on that existing row.
                        if (!temp.LoadByPrimaryKey(this.IdConsignmentPodReportTemplate))

                        {

                            // Group 0 gets no created row when the key is missing; nothing is
                            // saved to that group.
                            if (item != 0)

                            {

                                // The target group lacks the row, so one is built here; Clone
                                // leaves the id columns unset, so the key and both foreign keys
                                // are set by hand.
                                temp = this.Clone<ConsignmentPodReportTemplate>();

                                temp.IdConsignmentPodReportTemplate = this.IdConsignmentPodReportTemplate;

                                temp.IdClient = this.IdClient;

                                temp.IdReportTemplate = this.IdReportTemplate;

                                // Auto-increment is switched off for the key column so the insert
                                // into the other group uses the copied key rather than a generated
                                // one.
                                temp.Meta.Columns.FindByColumnName("IdConsignmentPodReportTemplate").IsAutoIncrement = false;

                                temp.ForceDataBaseGroup(item);

                                // Marked Added so its Save inserts rather than updating a row the
                                // group does not have.
                                temp.RowState = esDataRowState.Added;

                            }

                            else

                            {

                                continue;

                            }

                        }

                        

                        // Cleared so the copy's Save goes straight to base.Save instead of copying
                        // again.
                        temp.lookForOtherTablesToSave = false;

                        // Overwrites the loaded or newly built copy's non-id columns with this
                        // row's current values; the ids it already holds stay.
                        this.Clone(temp);

                        otherSaveLst.Add(temp);

                    }

                    else if (this.RowState == esDataRowState.Added)

                    {

                        // For an insert, the key is not known yet, so it is not set here; it is
                        // filled in after this row's own insert, near the end of Save.
                        ConsignmentPodReportTemplate temp = this.Clone<ConsignmentPodReportTemplate>();

                        temp.IdClient = this.IdClient;

                        temp.IdReportTemplate = this.IdReportTemplate;

                        

                        temp.ForceDataBaseGroup(item);

                        temp.lookForOtherTablesToSave = false;

                        otherSaveLst.Add(temp);

                    }

                }

            }
            else
            {
                // Copies and other rows with the flag cleared are saved with no change log, search
                // text or timing record.
                base.Save();
                return;
            }

            DateTime startQuery = DateTime.UtcNow;

            List<LoggingBase> changeLogsList = new List<LoggingBase>();

            // Changes are gathered before base.Save, while the row still holds both original and
            // current values.
            this.LogChanges(changeLogsList);

            this.SetSearchText();
            // This row is saved before any copy, so for an insert its generated key exists by the
            // time the copies need it.
            base.Save();
           
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }


            DateTime endQuery = DateTime.UtcNow;


            // The timing covers only this row's own save; the copies saved below are not included.
            LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);

            // Copies are saved only after this row's save has returned without throwing.
            foreach (var item in otherSaveLst)
            {
                if (isInsert)
                {
                    // Each copy takes the key this insert generated so the same key exists in
                    // every group; if the insert here yields 57, every copy is inserted with 57.
                    item.IdConsignmentPodReportTemplate = this.IdConsignmentPodReportTemplate;
                    item.Meta.Columns.FindByColumnName("IdConsignmentPodReportTemplate").IsAutoIncrement = false;
                }
                item.Save();
            }
        }

        internal void SetSearchText()
        {

            if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified) return;


            string searchText = string.Empty;

        }

        /// <summary>
        /// Maps a column-name constant to the .NET type name of that column; an unknown name, or
        /// null, returns an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {

            switch (columnName)
            {

                case ConsignmentPodReportTemplateMetadata.ColumnNames.IdConsignmentPodReportTemplate: return "System.Int64";

                case ConsignmentPodReportTemplateMetadata.ColumnNames.IdReportTemplate: return "System.Int64";

                case ConsignmentPodReportTemplateMetadata.ColumnNames.ConsignmentPodReportTemplateCreatedIdUser: return "System.Int64";

                case ConsignmentPodReportTemplateMetadata.ColumnNames.ConsignmentPodReportTemplateCreatedDate: return "System.DateTime";

                case ConsignmentPodReportTemplateMetadata.ColumnNames.ConsignmentPodReportTemplateName: return "System.String";

                case ConsignmentPodReportTemplateMetadata.ColumnNames.IdClient: return "System.Int64";

                case ConsignmentPodReportTemplateMetadata.ColumnNames.ConsignmentPodReportTemplateStatus: return "System.Int32";

                case ConsignmentPodReportTemplateMetadata.ColumnNames.ConsignmentPodReportLogic: return "System.String";


                default: return "";

            }
        }

        /// <summary>
        /// Only Modified rows produce entries; Added and Deleted rows add nothing. The key column
        /// is not compared, and each of the other seven columns is checked in turn.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {

                object o = null;

                string s = null;

                string dataType = string.Empty;

                string dataTypeExtraInfo = string.Empty;

                o = this.GetOriginalColumnValue(ConsignmentPodReportTemplateMetadata.ColumnNames.IdReportTemplate);

                s = this.str.IdReportTemplate;

                dataType = "System.Int64";

                dataTypeExtraInfo = string.Empty;

                // Values are compared in their string form, and a change from or to null is not
                // logged because both sides must be non-null.
                if (o != null && s != null)

                    if (Convert.ToString(o) != s)
                    {

                        string orginalValue = Convert.ToString(o);

                        bool HiddenDataChange = false;

                        string EnumName = "";

                        string LookupRefFormula = "";

                        string LookupForeignKeyFormula = "";

                        string columnName = ConsignmentPodReportTemplateMetadata.ColumnNames.IdReportTemplate;

                        string DisplayFieldName = "";

                        AddChangeLog(orginalValue, s, columnName, DisplayFieldName, dataType, dataTypeExtraInfo, EnumName,
                               LookupRefFormula, LookupForeignKeyFormula, DisplayFieldName, changeLogsList, HiddenDataChange);


                    }
                o = this.GetOriginalColumnValue(ConsignmentPodReportTemplateMetadata.ColumnNames.ConsignmentPodReportTemplateCreatedIdUser);

                s = this.str.ConsignmentPodReportTemplateCreatedIdUser;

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

                        string columnName = ConsignmentPodReportTemplateMetadata.ColumnNames.ConsignmentPodReportTemplateCreatedIdUser;

                        string DisplayFieldName = "";

                        AddChangeLog(orginalValue, s, columnName, DisplayFieldName, dataType, dataTypeExtraInfo, EnumName,
                               LookupRefFormula, LookupForeignKeyFormula, DisplayFieldName, changeLogsList, HiddenDataChange);


                    }
                o = this.GetOriginalColumnValue(ConsignmentPodReportTemplateMetadata.ColumnNames.ConsignmentPodReportTemplateCreatedDate);

                s = this.str.ConsignmentPodReportTemplateCreatedDate;

                dataType = "System.DateTime";

                dataTypeExtraInfo = string.Empty;

                if (o != null && s != null)

                    if (Convert.ToString(o) != s)
                    {

                        string orginalValue = Convert.ToString(o);

                        // DateTime values are logged as tick counts, which keep fractions of a
                        // second and do not depend on culture formatting.
                        if (o is DateTime)
                        {
                            DateTime dt = (DateTime)o;
                            orginalValue = dt.Ticks.ToString();
                            // The current value is taken from the typed property, not the string
                            // form, to get its ticks.
                            s = this.ConsignmentPodReportTemplateCreatedDate.Ticks.ToString();
                        }

                        bool HiddenDataChange = false;

                        string EnumName = "";

                        string LookupRefFormula = "";

                        string LookupForeignKeyFormula = "";

                        string columnName = ConsignmentPodReportTemplateMetadata.ColumnNames.ConsignmentPodReportTemplateCreatedDate;

                        string DisplayFieldName = "";

                        AddChangeLog(orginalValue, s, columnName, DisplayFieldName, dataType, dataTypeExtraInfo, EnumName,
                               LookupRefFormula, LookupForeignKeyFormula, DisplayFieldName, changeLogsList, HiddenDataChange);


                    }
                o = this.GetOriginalColumnValue(ConsignmentPodReportTemplateMetadata.ColumnNames.ConsignmentPodReportTemplateName);

                s = this.str.ConsignmentPodReportTemplateName;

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

                        string columnName = ConsignmentPodReportTemplateMetadata.ColumnNames.ConsignmentPodReportTemplateName;

                        string DisplayFieldName = "";

                        AddChangeLog(orginalValue, s, columnName, DisplayFieldName, dataType, dataTypeExtraInfo, EnumName,
                               LookupRefFormula, LookupForeignKeyFormula, DisplayFieldName, changeLogsList, HiddenDataChange);


                    }
                o = this.GetOriginalColumnValue(ConsignmentPodReportTemplateMetadata.ColumnNames.IdClient);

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

                        string columnName = ConsignmentPodReportTemplateMetadata.ColumnNames.IdClient;

                        string DisplayFieldName = "";

                        AddChangeLog(orginalValue, s, columnName, DisplayFieldName, dataType, dataTypeExtraInfo, EnumName,
                               LookupRefFormula, LookupForeignKeyFormula, DisplayFieldName, changeLogsList, HiddenDataChange);


                    }
                o = this.GetOriginalColumnValue(ConsignmentPodReportTemplateMetadata.ColumnNames.ConsignmentPodReportTemplateStatus);

                s = this.str.ConsignmentPodReportTemplateStatus;

                dataType = "System.Int32";

                dataTypeExtraInfo = string.Empty;

                if (o != null && s != null)

                    if (Convert.ToString(o) != s)
                    {

                        string orginalValue = Convert.ToString(o);

                        bool HiddenDataChange = false;

                        string EnumName = "";

                        string LookupRefFormula = "";

                        string LookupForeignKeyFormula = "";

                        string columnName = ConsignmentPodReportTemplateMetadata.ColumnNames.ConsignmentPodReportTemplateStatus;

                        string DisplayFieldName = "";

                        AddChangeLog(orginalValue, s, columnName, DisplayFieldName, dataType, dataTypeExtraInfo, EnumName,
                               LookupRefFormula, LookupForeignKeyFormula, DisplayFieldName, changeLogsList, HiddenDataChange);


                    }
                o = this.GetOriginalColumnValue(ConsignmentPodReportTemplateMetadata.ColumnNames.ConsignmentPodReportLogic);

                s = this.str.ConsignmentPodReportLogic;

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

                        string columnName = ConsignmentPodReportTemplateMetadata.ColumnNames.ConsignmentPodReportLogic;

                        string DisplayFieldName = "";

                        AddChangeLog(orginalValue, s, columnName, DisplayFieldName, dataType, dataTypeExtraInfo, EnumName,
                               LookupRefFormula, LookupForeignKeyFormula, DisplayFieldName, changeLogsList, HiddenDataChange);


                    }



            }

        }

        /// <summary>
        /// Builds one DataChangeLogger keyed by this row's id and adds it to the caller's list;
        /// overrideColumnName is stored as DisplayFieldName and extraInfo as DataTypeExtraInfo.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName,
                                 string overrideColumnName,
                                 string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula,
                                 string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {

            changeLogsList.Add(new DataChangeLogger { Id = this.IdConsignmentPodReportTemplate, DataSetname = "ConsignmentPodReportTemplate", FieldName = columnName, OldValue = orginalValue, NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange });
        }

        /// <summary>
        /// Sends one performance record only when the performance logger is enabled; any exception
        /// inside is caught and dropped, so a logging failure does not reach the save that called
        /// it.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount,
                                                   string queryStr)
        {
            try
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled)
                {
                    return;
                }

                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                DataLog.ProcessLog(new DatabasePerformanceLogger("ConsignmentPodReportTemplate", startQuery, endQuery, queryStr, rowCount, queryType));
            }

            catch
            {

            }


        }



        /// <summary>
        /// Deletes by key without loading the row: AcceptChanges makes the new entity look
        /// unchanged, MarkAsDeleted turns it into a delete of that key, and Save runs this class's
        /// Save, whose group loop adds no copy for a deleted row.
        /// </summary>
        public static void Delete(Int64 idConsignmentPodReportTemplate)

        {
            ConsignmentPodReportTemplate entity = new ConsignmentPodReportTemplate();
            entity.IdConsignmentPodReportTemplate = idConsignmentPodReportTemplate;

            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }

        /// <summary>
        /// Same delete as above, but saved through the Save overload that takes an access type.
        /// </summary>
        public static void Delete(Int64 idConsignmentPodReportTemplate, esSqlAccessType sqlAccessType)

        {
            ConsignmentPodReportTemplate entity = new ConsignmentPodReportTemplate();
            entity.IdConsignmentPodReportTemplate = idConsignmentPodReportTemplate;

            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }


    }
}
