/*
 * Saves warehouse bin type rows through EntitySpaces and copies each insert or update into the
 * extra database groups that SessionData.IfCommonSavetoOtherGroupNumbers returns. Save builds
 * those copies before writing this row. It then records per-column change logs and a timing entry,
 * and saves each copy with lookForOtherTablesToSave turned off so the copies do not fan out again.
 * The collection's Save also calls LogChanges and SetSearchText, and it shares
 * LogDatabasePerformance with the entity. The static Delete methods build a key-only row and save
 * it as deleted.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	/// <summary>
	/// On top of the generated esWarehouseBinType base, the class adds saving across groups, change
	/// logging and delete by key; its lookForOtherTablesToSave field starts as true and is cleared
	/// only on the copies built inside Save.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[XmlType("WarehouseBinType")]
	public class WarehouseBinType : esWarehouseBinType
	{
		//Variable to check if it should look for other tables to save
		internal bool lookForOtherTablesToSave = true;
		public WarehouseBinType()
		{
		}

		/// <summary>
		/// Debug re-exposes the base entity view with RootHidden, so the debugger lists its entries
		/// in place of a Debug node.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override EntitySpaces.Core.esEntityDebuggerView[] Debug { get { return base.Debug; } }

      /// <summary>
      /// Creates a new instance of WarehouseBinType. If you override this method, it will change all query operations WarehouseBinType.
      /// </summary>
		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			// Instances made through this factory are WarehouseBinType, so they carry the Save,
			// logging and cloning behaviour of this class.
			return new WarehouseBinType();
		}

        /// <summary>
        /// Creates a new WarehouseBinType with the column values of this one, except the primary key.
        /// </summary>
        public override T Clone<T>()
        {
            // Only the primary key column is skipped, so the copy keeps its client, warehouse and
            // user ids.
            T newWarehouseBinType = new T();

            // The copy is driven by GetCurrentListOfColumns, so every column present on this row
            // is carried over, not only the fixed list in GetColumnType; the key name is compared
            // ignoring case.
            foreach (string fieldname in this.GetCurrentListOfColumns())
            {
                // IdClient and IdWarehouse are copied; only the primary key is left out.
                if (!string.Equals(fieldname, WarehouseBinTypeMetadata.ColumnNames.IdWarehouseBinType, StringComparison.OrdinalIgnoreCase))
                {
                    object value = this.GetColumn(fieldname);
                    newWarehouseBinType.SetColumn(fieldname, value);
                }
            }

            return newWarehouseBinType;

        }

        /// <summary>
        /// Copies column values other than the primary key onto an existing entity, leaving its
        /// primary key as it is; used to refresh a copy already loaded in another group.
        /// </summary>
        public void Clone(EntitySpaces.Core.esEntity entity)
        {

            // This walks the columns the same way as Clone<T>, but onto an entity that already has
            // its own key and row state, so a row loaded from another group keeps its id and only
            // its other columns change.
            foreach (string fieldname in this.GetCurrentListOfColumns())
            {
                if (!string.Equals(fieldname, WarehouseBinTypeMetadata.ColumnNames.IdWarehouseBinType, StringComparison.OrdinalIgnoreCase))
                {
                    object value = this.GetColumn(fieldname);
                    entity.SetColumn(fieldname, value);
                }
            }
        }

        public override void Save()
        {
            // The connection is chosen from SQL1, forceDatabaseGroup and the table and operation
            // names, so it must be set before anything below reaches the database; each copy's own
            // Save repeats this step for its forced group.
            base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "WarehouseBinType", "Save");

            // The state is captured before base.Save because the copies are saved afterwards, and
            // for an insert they need the id that only exists once this row is written.
            bool insertRecord = (RowState == esDataRowState.Added);
            List<WarehouseBinType> otherClients = new List<WarehouseBinType>();
            #region Looking for other tables to save
            // Only Modified and Added rows produce copies; a Deleted or Unchanged row reaches the
            // logging path below with an empty otherClients list, so a delete is written to this
            // group only.
            if (this.lookForOtherTablesToSave)
            {
                //Change other client object and save
                List<int> otherSavingToGroups = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("WarehouseBinType", forceDatabaseGroup);
                // When the returned list is empty, no copies are made and only this row is saved.
                foreach (int groupNumber in otherSavingToGroups)
                {
                    // For an update, ForceDataBaseGroup is called first so that LoadByPrimaryKey
                    // reads the row from that group, and an existing copy keeps its own key and
                    // state.
                    if (this.RowState == esDataRowState.Modified)
                    {
                        WarehouseBinType newObject = new WarehouseBinType();
                        newObject.ForceDataBaseGroup(groupNumber);
                        // When the row is missing in a nonzero group, it is inserted there under
                        // the same id; auto increment is turned off so the given id is written.
                        // Group 0 is skipped.
                        if (!newObject.LoadByPrimaryKey(this.IdWarehouseBinType))
                        {
                            if (groupNumber == 0) continue;
                            newObject = this.Clone<WarehouseBinType>();
                            newObject.IdWarehouseBinType = this.IdWarehouseBinType;
                            newObject.Meta.Columns.FindByColumnName("IdWarehouseBinType").IsAutoIncrement = false;
                            newObject.ForceDataBaseGroup(groupNumber);
                			// Marking the clone Added makes the copy's save an insert, even though
                			// its values come from an update.
                			newObject.RowState = esDataRowState.Added;
                        }
                        // The copy is then filled with the current values other than the
                        // primary key.
                        newObject.lookForOtherTablesToSave = false;
                        this.Clone(newObject);
                        otherClients.Add(newObject);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // For an insert, the clone has no id yet because Clone<T> skips the
                        // primary key; the final loop fills it in once base.Save has produced it.
                        WarehouseBinType newObject = this.Clone<WarehouseBinType>();
                        newObject.ForceDataBaseGroup(groupNumber);
                        newObject.lookForOtherTablesToSave = false;
                        otherClients.Add(newObject);
                    }
                }
            }
            #endregion
            else
            {
                //Allow it to Save
                base.Save();
                // This branch is taken when lookForOtherTablesToSave is false, as on the copies
                // built above: they go straight to base.Save with no change log, search text or
                // timing entry and no further copies, which keeps the fan-out to one level.
                return;
            }
            #region TryCatch Save
            // Timing starts before change logging, so the performance entry covers logging, the
            // search text step and the database write.
            DateTime startQuery = DateTime.UtcNow;
            List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
             // Change logs are gathered before base.Save while the row is still Modified;
             // LogChanges records nothing for a row in any other state.
             this.LogChanges(changeLogsList);
            this.SetSearchText();
            base.Save();
            // Logs are processed only after the write returns; if base.Save throws, nothing is
            // logged and no copy is saved.
            if (changeLogsList.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(changeLogsList);
            }

            DateTime endQuery = DateTime.UtcNow;
            // The row count is fixed at 1, and the SQL text is the last query recorded on this
            // entity's Query.
            LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);

            #endregion

            // Copies are saved one after another after this row, so if one group fails, this row
            // and any earlier copies are already written.
            foreach (WarehouseBinType newObject in otherClients)
            {
                if (insertRecord)
                {
                    // Worked example: if the database gives this new row id 57, each Added copy is
                    // set to 57 with auto increment off, so every group stores the row under the
                    // same key.
                    newObject.IdWarehouseBinType = this.IdWarehouseBinType;
                    newObject.Meta.Columns.FindByColumnName("IdWarehouseBinType").IsAutoIncrement = false;
                }
                newObject.Save();

            }
        }
		internal void SetSearchText()
        {
            if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
                return;

            string searchText = string.Empty;

        }

        /// <summary>
        /// Maps a column name to the .NET type name that LogChanges passes as dataType; the match
        /// is exact and case-sensitive, and any name not listed gives an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case "IdWarehouseBinType": return "System.Int64";
                case "IdClient": return "System.Int64";
                case "WarehouseBinTypeMaxWeight": return "System.Decimal";
                case "WarehouseBinTypeMaxVolume": return "System.Decimal";
                case "WarehouseBinTypeMaxQty": return "System.Decimal";
                case "WarehouseBinTypeLength": return "System.Decimal";
                case "WarehouseBinTypeWidth": return "System.Decimal";
                case "WarehouseBinTypeHeight": return "System.Decimal";
                case "WarehouseBinTypeName": return "System.String";
                case "IdWarehouse": return "System.Int64";
                case "WarehouseBinTypeStatus": return "System.Int32";
                case "WarehouseBinTypeCreatedDate": return "System.DateTime";
                case "WarehouseBinTypeCreatedByIdUser": return "System.Int64";
                default: return "";
            }
        }
		internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
        {
            // Only updates are logged, so inserts and deletes add nothing to changeLogsList. Each
            // non-key column is compared as text, the original value through Convert.ToString
            // against the str accessor's current text, and an entry is added only when they
            // differ. A column whose original or current value is null is skipped, so a change to
            // or from null is not recorded.
            if (this.RowState == esDataRowState.Modified)
            {
                Object orginalDataValues = null;
                string currentDataValueString = null;
                string dataType = String.Empty;
                string dataTypeExtraInfo = String.Empty;
                // IdWarehouseBinType is not compared; the primary key is carried on every entry as
                // its Id instead.
                orginalDataValues = this.GetOriginalColumnValue(WarehouseBinTypeMetadata.ColumnNames.IdClient);
                currentDataValueString = this.str.IdClient;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalDataValues != null && currentDataValueString != null)
                {
                    if (Convert.ToString(orginalDataValues) != currentDataValueString)
                        this.AddChangeLog(Convert.ToString(orginalDataValues), currentDataValueString, WarehouseBinTypeMetadata.ColumnNames.IdClient, "", dataType, dataTypeExtraInfo, "", "","","",changeLogsList,false);

                }
                orginalDataValues = this.GetOriginalColumnValue(WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeMaxWeight);
                currentDataValueString = this.str.WarehouseBinTypeMaxWeight;
                dataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;
                if (orginalDataValues != null && currentDataValueString != null)
                {
                    if (Convert.ToString(orginalDataValues) != currentDataValueString)
                        this.AddChangeLog(Convert.ToString(orginalDataValues), currentDataValueString, WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeMaxWeight, "", dataType, dataTypeExtraInfo, "", "","","",changeLogsList,false);

                }
                orginalDataValues = this.GetOriginalColumnValue(WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeMaxVolume);
                currentDataValueString = this.str.WarehouseBinTypeMaxVolume;
                dataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;
                if (orginalDataValues != null && currentDataValueString != null)
                {
                    if (Convert.ToString(orginalDataValues) != currentDataValueString)
                        this.AddChangeLog(Convert.ToString(orginalDataValues), currentDataValueString, WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeMaxVolume, "", dataType, dataTypeExtraInfo, "", "","","",changeLogsList,false);

                }
                orginalDataValues = this.GetOriginalColumnValue(WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeMaxQty);
                currentDataValueString = this.str.WarehouseBinTypeMaxQty;
                dataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;
                if (orginalDataValues != null && currentDataValueString != null)
                {
                    if (Convert.ToString(orginalDataValues) != currentDataValueString)
                        this.AddChangeLog(Convert.ToString(orginalDataValues), currentDataValueString, WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeMaxQty, "", dataType, dataTypeExtraInfo, "", "","","",changeLogsList,false);

                }
                orginalDataValues = this.GetOriginalColumnValue(WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeLength);
                currentDataValueString = this.str.WarehouseBinTypeLength;
                dataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;
                if (orginalDataValues != null && currentDataValueString != null)
                {
                    if (Convert.ToString(orginalDataValues) != currentDataValueString)
                        this.AddChangeLog(Convert.ToString(orginalDataValues), currentDataValueString, WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeLength, "", dataType, dataTypeExtraInfo, "", "","","",changeLogsList,false);

                }
                orginalDataValues = this.GetOriginalColumnValue(WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeWidth);
                currentDataValueString = this.str.WarehouseBinTypeWidth;
                dataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;
                if (orginalDataValues != null && currentDataValueString != null)
                {
                    if (Convert.ToString(orginalDataValues) != currentDataValueString)
                        this.AddChangeLog(Convert.ToString(orginalDataValues), currentDataValueString, WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeWidth, "", dataType, dataTypeExtraInfo, "", "","","",changeLogsList,false);

                }
                orginalDataValues = this.GetOriginalColumnValue(WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeHeight);
                currentDataValueString = this.str.WarehouseBinTypeHeight;
                dataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;
                if (orginalDataValues != null && currentDataValueString != null)
                {
                    if (Convert.ToString(orginalDataValues) != currentDataValueString)
                        this.AddChangeLog(Convert.ToString(orginalDataValues), currentDataValueString, WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeHeight, "", dataType, dataTypeExtraInfo, "", "","","",changeLogsList,false);

                }
                orginalDataValues = this.GetOriginalColumnValue(WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeName);
                currentDataValueString = this.str.WarehouseBinTypeName;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalDataValues != null && currentDataValueString != null)
                {
                    if (Convert.ToString(orginalDataValues) != currentDataValueString)
                        this.AddChangeLog(Convert.ToString(orginalDataValues), currentDataValueString, WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeName, "", dataType, dataTypeExtraInfo, "", "","","",changeLogsList,false);

                }
                orginalDataValues = this.GetOriginalColumnValue(WarehouseBinTypeMetadata.ColumnNames.IdWarehouse);
                currentDataValueString = this.str.IdWarehouse;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalDataValues != null && currentDataValueString != null)
                {
                    if (Convert.ToString(orginalDataValues) != currentDataValueString)
                        this.AddChangeLog(Convert.ToString(orginalDataValues), currentDataValueString, WarehouseBinTypeMetadata.ColumnNames.IdWarehouse, "", dataType, dataTypeExtraInfo, "", "","","",changeLogsList,false);

                }
                orginalDataValues = this.GetOriginalColumnValue(WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeStatus);
                currentDataValueString = this.str.WarehouseBinTypeStatus;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (orginalDataValues != null && currentDataValueString != null)
                {
                    if (Convert.ToString(orginalDataValues) != currentDataValueString)
                        this.AddChangeLog(Convert.ToString(orginalDataValues), currentDataValueString, WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeStatus, "", dataType, dataTypeExtraInfo, "", "","","",changeLogsList,false);

                }
                orginalDataValues = this.GetOriginalColumnValue(WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeCreatedDate);
                currentDataValueString = this.str.WarehouseBinTypeCreatedDate;
                dataType = "System.DateTime";
                dataTypeExtraInfo = string.Empty;
                if (orginalDataValues != null && currentDataValueString != null)
                {
                    if (Convert.ToString(orginalDataValues) != currentDataValueString)
                    {
                        string orginalDataValueString = Convert.ToString(orginalDataValues);
                        // The text comparison above decides whether a change is logged. Only after
                        // that, when the original is a DateTime, are both values replaced by tick
                        // counts, with the current one taken from the typed property rather than
                        // the str accessor; one second is 10,000,000 ticks.
                        if (orginalDataValues is DateTime)
                        {
                            DateTime orginalDateTime = (DateTime)orginalDataValues;
                            orginalDataValueString = orginalDateTime.Ticks.ToString();
                            currentDataValueString = this.WarehouseBinTypeCreatedDate.Ticks.ToString();
                        }
                        this.AddChangeLog(orginalDataValueString, currentDataValueString, WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeCreatedDate, "", dataType, dataTypeExtraInfo, "", "","","",changeLogsList,false);
                    }

                }
                orginalDataValues = this.GetOriginalColumnValue(WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeCreatedByIdUser);
                currentDataValueString = this.str.WarehouseBinTypeCreatedByIdUser;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalDataValues != null && currentDataValueString != null)
                {
                    if (Convert.ToString(orginalDataValues) != currentDataValueString)
                        this.AddChangeLog(Convert.ToString(orginalDataValues), currentDataValueString, WarehouseBinTypeMetadata.ColumnNames.WarehouseBinTypeCreatedByIdUser, "", dataType, dataTypeExtraInfo, "", "","","",changeLogsList,false);

                }
            }
        }

        /// <summary>
        /// Adds a DataChangeLogger to list so changes to the database can be logged as they occur.
        /// </summary>
        /// <param name="orginalValue"></param>
        /// <param name="currentValue"></param>
        /// <param name="columnName"></param>
		/// <param name="dataType"></param>
		/// <param name="dataTypeExtraInfo"></param>
		/// <param name="enumName"></param>
		/// <param name="lookupRefFormula"></param>
		/// <param name="lookupForeignKeyFormula"></param>
		/// <param name="extraInfo"></param>
		/// <param name="changeLogsList">List which all the logs get added to for single processing later.</param>
		/// <param name="hiddenDataChange">Determines if this was a data change that is hidden from the user</param>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            // Entries are only queued here; they are written when the caller passes changeLogsList
            // to DataLog.ProcessLog after the save.
            changeLogsList.Add(new DataAccess.DataChangeLogger() { Id = IdWarehouseBinType, DataSetname = "WarehouseBinType", FieldName = columnName, OldValue = orginalValue, NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange });
        }

		#region DatabaseProformance Logging  

		/// <summary>
		/// Adds a DatabasePerformanceLogger to list so all query and process times can be logged for later.
		/// </summary>
		/// <param name="startQuery"></param>
		/// <param name="endQuery"></param>
		/// <param name="queryType"></param>
		/// <param name="rowCount"></param>
		/// <param name="queryStr"></param>
		internal static void LogDatabasePerformance(System.DateTime startQuery, System.DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
		{
			// Nothing is built when performance logging is off, and any exception from the check
			// or from ProcessLog is swallowed, so logging never reaches the caller's save.
			try
			{
				if (DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
				{
					queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);
					DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("WarehouseBinType", startQuery, endQuery, queryStr, rowCount, queryType));
				}
			}
			catch {}
		}
		#endregion
		#region Delete


		/// <summary>
		/// Deletes a WarehouseBinType object. 
		/// </summary>
        /// <param name="idWarehouseBinType">
        /// Primary Key used to find the appropriate row to delete. Datatype for this primary key parameter is int64.
        /// </param> 
		public static void Delete(Int64 idWarehouseBinType)
		{
			// The row is built with only its key, and AcceptChanges marks it as an existing
			// unchanged row, so MarkAsDeleted can turn it into a delete by key without loading it
			// first.
			WarehouseBinType obj = new WarehouseBinType();
			obj.IdWarehouseBinType = idWarehouseBinType;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			// This runs the Save override above, which builds no copies and logs no column changes
			// for a Deleted row.
			obj.Save();
		}

        /// <summary>
        /// Deletes a WarehouseBinType object. 
        /// </summary>
        /// <param name="idWarehouseBinType">
        /// Primary Key used to find the appropriate row to delete. Datatype for this primary key parameter is Int64.
		/// </param> 
        /// <param name="sqlAccessType">
        /// An enum value specifying whether to delete the object using a stored procedure or through direct SQL. The choices are
        /// esSqlAccessType.StoredProcedure or esSqlAccessType.DynamicSQL.
        /// </param>
		public static void Delete(Int64 idWarehouseBinType, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			WarehouseBinType obj = new WarehouseBinType();
			obj.IdWarehouseBinType = idWarehouseBinType;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			// Unlike the overload above, this passes the access type to Save(sqlAccessType), which
			// this class does not override.
			obj.Save(sqlAccessType);
		}
		#endregion
	}
}
