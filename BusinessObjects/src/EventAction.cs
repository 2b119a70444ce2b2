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
    /// Encapsulates the 'EventAction' table
    /// </summary>
	
	[System.Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("EventAction")]	
	public partial class EventAction : esEventAction
	{
		internal bool lookForOtherTablesToSave = true;
		public EventAction() {}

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
            return new EventAction();
		}
        
        /// <summary>
        /// Copies every column except those whose name starts with "id" in any casing. That skips
        /// IdEventAction and also EventActionIdForeignKey is kept, because its name starts with
        /// "EventAction".
        /// </summary>
        public override T Clone<T>()
		{
		    //create a child clone of this record that can save to another databasegroup
            //screen out the identity column names
            var newEntity = System.Activator.CreateInstance<T>();

            foreach (string columnName in this.GetCurrentListOfColumns())
            {
                if (columnName.ToLower().StartsWith("id") == false)
                {
                    object value = this.GetColumn(columnName);
                    ((esEntity)newEntity).SetColumn(columnName, value);
                    
                }
            }

            return newEntity;

        }

        /// <summary>
        /// Copies the non-"id" columns onto an existing entity, leaving the target's own keys as
        /// they are.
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
        /// Saves this row on the SQL2 connection, then repeats the change in every other database
        /// group that shares EventAction records.
        /// </summary>
        public override void Save()
        {
            es.Connection.Name =
                SessionData.Instance.GetSqlConnName(SessionData.SQL2, forceDatabaseGroup, "EventAction", "Save");

            //see if this row is being added.  If so, you can affect the identity column.
            var isAdding = (RowState == esDataRowState.Added);

            // Copies are saved only after this row's save and logging succeed, so a failed primary
            // save leaves other groups untouched.
            var clonedEntityList = new List<EventAction>();

            List<LoggingBase> changeLogsList;
            DateTime startQueryTime;

            // Copies carry a false flag. They take the else branch, with no further fan-out and no
            // change or timing logs.
            if (lookForOtherTablesToSave)
            {
                //loop through data sets that have records that are common to each group number.
                foreach (var databaseGroupNumber in SessionData.IfCommonSavetoOtherGroupNumbers("EventAction", forceDatabaseGroup))
                {
                    // An update is applied as an update where the row exists in the target group,
                    // or as an insert with the same key where it does not.
                    if (RowState == esDataRowState.Modified)
                    {
                        //object insert to the target instead of update
                        var entityTargetInsert = new EventAction();
                        //force data from database group
                        entityTargetInsert.ForceDataBaseGroup(databaseGroupNumber);

                        // Group 0 never gets a forced insert. A row that loads is kept and
                        // receives the new values through Clone further down.
                        if (entityTargetInsert.LoadByPrimaryKey(IdEventAction) == false)
                        {
                            // A row missing from group 0 is skipped.
                            if (databaseGroupNumber == 0)
                                continue;

                            //clone object by creating a new one and populate with the same exact identity column so that save will now be an INSERT instead of UPDATE
                            entityTargetInsert = this.Clone<EventAction>();

                            // The key is set by hand because Clone<T> skips id columns.
                            // Auto-increment is turned off so the insert uses this exact key.
                            entityTargetInsert.IdEventAction = this.IdEventAction;

                            entityTargetInsert.Meta.Columns.FindByColumnName("IdEventAction").IsAutoIncrement = false;

                            entityTargetInsert.ForceDataBaseGroup(databaseGroupNumber);

                            // The state is set explicitly so the save produces an INSERT.
                            entityTargetInsert.RowState = esDataRowState.Added; //force this so that it will be an insert instead of an update.
                        }

                        entityTargetInsert.lookForOtherTablesToSave = false; //this is so that it fully saves this object meanwhile ignoring any other group instructions

                        Clone(entityTargetInsert);

                        clonedEntityList.Add(entityTargetInsert);
                    }
                    else if (RowState == esDataRowState.Added)
                    {
                        //clone object by creating a new one and populate with the same exact identity column so that save will now be an INSERT instead of UPDATE
                        var entityTargetInsert = this.Clone<EventAction>();

                        // The key is not known until the base save below. The final loop copies it
                        // onto the clone.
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

            // The row count is always 1 here.
            LogDatabasePerformance(startQueryTime, endQueryTime, QueryTypes.Save, 1, this.Query.es.LastQuery);

            #endregion

            foreach (var clonedEntity in clonedEntityList)
            {
                // isAdding was captured before base.Save because the row is no longer Added
                // afterwards. The newly assigned identity is copied so every group stores the same
                // key.
                if (isAdding)
                {
                    clonedEntity.IdEventAction = IdEventAction;

                    clonedEntity.Meta.Columns.FindByColumnName("IdEventAction").IsAutoIncrement = false;
                }

                clonedEntity.Save();
            }
            
		}

        /// <summary>
        /// Only added or modified rows pass the check below.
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


                case "IdEventAction":
					return "System.Int64";

                case "EventActionIdForeignKey":
					return "System.Int64";

                case "EventActionType":
					return "System.String";

                case "EventActionDateTime":
					return "System.DateTime";

                case "EventActionNotes":
					return "System.String";

                case "EventActionForeignTable":
					return "System.String";

                default:
                    return "";
            }
        }

        #endregion

        #region Log System

        /// <summary>
        /// Writes change-log entries for Modified rows only. A column that is null before or after
        /// the change is skipped.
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

                orig = GetOriginalColumnValue(EventActionMetadata.ColumnNames.EventActionIdForeignKey);
                // Both sides are compared as text, using the str accessor for the current value.
                cur = str.EventActionIdForeignKey;
                dataType = this.GetColumnType(EventActionMetadata.ColumnNames.EventActionIdForeignKey);
                dataTypeExtraInfo = string.Empty;
                if (orig != null && cur != null && Convert.ToString(orig) != cur)
                {
                    string columnDescription = Convert.ToString(orig); //replace the value with the "desciption field if there is one"

                    bool hiddenDataChange = false;

                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string displayFieldName = EventActionMetadata.ColumnNames.EventActionIdForeignKey;
                    string overrideColumnName = "";

                    AddChangeLog(orig.ToString(), cur, displayFieldName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                orig = GetOriginalColumnValue(EventActionMetadata.ColumnNames.EventActionType);
                cur = str.EventActionType;
                dataType = this.GetColumnType(EventActionMetadata.ColumnNames.EventActionType);
                dataTypeExtraInfo = string.Empty;
                if (orig != null && cur != null && Convert.ToString(orig) != cur)
                {
                    string columnDescription = Convert.ToString(orig); //replace the value with the "desciption field if there is one"

                    bool hiddenDataChange = false;

                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string displayFieldName = EventActionMetadata.ColumnNames.EventActionType;
                    string overrideColumnName = "";

                    AddChangeLog(orig.ToString(), cur, displayFieldName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                orig = GetOriginalColumnValue(EventActionMetadata.ColumnNames.EventActionDateTime);
                cur = str.EventActionDateTime;
                dataType = this.GetColumnType(EventActionMetadata.ColumnNames.EventActionDateTime);
                dataTypeExtraInfo = string.Empty;
                if (orig != null && cur != null && Convert.ToString(orig) != cur)
                {
                    string columnDescription = Convert.ToString(orig); //replace the value with the "desciption field if there is one"

                    //as datetimes change based on resolution of the database record, translate both to ticks for a more accurate comparison
                    if (orig is DateTime)
                    {
                        // Both sides are logged as ticks, where one second is 10,000,000 ticks, so
                        // the entries keep full precision.
                        var d = (DateTime)orig;
                        columnDescription = d.Ticks.ToString();
                        cur = EventActionDateTime.Ticks.ToString();
                    }

                    bool hiddenDataChange = false;

                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string displayFieldName = EventActionMetadata.ColumnNames.EventActionDateTime;
                    string overrideColumnName = "";

                    AddChangeLog(columnDescription, cur, displayFieldName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                orig = GetOriginalColumnValue(EventActionMetadata.ColumnNames.EventActionNotes);
                cur = str.EventActionNotes;
                dataType = this.GetColumnType(EventActionMetadata.ColumnNames.EventActionNotes);
                dataTypeExtraInfo = string.Empty;
                if (orig != null && cur != null && Convert.ToString(orig) != cur)
                {
                    string columnDescription = Convert.ToString(orig); //replace the value with the "desciption field if there is one"

                    bool hiddenDataChange = false;

                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string displayFieldName = EventActionMetadata.ColumnNames.EventActionNotes;
                    string overrideColumnName = "";

                    AddChangeLog(orig.ToString(), cur, displayFieldName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }

                orig = GetOriginalColumnValue(EventActionMetadata.ColumnNames.EventActionForeignTable);
                cur = str.EventActionForeignTable;
                dataType = this.GetColumnType(EventActionMetadata.ColumnNames.EventActionForeignTable);
                dataTypeExtraInfo = string.Empty;
                if (orig != null && cur != null && Convert.ToString(orig) != cur)
                {
                    string columnDescription = Convert.ToString(orig); //replace the value with the "desciption field if there is one"

                    bool hiddenDataChange = false;

                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string enumName = "";
                    string extraInfo = "";
                    string displayFieldName = EventActionMetadata.ColumnNames.EventActionForeignTable;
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
            var dataSetName = "EventAction";

            var log = new DataChangeLogger()
            {
                Id = IdEventAction,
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
        /// Exceptions are swallowed so that a logging failure cannot fail the save or set off
        /// further error logging. A null query is logged as an empty string.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {   //if this causes an error, then the logging of an error could cause an endless loop....
            try
            {
                if (DataLog.LogDatabasePerformanceLoggerEnabled == false)
                    return;

                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                DataLog.ProcessLog(new DatabasePerformanceLogger("EventAction", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
            }
        }

        #endregion


        #region Delete commmands
        /// <summary>
        /// Deletes a row by key alone. AcceptChanges makes the key-only entity look loaded, so
        /// MarkAsDeleted produces a DELETE.
        /// </summary>
        public static void Delete(Int64 idEventAction)
        {
            var e = new EventAction();
            e.IdEventAction = idEventAction;
            e.AcceptChanges();
            e.MarkAsDeleted();
            // This goes through the overridden Save. Deleted rows create no copies, so only this
            // row's group is affected.
            e.Save();
        }

        public static void Delete(Int64 idEventAction, esSqlAccessType sqlAccessType)
        {
            var e = new EventAction();
            e.IdEventAction = idEventAction;
            e.AcceptChanges();
            e.MarkAsDeleted();
            e.Save(sqlAccessType);
        }
        #endregion
        

	

	}


	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[XmlType("EventActionCollection")]
	public partial class EventActionCollection : esEventActionCollection, IEnumerable<EventAction>
	{
		public EventActionCollection()
		{

		}
		
		#region Misc Collection Helpers
		

		public EventAction FindByPrimaryKey(Int64 idEventAction)
		{
			// SingleOrDefault returns null when no row matches and throws if the key appears
			// twice.
			return this.SingleOrDefault(e => e.IdEventAction == idEventAction);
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
        /// Uses a batch save only when no other database group shares EventAction. Otherwise each
        /// entity saves separately so its fan-out runs.
        /// </summary>
        public override void Save()
        {
            es.Connection.Name =
                SessionData.Instance.GetSqlConnName(SessionData.SQL2, forceDatabaseGroup, "EventAction", "Save");

            //if the records are common to other database groups, save each record on its own instead
            if (SessionData.IfCommonSavetoOtherGroupNumbers("EventAction", forceDatabaseGroup).Count > 0)
            {
                foreach (EventAction entity in this)
                {
                    // Each entity uses the collection's forced group as the starting point for its
                    // fan-out.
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
            // are still readable.
            foreach (EventAction eventActionData in this)
            {
                eventActionData.LogChanges(changeLogsList);

                eventActionData.SetSearchText();
            }

            //save normal data
            base.Save();

            //send off to be logged if the change log had any records in it
            if (changeLogsList.Count > 0)
                DataLog.ProcessLog(changeLogsList);

            //grab utc date-time again to measure the query duration
            var endQueryTime = DateTime.UtcNow;

            // The row count logged is the size of the whole collection.
            EventAction.LogDatabasePerformance(startQueryTime, endQueryTime, QueryTypes.Save, this.Count, this.Query.es.LastQuery);

        }


        #endregion

    }



	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public partial class EventActionQuery : esEventActionQuery
	{
		public EventActionQuery()
		{

		}
		
		public EventActionQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "EventActionQuery";
		}
		
		#region Parameters
		/// <summary>
		/// Serializes the query to XML. The reverse operator below rebuilds it from that text.
		/// </summary>
		public static explicit operator string(EventActionQuery query)
		{
			return SerializeHelper.ToXml(query);
		}

		public static explicit operator EventActionQuery(string query)
		{
			return (EventActionQuery)SerializeHelper.FromXml(query, typeof(EventActionQuery));
		}
		#endregion
		
		
	}


}
