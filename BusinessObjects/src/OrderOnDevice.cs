/*
 * Wraps one row of the OrderOnDevice table and extends its save so the row is also written to
 * other database groups. Save first gathers copies of the row for each extra group number from
 * SessionData. It then records column-level change logs, saves the primary row, logs timing, and
 * finally saves each queued copy. The copies have lookForOtherTablesToSave set to false, so their
 * own Save goes straight to the base save. The Clone helpers copy every column except those whose
 * names begin with "id", and the static Delete methods remove a row by key alone.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'OrderOnDevice' table
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("OrderOnDevice")]
	public class OrderOnDevice : esOrderOnDevice
	{
		/// <summary>
		/// When true, Save fans out to other database groups and writes change and performance
		/// logs. Copies made during that fan-out set it to false, so saving them does only the
		/// plain base save and never fans out again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		
		public OrderOnDevice()
		{
        }
		
		/// <summary>
		/// RootHidden makes the debugger show the base view's entries directly instead of nesting
		/// them under a Debug node.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get { return base.Debug; }
        }
        
        /// <summary>
        /// Factory the framework calls, so rows it creates are of this type rather than the
        /// generated base type.
        /// </summary>
        public override esEntity CreateInstance()
        {
            return new OrderOnDevice();
        }
        
        /// <summary>
        /// Returns a new T holding this row's values, with the key and foreign-key columns left
        /// unset.
        /// </summary>
        public override T Clone<T>()
        {
            T clone = new T();
            
            var tokens = this.GetCurrentListOfColumns();
            
            foreach (String columnName in tokens)
            {
                // Case-insensitive prefix test: "IdClient" becomes "idclient" and is skipped,
                // while "Status" or "DateCreatedIdTimeZone" is copied. So IdOrderOnDevice,
                // IdOrder, IdClient and IdUser are never copied.
                if (columnName.ToLower().StartsWith("id") == false)
                {
	                object originalValue = this.GetColumn(columnName);
	                clone.SetColumn(columnName, originalValue);
            	}
            }
            
            return clone;
        }
        
        /// <summary>
        /// Uses the same column filter as Clone&lt;T&gt;, but writes onto an existing entity. A row
        /// loaded from another group therefore keeps its own id columns and takes every other
        /// column from this row.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (String columnName in this.GetCurrentListOfColumns())
            {
                if (columnName.ToLower().StartsWith("id") == false)
                {
	                object originalValue = this.GetColumn(columnName);
	                entity.SetColumn(columnName, originalValue);
            	}
            }
        }		

		
		/// <summary>
		/// Overriding the esEntity.Save() Method
		/// </summary>
		public override void Save()
        {
			// The connection is chosen per call from the forced database group, so a copy saved
			// later after ForceDataBaseGroup goes to its own group.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "OrderOnDevice", "Save");
			
			// Captured before any saving, because the loop at the end must know whether the
			// primary row was an insert after base.Save has run.
			bool wasInAddMode = RowState == esDataRowState.Added;
		
			List<OrderOnDevice> saveOtherDataGroupList = new List<OrderOnDevice>();
			
			//setup other database(s) to save to
			if (lookForOtherTablesToSave)
			{
				//get any additional database group numbers that you lookup. Not all tables are replicated in each DB.
				List<int> groupNumbers = SessionData.IfCommonSavetoOtherGroupNumbers("OrderOnDevice", forceDatabaseGroup);
				
				// Only Modified and Added rows produce copies; a row in any other state queues
				// nothing and is not copied to other groups.
				foreach (int groupNumber in groupNumbers)
				{
					if (RowState == esDataRowState.Modified)
					{
						OrderOnDevice tempObject = new OrderOnDevice();
					
						tempObject.ForceDataBaseGroup(groupNumber);
	
						// For an update, the row is looked up by key in the target group; if it is
						// found, the loaded row is updated in place.
						if (!tempObject.LoadByPrimaryKey(IdOrderOnDevice))
						{
                            // When the target group lacks the row, groups other than 0 get a fresh
                            // insert with the same key, while group 0 is skipped.
                            if(groupNumber != 0)
                            {
    							tempObject = this.Clone<OrderOnDevice>();
                                tempObject.IdOrderOnDevice = IdOrderOnDevice;
                                // Turning off auto-increment lets the insert keep this row's key
                                // instead of having a new one generated.
                                tempObject.Meta.Columns.FindByColumnName("IdOrderOnDevice").IsAutoIncrement = false;

                                tempObject.ForceDataBaseGroup(groupNumber); 

                                // Clone<T> produces a new entity; setting Added explicitly makes
                                // its save an insert.
                                tempObject.RowState = esDataRowState.Added;
                            }
                            else
                            {
                                continue;
                            }
						}
						
						//don't look for more common records since we're doing a merge/traverse instead
						tempObject.lookForOtherTablesToSave = false;
                        // Overwrites the target's non-id columns with this row's current values;
                        // for a freshly cloned copy this repeats what Clone<T> already did.
                        this.Clone(tempObject);
						saveOtherDataGroupList.Add(tempObject);
					}
                    else if (RowState == esDataRowState.Added)
					{
						// For an insert the key is not known yet, so the copy is queued without it
						// and gets the key only after the primary save below.
						OrderOnDevice tempObject = this.Clone<OrderOnDevice>();

						tempObject.ForceDataBaseGroup(groupNumber);
						
						//don't look for more common records since we're doing a merge/traverse instead
						tempObject.lookForOtherTablesToSave = false;
	
						saveOtherDataGroupList.Add(tempObject);						
					}
				}
			}
			else
			{
                // This is the path the queued copies take: a plain save with no change logging,
                // search text, timing or further fan-out.
                base.Save();
                return;
			}
			
			DateTime startQuery = DateTime.UtcNow;
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			// LogChanges reads original column values, so it runs before base.Save while the row
			// still holds them.
			LogChanges(changeLogsList);

			SetSearchText();
			
			base.Save();
			
			//Process change logs in a separate thread so nothing else processes in the mean time if Primary table save is updating.
			if (changeLogsList.Count > 0)
			{
				// Change entries reach DataLog only after the primary save returns, and only when
				// at least one column changed.
				DataLog.ProcessLog(changeLogsList);
			}
			
			DateTime endQuery = DateTime.UtcNow;
			// The LastQuery text of this entity's query is logged with a row count of 1.
			LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);				

			//traverse insert/update for othergroups and save data
			foreach (OrderOnDevice objToSave in saveOtherDataGroupList)
			{
				// The primary save has now produced IdOrderOnDevice, so each insert copy takes
				// that key with auto-increment off, keeping the same id in every group. For
				// example, if the primary insert got 42, every copy is inserted with 42.
				if (wasInAddMode)
				{
					objToSave.IdOrderOnDevice = IdOrderOnDevice;
					objToSave.Meta.Columns.FindByColumnName("IdOrderOnDevice").IsAutoIncrement = false;
				}
				// Each copy's own Save takes the short path because its lookForOtherTablesToSave
				// is false.
				objToSave.Save();
			}
		}

		internal void SetSearchText()
		{
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified) 
			{
				return;
			}

			String searchText = string.Empty;
		}
										
						
		/// <summary>
		/// Maps a column name to its CLR type name. Matching is exact and case-sensitive, so
		/// "Status" yields "System.Int32" while "status" or an unknown name yields an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			string columnType = "";
		
			switch (columnName)
            {
                case "IdOrderOnDevice":
					columnType = "System.Int64";
                    break;
                case "IdOrder":
					columnType = "System.Int64";
                    break;
                case "IdClient":
					columnType = "System.Int64";
                    break;
                case "IdUser":
					columnType = "System.Int64";
                    break;
                case "DateCreated":
					columnType = "System.DateTime";
                    break;
                case "Status":
					columnType = "System.Int32";
                    break;
                case "SortIndex":
					columnType = "System.Int32";
                    break;
                case "AssignedByIdUser":
					columnType = "System.Int64";
                    break;
                case "FirstSyncTime":
					columnType = "System.DateTime";
                    break;
                case "DateCreatedIdTimeZone":
					columnType = "System.Int64";
                    break;
                case "OrderOnDeviceDriverCompleted":
					columnType = "System.Boolean";
                    break;
            }
			return columnType;
		}






		/// <summary>
		/// Adds one entry to changeLogsList for each changed column, and only for Modified rows;
		/// Added and Deleted rows add nothing. IdOrderOnDevice is never compared. Each column's
		/// original value, converted to a string, is compared with the entity's current string form
		/// from str.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (this.RowState == esDataRowState.Modified)
			{
				Object originalValue = null;
				String newChangeValue = null;
				String dataType = string.Empty;
				String extraInfo = string.Empty;
				
				originalValue = this.GetOriginalColumnValue("IdOrder");
                newChangeValue = str.IdOrder;
                dataType = "System.Int64";
                extraInfo = string.Empty;
				//Int64 
				if (originalValue != null && newChangeValue != null && Convert.ToString(originalValue) != newChangeValue)
				{
                    AddChangeLog(Convert.ToString(originalValue), newChangeValue, "IdOrder", "", dataType, extraInfo, "", "", "", "", changeLogsList, false);
			    }
				
				originalValue = this.GetOriginalColumnValue("IdClient");
                newChangeValue = str.IdClient;
                dataType = "System.Int64";
                extraInfo = string.Empty;
				//Int64 
				if (originalValue != null && newChangeValue != null && Convert.ToString(originalValue) != newChangeValue)
				{
                    AddChangeLog(Convert.ToString(originalValue), newChangeValue, "IdClient", "", dataType, extraInfo, "", "", "", "", changeLogsList, false);
			    }
				
				originalValue = this.GetOriginalColumnValue("IdUser");
                newChangeValue = str.IdUser;
                dataType = "System.Int64";
                extraInfo = string.Empty;
				//Int64 
				if (originalValue != null && newChangeValue != null && Convert.ToString(originalValue) != newChangeValue)
				{
                    AddChangeLog(Convert.ToString(originalValue), newChangeValue, "IdUser", "", dataType, extraInfo, "", "", "", "", changeLogsList, false);
			    }
				
				originalValue = this.GetOriginalColumnValue("DateCreated");
                newChangeValue = str.DateCreated;
                dataType = "System.DateTime";
                extraInfo = string.Empty;
				//DateTime 
				if (originalValue != null && newChangeValue != null && Convert.ToString(originalValue) != newChangeValue)
				{
					{
						// Once a difference is found, DateTime values are logged as tick counts
						// rather than formatted text, so both sides use the same form.
						if (originalValue is DateTime)
						{
							originalValue = ((DateTime)originalValue).Ticks.ToString();
							newChangeValue = DateCreated.Ticks.ToString();
						}
					}
                    AddChangeLog(Convert.ToString(originalValue), newChangeValue, "DateCreated", "", dataType, extraInfo, "", "", "", "", changeLogsList, false);
			    }
				
				originalValue = this.GetOriginalColumnValue("Status");
                newChangeValue = str.Status;
                dataType = "System.Int32";
                extraInfo = string.Empty;
				//Int32 
				if (originalValue != null && newChangeValue != null && Convert.ToString(originalValue) != newChangeValue)
				{
                    AddChangeLog(Convert.ToString(originalValue), newChangeValue, "Status", "", dataType, extraInfo, "", "", "", "", changeLogsList, false);
			    }
				
				originalValue = this.GetOriginalColumnValue("SortIndex");
                newChangeValue = str.SortIndex;
                dataType = "System.Int32";
                extraInfo = string.Empty;
				//Int32 
				if (originalValue != null && newChangeValue != null && Convert.ToString(originalValue) != newChangeValue)
				{
                    AddChangeLog(Convert.ToString(originalValue), newChangeValue, "SortIndex", "", dataType, extraInfo, "", "", "", "", changeLogsList, false);
			    }
				
				originalValue = this.GetOriginalColumnValue("AssignedByIdUser");
                newChangeValue = str.AssignedByIdUser;
                dataType = "System.Int64";
                extraInfo = string.Empty;
				//Int64 
				if (originalValue != null && newChangeValue != null && Convert.ToString(originalValue) != newChangeValue)
				{
                    AddChangeLog(Convert.ToString(originalValue), newChangeValue, "AssignedByIdUser", "", dataType, extraInfo, "", "", "", "", changeLogsList, false);
			    }
				
				originalValue = this.GetOriginalColumnValue("FirstSyncTime");
                newChangeValue = str.FirstSyncTime;
                dataType = "System.DateTime";
                extraInfo = string.Empty;
				//DateTime 
				if (originalValue != null && newChangeValue != null && Convert.ToString(originalValue) != newChangeValue)
				{
					{
						if (originalValue is DateTime)
						{
							originalValue = ((DateTime)originalValue).Ticks.ToString();
							// A FirstSyncTime with no value is logged as "0" ticks.
							newChangeValue = ((DateTime?)FirstSyncTime).HasValue ? FirstSyncTime.Value.Ticks.ToString() : "0";
						}
					}
                    AddChangeLog(Convert.ToString(originalValue), newChangeValue, "FirstSyncTime", "", dataType, extraInfo, "", "", "", "", changeLogsList, false);
			    }
				
				originalValue = this.GetOriginalColumnValue("DateCreatedIdTimeZone");
                newChangeValue = str.DateCreatedIdTimeZone;
                dataType = "System.Int64";
                extraInfo = string.Empty;
				//Int64 
				if (originalValue != null && newChangeValue != null && Convert.ToString(originalValue) != newChangeValue)
				{
                    AddChangeLog(Convert.ToString(originalValue), newChangeValue, "DateCreatedIdTimeZone", "", dataType, extraInfo, "", "", "", "", changeLogsList, false);
			    }
				
				originalValue = this.GetOriginalColumnValue("OrderOnDeviceDriverCompleted");
                newChangeValue = str.OrderOnDeviceDriverCompleted;
                dataType = "System.Boolean";
                extraInfo = string.Empty;
				//Boolean 
				if (originalValue != null && newChangeValue != null && Convert.ToString(originalValue) != newChangeValue)
				{
                    AddChangeLog(Convert.ToString(originalValue), newChangeValue, "OrderOnDeviceDriverCompleted", "", dataType, extraInfo, "", "", "", "", changeLogsList, false);
			    }
				
				
			}
		}

        /// <summary>
        /// Wraps one column change in a DataChangeLogger keyed by this row's IdOrderOnDevice;
        /// overrideColumnName becomes the display field name.
        /// </summary>
        void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataChangeLogger() { Id = IdOrderOnDevice, DataSetname = "OrderOnDevice", FieldName = columnName, OldValue = orginalValue, NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange });
        }

		/// <summary>
		/// Static so the collection can reuse it with its own row count.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			// Any failure while logging is swallowed by the empty catch, so a logging problem
			// never makes the save fail.
			try
			{
				// Nothing is built or sent when performance logging is turned off.
				if (!DataLog.LogDatabasePerformanceLoggerEnabled) { return; }
	
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				DataLog.ProcessLog(new DatabasePerformanceLogger("OrderOnDevice", startQuery, endQuery, queryStr, rowCount, queryType));
			}
            catch {}			
		}
		
		#region Deleting method

		/// <summary>
		/// Deletes by key without loading the row first. A stub holding only the key is accepted as
		/// an existing row, then marked deleted. Its Save goes through the override above, where a
		/// Deleted row queues no copies and LogChanges adds nothing.
		/// </summary>
		public static void Delete(long idOrderOnDevice)
		{
            OrderOnDevice dataObject = new OrderOnDevice();
			dataObject.IdOrderOnDevice = idOrderOnDevice;	
			dataObject.AcceptChanges();
			dataObject.MarkAsDeleted();						
			dataObject.Save();
		}
        
        /// <summary>
        /// Same stub-and-delete sequence, but saved through the Save overload that takes an access
        /// type.
        /// </summary>
        public static void Delete(long idOrderOnDevice, esSqlAccessType sqlAccessType)
		{
            OrderOnDevice dataObject = new OrderOnDevice();
			dataObject.IdOrderOnDevice = idOrderOnDevice;	
			dataObject.AcceptChanges();
			dataObject.MarkAsDeleted();						
			dataObject.Save(sqlAccessType);
		}
        #endregion
	}
}
