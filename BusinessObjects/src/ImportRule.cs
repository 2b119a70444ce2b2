/*
 * Extends the generated esImportRule entity with saving, change logging and navigation to related
 * rows for the ImportRule table. Save takes a connection name from SessionData and builds copies
 * of this row for any other database groups that SessionData returns. It then records per-column
 * change logs by comparing original and current values, saves this row, and saves the copies,
 * giving newly inserted copies the key this row has just received. The lookForOtherTablesToSave
 * flag makes those copies save plainly, so they are neither logged nor copied again. Lazy
 * properties load the child FtpDownload and ImportFile collections and the parent Client,
 * EmailAccount, FtpServer, User and XmlImportMappingRule rows. The pre-save and post-save key
 * hooks keep foreign keys in step when related rows are saved together.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using BusinessObjects;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Entity for one import rule row, serialized to XML under the ImportRule type name, with the
	/// debugger showing the column view from Debug.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("ImportRule")]
	public class ImportRule : esImportRule
	{
		/// <summary>
		/// When true, Save asks SessionData for other database groups and copies this row to them.
		/// The copies built in Save set it to false, so their own Save goes straight to base.Save
		/// without logging or further copying, which keeps the fan-out one level deep.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public ImportRule()
		{
		}

		/// <summary>
		/// Re-exposes the base column view and hides the property node itself, so the debugger
		/// lists the columns directly under the entity.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

		/// <summary>
		/// Returns a fresh, empty ImportRule so code that works with the base type can create rows
		/// of this concrete type.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new ImportRule();
		}

		#region ClonedEntity
		/// <summary>
		/// Creates a new T and copies every current column into it except those whose lower-cased
		/// name starts with "id". IdImportRule, IdClient and any other id-prefixed column are
		/// therefore left at the new entity's defaults.
		/// </summary>
		public override T Clone<T>()
		{
			T entity = new T();

			// Only the columns in the current column list are visited, so a column not present
			// there is neither read nor copied.
			foreach (string fieldName in this.GetCurrentListOfColumns())
			{
				// This is a prefix test on the lower-cased name, so ImportIdFtpServer and
				// ImportRuleCreatedIdUser are copied while IdClient is not.
				if (!fieldName.ToLower().StartsWith("id"))
				{
					object val = this.GetColumn(fieldName);
					entity.SetColumn(fieldName, val);
				}
			}
			return entity;
		}

		/// <summary>
		/// Same column copy as Clone&lt;T&gt;, but into an existing entity, so the target keeps its
		/// own id-prefixed columns, including its key. Save uses it to overwrite a row loaded from
		/// another database group with this row's values.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string fieldName in this.GetCurrentListOfColumns())
			{
				if (!fieldName.ToLower().StartsWith("id"))
				{
					object val = this.GetColumn(fieldName);
					entity.SetColumn(fieldName, val);
				}
			}
		}
		#endregion

		#region Save Override
		/// <summary>
		/// Saves this row and mirrors it into other database groups. Each group gets a copy when
		/// this row is Modified or Added, and the copies are built before this row's own save.
		/// Afterwards the change logs and a performance record are written, and then the copies are
		/// saved. A row in any other state, such as Deleted, produces no copies here.
		/// </summary>
		public override void Save()
		{
			// The connection name comes from SessionData for this entity and its forced database
			// group, and it is set before anything is loaded or saved through this row.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ImportRule", "Save");
			// Captured before base.Save so the later loop still knows this was an insert; only an
			// insert needs the key that this row receives during its own save.
			bool isFirstSave = this.RowState == EntitySpaces.Interfaces.esDataRowState.Added;

			List<ImportRule> toOtherDatabaseSaveList = new List<ImportRule>();
			if (this.lookForOtherTablesToSave)
			{
				// One pass per group number that SessionData returns for ImportRule; an empty
				// sequence leaves the list empty, and then only this row is saved.
				foreach (int groupNumber in SessionData.IfCommonSavetoOtherGroupNumbers("ImportRule", this.forceDatabaseGroup))
				{
					// For an update, the matching row in the target group is loaded by key and
					// overwritten; if it is not found there, an insert copy is built instead.
					if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
					{
						// A separate entity is used to probe the target group, and it is bound to
						// that group before LoadByPrimaryKey runs.
						ImportRule saveEntity = new ImportRule();
						saveEntity.ForceDataBaseGroup(groupNumber);
						if (!saveEntity.LoadByPrimaryKey(this.IdImportRule))
						{
							// A row missing in group 0 is skipped rather than inserted; for any
							// other group number the missing row is created under the same key.
							if (groupNumber == 0) continue;
							saveEntity = this.Clone<ImportRule>();
							// The key of a modified row is already known, so it is set now and
							// auto-increment is switched off on the copy, so the insert keeps this
							// value instead of generating a new one.
							saveEntity.IdImportRule = this.IdImportRule;
							saveEntity.Meta.Columns.FindByColumnName(ImportRuleMetadata.ColumnNames.IdImportRule).IsAutoIncrement = false;
							saveEntity.ForceDataBaseGroup(groupNumber);
							// Marking the copy Added makes its later save an insert, even though
							// its columns were filled by cloning.
							saveEntity.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
						}
						// The copy must not look for other groups itself, or saving it would run
						// this loop again from inside the loop.
						saveEntity.lookForOtherTablesToSave = false;
						// Overwrites the loaded or cloned row with this row's current non-id
						// columns before it is queued, so the target group gets this row's latest
						// values.
						this.Clone(saveEntity);
						toOtherDatabaseSaveList.Add(saveEntity);
					}
					else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
					{
						// For an insert, the copy is built now, but its key is filled in only
						// after base.Save, once this row's key exists.
						ImportRule saveEntity = this.Clone<ImportRule>();
						// The copy is bound to the target group here; the key is not yet set on
						// it, because Clone<T> skipped IdImportRule.
						saveEntity.ForceDataBaseGroup(groupNumber);
						saveEntity.lookForOtherTablesToSave = false;
						toOtherDatabaseSaveList.Add(saveEntity);
					}
				}
			}
			else
			{
				// Reached by the copies created above: they are saved as they are, with no change
				// log, no performance record and no further copying.
				base.Save();
				return;
			}


			// The timing covers change logging, the save itself and the processing of the logs,
			// and it is reported as one Save of one row.
			DateTime timeStarted = DateTime.UtcNow;
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			// Must run before base.Save, because LogChanges acts only while RowState is Modified
			// and reads original column values.
			LogChanges(changeLogsList);
			
			SetSearchText();

			// For an Added row, this is the step that assigns IdImportRule, which the copy loop
			// below reads.
			base.Save();

			// Logs are handed to DataLog only after base.Save returns, so a save that throws
			// leaves no change log behind.
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}

			DateTime timeEnded = DateTime.UtcNow;
			// Passes the SQL text of this entity's last query to the performance log, with a row
			// count of 1.
			LogDatabasePerformance(timeStarted, timeEnded, QueryTypes.Save, 1, this.Query.es.LastQuery);

			// Copies are saved one by one after this row; an exception from one copy stops the
			// remaining copies, while this row is already saved.
			foreach (ImportRule saveEntity in toOtherDatabaseSaveList)
			{
				if (isFirstSave)
				{
					// For example, if base.Save gave this row key 42, each insert copy gets
					// IdImportRule 42 with auto-increment off, so every group holds the rule under
					// the same key.
					saveEntity.IdImportRule = this.IdImportRule;
					saveEntity.Meta.Columns.FindByColumnName(ImportRuleMetadata.ColumnNames.IdImportRule).IsAutoIncrement = false;
				}
				// Because each copy has lookForOtherTablesToSave set to false, this call takes the
				// short branch and reaches base.Save directly.
				saveEntity.Save();
			}
		}

		internal void SetSearchText()
		{
			if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified || this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
			{
				string newSearchText = string.Empty;
			}
		}

		/// <summary>
		/// Maps a column name to its CLR type name, for example "IdClient" to "System.Int64". The
		/// match is exact and case-sensitive, and an unknown name returns an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdImportRule":
						return "System.Int64";
				case "IdClient":
						return "System.Int64";
				case "ImportRuleType":
						return "System.String";
				case "ImportRuleStatus":
						return "System.String";
				case "ImportRuleCreatedDate":
						return "System.DateTime";
				case "ImportRuleCreatedIdUser":
						return "System.Int64";
				case "ImportFramework":
						return "System.String";
				case "ImportRuleName":
						return "System.String";
				case "ImportRuleAssignIdClient":
						return "System.Int64";
				case "ImportTemplateCsv":
						return "System.String";
				case "ImportTemplateIdXmlImportMappingRule":
						return "System.Int64";
				case "ImportIdEmailAccount":
						return "System.Int64";
				case "ImportIdFtpServer":
						return "System.Int64";
				case "ImportRemoteFtpSettings":
						return "System.String";
				case "ImportFileDataType":
						return "System.String";
				case "ImportAdditionalSettings1":
						return "System.String";
				case "ImportAdditionalSettings2":
						return "System.String";
				case "ImportCsvAdditionalSettings":
						return "System.String";
				case "ImportMivorixCode":
						return "System.String";
				case "ImportWebserviceSettingsDto":
						return "System.String";
				case "ImportRuleAssignAgentIdClient":
						return "System.Int64";
				case "ImportRuleNextRunTime":
						return "System.DateTime";
				case "ImportRuleTimetableDto":
						return "System.String";
				case "ImportRuleLastRunTime":
						return "System.DateTime";
				case "ImportRuleMasterIdImportRule":
						return "System.Int64";
				case "ExportRuleTemplateKeyValues":
						return "System.String";
				case "ImportRuleTemplateForCustomerNotes":
						return "System.String";
				case "ImportRuleIsTemplateForCustomer":
						return "System.Boolean";
				case "ImportRuleLogic":
						return "System.String";
				case "ImportRuleInheritKey":
						return "System.String";
				case "ImportRuleMemo":
						return "System.String";
				case "ImportRuleLiveConExportChecks":
						return "System.Boolean";
				case "ImportRuleRemoteFtpDownloadStarted":
						return "System.DateTime";
				case "ImportRuleImportStarted":
						return "System.DateTime";
			}
			return "";
		}

		/// <summary>
		/// Adds one change entry for each column that changed since the row was loaded, but only
		/// when the row is Modified, so inserts and deletes add nothing. Every column follows the
		/// same steps: the original value is turned into text, compared with the current text from
		/// str, and logged when both exist and differ. The key column IdImportRule is not checked.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				object OriginalColumnValue = null;
				string CurrentColumnValue = null;

				// Example: an original IdClient of 5 and a current text of "7" differ, so an entry
				// with old value "5" and new value "7" is added. If either side is null, nothing
				// is logged for this column.
				OriginalColumnValue = this.GetOriginalColumnValue(ImportRuleMetadata.ColumnNames.IdClient);
				CurrentColumnValue = this.str.IdClient;
				// DataType is reassigned before each column, so each entry carries the type name
				// of its own column, matching what GetColumnType returns.
				string DataType = "System.Int64";
				string DataTypeExtraInfo = string.Empty;
				// The comparison is on text, so an unchanged value avoids a log entry only when
				// Convert.ToString of the original equals the str form of the current value.
				if (OriginalColumnValue != null && CurrentColumnValue != null && Convert.ToString(OriginalColumnValue) != CurrentColumnValue)
				{
					string OldValue = Convert.ToString(OriginalColumnValue);
					// Every column in this method leaves the optional descriptors empty and
					// HiddenDataChange false.
					bool HiddenDataChange = false;
					string EnumName = "", LookupRefFormula = "", LookupForeignKeyFormula = "", ExtraInfo = "";
					string FieldName = ImportRuleMetadata.ColumnNames.IdClient;
					string OverrideColumnName = "";
					AddChangeLog(OldValue, CurrentColumnValue, FieldName, OverrideColumnName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
				}
				
				// String columns use the same rule; an empty string still counts as a value, so a
				// change from "" to some text is logged.
				OriginalColumnValue = this.GetOriginalColumnValue(ImportRuleMetadata.ColumnNames.ImportRuleType);
				CurrentColumnValue = this.str.ImportRuleType;
				DataType = "System.String";
				DataTypeExtraInfo = string.Empty;
				if (OriginalColumnValue != null && CurrentColumnValue != null && Convert.ToString(OriginalColumnValue) != CurrentColumnValue)
				{
					string OldValue = Convert.ToString(OriginalColumnValue);
					bool HiddenDataChange = false;
					string EnumName = "", LookupRefFormula = "", LookupForeignKeyFormula = "", ExtraInfo = "";
					string FieldName = ImportRuleMetadata.ColumnNames.ImportRuleType;
					string OverrideColumnName = "";
					AddChangeLog(OldValue, CurrentColumnValue, FieldName, OverrideColumnName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
				}
				
				OriginalColumnValue = this.GetOriginalColumnValue(ImportRuleMetadata.ColumnNames.ImportRuleStatus);
				CurrentColumnValue = this.str.ImportRuleStatus;
				DataType = "System.String";
				DataTypeExtraInfo = string.Empty;
				if (OriginalColumnValue != null && CurrentColumnValue != null && Convert.ToString(OriginalColumnValue) != CurrentColumnValue)
				{
					string OldValue = Convert.ToString(OriginalColumnValue);
					bool HiddenDataChange = false;
					string EnumName = "", LookupRefFormula = "", LookupForeignKeyFormula = "", ExtraInfo = "";
					string FieldName = ImportRuleMetadata.ColumnNames.ImportRuleStatus;
					string OverrideColumnName = "";
					AddChangeLog(OldValue, CurrentColumnValue, FieldName, OverrideColumnName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
				}
				
				// DateTime columns compare text first. When the texts differ and the original is a
				// DateTime, both sides are rewritten as tick counts, so the log holds exact values
				// that do not depend on formatting.
				OriginalColumnValue = this.GetOriginalColumnValue(ImportRuleMetadata.ColumnNames.ImportRuleCreatedDate);
				CurrentColumnValue = this.str.ImportRuleCreatedDate;
				DataType = "System.DateTime";
				DataTypeExtraInfo = string.Empty;
				if (OriginalColumnValue != null && CurrentColumnValue != null && Convert.ToString(OriginalColumnValue) != CurrentColumnValue)
				{
					string OldValue = Convert.ToString(OriginalColumnValue);
					if (OriginalColumnValue is DateTime)
					{
						DateTime oldDateTimeValue = (DateTime)OriginalColumnValue;
						OldValue = oldDateTimeValue.Ticks.ToString();
						// This column is read as a plain DateTime, unlike the nullable run-time
						// columns below, so no fallback value is needed.
						DateTime dtValue = ImportRuleCreatedDate;
						CurrentColumnValue = dtValue.Ticks.ToString();
					}
					bool HiddenDataChange = false;
					string EnumName = "", LookupRefFormula = "", LookupForeignKeyFormula = "", ExtraInfo = "";
					string FieldName = ImportRuleMetadata.ColumnNames.ImportRuleCreatedDate;
					string OverrideColumnName = "";
					AddChangeLog(OldValue, CurrentColumnValue, FieldName, OverrideColumnName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
				}
				
				// Foreign-key columns are logged as their raw key text; no lookup of the
				// referenced row is made here.
				OriginalColumnValue = this.GetOriginalColumnValue(ImportRuleMetadata.ColumnNames.ImportRuleCreatedIdUser);
				CurrentColumnValue = this.str.ImportRuleCreatedIdUser;
				DataType = "System.Int64";
				DataTypeExtraInfo = string.Empty;
				if (OriginalColumnValue != null && CurrentColumnValue != null && Convert.ToString(OriginalColumnValue) != CurrentColumnValue)
				{
					string OldValue = Convert.ToString(OriginalColumnValue);
					bool HiddenDataChange = false;
					string EnumName = "", LookupRefFormula = "", LookupForeignKeyFormula = "", ExtraInfo = "";
					string FieldName = ImportRuleMetadata.ColumnNames.ImportRuleCreatedIdUser;
					string OverrideColumnName = "";
					AddChangeLog(OldValue, CurrentColumnValue, FieldName, OverrideColumnName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
				}
				
				OriginalColumnValue = this.GetOriginalColumnValue(ImportRuleMetadata.ColumnNames.ImportFramework);
				CurrentColumnValue = this.str.ImportFramework;
				DataType = "System.String";
				DataTypeExtraInfo = string.Empty;
				if (OriginalColumnValue != null && CurrentColumnValue != null && Convert.ToString(OriginalColumnValue) != CurrentColumnValue)
				{
					string OldValue = Convert.ToString(OriginalColumnValue);
					bool HiddenDataChange = false;
					string EnumName = "", LookupRefFormula = "", LookupForeignKeyFormula = "", ExtraInfo = "";
					string FieldName = ImportRuleMetadata.ColumnNames.ImportFramework;
					string OverrideColumnName = "";
					AddChangeLog(OldValue, CurrentColumnValue, FieldName, OverrideColumnName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
				}
				
				OriginalColumnValue = this.GetOriginalColumnValue(ImportRuleMetadata.ColumnNames.ImportRuleName);
				CurrentColumnValue = this.str.ImportRuleName;
				DataType = "System.String";
				DataTypeExtraInfo = string.Empty;
				if (OriginalColumnValue != null && CurrentColumnValue != null && Convert.ToString(OriginalColumnValue) != CurrentColumnValue)
				{
					string OldValue = Convert.ToString(OriginalColumnValue);
					bool HiddenDataChange = false;
					string EnumName = "", LookupRefFormula = "", LookupForeignKeyFormula = "", ExtraInfo = "";
					string FieldName = ImportRuleMetadata.ColumnNames.ImportRuleName;
					string OverrideColumnName = "";
					AddChangeLog(OldValue, CurrentColumnValue, FieldName, OverrideColumnName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
				}
				
				// Same integer key handling as IdClient, for the assigned client column.
				OriginalColumnValue = this.GetOriginalColumnValue(ImportRuleMetadata.ColumnNames.ImportRuleAssignIdClient);
				CurrentColumnValue = this.str.ImportRuleAssignIdClient;
				DataType = "System.Int64";
				DataTypeExtraInfo = string.Empty;
				if (OriginalColumnValue != null && CurrentColumnValue != null && Convert.ToString(OriginalColumnValue) != CurrentColumnValue)
				{
					string OldValue = Convert.ToString(OriginalColumnValue);
					bool HiddenDataChange = false;
					string EnumName = "", LookupRefFormula = "", LookupForeignKeyFormula = "", ExtraInfo = "";
					string FieldName = ImportRuleMetadata.ColumnNames.ImportRuleAssignIdClient;
					string OverrideColumnName = "";
					AddChangeLog(OldValue, CurrentColumnValue, FieldName, OverrideColumnName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
				}
				
				OriginalColumnValue = this.GetOriginalColumnValue(ImportRuleMetadata.ColumnNames.ImportTemplateCsv);
				CurrentColumnValue = this.str.ImportTemplateCsv;
				DataType = "System.String";
				DataTypeExtraInfo = string.Empty;
				if (OriginalColumnValue != null && CurrentColumnValue != null && Convert.ToString(OriginalColumnValue) != CurrentColumnValue)
				{
					string OldValue = Convert.ToString(OriginalColumnValue);
					bool HiddenDataChange = false;
					string EnumName = "", LookupRefFormula = "", LookupForeignKeyFormula = "", ExtraInfo = "";
					string FieldName = ImportRuleMetadata.ColumnNames.ImportTemplateCsv;
					string OverrideColumnName = "";
					AddChangeLog(OldValue, CurrentColumnValue, FieldName, OverrideColumnName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
				}
				
				// The mapping-rule key is logged as text, just like the other key columns.
				OriginalColumnValue = this.GetOriginalColumnValue(ImportRuleMetadata.ColumnNames.ImportTemplateIdXmlImportMappingRule);
				CurrentColumnValue = this.str.ImportTemplateIdXmlImportMappingRule;
				DataType = "System.Int64";
				DataTypeExtraInfo = string.Empty;
				if (OriginalColumnValue != null && CurrentColumnValue != null && Convert.ToString(OriginalColumnValue) != CurrentColumnValue)
				{
					string OldValue = Convert.ToString(OriginalColumnValue);
					bool HiddenDataChange = false;
					string EnumName = "", LookupRefFormula = "", LookupForeignKeyFormula = "", ExtraInfo = "";
					string FieldName = ImportRuleMetadata.ColumnNames.ImportTemplateIdXmlImportMappingRule;
					string OverrideColumnName = "";
					AddChangeLog(OldValue, CurrentColumnValue, FieldName, OverrideColumnName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
				}
				
				OriginalColumnValue = this.GetOriginalColumnValue(ImportRuleMetadata.ColumnNames.ImportIdEmailAccount);
				CurrentColumnValue = this.str.ImportIdEmailAccount;
				DataType = "System.Int64";
				DataTypeExtraInfo = string.Empty;
				if (OriginalColumnValue != null && CurrentColumnValue != null && Convert.ToString(OriginalColumnValue) != CurrentColumnValue)
				{
					string OldValue = Convert.ToString(OriginalColumnValue);
					bool HiddenDataChange = false;
					string EnumName = "", LookupRefFormula = "", LookupForeignKeyFormula = "", ExtraInfo = "";
					string FieldName = ImportRuleMetadata.ColumnNames.ImportIdEmailAccount;
					string OverrideColumnName = "";
					AddChangeLog(OldValue, CurrentColumnValue, FieldName, OverrideColumnName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
				}
				
				OriginalColumnValue = this.GetOriginalColumnValue(ImportRuleMetadata.ColumnNames.ImportIdFtpServer);
				CurrentColumnValue = this.str.ImportIdFtpServer;
				DataType = "System.Int64";
				DataTypeExtraInfo = string.Empty;
				if (OriginalColumnValue != null && CurrentColumnValue != null && Convert.ToString(OriginalColumnValue) != CurrentColumnValue)
				{
					string OldValue = Convert.ToString(OriginalColumnValue);
					bool HiddenDataChange = false;
					string EnumName = "", LookupRefFormula = "", LookupForeignKeyFormula = "", ExtraInfo = "";
					string FieldName = ImportRuleMetadata.ColumnNames.ImportIdFtpServer;
					string OverrideColumnName = "";
					AddChangeLog(OldValue, CurrentColumnValue, FieldName, OverrideColumnName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
				}
				
				OriginalColumnValue = this.GetOriginalColumnValue(ImportRuleMetadata.ColumnNames.ImportRemoteFtpSettings);
				CurrentColumnValue = this.str.ImportRemoteFtpSettings;
				DataType = "System.String";
				DataTypeExtraInfo = string.Empty;
				if (OriginalColumnValue != null && CurrentColumnValue != null && Convert.ToString(OriginalColumnValue) != CurrentColumnValue)
				{
					string OldValue = Convert.ToString(OriginalColumnValue);
					bool HiddenDataChange = false;
					string EnumName = "", LookupRefFormula = "", LookupForeignKeyFormula = "", ExtraInfo = "";
					string FieldName = ImportRuleMetadata.ColumnNames.ImportRemoteFtpSettings;
					string OverrideColumnName = "";
					AddChangeLog(OldValue, CurrentColumnValue, FieldName, OverrideColumnName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
				}
				
				OriginalColumnValue = this.GetOriginalColumnValue(ImportRuleMetadata.ColumnNames.ImportFileDataType);
				CurrentColumnValue = this.str.ImportFileDataType;
				DataType = "System.String";
				DataTypeExtraInfo = string.Empty;
				if (OriginalColumnValue != null && CurrentColumnValue != null && Convert.ToString(OriginalColumnValue) != CurrentColumnValue)
				{
					string OldValue = Convert.ToString(OriginalColumnValue);
					bool HiddenDataChange = false;
					string EnumName = "", LookupRefFormula = "", LookupForeignKeyFormula = "", ExtraInfo = "";
					string FieldName = ImportRuleMetadata.ColumnNames.ImportFileDataType;
					string OverrideColumnName = "";
					AddChangeLog(OldValue, CurrentColumnValue, FieldName, OverrideColumnName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
				}
				
				OriginalColumnValue = this.GetOriginalColumnValue(ImportRuleMetadata.ColumnNames.ImportAdditionalSettings1);
				CurrentColumnValue = this.str.ImportAdditionalSettings1;
				DataType = "System.String";
				DataTypeExtraInfo = string.Empty;
				if (OriginalColumnValue != null && CurrentColumnValue != null && Convert.ToString(OriginalColumnValue) != CurrentColumnValue)
				{
					string OldValue = Convert.ToString(OriginalColumnValue);
					bool HiddenDataChange = false;
					string EnumName = "", LookupRefFormula = "", LookupForeignKeyFormula = "", ExtraInfo = "";
					string FieldName = ImportRuleMetadata.ColumnNames.ImportAdditionalSettings1;
					string OverrideColumnName = "";
					AddChangeLog(OldValue, CurrentColumnValue, FieldName, OverrideColumnName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
				}
				
				OriginalColumnValue = this.GetOriginalColumnValue(ImportRuleMetadata.ColumnNames.ImportAdditionalSettings2);
				CurrentColumnValue = this.str.ImportAdditionalSettings2;
				DataType = "System.String";
				DataTypeExtraInfo = string.Empty;
				if (OriginalColumnValue != null && CurrentColumnValue != null && Convert.ToString(OriginalColumnValue) != CurrentColumnValue)
				{
					string OldValue = Convert.ToString(OriginalColumnValue);
					bool HiddenDataChange = false;
					string EnumName = "", LookupRefFormula = "", LookupForeignKeyFormula = "", ExtraInfo = "";
					string FieldName = ImportRuleMetadata.ColumnNames.ImportAdditionalSettings2;
					string OverrideColumnName = "";
					AddChangeLog(OldValue, CurrentColumnValue, FieldName, OverrideColumnName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
				}
				
				OriginalColumnValue = this.GetOriginalColumnValue(ImportRuleMetadata.ColumnNames.ImportCsvAdditionalSettings);
				CurrentColumnValue = this.str.ImportCsvAdditionalSettings;
				DataType = "System.String";
				DataTypeExtraInfo = string.Empty;
				if (OriginalColumnValue != null && CurrentColumnValue != null && Convert.ToString(OriginalColumnValue) != CurrentColumnValue)
				{
					string OldValue = Convert.ToString(OriginalColumnValue);
					bool HiddenDataChange = false;
					string EnumName = "", LookupRefFormula = "", LookupForeignKeyFormula = "", ExtraInfo = "";
					string FieldName = ImportRuleMetadata.ColumnNames.ImportCsvAdditionalSettings;
					string OverrideColumnName = "";
					AddChangeLog(OldValue, CurrentColumnValue, FieldName, OverrideColumnName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
				}
				
				OriginalColumnValue = this.GetOriginalColumnValue(ImportRuleMetadata.ColumnNames.ImportMivorixCode);
				CurrentColumnValue = this.str.ImportMivorixCode;
				DataType = "System.String";
				DataTypeExtraInfo = string.Empty;
				if (OriginalColumnValue != null && CurrentColumnValue != null && Convert.ToString(OriginalColumnValue) != CurrentColumnValue)
				{
					string OldValue = Convert.ToString(OriginalColumnValue);
					bool HiddenDataChange = false;
					string EnumName = "", LookupRefFormula = "", LookupForeignKeyFormula = "", ExtraInfo = "";
					string FieldName = ImportRuleMetadata.ColumnNames.ImportMivorixCode;
					string OverrideColumnName = "";
					AddChangeLog(OldValue, CurrentColumnValue, FieldName, OverrideColumnName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
				}
				
				OriginalColumnValue = this.GetOriginalColumnValue(ImportRuleMetadata.ColumnNames.ImportWebserviceSettingsDto);
				CurrentColumnValue = this.str.ImportWebserviceSettingsDto;
				DataType = "System.String";
				DataTypeExtraInfo = string.Empty;
				if (OriginalColumnValue != null && CurrentColumnValue != null && Convert.ToString(OriginalColumnValue) != CurrentColumnValue)
				{
					string OldValue = Convert.ToString(OriginalColumnValue);
					bool HiddenDataChange = false;
					string EnumName = "", LookupRefFormula = "", LookupForeignKeyFormula = "", ExtraInfo = "";
					string FieldName = ImportRuleMetadata.ColumnNames.ImportWebserviceSettingsDto;
					string OverrideColumnName = "";
					AddChangeLog(OldValue, CurrentColumnValue, FieldName, OverrideColumnName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
				}
				
				OriginalColumnValue = this.GetOriginalColumnValue(ImportRuleMetadata.ColumnNames.ImportRuleAssignAgentIdClient);
				CurrentColumnValue = this.str.ImportRuleAssignAgentIdClient;
				DataType = "System.Int64";
				DataTypeExtraInfo = string.Empty;
				if (OriginalColumnValue != null && CurrentColumnValue != null && Convert.ToString(OriginalColumnValue) != CurrentColumnValue)
				{
					string OldValue = Convert.ToString(OriginalColumnValue);
					bool HiddenDataChange = false;
					string EnumName = "", LookupRefFormula = "", LookupForeignKeyFormula = "", ExtraInfo = "";
					string FieldName = ImportRuleMetadata.ColumnNames.ImportRuleAssignAgentIdClient;
					string OverrideColumnName = "";
					AddChangeLog(OldValue, CurrentColumnValue, FieldName, OverrideColumnName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
				}
				
				// Nullable DateTime column: when the texts differ it uses the same tick
				// conversion, and HasValue guards the read of the current value.
				OriginalColumnValue = this.GetOriginalColumnValue(ImportRuleMetadata.ColumnNames.ImportRuleNextRunTime);
				CurrentColumnValue = this.str.ImportRuleNextRunTime;
				DataType = "System.DateTime";
				DataTypeExtraInfo = string.Empty;
				if (OriginalColumnValue != null && CurrentColumnValue != null && Convert.ToString(OriginalColumnValue) != CurrentColumnValue)
				{
					string OldValue = Convert.ToString(OriginalColumnValue);
					if (OriginalColumnValue is DateTime)
					{
						DateTime oldDateTimeValue = (DateTime)OriginalColumnValue;
						OldValue = oldDateTimeValue.Ticks.ToString();
						// When the current value is empty, the new side is logged as "0" rather
						// than a tick count.
						CurrentColumnValue = ImportRuleNextRunTime.HasValue ? ImportRuleNextRunTime.Value.Ticks.ToString() : "0";
					}
					bool HiddenDataChange = false;
					string EnumName = "", LookupRefFormula = "", LookupForeignKeyFormula = "", ExtraInfo = "";
					string FieldName = ImportRuleMetadata.ColumnNames.ImportRuleNextRunTime;
					string OverrideColumnName = "";
					AddChangeLog(OldValue, CurrentColumnValue, FieldName, OverrideColumnName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
				}
				
				OriginalColumnValue = this.GetOriginalColumnValue(ImportRuleMetadata.ColumnNames.ImportRuleTimetableDto);
				CurrentColumnValue = this.str.ImportRuleTimetableDto;
				DataType = "System.String";
				DataTypeExtraInfo = string.Empty;
				if (OriginalColumnValue != null && CurrentColumnValue != null && Convert.ToString(OriginalColumnValue) != CurrentColumnValue)
				{
					string OldValue = Convert.ToString(OriginalColumnValue);
					bool HiddenDataChange = false;
					string EnumName = "", LookupRefFormula = "", LookupForeignKeyFormula = "", ExtraInfo = "";
					string FieldName = ImportRuleMetadata.ColumnNames.ImportRuleTimetableDto;
					string OverrideColumnName = "";
					AddChangeLog(OldValue, CurrentColumnValue, FieldName, OverrideColumnName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
				}
				
				// Same nullable DateTime handling as ImportRuleNextRunTime, with "0" standing for
				// no current value.
				OriginalColumnValue = this.GetOriginalColumnValue(ImportRuleMetadata.ColumnNames.ImportRuleLastRunTime);
				CurrentColumnValue = this.str.ImportRuleLastRunTime;
				DataType = "System.DateTime";
				DataTypeExtraInfo = string.Empty;
				if (OriginalColumnValue != null && CurrentColumnValue != null && Convert.ToString(OriginalColumnValue) != CurrentColumnValue)
				{
					string OldValue = Convert.ToString(OriginalColumnValue);
					if (OriginalColumnValue is DateTime)
					{
						DateTime oldDateTimeValue = (DateTime)OriginalColumnValue;
						OldValue = oldDateTimeValue.Ticks.ToString();
						CurrentColumnValue = ImportRuleLastRunTime.HasValue ? ImportRuleLastRunTime.Value.Ticks.ToString() : "0";
					}
					bool HiddenDataChange = false;
					string EnumName = "", LookupRefFormula = "", LookupForeignKeyFormula = "", ExtraInfo = "";
					string FieldName = ImportRuleMetadata.ColumnNames.ImportRuleLastRunTime;
					string OverrideColumnName = "";
					AddChangeLog(OldValue, CurrentColumnValue, FieldName, OverrideColumnName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
				}
				
				OriginalColumnValue = this.GetOriginalColumnValue(ImportRuleMetadata.ColumnNames.ImportRuleMasterIdImportRule);
				CurrentColumnValue = this.str.ImportRuleMasterIdImportRule;
				DataType = "System.Int64";
				DataTypeExtraInfo = string.Empty;
				if (OriginalColumnValue != null && CurrentColumnValue != null && Convert.ToString(OriginalColumnValue) != CurrentColumnValue)
				{
					string OldValue = Convert.ToString(OriginalColumnValue);
					bool HiddenDataChange = false;
					string EnumName = "", LookupRefFormula = "", LookupForeignKeyFormula = "", ExtraInfo = "";
					string FieldName = ImportRuleMetadata.ColumnNames.ImportRuleMasterIdImportRule;
					string OverrideColumnName = "";
					AddChangeLog(OldValue, CurrentColumnValue, FieldName, OverrideColumnName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
				}
				
				OriginalColumnValue = this.GetOriginalColumnValue(ImportRuleMetadata.ColumnNames.ExportRuleTemplateKeyValues);
				CurrentColumnValue = this.str.ExportRuleTemplateKeyValues;
				DataType = "System.String";
				DataTypeExtraInfo = string.Empty;
				if (OriginalColumnValue != null && CurrentColumnValue != null && Convert.ToString(OriginalColumnValue) != CurrentColumnValue)
				{
					string OldValue = Convert.ToString(OriginalColumnValue);
					bool HiddenDataChange = false;
					string EnumName = "", LookupRefFormula = "", LookupForeignKeyFormula = "", ExtraInfo = "";
					string FieldName = ImportRuleMetadata.ColumnNames.ExportRuleTemplateKeyValues;
					string OverrideColumnName = "";
					AddChangeLog(OldValue, CurrentColumnValue, FieldName, OverrideColumnName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
				}
				
				OriginalColumnValue = this.GetOriginalColumnValue(ImportRuleMetadata.ColumnNames.ImportRuleTemplateForCustomerNotes);
				CurrentColumnValue = this.str.ImportRuleTemplateForCustomerNotes;
				DataType = "System.String";
				DataTypeExtraInfo = string.Empty;
				if (OriginalColumnValue != null && CurrentColumnValue != null && Convert.ToString(OriginalColumnValue) != CurrentColumnValue)
				{
					string OldValue = Convert.ToString(OriginalColumnValue);
					bool HiddenDataChange = false;
					string EnumName = "", LookupRefFormula = "", LookupForeignKeyFormula = "", ExtraInfo = "";
					string FieldName = ImportRuleMetadata.ColumnNames.ImportRuleTemplateForCustomerNotes;
					string OverrideColumnName = "";
					AddChangeLog(OldValue, CurrentColumnValue, FieldName, OverrideColumnName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
				}
				
				// Boolean columns are compared and logged as text, with no conversion of either
				// side.
				OriginalColumnValue = this.GetOriginalColumnValue(ImportRuleMetadata.ColumnNames.ImportRuleIsTemplateForCustomer);
				CurrentColumnValue = this.str.ImportRuleIsTemplateForCustomer;
				DataType = "System.Boolean";
				DataTypeExtraInfo = string.Empty;
				if (OriginalColumnValue != null && CurrentColumnValue != null && Convert.ToString(OriginalColumnValue) != CurrentColumnValue)
				{
					string OldValue = Convert.ToString(OriginalColumnValue);
					bool HiddenDataChange = false;
					string EnumName = "", LookupRefFormula = "", LookupForeignKeyFormula = "", ExtraInfo = "";
					string FieldName = ImportRuleMetadata.ColumnNames.ImportRuleIsTemplateForCustomer;
					string OverrideColumnName = "";
					AddChangeLog(OldValue, CurrentColumnValue, FieldName, OverrideColumnName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
				}
				
				OriginalColumnValue = this.GetOriginalColumnValue(ImportRuleMetadata.ColumnNames.ImportRuleLogic);
				CurrentColumnValue = this.str.ImportRuleLogic;
				DataType = "System.String";
				DataTypeExtraInfo = string.Empty;
				if (OriginalColumnValue != null && CurrentColumnValue != null && Convert.ToString(OriginalColumnValue) != CurrentColumnValue)
				{
					string OldValue = Convert.ToString(OriginalColumnValue);
					bool HiddenDataChange = false;
					string EnumName = "", LookupRefFormula = "", LookupForeignKeyFormula = "", ExtraInfo = "";
					string FieldName = ImportRuleMetadata.ColumnNames.ImportRuleLogic;
					string OverrideColumnName = "";
					AddChangeLog(OldValue, CurrentColumnValue, FieldName, OverrideColumnName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
				}
				
				OriginalColumnValue = this.GetOriginalColumnValue(ImportRuleMetadata.ColumnNames.ImportRuleInheritKey);
				CurrentColumnValue = this.str.ImportRuleInheritKey;
				DataType = "System.String";
				DataTypeExtraInfo = string.Empty;
				if (OriginalColumnValue != null && CurrentColumnValue != null && Convert.ToString(OriginalColumnValue) != CurrentColumnValue)
				{
					string OldValue = Convert.ToString(OriginalColumnValue);
					bool HiddenDataChange = false;
					string EnumName = "", LookupRefFormula = "", LookupForeignKeyFormula = "", ExtraInfo = "";
					string FieldName = ImportRuleMetadata.ColumnNames.ImportRuleInheritKey;
					string OverrideColumnName = "";
					AddChangeLog(OldValue, CurrentColumnValue, FieldName, OverrideColumnName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
				}
				
				OriginalColumnValue = this.GetOriginalColumnValue(ImportRuleMetadata.ColumnNames.ImportRuleMemo);
				CurrentColumnValue = this.str.ImportRuleMemo;
				DataType = "System.String";
				DataTypeExtraInfo = string.Empty;
				if (OriginalColumnValue != null && CurrentColumnValue != null && Convert.ToString(OriginalColumnValue) != CurrentColumnValue)
				{
					string OldValue = Convert.ToString(OriginalColumnValue);
					bool HiddenDataChange = false;
					string EnumName = "", LookupRefFormula = "", LookupForeignKeyFormula = "", ExtraInfo = "";
					string FieldName = ImportRuleMetadata.ColumnNames.ImportRuleMemo;
					string OverrideColumnName = "";
					AddChangeLog(OldValue, CurrentColumnValue, FieldName, OverrideColumnName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
				}
				
				OriginalColumnValue = this.GetOriginalColumnValue(ImportRuleMetadata.ColumnNames.ImportRuleLiveConExportChecks);
				CurrentColumnValue = this.str.ImportRuleLiveConExportChecks;
				DataType = "System.Boolean";
				DataTypeExtraInfo = string.Empty;
				if (OriginalColumnValue != null && CurrentColumnValue != null && Convert.ToString(OriginalColumnValue) != CurrentColumnValue)
				{
					string OldValue = Convert.ToString(OriginalColumnValue);
					bool HiddenDataChange = false;
					string EnumName = "", LookupRefFormula = "", LookupForeignKeyFormula = "", ExtraInfo = "";
					string FieldName = ImportRuleMetadata.ColumnNames.ImportRuleLiveConExportChecks;
					string OverrideColumnName = "";
					AddChangeLog(OldValue, CurrentColumnValue, FieldName, OverrideColumnName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
				}
				
				// Nullable DateTime: converted to ticks once the texts differ, with "0" when there
				// is no current value.
				OriginalColumnValue = this.GetOriginalColumnValue(ImportRuleMetadata.ColumnNames.ImportRuleRemoteFtpDownloadStarted);
				CurrentColumnValue = this.str.ImportRuleRemoteFtpDownloadStarted;
				DataType = "System.DateTime";
				DataTypeExtraInfo = string.Empty;
				if (OriginalColumnValue != null && CurrentColumnValue != null && Convert.ToString(OriginalColumnValue) != CurrentColumnValue)
				{
					string OldValue = Convert.ToString(OriginalColumnValue);
					if (OriginalColumnValue is DateTime)
					{
						DateTime oldDateTimeValue = (DateTime)OriginalColumnValue;
						OldValue = oldDateTimeValue.Ticks.ToString();
						CurrentColumnValue = ImportRuleRemoteFtpDownloadStarted.HasValue ? ImportRuleRemoteFtpDownloadStarted.Value.Ticks.ToString() : "0";
					}
					bool HiddenDataChange = false;
					string EnumName = "", LookupRefFormula = "", LookupForeignKeyFormula = "", ExtraInfo = "";
					string FieldName = ImportRuleMetadata.ColumnNames.ImportRuleRemoteFtpDownloadStarted;
					string OverrideColumnName = "";
					AddChangeLog(OldValue, CurrentColumnValue, FieldName, OverrideColumnName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
				}
				
				// The last column checked; the DateTime cast is written inline, but the result is
				// the same as in the blocks above.
				OriginalColumnValue = this.GetOriginalColumnValue(ImportRuleMetadata.ColumnNames.ImportRuleImportStarted);
				CurrentColumnValue = this.str.ImportRuleImportStarted;
				DataType = "System.DateTime";
				DataTypeExtraInfo = string.Empty;
				if (OriginalColumnValue != null && CurrentColumnValue != null && Convert.ToString(OriginalColumnValue) != CurrentColumnValue)
				{
					string OldValue = Convert.ToString(OriginalColumnValue);
					if (OriginalColumnValue is DateTime)
					{
						OldValue = ((DateTime)OriginalColumnValue).Ticks.ToString();
						CurrentColumnValue = ImportRuleImportStarted.HasValue ? ImportRuleImportStarted.Value.Ticks.ToString() : "0";
					}
					bool HiddenDataChange = false;
					string EnumName = "", LookupRefFormula = "", LookupForeignKeyFormula = "", ExtraInfo = "";
					string FieldName = ImportRuleMetadata.ColumnNames.ImportRuleImportStarted;
					string OverrideColumnName = "";
					AddChangeLog(OldValue, CurrentColumnValue, FieldName, OverrideColumnName, DataType, DataTypeExtraInfo, EnumName, LookupRefFormula, LookupForeignKeyFormula, ExtraInfo, changeLogsList, HiddenDataChange);
				}
			}
		}

		/// <summary>
		/// Wraps one column change in a DataChangeLogger keyed by this row's IdImportRule and the
		/// dataset name "ImportRule", then appends it to the caller's list. Nothing is written
		/// until Save passes the list to DataLog.ProcessLog. The override column name is stored as
		/// DisplayFieldName.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(new DataChangeLogger()
			{
				Id = this.IdImportRule,
				DataSetname = "ImportRule",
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
		/// Writes one performance record for an ImportRule query. Every exception inside is caught
		/// and ignored, so a logging failure does not reach the caller.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				// Returns without building a record when DataLog reports that the performance
				// logger is off.
				if (!DataLog.LogDatabasePerformanceLoggerEnabled) return;
				// The query text goes through IfNullOrEmpty with an empty-string fallback before
				// it is logged.
				queryStr = queryStr.IfNullOrEmpty(string.Empty);

				DataLog.ProcessLog(new DatabasePerformanceLogger("ImportRule", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{ }
		}
		#endregion

		#region Delete
		/// <summary>
		/// Deletes by key without loading the row: the new entity gets only the key and is then
		/// marked deleted and saved. Through the Save override, a Deleted row yields no copies for
		/// other database groups and no change log entries.
		/// </summary>
		public static void Delete(long idImportRule)
		{
			var obj = new ImportRule();
			obj.IdImportRule = idImportRule;
			// AcceptChanges comes before MarkAsDeleted so the row counts as existing in the
			// database rather than as a new row when the delete is issued.
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}

		/// <summary>
		/// Same key-only delete, saved through the base overload that takes the given SQL access
		/// type.
		/// </summary>
		public static void Delete(long idImportRule, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			var obj = new ImportRule();
			obj.IdImportRule = idImportRule;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}
		#endregion
		#region Other FK: List

		#region FtpDownloadCollection - onetomany - FtpDownload_FK1
		/// <summary>
		/// Describes how to prefetch the FtpDownload children of ImportRule rows: both sides are
		/// matched on IdImportRule, and the results go into FtpDownloadCollectionByIdImportRule.
		/// </summary>
		public static esPrefetchMap Prefetch_FtpDownloadCollectionByIdImportRule
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = FtpDownloadCollectionByIdImportRule_Delegate;
				map.PropertyName = "FtpDownloadCollectionByIdImportRule";
				map.MyColumnName = "IdImportRule";
				map.ParentColumnName = "IdImportRule";
				map.IsMultiPartKey = false;
				return map;
			}
		}
	
		/// <summary>
		/// Adds one join level to a prefetch chain. On the first call the FtpDownload query becomes
		/// the root. Each call inner-joins a new ImportRule query on IdImportRule and sets data.You
		/// to that parent, so the next level joins from it.
		/// </summary>
		static private void FtpDownloadCollectionByIdImportRule_Delegate(esPrefetchParameters data)
		{
			ImportRuleQuery parent = new ImportRuleQuery(data.NextAlias());
			// A query passed in through data.You is reused; otherwise a new one is made with its
			// own alias from NextAlias.
			FtpDownloadQuery me = data.You != null ? data.You as FtpDownloadQuery : new FtpDownloadQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;	
			}

			data.Root.InnerJoin(parent).On(parent.IdImportRule == me.IdImportRule);
			data.You = parent;
		}
	
		/// <summary>
		/// Child FtpDownload rows of this rule, created on first read and then cached. The
		/// collection is registered for post-save, so the children are saved after this row and
		/// receive its key in ApplyPostSaveKeys.
		/// </summary>
		[XmlIgnore]
		public FtpDownloadCollection FtpDownloadCollectionByIdImportRule
		{
			get
			{
				if(this._FtpDownloadCollectionByIdImportRule == null)
				{
					this._FtpDownloadCollectionByIdImportRule = new FtpDownloadCollection();
					this._FtpDownloadCollectionByIdImportRule.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ImportRule", "CollLoad");
					this.SetPostSave("FtpDownloadCollectionByIdImportRule", this._FtpDownloadCollectionByIdImportRule);
				
					// While there is no key yet, the collection stays empty and unfiltered. Once a
					// key exists, it is loaded by IdImportRule unless lazy loading is disabled,
					// and the key is recorded so that added children get it.
					if(this.IdImportRule != null)
					{
						this._FtpDownloadCollectionByIdImportRule.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ImportRule", "CollLoad");
						if(!this.es.IsLazyLoadDisabled)
						{
							this._FtpDownloadCollectionByIdImportRule.Query.Where(this._FtpDownloadCollectionByIdImportRule.Query.IdImportRule == this.IdImportRule);
							this._FtpDownloadCollectionByIdImportRule.Query.Load();
						}

						// Auto-hookup Foreign Keys
						this._FtpDownloadCollectionByIdImportRule.fks.Add(ImportRuleMetadata.ColumnNames.IdImportRule, this.IdImportRule);
					}
				}

				return this._FtpDownloadCollectionByIdImportRule;
			}
			
			// Only null may be assigned: it drops the cached collection and its post-save hook, so
			// the next read builds and reloads it. Any other value throws.
			set
			{
				if(value != null) throw new Exception("'value' Must be null");
				
				if(this._FtpDownloadCollectionByIdImportRule != null) 
				{ 
					this.RemovePostSave("FtpDownloadCollectionByIdImportRule"); 
					this._FtpDownloadCollectionByIdImportRule = null;
					
				} 
			} 			
		}

		/// <summary>
		/// Backing cache for the FtpDownload children; it is null until first read and again after
		/// the setter clears it.
		/// </summary>
		private FtpDownloadCollection _FtpDownloadCollectionByIdImportRule;
		#endregion

		#region ImportFileCollection - onetomany - ImportFile_FK1
		/// <summary>
		/// Same prefetch description as for FtpDownload, here for ImportFile children stored in
		/// ImportFileCollectionByIdImportRule.
		/// </summary>
		public static esPrefetchMap Prefetch_ImportFileCollectionByIdImportRule
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ImportFileCollectionByIdImportRule_Delegate;
				map.PropertyName = "ImportFileCollectionByIdImportRule";
				map.MyColumnName = "IdImportRule";
				map.ParentColumnName = "IdImportRule";
				map.IsMultiPartKey = false;
				return map;
			}
		}
	
		/// <summary>
		/// Builds the same root-and-parent join chain as the FtpDownload delegate, using ImportFile
		/// queries.
		/// </summary>
		static private void ImportFileCollectionByIdImportRule_Delegate(esPrefetchParameters data)
		{
			ImportRuleQuery parent = new ImportRuleQuery(data.NextAlias());
			ImportFileQuery me = data.You != null ? data.You as ImportFileQuery : new ImportFileQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;	
			}

			data.Root.InnerJoin(parent).On(parent.IdImportRule == me.IdImportRule);
			data.You = parent;
		}
	
		/// <summary>
		/// Child ImportFile rows, lazily created, loaded by key and registered for post-save in the
		/// same way as the FtpDownload collection.
		/// </summary>
		[XmlIgnore]
		public ImportFileCollection ImportFileCollectionByIdImportRule
		{
			get
			{
				if(this._ImportFileCollectionByIdImportRule == null)
				{
					this._ImportFileCollectionByIdImportRule = new ImportFileCollection();
					this._ImportFileCollectionByIdImportRule.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ImportRule", "CollLoad");
					this.SetPostSave("ImportFileCollectionByIdImportRule", this._ImportFileCollectionByIdImportRule);
				
					if(this.IdImportRule != null)
					{
						this._ImportFileCollectionByIdImportRule.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ImportRule", "CollLoad");
						if(!this.es.IsLazyLoadDisabled)
						{
							this._ImportFileCollectionByIdImportRule.Query.Where(this._ImportFileCollectionByIdImportRule.Query.IdImportRule == this.IdImportRule);
							this._ImportFileCollectionByIdImportRule.Query.Load();
						}

						// Auto-hookup Foreign Keys
						this._ImportFileCollectionByIdImportRule.fks.Add(ImportRuleMetadata.ColumnNames.IdImportRule, this.IdImportRule);
					}
				}

				return this._ImportFileCollectionByIdImportRule;
			}
			
			set
			{
				// Accepts only null, which resets the cache and removes its post-save
				// registration; any other value throws.
				if(value != null) throw new Exception("'value' Must be null");
				
				if(this._ImportFileCollectionByIdImportRule != null) 
				{ 
					this.RemovePostSave("ImportFileCollectionByIdImportRule"); 
					this._ImportFileCollectionByIdImportRule = null;
					
				} 
			} 			
		}

		/// <summary>
		/// Backing cache for the ImportFile children.
		/// </summary>
		private ImportFileCollection _ImportFileCollectionByIdImportRule;
		#endregion

		#endregion
		
		#region Upto ForeignKey Properties
		
		/// <summary>
		/// Parent Client referenced by IdClient, loaded on first read and then cached. It returns
		/// null whenever lazy loading is disabled, even if a client was cached or assigned earlier,
		/// and it also returns null while IdClient is null.
		/// </summary>
		[XmlIgnore]
		public Client UpToClientByIdClient
		{
			get
			{
				if(es.IsLazyLoadDisabled) return null;
				if(this._UpToClientByIdClient == null && IdClient != null)
				{
					this._UpToClientByIdClient = new Client();
					this._UpToClientByIdClient.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ImportRule", "CollLoad");
					// The pre-save registration makes the parent save before this row, so
					// ApplyPreSaveKeys can copy its key into IdClient.
					this.SetPreSave("UpToClientByIdClient", this._UpToClientByIdClient);
					this._UpToClientByIdClient.Query.Where(this._UpToClientByIdClient.Query.IdClient == this.IdClient);
					this._UpToClientByIdClient.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ImportRule", "CollLoad");
					this._UpToClientByIdClient.Query.Load();
				}
				return this._UpToClientByIdClient;
			}
			
			// Assigning keeps the foreign key in step: null clears IdClient, and a client sets
			// IdClient from itself. The old pre-save registration is removed first, so at most one
			// parent is registered.
			set
			{
				this.RemovePreSave("UpToClientByIdClient");

				if(value == null)
				{
					this.IdClient = null;
					this._UpToClientByIdClient = null;
				}
				else
				{
					this.IdClient = value.IdClient;
					this._UpToClientByIdClient = value;
					this.SetPreSave("UpToClientByIdClient", this._UpToClientByIdClient);
				}
				
			}
		}
		
		/// <summary>
		/// Same lazy parent pattern for EmailAccount, found by matching its IdEmailAccount against
		/// ImportIdEmailAccount.
		/// </summary>
		[XmlIgnore]
		public EmailAccount UpToEmailAccountByImportIdEmailAccount
		{
			get
			{
				if(es.IsLazyLoadDisabled) return null;
				if(this._UpToEmailAccountByImportIdEmailAccount == null && ImportIdEmailAccount != null)
				{
					this._UpToEmailAccountByImportIdEmailAccount = new EmailAccount();
					this._UpToEmailAccountByImportIdEmailAccount.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ImportRule", "CollLoad");
					this.SetPreSave("UpToEmailAccountByImportIdEmailAccount", this._UpToEmailAccountByImportIdEmailAccount);
					this._UpToEmailAccountByImportIdEmailAccount.Query.Where(this._UpToEmailAccountByImportIdEmailAccount.Query.IdEmailAccount == this.ImportIdEmailAccount);
					this._UpToEmailAccountByImportIdEmailAccount.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ImportRule", "CollLoad");
					this._UpToEmailAccountByImportIdEmailAccount.Query.Load();
				}
				return this._UpToEmailAccountByImportIdEmailAccount;
			}
			
			// Setting null clears ImportIdEmailAccount; setting an account copies its
			// IdEmailAccount and registers it to save first.
			set
			{
				this.RemovePreSave("UpToEmailAccountByImportIdEmailAccount");

				if(value == null)
				{
					this.ImportIdEmailAccount = null;
					this._UpToEmailAccountByImportIdEmailAccount = null;
				}
				else
				{
					this.ImportIdEmailAccount = value.IdEmailAccount;
					this._UpToEmailAccountByImportIdEmailAccount = value;
					this.SetPreSave("UpToEmailAccountByImportIdEmailAccount", this._UpToEmailAccountByImportIdEmailAccount);
				}
				
			}
		}
		
		/// <summary>
		/// Same lazy parent pattern for FtpServer, found by matching its IdFtpServer against
		/// ImportIdFtpServer.
		/// </summary>
		[XmlIgnore]
		public FtpServer UpToFtpServerByImportIdFtpServer
		{
			get
			{
				if(es.IsLazyLoadDisabled) return null;
				if(this._UpToFtpServerByImportIdFtpServer == null && ImportIdFtpServer != null)
				{
					this._UpToFtpServerByImportIdFtpServer = new FtpServer();
					this._UpToFtpServerByImportIdFtpServer.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ImportRule", "CollLoad");
					this.SetPreSave("UpToFtpServerByImportIdFtpServer", this._UpToFtpServerByImportIdFtpServer);
					this._UpToFtpServerByImportIdFtpServer.Query.Where(this._UpToFtpServerByImportIdFtpServer.Query.IdFtpServer == this.ImportIdFtpServer);
					this._UpToFtpServerByImportIdFtpServer.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ImportRule", "CollLoad");
					this._UpToFtpServerByImportIdFtpServer.Query.Load();
				}
				return this._UpToFtpServerByImportIdFtpServer;
			}
			
			set
			{
				this.RemovePreSave("UpToFtpServerByImportIdFtpServer");

				if(value == null)
				{
					this.ImportIdFtpServer = null;
					this._UpToFtpServerByImportIdFtpServer = null;
				}
				else
				{
					this.ImportIdFtpServer = value.IdFtpServer;
					this._UpToFtpServerByImportIdFtpServer = value;
					this.SetPreSave("UpToFtpServerByImportIdFtpServer", this._UpToFtpServerByImportIdFtpServer);
				}
				
			}
		}
		
		/// <summary>
		/// Parent User for ImportRuleCreatedIdUser, matched on IdUser and loaded lazily, like the
		/// other parents.
		/// </summary>
		[XmlIgnore]
		public User UpToUserByImportRuleCreatedIdUser
		{
			get
			{
				if(es.IsLazyLoadDisabled) return null;
				if(this._UpToUserByImportRuleCreatedIdUser == null && ImportRuleCreatedIdUser != null)
				{
					this._UpToUserByImportRuleCreatedIdUser = new User();
					this._UpToUserByImportRuleCreatedIdUser.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ImportRule", "CollLoad");
					this.SetPreSave("UpToUserByImportRuleCreatedIdUser", this._UpToUserByImportRuleCreatedIdUser);
					this._UpToUserByImportRuleCreatedIdUser.Query.Where(this._UpToUserByImportRuleCreatedIdUser.Query.IdUser == this.ImportRuleCreatedIdUser);
					this._UpToUserByImportRuleCreatedIdUser.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ImportRule", "CollLoad");
					this._UpToUserByImportRuleCreatedIdUser.Query.Load();
				}
				return this._UpToUserByImportRuleCreatedIdUser;
			}
			
			set
			{
				this.RemovePreSave("UpToUserByImportRuleCreatedIdUser");

				if(value == null)
				{
					this.ImportRuleCreatedIdUser = null;
					this._UpToUserByImportRuleCreatedIdUser = null;
				}
				else
				{
					this.ImportRuleCreatedIdUser = value.IdUser;
					this._UpToUserByImportRuleCreatedIdUser = value;
					this.SetPreSave("UpToUserByImportRuleCreatedIdUser", this._UpToUserByImportRuleCreatedIdUser);
				}
				
			}
		}
		
		/// <summary>
		/// Parent XmlImportMappingRule for ImportTemplateIdXmlImportMappingRule, matched on
		/// IdXmlImportMappingRule.
		/// </summary>
		[XmlIgnore]
		public XmlImportMappingRule UpToXmlImportMappingRuleByImportTemplateIdXmlImportMappingRule
		{
			get
			{
				if(es.IsLazyLoadDisabled) return null;
				if(this._UpToXmlImportMappingRuleByImportTemplateIdXmlImportMappingRule == null && ImportTemplateIdXmlImportMappingRule != null)
				{
					this._UpToXmlImportMappingRuleByImportTemplateIdXmlImportMappingRule = new XmlImportMappingRule();
					this._UpToXmlImportMappingRuleByImportTemplateIdXmlImportMappingRule.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ImportRule", "CollLoad");
					this.SetPreSave("UpToXmlImportMappingRuleByImportTemplateIdXmlImportMappingRule", this._UpToXmlImportMappingRuleByImportTemplateIdXmlImportMappingRule);
					this._UpToXmlImportMappingRuleByImportTemplateIdXmlImportMappingRule.Query.Where(this._UpToXmlImportMappingRuleByImportTemplateIdXmlImportMappingRule.Query.IdXmlImportMappingRule == this.ImportTemplateIdXmlImportMappingRule);
					this._UpToXmlImportMappingRuleByImportTemplateIdXmlImportMappingRule.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ImportRule", "CollLoad");
					this._UpToXmlImportMappingRuleByImportTemplateIdXmlImportMappingRule.Query.Load();
				}
				return this._UpToXmlImportMappingRuleByImportTemplateIdXmlImportMappingRule;
			}
			
			set
			{
				this.RemovePreSave("UpToXmlImportMappingRuleByImportTemplateIdXmlImportMappingRule");

				if(value == null)
				{
					this.ImportTemplateIdXmlImportMappingRule = null;
					this._UpToXmlImportMappingRuleByImportTemplateIdXmlImportMappingRule = null;
				}
				else
				{
					this.ImportTemplateIdXmlImportMappingRule = value.IdXmlImportMappingRule;
					this._UpToXmlImportMappingRuleByImportTemplateIdXmlImportMappingRule = value;
					this.SetPreSave("UpToXmlImportMappingRuleByImportTemplateIdXmlImportMappingRule", this._UpToXmlImportMappingRuleByImportTemplateIdXmlImportMappingRule);
				}
				
			}
		}
		#endregion
		
		#region Foreign Key Collections
	
		/// <summary>
		/// Returns the collection property that matches a prefetch property name, so prefetched
		/// rows land in the cached collection. Reading the property may run its lazy query, and any
		/// other name gives null.
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;

			switch (name)
			{
				case "FtpDownloadCollectionByIdImportRule":
					coll = this.FtpDownloadCollectionByIdImportRule;
					break;
				case "ImportFileCollectionByIdImportRule":
					coll = this.ImportFileCollectionByIdImportRule;
					break;
			}

			return coll;
		}

		/// <summary>
		/// Describes the two child collections as hierarchical properties, each with its collection
		/// type and an empty child entity.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			
			props.Add(new esPropertyDescriptor(this, "FtpDownloadCollectionByIdImportRule", typeof(FtpDownloadCollection), new FtpDownload()));
			props.Add(new esPropertyDescriptor(this, "ImportFileCollectionByIdImportRule", typeof(ImportFileCollection), new ImportFile()));
		
			return props;
		}
		#endregion
		
		#region Parent Properties
		/// <summary>
		/// Cached parent rows behind the UpTo properties; a non-null value here also makes
		/// ApplyPreSaveKeys copy that parent's key.
		/// </summary>
		private Client _UpToClientByIdClient;
		private EmailAccount _UpToEmailAccountByImportIdEmailAccount;
		private FtpServer _UpToFtpServerByImportIdFtpServer;
		private User _UpToUserByImportRuleCreatedIdUser;
		private XmlImportMappingRule _UpToXmlImportMappingRuleByImportTemplateIdXmlImportMappingRule;
		#endregion

		/// <summary>
		/// Runs before this row is saved: the key of each cached parent is copied into the matching
		/// foreign-key column, so a parent inserted in the same save passes its new key down. A row
		/// being deleted is left unchanged.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if(!this.es.IsDeleted && this._UpToClientByIdClient != null)
			{
				this.IdClient = this._UpToClientByIdClient.IdClient;
			}
			if(!this.es.IsDeleted && this._UpToEmailAccountByImportIdEmailAccount != null)
			{
				this.ImportIdEmailAccount = this._UpToEmailAccountByImportIdEmailAccount.IdEmailAccount;
			}
			if(!this.es.IsDeleted && this._UpToFtpServerByImportIdFtpServer != null)
			{
				this.ImportIdFtpServer = this._UpToFtpServerByImportIdFtpServer.IdFtpServer;
			}
			if(!this.es.IsDeleted && this._UpToUserByImportRuleCreatedIdUser != null)
			{
				this.ImportRuleCreatedIdUser = this._UpToUserByImportRuleCreatedIdUser.IdUser;
			}
			if(!this.es.IsDeleted && this._UpToXmlImportMappingRuleByImportTemplateIdXmlImportMappingRule != null)
			{
				this.ImportTemplateIdXmlImportMappingRule = this._UpToXmlImportMappingRuleByImportTemplateIdXmlImportMappingRule.IdXmlImportMappingRule;
			}
		}

		/// <summary>
		/// Runs after this row is saved: every child in the two cached collections that is still
		/// being added gets this row's IdImportRule, which for a new rule is the key just assigned.
		/// Existing children keep their value, and collections that were never read are skipped.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			if(this._FtpDownloadCollectionByIdImportRule != null)
			{
				foreach(FtpDownload obj in this._FtpDownloadCollectionByIdImportRule)
				{
					if(obj.es.IsAdded)
					{
						obj.IdImportRule = this.IdImportRule;
					}
				}
			}
			if(this._ImportFileCollectionByIdImportRule != null)
			{
				foreach(ImportFile obj in this._ImportFileCollectionByIdImportRule)
				{
					if(obj.es.IsAdded)
					{
						obj.IdImportRule = this.IdImportRule;
					}
				}
			}
		}

	}
}
