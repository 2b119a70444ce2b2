/*
 * Represents one row of the ReportTemplate table on top of the EntitySpaces base class. It adds
 * lazily loaded parent Client and FileLocation objects, per-column change logging, and replication
 * of saves into other database groups. Save takes a connection name from SessionData and asks
 * SessionData.IfCommonSavetoOtherGroupNumbers for extra group numbers, preparing one replica per
 * group. It then logs changes, saves this row and saves each replica with replication switched
 * off, so replicas never fan out again. Parent properties register their objects through
 * SetPreSave, and ApplyPreSaveKeys copies the parents' keys back into the foreign key columns just
 * before the row is written.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Data.Common;
using EntitySpaces.DynamicQuery;
using DataAccess;
using BusinessObjects;
using System.Linq.Expressions;

namespace BusinessObjects
{
    /// <summary>
    /// Encapsulates the 'ReportTemplate' table
    /// </summary>
    /// 

    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
    [System.Xml.Serialization.XmlType("ReportTemplate")]
    public class ReportTemplate : esReportTemplate
    {
        #region Autofields

        /// <summary>
        /// Controls whether Save replicates to other database groups. It is true for rows the
        /// caller creates and is set to false on every replica, so a replica's Save takes the plain
        /// base.Save branch and does not replicate or log again.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

        /// <summary>
        /// RootHidden makes the debugger show the base class's entries directly under the object
        /// instead of nested below a Debug node.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get { return base.Debug; }
        }

        /// <summary>
        /// Returns a fresh, empty ReportTemplate, so base-class code that creates entities through
        /// this override gets this subclass rather than the generated base type.
        /// </summary>
        public override esEntity CreateInstance()
        {
            return new ReportTemplate();
        }

        #region Children

        #endregion Children
        #endregion Autofields

        #region Parents


        #endregion

        #region Lookups

        #region UpToClientByLimitIdClient - FK_RTLimitClient
        /// <summary>
        /// This property is the primarily General Database Generated 
        ///  property you will want to tie your business objects up 
        ///  to the parent EntitySpaces object Client.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Client UpToClientByLimitIdClient
        {
            get
            {
                // With lazy loading disabled the getter never queries and returns null, even when
                // a Client was cached earlier or assigned through the setter.
                if(base.es.IsLazyLoadDisabled) return null;

                // Loads at most once: a cached object is returned as is, and a null LimitIdClient
                // means there is no parent, so the result stays null.
                if(this._UpToClientByLimitIdClient == null
                    && LimitIdClient != null                    )
                {
                    // The new Client stays cached even if the query below matches nothing, so the
                    // property then returns that non-null Client instead of null.
                    this._UpToClientByLimitIdClient = new Client();
                    // The connection is set on both the entity and its query, using the SQL1 name
                    // for this row's forced database group, so the parent is read from the same
                    // group as this template.
                    this._UpToClientByLimitIdClient.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ReportTemplate", "CollLoad");
                    // Registered before the load, so the object takes part in the presave step
                    // whatever the query returns.
                    this.SetPreSave("UpToClientByLimitIdClient", this._UpToClientByLimitIdClient);
                    // Filters on the parent's IdClient equal to this row's LimitIdClient.
                    this._UpToClientByLimitIdClient.Query.Where(this._UpToClientByLimitIdClient.Query.IdClient == this.LimitIdClient);
                    this._UpToClientByLimitIdClient.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ReportTemplate", "CollLoad");
                    this._UpToClientByLimitIdClient.Query.Load();
                }

                return this._UpToClientByLimitIdClient;
            }
            
            set
            {
                // Any previously registered parent is unregistered first, so only the newly
                // assigned one takes part in the next save.
                this.RemovePreSave("UpToClientByLimitIdClient");
                

                // Clearing the parent also clears the foreign key, so the next save writes null
                // into LimitIdClient.
                if(value == null)
                {
                    this.LimitIdClient = null;
                    this._UpToClientByLimitIdClient = null;
                }
                else
                {
                    // Copies the parent's current key now. If that key changes before the save,
                    // ApplyPreSaveKeys copies it again.
                    this.LimitIdClient = value.IdClient;
                    this._UpToClientByLimitIdClient = value;
                    this.SetPreSave("UpToClientByLimitIdClient", this._UpToClientByLimitIdClient);
                }
                
            }
        }
        #endregion
        

        #region UpToFileLocationByIdFileLocation - FK_ReportTemplate_FileLocation
        /// <summary>
        /// This property is the primarily General Database Generated 
        ///  property you will want to tie your business objects up 
        ///  to the parent EntitySpaces object FileLocation.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public FileLocation UpToFileLocationByIdFileLocation
        {
            get
            {
                // As in UpToClientByLimitIdClient, disabled lazy loading returns null even for an
                // assigned FileLocation.
                if(base.es.IsLazyLoadDisabled) return null;

                // Queries only when nothing is cached and IdFileLocation is set; a null key leaves
                // the result null.
                if(this._UpToFileLocationByIdFileLocation == null
                    && IdFileLocation != null                    )
                {
                    this._UpToFileLocationByIdFileLocation = new FileLocation();
                    // Uses the same SQL1 connection name and forced group as this row, set again
                    // on the query below.
                    this._UpToFileLocationByIdFileLocation.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ReportTemplate", "CollLoad");
                    this.SetPreSave("UpToFileLocationByIdFileLocation", this._UpToFileLocationByIdFileLocation);
                    // Matches the parent whose IdFileLocation equals this row's IdFileLocation.
                    this._UpToFileLocationByIdFileLocation.Query.Where(this._UpToFileLocationByIdFileLocation.Query.IdFileLocation == this.IdFileLocation);
                    this._UpToFileLocationByIdFileLocation.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ReportTemplate", "CollLoad");
                    this._UpToFileLocationByIdFileLocation.Query.Load();
                }

                return this._UpToFileLocationByIdFileLocation;
            }
            
            set
            {
                // Unregisters the previous parent first, so a replaced FileLocation is no longer
                // part of the presave step.
                this.RemovePreSave("UpToFileLocationByIdFileLocation");
                

                if(value == null)
                {
                    // A null parent clears IdFileLocation, so saving writes null there.
                    this.IdFileLocation = null;
                    this._UpToFileLocationByIdFileLocation = null;
                }
                else
                {
                    // Copies the parent's key now; ApplyPreSaveKeys copies it again at save time
                    // in case it has changed since.
                    this.IdFileLocation = value.IdFileLocation;
                    this._UpToFileLocationByIdFileLocation = value;
                    this.SetPreSave("UpToFileLocationByIdFileLocation", this._UpToFileLocationByIdFileLocation);
                }
                
            }
        }
        #endregion
        

        #endregion

        #region esPreSave

        #region ApplyPreSaveKeys
        /// <summary>
        /// Used internally. This method is called automatically internally before a save operation.
        /// </summary>
        protected override void ApplyPreSaveKeys()
        {
            // Deleted rows skip the copy, so parents assigned to a row being deleted do not change
            // its foreign keys.
            if(!this.es.IsDeleted)
            {
                // _UpToClientByLimitIdClient
                if (this._UpToClientByLimitIdClient != null)
                {
                    // Example: a Client assigned while its IdClient was null gave LimitIdClient
                    // null; if IdClient is 42 when this runs, LimitIdClient becomes 42.
                    this.LimitIdClient = this._UpToClientByLimitIdClient.IdClient;
                }

                // _UpToFileLocationByIdFileLocation
                if (this._UpToFileLocationByIdFileLocation != null)
                {
                    // Same refresh for the file location key, taken from whatever FileLocation is
                    // cached or assigned at this moment.
                    this.IdFileLocation = this._UpToFileLocationByIdFileLocation.IdFileLocation;
                }

            }
        }
        #endregion
        
        #endregion

        #region Clone
        /// <summary>
        /// Creates a new T and copies every current column except those whose lower-cased name
        /// starts with "id". IdReportTemplate and IdFileLocation therefore stay unset on the copy,
        /// while LimitIdClient and ReportTemplateCreatedIdUser are copied.
        /// </summary>
        public override T Clone<T>()
        {
            T retEntity = Activator.CreateInstance<T>();

            foreach (var column in base.GetCurrentListOfColumns())
            {
                // Case-insensitive prefix test: "IdFileLocation" lower-cases to "idfilelocation"
                // and is skipped, while "LimitIdClient" starts with "limit" and is kept.
                if (!column.ToLower().StartsWith("id"))
                {
                    var colValue = this.GetColumn(column);
                    (retEntity as esEntity).SetColumn(column, colValue);
                }

            }

            return retEntity;
        }
        /// <summary>
        /// Applies the same column filter as Clone&lt;T&gt; but writes into an existing entity,
        /// leaving that entity's own key and other id-prefixed columns as they were. Save uses it
        /// to overwrite a replica row loaded from another group.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (var column in base.GetCurrentListOfColumns())
            {
                if (!column.ToLower().StartsWith("id"))
                {
                    var colValue = this.GetColumn(column);
                    entity.SetColumn(column, colValue);
                }

            }

        }
        #endregion
        #region Save From Subclass
        /// <summary>
        /// Save
        /// </summary>
        public override void Save()
        {           
            // The name is chosen from SQL1, this row's forced database group, the ReportTemplate
            // table and the Save operation.
            var sqlConnName1 = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ReportTemplate", "Save");
                                    
            this.es.Connection.Name = sqlConnName1;

            // Captured on entry, so replicas are still treated as new rows in the loop after
            // base.Save.
            bool isANewRecord = this.RowState == EntitySpaces.Interfaces.esDataRowState.Added;
            List<ReportTemplate> listOfEntitiesToSave = new List<ReportTemplate>();

            // Replicas run with this flag false and return through the else branch, so replication
            // goes only one level deep.
            if (lookForOtherTablesToSave)
            {
                // Runs once per extra group number. A row that is neither Modified nor Added, such
                // as a Deleted one, adds no replica, so only this row is saved.
                foreach (var groupsToSave in  SessionData.IfCommonSavetoOtherGroupNumbers("ReportTemplate", forceDatabaseGroup))
                {
                    if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
                    {
                        ReportTemplate oth = new ReportTemplate();
                        oth.ForceDataBaseGroup(groupsToSave);



                        // A modified row is first looked up by key in the target group, and a
                        // found row is updated in place. If the row is missing in a group other
                        // than 0, a new insert is prepared instead.
                        if (!oth.LoadByPrimaryKey(this.IdReportTemplate) && groupsToSave != 0)
                        {
                            // The clone carries this row's non-id columns; its key and the other
                            // id-prefixed columns are set or stay empty below.
                            oth = this.Clone<ReportTemplate>();
                            

                            // The replica keeps this row's key, and auto-increment is turned off
                            // on its column metadata so the insert writes that key instead of
                            // generating one.
                            oth.IdReportTemplate = this.IdReportTemplate;
                            oth.Meta.Columns.FindByColumnName("IdReportTemplate").IsAutoIncrement = false;
                            oth.ForceDataBaseGroup(groupsToSave);
                            // Marking the clone Added makes its later Save insert it into the
                            // target group rather than update it.
                            oth.RowState = EntitySpaces.Interfaces.esDataRowState.Added; //  << HERE COMES THE CONTINUED INSERT ROW COMMAND IF NOT PREVIOUSLY EXISTING



                        }

                        // Set on every replica, whether loaded or cloned, so its own Save goes
                        // straight to base.Save.
                        oth.lookForOtherTablesToSave = false;


                        // Copies this row's non-id columns over the replica, so a loaded replica
                        // receives the current edits.
                        this.Clone(oth);

                        listOfEntitiesToSave.Add(oth);
                    }
                    else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
                    {
                        // Clone leaves IdReportTemplate unset here; the loop after base.Save
                        // copies this row's id into it.
                        ReportTemplate oth = this.Clone< ReportTemplate>();



                        // The group is forced after cloning, so the replica's own Save picks the
                        // target group's connection name.
                        oth.ForceDataBaseGroup(groupsToSave);
                        oth.lookForOtherTablesToSave = false;
                        listOfEntitiesToSave.Add(oth);
                    }
                }
            }
			else
			{
				// Replica path: saves without change logging, search text or performance logging,
				// which the originating row has already done.
				base.Save();
				return;
			}
            DateTime queryStart = DateTime.UtcNow;
            List<LoggingBase> loggingList = new List<LoggingBase>();
            // LogChanges reads RowState and the original column values, so it runs before
            // base.Save writes the row.
            this.LogChanges(loggingList);
            SetSearchText();
            base.Save();
            // Entries are handed to DataLog only after base.Save returns, so a save that throws
            // logs nothing.
            if (loggingList.Count > 0)
            {
                DataLog.ProcessLog(loggingList);
            }
            DateTime queryEnd = DateTime.UtcNow;
                    // Reports one row, with the last query text taken from this entity's query
                    // object.
                    LogDatabasePerformance(queryStart, queryEnd, QueryTypes.Save, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

            // Replicas are saved after this row, one group at a time, so a failure partway leaves
            // this row and the earlier groups already saved.
            foreach(var entityReportTemplate in listOfEntitiesToSave)
            {
                if (isANewRecord)
                {
                    // For a new row, the id is read after base.Save. For example, if this row now
                    // has id 1001, each replica is inserted as 1001 with auto-increment off.
                    entityReportTemplate.IdReportTemplate = this.IdReportTemplate;
                    entityReportTemplate.Meta.Columns.FindByColumnName("IdReportTemplate").IsAutoIncrement = false;
                }
                // Each replica has lookForOtherTablesToSave false, so this call only runs
                // base.Save for its group.
                entityReportTemplate.Save();
            }
        }
        /// <summary>
        /// Returns at once unless the row is Added or Modified. It is called by Save and by the
        /// collection's Save before their base saves.
        /// </summary>
        internal void SetSearchText()
        {
	
	        if (this.RowState != EntitySpaces.Interfaces.esDataRowState.Added && this.RowState != EntitySpaces.Interfaces.esDataRowState.Modified )
	        {
		        return;
	        }

            string searchTextVal = string.Empty;

        }

        /// <summary>
        /// Maps a column name to the CLR type name of its value, matching the dataType strings that
        /// LogChanges records. Names are case-sensitive, and an unknown name returns an empty
        /// string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {

                case "IdReportTemplate":
                    return "System.Int64";

                case "IdFileLocation":
                    return "System.Int64";

                case "ReportTemplateType":
                    return "System.String";

                case "ReportTemplateRuleLogic":
                    return "System.String";

                case "ReportTemplateCreatedDate":
                    return "System.DateTime";

                case "ReportTemplateCreatedBy":
                    return "System.String";

                case "LimitIdClient":
                    return "System.Int64";

                case "ReportTemplateEnabled":
                    return "System.Boolean";

                case "ReportTemplatePriority":
                    return "System.Int32";

                case "ReportTemplateCloudPrintSettingsDto":
                    return "System.String";

                case "ReportTemplateStatus":
                    return "System.Int32";

                case "ReportTemplateTitle":
                    return "System.String";

                case "ReportTemplateCreatedIdUser":
                    return "System.Int64";

                case "ReportTemplateRequiresLogo":
                    return "System.Boolean";

                case "ReportTemplateMetricSize":
                    return "System.Boolean";

                case "ReportTemplatePaperSize":
                    return "System.String";


                default:
                    return "";
            }
        }
        /// <summary>
        /// Adds entries only for Modified rows. For each non-key column it converts the original
        /// value to a string with Convert.ToString and compares it with the current value from the
        /// str accessor, adding an entry when they differ. A column whose original or current value
        /// is null is skipped. IdReportTemplate is not compared.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
            {
                object beforeValue = null;
                string afterValue = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;


                beforeValue = this.GetOriginalColumnValue(ReportTemplateMetadata.ColumnNames.IdFileLocation);
                afterValue = this.str.IdFileLocation;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                // Example: original 5 and current "7" give "5" != "7" and are logged, while
                // original 5 and current "5" compare equal and are skipped.
                if (!object.Equals(beforeValue, null) && !object.Equals(afterValue, null) && Convert.ToString(beforeValue) != afterValue)
                {
                    string orginalValue = Convert.ToString(beforeValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = ReportTemplateMetadata.ColumnNames.IdFileLocation;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValue, afterValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                beforeValue = this.GetOriginalColumnValue(ReportTemplateMetadata.ColumnNames.ReportTemplateType);
                afterValue = this.str.ReportTemplateType;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (!object.Equals(beforeValue, null) && !object.Equals(afterValue, null) && Convert.ToString(beforeValue) != afterValue)
                {
                    string orginalValue = Convert.ToString(beforeValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = ReportTemplateMetadata.ColumnNames.ReportTemplateType;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValue, afterValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                beforeValue = this.GetOriginalColumnValue(ReportTemplateMetadata.ColumnNames.ReportTemplateRuleLogic);
                afterValue = this.str.ReportTemplateRuleLogic;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (!object.Equals(beforeValue, null) && !object.Equals(afterValue, null) && Convert.ToString(beforeValue) != afterValue)
                {
                    string orginalValue = Convert.ToString(beforeValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = ReportTemplateMetadata.ColumnNames.ReportTemplateRuleLogic;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValue, afterValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                beforeValue = this.GetOriginalColumnValue(ReportTemplateMetadata.ColumnNames.ReportTemplateCreatedDate);
                afterValue = this.str.ReportTemplateCreatedDate;
                dataType = "System.DateTime";
                dataTypeExtraInfo = string.Empty;
                if (!object.Equals(beforeValue, null) && !object.Equals(afterValue, null) && Convert.ToString(beforeValue) != afterValue)
                {
                    string orginalValue = Convert.ToString(beforeValue);
                    // When the dates differ as strings, both sides are recorded as tick counts
                    // instead of formatted text, so the entry does not depend on culture
                    // formatting.
                    if(beforeValue is System.DateTime)
                    {
                    
                    // afterValue is reassigned here, but the next column block overwrites it
                    // before reading it again.
                    orginalValue = ((System.DateTime)beforeValue).Ticks.ToString();
                    afterValue = this.ReportTemplateCreatedDate.Ticks.ToString();
                    }
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = ReportTemplateMetadata.ColumnNames.ReportTemplateCreatedDate;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValue, afterValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                beforeValue = this.GetOriginalColumnValue(ReportTemplateMetadata.ColumnNames.ReportTemplateCreatedBy);
                afterValue = this.str.ReportTemplateCreatedBy;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (!object.Equals(beforeValue, null) && !object.Equals(afterValue, null) && Convert.ToString(beforeValue) != afterValue)
                {
                    string orginalValue = Convert.ToString(beforeValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = ReportTemplateMetadata.ColumnNames.ReportTemplateCreatedBy;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValue, afterValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                beforeValue = this.GetOriginalColumnValue(ReportTemplateMetadata.ColumnNames.LimitIdClient);
                afterValue = this.str.LimitIdClient;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (!object.Equals(beforeValue, null) && !object.Equals(afterValue, null) && Convert.ToString(beforeValue) != afterValue)
                {
                    string orginalValue = Convert.ToString(beforeValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = ReportTemplateMetadata.ColumnNames.LimitIdClient;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValue, afterValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                beforeValue = this.GetOriginalColumnValue(ReportTemplateMetadata.ColumnNames.ReportTemplateEnabled);
                afterValue = this.str.ReportTemplateEnabled;
                dataType = "System.Boolean";
                dataTypeExtraInfo = string.Empty;
                if (!object.Equals(beforeValue, null) && !object.Equals(afterValue, null) && Convert.ToString(beforeValue) != afterValue)
                {
                    string orginalValue = Convert.ToString(beforeValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = ReportTemplateMetadata.ColumnNames.ReportTemplateEnabled;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValue, afterValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                beforeValue = this.GetOriginalColumnValue(ReportTemplateMetadata.ColumnNames.ReportTemplatePriority);
                afterValue = this.str.ReportTemplatePriority;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (!object.Equals(beforeValue, null) && !object.Equals(afterValue, null) && Convert.ToString(beforeValue) != afterValue)
                {
                    string orginalValue = Convert.ToString(beforeValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = ReportTemplateMetadata.ColumnNames.ReportTemplatePriority;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValue, afterValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                beforeValue = this.GetOriginalColumnValue(ReportTemplateMetadata.ColumnNames.ReportTemplateCloudPrintSettingsDto);
                afterValue = this.str.ReportTemplateCloudPrintSettingsDto;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (!object.Equals(beforeValue, null) && !object.Equals(afterValue, null) && Convert.ToString(beforeValue) != afterValue)
                {
                    string orginalValue = Convert.ToString(beforeValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = ReportTemplateMetadata.ColumnNames.ReportTemplateCloudPrintSettingsDto;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValue, afterValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                beforeValue = this.GetOriginalColumnValue(ReportTemplateMetadata.ColumnNames.ReportTemplateStatus);
                afterValue = this.str.ReportTemplateStatus;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (!object.Equals(beforeValue, null) && !object.Equals(afterValue, null) && Convert.ToString(beforeValue) != afterValue)
                {
                    string orginalValue = Convert.ToString(beforeValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = ReportTemplateMetadata.ColumnNames.ReportTemplateStatus;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValue, afterValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                beforeValue = this.GetOriginalColumnValue(ReportTemplateMetadata.ColumnNames.ReportTemplateTitle);
                afterValue = this.str.ReportTemplateTitle;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (!object.Equals(beforeValue, null) && !object.Equals(afterValue, null) && Convert.ToString(beforeValue) != afterValue)
                {
                    string orginalValue = Convert.ToString(beforeValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = ReportTemplateMetadata.ColumnNames.ReportTemplateTitle;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValue, afterValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                beforeValue = this.GetOriginalColumnValue(ReportTemplateMetadata.ColumnNames.ReportTemplateCreatedIdUser);
                afterValue = this.str.ReportTemplateCreatedIdUser;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (!object.Equals(beforeValue, null) && !object.Equals(afterValue, null) && Convert.ToString(beforeValue) != afterValue)
                {
                    string orginalValue = Convert.ToString(beforeValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = ReportTemplateMetadata.ColumnNames.ReportTemplateCreatedIdUser;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValue, afterValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                beforeValue = this.GetOriginalColumnValue(ReportTemplateMetadata.ColumnNames.ReportTemplateRequiresLogo);
                afterValue = this.str.ReportTemplateRequiresLogo;
                dataType = "System.Boolean";
                dataTypeExtraInfo = string.Empty;
                if (!object.Equals(beforeValue, null) && !object.Equals(afterValue, null) && Convert.ToString(beforeValue) != afterValue)
                {
                    string orginalValue = Convert.ToString(beforeValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = ReportTemplateMetadata.ColumnNames.ReportTemplateRequiresLogo;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValue, afterValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                beforeValue = this.GetOriginalColumnValue(ReportTemplateMetadata.ColumnNames.ReportTemplateMetricSize);
                afterValue = this.str.ReportTemplateMetricSize;
                dataType = "System.Boolean";
                dataTypeExtraInfo = string.Empty;
                if (!object.Equals(beforeValue, null) && !object.Equals(afterValue, null) && Convert.ToString(beforeValue) != afterValue)
                {
                    string orginalValue = Convert.ToString(beforeValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = ReportTemplateMetadata.ColumnNames.ReportTemplateMetricSize;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValue, afterValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                beforeValue = this.GetOriginalColumnValue(ReportTemplateMetadata.ColumnNames.ReportTemplatePaperSize);
                afterValue = this.str.ReportTemplatePaperSize;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (!object.Equals(beforeValue, null) && !object.Equals(afterValue, null) && Convert.ToString(beforeValue) != afterValue)
                {
                    string orginalValue = Convert.ToString(beforeValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = ReportTemplateMetadata.ColumnNames.ReportTemplatePaperSize;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValue, afterValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

            }
        }
        /// <summary>
        /// Appends one DataChangeLogger for this row's IdReportTemplate in the ReportTemplate data
        /// set. overrideColumnName becomes DisplayFieldName and extraInfo becomes
        /// DataTypeExtraInfo.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(
                new DataChangeLogger() { Id = this.IdReportTemplate, DataSetname = "ReportTemplate", FieldName = columnName, OldValue = orginalValue, NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange });
        }

        /// <summary>
        /// Static, and also called by ReportTemplateCollection.Save with its row count. It returns
        /// without logging when DataLog.LogDatabasePerformanceLoggerEnabled is false. Any exception
        /// raised while logging is caught and discarded, so it does not reach the caller.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
                        try{
            if (!DataLog.LogDatabasePerformanceLoggerEnabled)
            {
                return;
            }
            // A null query text is replaced by an empty string before the logger is built.
            queryStr = queryStr.IfNullOrEmpty(string.Empty);
            DataLog.ProcessLog(new DatabasePerformanceLogger("ReportTemplate", startQuery, endQuery, queryStr, rowCount, queryType));
                        }
                        catch{}
        }
        #endregion
        #region Static Quick Access Methods
        /// <summary>
        /// Deletes by key without loading the row first. The new entity only has IdReportTemplate
        /// set, and Save then takes the replication branch, which adds no replicas for a deleted
        /// row.
        /// </summary>
        static public void Delete(long idReportTemplate)
        {
            ReportTemplate entity = new ReportTemplate() { IdReportTemplate = idReportTemplate };
            // AcceptChanges runs before MarkAsDeleted, so the entity is marked deleted as an
            // existing row rather than as an unsaved new one.
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }

        /// <summary>
        /// Same as Delete(long), but calls the Save overload that takes an esSqlAccessType, which
        /// this class does not override.
        /// </summary>
        static public void Delete(long idReportTemplate, esSqlAccessType sqlAccessType)
        {
            ReportTemplate entity = new ReportTemplate() { IdReportTemplate = idReportTemplate };
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }

        #endregion

    }
}
