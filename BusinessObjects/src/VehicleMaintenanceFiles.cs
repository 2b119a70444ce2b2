/*
 * Wraps one row of the VehicleMaintenanceFiles table as an EntitySpaces entity and adds a Save
 * that can mirror the row into other database groups, log changes per column and log query timing.
 * Save first picks a connection for the forced database group. It then queues copies of the row
 * for each extra group that IfCommonSavetoOtherGroupNumbers returns, and saves this row with its
 * change log and timing entry. Only after that does it save the queued copies. The copies carry
 * lookForOtherTablesToSave set to false, so their own Save only writes the row. The static Delete
 * helpers remove a row by key without loading it first.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Diagnostics;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'VehicleMaintenanceFiles' table
	/// </summary>

	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("VehicleMaintenanceFiles")]
	public class VehicleMaintenanceFiles : esVehicleMaintenanceFiles
	{
        /// <summary>
        /// True on every instance built through the constructor. Save sets it to false on the
        /// copies it makes for other database groups, so a copy's Save goes straight to base.Save
        /// without fanning out again and without change or timing logs.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;
        public VehicleMaintenanceFiles()
        {

        }

		/// <summary>
		/// RootHidden makes the debugger show the base class's column view directly under the Data
		/// shown by the class's DebuggerDisplay.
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
		/// Returns this derived type, so anything creating entities through this override gets the
		/// Save, Clone and logging behaviour defined here.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new VehicleMaintenanceFiles();
		}
		
        /// <summary>
        /// Copies every column except the primary key (case-insensitive), so the new instance
        /// keeps its foreign keys and gets a fresh primary key on insert.
        /// </summary>
        public override T Clone<T>()
        {
            // T needs a public parameterless constructor for Activator.CreateInstance. The copy's
            // column values come only from the loop below, so the primary key stays unset until a
            // caller assigns it.
            T newInstance = Activator.CreateInstance<T>();
            List<string> list = GetCurrentListOfColumns();
            foreach (string item in list)
            {
                // Only the primary key is skipped; foreign keys such as IdVehicleMaintenance and
                // IdFileLocation are copied.
                if (!string.Equals(item, VehicleMaintenanceFilesMetadata.ColumnNames.IdVehicleMaintenanceFiles, StringComparison.OrdinalIgnoreCase))
                {
                    object value = GetColumn(item);
                    newInstance.SetColumn(item, value);
                }
            }
            return newInstance;
        }

        /// <summary>
        /// Overwrites the non-primary-key columns of an existing entity with this one's values,
        /// leaving its primary key as it was.
        /// </summary>
        public void Clone(esEntity entity)
        {
            List<string> list = GetCurrentListOfColumns();
            foreach (string item in list)
            {
                if (!string.Equals(item, VehicleMaintenanceFilesMetadata.ColumnNames.IdVehicleMaintenanceFiles, StringComparison.OrdinalIgnoreCase))
                {
                    object value = GetColumn(item);
                    entity.SetColumn(item, value);
                }
            }
        }
		
		public override void Save()
		{
            // The connection name depends on this entity's forced database group, so
            // ForceDataBaseGroup must be called before Save for the row to be written to that
            // group.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "VehicleMaintenanceFiles", "Save");
            // This is read before base.Save so the loop at the end still knows the row was an
            // insert after the save has run. For an insert, the row's key only exists after that
            // save.
            bool isAdded = this.RowState == EntitySpaces.Interfaces.esDataRowState.Added;

            // Copies for other groups are only collected here and saved after this row. That way
            // an inserted row's generated key can be copied onto them first.
            List<VehicleMaintenanceFiles> saveOtherList = new List<VehicleMaintenanceFiles>();

            if (lookForOtherTablesToSave)
            {
                // There is one pass per extra group returned for this table and forced group. With
                // an empty list nothing is queued and Save acts as a single-row save with logging.
                // A row in any other state, such as Deleted, queues nothing, so a delete is
                // written only through this entity's own connection.
                foreach (int dataBaseGroup in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("VehicleMaintenanceFiles", forceDatabaseGroup))
                {
                    if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
                    {
                        VehicleMaintenanceFiles cev = new VehicleMaintenanceFiles();
                        cev.ForceDataBaseGroup(dataBaseGroup);
                        // A Modified row is mirrored by loading the same primary key in the target
                        // group, so the copy becomes an update of the row already stored there.
                        if (!cev.LoadByPrimaryKey(IdVehicleMaintenanceFiles))
                        {
                            // Group 0 gets no insert when the row is missing; it is skipped.
                            if (dataBaseGroup != 0)
                            {
                                // The row is missing in a non-zero group. A clone is given this
                                // row's key and marked Added, with auto-increment turned off on
                                // the key column so the insert keeps that key. Example: row 42
                                // modified here but absent in group 2 is inserted into group 2 as
                                // row 42.
                                cev = Clone<VehicleMaintenanceFiles>();
                                cev.IdVehicleMaintenanceFiles = this.IdVehicleMaintenanceFiles;
                                cev.Meta.Columns.FindByColumnName("IdVehicleMaintenanceFiles").IsAutoIncrement = false;
                                cev.ForceDataBaseGroup(dataBaseGroup);
                                cev.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
                            }
                            else
                            {
                                continue;
                            }
                        }
                        // Whether cev was loaded or freshly cloned, Clone(cev) then writes this
                        // row's current non-key values over it.
                        cev.lookForOtherTablesToSave = false;
                        Clone(cev);
                        saveOtherList.Add(cev);
                    }
                    else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
                    {
                        // An Added row has no key yet, so the clone leaves the key out. The key is
                        // filled in after the main save further down.
                        VehicleMaintenanceFiles cev = Clone<VehicleMaintenanceFiles>();
                        cev.ForceDataBaseGroup(dataBaseGroup);
                        cev.lookForOtherTablesToSave = false;
                        saveOtherList.Add(cev);
                    }
                }
            }
            else
            {
                // Copies made by this method end here with a plain base save: no change log, no
                // search text step and no timing entry.
                base.Save();
                return;
            }
            // Timing starts after the other groups have been queried. The logged duration covers
            // change logging and this row's save, but not those lookups.
            DateTime queryMarker = DateTime.UtcNow;

            List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
            // LogChanges only acts while RowState is Modified, so it has to run before base.Save.
            // An Added row produces no entries.
            this.LogChanges(changeLogsList);
            this.SetSearchText();
            base.Save();
            // The collected entries go to ProcessLog only after the save succeeds and only when
            // there is at least one entry.
            if (changeLogsList.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(changeLogsList);
            }

            DateTime queryMarker2 = DateTime.UtcNow;
            // Logs a single row together with the text of the last query, timed by the two UTC
            // readings taken around the logging and the save.
            LogDatabasePerformance(queryMarker, queryMarker2, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);

            foreach (VehicleMaintenanceFiles cev in saveOtherList)
            {
                // For an insert, base.Save has now filled in this row's key. Copying the key and
                // turning off auto-increment on each copy makes every group store the row under
                // the same key. Example: if the insert here got key 42, each queued copy is
                // inserted as 42.
                if (isAdded)
                {
                    //=== get new id
                    cev.IdVehicleMaintenanceFiles = IdVehicleMaintenanceFiles;
                    cev.Meta.Columns.FindByColumnName("IdVehicleMaintenanceFiles").IsAutoIncrement = false;
                }
                // Each copy has lookForOtherTablesToSave set to false, so this call takes the
                // plain base-save branch and cannot fan out again.
                cev.Save();
            }
        }
		

        internal void SetSearchText()
        {
            if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added || this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
            {
                string result = string.Empty;
            }
        }

        /// <summary>
        /// Maps a column name to its .NET type name; for example, VehicleMaintenanceFileCreatedDate
        /// gives "System.DateTime". The switch matches names exactly and case-sensitively, and any
        /// other name gives an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {

				case VehicleMaintenanceFilesMetadata.ColumnNames.IdVehicleMaintenanceFiles:
					return typeof(System.Int64).ToString();

				case VehicleMaintenanceFilesMetadata.ColumnNames.IdVehicleMaintenance:
					return typeof(System.Int64).ToString();

				case VehicleMaintenanceFilesMetadata.ColumnNames.IdFileLocation:
					return typeof(System.Int64).ToString();

				case VehicleMaintenanceFilesMetadata.ColumnNames.VehicleMaintenanceFileTitle:
					return typeof(System.String).ToString();

				case VehicleMaintenanceFilesMetadata.ColumnNames.VehicleMaintenanceFileNotes:
					return typeof(System.String).ToString();

				case VehicleMaintenanceFilesMetadata.ColumnNames.VehicleMaintenanceFileCreatedDate:
					return typeof(System.DateTime).ToString();

				case VehicleMaintenanceFilesMetadata.ColumnNames.VehicleMaintenanceFileCreatedIdUser:
					return typeof(System.Int64).ToString();

				case VehicleMaintenanceFilesMetadata.ColumnNames.VehicleMaintenanceFileStatus:
					return typeof(System.Int32).ToString();

            }
            return "";
        }

        /// <summary>
        /// For a Modified row, adds one entry per column whose original value and current string
        /// value differ as text. The key column is not checked. A column is skipped when
        /// GetOriginalColumnValue returns null or the current string is null. Example: a title
        /// changed from "Invoice" to "Receipt" gives one entry with OldValue "Invoice" and NewValue
        /// "Receipt".
        /// </summary>
        internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
        {
            if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
            {
                object orginalValue = new Object();
                String currentValue = null;
                String dataType = String.Empty;
                String dataTypeExtraInfo = String.Empty;

				orginalValue = this.GetOriginalColumnValue(VehicleMaintenanceFilesMetadata.ColumnNames.IdVehicleMaintenance);
                currentValue = base.str.IdVehicleMaintenance;
				dataType = "System.Int64";
                dataTypeExtraInfo = String.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
                    string orginalValueStr = Convert.ToString(orginalValue);
                    Boolean hiddenDataChange = false;
					string enumName = "";
                    string lookUpRefFormula = "";
                    string lookUpForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = VehicleMaintenanceFilesMetadata.ColumnNames.IdVehicleMaintenance;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookUpRefFormula, lookUpForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValue = this.GetOriginalColumnValue(VehicleMaintenanceFilesMetadata.ColumnNames.IdFileLocation);
                currentValue = base.str.IdFileLocation;
				dataType = "System.Int64";
                dataTypeExtraInfo = String.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
                    string orginalValueStr = Convert.ToString(orginalValue);
                    Boolean hiddenDataChange = false;
					string enumName = "";
                    string lookUpRefFormula = "";
                    string lookUpForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = VehicleMaintenanceFilesMetadata.ColumnNames.IdFileLocation;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookUpRefFormula, lookUpForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValue = this.GetOriginalColumnValue(VehicleMaintenanceFilesMetadata.ColumnNames.VehicleMaintenanceFileTitle);
                currentValue = base.str.VehicleMaintenanceFileTitle;
				dataType = "System.String";
                dataTypeExtraInfo = String.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
                    string orginalValueStr = Convert.ToString(orginalValue);
                    Boolean hiddenDataChange = false;
					string enumName = "";
                    string lookUpRefFormula = "";
                    string lookUpForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = VehicleMaintenanceFilesMetadata.ColumnNames.VehicleMaintenanceFileTitle;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookUpRefFormula, lookUpForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValue = this.GetOriginalColumnValue(VehicleMaintenanceFilesMetadata.ColumnNames.VehicleMaintenanceFileNotes);
                currentValue = base.str.VehicleMaintenanceFileNotes;
				dataType = "System.String";
                dataTypeExtraInfo = String.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
                    string orginalValueStr = Convert.ToString(orginalValue);
                    Boolean hiddenDataChange = false;
					string enumName = "";
                    string lookUpRefFormula = "";
                    string lookUpForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = VehicleMaintenanceFilesMetadata.ColumnNames.VehicleMaintenanceFileNotes;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookUpRefFormula, lookUpForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValue = this.GetOriginalColumnValue(VehicleMaintenanceFilesMetadata.ColumnNames.VehicleMaintenanceFileCreatedDate);
                currentValue = base.str.VehicleMaintenanceFileCreatedDate;
				dataType = "System.DateTime";
                dataTypeExtraInfo = String.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
                    string orginalValueStr = Convert.ToString(orginalValue);
					// The decision to log is made on the string forms. The values that get logged
					// are then both replaced with tick counts of the original and current dates,
					// so old and new are recorded in the same exact numeric form.
					if (orginalValue is DateTime)
					{
						DateTime dt = (DateTime)orginalValue;
						orginalValueStr = dt.Ticks.ToString();
						currentValue = this.VehicleMaintenanceFileCreatedDate.Ticks.ToString();
					}
                    Boolean hiddenDataChange = false;
					string enumName = "";
                    string lookUpRefFormula = "";
                    string lookUpForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = VehicleMaintenanceFilesMetadata.ColumnNames.VehicleMaintenanceFileCreatedDate;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookUpRefFormula, lookUpForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValue = this.GetOriginalColumnValue(VehicleMaintenanceFilesMetadata.ColumnNames.VehicleMaintenanceFileCreatedIdUser);
                currentValue = base.str.VehicleMaintenanceFileCreatedIdUser;
				dataType = "System.Int64";
                dataTypeExtraInfo = String.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
                    string orginalValueStr = Convert.ToString(orginalValue);
                    Boolean hiddenDataChange = false;
					string enumName = "";
                    string lookUpRefFormula = "";
                    string lookUpForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = VehicleMaintenanceFilesMetadata.ColumnNames.VehicleMaintenanceFileCreatedIdUser;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookUpRefFormula, lookUpForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValue = this.GetOriginalColumnValue(VehicleMaintenanceFilesMetadata.ColumnNames.VehicleMaintenanceFileStatus);
                currentValue = base.str.VehicleMaintenanceFileStatus;
				dataType = "System.Int32";
                dataTypeExtraInfo = String.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
                    string orginalValueStr = Convert.ToString(orginalValue);
                    Boolean hiddenDataChange = false;
					string enumName = "";
                    string lookUpRefFormula = "";
                    string lookUpForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = VehicleMaintenanceFilesMetadata.ColumnNames.VehicleMaintenanceFileStatus;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookUpRefFormula, lookUpForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
            }
        }

        /// <summary>
        /// Builds one entry tagged with this row's primary key and the table name. columnName
        /// becomes FieldName and overrideColumnName becomes DisplayFieldName. Entries only collect
        /// in the caller's list; Save or the collection's Save passes them to ProcessLog.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataAccess.DataChangeLogger
            {
                Id = this.IdVehicleMaintenanceFiles,
                DataSetname = "VehicleMaintenanceFiles",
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
        /// Returns at once when performance logging is switched off. Any exception while building
        /// or sending the entry is swallowed here, so a logging failure does not surface from a
        /// save that has already been written. The collection's Save also calls this, passing its
        /// item count.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled == false)
                {
                    return;
                }
                queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);
                DataAccess.DataLog.ProcessLog((new DataAccess.DatabasePerformanceLogger("VehicleMaintenanceFiles", startQuery, endQuery, queryStr, rowCount, queryType)));
            }
            catch { }
        }

		/// <summary>
		/// Deletes by key without loading the row. AcceptChanges makes the key-only entity count as
		/// an existing unchanged row, MarkAsDeleted flags it, and Save issues the delete. Since
		/// Save queues copies only for Modified or Added rows, no other group receives this delete.
		/// </summary>
		public static void Delete(System.Int64 idVehicleMaintenanceFiles)
		{
			VehicleMaintenanceFiles entity = new VehicleMaintenanceFiles();
			entity.IdVehicleMaintenanceFiles = idVehicleMaintenanceFiles;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// This class does not override the Save overload that takes an access type. So none of its
		/// connection selection, group copying or logging runs on this path.
		/// </summary>
		public static void Delete(System.Int64 idVehicleMaintenanceFiles, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			VehicleMaintenanceFiles entity = new VehicleMaintenanceFiles();
			entity.IdVehicleMaintenanceFiles = idVehicleMaintenanceFiles;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
	}
}
