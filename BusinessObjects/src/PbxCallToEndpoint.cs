/*
 * Persists call-to-endpoint link rows through EntitySpaces and copies each insert or update into
 * the other database groups that SessionData lists for the "PbxCallToEndpoint" table. Save first
 * picks a connection for the forced group and builds one copy of the row per other group. It then
 * records field-level changes, saves this row, and saves the copies last, giving new copies this
 * row's key so the key matches across groups. The copies have lookForOtherTablesToSave turned off,
 * so their own Save skips replication and logging and does not loop back. The static Delete
 * helpers remove a row by key without loading it first.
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
	[Serializable, DebuggerDisplay("Data = {Debug}"), XmlType("PbxCallToEndpoint")]
	public class PbxCallToEndpoint : esPbxCallToEndpoint
	{
		/// <summary>
		/// When true, Save copies this row into other database groups and writes change and
		/// performance logs. The copies built by Save set it to false, so their own Save goes
		/// straight to base.Save.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public PbxCallToEndpoint()
		{
		
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug { get { return base.Debug;}}

		/// <summary>
		/// Gives EntitySpaces a fresh instance of this concrete type whenever it needs a new entity
		/// of the same kind.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new PbxCallToEndpoint();
		}

		/// <summary>
		/// Generic clone method to clone all of the columns in this entity into another entity
		/// </summary>
		/// <typeparam name="T">Specify the type of of Entity you want it to be cloned into</typeparam>
		/// <returns>The rowstate of this entity will be added if you do the clone before the save</returns>
		public override T Clone<T>()
		{
			// Activator.CreateInstance needs T to have a public parameterless constructor; a type
			// without one fails here at run time rather than at compile time.
			T clone = (T)Activator.CreateInstance(typeof(T));
			var currentListOfColumns = this.GetCurrentListOfColumns();
			foreach (string field in currentListOfColumns)
			{
				// The primary key column IdPbxCallToEndpoint is skipped; foreign keys such as
				// IdPbxCall are copied, and the caller sets the key itself.
				if (field.ToLower() != "idpbxcalltoendpoint")
				{
			    	object value = this.GetColumn(field);
		    		clone.SetColumn(field, value);
				}
			}
			return clone;
		}
		/// <summary>
		/// Copies all columns except the primary key onto an entity that already exists, keeping
		/// its own key value.
		/// </summary>
		public void Clone(esEntity entity)
		{
			// Same column filter as Clone<T>, but it writes onto an entity that already exists, so
			// the target keeps its own key value.
			var currentListOfColumns = this.GetCurrentListOfColumns();
			foreach (string field in currentListOfColumns)
			{
				if (field.ToLower() != "idpbxcalltoendpoint")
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
			SessionData.SQL1, forceDatabaseGroup, "PbxCallToEndpoint", "Save");
		
			// This is captured before base.Save because the key copy at the end depends on whether
			// this row was an insert, judged by its state before it is written.
			bool newRowSavedToOtherTableGroups = this.RowState == esDataRowState.Added;
			List<PbxCallToEndpoint> otherTableSaveList = new List<PbxCallToEndpoint>();
			if (lookForOtherTablesToSave)
			{
				List<int> list = SessionData.IfCommonSavetoOtherGroupNumbers("PbxCallToEndpoint",
					forceDatabaseGroup);
		    	
				// For each other group, a Modified row is matched to the row with the same key
				// there, and an Added row is cloned. A row in any other state, Deleted included,
				// queues nothing. For example, with groups [0, 2] and a modified row absent from
				// both, group 0 is passed over and group 2 gets an inserted copy carrying this
				// row's key.
				foreach (int number in list)
				{
					if (this.RowState == esDataRowState.Modified)
					{
						PbxCallToEndpoint temp = new PbxCallToEndpoint();
						temp.ForceDataBaseGroup(number);
						// Loads the row with this key from the target group. When it is found,
						// Clone(temp) below overwrites its columns so the other group receives the
						// current values.
						if (temp.LoadByPrimaryKey((long)this.IdPbxCallToEndpoint) == false)
						{
							// When the row is missing in a group other than 0, it is inserted with
							// the same key and auto-increment turned off, so the key matches
							// across groups. Group 0 is skipped.
							if (number != 0)
							{
								temp = this.Clone<PbxCallToEndpoint>();
								temp.IdPbxCallToEndpoint = this.IdPbxCallToEndpoint;
								temp.Meta.Columns.FindByColumnName("IdPbxCallToEndpoint").IsAutoIncrement = false;
								temp.ForceDataBaseGroup(number);
								temp.RowState = esDataRowState.Added;
							}
							else
							{
								continue;
							}
						}
						temp.lookForOtherTablesToSave = false; //Turn off looking for other tables for the new save
						// For both a loaded row and a newly built copy, this copies every column
						// except the key from this row, so the queued copy carries the pending
						// edits.
						this.Clone(temp);
						otherTableSaveList.Add(temp);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// The clone holds IdPbxCall and the other non-key columns but no key yet,
						// because this row's key may not exist until its insert; the key is filled
						// in after base.Save below.
						PbxCallToEndpoint temp = this.Clone<PbxCallToEndpoint>();
						temp.ForceDataBaseGroup(number);
						temp.lookForOtherTablesToSave = false; //Turn off looking for other tables for the new added				
						otherTableSaveList.Add(temp);
					}
				}
			}
			else
			{
              		// A copy built by another row's Save takes this path: it is written directly,
              		// with no change log, no performance entry and no further replication.
              		base.Save();
				return;
			}


			
			
			
			DateTime t0 = DateTime.UtcNow;
			List<LoggingBase> changeLogList = new List<LoggingBase>();

			// LogChanges only looks at rows in the Modified state and reads their original column
			// values, so it runs before base.Save writes the row.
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
			// The timed span covers logging and this row's save only, with a row count of 1 and
			// the last query text. The saves of the copies below fall outside it.
			LogDatabasePerformance(t0, t1, QueryTypes.Save, 1, this.Query.es.LastQuery);



			// Copies are saved only after this row so that, for an insert, the key this row
			// received from its own save can be handed to each of them.
			foreach (PbxCallToEndpoint temp in otherTableSaveList)
			{
				if (newRowSavedToOtherTableGroups == true)
				{
					// For example, an insert that received key 57 here is written into each other
					// group with key 57, because auto-increment is switched off on the copy
					// instead of letting that group generate its own key.
					temp.IdPbxCallToEndpoint = this.IdPbxCallToEndpoint;
					temp.Meta.Columns.FindByColumnName("IdPbxCallToEndpoint").IsAutoIncrement = false;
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
            // Matching is on the exact, case-sensitive column name, so "IdPbxCall" gives
            // "System.Int64" while "idpbxcall" falls to the default.
            switch (columnName)
            {
                
                case "IdPbxCallToEndpoint":
                	return "System.Int64";		


                case "IdPbxCall":
                	return "System.Int64";		


                case "IdPbxEndpoint":
                	return "System.Int64";		


                case "PbxCallToEndpointStatus":
                	return "System.Int32";		


                case "PbxCallToEndpointCreatedTime":
                	return "System.DateTime";		

                // Any column not listed returns an empty string rather than throwing, and so does
                // a null name.
                default:
                	return "";		
            }
        }
		
		 /// <summary>
		 /// Adds one change entry for each non-key column whose text form differs between its
		 /// original and current value. Only Modified rows are examined, and IdPbxCallToEndpoint
		 /// itself is never compared.
		 /// </summary>
		 internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
                object orginalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;


                orginalValue = this.GetOriginalColumnValue(PbxCallToEndpointMetadata.ColumnNames.IdPbxCall);
                currentValue = str.IdPbxCall;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                // A column whose original or current value is null is not logged, so a change to
                // or from null leaves no entry.
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue,
                        PbxCallToEndpointMetadata.ColumnNames.IdPbxCall, 
                        string.Empty,
                    	dataType, dataTypeExtraInfo,
                        string.Empty, string.Empty, string.Empty, string.Empty,
                        changeLogsList, false
                    );
                }
                orginalValue = this.GetOriginalColumnValue(PbxCallToEndpointMetadata.ColumnNames.IdPbxEndpoint);
                currentValue = str.IdPbxEndpoint;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue,
                        PbxCallToEndpointMetadata.ColumnNames.IdPbxEndpoint, 
                        string.Empty,
                    	dataType, dataTypeExtraInfo,
                        string.Empty, string.Empty, string.Empty, string.Empty,
                        changeLogsList, false
                    );
                }
                orginalValue = this.GetOriginalColumnValue(PbxCallToEndpointMetadata.ColumnNames.PbxCallToEndpointStatus);
                currentValue = str.PbxCallToEndpointStatus;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue,
                        PbxCallToEndpointMetadata.ColumnNames.PbxCallToEndpointStatus, 
                        string.Empty,
                    	dataType, dataTypeExtraInfo,
                        string.Empty, string.Empty, string.Empty, string.Empty,
                        changeLogsList, false
                    );
                }
                orginalValue = this.GetOriginalColumnValue(PbxCallToEndpointMetadata.ColumnNames.PbxCallToEndpointCreatedTime);
                currentValue = str.PbxCallToEndpointCreatedTime;
                dataType = "System.DateTime";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
				// For a DateTime, both old and new values are logged as tick counts instead of
				// formatted text, so the entry holds the full value of each side.
				if(orginalValue is DateTime)
				{
				DateTime dt = (DateTime)orginalValue;
				orginalValue = dt.Ticks.ToString();
				currentValue = this.PbxCallToEndpointCreatedTime.Ticks.ToString();

				}
                    AddChangeLog(Convert.ToString(orginalValue), currentValue,
                        PbxCallToEndpointMetadata.ColumnNames.PbxCallToEndpointCreatedTime, 
                        string.Empty,
                    	dataType, dataTypeExtraInfo,
                        string.Empty, string.Empty, string.Empty, string.Empty,
                        changeLogsList, false
                    );
                }
 
            }
        }
        /// <summary>
        /// Appends a DataChangeLogger keyed by this row's IdPbxCallToEndpoint under the table name
        /// "PbxCallToEndpoint". Nothing is sent here; Save passes the whole list to DataLog after
        /// the row is written.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName,  string dataType, 
			string dataTypeExtraInfo,
        	string enumName, string lookupRefFormula, string lookupForeignKeyFormula, 
        	string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange )
        {
            
            changeLogsList.Add(new DataChangeLogger
        	{
        		Id = this.IdPbxCallToEndpoint,
        		DataSetname= "PbxCallToEndpoint",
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
        /// Sends one performance record for the "PbxCallToEndpoint" table when the performance
        /// logger is enabled. The collection's Save also calls it, passing its own row count.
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
                DataLog.ProcessLog(new DatabasePerformanceLogger("PbxCallToEndpoint", startQuery, endQuery, queryStr, rowCount, queryType));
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
		public static void Delete(long idPbxCallToEndpoint)
        {
            PbxCallToEndpoint entity = new PbxCallToEndpoint();
            entity.IdPbxCallToEndpoint = idPbxCallToEndpoint;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }
        
        /// <summary>
        /// Delete rows by type if sqlaccesstype is dynamicquery.  This helps Entityspaces 3 handle datagroup sql connections
        /// </summary>
        public static void Delete(long idPbxCallToEndpoint, esSqlAccessType sqlAccessType)
        {
        	// Follows the same steps as Delete(long) but calls the Save overload that takes
        	// sqlAccessType, passing the given access type through.
        	PbxCallToEndpoint entity = new PbxCallToEndpoint();
            entity.IdPbxCallToEndpoint = idPbxCallToEndpoint;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
        	entity.Save(sqlAccessType);
        }
   
    }
}
