/*
 * Persists GPS reading rows through the EntitySpaces base entity and adds fan-out saving, change
 * logging and timing logs. Save picks the connection for the forced database group. Then, unless
 * lookForOtherTablesToSave is off, it prepares a copy of the row for each extra group number that
 * SessionData returns, saves the row itself, sends column change records and a timing record to
 * DataLog, and finally saves each copy. Copies come from the Clone methods with the flag cleared,
 * so they do not fan out again. The static Delete methods remove a row by key without loading it.
 */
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
	/// Entity for one GPS reading row; lookForOtherTablesToSave is the only field this class adds,
	/// and it decides whether Save copies the row into other database groups.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("GpsReading")]
	public class GpsReading : esGpsReading
	{
		/// <summary>
        /// When set to true then will look for other tables (at tolower - 1) the associated/other group nos to save to 
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

		public GpsReading()
		{
      	}
		

		
		/// <summary>
		/// Passes the base debugger view through unchanged; RootHidden makes the debugger list the
		/// array's elements directly.
		/// </summary>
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
            // The framework gets its fresh instances here, so the objects it builds are GpsReading
            // rather than the base type.
            return new GpsReading();
        }
		
        /// <summary>
        /// Clones the object and returns
        /// </summary>
        public override T Clone<T>()
        {
            // Activator.CreateInstance<T> needs a public parameterless constructor on T; the cast
            // through object lets the result be typed as T.
            T clone = (T)(object)System.Activator.CreateInstance<T>();
            foreach (string columnIteration in base.GetCurrentListOfColumns())
            {
                // Any column whose lower-cased name begins with "id" is skipped, so both
                // IdGpsReading and IdGpsDevice are left unset on the copy; every other current
                // column value is copied as is.
                if (!columnIteration.ToLower().StartsWith("id"))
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
            // Uses the same column filter as Clone<T> but writes into an entity the caller already
            // holds, so the target keeps its own id columns; Save uses this to overwrite a row
            // loaded from another group.
            foreach (string columnIteration in base.GetCurrentListOfColumns())
            {
                if (!columnIteration.ToLower().StartsWith("id"))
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
            // The connection name comes from SessionData for the forced database group, so the
            // base save below writes to that group's database.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "GpsReading", "Save");

            // Captured before base.Save so the copy loop at the end can still tell whether this
            // row was an insert.
            bool isNew = this.RowState == esDataRowState.Added;

            // look for common save to tables
            // about to save...object will have original state changed to Unchanged 
            // need to check if would need to save to other groups
            // only save to other groups if object is not a inheritor/child table of parent table
            // i.e. vw_GoldCustomer gets data from tableGoldCustomer - if saved will go back again to other child tables...so child tables must have classAttribute["CommonSaveToOtherGroupNumbers"] set to ""  ""
            List<GpsReading> saveOtherGroupList = new List<GpsReading>();

            // When false, as on every copy built below, Save skips change logging, timing logging
            // and fan-out and only does the base save.
            if (this.lookForOtherTablesToSave)
            {
                // Each number is another database group that should hold the same row; an empty
                // list still takes the logging path below but makes no copies.
                List<int> groupNumbersToSave = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("GpsReading", this.forceDatabaseGroup);

                foreach (int number in groupNumbersToSave)
                {
                    // Row states other than Modified and Added, such as Deleted, produce no
                    // copies, so a delete reaches only the current group.
                    if (this.RowState == esDataRowState.Modified) // updating existing row
                    {
                        GpsReading clone = new GpsReading();
                        clone.ForceDataBaseGroup(number);

                        // if row doesnt exist then add new
                        if (!clone.LoadByPrimaryKey(this.IdGpsReading) && number != 0)
                        {
                            // No row with this key in a group other than 0, so an insertable copy
                            // with the same key is built; with auto-increment off on the key
                            // column, the explicit IdGpsReading is written instead of a
                            // database-assigned one. For group 0, the instance from the failed
                            // load is kept.
                            clone = this.Clone<GpsReading>();
                            clone.IdGpsReading = this.IdGpsReading;
                            clone.Meta.Columns.FindByColumnName(@"IdGpsReading").IsAutoIncrement = false;
                            // Set again because the copy from Clone<T> is a new object, not the
                            // one the group was forced on above.
                            clone.ForceDataBaseGroup(number);
                            clone.RowState = esDataRowState.Added;
                        }

                        // Cleared so that saving this copy goes straight to the base save and fans
                        // out no further.
                        clone.lookForOtherTablesToSave = false;
                        // Writes this row's current non-id values over whatever was loaded from
                        // the other group.
                        this.Clone(clone);
                        saveOtherGroupList.Add(clone);
                    }
                    else if (this.RowState == esDataRowState.Added) // inserting new row
                    {
                        // A copy of a new row has no key yet; the key is filled in after this
                        // row's insert, in the loop at the end.
                        GpsReading clone = this.Clone<GpsReading>();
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

            // The timing covers only the save to the current group; the copies are saved after the
            // timing record is sent.
            DateTime loggingDateTimeNow = DateTime.UtcNow;
            List<DataAccess.LoggingBase> changeLogList = new List<LoggingBase>();

            // LogChanges acts only while RowState is Modified, so it runs before the save changes
            // that state.
            LogChanges(changeLogList);
            SetSearchText();            

            // save to current
            base.Save();

            // Change records reach DataLog only after the save has run, and only when at least one
            // column changed.
            if (changeLogList.Count > 0)
                DataLog.ProcessLog(changeLogList);

            DateTime loggingDateTimeNowAfter = DateTime.UtcNow;
            GpsReading.LogDatabasePerformance(loggingDateTimeNow, loggingDateTimeNowAfter, QueryTypes.Save, 1, this.Query.es.LastQuery);
            
            // Copies are saved after this row so that, for an insert, the key generated for it is
            // already known.
            foreach (GpsReading x in saveOtherGroupList)
            {
                // convert it back to autoincrement if the previous row was new - after updating it becomes not new
                if (isNew)
                {
                    // For example, if the insert above produced key 42, each copy gets
                    // IdGpsReading 42 with auto-increment off, so the other groups store the same
                    // key instead of generating their own.
                    x.IdGpsReading = this.IdGpsReading;
                    x.Meta.Columns.FindByColumnName(@"IdGpsReading").IsAutoIncrement = false;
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
            // Matching is exact and case-sensitive; an unknown name returns an empty string, as
            // does a null name, which the switch sends to the default branch.
            switch (columnName)
            {
                
					case "IdGpsReading": return "System.Int64";
					case "IdGpsDevice": return "System.Int64";
					case "GpsReadingDate": return "System.DateTime";
					case "GpsTimeValue": return "System.DateTime";
					case "GpsValidValue": return "System.Boolean";
					case "GpsLatitudeValue": return "System.Decimal";
					case "GpsLongitudeValue": return "System.Decimal";
					case "GpsLatitudeIndicatorValue": return "System.String";
					case "GpsLongitudeIndicatorValue": return "System.String";
					case "GpsSpeedValue": return "System.String";
					case "GpsOrientationValue": return "System.String";
					case "GpsPowerOnValue": return "System.Boolean";
					case "GpsIgnitionOnValue": return "System.Boolean";
					case "GpsMilageValue": return "System.String";
				
                default: return "";
            }
        }
		
        /// <summary>
        /// To log all data changes
        /// </summary>
        internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
        {
            // Only a Modified row is compared; Added, Deleted and Unchanged rows produce no
            // records, and the key IdGpsReading is never compared.
            if (this.RowState == esDataRowState.Modified)
            { 
				Object oOriginalValue = null;
				string sOriginalValue = null;
				string dataType   = string.Empty;
				string extraInfo = string.Empty;

				// oOriginalValue is the value held when the row was loaded; sOriginalValue takes
				// the current value in string form from the str accessor.
				oOriginalValue = GetOriginalColumnValue(GpsReadingMetadata.ColumnNames.IdGpsDevice);    
				sOriginalValue = (string)str.IdGpsDevice;
				dataType = "System.Int64";
				extraInfo = string.Empty;

				// A change is recorded only when both values are non-null and their strings
				// differ, so a change to or from null is not logged; original 5 with current "7"
				// gives OldValue "5" and NewValue "7".
				if (oOriginalValue != null && sOriginalValue != null && Convert.ToString(oOriginalValue) != sOriginalValue)
                    AddChangeLog(Convert.ToString(oOriginalValue), sOriginalValue, GpsReadingMetadata.ColumnNames.IdGpsDevice, string.Empty, dataType, extraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

				oOriginalValue = GetOriginalColumnValue(GpsReadingMetadata.ColumnNames.GpsReadingDate);    
				sOriginalValue = (string)str.GpsReadingDate;
				dataType = "System.DateTime";
				extraInfo = string.Empty;

				if (oOriginalValue != null && sOriginalValue != null && Convert.ToString(oOriginalValue) != sOriginalValue)
                {
                    string oldValue = Convert.ToString(oOriginalValue);
                    string newValue = sOriginalValue;
					
					// Date changes are logged as tick counts on both sides; a value one second
					// after DateTime.MinValue is logged as 10000000.
					if (oOriginalValue is DateTime)
					{
						DateTime dt = (DateTime)oOriginalValue;
						oldValue = dt.Ticks.ToString();
						// The new tick count is read from the typed property rather than from
						// sOriginalValue, so old and new use the same form.
						DateTime dt1 = (DateTime)GpsReadingDate;
						newValue = dt1.Ticks.ToString();
					}
					
					AddChangeLog(oldValue, newValue, GpsReadingMetadata.ColumnNames.GpsReadingDate, string.Empty, dataType, extraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}

				oOriginalValue = GetOriginalColumnValue(GpsReadingMetadata.ColumnNames.GpsTimeValue);    
				sOriginalValue = (string)str.GpsTimeValue;
				dataType = "System.DateTime";
				extraInfo = string.Empty;

				if (oOriginalValue != null && sOriginalValue != null && Convert.ToString(oOriginalValue) != sOriginalValue)
                {
                    string oldValue = Convert.ToString(oOriginalValue);
                    string newValue = sOriginalValue;
					
					if (oOriginalValue is DateTime)
					{
						DateTime dt = (DateTime)oOriginalValue;
						oldValue = dt.Ticks.ToString();
						DateTime dt1 = (DateTime)GpsTimeValue;
						newValue = dt1.Ticks.ToString();
					}
					
					AddChangeLog(oldValue, newValue, GpsReadingMetadata.ColumnNames.GpsTimeValue, string.Empty, dataType, extraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}

				oOriginalValue = GetOriginalColumnValue(GpsReadingMetadata.ColumnNames.GpsValidValue);    
				sOriginalValue = (string)str.GpsValidValue;
				dataType = "System.Boolean";
				extraInfo = string.Empty;

				if (oOriginalValue != null && sOriginalValue != null && Convert.ToString(oOriginalValue) != sOriginalValue)
                    AddChangeLog(Convert.ToString(oOriginalValue), sOriginalValue, GpsReadingMetadata.ColumnNames.GpsValidValue, string.Empty, dataType, extraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

				oOriginalValue = GetOriginalColumnValue(GpsReadingMetadata.ColumnNames.GpsLatitudeValue);    
				sOriginalValue = (string)str.GpsLatitudeValue;
				dataType = "System.Decimal";
				extraInfo = string.Empty;

				if (oOriginalValue != null && sOriginalValue != null && Convert.ToString(oOriginalValue) != sOriginalValue)
                    AddChangeLog(Convert.ToString(oOriginalValue), sOriginalValue, GpsReadingMetadata.ColumnNames.GpsLatitudeValue, string.Empty, dataType, extraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

				oOriginalValue = GetOriginalColumnValue(GpsReadingMetadata.ColumnNames.GpsLongitudeValue);    
				sOriginalValue = (string)str.GpsLongitudeValue;
				dataType = "System.Decimal";
				extraInfo = string.Empty;

				if (oOriginalValue != null && sOriginalValue != null && Convert.ToString(oOriginalValue) != sOriginalValue)
                    AddChangeLog(Convert.ToString(oOriginalValue), sOriginalValue, GpsReadingMetadata.ColumnNames.GpsLongitudeValue, string.Empty, dataType, extraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

				oOriginalValue = GetOriginalColumnValue(GpsReadingMetadata.ColumnNames.GpsLatitudeIndicatorValue);    
				sOriginalValue = (string)str.GpsLatitudeIndicatorValue;
				dataType = "System.String";
				extraInfo = string.Empty;

				if (oOriginalValue != null && sOriginalValue != null && Convert.ToString(oOriginalValue) != sOriginalValue)
                    AddChangeLog(Convert.ToString(oOriginalValue), sOriginalValue, GpsReadingMetadata.ColumnNames.GpsLatitudeIndicatorValue, string.Empty, dataType, extraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

				oOriginalValue = GetOriginalColumnValue(GpsReadingMetadata.ColumnNames.GpsLongitudeIndicatorValue);    
				sOriginalValue = (string)str.GpsLongitudeIndicatorValue;
				dataType = "System.String";
				extraInfo = string.Empty;

				if (oOriginalValue != null && sOriginalValue != null && Convert.ToString(oOriginalValue) != sOriginalValue)
                    AddChangeLog(Convert.ToString(oOriginalValue), sOriginalValue, GpsReadingMetadata.ColumnNames.GpsLongitudeIndicatorValue, string.Empty, dataType, extraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

				oOriginalValue = GetOriginalColumnValue(GpsReadingMetadata.ColumnNames.GpsSpeedValue);    
				sOriginalValue = (string)str.GpsSpeedValue;
				dataType = "System.String";
				extraInfo = string.Empty;

				if (oOriginalValue != null && sOriginalValue != null && Convert.ToString(oOriginalValue) != sOriginalValue)
                    AddChangeLog(Convert.ToString(oOriginalValue), sOriginalValue, GpsReadingMetadata.ColumnNames.GpsSpeedValue, string.Empty, dataType, extraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

				oOriginalValue = GetOriginalColumnValue(GpsReadingMetadata.ColumnNames.GpsOrientationValue);    
				sOriginalValue = (string)str.GpsOrientationValue;
				dataType = "System.String";
				extraInfo = string.Empty;

				if (oOriginalValue != null && sOriginalValue != null && Convert.ToString(oOriginalValue) != sOriginalValue)
                    AddChangeLog(Convert.ToString(oOriginalValue), sOriginalValue, GpsReadingMetadata.ColumnNames.GpsOrientationValue, string.Empty, dataType, extraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

				oOriginalValue = GetOriginalColumnValue(GpsReadingMetadata.ColumnNames.GpsPowerOnValue);    
				sOriginalValue = (string)str.GpsPowerOnValue;
				dataType = "System.Boolean";
				extraInfo = string.Empty;

				if (oOriginalValue != null && sOriginalValue != null && Convert.ToString(oOriginalValue) != sOriginalValue)
                    AddChangeLog(Convert.ToString(oOriginalValue), sOriginalValue, GpsReadingMetadata.ColumnNames.GpsPowerOnValue, string.Empty, dataType, extraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

				oOriginalValue = GetOriginalColumnValue(GpsReadingMetadata.ColumnNames.GpsIgnitionOnValue);    
				sOriginalValue = (string)str.GpsIgnitionOnValue;
				dataType = "System.Boolean";
				extraInfo = string.Empty;

				if (oOriginalValue != null && sOriginalValue != null && Convert.ToString(oOriginalValue) != sOriginalValue)
                    AddChangeLog(Convert.ToString(oOriginalValue), sOriginalValue, GpsReadingMetadata.ColumnNames.GpsIgnitionOnValue, string.Empty, dataType, extraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

				oOriginalValue = GetOriginalColumnValue(GpsReadingMetadata.ColumnNames.GpsMilageValue);    
				sOriginalValue = (string)str.GpsMilageValue;
				dataType = "System.String";
				extraInfo = string.Empty;

				if (oOriginalValue != null && sOriginalValue != null && Convert.ToString(oOriginalValue) != sOriginalValue)
                    AddChangeLog(Convert.ToString(oOriginalValue), sOriginalValue, GpsReadingMetadata.ColumnNames.GpsMilageValue, string.Empty, dataType, extraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

            }
        }

        /// <summary>
        /// Appends one DataChangeLogger per changed column, tagged with the table name and this
        /// row's key as Id; nothing is written until the caller passes the list to
        /// DataLog.ProcessLog.
        /// </summary>
        void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataAccess.DataChangeLogger()
            {
                 DataSetname    = "GpsReading", FieldName  = columnName, OldValue     = orginalValue, NewValue     = currentValue, DataType     = dataType, DisplayFieldName  = overrideColumnName, EnumName      = enumName,
                 LookupRefFormula = lookupRefFormula,  LookupForeignKeyFormula = lookupForeignKeyFormula,  DataTypeExtraInfo = extraInfo,    HiddenDataChange = hiddenDataChange,   Id = this.IdGpsReading                 });
        }

        /// <summary>
        /// Logs the Database performancer here - Delegate function called
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            // The empty catch swallows any failure in building or sending the timing record, so
            // performance logging cannot make a completed save throw.
            try
            {
                // Returns at once when performance logging is switched off, so no record is built.
                if (!DataLog.LogDatabasePerformanceLoggerEnabled) return;
                queryStr = queryStr.IfNullOrEmpty(string.Empty);
                DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("GpsReading", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch { }
        }

		/// <summary>
		/// Deletes a row from the DataBase(Marks the row for deletion).
		/// </summary>
		static public void Delete(Int64 idGpsReading)
		{
			// Deletes by key without loading the row. The new object gets only its key,
			// AcceptChanges makes it look like an existing unchanged row, and MarkAsDeleted turns
			// the following Save into a delete. In Save, a Deleted row makes no copies and logs no
			// column changes, so only the current group's row is removed.
			GpsReading obj = new GpsReading();
			obj.IdGpsReading = idGpsReading;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}

		/// <summary>
		/// Deletes a row from the DataBase(Marks the row for deletion).
		/// </summary>
		static public void Delete(Int64 idGpsReading, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			GpsReading obj = new GpsReading();
			obj.IdGpsReading = idGpsReading;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			// Calls the base Save overload that takes an access type; this class does not override
			// that overload.
			obj.Save(sqlAccessType);
		}
	}
}
