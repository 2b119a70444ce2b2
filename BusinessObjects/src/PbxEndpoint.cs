/*
 * Persists PBX endpoint rows through EntitySpaces and copies each insert or update into the other
 * database groups that SessionData lists for the "PbxEndpoint" table. Save picks a connection for
 * the forced group and builds one copy per other group. It then logs changed fields, with the
 * password masked, saves this row, and saves the copies last, giving new copies this row's key.
 * Copies run with lookForOtherTablesToSave off, so they skip replication and logging. Cloning
 * leaves out every column whose name starts with "id", so the link ids travel only where Save
 * copies them explicitly. The static Delete helpers remove a row by key without loading it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Diagnostics;
using DataAccess;


namespace BusinessObjects
{
	[Serializable, DebuggerDisplay("Data = {Debug}"), XmlType("PbxEndpoint")]
	public class PbxEndpoint : esPbxEndpoint
	{
		/// <summary>
		/// When true, Save copies this row into other database groups and writes change and
		/// performance logs. The copies built by Save set it to false so their own Save goes
		/// straight to base.Save.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public PbxEndpoint()
		{
		
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug { get { return base.Debug;}}

		public override esEntity CreateInstance()
		{
			// Gives EntitySpaces a fresh instance of this concrete type whenever it needs a new
			// entity of the same kind.
			return new PbxEndpoint();
		}

		/// <summary>
		/// Generic clone method to clone all of the columns in this entity into another entity
		/// </summary>
		/// <typeparam name="T">Specify the type of of Entity you want it to be cloned into</typeparam>
		/// <returns>The rowstate of this entity will be added if you do the clone before the save</returns>
		public override T Clone<T>()
		{
			// Activator.CreateInstance needs T to have a public parameterless constructor; a type
			// without one fails here at run time.
			T clone = (T)Activator.CreateInstance(typeof(T));
			var currentListOfColumns = this.GetCurrentListOfColumns();
			foreach (string field in currentListOfColumns)
			{
				// Every column whose lowercase name starts with "id" is skipped. That covers the
				// key and the IdPbxAccount, IdUser and IdClient links, while "PbxEndpointId" does
				// not start with "id" and so is copied.
				if (field.ToLower().StartsWith("id")== false)
				{
			    	object value = this.GetColumn(field);
		    		clone.SetColumn(field, value);
				}
			}
			return clone;
		}
		/// <summary>
		/// Applies the same "id" prefix filter onto an entity that already exists, so the target
		/// keeps its own key and link ids.
		/// </summary>
		public void Clone(esEntity entity)
		{
			var currentListOfColumns = this.GetCurrentListOfColumns();
			foreach (string field in currentListOfColumns)
			{
				if (field.ToLower().StartsWith("id")== false)
				{
			    	object value = this.GetColumn(field);
		    		entity.SetColumn(field, value);
				}
			}
		}
		public override void Save()
		{
			// The connection is chosen from forceDatabaseGroup, so a caller that wants another
			// group calls ForceDataBaseGroup before Save.
			es.Connection.Name = SessionData.Instance.GetSqlConnName(
			SessionData.SQL1, forceDatabaseGroup, "PbxEndpoint", "Save");
		
			// This is captured before base.Save because the key copy at the end depends on whether
			// this row was an insert, judged by its state before it is written.
			bool newRowSavedToOtherTableGroups = this.RowState == esDataRowState.Added;
			List<PbxEndpoint> otherTableSaveList = new List<PbxEndpoint>();
			if (lookForOtherTablesToSave)
			{
				List<int> list = SessionData.IfCommonSavetoOtherGroupNumbers("PbxEndpoint",
					forceDatabaseGroup);
		    	
				// For each other group, a Modified row is matched to the row with the same key
				// there, and an Added row is cloned. A row in any other state, Deleted included,
				// queues nothing. For example, with groups [2, 3] and an added row, two copies are
				// queued and later written with this row's new key.
				foreach (int number in list)
				{
					if (this.RowState == esDataRowState.Modified)
					{
						PbxEndpoint temp = new PbxEndpoint();
						temp.ForceDataBaseGroup(number);
						// Loads the row with this key from the target group. When it is found,
						// Clone(temp) below overwrites its non-id columns, and its own link ids
						// stay as stored in that group.
						if (temp.LoadByPrimaryKey((long)this.IdPbxEndpoint) == false)
						{
							// For a group other than 0 with no matching row, a copy is built as a
							// new insert carrying this row's key, with auto-increment turned off
							// so the key is written as given.
							if (number != 0)
							{
								temp = this.Clone<PbxEndpoint>();
								temp.IdPbxEndpoint = this.IdPbxEndpoint;
								temp.Meta.Columns.FindByColumnName("IdPbxEndpoint").IsAutoIncrement = false;
								temp.ForceDataBaseGroup(number);
								temp.RowState = esDataRowState.Added;
							}
						}
						// The copy's own Save will then write it directly, with no logging or
						// further replication.
						temp.lookForOtherTablesToSave = false; //Turn off looking for other tables for the new save
						// This copies every column whose name does not start with "id" from this
						// row, so the pending edits reach the copy.
						this.Clone(temp);
						otherTableSaveList.Add(temp);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// The clone holds none of the id columns, so the three link ids are set by
						// hand on the next lines. The key is left unset because it may not exist
						// until this row's insert.
						PbxEndpoint temp = this.Clone<PbxEndpoint>();
						temp.IdPbxAccount = this.IdPbxAccount;
						temp.IdUser = this.IdUser;
						temp.IdClient = this.IdClient;
						temp.ForceDataBaseGroup(number);
						temp.lookForOtherTablesToSave = false; //Turn off looking for other tables for the new added				
						otherTableSaveList.Add(temp);
					}
				}
			}
			else
			{
              		// A copy built by another row's Save takes this path and is written directly,
              		// with no change log, no performance entry and no further replication.
              		base.Save();
				return;
			}


			
			
			
			DateTime t0 = DateTime.UtcNow;
			List<LoggingBase> changeLogList = new List<LoggingBase>();

			// LogChanges only looks at rows in the Modified state and reads their original values,
			// so it runs before base.Save writes the row.
			this.LogChanges(changeLogList);
			SetSearchText();

			base.Save();

			// DataLog only receives the list when at least one column differed; inserts and
			// deletes never add entries.
			if (changeLogList.Count > 0)
			{
				DataLog.ProcessLog(changeLogList);
			}
			DateTime t1 = DateTime.UtcNow;
			// The timed span covers logging and this row's save only, with a row count of 1. The
			// saves of the copies below fall outside it.
			LogDatabasePerformance(t0, t1, QueryTypes.Save, 1, this.Query.es.LastQuery);



			// Copies are saved only after this row so that, for an insert, the key this row
			// received from its own save can be handed to each of them.
			foreach (PbxEndpoint temp in otherTableSaveList)
			{
				if (newRowSavedToOtherTableGroups == true)
				{
					// For example, an insert that received key 12 here is written into each other
					// group with key 12, because auto-increment is switched off on the copy
					// instead of letting that group generate its own key.
					temp.IdPbxEndpoint = this.IdPbxEndpoint;
					temp.Meta.Columns.FindByColumnName("IdPbxEndpoint").IsAutoIncrement = false;
				}
				temp.Save();
			}

		}
		
		
   
         internal void SetSearchText()
        {
           
            if (this.RowState == esDataRowState.Added || this.RowState == esDataRowState.Modified)
            {
            }
        }
        
        // Returns the Get Type for  the column passed in
        public string GetColumnType(string columnName)
        {
            // Matching is on the exact, case-sensitive column name, so "PbxEndpointSipUrl" gives
            // "System.String" while "pbxendpointsipurl" falls to the default.
            switch (columnName)
            {
                
                case "IdPbxEndpoint":
                	return "System.Int64";		


                case "IdPbxAccount":
                	return "System.Int64";		


                case "IdUser":
                	return "System.Int64";		


                case "PbxEndpointUser":
                	return "System.String";		


                case "PbxEndpointPassword":
                	return "System.String";		


                case "PbxEndpointAlias":
                	return "System.String";		


                case "PbxEndpointSipUrl":
                	return "System.String";		


                case "IdClient":
                	return "System.Int64";		


                case "PbxEndpointStatus":
                	return "System.Int32";		


                case "PbxEndpointCallStatus":
                	return "System.Int32";		


                case "PbxEndpointId":
                	return "System.String";		

                // Any column not listed returns an empty string rather than throwing, and so does
                // a null name.
                default:
                	return "";		
            }
        }
		
		 /// <summary>
		 /// Adds one change entry for each non-key column whose text form differs between its
		 /// original and current value. Only Modified rows are examined, and IdPbxEndpoint itself
		 /// is never compared.
		 /// </summary>
		 internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
                object orginalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;


                orginalValue = this.GetOriginalColumnValue(PbxEndpointMetadata.ColumnNames.IdPbxAccount);
                currentValue = str.IdPbxAccount;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                // A column whose original or current value is null is not logged, so a change to
                // or from null leaves no entry; the same rule applies to every column below.
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue,
                        PbxEndpointMetadata.ColumnNames.IdPbxAccount, 
                        string.Empty,
                    	dataType, dataTypeExtraInfo,
                        string.Empty, string.Empty, string.Empty, string.Empty,
                        changeLogsList, false
                    );
                }
                orginalValue = this.GetOriginalColumnValue(PbxEndpointMetadata.ColumnNames.IdUser);
                currentValue = str.IdUser;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue,
                        PbxEndpointMetadata.ColumnNames.IdUser, 
                        string.Empty,
                    	dataType, dataTypeExtraInfo,
                        string.Empty, string.Empty, string.Empty, string.Empty,
                        changeLogsList, false
                    );
                }
                orginalValue = this.GetOriginalColumnValue(PbxEndpointMetadata.ColumnNames.PbxEndpointUser);
                currentValue = str.PbxEndpointUser;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue,
                        PbxEndpointMetadata.ColumnNames.PbxEndpointUser, 
                        string.Empty,
                    	dataType, dataTypeExtraInfo,
                        string.Empty, string.Empty, string.Empty, string.Empty,
                        changeLogsList, false
                    );
                }
                orginalValue = this.GetOriginalColumnValue(PbxEndpointMetadata.ColumnNames.PbxEndpointPassword);
                currentValue = str.PbxEndpointPassword;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    // When the password changes, both the old and new values are logged as
                    // "********". The entry shows that the password changed without recording
                    // either value.
                    AddChangeLog("********", "********",
                        PbxEndpointMetadata.ColumnNames.PbxEndpointPassword, 
                        string.Empty,
                    	dataType, dataTypeExtraInfo,
                        string.Empty, string.Empty, string.Empty, string.Empty,
                        changeLogsList, false
                    );
                }
                orginalValue = this.GetOriginalColumnValue(PbxEndpointMetadata.ColumnNames.PbxEndpointAlias);
                currentValue = str.PbxEndpointAlias;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue,
                        PbxEndpointMetadata.ColumnNames.PbxEndpointAlias, 
                        string.Empty,
                    	dataType, dataTypeExtraInfo,
                        string.Empty, string.Empty, string.Empty, string.Empty,
                        changeLogsList, false
                    );
                }
                orginalValue = this.GetOriginalColumnValue(PbxEndpointMetadata.ColumnNames.PbxEndpointSipUrl);
                currentValue = str.PbxEndpointSipUrl;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue,
                        PbxEndpointMetadata.ColumnNames.PbxEndpointSipUrl, 
                        string.Empty,
                    	dataType, dataTypeExtraInfo,
                        string.Empty, string.Empty, string.Empty, string.Empty,
                        changeLogsList, false
                    );
                }
                orginalValue = this.GetOriginalColumnValue(PbxEndpointMetadata.ColumnNames.IdClient);
                currentValue = str.IdClient;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue,
                        PbxEndpointMetadata.ColumnNames.IdClient, 
                        string.Empty,
                    	dataType, dataTypeExtraInfo,
                        string.Empty, string.Empty, string.Empty, string.Empty,
                        changeLogsList, false
                    );
                }
                orginalValue = this.GetOriginalColumnValue(PbxEndpointMetadata.ColumnNames.PbxEndpointStatus);
                currentValue = str.PbxEndpointStatus;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue,
                        PbxEndpointMetadata.ColumnNames.PbxEndpointStatus, 
                        string.Empty,
                    	dataType, dataTypeExtraInfo,
                        string.Empty, string.Empty, string.Empty, string.Empty,
                        changeLogsList, false
                    );
                }
                orginalValue = this.GetOriginalColumnValue(PbxEndpointMetadata.ColumnNames.PbxEndpointCallStatus);
                currentValue = str.PbxEndpointCallStatus;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue,
                        PbxEndpointMetadata.ColumnNames.PbxEndpointCallStatus, 
                        string.Empty,
                    	dataType, dataTypeExtraInfo,
                        string.Empty, string.Empty, string.Empty, string.Empty,
                        changeLogsList, false
                    );
                }
                orginalValue = this.GetOriginalColumnValue(PbxEndpointMetadata.ColumnNames.PbxEndpointId);
                currentValue = str.PbxEndpointId;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue,
                        PbxEndpointMetadata.ColumnNames.PbxEndpointId, 
                        string.Empty,
                    	dataType, dataTypeExtraInfo,
                        string.Empty, string.Empty, string.Empty, string.Empty,
                        changeLogsList, false
                    );
                }
 
            }
        }
        /// <summary>
        /// Appends a DataChangeLogger keyed by this row's IdPbxEndpoint under the table name
        /// "PbxEndpoint". Nothing is sent here; Save passes the whole list to DataLog after the row
        /// is written.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName,  string dataType, 
			string dataTypeExtraInfo,
        	string enumName, string lookupRefFormula, string lookupForeignKeyFormula, 
        	string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange )
        {
            
            changeLogsList.Add(new DataChangeLogger
        	{
        		Id = this.IdPbxEndpoint,
        		DataSetname= "PbxEndpoint",
        		FieldName=columnName,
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
        /// Sends one performance record for the "PbxEndpoint" table when the performance logger is
        /// enabled. The collection's Save also calls it, passing its own row count.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
           
            // Any exception while building or sending the record is caught and dropped, so a
            // logging failure does not stop the save that called it.
            try
            {
                
                if (DataLog.LogDatabasePerformanceLoggerEnabled == false)
                    return;

                queryStr = queryStr.IfNullOrEmpty(string.Empty);
                DataLog.ProcessLog(new DatabasePerformanceLogger("PbxEndpoint", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
            }
        }
        
        
		/// <summary>
		/// Deletes by key without a read. The new entity gets only the key, and AcceptChanges makes
		/// it look like an existing row, so MarkAsDeleted leads to a delete instead of dropping a
		/// pending insert. Because the row is Deleted, Save's group loop queues no copies, so rows
		/// with the same key in other groups are left in place.
		/// </summary>
		public static void Delete(long idPbxEndpoint)
        {
            PbxEndpoint entity = new PbxEndpoint();
            entity.IdPbxEndpoint = idPbxEndpoint;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }
        
        /// <summary>
        /// Delete rows by type if sqlaccesstype is dynamicquery.  This helps Entityspaces 3 handle datagroup sql connections
        /// </summary>
        public static void Delete(long idPbxEndpoint, esSqlAccessType sqlAccessType)
        {
        	// Follows the same steps as Delete(long) but calls the Save overload that takes
        	// sqlAccessType, passing the given access type through.
        	PbxEndpoint entity = new PbxEndpoint();
            entity.IdPbxEndpoint = idPbxEndpoint;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
        	entity.Save(sqlAccessType);
        }
   
    }
}
