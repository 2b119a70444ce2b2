using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Entity for an unrecognised device message; saves the same way as readings, including copies
	/// to other groups.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("GpsUnknownLogs")]
	public class GpsUnknownLogs : esGpsUnknownLogs
	{
		/// <summary>
        /// When set to true then will look for other tables (at tolower - 1) the associated/other group nos to save to 
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

		public GpsUnknownLogs()
		{
      	}
		

		
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}	

		/// <summary>
        /// creates a new instance of this object of this type
        /// </summary>
        public override EntitySpaces.Core.esEntity CreateInstance()
        {
            return new GpsUnknownLogs();
        }
		
        /// <summary>
        /// Clones the object and returns
        /// </summary>
        public override T Clone<T>()
        {
            // The key column (any case) is skipped, so the key is not copied.
            T clone = (T)(object)System.Activator.CreateInstance<T>();
            foreach (string columnIteration in base.GetCurrentListOfColumns())
            {
                if (!string.Equals(columnIteration, "IdGpsUnknownLogs", StringComparison.OrdinalIgnoreCase))
                {
                    object value = GetColumn(columnIteration);
                    clone.SetColumn(columnIteration, value);
                }
            }
            
            return clone;
        }

        /// <summary>
        /// Clones the object with based on the entity passed
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (string columnIteration in base.GetCurrentListOfColumns())
            {
                if (!string.Equals(columnIteration, "IdGpsUnknownLogs", StringComparison.OrdinalIgnoreCase))
                {
                    object value = GetColumn(columnIteration);
                    entity.SetColumn(columnIteration, value);
                }
            }
        }

        /// <summary>
        /// saves the local instance and copies it to the other database groups configured for this table
        /// </summary>
        public override void Save()
        {
            // The connection name for the forced group is set before any other work, so all loads
            // and saves here use it.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "GpsUnknownLogs", "Save");

            // Read before base.Save, which turns the row state to unchanged.
            bool isNew = this.RowState == esDataRowState.Added;

            // look for common save to tables
            // about to save...object will have original state changed to Unchanged 
            // need to check if would need to save to other groups
            // only save to other groups if object is not a inheritor/child table of parent table
            // i.e. vw_GoldCustomer gets data from tableGoldCustomer - if saved will go back again to other child tables...so child tables must have classAttribute["CommonSaveToOtherGroupNumbers"] set to ""  ""
            List<GpsUnknownLogs> saveOtherGroupList = new List<GpsUnknownLogs>();

            // Copies have this flag off, so they take the plain save and do not copy again.
            if (this.lookForOtherTablesToSave)
            {
                List<int> groupNumbersToSave = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("GpsUnknownLogs", this.forceDatabaseGroup);

                foreach (int number in groupNumbersToSave)
                {
                    if (this.RowState == esDataRowState.Modified) // updating existing row
                    {
                        GpsUnknownLogs clone = new GpsUnknownLogs();
                        clone.ForceDataBaseGroup(number);

                        // if row doesnt exist then add new
                        if (!clone.LoadByPrimaryKey(this.IdGpsUnknownLogs))
                        {
                            if (number == 0) continue;
                            clone = this.Clone<GpsUnknownLogs>();
                            clone.IdGpsUnknownLogs = this.IdGpsUnknownLogs;
                            // Auto-increment is turned off so the copy keeps the source key.
                            clone.Meta.Columns.FindByColumnName(@"IdGpsUnknownLogs").IsAutoIncrement = false;
                            clone.ForceDataBaseGroup(number);
                            clone.RowState = esDataRowState.Added;
                        }

                        clone.lookForOtherTablesToSave = false;
                        this.Clone(clone);
                        saveOtherGroupList.Add(clone);
                    }
                    else if (this.RowState == esDataRowState.Added) // inserting new row
                    {
                        // The key is set later, once the current row's insert has produced it.
                        GpsUnknownLogs clone = this.Clone<GpsUnknownLogs>();
                        clone.ForceDataBaseGroup(number);
                        clone.lookForOtherTablesToSave = false;
                        saveOtherGroupList.Add(clone);
                    }
                }
            }
            else
            {
                base.Save(); // if no other table(groups) to save then do a normal save
                return;
            }

            DateTime loggingDateTimeNow = DateTime.UtcNow;
            List<DataAccess.LoggingBase> changeLogList = new List<LoggingBase>();

            // Must run before base.Save, while the original values can still be read.
            LogChanges(changeLogList);
            SetSearchText();            

            // save to current
            base.Save();

            if (changeLogList.Count > 0)
                DataLog.ProcessLog(changeLogList);

            DateTime loggingDateTimeNowAfter = DateTime.UtcNow;
            GpsUnknownLogs.LogDatabasePerformance(loggingDateTimeNow, loggingDateTimeNowAfter, QueryTypes.Save, 1, this.Query.es.LastQuery);
            
            // Copies are written after the current row; a failure here leaves the current group
            // already saved.
            foreach (GpsUnknownLogs x in saveOtherGroupList)
            {
                // convert it back to autoincrement if the previous row was new - after updating it becomes not new
                if (isNew)
                {
                    // A new row's copies take the key just produced by the current insert.
                    x.IdGpsUnknownLogs = this.IdGpsUnknownLogs;
                    x.Meta.Columns.FindByColumnName(@"IdGpsUnknownLogs").IsAutoIncrement = false;
                }

                x.Save();
            }
        }

        /// <summary>
        /// Sets the SearchText for this record inorder to do a search
        /// </summary>
        internal void SetSearchText()
        {
            if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
                return;
        }
        
        /// <summary>
        /// Retrieves the Object Type of a field based on the fieldname - it does not retrieve the correct type if property name is overridden
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                
					case "IdGpsUnknownLogs": return "System.Int64";
					case "GpsUnknownLogDate": return "System.DateTime";
					case "GpsUknownData": return "System.String";
					case "IdGpsDevice": return "System.Int64";
				
                default: return "";
            }
        }
		
        /// <summary>
        /// To log all data changes
        /// </summary>
        internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
        {
            // Only modified rows produce change-log entries.
            if (this.RowState == esDataRowState.Modified)
            { 
				Object oOriginalValue = null;
				string sOriginalValue = null;
				string dataType   = string.Empty;
				string extraInfo = string.Empty;

				oOriginalValue = GetOriginalColumnValue(GpsUnknownLogsMetadata.ColumnNames.GpsUnknownLogDate);    
				sOriginalValue = (string)str.GpsUnknownLogDate;
				dataType = "System.DateTime";
				extraInfo = string.Empty;

				// Changes to or from null are not logged, since both values must be non-null.
				if (oOriginalValue != null && sOriginalValue != null && Convert.ToString(oOriginalValue) != sOriginalValue)
                {
                    string oldValue = Convert.ToString(oOriginalValue);
                    string newValue = sOriginalValue;
					
					// Dates are logged as tick counts so the text does not depend on culture.
					if (oOriginalValue is DateTime)
					{
						DateTime dt = (DateTime)oOriginalValue;
						oldValue = dt.Ticks.ToString();
						DateTime dt1 = (DateTime)GpsUnknownLogDate;
						newValue = dt1.Ticks.ToString();
					}
					
					AddChangeLog(oldValue, newValue, GpsUnknownLogsMetadata.ColumnNames.GpsUnknownLogDate, string.Empty, dataType, extraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}

				oOriginalValue = GetOriginalColumnValue(GpsUnknownLogsMetadata.ColumnNames.GpsUknownData);    
				sOriginalValue = (string)str.GpsUknownData;
				dataType = "System.String";
				extraInfo = string.Empty;

				if (oOriginalValue != null && sOriginalValue != null && Convert.ToString(oOriginalValue) != sOriginalValue)
                    AddChangeLog(Convert.ToString(oOriginalValue), sOriginalValue, GpsUnknownLogsMetadata.ColumnNames.GpsUknownData, string.Empty, dataType, extraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

				oOriginalValue = GetOriginalColumnValue(GpsUnknownLogsMetadata.ColumnNames.IdGpsDevice);    
				sOriginalValue = (string)str.IdGpsDevice;
				dataType = "System.Int64";
				extraInfo = string.Empty;

				if (oOriginalValue != null && sOriginalValue != null && Convert.ToString(oOriginalValue) != sOriginalValue)
                    AddChangeLog(Convert.ToString(oOriginalValue), sOriginalValue, GpsUnknownLogsMetadata.ColumnNames.IdGpsDevice, string.Empty, dataType, extraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

            }
        }

        void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataAccess.DataChangeLogger()
            {
                 DataSetname    = "GpsUnknownLogs", FieldName  = columnName, OldValue     = orginalValue, NewValue     = currentValue, DataType     = dataType, DisplayFieldName  = overrideColumnName, EnumName      = enumName,
                 LookupRefFormula = lookupRefFormula,  LookupForeignKeyFormula = lookupForeignKeyFormula,  DataTypeExtraInfo = extraInfo,    HiddenDataChange = hiddenDataChange,   Id = this.IdGpsUnknownLogs                 });
        }

        /// <summary>
        /// Logs the Database performancer here - Delegate function called
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            // Failures while logging timing are swallowed and never stop a save.
            try
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled) return;
                queryStr = queryStr.IfNullOrEmpty(string.Empty);
                DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("GpsUnknownLogs", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch { }
        }

		/// <summary>
		/// Deletes a row from the DataBase(Marks the row for deletion).
		/// </summary>
		static public void Delete(Int64 idGpsUnknownLogs)
		{
			GpsUnknownLogs obj = new GpsUnknownLogs();
			obj.IdGpsUnknownLogs = idGpsUnknownLogs;
			// The row is marked as existing so the save deletes by key without loading it first.
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}

		/// <summary>
		/// Deletes a row from the DataBase(Marks the row for deletion).
		/// </summary>
		static public void Delete(Int64 idGpsUnknownLogs, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			GpsUnknownLogs obj = new GpsUnknownLogs();
			obj.IdGpsUnknownLogs = idGpsUnknownLogs;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}
	}
}
