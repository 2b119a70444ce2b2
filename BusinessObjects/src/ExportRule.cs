/*
 * Saves export rule rows, copies each save to the other database groups that SessionData returns,
 * logs which columns changed, records how long the save took and exposes the seven child tables
 * keyed by IdExportRule as collections that load on first read. A top-level Save first sets the
 * connection name and queues one copy per extra group. It then runs LogChanges, which calls
 * GetColumnType and AddChangeLog, saves this row, sends the change entries and a timing record,
 * and only then saves the queued copies. Each copy carries lookForOtherTablesToSave set to false,
 * so its own Save skips straight to base.Save. The child collections are created, registered for
 * saving and cached on first read, and ApplyPostSaveKeys passes this rule's key to their child
 * rows that are still in the Added state.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace BusinessObjects
{
	/// <summary>
	/// Serializable and XmlType let the entity be written out under the element name ExportRule,
	/// and DebuggerDisplay puts the Debug property into the debugger's one-line summary. The class
	/// builds on esExportRule and uses that type's columns and properties, such as IdExportRule,
	/// RowState and forceDatabaseGroup, throughout.
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlType("ExportRule")]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	public class ExportRule : esExportRule
	{
        /// <summary>
        /// Defaults to true so a normal save also copies the row to the other database groups. The
        /// copies made inside Save set it to false, so saving a copy writes only its own group and
        /// never fans out again.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;
		/// <summary>
		/// Clone&lt;T&gt; builds instances through Activator.CreateInstance&lt;T&gt;, and
		/// CreateInstance calls this constructor directly, so the class must keep a public
		/// parameterless constructor; this one adds nothing beyond the base constructor.
		/// </summary>
		public ExportRule() : base(){}

		
		/// <summary>
		/// RootHidden makes the debugger list the entries of the Debug array directly instead of
		/// showing the array as a single node that must be expanded. The getter only returns
		/// base.Debug, so the override contributes nothing but this attribute.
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
		/// Returns an ExportRule rather than a base type, so any entity the framework creates
		/// through this method runs this class's overrides of Save, Clone&lt;T&gt; and the
		/// collection handling.
		/// </summary>
		override public esEntity CreateInstance()
		{
			return new ExportRule();
		}

        /// <summary>
        /// Builds a new entity of type T holding this row's values. Every column whose name starts
        /// with "id", in any letter case, is skipped. That excludes the key and also IdClient,
        /// IdCloudPrinter and IdClientEmailSmtpMap, so the caller must set any of those it needs.
        /// </summary>
        public override T Clone<T>()
        {
            // T must have a public parameterless constructor. The new instance starts empty, and
            // only the columns copied in the loop below get a value on it.
            T instance = Activator.CreateInstance<T>();

            // The column names come from GetCurrentListOfColumns, and each one goes through the
            // prefix test. Example: with the columns IdExportRule, IdClient and ExportRuleName,
            // only ExportRuleName is copied, so the new entity has no key and no client.
            foreach (string columName in this.GetCurrentListOfColumns())
            {
                // ToLower makes the check case-insensitive, so "IdExportRule" and "idexportrule"
                // are both skipped.
                if (!columName.ToLower().StartsWith("id"))
                {
                    // The value is read and written as a plain object, with no conversion, so
                    // whatever GetColumn returns for this row is passed unchanged to SetColumn on
                    // the copy.
                    object value = this.GetColumn(columName);
                    instance.SetColumn(columName, value);
                }
            }

            return instance;
        }

        /// <summary>
        /// Copies this row's values onto an entity that already exists. It uses the same "id"
        /// prefix rule as Clone&lt;T&gt;, so the target keeps its own key and its other Id*
        /// columns.
        /// </summary>
        public void Clone(esEntity entity)
        {
            // No new entity is made here. The loop only writes columns onto the target, so
            // whatever the target already held in its Id* columns, including its key, is left as
            // it was.
            foreach (string columName in this.GetCurrentListOfColumns())
            {
                if (!columName.ToLower().StartsWith("id"))
                {
                    object value = this.GetColumn(columName);
                    // Each non-Id column is written whether or not its value differs, so after the
                    // loop every such column on the target equals this row's value, including
                    // columns that are null here.
                    entity.SetColumn(columName, value);  
                }
            }
        }

        /// <summary>
        /// Used internally to save data, automatically handles if data is doing Add and connection name for regions, etc
        /// </summary>
        public override void Save()
        {
            // Set the connection immediately before saving
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportRule", "Save");
            // Captured before base.Save runs, because the row state no longer reads Added after
            // the save. The copies still need to know this was an insert so they can take the new
            // key.
            bool isRowAdded = this.RowState == esDataRowState.Added;

            // Holds the copies that the loop builds. They stay unsaved until this row's own save
            // has finished, and they are then saved in the order in which their groups were
            // returned.
            List<ExportRule> clones = new List<ExportRule>();

            // Only the top-level save looks up other groups. Copies made below arrive with the
            // flag off and take the plain base.Save branch further down.
            if (lookForOtherTablesToSave)
            {
                // The list is asked for with the table name ExportRule and this row's
                // forceDatabaseGroup. Example: a modified rule with key 15 and the list [0, 2, 3].
                // Group 0 is skipped if it has no row 15. Group 2 has row 15, so it is loaded and
                // overwritten. Group 3 has no row 15, so it gets an insert under key 15. An empty
                // list queues no copies, but the logged save further down still runs.
                System.Collections.Generic.List<int> groupsIdToSaveTo = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ExportRule", forceDatabaseGroup);
                // RowState is checked again on every pass. Nothing in the loop changes this row,
                // so every group takes the same branch.
                foreach (int dbid in groupsIdToSaveTo)
                {
                    // An update has to reach rows that already exist in the other groups. An
                    // insert only needs new rows there. Any other state, such as Deleted, adds no
                    // copies.
                    if (this.RowState == esDataRowState.Modified)
                    {
                        // A fresh entity serves as a probe for the other group. It gets the group
                        // number before LoadByPrimaryKey runs, so the lookup uses that group
                        // setting rather than this row's own.
                        ExportRule exportruleCheck = new ExportRule();
                        exportruleCheck.ForceDataBaseGroup(dbid); 

                        // When the row is missing in another group, it is created there as an
                        // insert under the same key. This is not done for group 0.
                        if (!exportruleCheck.LoadByPrimaryKey(this.IdExportRule))
                        {
                            if (dbid == 0)
                                continue;
                            // Clone<ExportRule> leaves the key and every other Id* column unset.
                            // The new row therefore gets IdExportRule from the next line, but
                            // carries no IdClient, IdCloudPrinter or IdClientEmailSmtpMap value
                            // from this row.
                            exportruleCheck = this.Clone<ExportRule>();
                            exportruleCheck.IdExportRule = this.IdExportRule;
                            // Auto-increment is turned off so the insert writes this rule's key
                            // instead of letting that database assign a different one.
                            exportruleCheck.Meta.Columns.FindByColumnName("IdExportRule").IsAutoIncrement = false;
                            // The clone is a new instance that replaces the probe, so the group
                            // number must be given again. The number that was set on the probe
                            // does not carry over.
                            exportruleCheck.ForceDataBaseGroup(dbid);
                            // Forcing the Added state makes the copy's later Save an insert, even
                            // though its key is already filled in.
                            exportruleCheck.RowState = esDataRowState.Added; 
                        }
                        // Set after the if, so both a target that was loaded and one that was
                        // newly cloned end up with fan-out turned off.
                        exportruleCheck.lookForOtherTablesToSave = false;

                        // Whether it was loaded or newly cloned, the target is overwritten with
                        // this row's current values, apart from the Id* columns.
                        this.Clone(exportruleCheck);// Clone to new entity which will be saved
                        // Queued rather than saved at once. If this row's own save below throws,
                        // none of the other groups has been touched.
                        clones.Add(exportruleCheck);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // This copy has no key yet. It receives the key only after this row's own
                        // insert has produced one, further down.
                        ExportRule exportruleinsert = this.Clone<ExportRule>();
                        // Unlike the update path, no lookup is made here and group 0 is not
                        // excluded, so every group in the list gets one insert copy.
                        exportruleinsert.ForceDataBaseGroup(dbid);
                        exportruleinsert.lookForOtherTablesToSave = false;

                        // The copy's IdExportRule stays empty until the loop at the end of Save
                        // assigns the key produced by this row's insert.
                        clones.Add(exportruleinsert);
                    }
                }
            }
            else
            {
                // Copies and callers that turned off fan-out save directly, with no change log, no
                // timing record and no further copies.
                base.Save();
                return;
            }


            // The timing covers change logging, the main save and log processing. It does not
            // include saving the copies to other groups.
            DateTime queryStart = DateTime.UtcNow;
            // Gathers one entry for each changed column. LogChanges acts only on Modified rows, so
            // the list stays empty for an insert or a delete, and then ProcessLog is not called.
            List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();

            // Must run before base.Save, because after the save the original values equal the
            // current ones and no change would be found.
            this.LogChanges(changeLogsList);
            this.SetSearchText();

            // This row is saved first so that an insert has a generated key before any copy needs
            // it.
            base.Save();

            // If base.Save throws, execution never reaches this point, so no change entries are
            // sent for a save that did not finish.
            if (changeLogsList.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(changeLogsList);
            }

            DateTime queryEnd = DateTime.UtcNow;
            // Passes a row count of 1 for the single entity and the Save query type.
            // LogDatabasePerformance returns without writing anything when performance logging is
            // turned off.
            LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);

            // Copies are saved only after this row's save has succeeded. If a copy fails, this row
            // and any earlier copies have already been written.
            foreach (ExportRule exportruleInserted in clones)
            {
                // For an insert, each copy takes the key just generated. With auto-increment off,
                // every group then holds the rule under the same IdExportRule.
                if (isRowAdded)
                {
                    // Only inserted copies take the key here. Update copies already carry it,
                    // either from the load or from the assignment in the loop above. Example: this
                    // insert produces key 42, so every queued copy is saved with IdExportRule 42.
                    exportruleInserted.IdExportRule = this.IdExportRule;
                    exportruleInserted.Meta.Columns.FindByColumnName("IdExportRule").IsAutoIncrement = false;
                }
                // Each copy's Save finds lookForOtherTablesToSave set to false, sets its own
                // connection name and calls base.Save, so the copy is neither change-logged, nor
                // timed, nor copied again.
                exportruleInserted.Save();
            }
        }
        
        internal void SetSearchText()
        {
            if ((this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified))
                return;
        }

		/// <summary>
		/// Maps a column name to the .NET type name that is stored with each change-log entry. Any
		/// unknown name returns an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			// LogChanges calls this once for each column it compares, and the result is stored as
			// the entry's DataType. IdExportRule has a case here even though LogChanges never
			// compares the key. Example: ExportRuleCreatedDate gives System.DateTime.
			switch (columnName)
			{
				case "IdExportRule": return "System.Int64";
				case "IdClient": return "System.Int64";
				case "ExportRuleType": return "System.String";
				case "ExportRuleStatus": return "System.String";
				case "ExportRuleLogic": return "System.String";
				case "ExportRuleCreatedDate": return "System.DateTime";
				case "ExportFramework": return "System.String";
				case "ExportTemplateCsv": return "System.String";
				case "ExportTemplateXml": return "System.String";
				case "ExportEmailSettingsDto": return "System.String";
				case "ExportFtpSettingsDto": return "System.String";
				case "ExportFileTypeDto": return "System.String";
				case "ExportMivorixServerSettings": return "System.String";
				case "ExportAdditionalSettings1": return "System.String";
				case "ExportAdditionalSettings2": return "System.String";
				case "ExportRuleName": return "System.String";
				case "ExportRuleCreatedIdUser": return "System.Int64";
				case "IdCloudPrinter": return "System.Int64";
				case "ExportRuleLastSentData": return "System.DateTime";
				case "ExportWebserviceSettingsDto": return "System.String";
				case "IdClientEmailSmtpMap": return "System.Int64";
				case "ExportConsignmentTrigger": return "System.Int32";
				case "ExportEmailSettingsHtml": return "System.String";
				case "ExportRuleNextRunTime": return "System.DateTime";
				case "ExportRuleIsTemplateForAgent": return "System.Boolean";
				case "ExportRuleTemplateForAgentNotes": return "System.String";
				case "ExportRuleTemplateParentIdExportRule": return "System.Int64";
				case "ExportSmsSettingsDto": return "System.String";
				case "ExportRuleMasterIdExportRule": return "System.Int64";
				case "ExportRuleTemplateKeyValues": return "System.String";
				case "ExportRuleMemo": return "System.String";
				case "ExportRuleInheritKey": return "System.String";
				case "ExportRuleEmailErrors": return "System.String";
				case "ExportRuleEmailErrorLastSent": return "System.DateTime";
				case "ExportRuleAs2Path": return "System.String";
				case "ExportRuleSingleExportType": return "System.Int32";
				case "ExportRuleStartedExecution": return "System.DateTime";
				default: return "";
			}
		}

		/// <summary>
		/// These hold the cached child collections, one for each related table. Each field stays
		/// null until its property is first read and goes back to null when that property is set to
		/// null. ApplyPostSaveKeys reads the fields directly, so it never causes a load.
		/// </summary>
		private ExportExtraChargeCollection _ExportExtraChargeCollectionByIdExportRule;
		private ExportImageCollection _ExportImageCollectionByIdExportRule;
		private ExportInvoiceCollection _ExportInvoiceCollectionByIdExportRule;
		private ExportManifestCollection _ExportManifestCollectionByIdExportRule;
		private ExportRunsheetCollection _ExportRunsheetCollectionByIdExportRule;
		private ExportScanCollection _ExportScanCollectionByIdExportRule;
		private FtpSentCollection _FtpSentCollectionByIdExportRule;
        
        #region Data Changed
		/// <summary>
		/// Used internally automatically to log all changes made to this entity
		/// </summary>
        internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
		{
            // Only updates are compared, so for Added or Deleted rows nothing is added to the
            // list. The key IdExportRule is not compared, because AddChangeLog records it as the
            // Id of every entry.
            if (this.RowState == esDataRowState.Modified)
			{
				// These locals are shared by all the column blocks below. Each block assigns all
				// four before it uses them, so nothing from one column carries over to the next.
				object originalValue = null;
				string currentValue = null;

				string strType = string.Empty;
			    string info = string.Empty;  

				#region IdClient
				// The original value comes back as an object, while the current value is read as a
				// string, so the comparison below is made on text rather than on typed values.
				originalValue = this.GetOriginalColumnValue("IdClient");
				currentValue = str.IdClient;
				
  				strType = GetColumnType("IdClient");
			    info = string.Empty;

				// Both the null check and the string comparison below are repeated the same way
				// for every column that follows.
				if (originalValue != null && currentValue != null)
				{
                    // Compares text, not typed values. Example: an original 7 and a current "7"
                    // are equal, so nothing is logged. An original 7 and a current "8" add one
                    // entry with old value "7" and new value "8". If either side is null the
                    // column is skipped, so a change to or from null is not recorded.
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        // Every plain column passes empty strings for the display name, enum,
                        // lookup formulas and extra info, and false for hidden, so only the
                        // values, the column name and the type differ between entries.
                        AddChangeLog(Convert.ToString(originalValue), currentValue, "IdClient", "", strType, info, "", "", "", "", changeLogsList, false); 
                    }
				}
				#endregion
				
				#region ExportRuleType
				originalValue = this.GetOriginalColumnValue("ExportRuleType");
				currentValue = str.ExportRuleType;
				
  				strType = GetColumnType("ExportRuleType");
			    info = string.Empty;

				if (originalValue != null && currentValue != null)
				{
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        // String inequality in C# is ordinal and case-sensitive, so a change in
                        // letter case alone, such as "Csv" to "CSV", counts as a change and is
                        // logged.
                        AddChangeLog(Convert.ToString(originalValue), currentValue, "ExportRuleType", "", strType, info, "", "", "", "", changeLogsList, false); 
                    }
				}
				#endregion
				
				#region ExportRuleStatus
				originalValue = this.GetOriginalColumnValue("ExportRuleStatus");
				currentValue = str.ExportRuleStatus;
				
  				strType = GetColumnType("ExportRuleStatus");
			    info = string.Empty;

				if (originalValue != null && currentValue != null)
				{
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        AddChangeLog(Convert.ToString(originalValue), currentValue, "ExportRuleStatus", "", strType, info, "", "", "", "", changeLogsList, false); 
                    }
				}
				#endregion
				
				#region ExportRuleLogic
				originalValue = this.GetOriginalColumnValue("ExportRuleLogic");
				currentValue = str.ExportRuleLogic;
				
  				strType = GetColumnType("ExportRuleLogic");
			    info = string.Empty;

				if (originalValue != null && currentValue != null)
				{
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        AddChangeLog(Convert.ToString(originalValue), currentValue, "ExportRuleLogic", "", strType, info, "", "", "", "", changeLogsList, false); 
                    }
				}
				#endregion
				
				#region ExportRuleCreatedDate
				originalValue = this.GetOriginalColumnValue("ExportRuleCreatedDate");
				currentValue = str.ExportRuleCreatedDate;
				
  				strType = GetColumnType("ExportRuleCreatedDate");
			    info = string.Empty;

				if (originalValue != null && currentValue != null)
				{
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        // Both texts start as plain string forms. These are what gets logged if
                        // the original value turns out not to be a DateTime.
                        string originalText = Convert.ToString(originalValue);
                        string currentText = Convert.ToString(currentValue);
                        // DateTimes are logged as tick counts so the log keeps full precision and
                        // does not depend on culture formatting. For example, 0001-01-02 00:00 is
                        // logged as "864000000000".
                        if (originalValue is DateTime)
                        {
                            originalText = ((DateTime)originalValue).Ticks.ToString();
                            // Read from the typed property rather than from the string, because
                            // only a DateTime has Ticks. Calling .Ticks directly shows that this
                            // property is a plain DateTime, not a nullable one.
                            currentText = this.ExportRuleCreatedDate.Ticks.ToString();
                        }

                        AddChangeLog(originalText, currentText, "ExportRuleCreatedDate", "", strType, info, "", "", "", "", changeLogsList, false); 
                    }
				}
				#endregion
				
				#region ExportFramework
				originalValue = this.GetOriginalColumnValue("ExportFramework");
				currentValue = str.ExportFramework;
				
  				strType = GetColumnType("ExportFramework");
			    info = string.Empty;

				if (originalValue != null && currentValue != null)
				{
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        AddChangeLog(Convert.ToString(originalValue), currentValue, "ExportFramework", "", strType, info, "", "", "", "", changeLogsList, false); 
                    }
				}
				#endregion
				
				#region ExportTemplateCsv
				originalValue = this.GetOriginalColumnValue("ExportTemplateCsv");
				currentValue = str.ExportTemplateCsv;
				
  				strType = GetColumnType("ExportTemplateCsv");
			    info = string.Empty;

				if (originalValue != null && currentValue != null)
				{
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        AddChangeLog(Convert.ToString(originalValue), currentValue, "ExportTemplateCsv", "", strType, info, "", "", "", "", changeLogsList, false); 
                    }
				}
				#endregion
				
				#region ExportTemplateXml
				originalValue = this.GetOriginalColumnValue("ExportTemplateXml");
				currentValue = str.ExportTemplateXml;
				
  				strType = GetColumnType("ExportTemplateXml");
			    info = string.Empty;

				if (originalValue != null && currentValue != null)
				{
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        AddChangeLog(Convert.ToString(originalValue), currentValue, "ExportTemplateXml", "", strType, info, "", "", "", "", changeLogsList, false); 
                    }
				}
				#endregion
				
				#region ExportEmailSettingsDto
				originalValue = this.GetOriginalColumnValue("ExportEmailSettingsDto");
				currentValue = str.ExportEmailSettingsDto;
				
  				strType = GetColumnType("ExportEmailSettingsDto");
			    info = string.Empty;

				if (originalValue != null && currentValue != null)
				{
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        AddChangeLog(Convert.ToString(originalValue), currentValue, "ExportEmailSettingsDto", "", strType, info, "", "", "", "", changeLogsList, false); 
                    }
				}
				#endregion
				
				#region ExportFtpSettingsDto
				originalValue = this.GetOriginalColumnValue("ExportFtpSettingsDto");
				currentValue = str.ExportFtpSettingsDto;
				
  				strType = GetColumnType("ExportFtpSettingsDto");
			    info = string.Empty;

				if (originalValue != null && currentValue != null)
				{
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        AddChangeLog(Convert.ToString(originalValue), currentValue, "ExportFtpSettingsDto", "", strType, info, "", "", "", "", changeLogsList, false); 
                    }
				}
				#endregion
				
				#region ExportFileTypeDto
				originalValue = this.GetOriginalColumnValue("ExportFileTypeDto");
				currentValue = str.ExportFileTypeDto;
				
  				strType = GetColumnType("ExportFileTypeDto");
			    info = string.Empty;

				if (originalValue != null && currentValue != null)
				{
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        AddChangeLog(Convert.ToString(originalValue), currentValue, "ExportFileTypeDto", "", strType, info, "", "", "", "", changeLogsList, false); 
                    }
				}
				#endregion
				
				#region ExportMivorixServerSettings
				originalValue = this.GetOriginalColumnValue("ExportMivorixServerSettings");
				currentValue = str.ExportMivorixServerSettings;
				
  				strType = GetColumnType("ExportMivorixServerSettings");
			    info = string.Empty;

				if (originalValue != null && currentValue != null)
				{
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        AddChangeLog(Convert.ToString(originalValue), currentValue, "ExportMivorixServerSettings", "", strType, info, "", "", "", "", changeLogsList, false); 
                    }
				}
				#endregion
				
				#region ExportAdditionalSettings1
				originalValue = this.GetOriginalColumnValue("ExportAdditionalSettings1");
				currentValue = str.ExportAdditionalSettings1;
				
  				strType = GetColumnType("ExportAdditionalSettings1");
			    info = string.Empty;

				if (originalValue != null && currentValue != null)
				{
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        AddChangeLog(Convert.ToString(originalValue), currentValue, "ExportAdditionalSettings1", "", strType, info, "", "", "", "", changeLogsList, false); 
                    }
				}
				#endregion
				
				#region ExportAdditionalSettings2
				originalValue = this.GetOriginalColumnValue("ExportAdditionalSettings2");
				currentValue = str.ExportAdditionalSettings2;
				
  				strType = GetColumnType("ExportAdditionalSettings2");
			    info = string.Empty;

				if (originalValue != null && currentValue != null)
				{
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        AddChangeLog(Convert.ToString(originalValue), currentValue, "ExportAdditionalSettings2", "", strType, info, "", "", "", "", changeLogsList, false); 
                    }
				}
				#endregion
				
				#region ExportRuleName
				originalValue = this.GetOriginalColumnValue("ExportRuleName");
				currentValue = str.ExportRuleName;
				
  				strType = GetColumnType("ExportRuleName");
			    info = string.Empty;

				if (originalValue != null && currentValue != null)
				{
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        AddChangeLog(Convert.ToString(originalValue), currentValue, "ExportRuleName", "", strType, info, "", "", "", "", changeLogsList, false); 
                    }
				}
				#endregion
				
				#region ExportRuleCreatedIdUser
				originalValue = this.GetOriginalColumnValue("ExportRuleCreatedIdUser");
				// Numeric columns such as this Int64 go through the same text comparison. An entry
				// is added only when the two text forms differ, and the logged values are those
				// same strings.
				currentValue = str.ExportRuleCreatedIdUser;
				
  				strType = GetColumnType("ExportRuleCreatedIdUser");
			    info = string.Empty;

				if (originalValue != null && currentValue != null)
				{
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        AddChangeLog(Convert.ToString(originalValue), currentValue, "ExportRuleCreatedIdUser", "", strType, info, "", "", "", "", changeLogsList, false); 
                    }
				}
				#endregion
				
				#region IdCloudPrinter
				originalValue = this.GetOriginalColumnValue("IdCloudPrinter");
				currentValue = str.IdCloudPrinter;
				
  				strType = GetColumnType("IdCloudPrinter");
			    info = string.Empty;

				if (originalValue != null && currentValue != null)
				{
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        AddChangeLog(Convert.ToString(originalValue), currentValue, "IdCloudPrinter", "", strType, info, "", "", "", "", changeLogsList, false); 
                    }
				}
				#endregion
				
				#region ExportWebserviceSettingsDto
				originalValue = this.GetOriginalColumnValue("ExportWebserviceSettingsDto");
				currentValue = str.ExportWebserviceSettingsDto;
				
  				strType = GetColumnType("ExportWebserviceSettingsDto");
			    info = string.Empty;

				if (originalValue != null && currentValue != null)
				{
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        AddChangeLog(Convert.ToString(originalValue), currentValue, "ExportWebserviceSettingsDto", "", strType, info, "", "", "", "", changeLogsList, false); 
                    }
				}
				#endregion
				
				#region IdClientEmailSmtpMap
				originalValue = this.GetOriginalColumnValue("IdClientEmailSmtpMap");
				currentValue = str.IdClientEmailSmtpMap;
				
  				strType = GetColumnType("IdClientEmailSmtpMap");
			    info = string.Empty;

				if (originalValue != null && currentValue != null)
				{
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        AddChangeLog(Convert.ToString(originalValue), currentValue, "IdClientEmailSmtpMap", "", strType, info, "", "", "", "", changeLogsList, false); 
                    }
				}
				#endregion
				
				#region ExportConsignmentTrigger
				originalValue = this.GetOriginalColumnValue("ExportConsignmentTrigger");
				currentValue = str.ExportConsignmentTrigger;
				
  				strType = GetColumnType("ExportConsignmentTrigger");
			    info = string.Empty;

				if (originalValue != null && currentValue != null)
				{
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        AddChangeLog(Convert.ToString(originalValue), currentValue, "ExportConsignmentTrigger", "", strType, info, "", "", "", "", changeLogsList, false); 
                    }
				}
				#endregion
				
				#region ExportEmailSettingsHtml
				originalValue = this.GetOriginalColumnValue("ExportEmailSettingsHtml");
				currentValue = str.ExportEmailSettingsHtml;
				
  				strType = GetColumnType("ExportEmailSettingsHtml");
			    info = string.Empty;

				if (originalValue != null && currentValue != null)
				{
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        AddChangeLog(Convert.ToString(originalValue), currentValue, "ExportEmailSettingsHtml", "", strType, info, "", "", "", "", changeLogsList, false); 
                    }
				}
				#endregion
				
				#region ExportRuleNextRunTime
				originalValue = this.GetOriginalColumnValue("ExportRuleNextRunTime");
				currentValue = str.ExportRuleNextRunTime;
				
  				strType = GetColumnType("ExportRuleNextRunTime");
			    info = string.Empty;

				if (originalValue != null && currentValue != null)
				{
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        // The same tick conversion as for ExportRuleCreatedDate, except that the
                        // current value is taken from a nullable property through .Value.
                        string originalText = Convert.ToString(originalValue);
                        string currentText = Convert.ToString(currentValue);
                        if (originalValue is DateTime)
                        {
                            originalText = ((DateTime)originalValue).Ticks.ToString();
                            // The property is nullable. A null current value would be logged as
                            // "0" ticks, although the null check above already skips that case.
                            currentText = this.ExportRuleNextRunTime == null ? "0" : this.ExportRuleNextRunTime.Value.Ticks.ToString();
                        }

                        AddChangeLog(originalText, currentText, "ExportRuleNextRunTime", "", strType, info, "", "", "", "", changeLogsList, false); 
                    }
				}
				#endregion
				
				#region ExportRuleIsTemplateForAgent
				originalValue = this.GetOriginalColumnValue("ExportRuleIsTemplateForAgent");
				// Boolean values are compared as text as well. Convert.ToString on a bool gives
				// "True" or "False", so an unchanged value matches only when the current text uses
				// the same spelling.
				currentValue = str.ExportRuleIsTemplateForAgent;
				
  				strType = GetColumnType("ExportRuleIsTemplateForAgent");
			    info = string.Empty;

				if (originalValue != null && currentValue != null)
				{
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        AddChangeLog(Convert.ToString(originalValue), currentValue, "ExportRuleIsTemplateForAgent", "", strType, info, "", "", "", "", changeLogsList, false); 
                    }
				}
				#endregion
				
				#region ExportRuleTemplateForAgentNotes
				originalValue = this.GetOriginalColumnValue("ExportRuleTemplateForAgentNotes");
				currentValue = str.ExportRuleTemplateForAgentNotes;
				
  				strType = GetColumnType("ExportRuleTemplateForAgentNotes");
			    info = string.Empty;

				if (originalValue != null && currentValue != null)
				{
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        AddChangeLog(Convert.ToString(originalValue), currentValue, "ExportRuleTemplateForAgentNotes", "", strType, info, "", "", "", "", changeLogsList, false); 
                    }
				}
				#endregion
				
				#region ExportRuleTemplateParentIdExportRule
				originalValue = this.GetOriginalColumnValue("ExportRuleTemplateParentIdExportRule");
				currentValue = str.ExportRuleTemplateParentIdExportRule;
				
  				strType = GetColumnType("ExportRuleTemplateParentIdExportRule");
			    info = string.Empty;

				if (originalValue != null && currentValue != null)
				{
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        AddChangeLog(Convert.ToString(originalValue), currentValue, "ExportRuleTemplateParentIdExportRule", "", strType, info, "", "", "", "", changeLogsList, false); 
                    }
				}
				#endregion
				
				#region ExportSmsSettingsDto
				originalValue = this.GetOriginalColumnValue("ExportSmsSettingsDto");
				currentValue = str.ExportSmsSettingsDto;
				
  				strType = GetColumnType("ExportSmsSettingsDto");
			    info = string.Empty;

				if (originalValue != null && currentValue != null)
				{
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        AddChangeLog(Convert.ToString(originalValue), currentValue, "ExportSmsSettingsDto", "", strType, info, "", "", "", "", changeLogsList, false); 
                    }
				}
				#endregion
				
				#region ExportRuleMasterIdExportRule
				originalValue = this.GetOriginalColumnValue("ExportRuleMasterIdExportRule");
				currentValue = str.ExportRuleMasterIdExportRule;
				
  				strType = GetColumnType("ExportRuleMasterIdExportRule");
			    info = string.Empty;

				if (originalValue != null && currentValue != null)
				{
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        AddChangeLog(Convert.ToString(originalValue), currentValue, "ExportRuleMasterIdExportRule", "", strType, info, "", "", "", "", changeLogsList, false); 
                    }
				}
				#endregion
				
				#region ExportRuleTemplateKeyValues
				originalValue = this.GetOriginalColumnValue("ExportRuleTemplateKeyValues");
				currentValue = str.ExportRuleTemplateKeyValues;
				
  				strType = GetColumnType("ExportRuleTemplateKeyValues");
			    info = string.Empty;

				if (originalValue != null && currentValue != null)
				{
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        AddChangeLog(Convert.ToString(originalValue), currentValue, "ExportRuleTemplateKeyValues", "", strType, info, "", "", "", "", changeLogsList, false); 
                    }
				}
				#endregion
				
				#region ExportRuleMemo
				originalValue = this.GetOriginalColumnValue("ExportRuleMemo");
				currentValue = str.ExportRuleMemo;
				
  				strType = GetColumnType("ExportRuleMemo");
			    info = string.Empty;

				if (originalValue != null && currentValue != null)
				{
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        AddChangeLog(Convert.ToString(originalValue), currentValue, "ExportRuleMemo", "", strType, info, "", "", "", "", changeLogsList, false); 
                    }
				}
				#endregion
				
				#region ExportRuleInheritKey
				originalValue = this.GetOriginalColumnValue("ExportRuleInheritKey");
				currentValue = str.ExportRuleInheritKey;
				
  				strType = GetColumnType("ExportRuleInheritKey");
			    info = string.Empty;

				if (originalValue != null && currentValue != null)
				{
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        AddChangeLog(Convert.ToString(originalValue), currentValue, "ExportRuleInheritKey", "", strType, info, "", "", "", "", changeLogsList, false); 
                    }
				}
				#endregion
				
				#region ExportRuleEmailErrors
				originalValue = this.GetOriginalColumnValue("ExportRuleEmailErrors");
				currentValue = str.ExportRuleEmailErrors;
				
  				strType = GetColumnType("ExportRuleEmailErrors");
			    info = string.Empty;

				if (originalValue != null && currentValue != null)
				{
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        AddChangeLog(Convert.ToString(originalValue), currentValue, "ExportRuleEmailErrors", "", strType, info, "", "", "", "", changeLogsList, false); 
                    }
				}
				#endregion
				
				#region ExportRuleEmailErrorLastSent
				originalValue = this.GetOriginalColumnValue("ExportRuleEmailErrorLastSent");
				currentValue = str.ExportRuleEmailErrorLastSent;
				
  				strType = GetColumnType("ExportRuleEmailErrorLastSent");
			    info = string.Empty;

				if (originalValue != null && currentValue != null)
				{
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        string originalText = Convert.ToString(originalValue);
                        string currentText = Convert.ToString(currentValue);
                        if (originalValue is DateTime)
                        {
                            // The original is converted to ticks here in the same way, so both
                            // sides of the logged entry are tick counts whenever the stored
                            // original is a DateTime.
                            originalText = ((DateTime)originalValue).Ticks.ToString();
                            currentText = this.ExportRuleEmailErrorLastSent == null ? "0" : this.ExportRuleEmailErrorLastSent.Value.Ticks.ToString();
                        }

                        AddChangeLog(originalText, currentText, "ExportRuleEmailErrorLastSent", "", strType, info, "", "", "", "", changeLogsList, false); 
                    }
				}
				#endregion
				
				#region ExportRuleAs2Path
				originalValue = this.GetOriginalColumnValue("ExportRuleAs2Path");
				currentValue = str.ExportRuleAs2Path;
				
  				strType = GetColumnType("ExportRuleAs2Path");
			    info = string.Empty;

				if (originalValue != null && currentValue != null)
				{
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        AddChangeLog(Convert.ToString(originalValue), currentValue, "ExportRuleAs2Path", "", strType, info, "", "", "", "", changeLogsList, false); 
                    }
				}
				#endregion
				
				#region ExportRuleSingleExportType
				originalValue = this.GetOriginalColumnValue("ExportRuleSingleExportType");
				currentValue = str.ExportRuleSingleExportType;
				
  				strType = GetColumnType("ExportRuleSingleExportType");
			    info = string.Empty;

				if (originalValue != null && currentValue != null)
				{
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        AddChangeLog(Convert.ToString(originalValue), currentValue, "ExportRuleSingleExportType", "", strType, info, "", "", "", "", changeLogsList, false); 
                    }
				}
				#endregion
				
				#region ExportRuleStartedExecution
				originalValue = this.GetOriginalColumnValue("ExportRuleStartedExecution");
				currentValue = str.ExportRuleStartedExecution;
				
  				strType = GetColumnType("ExportRuleStartedExecution");
			    info = string.Empty;

				if (originalValue != null && currentValue != null)
				{
                    if (Convert.ToString(originalValue) != currentValue)
                    {
                        string originalText = Convert.ToString(originalValue);
                        string currentText = Convert.ToString(currentValue);
                        if (originalValue is DateTime)
                        {
                            // This is the last column compared. Once it has been checked, the list
                            // holds one entry for each column whose text differed, in the order
                            // the blocks run.
                            originalText = ((DateTime)originalValue).Ticks.ToString();
                            currentText = this.ExportRuleStartedExecution == null ? "0" : this.ExportRuleStartedExecution.Value.Ticks.ToString();
                        }

                        AddChangeLog(originalText, currentText, "ExportRuleStartedExecution", "", strType, info, "", "", "", "", changeLogsList, false); 
                    }
				}
				#endregion
				
			}
		}
        
		/// <summary>
		/// Used internally for change logging, do not use
		/// </summary>
		void AddChangeLog(string orginalValue, string currentValue, string columnName,
                            string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			// Creates one DataChangeLogger per call and appends it to the list that Save later
			// passes to ProcessLog. Every entry records this rule's key as Id and the fixed set
			// name ExportRule, together with the column name and the old and new text.
			changeLogsList.Add(new DataAccess.DataChangeLogger 
				{ 
					Id = this.IdExportRule, DataSetname = "ExportRule", FieldName = columnName,
					OldValue = orginalValue, NewValue = currentValue, DataType = dataType,
					DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula,
					LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange
				});
		}
        #endregion

        #region Performance Logging
        /// <summary>
        /// Used internally for performance logging, you can disable it within Dataaccess.DataLog.LogDatabasePerformanceLoggerEnabled
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
        {
            // Any exception is swallowed so that a failure in performance logging can never fail
            // the save that called it.
            try
            {
                // When logging is turned off, nothing after this check runs, including the
                // handling of the query text.
                if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
                    return;

                // Replaces a null or empty query text with an empty string before it is passed to
                // the performance logger.
                queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);

                // Builds one record from the table name, both timestamps, the query text, the row
                // count and the query type. It is passed to ProcessLog, the same method that
                // receives the change-log list in Save.
                DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("ExportRule", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
                //ignored
            }
        }
        #endregion

		/// <summary>
		/// Deletes by key without loading the row first. AcceptChanges marks the key-only entity as
		/// an unchanged existing row, so MarkAsDeleted turns it into a delete, not an insert. This
		/// instance's Save then takes the fan-out branch, with no copies queued, because the row
		/// state is Deleted.
		/// </summary>
		public static void Delete(Int64 idExportRule)
		{
			ExportRule entity = new ExportRule();
			entity.IdExportRule = idExportRule;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}
		
		/// <summary>
		/// Performs the same key-only delete as Delete(Int64), but ends with the Save overload that
		/// takes an esSqlAccessType. That overload is not one of the members overridden in this
		/// class.
		/// </summary>
		public static void Delete(Int64 idExportRule, esSqlAccessType sqlAccessType)
		{
			ExportRule entity = new ExportRule();
			entity.IdExportRule = idExportRule;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
				
		#region Collections

		#region ExportExtraChargeCollectionByIdExportRule - Zero To Many
		
		/// <summary>
		/// Describes how to prefetch the ExportExtraCharge children by joining them to their parent
		/// ExportRule through IdExportRule. The other Prefetch_ maps follow the same pattern.
		/// </summary>
		static public esPrefetchMap Prefetch_ExportExtraChargeCollectionByIdExportRule
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ExportExtraChargeCollectionByIdExportRule_Delegate;
				map.PropertyName = "ExportExtraChargeCollectionByIdExportRule";
				map.MyColumnName = "IdExportRule";
				map.ParentColumnName = "IdExportRule";
				// The relation joins on the single column IdExportRule, so it is not a multi-part
				// key.
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		static private void ExportExtraChargeCollectionByIdExportRule_Delegate(esPrefetchParameters data)
		{
			// The first call in a chain makes the child query the root. Each call then joins its
			// parent and hands the parent on as data.You, so the next level can join onto it.
			ExportRuleQuery parent = new ExportRuleQuery(data.NextAlias());
			// When the chain already holds a query, that query is reused as this level's child
			// query. The as cast gives null if data.You holds a query of another type.
			ExportExtraChargeQuery me = data.You != null ? data.You as ExportExtraChargeQuery : new ExportExtraChargeQuery(data.NextAlias());
						
			if (data.Root == null)
			{
				data.Root = me;
			}
			
			// Example: on the first call, Root is the new ExportExtraCharge query. It is joined to
			// a new ExportRule query on IdExportRule, and that ExportRule query becomes data.You
			// for the next level.
			data.Root.InnerJoin(parent).On(parent.IdExportRule == me.IdExportRule);
			data.You = parent;
		}
		
		[System.Xml.Serialization.XmlIgnore]
		public ExportExtraChargeCollection ExportExtraChargeCollectionByIdExportRule
		{
			// Created on first access and cached afterwards. It is registered with SetPostSave so
			// it is saved together with this rule. It is queried only when the rule has a key and
			// lazy loading is enabled.
			get
			{
				if(this._ExportExtraChargeCollectionByIdExportRule == null)
				{
					// The collection's connection name is built from this rule's
					// forceDatabaseGroup with the label CollLoad, the same arguments that the
					// query's connection name gets below.
					this._ExportExtraChargeCollectionByIdExportRule = new ExportExtraChargeCollection();
					this._ExportExtraChargeCollectionByIdExportRule.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExportRule", "CollLoad");
					this.SetPostSave("ExportExtraChargeCollectionByIdExportRule", this._ExportExtraChargeCollectionByIdExportRule);
				
					// A new rule with no key gets an empty collection. No query is run and no
					// foreign-key default is set.
					if(this.IdExportRule != null)
					{
						
						// The query gets its own connection name, set separately from the
						// collection's, using the same group and label.
						this._ExportExtraChargeCollectionByIdExportRule.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExportRule", "CollLoad");
                        
						if(!this.es.IsLazyLoadDisabled)
						{
							// Restricts the load to children whose IdExportRule equals this rule's
							// key. With lazy loading disabled the collection stays empty, but it
							// still gets the key pairing set after this block.
							this._ExportExtraChargeCollectionByIdExportRule.Query.Where(this._ExportExtraChargeCollectionByIdExportRule.Query.IdExportRule == this.IdExportRule);
							this._ExportExtraChargeCollectionByIdExportRule.Query.Load();
						}

						// Auto-hookup Foreign Keys
						this._ExportExtraChargeCollectionByIdExportRule.fks.Add(ExportExtraChargeMetadata.ColumnNames.IdExportRule, this.IdExportRule);
					}
				}

				// Later reads return the cached instance without running the query again, even if
				// this rule's key has changed in the meantime.
				return this._ExportExtraChargeCollectionByIdExportRule;
			}
			
			set
			{
				// Only null is accepted. Setting null drops the cached collection and its save
				// registration, so the next read loads it again.
				if(value != null) throw new Exception("'value' Must be null");
				
				if (this._ExportExtraChargeCollectionByIdExportRule != null)
				{
					this.RemovePostSave("ExportExtraChargeCollectionByIdExportRule");
					this._ExportExtraChargeCollectionByIdExportRule = null;
				}
			}
		}
		#endregion

		#region ExportImageCollectionByIdExportRule - Zero To Many
		
		/// <summary>
		/// The same kind of join map as for the extra-charge children, here for the ExportImage
		/// rows that point to this rule through IdExportRule.
		/// </summary>
		static public esPrefetchMap Prefetch_ExportImageCollectionByIdExportRule
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ExportImageCollectionByIdExportRule_Delegate;
				map.PropertyName = "ExportImageCollectionByIdExportRule";
				map.MyColumnName = "IdExportRule";
				map.ParentColumnName = "IdExportRule";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		static private void ExportImageCollectionByIdExportRule_Delegate(esPrefetchParameters data)
		{
			// A new ExportRule query is created at every level, and NextAlias gives each query in
			// the chain its own alias, so joining the same table more than once does not clash.
			ExportRuleQuery parent = new ExportRuleQuery(data.NextAlias());
			ExportImageQuery me = data.You != null ? data.You as ExportImageQuery : new ExportImageQuery(data.NextAlias());
						
			if (data.Root == null)
			{
				data.Root = me;
			}
			
			data.Root.InnerJoin(parent).On(parent.IdExportRule == me.IdExportRule);
			data.You = parent;
		}
		
		[System.Xml.Serialization.XmlIgnore]
		public ExportImageCollection ExportImageCollectionByIdExportRule
		{
			get
			{
				if(this._ExportImageCollectionByIdExportRule == null)
				{
					// Follows the same lazy pattern as the extra-charge collection: the collection
					// is created once, named for the connection, registered for saving and loaded
					// only when the rule has a key.
					this._ExportImageCollectionByIdExportRule = new ExportImageCollection();
					this._ExportImageCollectionByIdExportRule.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExportRule", "CollLoad");
					this.SetPostSave("ExportImageCollectionByIdExportRule", this._ExportImageCollectionByIdExportRule);
				
					if(this.IdExportRule != null)
					{
						
						this._ExportImageCollectionByIdExportRule.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExportRule", "CollLoad");
                        
						if(!this.es.IsLazyLoadDisabled)
						{
							this._ExportImageCollectionByIdExportRule.Query.Where(this._ExportImageCollectionByIdExportRule.Query.IdExportRule == this.IdExportRule);
							// Loads the image rows for this rule's key as soon as the property is
							// first read, so the first access can run a database query.
							this._ExportImageCollectionByIdExportRule.Query.Load();
						}

						// Auto-hookup Foreign Keys
						this._ExportImageCollectionByIdExportRule.fks.Add(ExportImageMetadata.ColumnNames.IdExportRule, this.IdExportRule);
					}
				}

				return this._ExportImageCollectionByIdExportRule;
			}
			
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
				
				if (this._ExportImageCollectionByIdExportRule != null)
				{
					this.RemovePostSave("ExportImageCollectionByIdExportRule");
					this._ExportImageCollectionByIdExportRule = null;
				}
			}
		}
		#endregion

		#region ExportInvoiceCollectionByIdExportRule - Zero To Many
		
		/// <summary>
		/// The map for ExportInvoice children. The property name stored here must match a case in
		/// CreateCollectionForPrefetch, or the prefetch gets a null collection for it.
		/// </summary>
		static public esPrefetchMap Prefetch_ExportInvoiceCollectionByIdExportRule
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ExportInvoiceCollectionByIdExportRule_Delegate;
				map.PropertyName = "ExportInvoiceCollectionByIdExportRule";
				map.MyColumnName = "IdExportRule";
				map.ParentColumnName = "IdExportRule";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		static private void ExportInvoiceCollectionByIdExportRule_Delegate(esPrefetchParameters data)
		{
			ExportRuleQuery parent = new ExportRuleQuery(data.NextAlias());
			// An existing query in data.You is reused only when it is an ExportInvoiceQuery. A
			// query of any other type turns into null through the as cast.
			ExportInvoiceQuery me = data.You != null ? data.You as ExportInvoiceQuery : new ExportInvoiceQuery(data.NextAlias());
						
			if (data.Root == null)
			{
				data.Root = me;
			}
			
			data.Root.InnerJoin(parent).On(parent.IdExportRule == me.IdExportRule);
			data.You = parent;
		}
		
		[System.Xml.Serialization.XmlIgnore]
		public ExportInvoiceCollection ExportInvoiceCollectionByIdExportRule
		{
			get
			{
				if(this._ExportInvoiceCollectionByIdExportRule == null)
				{
					// When the rule has no key yet, the invoice collection is returned empty and
					// registered for saving, with no query run.
					this._ExportInvoiceCollectionByIdExportRule = new ExportInvoiceCollection();
					this._ExportInvoiceCollectionByIdExportRule.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExportRule", "CollLoad");
					this.SetPostSave("ExportInvoiceCollectionByIdExportRule", this._ExportInvoiceCollectionByIdExportRule);
				
					if(this.IdExportRule != null)
					{
						
						this._ExportInvoiceCollectionByIdExportRule.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExportRule", "CollLoad");
                        
						if(!this.es.IsLazyLoadDisabled)
						{
							this._ExportInvoiceCollectionByIdExportRule.Query.Where(this._ExportInvoiceCollectionByIdExportRule.Query.IdExportRule == this.IdExportRule);
							this._ExportInvoiceCollectionByIdExportRule.Query.Load();
						}

						// Auto-hookup Foreign Keys
						this._ExportInvoiceCollectionByIdExportRule.fks.Add(ExportInvoiceMetadata.ColumnNames.IdExportRule, this.IdExportRule);
					}
				}

				return this._ExportInvoiceCollectionByIdExportRule;
			}
			
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
				
				if (this._ExportInvoiceCollectionByIdExportRule != null)
				{
					this.RemovePostSave("ExportInvoiceCollectionByIdExportRule");
					this._ExportInvoiceCollectionByIdExportRule = null;
				}
			}
		}
		#endregion

		#region ExportManifestCollectionByIdExportRule - Zero To Many
		
		/// <summary>
		/// The map for ExportManifest children, built fresh on every read of the property, so
		/// callers may change the map they receive without affecting later ones.
		/// </summary>
		static public esPrefetchMap Prefetch_ExportManifestCollectionByIdExportRule
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ExportManifestCollectionByIdExportRule_Delegate;
				map.PropertyName = "ExportManifestCollectionByIdExportRule";
				map.MyColumnName = "IdExportRule";
				map.ParentColumnName = "IdExportRule";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		static private void ExportManifestCollectionByIdExportRule_Delegate(esPrefetchParameters data)
		{
			ExportRuleQuery parent = new ExportRuleQuery(data.NextAlias());
			ExportManifestQuery me = data.You != null ? data.You as ExportManifestQuery : new ExportManifestQuery(data.NextAlias());
						
			if (data.Root == null)
			{
				data.Root = me;
			}
			
			// The inner join keeps only child rows that have a matching ExportRule row on
			// IdExportRule.
			data.Root.InnerJoin(parent).On(parent.IdExportRule == me.IdExportRule);
			data.You = parent;
		}
		
		[System.Xml.Serialization.XmlIgnore]
		public ExportManifestCollection ExportManifestCollectionByIdExportRule
		{
			get
			{
				if(this._ExportManifestCollectionByIdExportRule == null)
				{
					// Created once and cached, so later reads return this same instance and any
					// unsaved manifest rows added to it.
					this._ExportManifestCollectionByIdExportRule = new ExportManifestCollection();
					this._ExportManifestCollectionByIdExportRule.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExportRule", "CollLoad");
					this.SetPostSave("ExportManifestCollectionByIdExportRule", this._ExportManifestCollectionByIdExportRule);
				
					if(this.IdExportRule != null)
					{
						
						this._ExportManifestCollectionByIdExportRule.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExportRule", "CollLoad");
                        
						if(!this.es.IsLazyLoadDisabled)
						{
							this._ExportManifestCollectionByIdExportRule.Query.Where(this._ExportManifestCollectionByIdExportRule.Query.IdExportRule == this.IdExportRule);
							this._ExportManifestCollectionByIdExportRule.Query.Load();
						}

						// Auto-hookup Foreign Keys
						this._ExportManifestCollectionByIdExportRule.fks.Add(ExportManifestMetadata.ColumnNames.IdExportRule, this.IdExportRule);
					}
				}

				return this._ExportManifestCollectionByIdExportRule;
			}
			
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
				
				if (this._ExportManifestCollectionByIdExportRule != null)
				{
					this.RemovePostSave("ExportManifestCollectionByIdExportRule");
					this._ExportManifestCollectionByIdExportRule = null;
				}
			}
		}
		#endregion

		#region ExportRunsheetCollectionByIdExportRule - Zero To Many
		
		/// <summary>
		/// The map for ExportRunsheet children, using IdExportRule on both sides of the join, like
		/// every other map in this class.
		/// </summary>
		static public esPrefetchMap Prefetch_ExportRunsheetCollectionByIdExportRule
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ExportRunsheetCollectionByIdExportRule_Delegate;
				map.PropertyName = "ExportRunsheetCollectionByIdExportRule";
				map.MyColumnName = "IdExportRule";
				map.ParentColumnName = "IdExportRule";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		static private void ExportRunsheetCollectionByIdExportRule_Delegate(esPrefetchParameters data)
		{
			ExportRuleQuery parent = new ExportRuleQuery(data.NextAlias());
			ExportRunsheetQuery me = data.You != null ? data.You as ExportRunsheetQuery : new ExportRunsheetQuery(data.NextAlias());
						
			if (data.Root == null)
			{
				data.Root = me;
			}
			
			data.Root.InnerJoin(parent).On(parent.IdExportRule == me.IdExportRule);
			data.You = parent;
		}
		
		[System.Xml.Serialization.XmlIgnore]
		public ExportRunsheetCollection ExportRunsheetCollectionByIdExportRule
		{
			get
			{
				if(this._ExportRunsheetCollectionByIdExportRule == null)
				{
					// The runsheet collection is cached on first read. Setting the property to
					// null is the only way to drop it and have the next read query again.
					this._ExportRunsheetCollectionByIdExportRule = new ExportRunsheetCollection();
					this._ExportRunsheetCollectionByIdExportRule.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExportRule", "CollLoad");
					this.SetPostSave("ExportRunsheetCollectionByIdExportRule", this._ExportRunsheetCollectionByIdExportRule);
				
					if(this.IdExportRule != null)
					{
						
						this._ExportRunsheetCollectionByIdExportRule.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExportRule", "CollLoad");
                        
						if(!this.es.IsLazyLoadDisabled)
						{
							this._ExportRunsheetCollectionByIdExportRule.Query.Where(this._ExportRunsheetCollectionByIdExportRule.Query.IdExportRule == this.IdExportRule);
							this._ExportRunsheetCollectionByIdExportRule.Query.Load();
						}

						// Auto-hookup Foreign Keys
						this._ExportRunsheetCollectionByIdExportRule.fks.Add(ExportRunsheetMetadata.ColumnNames.IdExportRule, this.IdExportRule);
					}
				}

				return this._ExportRunsheetCollectionByIdExportRule;
			}
			
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
				
				if (this._ExportRunsheetCollectionByIdExportRule != null)
				{
					this.RemovePostSave("ExportRunsheetCollectionByIdExportRule");
					this._ExportRunsheetCollectionByIdExportRule = null;
				}
			}
		}
		#endregion

		#region ExportScanCollectionByIdExportRule - Zero To Many
		
		/// <summary>
		/// The map for ExportScan children, handled by the delegate below in the same way as the
		/// other child tables.
		/// </summary>
		static public esPrefetchMap Prefetch_ExportScanCollectionByIdExportRule
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ExportScanCollectionByIdExportRule_Delegate;
				map.PropertyName = "ExportScanCollectionByIdExportRule";
				map.MyColumnName = "IdExportRule";
				map.ParentColumnName = "IdExportRule";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		static private void ExportScanCollectionByIdExportRule_Delegate(esPrefetchParameters data)
		{
			ExportRuleQuery parent = new ExportRuleQuery(data.NextAlias());
			ExportScanQuery me = data.You != null ? data.You as ExportScanQuery : new ExportScanQuery(data.NextAlias());
						
			if (data.Root == null)
			{
				data.Root = me;
			}
			
			data.Root.InnerJoin(parent).On(parent.IdExportRule == me.IdExportRule);
			data.You = parent;
		}
		
		[System.Xml.Serialization.XmlIgnore]
		public ExportScanCollection ExportScanCollectionByIdExportRule
		{
			get
			{
				if(this._ExportScanCollectionByIdExportRule == null)
				{
					// When lazy loading is disabled the scan collection stays empty, but it is
					// still registered for saving, so rows added to it are saved with the rule.
					this._ExportScanCollectionByIdExportRule = new ExportScanCollection();
					this._ExportScanCollectionByIdExportRule.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExportRule", "CollLoad");
					this.SetPostSave("ExportScanCollectionByIdExportRule", this._ExportScanCollectionByIdExportRule);
				
					if(this.IdExportRule != null)
					{
						
						this._ExportScanCollectionByIdExportRule.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExportRule", "CollLoad");
                        
						if(!this.es.IsLazyLoadDisabled)
						{
							this._ExportScanCollectionByIdExportRule.Query.Where(this._ExportScanCollectionByIdExportRule.Query.IdExportRule == this.IdExportRule);
							this._ExportScanCollectionByIdExportRule.Query.Load();
						}

						// Auto-hookup Foreign Keys
						this._ExportScanCollectionByIdExportRule.fks.Add(ExportScanMetadata.ColumnNames.IdExportRule, this.IdExportRule);
					}
				}

				return this._ExportScanCollectionByIdExportRule;
			}
			
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
				
				if (this._ExportScanCollectionByIdExportRule != null)
				{
					this.RemovePostSave("ExportScanCollectionByIdExportRule");
					this._ExportScanCollectionByIdExportRule = null;
				}
			}
		}
		#endregion

		#region FtpSentCollectionByIdExportRule - Zero To Many
		
		/// <summary>
		/// The map for FtpSent children, the last of the seven relations exposed here.
		/// </summary>
		static public esPrefetchMap Prefetch_FtpSentCollectionByIdExportRule
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = FtpSentCollectionByIdExportRule_Delegate;
				map.PropertyName = "FtpSentCollectionByIdExportRule";
				map.MyColumnName = "IdExportRule";
				map.ParentColumnName = "IdExportRule";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		
		static private void FtpSentCollectionByIdExportRule_Delegate(esPrefetchParameters data)
		{
			ExportRuleQuery parent = new ExportRuleQuery(data.NextAlias());
			FtpSentQuery me = data.You != null ? data.You as FtpSentQuery : new FtpSentQuery(data.NextAlias());
						
			if (data.Root == null)
			{
				data.Root = me;
			}
			
			data.Root.InnerJoin(parent).On(parent.IdExportRule == me.IdExportRule);
			data.You = parent;
		}
		
		[System.Xml.Serialization.XmlIgnore]
		public FtpSentCollection FtpSentCollectionByIdExportRule
		{
			get
			{
				if(this._FtpSentCollectionByIdExportRule == null)
				{
					this._FtpSentCollectionByIdExportRule = new FtpSentCollection();
					this._FtpSentCollectionByIdExportRule.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExportRule", "CollLoad");
					this.SetPostSave("FtpSentCollectionByIdExportRule", this._FtpSentCollectionByIdExportRule);
				
					if(this.IdExportRule != null)
					{
						
						this._FtpSentCollectionByIdExportRule.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExportRule", "CollLoad");
                        
						if(!this.es.IsLazyLoadDisabled)
						{
							this._FtpSentCollectionByIdExportRule.Query.Where(this._FtpSentCollectionByIdExportRule.Query.IdExportRule == this.IdExportRule);
							// Runs the query at once, on first read, against the connection name
							// set on the query just above.
							this._FtpSentCollectionByIdExportRule.Query.Load();
						}

						// Auto-hookup Foreign Keys
						this._FtpSentCollectionByIdExportRule.fks.Add(FtpSentMetadata.ColumnNames.IdExportRule, this.IdExportRule);
					}
				}

				return this._FtpSentCollectionByIdExportRule;
			}
			
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
				
				if (this._FtpSentCollectionByIdExportRule != null)
				{
					this.RemovePostSave("FtpSentCollectionByIdExportRule");
					this._FtpSentCollectionByIdExportRule = null;
				}
			}
		}
		#endregion

		/// <summary>
		/// Returns the lazily created collection whose property name the prefetch map gave. Any
		/// other name returns null.
		/// </summary>
		override protected esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;
      
			// Each case reads the public property, so a collection that does not exist yet is
			// created, registered for saving and, when the rule has a key, loaded before it is
			// returned.
			switch (name)
			{
				case "ExportExtraChargeCollectionByIdExportRule":
					coll = this.ExportExtraChargeCollectionByIdExportRule;				
					break;
				case "ExportImageCollectionByIdExportRule":
					coll = this.ExportImageCollectionByIdExportRule;				
					break;
				case "ExportInvoiceCollectionByIdExportRule":
					coll = this.ExportInvoiceCollectionByIdExportRule;				
					break;
				case "ExportManifestCollectionByIdExportRule":
					coll = this.ExportManifestCollectionByIdExportRule;				
					break;
				case "ExportRunsheetCollectionByIdExportRule":
					coll = this.ExportRunsheetCollectionByIdExportRule;				
					break;
				case "ExportScanCollectionByIdExportRule":
					coll = this.ExportScanCollectionByIdExportRule;				
					break;
				case "FtpSentCollectionByIdExportRule":
					coll = this.FtpSentCollectionByIdExportRule;				
					break;
			}
            
			return coll;
		}
		
        /// <summary>
        /// Lists the child collections as properties so hierarchical binding can show them.
        /// </summary>
        override protected List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			// Adds one descriptor for each of the seven child collections, each with the
			// collection type and a new, empty child entity of the matching class.
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "ExportExtraChargeCollectionByIdExportRule", typeof(ExportExtraChargeCollection), new ExportExtraCharge()));
			props.Add(new esPropertyDescriptor(this, "ExportImageCollectionByIdExportRule", typeof(ExportImageCollection), new ExportImage()));
			props.Add(new esPropertyDescriptor(this, "ExportInvoiceCollectionByIdExportRule", typeof(ExportInvoiceCollection), new ExportInvoice()));
			props.Add(new esPropertyDescriptor(this, "ExportManifestCollectionByIdExportRule", typeof(ExportManifestCollection), new ExportManifest()));
			props.Add(new esPropertyDescriptor(this, "ExportRunsheetCollectionByIdExportRule", typeof(ExportRunsheetCollection), new ExportRunsheet()));
			props.Add(new esPropertyDescriptor(this, "ExportScanCollectionByIdExportRule", typeof(ExportScanCollection), new ExportScan()));
			props.Add(new esPropertyDescriptor(this, "FtpSentCollectionByIdExportRule", typeof(FtpSentCollection), new FtpSent()));
			return props;
		}
		
		/// <summary>
		/// Used to push FK updates to in-memory entities
        /// We only do the following: 
        ///   1. OneToManyCollections
        /// </summary>
        override protected void ApplyPostSaveKeys()
        {
			// Only collections that have been created are walked. A null field means the property
			// was never read, so there are no child rows to update, and no load is triggered.
			if(this._ExportExtraChargeCollectionByIdExportRule != null)
			{
				foreach(ExportExtraCharge obj in this._ExportExtraChargeCollectionByIdExportRule)
				{
					// Only rows still in the Added state take the key. Rows that were loaded keep
					// the IdExportRule they already have.
					if(obj.es.IsAdded)
					{
						obj.IdExportRule = this.IdExportRule;
					}
				}
			}
			if(this._ExportImageCollectionByIdExportRule != null)
			{
				foreach(ExportImage obj in this._ExportImageCollectionByIdExportRule)
				{
					if(obj.es.IsAdded)
					{
						obj.IdExportRule = this.IdExportRule;
					}
				}
			}
			if(this._ExportInvoiceCollectionByIdExportRule != null)
			{
				foreach(ExportInvoice obj in this._ExportInvoiceCollectionByIdExportRule)
				{
					// Example: the rule is inserted and gets key 42. An invoice row added to this
					// collection before the save gets IdExportRule 42, while an invoice row that
					// was loaded keeps its own value.
					if(obj.es.IsAdded)
					{
						obj.IdExportRule = this.IdExportRule;
					}
				}
			}
			if(this._ExportManifestCollectionByIdExportRule != null)
			{
				foreach(ExportManifest obj in this._ExportManifestCollectionByIdExportRule)
				{
					if(obj.es.IsAdded)
					{
						obj.IdExportRule = this.IdExportRule;
					}
				}
			}
			if(this._ExportRunsheetCollectionByIdExportRule != null)
			{
				foreach(ExportRunsheet obj in this._ExportRunsheetCollectionByIdExportRule)
				{
					if(obj.es.IsAdded)
					{
						// New runsheet rows take the rule's current key, which after an insert is
						// the value that base.Save has just produced.
						obj.IdExportRule = this.IdExportRule;
					}
				}
			}
			if(this._ExportScanCollectionByIdExportRule != null)
			{
				foreach(ExportScan obj in this._ExportScanCollectionByIdExportRule)
				{
					if(obj.es.IsAdded)
					{
						obj.IdExportRule = this.IdExportRule;
					}
				}
			}
			if(this._FtpSentCollectionByIdExportRule != null)
			{
				foreach(FtpSent obj in this._FtpSentCollectionByIdExportRule)
				{
					if(obj.es.IsAdded)
					{
						// The same key assignment as for the other six collections, applied to new
						// FtpSent rows.
						obj.IdExportRule = this.IdExportRule;
					}
				}
			}
		}
		
		#endregion
		
	}
}
