/*
 * Wraps one row of the ConsignmentStatusAkaList table as an EntitySpaces entity and adds saving
 * that can copy the row into other database groups. Save picks the connection from SessionData and
 * builds a copy for each extra group SessionData lists. It then writes this row with change and
 * timing logs, and saves each copy with its fan-out turned off so the copy goes straight to the
 * base save. LogChanges and AddChangeLog collect per-column change records, which this Save and
 * the collection's Save hand to DataLog. The static Delete methods remove a row by key without
 * loading it first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ConsignmentStatusAkaList' table
	/// </summary>

	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("ConsignmentStatusAkaList")]
	public class ConsignmentStatusAkaList : esConsignmentStatusAkaList
	{
         /// <summary>
         /// Defaults to true. Copies built inside Save set it to false, so their own Save skips the
         /// group fan-out, change logging and timing and just calls base.Save; without that, each
         /// copy would look up the groups again and copy itself further.
         /// </summary>
         internal bool lookForOtherTablesToSave = true;

		public ConsignmentStatusAkaList()
		{

		}
		
        /// <summary>
        /// RootHidden makes the debugger show the array's items in place of the property node; the
        /// class's DebuggerDisplay reads this same property.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get{ return base.Debug; }
		}
		
		/// <summary>
		/// Creates an instance of the object (used by EntitySpaces).
		/// </summary>
		/// <returns>A <see cref="esEntity"/> object.</returns>
		public override esEntity CreateInstance()
		{
			// Returns a new empty entity of this concrete type, so rows EntitySpaces creates carry
			// the Save override and logging below.
			return new ConsignmentStatusAkaList();
		}
		
		/// <summary>
		/// Used by EntitySpaces internally. Creates an instance of T and copies
		/// the non-id columns into it. 
		/// </summary>
		/// <returns>An instance of T.</returns>
		public override T Clone<T>()
		{
			// Needs T to have a public parameterless constructor; the new object starts with no
			// columns set.
			T cloned = Activator.CreateInstance<T>();

			foreach(string colName in base.GetCurrentListOfColumns())
			{
				// Any column whose lower-cased name starts with "id" is skipped: the key, and also
				// IdClient ("idclient"), so the clone carries neither. ToLower uses the current
				// culture.
				if(!colName.ToLower().StartsWith("id"))
				{
					object colValue = this.GetColumn(colName);
					((esEntity)cloned).SetColumn(colName, colValue);
				}
			}
			return cloned;
		}

		/// <summary>
		/// Same column copy as Clone&lt;T&gt; but into an existing entity, overwriting its non-id
		/// columns; Save uses it to bring a row loaded from another group up to this row's values.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach(string colName in base.GetCurrentListOfColumns())
			{
				if(!colName.ToLower().StartsWith("id"))
				{
					object colValue = this.GetColumn(colName);
					entity.SetColumn(colName, colValue);
				}
			}
		}
		
		/// <summary>
		/// This method saves the data to the database as well as other tables if set
		/// </summary>
		public override void Save()
		{
			// Chooses the connection for this row's group before anything else, so base.Save below
			// writes to that group; copies run this line too, with their own forced group.
			base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentStatusAkaList", "Save");
            // Taken before any save, because the copies loop runs after base.Save and uses it to
            // decide whether the copies need the key the insert just produced.
            bool originalIsAddData = RowState == esDataRowState.Added;
			List<ConsignmentStatusAkaList> saveToOtherTables = new List<ConsignmentStatusAkaList>();
			
			// Copies come in with this flag false and go to the else branch: a plain base.Save
			// with no copies, change log or timing.
			if (lookForOtherTablesToSave)
            {
                // An empty list means no copies are built, and the row is still saved and logged
                // below.
                List<int> saveToDatabaseGroupNumbers = SessionData.IfCommonSavetoOtherGroupNumbers("ConsignmentStatusAkaList", forceDatabaseGroup);
				foreach (int dbGroup in saveToDatabaseGroupNumbers)
				{
                    // Only Modified and Added rows get copies; a Deleted row, as built by Delete,
                    // passes through the loop untouched and is removed only from its own group.
                    if (RowState == esDataRowState.Modified)
                    {
                        ConsignmentStatusAkaList updateOverTable = new ConsignmentStatusAkaList();
                        updateOverTable.ForceDataBaseGroup(dbGroup);
                        // Group 0 is never given an inserted copy here; a failed load there is
                        // skipped and nothing is saved to that group.
                        if (!updateOverTable.LoadByPrimaryKey(this.IdConsignmentStatusAkaList))
                        {
                            if (dbGroup == 0)
                            {
                                continue;
                            }
                            // For a group other than 0 whose row is missing, a fresh insert is
                            // built instead: the clone leaves the id unset, so the key is set by
                            // hand and auto-increment is turned off so that same key is written
                            // there.
                            updateOverTable = this.Clone<ConsignmentStatusAkaList>();
                            updateOverTable.IdConsignmentStatusAkaList = this.IdConsignmentStatusAkaList;
                            updateOverTable.Meta.Columns.FindByColumnName("IdConsignmentStatusAkaList").IsAutoIncrement = false;
                            updateOverTable.ForceDataBaseGroup(dbGroup);
                            updateOverTable.RowState = esDataRowState.Added;
                        }
                        // Whether loaded or newly built, the copy then takes every non-id column
                        // from this row, so a loaded row ends up with this row's current values.
                        updateOverTable.lookForOtherTablesToSave = false;
                        this.Clone(updateOverTable);
                        saveToOtherTables.Add(updateOverTable);
                    }
                    else if (RowState == esDataRowState.Added)
                    {
                        // The copy's key is not known yet for an insert; it is filled in after
                        // base.Save below.
                        ConsignmentStatusAkaList saveOverTable = this.Clone<ConsignmentStatusAkaList>();
						
                        saveOverTable.ForceDataBaseGroup(dbGroup);
						saveOverTable.lookForOtherTablesToSave = false;
						saveToOtherTables.Add(saveOverTable);
					}
				}
			}
			else
			{
				base.Save();
				return;
			}

            // log database performance
            DateTime startQuery = DateTime.UtcNow;
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            
                // Runs before base.Save because LogChanges relies on RowState being Modified and
                // on the original column values, which the save may reset.
                LogChanges(changeLogsList);

            SetSearchText();

			base.Save();

            // Change records go to DataLog only after base.Save returns; if the save throws,
            // nothing is logged and no copies are saved.
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }

            // The measured span starts before LogChanges, so it covers change collection, the save
            // and DataLog.ProcessLog, not only the database call; the row count is always 1.
            DateTime endQuery = DateTime.UtcNow;
            LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

			// Copies are saved one at a time and only after this row; an exception from one stops
			// the rest while this row stays saved.
			foreach (ConsignmentStatusAkaList saveOverTable in saveToOtherTables)
			{
                if (originalIsAddData)
                {
                    // For an insert, the key produced by the main save goes onto each copy with
                    // auto-increment off, so every group holds the row under the same key.
                    saveOverTable.IdConsignmentStatusAkaList = this.IdConsignmentStatusAkaList;
                    saveOverTable.Meta.Columns.FindByColumnName("IdConsignmentStatusAkaList").IsAutoIncrement = false;
                }
                // The copy sets its connection from its forced group, then, with
                // lookForOtherTablesToSave false, goes straight to base.Save.
                saveOverTable.Save();
			}
		}

        internal void SetSearchText()
        {
            if (RowState != esDataRowState.Added && RowState != esDataRowState.Modified)
            {
                return;
            }
            string searchTextvalue = string.Empty;
        }

        /// <summary>
        /// Maps each column name from the metadata to the name of its CLR type; any other name,
        /// including null, gives an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case ConsignmentStatusAkaListMetadata.ColumnNames.IdConsignmentStatusAkaList: return "System.Int64";
                case ConsignmentStatusAkaListMetadata.ColumnNames.ConsignmentStatus: return "System.String";
                case ConsignmentStatusAkaListMetadata.ColumnNames.ConsignmentStatusAka: return "System.String";
                case ConsignmentStatusAkaListMetadata.ColumnNames.IdClient: return "System.Int64";
                case ConsignmentStatusAkaListMetadata.ColumnNames.ConsignmentStatusOnConPage: return "System.String";
                case ConsignmentStatusAkaListMetadata.ColumnNames.ConsignmentStatusHide3rdParties: return "System.Boolean";
                case ConsignmentStatusAkaListMetadata.ColumnNames.ConsignmentStatusAllowBulkActStaff: return "System.Boolean";
                case ConsignmentStatusAkaListMetadata.ColumnNames.ConsignmentStatusAllowBulkActCustomer: return "System.Boolean";
                case ConsignmentStatusAkaListMetadata.ColumnNames.ConsignmentStatusAllowBulkActAgent: return "System.Boolean";
                default: return "";
            }
        }

        /// <summary>
        /// Adds records only when the row is Modified. Each of the eight non-key columns is
        /// compared as text: the stored original through Convert.ToString against the str
        /// accessor's string. Both must be non-null, so changes from or to null add nothing.
        /// Example: ConsignmentStatus going from "Open" to "Closed" adds one record with old
        /// "Open", new "Closed" and type System.String.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (RowState != esDataRowState.Modified)
            {
                return;
            }


            object colOriginalValue = null;
            string colCurrentValue = null;
            string dataType = string.Empty;
            string enumName = string.Empty;

            // The column name given as text here must match the metadata name passed as columnName
            // below, or the original value read will not belong to the logged column.
            colOriginalValue = this.GetOriginalColumnValue("ConsignmentStatus");
            colCurrentValue = this.str.ConsignmentStatus;
            dataType = "System.String";
            enumName = string.Empty;

            if (colOriginalValue != null && colCurrentValue != null && Convert.ToString(colOriginalValue) != colCurrentValue)
            {
                string orginalValue = Convert.ToString(colOriginalValue);
                bool hiddenDataChange = false;
                string lookupEnumName = "";
                string lookupRefFormula = "";
                string lookupForeignKeyFormula = "";
                string extraInfo = "";
                string currentValue = colCurrentValue;
                string columnName = ConsignmentStatusAkaListMetadata.ColumnNames.ConsignmentStatus;
                string overrideColumnName = "";
                AddChangeLog(orginalValue, currentValue,  columnName, overrideColumnName, dataType, enumName, lookupEnumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
            }

            colOriginalValue = this.GetOriginalColumnValue("ConsignmentStatusAka");
            colCurrentValue = this.str.ConsignmentStatusAka;
            dataType = "System.String";
            enumName = string.Empty;

            if (colOriginalValue != null && colCurrentValue != null && Convert.ToString(colOriginalValue) != colCurrentValue)
            {
                string orginalValue = Convert.ToString(colOriginalValue);
                bool hiddenDataChange = false;
                string lookupEnumName = "";
                string lookupRefFormula = "";
                string lookupForeignKeyFormula = "";
                string extraInfo = "";
                string currentValue = colCurrentValue;
                string columnName = ConsignmentStatusAkaListMetadata.ColumnNames.ConsignmentStatusAka;
                string overrideColumnName = "";
                AddChangeLog(orginalValue, currentValue,  columnName, overrideColumnName, dataType, enumName, lookupEnumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
            }

            // IdClient is compared and logged like the text and flag columns; only the key column
            // is left out of change logging.
            colOriginalValue = this.GetOriginalColumnValue("IdClient");
            colCurrentValue = this.str.IdClient;
            dataType = "System.Int64";
            enumName = string.Empty;

            if (colOriginalValue != null && colCurrentValue != null && Convert.ToString(colOriginalValue) != colCurrentValue)
            {
                string orginalValue = Convert.ToString(colOriginalValue);
                bool hiddenDataChange = false;
                string lookupEnumName = "";
                string lookupRefFormula = "";
                string lookupForeignKeyFormula = "";
                string extraInfo = "";
                string currentValue = colCurrentValue;
                string columnName = ConsignmentStatusAkaListMetadata.ColumnNames.IdClient;
                string overrideColumnName = "";
                AddChangeLog(orginalValue, currentValue,  columnName, overrideColumnName, dataType, enumName, lookupEnumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
            }

            colOriginalValue = this.GetOriginalColumnValue("ConsignmentStatusOnConPage");
            colCurrentValue = this.str.ConsignmentStatusOnConPage;
            dataType = "System.String";
            enumName = string.Empty;

            if (colOriginalValue != null && colCurrentValue != null && Convert.ToString(colOriginalValue) != colCurrentValue)
            {
                string orginalValue = Convert.ToString(colOriginalValue);
                bool hiddenDataChange = false;
                string lookupEnumName = "";
                string lookupRefFormula = "";
                string lookupForeignKeyFormula = "";
                string extraInfo = "";
                string currentValue = colCurrentValue;
                string columnName = ConsignmentStatusAkaListMetadata.ColumnNames.ConsignmentStatusOnConPage;
                string overrideColumnName = "";
                AddChangeLog(orginalValue, currentValue,  columnName, overrideColumnName, dataType, enumName, lookupEnumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
            }

            colOriginalValue = this.GetOriginalColumnValue("ConsignmentStatusHide3rdParties");
            colCurrentValue = this.str.ConsignmentStatusHide3rdParties;
            dataType = "System.Boolean";
            enumName = string.Empty;

            if (colOriginalValue != null && colCurrentValue != null && Convert.ToString(colOriginalValue) != colCurrentValue)
            {
                string orginalValue = Convert.ToString(colOriginalValue);
                bool hiddenDataChange = false;
                string lookupEnumName = "";
                string lookupRefFormula = "";
                string lookupForeignKeyFormula = "";
                string extraInfo = "";
                string currentValue = colCurrentValue;
                string columnName = ConsignmentStatusAkaListMetadata.ColumnNames.ConsignmentStatusHide3rdParties;
                string overrideColumnName = "";
                AddChangeLog(orginalValue, currentValue,  columnName, overrideColumnName, dataType, enumName, lookupEnumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
            }

            colOriginalValue = this.GetOriginalColumnValue("ConsignmentStatusAllowBulkActStaff");
            colCurrentValue = this.str.ConsignmentStatusAllowBulkActStaff;
            dataType = "System.Boolean";
            enumName = string.Empty;

            if (colOriginalValue != null && colCurrentValue != null && Convert.ToString(colOriginalValue) != colCurrentValue)
            {
                string orginalValue = Convert.ToString(colOriginalValue);
                bool hiddenDataChange = false;
                string lookupEnumName = "";
                string lookupRefFormula = "";
                string lookupForeignKeyFormula = "";
                string extraInfo = "";
                string currentValue = colCurrentValue;
                string columnName = ConsignmentStatusAkaListMetadata.ColumnNames.ConsignmentStatusAllowBulkActStaff;
                string overrideColumnName = "";
                AddChangeLog(orginalValue, currentValue,  columnName, overrideColumnName, dataType, enumName, lookupEnumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
            }

            colOriginalValue = this.GetOriginalColumnValue("ConsignmentStatusAllowBulkActCustomer");
            colCurrentValue = this.str.ConsignmentStatusAllowBulkActCustomer;
            dataType = "System.Boolean";
            enumName = string.Empty;

            if (colOriginalValue != null && colCurrentValue != null && Convert.ToString(colOriginalValue) != colCurrentValue)
            {
                string orginalValue = Convert.ToString(colOriginalValue);
                bool hiddenDataChange = false;
                string lookupEnumName = "";
                string lookupRefFormula = "";
                string lookupForeignKeyFormula = "";
                string extraInfo = "";
                string currentValue = colCurrentValue;
                string columnName = ConsignmentStatusAkaListMetadata.ColumnNames.ConsignmentStatusAllowBulkActCustomer;
                string overrideColumnName = "";
                AddChangeLog(orginalValue, currentValue,  columnName, overrideColumnName, dataType, enumName, lookupEnumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
            }

            colOriginalValue = this.GetOriginalColumnValue("ConsignmentStatusAllowBulkActAgent");
            colCurrentValue = this.str.ConsignmentStatusAllowBulkActAgent;
            dataType = "System.Boolean";
            enumName = string.Empty;

            if (colOriginalValue != null && colCurrentValue != null && Convert.ToString(colOriginalValue) != colCurrentValue)
            {
                string orginalValue = Convert.ToString(colOriginalValue);
                bool hiddenDataChange = false;
                string lookupEnumName = "";
                string lookupRefFormula = "";
                string lookupForeignKeyFormula = "";
                string extraInfo = "";
                string currentValue = colCurrentValue;
                string columnName = ConsignmentStatusAkaListMetadata.ColumnNames.ConsignmentStatusAllowBulkActAgent;
                string overrideColumnName = "";
                AddChangeLog(orginalValue, currentValue,  columnName, overrideColumnName, dataType, enumName, lookupEnumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
            }
        }


        /// <summary>
        /// Builds one DataChangeLogger keyed by this row's id and appends it to the caller's list;
        /// nothing is written until the caller passes the list to DataLog.ProcessLog.
        /// overrideColumnName becomes DisplayFieldName.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataChangeLogger()
            {
                Id = this.IdConsignmentStatusAkaList,
                DataSetname = "ConsignmentStatusAkaList",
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
        /// Static so the collection's batch save can log through it too. Returns at once when
        /// performance logging is off; otherwise the query text passes through IfNullOrEmpty with
        /// an empty default before the record is built. Any exception is swallowed, so a logging
        /// failure never stops the save that called it.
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
                LoggingBase dataChangeLog = new DatabasePerformanceLogger("ConsignmentStatusAkaList", startQuery, endQuery, queryStr, rowCount, queryType);
                DataLog.ProcessLog(dataChangeLog);
            }
            catch { }// logging is not critical and should not halt normal function.
        }

        /// <summary>
        /// Deletes by key without reading the row: AcceptChanges makes the key-only entity count as
        /// an existing row so MarkAsDeleted can mark it. Save then runs the override above, where a
        /// Deleted row gets no copies and LogChanges records nothing, so only the row in this
        /// entity's own group is deleted.
        /// </summary>
        public static void Delete(long idConsignmentStatusAkaList)
        {
		    ConsignmentStatusAkaList entity = new ConsignmentStatusAkaList();
			entity.IdConsignmentStatusAkaList = idConsignmentStatusAkaList;

			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
        }

		/// <summary>
		/// Same key-only delete, but it calls the Save overload that takes an access type, which
		/// this class does not override, so it does not pass through the Save above directly.
		/// </summary>
		public static void Delete(long idConsignmentStatusAkaList, esSqlAccessType sqlAccessType)
        {
		    ConsignmentStatusAkaList entity = new ConsignmentStatusAkaList();
			entity.IdConsignmentStatusAkaList = idConsignmentStatusAkaList;

			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
        }
    }
}
