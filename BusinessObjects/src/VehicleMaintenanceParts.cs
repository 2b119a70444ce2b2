/*
 * Wraps one row of the VehicleMaintenanceParts table as an EntitySpaces entity, with a Save that
 * can mirror the row into other database groups and record per-column changes and query timing.
 * Save picks a connection from the forced group, queues copies for each extra group, saves this
 * row with its change log and timing entry, and then saves the copies. The copies carry
 * lookForOtherTablesToSave set to false, so they save plainly. Both Clone methods decide what to
 * copy from the column name alone: any column whose name begins with "id" is dropped. The Delete
 * helpers remove a row by key without loading it.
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
	/// Encapsulates the 'VehicleMaintenanceParts' table
	/// </summary>

	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("VehicleMaintenanceParts")]
	public class VehicleMaintenanceParts : esVehicleMaintenanceParts
	{
        /// <summary>
        /// True on every instance built through the constructor. Save sets it to false on its
        /// copies for other groups, so their Save skips straight to base.Save without fanning out
        /// again, logging changes or timing.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;
        public VehicleMaintenanceParts()
        {

        }

		/// <summary>
		/// RootHidden shows the base class's column view directly under the Data of the class's
		/// DebuggerDisplay.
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
		/// Returns this derived type, so entities created through this override carry the Save,
		/// Clone and logging behaviour defined here.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new VehicleMaintenanceParts();
		}
		
        /// <summary>
        /// Copies into a new T only the columns whose lowercased name does not start with "id".
        /// That leaves out the primary key IdVehicleMaintenanceParts, and also
        /// IdVehicleMaintenance, IdVehicleMaintenancePartsCategory and IdClient. Example: a row
        /// with Title "Filter" and IdClient 7 yields a copy with Title "Filter" and IdClient unset.
        /// </summary>
        public override T Clone<T>()
        {
            T newInstance = Activator.CreateInstance<T>();
            List<string> list = GetCurrentListOfColumns();
            foreach (string item in list)
            {
                // Lowercasing first makes the prefix test match "Id", "ID" or "id" alike.
                if (!item.ToLower().StartsWith("id"))
                {
                    object value = GetColumn(item);
                    newInstance.SetColumn(item, value);
                }
            }
            return newInstance;
        }

        /// <summary>
        /// Writes this entity's columns onto an existing entity, except those whose name starts
        /// with "id". The target keeps its own key and other id columns. Save uses this to bring a
        /// copy in another group up to date.
        /// </summary>
        public void Clone(esEntity entity)
        {
            List<string> list = GetCurrentListOfColumns();
            foreach (string item in list)
            {
                if (!item.ToLower().StartsWith("id"))
                {
                    object value = GetColumn(item);
                    entity.SetColumn(item, value);
                }
            }
        }
		
		public override void Save()
		{
            // The connection name depends on the forced database group, so ForceDataBaseGroup has
            // to be called before Save to send the row to a particular group.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "VehicleMaintenanceParts", "Save");
            // This is captured before base.Save so the final loop still knows the row was an
            // insert after the save has run. An inserted row's key exists only after that save.
            bool isAdded = this.RowState == EntitySpaces.Interfaces.esDataRowState.Added;

            // Copies are only collected at this point and saved after this row, so an inserted
            // row's new key can be put on them first.
            List<VehicleMaintenanceParts> saveOtherList = new List<VehicleMaintenanceParts>();

            if (lookForOtherTablesToSave)
            {
                // There is one pass per extra group for this table and forced group. An empty list
                // queues nothing. Rows in any state other than Modified or Added, such as Deleted,
                // also queue nothing, so they are written only through this entity's own
                // connection.
                foreach (int dataBaseGroup in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("VehicleMaintenanceParts", forceDatabaseGroup))
                {
                    if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
                    {
                        VehicleMaintenanceParts cev = new VehicleMaintenanceParts();
                        cev.ForceDataBaseGroup(dataBaseGroup);
                        // A Modified row is mirrored by loading the same key in the target group,
                        // so the copy turns into an update of the row already there.
                        if (!cev.LoadByPrimaryKey(IdVehicleMaintenanceParts))
                        {
                            // Group 0 gets no insert when the row is missing; it is skipped and
                            // nothing is added to the list for it.
                            if (dataBaseGroup != 0)
                            {
                                // The clone from Clone<T> holds no id-prefixed columns, so only
                                // the primary key is set back here. Auto-increment is switched off
                                // on it so the insert in that group keeps this key. Example: part
                                // 15 modified here but missing in group 3 becomes an insert of
                                // part 15 there.
                                cev = Clone<VehicleMaintenanceParts>();
                                cev.IdVehicleMaintenanceParts = this.IdVehicleMaintenanceParts;
                                cev.Meta.Columns.FindByColumnName("IdVehicleMaintenanceParts").IsAutoIncrement = false;
                                cev.ForceDataBaseGroup(dataBaseGroup);
                                cev.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
                            }
                            else
                            {
                                continue;
                            }
                        }
                        // Whether loaded or freshly cloned, the copy then gets this row's current
                        // non-id values through Clone(cev).
                        cev.lookForOtherTablesToSave = false;
                        Clone(cev);
                        saveOtherList.Add(cev);
                    }
                    else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
                    {
                        // An Added row has no key yet. The clone is given the key after the main
                        // save has produced it.
                        VehicleMaintenanceParts cev = Clone<VehicleMaintenanceParts>();
                        cev.ForceDataBaseGroup(dataBaseGroup);
                        cev.lookForOtherTablesToSave = false;
                        saveOtherList.Add(cev);
                    }
                }
            }
            else
            {
                // Copies built by this method finish here with a plain base save: no change log,
                // search text step or timing entry.
                base.Save();
                return;
            }
            // Timing begins after the other groups were queried. The duration covers change
            // logging and this row's save only.
            DateTime queryMarker = DateTime.UtcNow;

            List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
            // LogChanges only records anything while RowState is Modified, so it must come before
            // base.Save. An Added row contributes no entries.
            this.LogChanges(changeLogsList);
            this.SetSearchText();
            base.Save();
            // Entries reach ProcessLog only after the save has gone through and only when at least
            // one column changed.
            if (changeLogsList.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(changeLogsList);
            }

            DateTime queryMarker2 = DateTime.UtcNow;
            // Logs a single row with the last query's text, timed between the two UTC readings.
            LogDatabasePerformance(queryMarker, queryMarker2, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);

            foreach (VehicleMaintenanceParts cev in saveOtherList)
            {
                // For an insert, base.Save has just assigned this row's key. Copying the key and
                // disabling auto-increment on each copy stores the row under the same key in every
                // group. Example: an insert that got key 15 here is inserted as 15 in each extra
                // group.
                if (isAdded)
                {
                    //=== get new id
                    cev.IdVehicleMaintenanceParts = IdVehicleMaintenanceParts;
                    cev.Meta.Columns.FindByColumnName("IdVehicleMaintenanceParts").IsAutoIncrement = false;
                }
                // Each copy has lookForOtherTablesToSave set to false, so this goes down the plain
                // base-save branch and cannot recurse into further groups.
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
        /// Returns the .NET type name for one of the twelve listed columns; for example,
        /// VehicleMaintenancePartsTotal gives "System.Decimal". Names are matched exactly and
        /// case-sensitively, and any other name gives an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {

				case VehicleMaintenancePartsMetadata.ColumnNames.IdVehicleMaintenanceParts:
					return typeof(System.Int64).ToString();

				case VehicleMaintenancePartsMetadata.ColumnNames.IdVehicleMaintenance:
					return typeof(System.Int64).ToString();

				case VehicleMaintenancePartsMetadata.ColumnNames.VehicleMaintenancePartsCreatedDate:
					return typeof(System.DateTime).ToString();

				case VehicleMaintenancePartsMetadata.ColumnNames.VehicleMaintenancePartsCreatedIdUser:
					return typeof(System.Int64).ToString();

				case VehicleMaintenancePartsMetadata.ColumnNames.VehicleMaintenancePartsCostExTax:
					return typeof(System.Decimal).ToString();

				case VehicleMaintenancePartsMetadata.ColumnNames.VehicleMaintenancePartsTax:
					return typeof(System.Decimal).ToString();

				case VehicleMaintenancePartsMetadata.ColumnNames.VehicleMaintenancePartsTotal:
					return typeof(System.Decimal).ToString();

				case VehicleMaintenancePartsMetadata.ColumnNames.VehicleMaintenancePartsTitle:
					return typeof(System.String).ToString();

				case VehicleMaintenancePartsMetadata.ColumnNames.VehicleMaintenancePartsDescription:
					return typeof(System.String).ToString();

				case VehicleMaintenancePartsMetadata.ColumnNames.VehicleMaintenancePartsStatus:
					return typeof(System.Int32).ToString();

				case VehicleMaintenancePartsMetadata.ColumnNames.IdVehicleMaintenancePartsCategory:
					return typeof(System.Int64).ToString();

				case VehicleMaintenancePartsMetadata.ColumnNames.IdClient:
					return typeof(System.Int64).ToString();

            }
            return "";
        }

        /// <summary>
        /// For a Modified row, adds one entry for each of eleven columns whose original value and
        /// current string value differ as text. The primary key is not checked. A column is skipped
        /// when its original value or its current string value is null. Example: a title changed
        /// from "Oil filter" to "Air filter" gives one entry with those two strings.
        /// </summary>
        internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
        {
            if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
            {
                object orginalValue = new Object();
                String currentValue = null;
                String dataType = String.Empty;
                String dataTypeExtraInfo = String.Empty;

				orginalValue = this.GetOriginalColumnValue(VehicleMaintenancePartsMetadata.ColumnNames.IdVehicleMaintenance);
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
                    string columnName = VehicleMaintenancePartsMetadata.ColumnNames.IdVehicleMaintenance;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookUpRefFormula, lookUpForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValue = this.GetOriginalColumnValue(VehicleMaintenancePartsMetadata.ColumnNames.VehicleMaintenancePartsCreatedDate);
                currentValue = base.str.VehicleMaintenancePartsCreatedDate;
				dataType = "System.DateTime";
                dataTypeExtraInfo = String.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
                    string orginalValueStr = Convert.ToString(orginalValue);
					// The choice to log was made on the string forms. The values actually logged
					// are replaced by the tick counts of the original and current dates, so both
					// sides share one exact numeric form.
					if (orginalValue is DateTime)
					{
						DateTime dt = (DateTime)orginalValue;
						orginalValueStr = dt.Ticks.ToString();
						currentValue = this.VehicleMaintenancePartsCreatedDate.Ticks.ToString();
					}
                    Boolean hiddenDataChange = false;
					string enumName = "";
                    string lookUpRefFormula = "";
                    string lookUpForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = VehicleMaintenancePartsMetadata.ColumnNames.VehicleMaintenancePartsCreatedDate;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookUpRefFormula, lookUpForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValue = this.GetOriginalColumnValue(VehicleMaintenancePartsMetadata.ColumnNames.VehicleMaintenancePartsCreatedIdUser);
                currentValue = base.str.VehicleMaintenancePartsCreatedIdUser;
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
                    string columnName = VehicleMaintenancePartsMetadata.ColumnNames.VehicleMaintenancePartsCreatedIdUser;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookUpRefFormula, lookUpForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				// Each amount column is compared on its own. An edit that changes cost, tax and
				// total together produces three separate entries.
				orginalValue = this.GetOriginalColumnValue(VehicleMaintenancePartsMetadata.ColumnNames.VehicleMaintenancePartsCostExTax);
                currentValue = base.str.VehicleMaintenancePartsCostExTax;
				dataType = "System.Decimal";
                dataTypeExtraInfo = String.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
                    string orginalValueStr = Convert.ToString(orginalValue);
                    Boolean hiddenDataChange = false;
					string enumName = "";
                    string lookUpRefFormula = "";
                    string lookUpForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = VehicleMaintenancePartsMetadata.ColumnNames.VehicleMaintenancePartsCostExTax;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookUpRefFormula, lookUpForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValue = this.GetOriginalColumnValue(VehicleMaintenancePartsMetadata.ColumnNames.VehicleMaintenancePartsTax);
                currentValue = base.str.VehicleMaintenancePartsTax;
				dataType = "System.Decimal";
                dataTypeExtraInfo = String.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
                    string orginalValueStr = Convert.ToString(orginalValue);
                    Boolean hiddenDataChange = false;
					string enumName = "";
                    string lookUpRefFormula = "";
                    string lookUpForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = VehicleMaintenancePartsMetadata.ColumnNames.VehicleMaintenancePartsTax;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookUpRefFormula, lookUpForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValue = this.GetOriginalColumnValue(VehicleMaintenancePartsMetadata.ColumnNames.VehicleMaintenancePartsTotal);
                currentValue = base.str.VehicleMaintenancePartsTotal;
				dataType = "System.Decimal";
                dataTypeExtraInfo = String.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
                    string orginalValueStr = Convert.ToString(orginalValue);
                    Boolean hiddenDataChange = false;
					string enumName = "";
                    string lookUpRefFormula = "";
                    string lookUpForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = VehicleMaintenancePartsMetadata.ColumnNames.VehicleMaintenancePartsTotal;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookUpRefFormula, lookUpForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValue = this.GetOriginalColumnValue(VehicleMaintenancePartsMetadata.ColumnNames.VehicleMaintenancePartsTitle);
                currentValue = base.str.VehicleMaintenancePartsTitle;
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
                    string columnName = VehicleMaintenancePartsMetadata.ColumnNames.VehicleMaintenancePartsTitle;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookUpRefFormula, lookUpForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValue = this.GetOriginalColumnValue(VehicleMaintenancePartsMetadata.ColumnNames.VehicleMaintenancePartsDescription);
                currentValue = base.str.VehicleMaintenancePartsDescription;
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
                    string columnName = VehicleMaintenancePartsMetadata.ColumnNames.VehicleMaintenancePartsDescription;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookUpRefFormula, lookUpForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValue = this.GetOriginalColumnValue(VehicleMaintenancePartsMetadata.ColumnNames.VehicleMaintenancePartsStatus);
                currentValue = base.str.VehicleMaintenancePartsStatus;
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
                    string columnName = VehicleMaintenancePartsMetadata.ColumnNames.VehicleMaintenancePartsStatus;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookUpRefFormula, lookUpForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				// Unlike the primary key, these two id columns are change-logged, with
				// "System.Int64" as their data type.
				orginalValue = this.GetOriginalColumnValue(VehicleMaintenancePartsMetadata.ColumnNames.IdVehicleMaintenancePartsCategory);
                currentValue = base.str.IdVehicleMaintenancePartsCategory;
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
                    string columnName = VehicleMaintenancePartsMetadata.ColumnNames.IdVehicleMaintenancePartsCategory;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookUpRefFormula, lookUpForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValue = this.GetOriginalColumnValue(VehicleMaintenancePartsMetadata.ColumnNames.IdClient);
                currentValue = base.str.IdClient;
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
                    string columnName = VehicleMaintenancePartsMetadata.ColumnNames.IdClient;
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookUpRefFormula, lookUpForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
            }
        }

        /// <summary>
        /// Builds one entry tagged with this part's primary key and the table name. columnName
        /// becomes FieldName and overrideColumnName becomes DisplayFieldName. The entry is only
        /// added to the caller's list; Save decides when the list goes to ProcessLog.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataAccess.DataChangeLogger
            {
                Id = this.IdVehicleMaintenanceParts,
                DataSetname = "VehicleMaintenanceParts",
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
        /// Does nothing when performance logging is switched off. Any exception raised while
        /// building or sending the entry is caught and dropped here, so it does not surface from a
        /// save that has already been written.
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
                DataAccess.DataLog.ProcessLog((new DataAccess.DatabasePerformanceLogger("VehicleMaintenanceParts", startQuery, endQuery, queryStr, rowCount, queryType)));
            }
            catch { }
        }

		/// <summary>
		/// Deletes by key without loading the row. AcceptChanges makes the key-only entity count as
		/// an existing unchanged row, MarkAsDeleted flags it, and Save sends the delete. Save
		/// queues copies only for Modified or Added rows, so no other group gets this delete.
		/// </summary>
		public static void Delete(System.Int64 idVehicleMaintenanceParts)
		{
			VehicleMaintenanceParts entity = new VehicleMaintenanceParts();
			entity.IdVehicleMaintenanceParts = idVehicleMaintenanceParts;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// The Save overload taking an access type is not overridden in this class. So the
		/// connection selection, group copies and logging of this class's Save are all bypassed
		/// here.
		/// </summary>
		public static void Delete(System.Int64 idVehicleMaintenanceParts, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			VehicleMaintenanceParts entity = new VehicleMaintenanceParts();
			entity.IdVehicleMaintenanceParts = idVehicleMaintenanceParts;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
	}
}
