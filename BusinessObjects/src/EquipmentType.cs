using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
    /// <summary>
    /// Encapsulates the 'EquipmentType' table
    /// </summary>
	
	[System.Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("EquipmentType")]	
	public partial class EquipmentType : esEquipmentType
	{
		internal bool lookForOtherTablesToSave = true;
		public EquipmentType() {}

        /// <summary>
        /// Rows with no pending changes go straight to the base save so their stored checksum is
        /// not recomputed.
        /// </summary>
        public override void Save(esSqlAccessType sqlAccessType)
        {
            if (this.RowState == esDataRowState.Unchanged)
            {
                base.Save(sqlAccessType);
                return;
            }

            // The checksum must be refreshed before the base save so the value written to the
            // database matches the name fields being saved.
            EquipmentType.CalcEquipmentTypeCrc(this);
            base.Save(sqlAccessType);
        }

        /// <summary>
        /// Builds the checksum from EquipmentName, EquipmentNameShort and
        /// EquipmentRequiresRefNumber joined by underscores. For example, "Pump", "P" and true hash
        /// the text "Pump_P_True", so a change to any one of the three fields changes
        /// EquipmentTypeCrc.
        /// </summary>
        internal static void CalcEquipmentTypeCrc(EquipmentType equipmentType)
        {
            //create CRC code for easy comparison checking
            var t = DataAccess.Helpers.CalcCrc32(equipmentType.EquipmentName + "_" + equipmentType.EquipmentNameShort + "_" + equipmentType.EquipmentRequiresRefNumber.ToString());
            equipmentType.EquipmentTypeCrc = t;
        }

        /// <summary>
        /// RootHidden makes the debugger show the base debug view's entries directly instead of
        /// nesting them under this property.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        override protected esEntityDebuggerView[] Debug
        {
            get
            {
                return base.Debug;
            }
        }

        /// <summary>
		/// Create a new empty instance of this entity
		/// </summary>
		public override esEntity CreateInstance()
		{
            return new EquipmentType();
		}
        
        /// <summary>
        /// Copies every column except those whose name starts with "id" in any casing. That skips
        /// IdEquipmentType and also IdClient, so the caller must set any key it needs on the copy.
        /// </summary>
        public override T Clone<T>()
		{
		    //create a child clone of this record that can save to another databasegroup
            //screen out the identity column names
            var newEntity = System.Activator.CreateInstance<T>();

            foreach (string columnName in this.GetCurrentListOfColumns())
            {
                // The test is a case-insensitive prefix match, so any later column whose name
                // begins with "Id" is also left out of the copy.
                if (columnName.ToLower().StartsWith("id") == false)
                {
                    object value = this.GetColumn(columnName);
                    ((esEntity)newEntity).SetColumn(columnName, value);
                    
                }
            }

            return newEntity;

        }

        /// <summary>
        /// Copies the same non-"id" columns onto an existing entity. Keys already on the target,
        /// such as a row loaded from another group, stay as they are.
        /// </summary>
        public void Clone(esEntity entity)
        {
            //screen out the identity column names
            foreach (string columnName in this.GetCurrentListOfColumns())
            {
                if (columnName.ToLower().StartsWith("id") == false)
                {
                    object value = this.GetColumn(columnName);
                    entity.SetColumn(columnName, value);

                }
            }
        }
        
        /// <summary>
        /// Saves this row, then repeats the change in every other database group that shares
        /// EquipmentType records. The copies are saved only after this row's own save, change log
        /// and timing log have finished.
        /// </summary>
        public override void Save()
        {
            // The connection name is resolved for the current or forced database group before
            // anything is loaded or saved.
            es.Connection.Name =
                SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "EquipmentType", "Save");

            //see if this row is being added.  If so, you can affect the identity column.
            var isAdding = (RowState == esDataRowState.Added);

            // Copies are gathered first and saved at the end, so a failing primary save leaves the
            // other groups untouched.
            var clonedEntityList = new List<EquipmentType>();

            List<LoggingBase> changeLogsList;
            DateTime startQueryTime;

            // Copies are created with this flag set to false. They take the else branch, which
            // prevents them from fanning out again and skips their own change and timing logs.
            if (lookForOtherTablesToSave)
            {
                //loop through data sets that have records that are common to each group number.
                foreach (var databaseGroupNumber in SessionData.IfCommonSavetoOtherGroupNumbers("EquipmentType", forceDatabaseGroup))
                {
                    // An update must reach each group as an update if the row exists there, or as
                    // an insert with the same key if it does not.
                    if (RowState == esDataRowState.Modified)
                    {
                        //object insert to the target instead of update
                        var entityTargetInsert = new EquipmentType();
                        //force data from database group
                        entityTargetInsert.ForceDataBaseGroup(databaseGroupNumber);

                        // If the row loads, the loaded target is kept and receives the new values
                        // through Clone further down. Group 0 never gets a forced insert.
                        if (entityTargetInsert.LoadByPrimaryKey(IdEquipmentType) == false &&
                            databaseGroupNumber != 0) //if the group number is zero there is not need to create a new entity that is equal
                        {
                            //clone object by creating a new one and populate with the same exact identity column so that save will now be an INSERT instead of UPDATE
                            entityTargetInsert = this.Clone<EquipmentType>();

                            // The key is set by hand because Clone<T> skips id columns. Turning
                            // off auto-increment lets the insert write this exact key instead of
                            // generating a new one.
                            entityTargetInsert.IdEquipmentType = this.IdEquipmentType;

                            entityTargetInsert.Meta.Columns.FindByColumnName("IdEquipmentType").IsAutoIncrement = false;

                            entityTargetInsert.ForceDataBaseGroup(databaseGroupNumber);

                            // A row built by Clone<T> would otherwise not be treated as an insert,
                            // so the state is set explicitly to produce an INSERT.
                            entityTargetInsert.RowState = esDataRowState.Added; //force this so that it will be an insert instead of an update.
                        }

                        entityTargetInsert.lookForOtherTablesToSave = false; //this is so that it fully saves this object meanwhile ignoring any other group instructions

                        // Copies the current values onto the target, whether it was loaded or
                        // freshly cloned. A loaded row keeps its own keys.
                        Clone(entityTargetInsert);

                        clonedEntityList.Add(entityTargetInsert);
                    }
                    else if (RowState == esDataRowState.Added)
                    {
                        //clone object by creating a new one and populate with the same exact identity column so that save will now be an INSERT instead of UPDATE
                        var entityTargetInsert = this.Clone<EquipmentType>();

                        // The new row's key is not known until the base save below runs. The loop
                        // at the end fills it in.
                        entityTargetInsert.ForceDataBaseGroup(databaseGroupNumber);

                        entityTargetInsert.lookForOtherTablesToSave = false; //this is so that it fully saves this object mins ignoreing any other group instructions

                        clonedEntityList.Add(entityTargetInsert);
                    }
                }
            }
            else
            {
                //no processing required so do the normal save!
                base.Save();
                // Copies return here without writing change-log or timing entries.
                return;
            }

            #region Save and Setup changes for the Log System

            //grab utc date-time.  used for database performance logging
            startQueryTime = DateTime.UtcNow;

            //create a list that will have all the records to be logged in it
            changeLogsList = new List<LoggingBase>();

            //pass list that needs to be populated
            LogChanges(changeLogsList);

            //pass this work down another function because the savechanges() was becomming too cumbersome with all the changes.
            SetSearchText();

            //save normal data
            base.Save();

            //send off to be logged if the change log had any records in it
            if (changeLogsList.Count > 0)
                DataLog.ProcessLog(changeLogsList);

            //grab utc date-time again to measure the query duration
            var endQueryTime = DateTime.UtcNow;

            // The row count is always 1 for a single-entity save.
            LogDatabasePerformance(startQueryTime, endQueryTime, QueryTypes.Save, 1, this.Query.es.LastQuery);

            #endregion

            foreach (var clonedEntity in clonedEntityList)
            {
                // isAdding was captured before base.Save because the row no longer reads as Added
                // afterwards. The identity assigned by that save is copied onto each clone so
                // every group stores the same key.
                if (isAdding)
                {
                    clonedEntity.IdEquipmentType = IdEquipmentType;

                    clonedEntity.Meta.Columns.FindByColumnName("IdEquipmentType").IsAutoIncrement = false;
                }

                clonedEntity.Save();
            }
            
		}

        /// <summary>
        /// Returns early for Unchanged and Deleted rows, so only added or modified rows are
        /// processed.
        /// </summary>
        internal void SetSearchText()
        {
            //this is a helper to populate a field that can show up in a filter list.
            //if a foreign key id changed then it will show up as an int and that is not
            //appropriate to display to user.  we can store the lookup value however for
            //filter purpose

            //check to see if record is being added or updated.
            if (RowState != esDataRowState.Modified && RowState != esDataRowState.Added)
                return;

            var searchTxtVal = string.Empty;


        }

        #region Misc DataSet Helper functions

        /// <summary>
        /// Maps a column name to the .NET type name written into change-log records. Unknown names
        /// return an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {


                case "IdEquipmentType":
					return "System.Int64";

                case "IdClient":
					return "System.Int64";

                case "EquipmentName":
					return "System.String";

                case "EquipmentCreatedDate":
					return "System.DateTime";

                case "EquipmentCreatedIdUser":
					return "System.Int64";

                case "EquipmentRequiresRefNumber":
					return "System.Boolean";

                case "EquipmentTypeStatus":
					return "System.Int32";

                case "EquipmentTypeCrc":
					return "System.String";

                case "EquipmentNameShort":
					return "System.String";

                case "EquipmentNameAka":
					return "System.String";

                case "EquipmentForceCountIfZeroLogic":
					return "System.String";

                default:
                    return "";
            }
        }

        #endregion

        #region Log System

        /// <summary>
        /// Records one entry per changed column, and only for Modified rows. Added and Deleted rows
        /// produce no entries.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (RowState == esDataRowState.Modified)
            {
                Object orig = null;
                String cur = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;

                //get the original value BEFORE the update.

                orig = GetOriginalColumnValue(EquipmentTypeMetadata.ColumnNames.IdClient);
                // str returns the column's current value as text. Both sides are compared as
                // strings, and a column that is null before or after the change is not logged.
                cur = str.IdClient;
                dataType = this.GetColumnType(EquipmentTypeMetadata.ColumnNames.IdClient);
                dataTypeExtraInfo = string.Empty;
                // This same null-and-string test is repeated for every column below.
                if (orig != null && cur != null && Convert.ToString(orig) != cur)
                {
                    string columnDescription = Convert.ToString(orig); //replace the value with the "desciption field if there is one"

                    bool hiddenDataChange = false;

                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string displayFieldName = EquipmentTypeMetadata.ColumnNames.IdClient;
                    string overrideColumnName = "";

                    AddChangeLog(orig.ToString(), cur, displayFieldName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                orig = GetOriginalColumnValue(EquipmentTypeMetadata.ColumnNames.EquipmentName);
                cur = str.EquipmentName;
                dataType = this.GetColumnType(EquipmentTypeMetadata.ColumnNames.EquipmentName);
                dataTypeExtraInfo = string.Empty;
                if (orig != null && cur != null && Convert.ToString(orig) != cur)
                {
                    string columnDescription = Convert.ToString(orig); //replace the value with the "desciption field if there is one"

                    bool hiddenDataChange = false;

                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string displayFieldName = EquipmentTypeMetadata.ColumnNames.EquipmentName;
                    string overrideColumnName = "";

                    AddChangeLog(orig.ToString(), cur, displayFieldName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                orig = GetOriginalColumnValue(EquipmentTypeMetadata.ColumnNames.EquipmentCreatedDate);
                cur = str.EquipmentCreatedDate;
                dataType = this.GetColumnType(EquipmentTypeMetadata.ColumnNames.EquipmentCreatedDate);
                dataTypeExtraInfo = string.Empty;
                if (orig != null && cur != null && Convert.ToString(orig) != cur)
                {
                    string columnDescription = Convert.ToString(orig); //replace the value with the "desciption field if there is one"

                    //as datetimes change based on resolution of the database record, translate both to ticks for a more accurate comparison
                    if (orig is DateTime)
                    {
                        // Both sides are converted to ticks so the logged values use one precise
                        // format; one second is 10,000,000 ticks. The string test above has
                        // already decided that the value changed.
                        var d = (DateTime)orig;
                        columnDescription = d.Ticks.ToString();
                        cur = EquipmentCreatedDate.Ticks.ToString();
                    }

                    bool hiddenDataChange = false;

                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string displayFieldName = EquipmentTypeMetadata.ColumnNames.EquipmentCreatedDate;
                    string overrideColumnName = "";

                    AddChangeLog(columnDescription, cur, displayFieldName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                orig = GetOriginalColumnValue(EquipmentTypeMetadata.ColumnNames.EquipmentCreatedIdUser);
                cur = str.EquipmentCreatedIdUser;
                dataType = this.GetColumnType(EquipmentTypeMetadata.ColumnNames.EquipmentCreatedIdUser);
                dataTypeExtraInfo = string.Empty;
                if (orig != null && cur != null && Convert.ToString(orig) != cur)
                {
                    string columnDescription = Convert.ToString(orig); //replace the value with the "desciption field if there is one"

                    bool hiddenDataChange = false;

                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string displayFieldName = EquipmentTypeMetadata.ColumnNames.EquipmentCreatedIdUser;
                    string overrideColumnName = "";

                    AddChangeLog(orig.ToString(), cur, displayFieldName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                orig = GetOriginalColumnValue(EquipmentTypeMetadata.ColumnNames.EquipmentRequiresRefNumber);
                cur = str.EquipmentRequiresRefNumber;
                dataType = this.GetColumnType(EquipmentTypeMetadata.ColumnNames.EquipmentRequiresRefNumber);
                dataTypeExtraInfo = string.Empty;
                if (orig != null && cur != null && Convert.ToString(orig) != cur)
                {
                    string columnDescription = Convert.ToString(orig); //replace the value with the "desciption field if there is one"

                    bool hiddenDataChange = false;

                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string displayFieldName = EquipmentTypeMetadata.ColumnNames.EquipmentRequiresRefNumber;
                    string overrideColumnName = "";

                    AddChangeLog(orig.ToString(), cur, displayFieldName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                orig = GetOriginalColumnValue(EquipmentTypeMetadata.ColumnNames.EquipmentTypeStatus);
                cur = str.EquipmentTypeStatus;
                dataType = this.GetColumnType(EquipmentTypeMetadata.ColumnNames.EquipmentTypeStatus);
                dataTypeExtraInfo = string.Empty;
                if (orig != null && cur != null && Convert.ToString(orig) != cur)
                {
                    string columnDescription = Convert.ToString(orig); //replace the value with the "desciption field if there is one"

                    bool hiddenDataChange = false;

                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string displayFieldName = EquipmentTypeMetadata.ColumnNames.EquipmentTypeStatus;
                    string overrideColumnName = "";

                    AddChangeLog(orig.ToString(), cur, displayFieldName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                orig = GetOriginalColumnValue(EquipmentTypeMetadata.ColumnNames.EquipmentTypeCrc);
                cur = str.EquipmentTypeCrc;
                dataType = this.GetColumnType(EquipmentTypeMetadata.ColumnNames.EquipmentTypeCrc);
                dataTypeExtraInfo = string.Empty;
                if (orig != null && cur != null && Convert.ToString(orig) != cur)
                {
                    string columnDescription = Convert.ToString(orig); //replace the value with the "desciption field if there is one"

                    bool hiddenDataChange = false;

                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string displayFieldName = EquipmentTypeMetadata.ColumnNames.EquipmentTypeCrc;
                    string overrideColumnName = "";

                    AddChangeLog(orig.ToString(), cur, displayFieldName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                orig = GetOriginalColumnValue(EquipmentTypeMetadata.ColumnNames.EquipmentNameShort);
                cur = str.EquipmentNameShort;
                dataType = this.GetColumnType(EquipmentTypeMetadata.ColumnNames.EquipmentNameShort);
                dataTypeExtraInfo = string.Empty;
                if (orig != null && cur != null && Convert.ToString(orig) != cur)
                {
                    string columnDescription = Convert.ToString(orig); //replace the value with the "desciption field if there is one"

                    bool hiddenDataChange = false;

                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string displayFieldName = EquipmentTypeMetadata.ColumnNames.EquipmentNameShort;
                    string overrideColumnName = "";

                    AddChangeLog(orig.ToString(), cur, displayFieldName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                orig = GetOriginalColumnValue(EquipmentTypeMetadata.ColumnNames.EquipmentNameAka);
                cur = str.EquipmentNameAka;
                dataType = this.GetColumnType(EquipmentTypeMetadata.ColumnNames.EquipmentNameAka);
                dataTypeExtraInfo = string.Empty;
                if (orig != null && cur != null && Convert.ToString(orig) != cur)
                {
                    string columnDescription = Convert.ToString(orig); //replace the value with the "desciption field if there is one"

                    bool hiddenDataChange = false;

                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string displayFieldName = EquipmentTypeMetadata.ColumnNames.EquipmentNameAka;
                    string overrideColumnName = "";

                    AddChangeLog(orig.ToString(), cur, displayFieldName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                orig = GetOriginalColumnValue(EquipmentTypeMetadata.ColumnNames.EquipmentForceCountIfZeroLogic);
                cur = str.EquipmentForceCountIfZeroLogic;
                dataType = this.GetColumnType(EquipmentTypeMetadata.ColumnNames.EquipmentForceCountIfZeroLogic);
                dataTypeExtraInfo = string.Empty;
                if (orig != null && cur != null && Convert.ToString(orig) != cur)
                {
                    string columnDescription = Convert.ToString(orig); //replace the value with the "desciption field if there is one"

                    bool hiddenDataChange = false;

                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string displayFieldName = EquipmentTypeMetadata.ColumnNames.EquipmentForceCountIfZeroLogic;
                    string overrideColumnName = "";

                    AddChangeLog(orig.ToString(), cur, displayFieldName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }


            }


        }


        /// <summary>
        /// Logs the change
        /// </summary>
        /// <param name="orginalValue">value before change</param>
        /// <param name="currentValue">value of after save</param>
        /// <param name="columnName">name of the column</param>
        /// <param name="dataType">the column type</param>
        /// <param name="dataTypeExtraInfo">extra data about the column</param>
        /// <param name="enumName">null if there is no </param>
        /// <param name="lookupRefFormula">A way to make the old and new values meaningful to our user. Ex. old Site 5, new Site 62</param>
        /// <param name="lookupForeignKeyFormula">the foreign target column that has the readable descrition that we want to make available for our user</param>
        /// <param name="extraInfo">other column values that would useful to know when viewing our change log</param>
        /// <param name="changeLogsList">list we are adding our new records to.</param>
        /// <param name="hiddenDataChange">will flag that the change log record should be filtered out from the user</param>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            var dataSetName = "EquipmentType";

            var log = new DataChangeLogger()
            {
                Id = IdEquipmentType,
                DataSetname = dataSetName,
                FieldName = columnName,
                OldValue = orginalValue,
                NewValue = currentValue,
                DataType = dataType,
                DisplayFieldName = overrideColumnName,
                EnumName = enumName,
                LookupRefFormula = lookupRefFormula,
                LookupForeignKeyFormula = lookupForeignKeyFormula,
                DataTypeExtraInfo = extraInfo,
                HiddenDataChange = hiddenDataChange,

            };

            changeLogsList.Add(log);
        }

        /// <summary>
        /// Exceptions are swallowed so that a failure in performance logging cannot fail the save
        /// or set off further error logging.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {   //if this causes an error, then the logging of an error could cause an endless loop....
            try
            {
                // When performance logging is off, the method returns before building any log
                // record.
                if (DataLog.LogDatabasePerformanceLoggerEnabled == false)
                    return;

                // A missing query text is logged as an empty string rather than null.
                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                DataLog.ProcessLog(new DatabasePerformanceLogger("EquipmentType", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
            }
        }

        #endregion


        #region Delete commmands
        /// <summary>
        /// Deletes a row by key alone. AcceptChanges makes the key-only entity look like a loaded
        /// row, so MarkAsDeleted produces a DELETE and not an insert.
        /// </summary>
        public static void Delete(Int64 idEquipmentType)
        {
            var e = new EquipmentType();
            e.IdEquipmentType = idEquipmentType;
            e.AcceptChanges();
            e.MarkAsDeleted();
            // This goes through the overridden Save. A Deleted row creates no copies, so the
            // delete affects only this row's database group.
            e.Save();
        }

        /// <summary>
        /// Same as Delete above, but uses the overload that skips the checksum for unchanged rows
        /// and does no group fan-out or logging.
        /// </summary>
        public static void Delete(Int64 idEquipmentType, esSqlAccessType sqlAccessType)
        {
            var e = new EquipmentType();
            e.IdEquipmentType = idEquipmentType;
            e.AcceptChanges();
            e.MarkAsDeleted();
            e.Save(sqlAccessType);
        }
        #endregion
        
        [XmlIgnore]
		public Client UpToClientByIdClient
		{
			get
			{
                // When lazy loading is disabled this returns null, even if IdClient is set.
                if (this.es.IsLazyLoadDisabled) return null;
				
                // The client is loaded once and cached. Setting IdClient later does not reload it.
                if(_UpToClientByIdClient == null && IdClient != null)
				{
					_UpToClientByIdClient = new Client();
					_UpToClientByIdClient.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "EquipmentType", "CollLoad");
					// Registering the client as a pre-save dependency lets ApplyPreSaveKeys copy
					// its key into IdClient at save time.
					this.SetPreSave("UpToClientByIdClient", _UpToClientByIdClient);
					_UpToClientByIdClient.Query.Where(_UpToClientByIdClient.Query.IdClient == this.IdClient);
					_UpToClientByIdClient.Query.es2.Connection.Name =DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "EquipmentType", "CollLoad");
					_UpToClientByIdClient.Query.Load();
				}
		
				return _UpToClientByIdClient;
			}
			
			set
			{
				// The old registration is removed first so that a replaced or cleared client no
				// longer affects the save.
				this.RemovePreSave("UpToClientByIdClient");
				
				if(value == null)
				{
					this.IdClient = null;
					_UpToClientByIdClient = null;
				}
				else
				{
					this.IdClient = value.IdClient;
					_UpToClientByIdClient = value;
					this.SetPreSave("UpToClientByIdClient", _UpToClientByIdClient);
				}
			}
		}
				
		/// <summary>
		/// Runs before saving and copies the related client's key into IdClient. This covers a
		/// client that only received its key when it was saved. It is skipped for deleted rows.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if(!this.es.IsDeleted && _UpToClientByIdClient != null)
			{
				this.IdClient = _UpToClientByIdClient.IdClient;
			}
		}
	}


	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("EquipmentTypeCollection")]
	public partial class EquipmentTypeCollection : esEquipmentTypeCollection, IEnumerable<EquipmentType>
	{
		public EquipmentTypeCollection()
		{

		}
		
		#region Misc Collection Helpers
		
		/// <summary>
		/// The checksum is recomputed for every entity in the collection, including unchanged ones,
		/// before the batch save.
		/// </summary>
		public override void Save(esSqlAccessType sqlAccessType, bool continueUpdateOnError)
		{
		    foreach (EquipmentType entity in this)
		    {
		        EquipmentType.CalcEquipmentTypeCrc(entity);
		    }

			base.Save(sqlAccessType, continueUpdateOnError);
		}

		public EquipmentType FindByPrimaryKey(Int64 idEquipmentType)
		{
			// SingleOrDefault returns null when no row matches and throws if the collection holds
			// the key twice.
			return this.SingleOrDefault(e => e.IdEquipmentType == idEquipmentType);
		}
		/// <summary>
		/// The text is run as raw SQL exactly as given.
		/// </summary>
		public Boolean LoadFromSql(string sql)
        {
            return this.Load(esQueryType.Text, sql);
        }
        #endregion

        #region Save - Special

        /// <summary>
        /// Uses a batch save only when no other database group shares EquipmentType. Otherwise each
        /// entity saves on its own so its group fan-out runs.
        /// </summary>
        public override void Save()
        {
            es.Connection.Name =
                SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "EquipmentType", "Save");

            //if the records are common to other database groups, save each record on its own instead
            if (SessionData.IfCommonSavetoOtherGroupNumbers("EquipmentType", forceDatabaseGroup).Count > 0)
            {
                foreach (EquipmentType entity in this)
                {
                    // Each entity is pointed at the collection's forced group so its fan-out
                    // starts from the same group.
                    entity.ForceDataBaseGroup(forceDatabaseGroup);
                    entity.Save();
                }

                return;
            }

            //grab utc date-time.  used for database performance logging
            var startQueryTime = DateTime.UtcNow;

            //create a list that will have all the records to be logged in it
            var changeLogsList = new List<LoggingBase>();

            // Changes are collected for every entity before the batch save, while original values
            // are still available.
            foreach (EquipmentType equipmentTypeData in this)
            {
                equipmentTypeData.LogChanges(changeLogsList);

                equipmentTypeData.SetSearchText();
            }

            //save normal data
            base.Save();

            //send off to be logged if the change log had any records in it
            if (changeLogsList.Count > 0)
                DataLog.ProcessLog(changeLogsList);

            //grab utc date-time again to measure the query duration
            var endQueryTime = DateTime.UtcNow;

            // Unlike the single-entity save, the row count here is the number of entities in the
            // collection.
            EquipmentType.LogDatabasePerformance(startQueryTime, endQueryTime, QueryTypes.Save, this.Count, this.Query.es.LastQuery);

        }


        #endregion

    }



	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public partial class EquipmentTypeQuery : esEquipmentTypeQuery
	{
		public EquipmentTypeQuery()
		{

		}
		
		public EquipmentTypeQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "EquipmentTypeQuery";
		}
		
		#region Parameters
		/// <summary>
		/// Serializes the query to XML. The string-to-query operator below rebuilds it from that
		/// text.
		/// </summary>
		public static explicit operator string(EquipmentTypeQuery query)
		{
			return SerializeHelper.ToXml(query);
		}

		public static explicit operator EquipmentTypeQuery(string query)
		{
			return (EquipmentTypeQuery)SerializeHelper.FromXml(query, typeof(EquipmentTypeQuery));
		}
		#endregion
		
		
	}


}
