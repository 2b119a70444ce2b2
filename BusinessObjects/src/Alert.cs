/*
 * Extends the generated Alert entity with saving that writes to a chosen database group, copies
 * the row into any extra groups the session lists for the Alert table, records per-column change
 * logs and times each save. Save picks the connection, builds copy entities for the extra groups,
 * logs changed columns through LogChanges and AddChangeLog, calls the base save, sends the logs
 * and a performance entry to DataLog, and then saves each copy. The copies carry
 * lookForOtherTablesToSave set to false, so their own Save goes straight to the base save. Clone
 * copies column values while skipping columns whose names start with "id", and the static Delete
 * methods remove a row by key without loading it.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Xml.Serialization;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[XmlType("Alert")]
	public partial class Alert : esAlert
	{
        /// <summary>
        /// True by default, which makes Save fan out to extra database groups and write change and
        /// performance logs. Copies built inside Save set it to false, so saving a copy runs only
        /// the base save and cannot fan out again.
        /// </summary>
        internal Boolean lookForOtherTablesToSave = true;

        public Alert()
		{
		}

        /// <summary>
        /// Hides the property node itself in the debugger so its entries show directly; the class's
        /// DebuggerDisplay reads this property.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get { return base.Debug; }
        }

        /// <summary>
        /// Returns an Alert, so an instance created through this method carries the Save and Clone
        /// overrides defined here.
        /// </summary>
        public override esEntity CreateInstance()
        {
            return new Alert();
        }

        /// <summary>
        /// Creates a new T and copies every current column whose name, lower-cased, does not start
        /// with "id". For this table IdAlert, IdClient and IdUser are skipped, while
        /// AlertActionedByIdUser and AlertClearedByIdUser are copied because "id" appears only
        /// later in their names. Callers that need the key on the copy, as Save does, must set
        /// IdAlert themselves.
        /// </summary>
        public override T Clone<T>()
        {
            var tObj = Activator.CreateInstance<T>();

            // Only columns in the current column list are copied; T is cast to esEntity below, so
            // T must derive from it.
            var columns = base.GetCurrentListOfColumns();

            foreach (var columnName in columns)
            {
                if (columnName.ToLower().StartsWith("id"))
                {
                    continue;
                }
                else
                {
                    var colVal = GetColumn(columnName);
                    (tObj as esEntity).SetColumn(columnName, colVal);
                }
            }
                        
            return tObj;
        }

        /// <summary>
        /// Copies the same non-"id" columns into an existing entity, overwriting its values while
        /// leaving that entity's own key columns as they were; Save uses it to bring a row loaded
        /// from another group up to this row's current values.
        /// </summary>
        public void Clone(esEntity entity)
        {
            var columns = base.GetCurrentListOfColumns();

            foreach (var columnName in columns)
            {
                if (columnName.ToLower().StartsWith("id"))
                {
                    continue;
                }
                else
                {
                    var colVal = GetColumn(columnName);
                    entity.SetColumn(columnName, colVal);
                }
            }
        }
        public override void Save()
        {
            // Chosen before any save so base.Save below runs against the SQL1 connection for this
            // entity's forced group.
            base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Alert", "Save");
            // Captured before base.Save because the copy loop at the end needs to know whether
            // this save is the one that produces the key.
            bool isEntityNew = this.RowState == EntitySpaces.Interfaces.esDataRowState.Added;
            // Copies for the extra groups are collected here and saved only after this row, so a
            // new row's generated IdAlert is known before they are written.
            var entitiesToClone = new List<Alert>();
            
            #region IfCommonSavetoOtherGroupNumbers
            
            if (lookForOtherTablesToSave)
            {
                // One pass per extra group. A row in any state other than Modified or Added, such
                // as Deleted, queues nothing, so only this group is written.
                foreach (var extraDatabaseGroup in SessionData.IfCommonSavetoOtherGroupNumbers("Alert", this.forceDatabaseGroup))
                {
                    if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
                    {
                        // For an update, the row is looked up by key in the extra group so an
                        // existing copy there is updated in place.
                        var entityToBeMoved = new Alert();
                        entityToBeMoved.ForceDataBaseGroup(extraDatabaseGroup);

                        // Check if a row exists
                        var found = entityToBeMoved.LoadByPrimaryKey(this.IdAlert);

                        // if does not exist then clone it
                        if (found == false)
                        {
                            // For group 0 a missing row is not recreated, and nothing is queued
                            // for that group.
                            if (extraDatabaseGroup != 0)
                            {
                                // Builds a fresh copy for the extra group that keeps this row's
                                // key: Clone skipped IdAlert, so it is set by hand, auto-increment
                                // is turned off for that column so the insert writes the given
                                // value, and the state is forced to Added so the copy is inserted.
                                entityToBeMoved = this.Clone<Alert>();
                                entityToBeMoved.IdAlert = this.IdAlert;
                                entityToBeMoved.Meta.Columns.FindByColumnName("IdAlert").IsAutoIncrement = false; 
                                entityToBeMoved.ForceDataBaseGroup(extraDatabaseGroup);
                                entityToBeMoved.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
                            }
                            else
                            {
                                continue;
                            }
                        }

                        // Stops the copy from fanning out again when it is saved at the end.
                        entityToBeMoved.lookForOtherTablesToSave = false;
                        // Overwrites the copy's non-"id" columns with this row's current values;
                        // for a copy just built by Clone<T> this repeats the same values.
                        this.Clone(entityToBeMoved);
                        entitiesToClone.Add(entityToBeMoved);
                    }
                    else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
                    {                        
                        // A new row has no generated key yet, so the copy receives its IdAlert
                        // only after base.Save below.
                        var entityToBeMoved = this.Clone<Alert>();
                        entityToBeMoved.ForceDataBaseGroup(extraDatabaseGroup);
                        entityToBeMoved.lookForOtherTablesToSave = false;
                        entitiesToClone.Add(entityToBeMoved);
                    }
                }
            }
            else
            {
                // Reached for copies built by another Save and for any entity whose flag was
                // cleared: a plain base save with no change log, no performance entry and no
                // further copies.
                base.Save();
                return;
            }
 
            #endregion

            // Timing starts before change logging, so the recorded duration covers LogChanges,
            // SetSearchText, the base save and sending the logs.
            var savingStarted = DateTime.UtcNow;
            var changeLogsList = new List<LoggingBase>();
            
            // Runs before base.Save so the original values it compares against still belong to the
            // row as it was before this save.
            this.LogChanges(changeLogsList);
            this.SetSearchText();
            
            base.Save();

            // Logs are sent only after the base save returns; if the save throws, nothing is sent
            // and no copies are saved.
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }
            
            var savingFinished = DateTime.UtcNow;
            // Recorded with a row count of 1 and the text of the last query the framework ran for
            // this entity.
            LogDatabasePerformance(savingStarted, savingFinished, QueryTypes.Save, 1, this.Query.es.LastQuery);
            
            foreach (var entityToClone in entitiesToClone)
            {
                // For a new row, the key generated by base.Save is now in IdAlert; each copy gets
                // it and has auto-increment turned off so it is inserted with the same key in its
                // group.
                if (isEntityNew)
                {
                    entityToClone.IdAlert = this.IdAlert;
                    entityToClone.Meta.Columns.FindByColumnName("IdAlert").IsAutoIncrement = false; 
                }

                // Each copy's flag is false, so this goes straight to the base save in its own
                // group, without logs.
                entityToClone.Save();
            }
        }

        /// <summary>
        /// Called before base.Save from Save and from the collection's Save; a row that is neither
        /// Added nor Modified returns at once.
        /// </summary>
        internal void SetSearchText()
        {
            if (this.RowState != EntitySpaces.Interfaces.esDataRowState.Added && this.RowState != EntitySpaces.Interfaces.esDataRowState.Modified)
            {
                return;
            }
        }

        /// <summary>
        /// Maps a column name to the .NET type name of its value, for example "AlertNote" to
        /// "System.String". Names are matched exactly, case included, and any unknown name gives an
        /// empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case "IdAlert": return "System.Int64";
                case "AlertType": return "System.Int32";
                case "AlertCreatedDateTime": return "System.DateTime";
                case "AlertStatus": return "System.Int32";
                case "AlertNote": return "System.String";
                case "AlertTableId": return "System.Int64";
                case "AlertHideUntil": return "System.DateTime";
                case "AlertActionedByIdUser": return "System.Int64";
                case "IdClient": return "System.Int64";
                case "IdUser": return "System.Int64";
                case "AlertClearedByIdUser": return "System.Int64";
                case "AlertClearedDateTime": return "System.DateTime";
                default: return "";
            }
        }

        /// <summary>
        /// Adds one change entry per column whose value changed, and only when the row is Modified;
        /// added and deleted rows add nothing. Each column compares its original value, converted
        /// with Convert.ToString, with the current value as text from str, and is skipped if either
        /// is null, so a change to or from null is not logged. For example AlertStatus with
        /// original 1 and current 3 gives an entry with old value "1" and new value "3". IdAlert is
        /// not compared.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
            {
                object originalValue = null;
                string updatedValueStr = null;

                #region AlertType
            				
                    
                originalValue = this.GetOriginalColumnValue("AlertType");
                updatedValueStr = str.AlertType;
                var dataTypeStr = "System.Int32";
                var dataTypeExtraInfoStr = string.Empty;
                
                
                    
                if (originalValue != null && updatedValueStr != null)
                {
                    if (Convert.ToString(originalValue) != updatedValueStr)
                    {
                        var orginalValueStr = Convert.ToString(originalValue);
                        var hiddenDataChange = false;
                        var enumName = "";
                        var lookupReferenceFormula = "";
                        var lookupForeignKeyFormula = "";
                        var columnName = "AlertType";
                        var overrideColumnName = "";
                        this.AddChangeLog(orginalValueStr, updatedValueStr, columnName, overrideColumnName, dataTypeStr, dataTypeExtraInfoStr, enumName, lookupReferenceFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);
                    }
                }
                
                #endregion

                #region AlertCreatedDateTime
            				
                    
                originalValue = this.GetOriginalColumnValue("AlertCreatedDateTime");
                updatedValueStr = str.AlertCreatedDateTime;
                dataTypeStr = "System.DateTime";
                dataTypeExtraInfoStr = string.Empty;
                
                
                    
                if (originalValue != null && updatedValueStr != null)
                {
                    if (Convert.ToString(originalValue) != updatedValueStr)
                    {
                        var orginalValueStr = Convert.ToString(originalValue);
                        // For a date, both sides are rewritten as tick counts after the text
                        // comparison, so the entry holds the exact instant rather than the
                        // formatted text that was compared.
                        if (originalValue is DateTime)
                        {
                            orginalValueStr = ((DateTime)originalValue).Ticks.ToString();
                            updatedValueStr = this.AlertCreatedDateTime.Ticks.ToString();
                        }
                        var hiddenDataChange = false;
                        var enumName = "";
                        var lookupReferenceFormula = "";
                        var lookupForeignKeyFormula = "";
                        var columnName = "AlertCreatedDateTime";
                        var overrideColumnName = "";
                        this.AddChangeLog(orginalValueStr, updatedValueStr, columnName, overrideColumnName, dataTypeStr, dataTypeExtraInfoStr, enumName, lookupReferenceFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);
                    }
                }
                
                #endregion

                #region AlertStatus
            				
                    
                originalValue = this.GetOriginalColumnValue("AlertStatus");
                updatedValueStr = str.AlertStatus;
                dataTypeStr = "System.Int32";
                dataTypeExtraInfoStr = string.Empty;
                
                
                    
                if (originalValue != null && updatedValueStr != null)
                {
                    if (Convert.ToString(originalValue) != updatedValueStr)
                    {
                        var orginalValueStr = Convert.ToString(originalValue);
                        var hiddenDataChange = false;
                        var enumName = "";
                        var lookupReferenceFormula = "";
                        var lookupForeignKeyFormula = "";
                        var columnName = "AlertStatus";
                        var overrideColumnName = "";
                        this.AddChangeLog(orginalValueStr, updatedValueStr, columnName, overrideColumnName, dataTypeStr, dataTypeExtraInfoStr, enumName, lookupReferenceFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);
                    }
                }
                
                #endregion

                #region AlertNote
            				
                    
                originalValue = this.GetOriginalColumnValue("AlertNote");
                updatedValueStr = str.AlertNote;
                dataTypeStr = "System.String";
                dataTypeExtraInfoStr = string.Empty;
                
                
                    
                if (originalValue != null && updatedValueStr != null)
                {
                    if (Convert.ToString(originalValue) != updatedValueStr)
                    {
                        var orginalValueStr = Convert.ToString(originalValue);
                        var hiddenDataChange = false;
                        var enumName = "";
                        var lookupReferenceFormula = "";
                        var lookupForeignKeyFormula = "";
                        var columnName = "AlertNote";
                        var overrideColumnName = "";
                        this.AddChangeLog(orginalValueStr, updatedValueStr, columnName, overrideColumnName, dataTypeStr, dataTypeExtraInfoStr, enumName, lookupReferenceFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);
                    }
                }
                
                #endregion

                #region AlertTableId
            				
                    
                originalValue = this.GetOriginalColumnValue("AlertTableId");
                updatedValueStr = str.AlertTableId;
                dataTypeStr = "System.Int64";
                dataTypeExtraInfoStr = string.Empty;
                
                
                    
                if (originalValue != null && updatedValueStr != null)
                {
                    if (Convert.ToString(originalValue) != updatedValueStr)
                    {
                        var orginalValueStr = Convert.ToString(originalValue);
                        var hiddenDataChange = false;
                        var enumName = "";
                        var lookupReferenceFormula = "";
                        var lookupForeignKeyFormula = "";
                        var columnName = "AlertTableId";
                        var overrideColumnName = "";
                        this.AddChangeLog(orginalValueStr, updatedValueStr, columnName, overrideColumnName, dataTypeStr, dataTypeExtraInfoStr, enumName, lookupReferenceFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);
                    }
                }
                
                #endregion

                #region AlertHideUntil
            				
                    
                originalValue = this.GetOriginalColumnValue("AlertHideUntil");
                updatedValueStr = str.AlertHideUntil;
                dataTypeStr = "System.DateTime";
                dataTypeExtraInfoStr = string.Empty;
                
                
                    
                if (originalValue != null && updatedValueStr != null)
                {
                    if (Convert.ToString(originalValue) != updatedValueStr)
                    {
                        var orginalValueStr = Convert.ToString(originalValue);
                        if (originalValue is DateTime)
                        {
                            orginalValueStr = ((DateTime)originalValue).Ticks.ToString();
                            // The nullable date is logged as "0" when the current value has no
                            // value.
                            updatedValueStr = this.AlertHideUntil.HasValue? this.AlertHideUntil.Value.Ticks.ToString() : "0";
                        }
                        var hiddenDataChange = false;
                        var enumName = "";
                        var lookupReferenceFormula = "";
                        var lookupForeignKeyFormula = "";
                        var columnName = "AlertHideUntil";
                        var overrideColumnName = "";
                        this.AddChangeLog(orginalValueStr, updatedValueStr, columnName, overrideColumnName, dataTypeStr, dataTypeExtraInfoStr, enumName, lookupReferenceFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);
                    }
                }
                
                #endregion

                #region AlertActionedByIdUser
            				
                    
                originalValue = this.GetOriginalColumnValue("AlertActionedByIdUser");
                updatedValueStr = str.AlertActionedByIdUser;
                dataTypeStr = "System.Int64";
                dataTypeExtraInfoStr = string.Empty;
                
                
                    
                if (originalValue != null && updatedValueStr != null)
                {
                    if (Convert.ToString(originalValue) != updatedValueStr)
                    {
                        var orginalValueStr = Convert.ToString(originalValue);
                        var hiddenDataChange = false;
                        var enumName = "";
                        var lookupReferenceFormula = "";
                        var lookupForeignKeyFormula = "";
                        var columnName = "AlertActionedByIdUser";
                        var overrideColumnName = "";
                        this.AddChangeLog(orginalValueStr, updatedValueStr, columnName, overrideColumnName, dataTypeStr, dataTypeExtraInfoStr, enumName, lookupReferenceFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);
                    }
                }
                
                #endregion

                #region IdClient
            				
                    
                originalValue = this.GetOriginalColumnValue("IdClient");
                updatedValueStr = str.IdClient;
                dataTypeStr = "System.Int64";
                dataTypeExtraInfoStr = string.Empty;
                
                
                    
                if (originalValue != null && updatedValueStr != null)
                {
                    if (Convert.ToString(originalValue) != updatedValueStr)
                    {
                        var orginalValueStr = Convert.ToString(originalValue);
                        var hiddenDataChange = false;
                        var enumName = "";
                        var lookupReferenceFormula = "";
                        var lookupForeignKeyFormula = "";
                        var columnName = "IdClient";
                        var overrideColumnName = "";
                        this.AddChangeLog(orginalValueStr, updatedValueStr, columnName, overrideColumnName, dataTypeStr, dataTypeExtraInfoStr, enumName, lookupReferenceFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);
                    }
                }
                
                #endregion

                #region IdUser
            				
                    
                originalValue = this.GetOriginalColumnValue("IdUser");
                updatedValueStr = str.IdUser;
                dataTypeStr = "System.Int64";
                dataTypeExtraInfoStr = string.Empty;
                
                
                    
                if (originalValue != null && updatedValueStr != null)
                {
                    if (Convert.ToString(originalValue) != updatedValueStr)
                    {
                        var orginalValueStr = Convert.ToString(originalValue);
                        var hiddenDataChange = false;
                        var enumName = "";
                        var lookupReferenceFormula = "";
                        var lookupForeignKeyFormula = "";
                        var columnName = "IdUser";
                        var overrideColumnName = "";
                        this.AddChangeLog(orginalValueStr, updatedValueStr, columnName, overrideColumnName, dataTypeStr, dataTypeExtraInfoStr, enumName, lookupReferenceFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);
                    }
                }
                
                #endregion

                #region AlertClearedByIdUser
            				
                    
                originalValue = this.GetOriginalColumnValue("AlertClearedByIdUser");
                updatedValueStr = str.AlertClearedByIdUser;
                dataTypeStr = "System.Int64";
                dataTypeExtraInfoStr = string.Empty;
                
                
                    
                if (originalValue != null && updatedValueStr != null)
                {
                    if (Convert.ToString(originalValue) != updatedValueStr)
                    {
                        var orginalValueStr = Convert.ToString(originalValue);
                        var hiddenDataChange = false;
                        var enumName = "";
                        var lookupReferenceFormula = "";
                        var lookupForeignKeyFormula = "";
                        var columnName = "AlertClearedByIdUser";
                        var overrideColumnName = "";
                        this.AddChangeLog(orginalValueStr, updatedValueStr, columnName, overrideColumnName, dataTypeStr, dataTypeExtraInfoStr, enumName, lookupReferenceFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);
                    }
                }
                
                #endregion

                #region AlertClearedDateTime
            				
                    
                originalValue = this.GetOriginalColumnValue("AlertClearedDateTime");
                updatedValueStr = str.AlertClearedDateTime;
                dataTypeStr = "System.DateTime";
                dataTypeExtraInfoStr = string.Empty;
                
                
                    
                if (originalValue != null && updatedValueStr != null)
                {
                    if (Convert.ToString(originalValue) != updatedValueStr)
                    {
                        var orginalValueStr = Convert.ToString(originalValue);
                        if (originalValue is DateTime)
                        {
                            orginalValueStr = ((DateTime)originalValue).Ticks.ToString();
                            // Same rule as the other nullable date: "0" stands in for ticks when
                            // the current value has no value.
                            updatedValueStr = this.AlertClearedDateTime.HasValue? this.AlertClearedDateTime.Value.Ticks.ToString() : "0";
                        }
                        var hiddenDataChange = false;
                        var enumName = "";
                        var lookupReferenceFormula = "";
                        var lookupForeignKeyFormula = "";
                        var columnName = "AlertClearedDateTime";
                        var overrideColumnName = "";
                        this.AddChangeLog(orginalValueStr, updatedValueStr, columnName, overrideColumnName, dataTypeStr, dataTypeExtraInfoStr, enumName, lookupReferenceFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);
                    }
                }
                
                #endregion
                
            }
        }
        
        /// <summary>
        /// Appends one DataChangeLogger to the caller's list, keyed by this row's IdAlert under the
        /// data set name "Alert", with overrideColumnName as the display field name; nothing is
        /// written until the caller passes the list to DataLog.ProcessLog.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)        
        {
            changeLogsList.Add(new DataChangeLogger { 
                Id = this.IdAlert, 
                DataSetname = "Alert", 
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
        /// Sends one DatabasePerformanceLogger entry for the Alert table when the performance
        /// logger is enabled; the collection's Save calls it too, with its item count. Any
        /// exception inside is caught and discarded, so a logging failure never breaks the save
        /// that called it.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr) 
        {
            try
            {
                if (DataLog.LogDatabasePerformanceLoggerEnabled == false)
                {
                    return;
                }
                
                // The query text passes through IfNullOrEmpty with an empty-string fallback before
                // it is logged.
                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                DataLog.ProcessLog(new DatabasePerformanceLogger("Alert", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {}
        }

		#region Raw Static Delete

        /// <summary>
        /// Deletes by key without loading: setting only IdAlert and calling AcceptChanges makes the
        /// object look like an unchanged loaded row, so MarkAsDeleted turns it into a delete for
        /// that key. With RowState Deleted, Save queues no copies, so rows with this key in extra
        /// groups are not removed here.
        /// </summary>
        public static void Delete(long idAlert)
        {
            var obj = new Alert();
            obj.IdAlert = idAlert;
            obj.AcceptChanges();
            obj.MarkAsDeleted();
            obj.Save();
        }
		 
		/// <summary>
		/// Same delete, but saved through the Save overload that takes an access type rather than
		/// the parameterless Save defined above.
		/// </summary>
		public static void Delete(long idAlert, esSqlAccessType sqlAccessType)
        {
			var obj = new Alert();
            obj.IdAlert = idAlert;
            obj.AcceptChanges();
            obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
        }

		#endregion         
	}
}
