/*
 * Extends the WidgetSetting entity so that a save also writes the row into every other database
 * group that SessionData.IfCommonSavetoOtherGroupNumbers lists for this table. Save prepares one
 * copy per group and then runs the timed main save, which collects field-level change records from
 * LogChanges and passes them, with a performance record, to DataLog. It saves the copies last. The
 * two Clone methods fill those copies, GetColumnType maps column names to type names, and the
 * static Delete helpers remove a row by key alone.
 */
using DataAccess;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[XmlType("WidgetSetting")]
	public class WidgetSetting : esWidgetSetting
	{
		/// <summary>
		/// When true, Save copies the row into the other groups and writes the logs. The copies
		/// built inside Save set it to false, so their own Save goes straight to base.Save and does
		/// not copy again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		public WidgetSetting()
		{
			
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override EntitySpaces.Core.esEntityDebuggerView[] Debug { get { return base.Debug; } }

		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			return new WidgetSetting();
		}

		public override T Clone<T>()
		{
			T temp = new T();
			foreach (string s in this.GetCurrentListOfColumns())
			{
				// Any column whose lower-cased name starts with "id" is skipped, not only the key.
				// IdClient and IdUser are left out along with IdWidgetSetting, and only columns
				// such as WidgetName and WidgetSettingsDto are copied.
				if (!s.ToLower().StartsWith("id"))
				{															 
                    object value = this.GetColumn(s);
                    temp.SetColumn(s, value);
				}
			}
			return temp;
		}

		/// <summary>
		/// Uses the same "id" filter as Clone&lt;T&gt; but writes onto an existing entity. A row
		/// loaded from another group keeps its own key, IdClient and IdUser while taking this row's
		/// other values.
		/// </summary>
		public void Clone(EntitySpaces.Core.esEntity entity)
		{
			foreach (string s in this.GetCurrentListOfColumns())
			{
				if (!s.ToLower().StartsWith("id"))
				{
				    object value = this.GetColumn(s);
				    entity.SetColumn(s, value);
				}
			}
		}
		public override void Save()
		{
		    // The connection is chosen from the forced database group before either branch, so the
		    // plain base.Save path taken by the copies also uses it.
		    es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "WidgetSetting", "Save"); 

            // Captured before base.Save because the copies for a new row are saved afterwards and
            // must know that the main save was an insert.
            bool isNewRecordDontLookInSecondDb = this.RowState == EntitySpaces.Interfaces.esDataRowState.Added;
		    var list = new List<WidgetSetting>();
		    if (lookForOtherTablesToSave)
		    {
		        //Common Data across possible muliptle databases - save the same data to each database
		        foreach (int databaseGroup in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("WidgetSetting", this.forceDatabaseGroup))
		        {
		            if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
		            {
		                WidgetSetting testEntity = new WidgetSetting();
		                testEntity.ForceDataBaseGroup(databaseGroup);
		                // Looks for the same key in the target group. If it is missing and the
		                // group is not 0, an Added copy is rebuilt that carries this row's key,
		                // with auto-increment off so the insert keeps that key. In group 0 the
		                // unloaded entity is used as it is.
		                if (!testEntity.LoadByPrimaryKey(this.IdWidgetSetting) && databaseGroup != 0)
		                    // It could also be added to the default database (0)
		                    {
		                        testEntity = this.Clone<WidgetSetting>();
		                        testEntity.IdWidgetSetting = this.IdWidgetSetting;
		                        testEntity.Meta.Columns.FindByColumnName("IdWidgetSetting").IsAutoIncrement = false;
		                        testEntity.ForceDataBaseGroup(databaseGroup);
		                        testEntity.RowState = EntitySpaces.Interfaces.esDataRowState.Added; // Just in case, it was set to something else in the clone.
		                    }
		                testEntity.lookForOtherTablesToSave = false; // recusive save!
		                // Overwrites the target's non-id columns with this row's current values
		                // before the main save runs.
		                this.Clone((EntitySpaces.Core.esEntity)testEntity);
		                list.Add(testEntity);
		            }
		            else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
		            {
		                // The clone carries no id columns; for an insert it receives this row's
		                // key in the final loop, once the main save has run.
		                WidgetSetting testEntity = this.Clone<WidgetSetting>();
		                testEntity.ForceDataBaseGroup(databaseGroup);
		                testEntity.lookForOtherTablesToSave = false; // recusive save!
		                list.Add(testEntity);
		            }
		        }
		    }
		    else
		    {
		        // Callers that cleared the flag get only the base save, with no change log, search
		        // text or performance record.
		        base.Save();
		        return;
		    }

		    var startQuery = DateTime.UtcNow;

		    var changeLogsList = new List<LoggingBase>();

		    // Runs before base.Save so it sees the row state and original values as the caller
		    // left them.
		    this.LogChanges(changeLogsList);

		    this.SetSearchText();

		    base.Save();

		    // Change records reach DataLog only after base.Save returns; if it throws, nothing is
		    // logged and no copy is saved.
		    if (changeLogsList.Count > 0)
		    {
		        DataLog.ProcessLog(changeLogsList);
		    }

		    var endQuery = DateTime.UtcNow;
		    LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, ((EntitySpaces.DynamicQuery.esDynamicQuerySerializable)(this.Query)).es.LastQuery);

		    #region Clone to 2nd Database
		    // This is where the NEW record was added to database 0, now we need to copy it over to database 1
		    foreach (WidgetSetting entity in list)
		    {
		        // Only inserts need the key copied. Copies for updates already hold it, either
		        // from LoadByPrimaryKey or from the rebuilt clone.
		        if (isNewRecordDontLookInSecondDb)
		            // This will happen after the original object was saved, could not resave or the values might have changed in the relation object and we do not want that.
		        {
		            entity.IdWidgetSetting = this.IdWidgetSetting;
		            // With auto-increment off for the key column, the copy's insert uses the key
		            // the main row holds after its own save.
		            entity.Meta.Columns.FindByColumnName("IdWidgetSetting").IsAutoIncrement = false;
		        }
		        entity.Save();
		    }
		    #endregion
		}




        internal void SetSearchText()
        {
            if (this.RowState != EntitySpaces.Interfaces.esDataRowState.Added && this.RowState != EntitySpaces.Interfaces.esDataRowState.Modified)
            {
                return;
            }
            else
            {

                string searchText = string.Empty;

            }
        }

        /// <summary>
        /// The match is case-sensitive, and any other name gives an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            { 
                 	case "IdWidgetSetting" : return "System.Int64";
                	case "IdClient" : return "System.Int64";
                	case "WidgetName" : return "System.String";
                	case "WidgetSettingsDto" : return "System.String";
                	case "IdUser" : return "System.Int64";
                	
                default: return "";
            }
        }
        
        /// <summary>
        /// Adds one record per changed column, and only for Modified rows; IdWidgetSetting is not
        /// checked. The original value as a string is compared with the current value's string form
        /// from str. A record is added only when both are non-null and differ, so a change from or
        /// to null is not logged. Example: IdClient changed from 5 to 7 adds one IdClient record
        /// with old value "5".
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
			  //If this is an update, log the changes of data
            if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
            {
                  object oOriginalValue = null;            
                  string oCurrentValue = null;            
                  string sFullTypeName = string.Empty;            
                  string sExtraInfo  = string.Empty;    
                oOriginalValue  = this.GetOriginalColumnValue("IdClient");
                oCurrentValue = str.IdClient;
                sFullTypeName = "System.Int64";
                sExtraInfo = string.Empty;

                if (oOriginalValue != null && oCurrentValue != null && Convert.ToString(oOriginalValue) != oCurrentValue)
                {
                    var oldValue = Convert.ToString(oOriginalValue);

                    var hiddenDataChange = false;

                        
                      AddChangeLog(oldValue, oCurrentValue, "IdClient", string.Empty, sFullTypeName, sExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, hiddenDataChange);               
               }
                              oOriginalValue  = this.GetOriginalColumnValue("WidgetName");
                oCurrentValue = str.WidgetName;
                sFullTypeName = "System.String";
                sExtraInfo = string.Empty;

                if (oOriginalValue != null && oCurrentValue != null && Convert.ToString(oOriginalValue) != oCurrentValue)
                {
                    var oldValue = Convert.ToString(oOriginalValue);

                    var hiddenDataChange = false;

                        
                      AddChangeLog(oldValue, oCurrentValue, "WidgetName", string.Empty, sFullTypeName, sExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, hiddenDataChange);               
               }
                              oOriginalValue  = this.GetOriginalColumnValue("WidgetSettingsDto");
                oCurrentValue = str.WidgetSettingsDto;
                sFullTypeName = "System.String";
                sExtraInfo = string.Empty;

                if (oOriginalValue != null && oCurrentValue != null && Convert.ToString(oOriginalValue) != oCurrentValue)
                {
                    var oldValue = Convert.ToString(oOriginalValue);

                    var hiddenDataChange = false;

                        
                      AddChangeLog(oldValue, oCurrentValue, "WidgetSettingsDto", string.Empty, sFullTypeName, sExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, hiddenDataChange);               
               }
                              oOriginalValue  = this.GetOriginalColumnValue("IdUser");
                oCurrentValue = str.IdUser;
                sFullTypeName = "System.Int64";
                sExtraInfo = string.Empty;

                if (oOriginalValue != null && oCurrentValue != null && Convert.ToString(oOriginalValue) != oCurrentValue)
                {
                    var oldValue = Convert.ToString(oOriginalValue);

                    var hiddenDataChange = false;

                        
                      AddChangeLog(oldValue, oCurrentValue, "IdUser", string.Empty, sFullTypeName, sExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, hiddenDataChange);               
               }
                           
            }


        }

        /// <summary>
        /// Wraps the values in a DataChangeLogger keyed by this row's IdWidgetSetting under the
        /// dataset name WidgetSetting. Nothing is written until the caller passes the list to
        /// DataLog.ProcessLog.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataChangeLogger() { Id = this.IdWidgetSetting, DataSetname = "WidgetSetting", FieldName = columnName, OldValue = orginalValue, NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange });        
        }
        /// <summary>
        /// Sends a timing record for this table when performance logging is on;
        /// WidgetSettingCollection.Save also calls it with its own row count. Every exception is
        /// swallowed, so logging never fails the save that called it.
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

                DataLog.ProcessLog(new DatabasePerformanceLogger("WidgetSetting", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
                // Ignored
            }
        }

		#region Convenience Methods

		#region Static Methods

		/// <summary>
		/// Deletes by key without loading the row. AcceptChanges makes the key-only entity count as
		/// unchanged, so MarkAsDeleted turns it into a delete. Save builds group copies only for
		/// Modified and Added rows, so the delete runs on this row's connection alone.
		/// </summary>
		public static void Delete(Int64 idWidgetSetting)
		{
			var entity = new WidgetSetting { IdWidgetSetting = idWidgetSetting };
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		public static void Delete(Int64 idWidgetSetting, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			var entity = new WidgetSetting { IdWidgetSetting = idWidgetSetting };
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		#endregion
		#endregion
	}
}
