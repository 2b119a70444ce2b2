/*
 * Defines the ReportExportRule entity, which saves a row to its own database group and also to any
 * other groups that SessionData lists for this table. Save builds copies for those groups first:
 * it loads and overwrites the row for a modified record, or clones it for a new one. It then saves
 * this row with a field-level change log and a timing record, and saves the copies last. Copies
 * have lookForOtherTablesToSave cleared, so their own Save skips the copying and logging and goes
 * straight to the base save. Helpers cover cloning without the key, column type names and delete
 * by key.
 */
using System;
using BusinessObjects;
using DataAccess;
using System.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Xml;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Concrete entity over the esReportExportRule base. It adds multi-group saving, change logging
	/// and performance logging around the base persistence.
	/// </summary>
	[Serializable, System.Diagnostics.DebuggerDisplay("Data = {Debug}"), System.Xml.Serialization.XmlType("ReportExportRule")]
	public class ReportExportRule : esReportExportRule
	{
		/// <summary>
		/// Starts true, so a Save called from outside copies the row to the other groups. Save sets
		/// it false on every copy it builds, so those copies save only themselves.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public ReportExportRule()
		{
		}

        /// <summary>
        /// Hides this wrapper in the debugger and shows the base entity's debugger view directly.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get
            {
                return base.Debug;
            }
        }

		/// <summary>
		/// Lets the framework create instances as ReportExportRule rather than the base type, so
		/// the overrides here apply to them.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new ReportExportRule();
		}
		
		public override T Clone<T>()
		{
			// T comes from the base signature and must be constructible. It is cast to esEntity so
			// columns can be set by name.
			T entity = new T();
		
			// Only the key column IdReportExportRule is skipped; foreign keys such as IdClient
			// and IdCloudPrinter are copied.
			foreach(string columnName in this.GetCurrentListOfColumns())
			{
				//Don't clone the key field as we do not want any conflict when it gets saved
				if(!columnName.Equals("IdReportExportRule", StringComparison.OrdinalIgnoreCase))
				{
					// Values are read and written by column name, so only columns present in
					// GetCurrentListOfColumns are copied.
					object columnValue = this.GetColumn(columnName);
					((esEntity)(esEntity)entity).SetColumn(columnName, columnValue);
				}
			}
			
			// The returned entity has no key and the state set by SetColumn. Save assigns the key
			// and the state itself where it needs them.
			return entity;
		}
		
		/// <summary>
		/// Copies column values onto an existing entity, with the same key column rule as the
		/// generic Clone.
		/// </summary>
		public void Clone(esEntity entity)
		{
			// The target may be any esEntity. Save uses this overload to overwrite a row already
			// loaded from another group.
			foreach(string columnName in this.GetCurrentListOfColumns())
			{
				//Don't clone the key field as we do not want any conflict when it gets saved
				if(!columnName.Equals("IdReportExportRule", StringComparison.OrdinalIgnoreCase))
				{
					object columnValue = this.GetColumn(columnName);
					((esEntity)(esEntity)entity).SetColumn(columnName, columnValue);
				}
			}
		}

        public override void Save()
        {
            // Picks the connection for this entity's own group from forceDatabaseGroup. Each copy
            // runs this same line in its own Save, after ForceDataBaseGroup has set its group.
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ReportExportRule", "Save");

            // RowState is captured before any save runs, because the saves below can change it.
            // The copies still need to know whether this row was an insert.
            bool isNew = RowState == esDataRowState.Added; // this is required if save to different tables

            List<ReportExportRule> lstESEntity = new List<ReportExportRule>();
            
            // With the flag set, copies are built for the other groups and this row is saved with
            // logging. With it cleared, the else branch saves this row alone. Rows that are
            // neither modified nor added, such as deleted rows, get no copies.
            if (lookForOtherTablesToSave)
            {
                //Save the data to the other database groups
                foreach (int groupNumber in SessionData.IfCommonSavetoOtherGroupNumbers("ReportExportRule", forceDatabaseGroup))
                {
                    // For an update, each other group either gets its existing row overwritten or
                    // gets a new inserted row.
                    if (RowState == esDataRowState.Modified)
                    {
                        ReportExportRule otherESEntity = new ReportExportRule();
                        otherESEntity.ForceDataBaseGroup(groupNumber);

                        // Looks for a row with the same key in the target group, so the update
                        // lands on the matching record.
                        bool foundData = otherESEntity.LoadByPrimaryKey(this.IdReportExportRule);

                        // A modified row that is missing from group 0 is not re-added and that
                        // group is skipped; any other group gets a fresh Added copy carrying this
                        // row's key.
                        if (!foundData) // not found in this table so row cannot be updated, unless it is master table add it
                        {
                            if (groupNumber == 0) continue;
                            //clone the data and assign a state as added.
                            otherESEntity = this.Clone<ReportExportRule>();
                            // The id is set explicitly here because the clone above skips the
                            // key column.
                            otherESEntity.IdReportExportRule = this.IdReportExportRule;
                            // Turns off auto-increment so the insert into the other group keeps
                            // this row's key instead of having a new one generated.
                            otherESEntity.Meta.Columns.FindByColumnName("IdReportExportRule").IsAutoIncrement = false;
                            otherESEntity.ForceDataBaseGroup(groupNumber);
                            otherESEntity.RowState = esDataRowState.Added;
                        }
                        otherESEntity.lookForOtherTablesToSave = false; // once changed save the state. Stop recursive
                        // Copies the current values over the loaded row so the other group ends up
                        // matching this one; the key column is again left untouched.
                        this.Clone(otherESEntity);
                        // Copies are only collected here. None is saved until this row has been
                        // saved.
                        lstESEntity.Add(otherESEntity);
                    }
                    else if (RowState == esDataRowState.Added)
                    {
                        // For a new row the key does not exist yet, and the clone carries none.
                        // The key is filled in after base.Save, in the loop at the end.
                        ReportExportRule otherESEntity = this.Clone<ReportExportRule>();
                        otherESEntity.ForceDataBaseGroup(groupNumber);
                        otherESEntity.lookForOtherTablesToSave = false; // once changed save the state. Stop recursive
                        lstESEntity.Add(otherESEntity);
                    }
                }
            }
            else
            {
                // Copies, and any direct Save with the flag cleared, return here. They write no
                // change log and no performance record.
                base.Save();
                return;
            }

            // The timing covers change logging, search text, the base save and writing the change
            // log. It ends before the copies are saved.
            DateTime startQuery = DateTime.UtcNow;
            List<LoggingBase> lstChangedFileds = new List<LoggingBase>();
            // Runs before base.Save, so the original column values are still those that were
            // loaded and can be compared with the current ones.
            this.LogChanges(lstChangedFileds);
            SetSearchText();
            base.Save();
            if (lstChangedFileds.Count > 0)
                DataLog.ProcessLog(lstChangedFileds);
            DateTime endQuery = DateTime.UtcNow;
            // Logs one row together with the text from Query.es.LastQuery.
            ReportExportRule.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, Query.es.LastQuery);

            // Copies are saved only after this row, so a new row already has its key from
            // base.Save. Each copy has the flag cleared, so it saves itself once without
            // recursing.
            foreach (ReportExportRule entity in lstESEntity)
            {
                if (isNew)  // if new row then idReportExportRule from base etntity is set on lookForOtherTablesToSave = true
                {
                    entity.IdReportExportRule = this.IdReportExportRule;
                    // Same reason as for the update path: the insert must use the key just copied,
                    // not generate one.
                    entity.Meta.Columns.FindByColumnName("IdReportExportRule").IsAutoIncrement = false;
                }
                entity.Save(); // now save to other tables
            }     
        }

        /// <summary>
        /// Called before each base save in this class and in the collection. It returns early for
        /// rows that are neither added nor modified. Otherwise it sets a local empty string and
        /// writes nothing to the row.
        /// </summary>
        internal void SetSearchText()
        {

            if (RowState != esDataRowState.Added && RowState != esDataRowState.Modified)
                return;

            string searchText = string.Empty;
        }

        /// <summary>
        /// Maps a column name to the name of its CLR type through an exact, case-sensitive switch.
        /// An unknown name returns an empty string; for example, "idclient" returns "" while
        /// "IdClient" returns "System.Int64".
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {

                case "IdReportExportRule":
                    return "System.Int64";

                case "IdClient":
                    return "System.Int64";

                case "ReportExportRuleStatus":
                    return "System.String";

                case "ReportExportCreatedDate":
                    return "System.DateTime";

                case "ReportExportCreatedIdUser":
                    return "System.Int64";

                case "ReportExportRuleName":
                    return "System.String";

                case "ReportExportParametersDto":
                    return "System.String";

                case "ReportExportFramework":
                    return "System.String";

                case "IdCloudPrinter":
                    return "System.Int64";

                case "ReportExportEmailSettingsDto":
                    return "System.String";

                case "ReportExportFtpSettingsDto":
                    return "System.String";

                case "ReportExportFileType":
                    return "System.String";

                case "ReportExportLastSentData":
                    return "System.DateTime";

                case "IdClientEmailSmtpMap":
                    return "System.Int64";

                case "ReportExportNextSendData":
                    return "System.DateTime";

                case "ReportExportTimetableDto":
                    return "System.String";

                case "ReportExportReportTag":
                    return "System.String";

                case "ReportExportColumnSelector":
                    return "System.String";

                case "ReportExportRuleType":
                    return "System.Int32";

                default:
                    return "";

            }
        }
        /// <summary>
        /// Only modified rows are compared; added and deleted rows produce no entries. Each column
        /// except the key is checked in turn, and a DataChangeLogger entry is appended to the
        /// caller's list for each one that changed.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {

            if (RowState == esDataRowState.Modified)
            {
                object orginalValue = null;
                string currentValue = null;
                string dataType = String.Empty;
                string dataTypeExtraInfo = String.Empty;

                orginalValue = GetOriginalColumnValue("IdClient");
                currentValue = str.IdClient;
                dataType = @"System.Int64";
                dataTypeExtraInfo = @"";
                // An entry is added only when both values are non-null and their string forms
                // differ, so a change from or to null is not recorded. For example, an original
                // IdClient of 5 and a current "7" log old "5" and new "7".
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "IdClient", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }

                orginalValue = GetOriginalColumnValue("ReportExportRuleStatus");
                currentValue = str.ReportExportRuleStatus;
                dataType = @"System.String";
                dataTypeExtraInfo = @"";
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "ReportExportRuleStatus", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }

                orginalValue = GetOriginalColumnValue("ReportExportCreatedDate");
                currentValue = str.ReportExportCreatedDate;
                dataType = @"System.DateTime";
                dataTypeExtraInfo = @"";
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    String firstValue;
                    firstValue = Convert.ToString(orginalValue);
                    // When the original is a DateTime, both logged values become tick counts
                    // rather than formatted dates. This column is read without a null check.
                    if (orginalValue is DateTime) { DateTime date = (DateTime)orginalValue; firstValue = date.Ticks.ToString(); currentValue = ReportExportCreatedDate.Ticks.ToString(); }
                    AddChangeLog(firstValue, currentValue, "ReportExportCreatedDate", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }

                orginalValue = GetOriginalColumnValue("ReportExportCreatedIdUser");
                currentValue = str.ReportExportCreatedIdUser;
                dataType = @"System.Int64";
                dataTypeExtraInfo = @"";
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "ReportExportCreatedIdUser", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }

                orginalValue = GetOriginalColumnValue("ReportExportRuleName");
                currentValue = str.ReportExportRuleName;
                dataType = @"System.String";
                dataTypeExtraInfo = @"";
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "ReportExportRuleName", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }

                orginalValue = GetOriginalColumnValue("ReportExportParametersDto");
                currentValue = str.ReportExportParametersDto;
                dataType = @"System.String";
                dataTypeExtraInfo = @"";
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "ReportExportParametersDto", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }

                orginalValue = GetOriginalColumnValue("ReportExportFramework");
                currentValue = str.ReportExportFramework;
                dataType = @"System.String";
                dataTypeExtraInfo = @"";
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "ReportExportFramework", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }

                orginalValue = GetOriginalColumnValue("IdCloudPrinter");
                currentValue = str.IdCloudPrinter;
                dataType = @"System.Int64";
                dataTypeExtraInfo = @"";
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "IdCloudPrinter", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }

                orginalValue = GetOriginalColumnValue("ReportExportEmailSettingsDto");
                currentValue = str.ReportExportEmailSettingsDto;
                dataType = @"System.String";
                dataTypeExtraInfo = @"";
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "ReportExportEmailSettingsDto", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }

                orginalValue = GetOriginalColumnValue("ReportExportFtpSettingsDto");
                currentValue = str.ReportExportFtpSettingsDto;
                dataType = @"System.String";
                dataTypeExtraInfo = @"";
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "ReportExportFtpSettingsDto", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }

                orginalValue = GetOriginalColumnValue("ReportExportFileType");
                currentValue = str.ReportExportFileType;
                dataType = @"System.String";
                dataTypeExtraInfo = @"";
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "ReportExportFileType", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }

                orginalValue = GetOriginalColumnValue("ReportExportLastSentData");
                currentValue = str.ReportExportLastSentData;
                dataType = @"System.DateTime";
                dataTypeExtraInfo = @"";
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    String firstValue;
                    firstValue = Convert.ToString(orginalValue);
                    // This date is nullable. When it is null, the logged current value becomes
                    // "0", while the original is still logged as ticks.
                    if (orginalValue is DateTime) { DateTime date = (DateTime)orginalValue; firstValue = date.Ticks.ToString(); currentValue = (ReportExportLastSentData == null) ? "0" : ReportExportLastSentData.Value.Ticks.ToString(); }
                    AddChangeLog(firstValue, currentValue, "ReportExportLastSentData", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }

                orginalValue = GetOriginalColumnValue("IdClientEmailSmtpMap");
                currentValue = str.IdClientEmailSmtpMap;
                dataType = @"System.Int64";
                dataTypeExtraInfo = @"";
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "IdClientEmailSmtpMap", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }

                orginalValue = GetOriginalColumnValue("ReportExportNextSendData");
                currentValue = str.ReportExportNextSendData;
                dataType = @"System.DateTime";
                dataTypeExtraInfo = @"";
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    String firstValue;
                    firstValue = Convert.ToString(orginalValue);
                    // The same tick conversion as for the last-sent date, with "0" used for a null
                    // current value.
                    if (orginalValue is DateTime) { DateTime date = (DateTime)orginalValue; firstValue = date.Ticks.ToString(); currentValue = (ReportExportNextSendData == null) ? "0" : ReportExportNextSendData.Value.Ticks.ToString(); }
                    AddChangeLog(firstValue, currentValue, "ReportExportNextSendData", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }

                orginalValue = GetOriginalColumnValue("ReportExportTimetableDto");
                currentValue = str.ReportExportTimetableDto;
                dataType = @"System.String";
                dataTypeExtraInfo = @"";
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "ReportExportTimetableDto", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }

                orginalValue = GetOriginalColumnValue("ReportExportReportTag");
                currentValue = str.ReportExportReportTag;
                dataType = @"System.String";
                dataTypeExtraInfo = @"";
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "ReportExportReportTag", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }

                orginalValue = GetOriginalColumnValue("ReportExportColumnSelector");
                currentValue = str.ReportExportColumnSelector;
                dataType = @"System.String";
                dataTypeExtraInfo = @"";
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "ReportExportColumnSelector", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }

                orginalValue = GetOriginalColumnValue("ReportExportRuleType");
                currentValue = str.ReportExportRuleType;
                dataType = @"System.Int32";
                dataTypeExtraInfo = @"";
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "ReportExportRuleType", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }
            }
        }
        /// <summary>
        /// Builds one DataChangeLogger entry tagged with this row's key and the fixed dataset name
        /// "ReportExportRule". It fills in the field name, old and new values and the type, and
        /// appends the entry to the list that Save later passes to DataLog.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataChangeLogger()
            {
                Id = this.IdReportExportRule,
                DataSetname = "ReportExportRule",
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
        /// Writes one timing record for this table when performance logging is enabled in DataLog.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled)
                    return;

                // Passes the query text through IfNullOrEmpty with an empty-string default before
                // it goes into the record.
                queryStr = queryStr.IfNullOrEmpty(string.Empty);
                DataLog.ProcessLog(new DatabasePerformanceLogger("ReportExportRule", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
                // Any exception while logging is swallowed, so a logging failure never aborts the
                // save that has already happened.
                return;
            }
        }
        /// <summary>
        /// Deletes by key without loading the row. The entity holds only the key, and AcceptChanges
        /// marks it unchanged so MarkAsDeleted can then flag it for deletion.
        /// </summary>
        public static void Delete(Int64 idReportExportRule)
        {
            ReportExportRule entity = new ReportExportRule();
            entity.IdReportExportRule = idReportExportRule;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            // This goes through the Save override above. Because the row is deleted rather than
            // modified or added, no copies are built for other groups and LogChanges adds nothing.
            entity.Save();
        }
        /// <summary>
        /// Same key-only delete, but it calls the Save overload that takes an access type, not the
        /// parameterless override defined in this class.
        /// </summary>
        public static void Delete(Int64 idReportExportRule, esSqlAccessType sqlAccessType)
        {
            ReportExportRule entity = new ReportExportRule();
            entity.IdReportExportRule = idReportExportRule;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }

	}
}
