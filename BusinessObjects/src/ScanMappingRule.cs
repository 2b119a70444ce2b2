/*
 * Represents one scan mapping rule row and controls how it is written. Before any write, a CRC
 * checksum is built from the rule text, the enabled flag, the customer and sender limits and the
 * client limit. Save picks the connection. When other database groups share this table, it
 * prepares copies of the row for them. It then saves this row with change and timing logs, and
 * saves the copies last with lookForOtherTablesToSave off so they do not copy again. LogChanges
 * and AddChangeLog compare original and current values column by column to build change entries.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;

namespace BusinessObjects
{
	[Serializable]
    [DebuggerDisplay("Data = {Debug}")]
    [XmlType("ScanMappingRule")]
	public class ScanMappingRule : esScanMappingRule
	{
		/// <summary>
		/// True on rows a caller saves. Copies made in Save set it to false, so their own Save
		/// writes directly and does not fan out to the other groups again.
		/// </summary>
		internal Boolean lookForOtherTablesToSave = true;

		public ScanMappingRule()
		{
		}

        /// <summary>
        /// Recomputes the checksum right before the write, so it matches the fields being stored.
        /// </summary>
        public override void Save(esSqlAccessType sqlAccessType)
        {
			//For CRC Code
			CalcScanMappingRuleCrc(this);

            base.Save(sqlAccessType);
        }

		/// <summary>
		/// The checksum input joins five fields with underscores. Null strings add nothing, and a
		/// missing client becomes 0. For example, rule "A", enabled true, customer "X", sender "Y"
		/// and no client give the input "A_True_X_Y_0". Other fields, such as the QR code settings,
		/// do not affect the checksum.
		/// </summary>
		internal static void CalcScanMappingRuleCrc(ScanMappingRule scanMappingRule)
		{
			//Calculate the crc. We want to look at the following fields 
			//which will ensure all rows of data are handled.
			//ScanMappingRuleCrc
			string crc32 = DataAccess.Helpers.CalcCrc32(scanMappingRule.ScanMappingRule + "_" +
			scanMappingRule.ScanMappingRuleEnabled.ToString() + "_" +
			scanMappingRule.LimitCustomerName + "_" +
			scanMappingRule.LimitSenderName + "_" +
			scanMappingRule.LimitIdClient.GetValueOrDefault(0).ToString() + "");
		
		    scanMappingRule.ScanMappingCrc = crc32;
		}

        /// <summary>
        /// RootHidden makes the debugger show the entries of this array directly instead of under a
        /// Debug node.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get { return base.Debug; }
        }

		/// <summary>
		/// Instances created through CreateInstance are of this subclass, so they keep its Save and
		/// logging overrides.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new ScanMappingRule();
		}

        /// <summary>
        /// Copies every current column into a new T except those whose lower-cased name starts with
        /// "id". So IdScanMappingRule is left unset, while LimitIdClient and ScanQrCodeIdImportRule
        /// are copied.
        /// </summary>
        public override T Clone<T>()
        {
            T clone = new T();

            foreach (string column in this.GetCurrentListOfColumns())
            {
                //Skip the  Id
                if (!column.ToLower().StartsWith("id"))
                {
                    object val = this.GetColumn(column);
                    clone.SetColumn(column, val);
                }
            }
            return clone;
        }

        /// <summary>
        /// Uses the same column filter as Clone&lt;T&gt;, but writes into an existing entity. A row
        /// already loaded from another group keeps its own id and takes this row's other values.
        /// </summary>
        public void Clone(EntitySpaces.Core.esEntity entity)
        {
            foreach (string column in this.GetCurrentListOfColumns())
            {
                //Skip the  Id
                if (!column.ToLower().StartsWith("id"))
                {
                    object val = this.GetColumn(column);
                    entity.SetColumn(column, val);
                }
            }
        }

        public override void Save()
        {
            // The connection is chosen from the session data for this row's forced database group.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ScanMappingRule", "Save");

            //Check if insert
            Boolean isInsert = (this.RowState == esDataRowState.Added);

            //Row can be copied to other databases
            List<ScanMappingRule> copiedResultsList = new List<ScanMappingRule>();

            if (this.lookForOtherTablesToSave == true)
            {
                //------------------------------------------------------------------------
                foreach (int num in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ScanMappingRule", this.forceDatabaseGroup))
                {
                    if (this.RowState == esDataRowState.Modified)
                    {
                        //Load from database
                        ScanMappingRule temp = new ScanMappingRule();
                        temp.ForceDataBaseGroup(num);

                        //Load record or make a new record if not found; group 0 gets none
                        if (!temp.LoadByPrimaryKey(this.IdScanMappingRule))
                        {
                            if (num == 0) continue;
                            // The new copy keeps this row's id, with auto-increment turned off so
                            // the insert writes that id instead of generating one. It is marked
                            // Added so it is inserted rather than updated.
                            temp = this.Clone<ScanMappingRule>();
                            temp.IdScanMappingRule = this.IdScanMappingRule;
                            temp.Meta.Columns.FindByColumnName("IdScanMappingRule").IsAutoIncrement = false;
                            temp.ForceDataBaseGroup(num);
                            temp.RowState = esDataRowState.Added;
                        }

                        // Cleared so the copy's own Save writes only to its group. this.Clone then
                        // overwrites every non-id column with this row's current values, whether
                        // the copy was loaded or newly built.
                        temp.lookForOtherTablesToSave = false;
                        this.Clone(temp);

                        copiedResultsList.Add(temp);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        //Clone this work order
                        ScanMappingRule clone = this.Clone<ScanMappingRule>();
                        clone.ForceDataBaseGroup(num);
                        clone.lookForOtherTablesToSave = false;
                        copiedResultsList.Add(clone);
                    }
                }
                //------------------------------------------------------------------------
            }
            else //No need to keep looking for extra authorization needed
            {
                //Regular Processing
                base.Save();
                // A copy skips change and timing logs; base.Save() goes through the
                // Save(esSqlAccessType) override above, which refreshes the checksum.
                return;
            }

            DateTime startTime = DateTime.UtcNow;

            List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
            // Changes are collected before base.Save, while the original column values are still
            // there to compare against.
            this.LogChanges(changeLogsList);

            this.SetSearchText();
            base.Save(); //Save

            //Log it if there are changes
            if (changeLogsList.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(changeLogsList);
            }

            DateTime endTime2 = DateTime.UtcNow;
            // Timing covers only this row's save and logging, not the copies saved afterwards, and
            // the row count is always 1.
            LogDatabasePerformance(startTime, endTime2, DataAccess.QueryTypes.Save, 1, ((ScanMappingRuleQuery)this.Query).es.LastQuery);

            //Save any none current database
            foreach (ScanMappingRule copiedRecord in copiedResultsList)
            {
                // For an insert, each copy takes the id this row holds after its own save, with
                // auto-increment turned off. All groups therefore store the rule under the same
                // id.
                if (isInsert)
                {
                    copiedRecord.IdScanMappingRule = this.IdScanMappingRule;
                    copiedRecord.Meta.Columns.FindByColumnName("IdScanMappingRule").IsAutoIncrement = false;
                }
                // Copies have lookForOtherTablesToSave set to false, so each one goes straight to
                // base.Save and triggers no further copying.
                copiedRecord.Save();
            }
        }

        internal void SetSearchText()
        {
            if (this.RowState != esDataRowState.Modified && this.RowState != esDataRowState.Added)
            {
                return;
            }
        }

        /// <summary>
        /// Maps a column name to the .NET type name of that column; an unknown name returns an
        /// empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            string test = "";

            switch (columnName)
            {
                    
                case ScanMappingRuleMetadata.ColumnNames.IdScanMappingRule: return "System.Int64";
                case ScanMappingRuleMetadata.ColumnNames.LimitCustomerName: return "System.String";
                case ScanMappingRuleMetadata.ColumnNames.LimitSenderName: return "System.String";
                case ScanMappingRuleMetadata.ColumnNames.ScanMappingRule: return "System.String";
                case ScanMappingRuleMetadata.ColumnNames.ScanMappingRuleEnabled: return "System.Boolean";
                case ScanMappingRuleMetadata.ColumnNames.LimitIdClient: return "System.Int64";
                case ScanMappingRuleMetadata.ColumnNames.ScanMappingCrc: return "System.String";
                case ScanMappingRuleMetadata.ColumnNames.ScanQrCode: return "System.Boolean";
                case ScanMappingRuleMetadata.ColumnNames.ScanQrCodeIdImportRule: return "System.Int64";
                case ScanMappingRuleMetadata.ColumnNames.ScanQrCodeCreateTypeIfNoExist: return "System.Int32";
            }

            return test;
        }

		//This will find the changes
		internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
		{
			// Only modified rows are compared, so added and deleted rows add nothing to the list,
			// and the id column is never compared. Each column's original value is turned into a
			// string and compared with its current string form. An entry is added only when both
			// exist and differ, so a change from or to null is not logged. For example,
			// LimitIdClient loaded as 5 and set to 7 compares "5" with "7" and logs one entry.
			if (this.RowState == esDataRowState.Modified)
			{
                object orginalValueObj = null;
                string currentValue = null;
                string type = string.Empty;
                string extraInfo = string.Empty;

				orginalValueObj = this.GetOriginalColumnValue("LimitCustomerName");
                // The str accessor supplies the current value as text for the comparison below.
                currentValue = this.str.LimitCustomerName;
                type = "System.String";
                extraInfo = string.Empty;
                if (orginalValueObj != null && currentValue != null && Convert.ToString(orginalValueObj) != currentValue)
                {
                    string orginalValue = Convert.ToString(orginalValueObj);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string refFormula = "";
                    string foreignKeyFormula = "";
                    string overrideColumnName = "";
                    string columnName = "LimitCustomerName";

                    this.AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, type, extraInfo, enumName, refFormula, foreignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

				orginalValueObj = this.GetOriginalColumnValue("LimitSenderName");
                currentValue = this.str.LimitSenderName;
                type = "System.String";
                extraInfo = string.Empty;
                if (orginalValueObj != null && currentValue != null && Convert.ToString(orginalValueObj) != currentValue)
                {
                    string orginalValue = Convert.ToString(orginalValueObj);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string refFormula = "";
                    string foreignKeyFormula = "";
                    string overrideColumnName = "";
                    string columnName = "LimitSenderName";

                    this.AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, type, extraInfo, enumName, refFormula, foreignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

				orginalValueObj = this.GetOriginalColumnValue("ScanMappingRule");
                currentValue = this.str.ScanMappingRule;
                type = "System.String";
                extraInfo = string.Empty;
                if (orginalValueObj != null && currentValue != null && Convert.ToString(orginalValueObj) != currentValue)
                {
                    string orginalValue = Convert.ToString(orginalValueObj);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string refFormula = "";
                    string foreignKeyFormula = "";
                    string overrideColumnName = "";
                    string columnName = "ScanMappingRule";

                    this.AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, type, extraInfo, enumName, refFormula, foreignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

				orginalValueObj = this.GetOriginalColumnValue("ScanMappingRuleEnabled");
                currentValue = this.str.ScanMappingRuleEnabled;
                // Booleans and numbers are compared as text too. An unchanged value is skipped
                // only if its original and current forms format the same way.
                type = "System.Boolean";
                extraInfo = string.Empty;
                if (orginalValueObj != null && currentValue != null && Convert.ToString(orginalValueObj) != currentValue)
                {
                    string orginalValue = Convert.ToString(orginalValueObj);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string refFormula = "";
                    string foreignKeyFormula = "";
                    string overrideColumnName = "";
                    string columnName = "ScanMappingRuleEnabled";

                    this.AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, type, extraInfo, enumName, refFormula, foreignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

				orginalValueObj = this.GetOriginalColumnValue("LimitIdClient");
                currentValue = this.str.LimitIdClient;
                type = "System.Int64";
                extraInfo = string.Empty;
                if (orginalValueObj != null && currentValue != null && Convert.ToString(orginalValueObj) != currentValue)
                {
                    string orginalValue = Convert.ToString(orginalValueObj);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string refFormula = "";
                    string foreignKeyFormula = "";
                    string overrideColumnName = "";
                    string columnName = "LimitIdClient";

                    this.AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, type, extraInfo, enumName, refFormula, foreignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

				orginalValueObj = this.GetOriginalColumnValue("ScanMappingCrc");
                currentValue = this.str.ScanMappingCrc;
                type = "System.String";
                extraInfo = string.Empty;
                if (orginalValueObj != null && currentValue != null && Convert.ToString(orginalValueObj) != currentValue)
                {
                    string orginalValue = Convert.ToString(orginalValueObj);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string refFormula = "";
                    string foreignKeyFormula = "";
                    string overrideColumnName = "";
                    string columnName = "ScanMappingCrc";

                    this.AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, type, extraInfo, enumName, refFormula, foreignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

				orginalValueObj = this.GetOriginalColumnValue("ScanQrCode");
                currentValue = this.str.ScanQrCode;
                type = "System.Boolean";
                extraInfo = string.Empty;
                if (orginalValueObj != null && currentValue != null && Convert.ToString(orginalValueObj) != currentValue)
                {
                    string orginalValue = Convert.ToString(orginalValueObj);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string refFormula = "";
                    string foreignKeyFormula = "";
                    string overrideColumnName = "";
                    string columnName = "ScanQrCode";

                    this.AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, type, extraInfo, enumName, refFormula, foreignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

				orginalValueObj = this.GetOriginalColumnValue("ScanQrCodeIdImportRule");
                currentValue = this.str.ScanQrCodeIdImportRule;
                type = "System.Int64";
                extraInfo = string.Empty;
                if (orginalValueObj != null && currentValue != null && Convert.ToString(orginalValueObj) != currentValue)
                {
                    string orginalValue = Convert.ToString(orginalValueObj);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string refFormula = "";
                    string foreignKeyFormula = "";
                    string overrideColumnName = "";
                    string columnName = "ScanQrCodeIdImportRule";

                    this.AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, type, extraInfo, enumName, refFormula, foreignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

				orginalValueObj = this.GetOriginalColumnValue("ScanQrCodeCreateTypeIfNoExist");
                currentValue = this.str.ScanQrCodeCreateTypeIfNoExist;
                type = "System.Int32";
                extraInfo = string.Empty;
                if (orginalValueObj != null && currentValue != null && Convert.ToString(orginalValueObj) != currentValue)
                {
                    string orginalValue = Convert.ToString(orginalValueObj);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string refFormula = "";
                    string foreignKeyFormula = "";
                    string overrideColumnName = "";
                    string columnName = "ScanQrCodeCreateTypeIfNoExist";

                    this.AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, type, extraInfo, enumName, refFormula, foreignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
			}
		}

		/// <summary>
		/// Wraps one column change in a DataChangeLogger keyed by this row's id and the
		/// ScanMappingRule data set, then appends it to the caller's list. Nothing is written until
		/// the list is passed to ProcessLog.
		/// </summary>
		private void AddChangeLog(string orginalValue,string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(new DataAccess.DataChangeLogger()
			{
                Id =  this.IdScanMappingRule,
                DataSetname = "ScanMappingRule",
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
        /// Sends one performance entry for a ScanMappingRule save or query when the performance
        /// logger is enabled. A null or empty query text is replaced by an empty string. Any
        /// exception is swallowed, so logging never makes the save itself fail.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, Int32 rowCount, string queryStr)
        {
            try
            {
                if (DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled == false)
                {
                    return;
                }

                queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);

                DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("ScanMappingRule", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Deletes by id without loading the row. AcceptChanges makes the id-only row count as
        /// existing, so MarkAsDeleted turns it into a delete. Save then goes through the group
        /// logic, where a deleted row gets no copies.
        /// </summary>
        public static void Delete(Int64 idScanMappingRule)
        {
            ScanMappingRule row = new ScanMappingRule();
            row.IdScanMappingRule = idScanMappingRule;
            row.AcceptChanges();
            row.MarkAsDeleted();
            row.Save();
        }

        /// <summary>
        /// Works like the other Delete, but calls Save(esSqlAccessType). That override recomputes
        /// the checksum and writes directly, without setting the connection name or looking at
        /// other groups.
        /// </summary>
        public static void Delete(Int64 idScanMappingRule, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
        {
            ScanMappingRule row = new ScanMappingRule();
            row.IdScanMappingRule = idScanMappingRule;
            row.AcceptChanges();
            row.MarkAsDeleted();
            row.Save(sqlAccessType);
        }

	}
	
}
