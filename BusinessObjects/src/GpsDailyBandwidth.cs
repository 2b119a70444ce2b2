/*
 * Defines the GpsDailyBandwidth entity on top of the EntitySpaces base class esGpsDailyBandwidth.
 * It adds copying without key columns, change logging, timing logs and deletes by key. Save is the
 * hub: it picks a connection for the entity's database group, asks SessionData which other groups
 * share this table, and prepares copies for them. It then logs changed columns, saves itself and
 * finally saves the copies. The lookForOtherTablesToSave flag is the state these steps share:
 * every copy has it cleared, so the copy's own Save does a plain base save and does not fan out
 * again.
 */
namespace BusinessObjects
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
	using System.Xml.Serialization;

	using EntitySpaces.Core;
	using EntitySpaces.DynamicQuery;
	using EntitySpaces.Interfaces;

	using DataAccess;


	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
    [XmlType("GpsDailyBandwidth")]
	public class GpsDailyBandwidth : esGpsDailyBandwidth
	{
        // this is primarily used for when copying the same object into Different Database tables
        // that are linked to each other where we need to copy any child tables too.
        internal bool lookForOtherTablesToSave = true;

		public GpsDailyBandwidth()
		{
		}

        /// <summary>
        /// RootHidden makes the debugger show the items of the base class's debug view directly,
        /// without a node for the property itself.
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
		/// Gives an empty entity of this derived type, so an instance created through the base gets
		/// the overrides in this class.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return (esEntity)new GpsDailyBandwidth();
		}

        /// <summary>
        /// replaces the generic Clone so that Id columns are not copied.
        /// this way we maintain the Primary Key OUT of the cloneing.
        /// Usage is:
        /// GpsDailyBandwidth newObject = oldobject.Clone&lt;GpsDailyBandwidth&gt;();
        /// </summary>
        /// <typeparam name="T">this is set automatically based on the object you are working on</typeparam>
        /// <returns>the new object that is a Copy of the original</returns>
        public override T Clone<T>()
        {
            // The new object starts with nothing set, so every column the filter below skips stays
            // unset on the copy.
            T newObj = new T();

            var columns = this.GetCurrentListOfColumns();

            // The test is case-insensitive and by prefix. For example "IdGpsDevice" lowers to
            // "idgpsdevice" and is skipped, while "GpsDailyDate" is copied, so the device link is
            // left out as well as the primary key.
            foreach (string column in columns)
            {
                /* leave out ID columns */
                if (!column.ToLower().StartsWith("id"))
                {
                    object theValue = this.GetColumn(column);
                    newObj.SetColumn(column, theValue);
                }
            }

            return newObj;
        }

        // this is used to clone other Table (non_Primary_Key) columns to another object
        public void Clone(esEntity entity)
        {
            // Copies the same non-id columns into an entity that already exists. Save uses it to
            // overwrite a row loaded from another database group, whose own key and IdGpsDevice
            // stay as they were.
            var columns = this.GetCurrentListOfColumns();

            foreach (string column in columns)
            {
                /* not ,by default, Id columns */
                if (!column.ToLower().StartsWith("id"))
                {
                    object theValue = this.GetColumn(column);
                    entity.SetColumn(column, theValue);
                }
            }

        }

        /// <summary>
        /// Saves this row in its own database group and mirrors it into any other groups
        /// SessionData lists for this table. Copies are prepared before the save but written after
        /// it, because for an insert they need the key this row receives in base.Save.
        /// </summary>
        public override void Save()
        {

            // The connection name depends on forceDatabaseGroup, so it is set before anything is
            // loaded or saved; each copy sets its own connection when its Save runs.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,
                      forceDatabaseGroup,
                    "GpsDailyBandwidth", 
                    "Save");

            // Captured before the save, because it later decides whether the copies must be given
            // this row's new key.
            bool insert = this.RowState == esDataRowState.Added;

            List<GpsDailyBandwidth> otherTableEntities = new List<GpsDailyBandwidth>();

            // Copies built below have this flag cleared, so when they are saved at the end they
            // take the else branch and do a plain base save, which keeps the mirroring from
            // recursing.
            if (lookForOtherTablesToSave)
            {
                List<int> otherTables = SessionData.IfCommonSavetoOtherGroupNumbers("GpsDailyBandwidth", forceDatabaseGroup);

                // Only Modified and Added rows produce copies; a deleted or unchanged row matches
                // neither branch, so it is saved in its own group alone and a delete is not
                // carried to other groups.
                foreach (int dataBaseGroup in otherTables)
                {
                    // For an update, the matching row is looked up by key in the other group and
                    // updated there; if it is missing, it is recreated as an insert with the same
                    // key.
                    if (this.RowState == esDataRowState.Modified)
                    {
                        GpsDailyBandwidth other = new GpsDailyBandwidth();
                        other.ForceDataBaseGroup(dataBaseGroup);
                        if (!other.LoadByPrimaryKey(this.IdGpsDailyBandwidth))
                        {
                            // Group 0 is never cloned when the row is missing; it gets no copy at
                            // all.
                            if (dataBaseGroup != 0) // dont clone if its the original
                            {
                                // Clone<T> leaves the key out, so it is set by hand, and
                                // auto-increment is switched off so the insert writes this exact
                                // value instead of generating a new one.
                                other = this.Clone<GpsDailyBandwidth>();
                                other.IdGpsDailyBandwidth = this.IdGpsDailyBandwidth;
                                other.Meta.Columns.FindByColumnName("IdGpsDailyBandwidth").IsAutoIncrement = false;
                                other.ForceDataBaseGroup(dataBaseGroup);
                                // Marks the copy as a new row, so its save inserts rather than
                                // updates.
                                other.RowState = esDataRowState.Added;
                            }
                            else
                            {
                                continue;
                            }
                        }
                        // Stops the copy from fanning out again when it is saved.
                        other.lookForOtherTablesToSave = false;
                        // Overwrites every non-id column on the loaded or recreated row with this
                        // row's current values.
                        this.Clone(other); // and then copy this to the other table (note that this can be the original again)
                        otherTableEntities.Add(other);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // if this is a new row, its easier since we can just clone(copy) it from one to the other
                        GpsDailyBandwidth CloneEntity = this.Clone<GpsDailyBandwidth>();
                        // For an insert, the clone has no key yet; it receives this row's key
                        // after base.Save, in the loop at the end.
                        CloneEntity.ForceDataBaseGroup(dataBaseGroup);
                        CloneEntity.lookForOtherTablesToSave = false;
                        otherTableEntities.Add(CloneEntity);
                    }

                }

            }
            else
            {
                // Copies, and any caller that clears the flag, skip the change log and the timing
                // log and only save.
                base.Save();
                return;
            }
 
            // The timing window covers the change logging and the save itself.
            DateTime queryStart = System.DateTime.UtcNow;
            
            List<LoggingBase> changeLogsList = new List<LoggingBase>();

            // Runs before base.Save, so it still sees the row as Modified and can read its
            // original column values.
            LogChanges(changeLogsList);
            SetSearchText();

			base.Save();

            // Change entries are written only after the save has completed, and only when at least
            // one column changed.
            if (changeLogsList.Count > 0)
                DataLog.ProcessLog(changeLogsList);


            DateTime queryEnd = System.DateTime.UtcNow;
            // Records a row count of 1 and the last query text held by this entity's Query.
            LogDatabasePerformance(queryStart, queryEnd, QueryTypes.Save, 1, (string)((EntitySpaces.DynamicQuery.esDynamicQuerySerializable)Query).es.LastQuery);


            foreach (GpsDailyBandwidth otherTable in otherTableEntities)
            {
                // For inserts, the copies were cloned without a key and now get the key this row
                // received, with auto-increment off so every group keeps the same id. For example,
                // a new row saved with key 42 is inserted as 42 in each listed group.
                if (insert)
                {
					otherTable.IdGpsDailyBandwidth = this.IdGpsDailyBandwidth;
					otherTable.Meta.Columns.FindByColumnName("IdGpsDailyBandwidth").IsAutoIncrement = false;
                }
                // Each copy's Save sets its own connection for its forced group and, with its flag
                // cleared, only saves.
                otherTable.Save();
                
            }
        }

        
        internal void SetSearchText()
        {
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
				return;

			string searchText = string.Empty;

        }

        /// <summary>
        /// Maps a column name to the CLR type name of that column, for example "GpsDailyDate" to
        /// "System.DateTime". Any name not listed, including one with different casing, gives an
        /// empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            string type = "";

            switch(columnName)
            {
                case "IdGpsDailyBandwidth":
                    type = "System.Int64";
                    break;
                case "IdGpsDevice":
                    type = "System.Int64";
                    break;
                case "GpsDailyDate":
                    type = "System.DateTime";
                    break;
                case "GpsDailyData":
                    type = "System.Int32";
                    break;
                case "GpsDailyRecordCount":
                    type = "System.Int32";
                    break;
            }


            return type;
        }

        /// <summary>
        /// Adds one DataChangeLogger entry for each changed column of a modified row, checking
        /// IdGpsDevice, GpsDailyDate, GpsDailyData and GpsDailyRecordCount in that order; the
        /// primary key is not checked. A column is logged only when its original value and its
        /// current string are both non-null and their strings differ, so a change to or from null
        /// leaves no entry.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {  
            // Added is logged in the SQL Function
            if (this.RowState == esDataRowState.Modified)
            {
                object orginalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;

                orginalValue = this.GetOriginalColumnValue("IdGpsDevice");
                // this.str gives the current value as a string, so both sides are compared as
                // text; for example, an original 3 and a current "5" give an entry from "3" to
                // "5".
                currentValue = this.str.IdGpsDevice;
                dataType = ("System.Int64");
                dataTypeExtraInfo = string.Empty;
                if ((orginalValue != null && currentValue != null) && Convert.ToString(orginalValue) != currentValue)
                {
                    string orginalValueStr = System.Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "IdGpsDevice";
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                orginalValue = this.GetOriginalColumnValue("GpsDailyDate");
                currentValue = this.str.GpsDailyDate;
                dataType = ("System.DateTime");
                dataTypeExtraInfo = string.Empty;
                if ((orginalValue != null && currentValue != null) && Convert.ToString(orginalValue) != currentValue)
                {
                    string orginalValueStr = System.Convert.ToString(orginalValue);
                    // Dates are logged on both sides as tick counts instead of formatted text,
                    // while the test above still compared the formatted strings.
                    if (orginalValue is DateTime)
                    {
                         DateTime orginalDate = (DateTime)orginalValue;
                         orginalValueStr = orginalDate.Ticks.ToString();
                         currentValue = this.GpsDailyDate.Ticks.ToString();
                    }
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "GpsDailyDate";
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                orginalValue = this.GetOriginalColumnValue("GpsDailyData");
                currentValue = this.str.GpsDailyData;
                dataType = ("System.Int32");
                dataTypeExtraInfo = string.Empty;
                if ((orginalValue != null && currentValue != null) && Convert.ToString(orginalValue) != currentValue)
                {
                    string orginalValueStr = System.Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "GpsDailyData";
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                orginalValue = this.GetOriginalColumnValue("GpsDailyRecordCount");
                currentValue = this.str.GpsDailyRecordCount;
                dataType = ("System.Int32");
                dataTypeExtraInfo = string.Empty;
                if ((orginalValue != null && currentValue != null) && Convert.ToString(orginalValue) != currentValue)
                {
                    string orginalValueStr = System.Convert.ToString(orginalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string columnName = "GpsDailyRecordCount";
                    string overrideColumnName = "";
                    AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
            }

        }

        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, 
           string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo,
           List<LoggingBase> changeLogsList, bool hiddenDataChange )
        {
            // Each entry carries this row's key and the table name so it can be tied back to the
            // row; the caller decides when the list is written.
            changeLogsList.Add(new DataChangeLogger()
            {
                Id = this.IdGpsDailyBandwidth,
                DataSetname = "GpsDailyBandwidth",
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
        /// Sends one timing record for this table to DataLog when performance logging is switched
        /// on. It is also called by the collection. Every exception is swallowed, so a logging
        /// failure cannot make a save fail.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (DataLog.LogDatabasePerformanceLoggerEnabled == false)
                    return;

                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                DataLog.ProcessLog(new DatabasePerformanceLogger("GpsDailyBandwidth",
                    startQuery, endQuery,  queryStr.ToString()
                    , rowCount
                    , queryType));
            }
            catch
            {
            }
        }

        /// <summary>
        /// just Deletes
        /// </summary>
        public static void Delete(Int64 idGpsDailyBandwidth)
        {
            // Builds an entity that holds only the key. AcceptChanges makes it an existing,
            // unchanged row, so MarkAsDeleted has a stored row to mark. Because a deleted row
            // produces no copies in Save, only this entity's own database group is touched.
            var obj = new GpsDailyBandwidth();
            obj.IdGpsDailyBandwidth = idGpsDailyBandwidth;
            obj.AcceptChanges();
            obj.MarkAsDeleted();
            obj.Save();
        }

        /// <summary>
        /// just Deletes
        /// </summary>
        public static void Delete(Int64 idGpsDailyBandwidth, esSqlAccessType sqlAccessType)
        {
             // Same steps, but the save goes through the overload that takes an esSqlAccessType,
             // passing on the caller's choice.
             var obj = new GpsDailyBandwidth();
            obj.IdGpsDailyBandwidth = idGpsDailyBandwidth;
            obj.AcceptChanges();
            obj.MarkAsDeleted();
            obj.Save(sqlAccessType);
        }

	}
}
