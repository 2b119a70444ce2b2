/*
 * Holds one RateTax record and saves it to the session's database group and to any other groups
 * that share the table, logging field changes and timing along the way. For each other group, a
 * Modified record updates the matching row there, or in a non-zero group inserts a copy with the
 * same key. An Added record is cloned. The record then logs its changes, saves itself and sends
 * the logs. The queued copies are saved afterwards, taking the new key when the record was new and
 * always taking IdClient. Static Delete removes a record by key.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("RateTax")]
	public class RateTax : esRateTax
	{
        /// <summary>
        /// Cleared on the copies Save makes, so saving a copy goes straight to base.Save and does
        /// not fan out again.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

		public RateTax()
		{
			
		}

        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

		/// <summary>
		/// Gives the framework a RateTax, so instances it creates use the Save below.
		/// </summary>
		public override EntitySpaces.Core.esEntity CreateInstance() 
		{ 
			return new RateTax();
		}

		/// <summary>
		/// Creates a new T and copies each current column whose lowercased name does not start with
		/// "id". Of the columns GetColumnType names, IdRateTax and IdClient are skipped and the
		/// other eight are copied, including RateTaxCreatedByIdUser, whose name starts with "rate".
		/// </summary>
		public override T Clone<T>()
		{
			T clone = new T();
			
			foreach (string columnName in GetCurrentListOfColumns()) {
				if (!columnName.ToLower().StartsWith("id")) {
					object o = GetColumn(columnName); 
					((esEntity)clone).SetColumn(columnName, o);
				}
			}
			return clone;
		}

		/// <summary>
		/// Writes the same filtered values onto an existing entity, leaving its key and IdClient as
		/// they were.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string columnName in this.GetCurrentListOfColumns()) 
			{
				if (!columnName.ToLower().StartsWith("id"))
				{
					object o = this.GetColumn(columnName); 
					entity.SetColumn(columnName, o);
				}
			}
		}

		/// <summary>
		/// Persists the database row to the database.
		/// </summary>
        public override void Save()
        {
            // forceDatabaseGroup picks the connection, so a copy forced to group db writes to that
            // group.
            base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateTax", "Save");
            // Captured before the save. When true, each copy is handed this record's newly
            // assigned key in the final loop.
            bool isNewRecord = this.RowState == esDataRowState.Added;
            List<RateTax> commonTypeRows = new List<RateTax>();
            if (lookForOtherTablesToSave)
            {
                // Records that are neither Modified nor Added, including deleted ones, queue
                // nothing. An empty group list queues nothing at all.
                foreach (int db in SessionData.IfCommonSavetoOtherGroupNumbers("RateTax", forceDatabaseGroup))
                {
                    if (this.RowState == esDataRowState.Modified)
                    {
                        RateTax item = new RateTax();
                        item.ForceDataBaseGroup(db);
                        // A record found in group db under the same key is updated in place with
                        // the values copied below.
                        if (!(item.LoadByPrimaryKey(this.IdRateTax)))
                        {
                            // For group 0 a missing row is not created, and nothing is queued
                            // for that group.
                            if (db != 0)
                            {
                                // Auto-increment is turned off on the key column so the insert
                                // uses this record's key rather than a generated one.
                                item = this.Clone<RateTax>();
                                item.IdRateTax = this.IdRateTax;
                                item.Meta.Columns.FindByColumnName("IdRateTax").IsAutoIncrement = false;
                                item.ForceDataBaseGroup(db);
                                item.RowState = esDataRowState.Added;
                            }
                            else
                            {
                                continue;
                            }
                        }
                        item.lookForOtherTablesToSave = false;
                        // Overwrites the target's non-id columns with this record's current
                        // values, whether the target was loaded or cloned.
                        this.Clone(item);
                        commonTypeRows.Add(item);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // A new record has no key yet; the final loop supplies it after base.Save.
                        RateTax item = this.Clone<RateTax>();
                        item.ForceDataBaseGroup(db);
                        item.lookForOtherTablesToSave = false;
                        commonTypeRows.Add(item);
                    }
                }
            }
            else
            {
                // Taken by copies and by any caller that cleared the flag. No change logs, timing
                // or copies are produced.
                base.Save();
                return;
            }
            
            // Timing spans change gathering, the save and sending the logs, and it is reported as
            // one row.
            var startQuery = DateTime.UtcNow;
            List<LoggingBase> changeLogs = new List<LoggingBase>();
            LogChanges(changeLogs);
            SetSearchText();
            base.Save();
            if (changeLogs.Count > 0)
            {
                DataLog.ProcessLog(changeLogs);
            }
            var endQuery = DateTime.UtcNow;
            /* Query performance logging */
            LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

            // Copies are saved after this record so a new record's generated key is available. For
            // example, if base.Save gives IdRateTax 42, every queued clone is set to 42 before it
            // is inserted.
            foreach (RateTax item in commonTypeRows)
            {
                if (isNewRecord)
                {
                    item.IdRateTax = this.IdRateTax;
                    item.Meta.Columns.FindByColumnName("IdRateTax").IsAutoIncrement = false;
                }
                // The clones skip IdClient, so the client is copied onto every linked row.
                item.IdClient = this.IdClient;
                item.Save();
            }
        }

        /// <summary>
        /// Leaves at once for rows that are neither Added nor Modified.
        /// </summary>
        internal void SetSearchText()
        {
            if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
            {
                return;
            }
        }
		
        /// <summary>
        /// Maps a column name to its .NET type name by exact match. Unknown or differently cased
        /// names give an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                 case "IdRateTax": return "System.Int64";
                 case "IdClient": return "System.Int64";
                 case "RateTaxStatus": return "System.Int32";
                 case "RateTaxCreatedDate": return "System.DateTime";
                 case "RateTaxCreatedByIdUser": return "System.Int64";
                 case "RateTaxTitle": return "System.String";
                 case "RateTaxValue": return "System.Decimal";
                 case "RateTaxStartDate": return "System.DateTime";
                 case "RateTaxEndDate": return "System.DateTime";
                 case "RateTaxLogicFilter": return "System.String";
                 default: return "";
            }
        }
        /// <summary>
        /// Only Modified records produce entries. Each block turns the original value into a string
        /// with Convert.ToString and compares it with the current string form. An entry is added
        /// only when both are non-null and they differ, so changes to or from null go unlogged.
        /// IdRateTax itself is not compared.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
                object OriginalData = null;
                string CurrentData = null;
                string dataType = string.Empty;
                string extraInfoString = string.Empty;
                {
                    OriginalData = GetOriginalColumnValue("IdClient");
                    CurrentData = this.str.IdClient;
                    dataType = "System.Int64";
                    extraInfoString = string.Empty;
                    if (OriginalData != null && CurrentData != null)
                    {
                        if (Convert.ToString(OriginalData) != CurrentData)
                        {
                            AddChangeLog(Convert.ToString(OriginalData), CurrentData, "IdClient", string.Empty, dataType, extraInfoString, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
                        }
                    }
                }
                {
                    OriginalData = GetOriginalColumnValue("RateTaxStatus");
                    CurrentData = this.str.RateTaxStatus;
                    dataType = "System.Int32";
                    extraInfoString = string.Empty;
                    if (OriginalData != null && CurrentData != null)
                    {
                        if (Convert.ToString(OriginalData) != CurrentData)
                        {
                            AddChangeLog(Convert.ToString(OriginalData), CurrentData, "RateTaxStatus", string.Empty, dataType, extraInfoString, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
                        }
                    }
                }
                {
                    OriginalData = GetOriginalColumnValue("RateTaxCreatedDate");
                    CurrentData = this.str.RateTaxCreatedDate;
                    dataType = "System.DateTime";
                    extraInfoString = string.Empty;
                    if (OriginalData != null && CurrentData != null)
                    {
                        if (Convert.ToString(OriginalData) != CurrentData)
                        {
                            // When the original is a DateTime, both sides are logged as tick
                            // counts, so old and new share one numeric form. For example, one
                            // second past DateTime.MinValue logs as 10000000.
                            string originalValue = Convert.ToString(OriginalData);
                            if (OriginalData is DateTime)
                            {
                                originalValue = ((DateTime)OriginalData).Ticks.ToString();
                                CurrentData = RateTaxCreatedDate.Ticks.ToString();
                            }
                            AddChangeLog(originalValue, CurrentData, "RateTaxCreatedDate", string.Empty, dataType, extraInfoString, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
                        }
                    }
                }
                {
                    OriginalData = GetOriginalColumnValue("RateTaxCreatedByIdUser");
                    CurrentData = this.str.RateTaxCreatedByIdUser;
                    dataType = "System.Int64";
                    extraInfoString = string.Empty;
                    if (OriginalData != null && CurrentData != null)
                    {
                        if (Convert.ToString(OriginalData) != CurrentData)
                        {
                            AddChangeLog(Convert.ToString(OriginalData), CurrentData, "RateTaxCreatedByIdUser", string.Empty, dataType, extraInfoString, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
                        }
                    }
                }
                {
                    OriginalData = GetOriginalColumnValue("RateTaxTitle");
                    CurrentData = this.str.RateTaxTitle;
                    dataType = "System.String";
                    extraInfoString = string.Empty;
                    if (OriginalData != null && CurrentData != null)
                    {
                        if (Convert.ToString(OriginalData) != CurrentData)
                        {
                            AddChangeLog(Convert.ToString(OriginalData), CurrentData, "RateTaxTitle", string.Empty, dataType, extraInfoString, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
                        }
                    }
                }
                {
                    OriginalData = GetOriginalColumnValue("RateTaxValue");
                    CurrentData = this.str.RateTaxValue;
                    dataType = "System.Decimal";
                    extraInfoString = string.Empty;
                    if (OriginalData != null && CurrentData != null)
                    {
                        if (Convert.ToString(OriginalData) != CurrentData)
                        {
                            AddChangeLog(Convert.ToString(OriginalData), CurrentData, "RateTaxValue", string.Empty, dataType, extraInfoString, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
                        }
                    }
                }
                {
                    OriginalData = GetOriginalColumnValue("RateTaxStartDate");
                    CurrentData = this.str.RateTaxStartDate;
                    dataType = "System.DateTime";
                    extraInfoString = string.Empty;
                    if (OriginalData != null && CurrentData != null)
                    {
                        if (Convert.ToString(OriginalData) != CurrentData)
                        {
                            // Same tick conversion as for the created date, applied to
                            // RateTaxStartDate.
                            string originalValue = Convert.ToString(OriginalData);
                            if (OriginalData is DateTime)
                            {
                                originalValue = ((DateTime)OriginalData).Ticks.ToString();
                                CurrentData = RateTaxStartDate.Ticks.ToString();
                            }
                            AddChangeLog(originalValue, CurrentData, "RateTaxStartDate", string.Empty, dataType, extraInfoString, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
                        }
                    }
                }
                {
                    OriginalData = GetOriginalColumnValue("RateTaxEndDate");
                    CurrentData = this.str.RateTaxEndDate;
                    dataType = "System.DateTime";
                    extraInfoString = string.Empty;
                    if (OriginalData != null && CurrentData != null)
                    {
                        if (Convert.ToString(OriginalData) != CurrentData)
                        {
                            // Same tick conversion, applied to RateTaxEndDate.
                            string originalValue = Convert.ToString(OriginalData);
                            if (OriginalData is DateTime)
                            {
                                originalValue = ((DateTime)OriginalData).Ticks.ToString();
                                CurrentData = RateTaxEndDate.Ticks.ToString();
                            }
                            AddChangeLog(originalValue, CurrentData, "RateTaxEndDate", string.Empty, dataType, extraInfoString, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
                        }
                    }
                }
                {
                    OriginalData = GetOriginalColumnValue("RateTaxLogicFilter");
                    CurrentData = this.str.RateTaxLogicFilter;
                    dataType = "System.String";
                    extraInfoString = string.Empty;
                    if (OriginalData != null && CurrentData != null)
                    {
                        if (Convert.ToString(OriginalData) != CurrentData)
                        {
                            AddChangeLog(Convert.ToString(OriginalData), CurrentData, "RateTaxLogicFilter", string.Empty, dataType, extraInfoString, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
                        }
                    }
                }
            }
        }
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            // Adds a DataChangeLogger keyed by IdRateTax under the data set name RateTax. Callers
            // here pass empty display, enum and lookup values and false for hidden changes.
            changeLogsList.Add(new DataChangeLogger { Id = IdRateTax, DataSetname = "RateTax", FieldName = columnName, OldValue = orginalValue, NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange });
        }
        /// <summary>
        /// Returns early when performance logging is disabled and swallows any exception, so
        /// logging cannot fail the save. The query text goes through IfNullOrEmpty with an empty
        /// fallback.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled)
                {
                    return;
                }
                queryStr = queryStr.IfNullOrEmpty(string.Empty);
                DataLog.ProcessLog(new DatabasePerformanceLogger("RateTax", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
            }
        }
        /// <summary>
        /// Builds a record holding only the key. AcceptChanges makes it look like an existing
        /// unchanged row, so MarkAsDeleted makes the save a delete by key. In the Save above a
        /// deleted record queues no copies, so the delete is issued only on this group's
        /// connection.
        /// </summary>
        public static void Delete(System.Int64 idRateTax)
        {
            RateTax entity = new RateTax();
            entity.IdRateTax = idRateTax;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }
        /// <summary>
        /// Same steps, using the Save overload that takes an access type instead of the
        /// parameterless override above.
        /// </summary>
        public static void Delete(System.Int64 idRateTax, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
        {
            RateTax entity = new RateTax();
            entity.IdRateTax = idRateTax;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }
    }
}
