/*
 * Entity for the OrderAgentMap table. On Save it also writes copies of the row to each other
 * database group that SessionData.IfCommonSavetoOtherGroupNumbers returns for the table, and it
 * records per-column change logs and save timing. Save builds the replica entities first, saves
 * this row, then saves the replicas with their fan-out flag cleared so they go straight to
 * base.Save. LogChanges and SetSearchText run before the primary save, and the collected logs go
 * to DataLog only after it. Three lazy navigation properties load the linked Order and User rows
 * and register them as pre-save entities, whose keys ApplyPreSaveKeys copies back into the foreign
 * key columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;




namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'OrderAgentMap' table
	/// </summary>

  
  [Serializable]
	[XmlType("OrderAgentMap")]
	[DebuggerDisplay("Data = {Debug}")]
	public class OrderAgentMap : esOrderAgentMap
	{
		/// <summary>
		/// Controls whether Save fans out to other database groups and does change and timing
		/// logging. It is true for entities built by callers. Save sets it to false on each replica
		/// it creates, so the replica's own Save takes the short path straight to base.Save and
		/// does not start another round of copies.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		
      
		public OrderAgentMap()
		{

		}

		/// <summary>
		/// Hides the wrapper node in the debugger so the base entity's column view is shown
		/// directly, which is what the DebuggerDisplay attribute on the class points at.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		/// <summary>
		/// Required to enable XmlSerialization, not meant for general use
		/// </summary>
		public override esEntity CreateInstance()
		{
			// Returns a fresh, empty entity of this concrete type so the XML serializer gets an
			// OrderAgentMap rather than the base type.
			return new OrderAgentMap();
		}		

		

        /// <summary>
		/// Clone returns an instance of type T, where T is a descendent of esEntity, 
		/// such as Employee or Order.
		/// </summary>
		public override T Clone<T>()
        {
            // Creates the target through its parameterless constructor, so T must have one. The
            // new entity starts with no columns set, and only non-key columns are filled in below.
            T cloneTo = Activator.CreateInstance<T>();
            foreach (string column in this.GetCurrentListOfColumns())
            {
                // The test is a lower-cased prefix match. It skips IdOrderAgentMap and also
                // IdClientParent and IdClientChild, while ParentIdOrder, ChildIdOrder,
                // AgentIdClient and CustomerIdClient are copied because their names do not start
                // with those letters.
                if (!column.ToLower().StartsWith("id")) // Don't copy over key primary or foreign sets
                {
                    // Values are copied as the objects GetColumn returns, nulls included, and only
                    // for the columns currently present on this entity.
                    object value = this.GetColumn(column);
                    ((esEntity)cloneTo).SetColumn(column, value);
                }
            }
            // The caller gets a copy without a key. Save sets the key and turns off auto-increment
            // itself when it needs the copy to share this row's id.
            return cloneTo;
        }

        /// <summary>
        /// Copies the same non-key columns into an entity that already exists, leaving its key and
        /// other id-prefixed columns as they were. Save uses it to overwrite a replica with this
        /// row's current values.
        /// </summary>
        public void Clone(esEntity entity)
        {
            // Uses the same column list and the same prefix rule as Clone<T>, so both copies agree
            // on what counts as a key.
            foreach (string column in this.GetCurrentListOfColumns())
            {
                if (!column.ToLower().StartsWith("id")) // Don't copy over key primary or foreign sets
                {
                    object value = this.GetColumn(column);
                    entity.SetColumn(column, value);
                }
            }            
        }
        
		/// <summary>
		/// Order matters here. Replicas are prepared before base.Save, because a modified row must
		/// first be looked up by key in each group. They are saved after it, because a new row only
		/// has its generated key once the primary insert is done. When lookForOtherTablesToSave is
		/// false, the method only calls base.Save, with no change log and no timing record.
		/// </summary>
		public override void Save()
        {
            // Picks the named connection for this table's save from the session, using the
            // database group forced on this entity.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "OrderAgentMap", "Save");
			// Read before base.Save runs, so the replica loop at the end still knows whether this
			// row was an insert and needs its new key copied.
			bool newDataRow = (this.RowState == esDataRowState.Added);
			
            
			List<OrderAgentMap> OrderAgentMapCollection = new List<OrderAgentMap>();
            // ---------------------------------------------------------------------------------------------------------------
            // Start Clone to Other Database Code Section
            // ---------------------------------------------------------------------------------------------------------------
            if (this.lookForOtherTablesToSave)
            {
                // One pass per extra group number for this table. Only Modified and Added rows get
                // a replica. A row in any other state queues nothing, so it is saved in its own
                // group only.
                foreach (int forceDataBaseGroup in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("OrderAgentMap", forceDatabaseGroup))
                {
                    if (this.RowState == esDataRowState.Modified)
                    {
                        // For an update, the replica is first looked up by this row's key in the
                        // target group, so an existing copy there is updated in place.
                        OrderAgentMap doIt = new OrderAgentMap();
                        doIt.ForceDataBaseGroup(forceDataBaseGroup);
                        // If the key is missing in a non-zero group, an insert copy is built
                        // instead. For group 0 a failed lookup keeps the entity from the lookup,
                        // which then receives this row's non-key values below.
                        if (doIt.LoadByPrimaryKey(this.IdOrderAgentMap) == false && forceDataBaseGroup != 0)
                        {
                            doIt = this.Clone<OrderAgentMap>();
                            // The copy must carry the same key as the primary row. Turning off
                            // IsAutoIncrement on its column metadata makes the insert use that key
                            // instead of a newly generated one.
                            doIt.IdOrderAgentMap = (long)this.IdOrderAgentMap;
                            doIt.Meta.Columns.FindByColumnName("IdOrderAgentMap").IsAutoIncrement = false;
						
                            // Set again because Clone<T> returns a new entity that does not carry
                            // the group chosen on the earlier lookup object.
                            doIt.ForceDataBaseGroup(forceDataBaseGroup);
                            // Marks the copy as a new row so its save becomes an insert in the
                            // target group.
                            doIt.RowState = esDataRowState.Added;
                        }

                        // Replicas must not fan out again; with the flag left true, their Save
                        // would loop over the groups once more.
                        doIt.lookForOtherTablesToSave = false;
                        // Copies this row's current non-key values onto the replica, whether it
                        // was loaded or built as a copy above.
                        this.Clone(doIt);
                        
                        // Queued here and saved only after the primary row.
                        OrderAgentMapCollection.Add(doIt);
                    }
                    else  if (this.RowState == esDataRowState.Added)
                    {
                        // For an insert the key is not known yet. The copy is queued without one
                        // and gets this row's new key in the loop after base.Save.
                        OrderAgentMap doIt = this.Clone<OrderAgentMap>();
						doIt.ForceDataBaseGroup(forceDataBaseGroup);
                        doIt.lookForOtherTablesToSave = false;
                        OrderAgentMapCollection.Add(doIt);
                    }
                }                    
            }
            else
            {
                // Replica path: it writes only to the group forced on this entity and skips change
                // logging, search text and performance timing.
                base.Save();
                return;
            }
            // ---------------------------------------------------------------------------------------------------------------
            // End Clone to Other Database Code Section
            // ---------------------------------------------------------------------------------------------------------------
            
            
            
            DateTime startQuery = DateTime.UtcNow;
            // Change records are gathered before base.Save, while the entity still holds the
            // original column values to compare against. They are handed to DataLog only after the
            // save has run.
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            LogChanges(changeLogsList);
            
            SetSearchText();

            base.Save();
            // Nothing is sent to DataLog when no column changed. That includes every insert, since
            // LogChanges only inspects Modified rows.
            if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
            }
            
            DateTime endQuery = DateTime.UtcNow;
            // Records the elapsed save time as one row, together with the last SQL text the query
            // object holds.
            LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

            // For inserts, each replica is given the key the primary insert produced, with
            // auto-increment switched off so the replica keeps that key. For example, a new row
            // saved with IdOrderAgentMap 120 is inserted as 120 in every other group. Updates
            // already carry their key.
            foreach (OrderAgentMap doIt in OrderAgentMapCollection)
            {
                if (newDataRow == true)
                {
                    doIt.IdOrderAgentMap = (long)this.IdOrderAgentMap;
                    doIt.Meta.Columns.FindByColumnName("IdOrderAgentMap").IsAutoIncrement = false;
                }
                // Each replica's Save takes the short path because its lookForOtherTablesToSave
                // was cleared above. If one throws, the replicas after it are not saved, while the
                // primary row already is.
                doIt.Save();
            } 
		}

		internal void SetSearchText()
		{            
			
            if ((this.RowState != esDataRowState.Added) && (this.RowState != esDataRowState.Modified) )
            {
                return;
            }
		}
        
        /// <summary>
        /// Maps a column name to the full name of its CLR type, for example "IdOrderAgentMap" to
        /// "System.Int64". Matching is exact and case-sensitive, so "parentidorder" or any unknown
        /// column yields an empty string rather than an error.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
				case "IdOrderAgentMap":
                     return "System.Int64";
				case "ParentIdOrder":
                     return "System.Int64";
				case "ChildIdOrder":
                     return "System.Int64";
				case "OrderAgentMapStatus":
                     return "System.Int32";
				case "OrderAgentMapCreated":
                     return "System.DateTime";
				case "OrderAgentMapIdUser":
                     return "System.Int64";
				case "AgentIdClient":
                     return "System.Int64";
				case "IdClientParent":
                     return "System.Int64";
				case "CustomerIdClient":
                     return "System.Int64";
				case "IdClientChild":
                     return "System.Int64";
				case "OrderExportCheckRequired":
                     return "System.Boolean";
                default:
                    return "";
			} 
        }

        /// <summary>
        /// Appends one DataChangeLogger to changeLogsList for each column whose value differs from
        /// the original, and adds nothing unless the row is Modified. Each column is compared as
        /// text: the original value through Convert.ToString against the string form from str. For
        /// example, an original ParentIdOrder of 5 and a current "7" give a record with OldValue
        /// "5" and NewValue "7". The key column IdOrderAgentMap is never compared; it is stored on
        /// each record as Id.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			// Added, Deleted and unchanged rows produce no records at all, so the list the caller
			// passes in is left as it was.
			if (this.RowState == esDataRowState.Modified)
            {
				object orignalValue = null;
				string currentValue = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;
                
				// The original value comes back as an object, so it is turned into text with
				// Convert.ToString before being compared and stored.
				orignalValue = this.GetOriginalColumnValue(OrderAgentMapMetadata.ColumnNames.ParentIdOrder);
                // str exposes each column as a string, so the comparison below is text against
                // text.
                currentValue = str.ParentIdOrder;
    			dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                
                // Both sides must be non-null and their texts must differ for a record to be
                // written. Setting a value to or from null therefore leaves no record.
                if (orignalValue != null && currentValue != null && Convert.ToString(orignalValue) != currentValue)
                {
                     var changeDataLog = new DataChangeLogger()
                                            {
                                                OldValue = Convert.ToString(orignalValue),
                                                NewValue = currentValue,
                                                DataType = dataType,
                                                Id = this.IdOrderAgentMap,
                                                DataSetname = "OrderAgentMap",
                                                FieldName = OrderAgentMapMetadata.ColumnNames.ParentIdOrder,
                                                DisplayFieldName = "",
                                                EnumName = "",
                                                LookupRefFormula = "",
                                                LookupForeignKeyFormula = "",
                                                DataTypeExtraInfo = dataTypeExtraInfo,
                                                HiddenDataChange = false,
                                            };

                   // Each changed column becomes its own entry. A save that changes three columns
                   // adds three records, all with the same Id and DataSetname.
                   changeLogsList.Add(changeDataLog);
                }
                
              
				orignalValue = this.GetOriginalColumnValue(OrderAgentMapMetadata.ColumnNames.ChildIdOrder);
                currentValue = str.ChildIdOrder;
    			dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                
                if (orignalValue != null && currentValue != null && Convert.ToString(orignalValue) != currentValue)
                {
                     var changeDataLog = new DataChangeLogger()
                                            {
                                                OldValue = Convert.ToString(orignalValue),
                                                NewValue = currentValue,
                                                DataType = dataType,
                                                Id = this.IdOrderAgentMap,
                                                DataSetname = "OrderAgentMap",
                                                FieldName = OrderAgentMapMetadata.ColumnNames.ChildIdOrder,
                                                DisplayFieldName = "",
                                                EnumName = "",
                                                LookupRefFormula = "",
                                                LookupForeignKeyFormula = "",
                                                DataTypeExtraInfo = dataTypeExtraInfo,
                                                HiddenDataChange = false,
                                            };

                   changeLogsList.Add(changeDataLog);
                }
                
              
				orignalValue = this.GetOriginalColumnValue(OrderAgentMapMetadata.ColumnNames.OrderAgentMapStatus);
                currentValue = str.OrderAgentMapStatus;
    			dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                
                if (orignalValue != null && currentValue != null && Convert.ToString(orignalValue) != currentValue)
                {
                     var changeDataLog = new DataChangeLogger()
                                            {
                                                OldValue = Convert.ToString(orignalValue),
                                                NewValue = currentValue,
                                                DataType = dataType,
                                                Id = this.IdOrderAgentMap,
                                                DataSetname = "OrderAgentMap",
                                                FieldName = OrderAgentMapMetadata.ColumnNames.OrderAgentMapStatus,
                                                DisplayFieldName = "",
                                                EnumName = "",
                                                LookupRefFormula = "",
                                                LookupForeignKeyFormula = "",
                                                DataTypeExtraInfo = dataTypeExtraInfo,
                                                HiddenDataChange = false,
                                            };

                   changeLogsList.Add(changeDataLog);
                }
                
              
				orignalValue = this.GetOriginalColumnValue(OrderAgentMapMetadata.ColumnNames.OrderAgentMapCreated);
                currentValue = str.OrderAgentMapCreated;
    			dataType = "System.DateTime";
                dataTypeExtraInfo = string.Empty;
                
                if (orignalValue != null && currentValue != null && Convert.ToString(orignalValue) != currentValue)
                {
					// For dates, both sides are replaced by their tick counts after a difference
					// is found. OldValue and NewValue then hold plain numbers instead of formatted
					// date text.
					if (orignalValue is DateTime)
					{
						DateTime orignalDateVal = (DateTime)orignalValue;
 						orignalValue = orignalDateVal.Ticks.ToString();	
						currentValue = this.OrderAgentMapCreated.Ticks.ToString();
                    }
                
                     var changeDataLog = new DataChangeLogger()
                                            {
                                                OldValue = Convert.ToString(orignalValue),
                                                NewValue = currentValue,
                                                DataType = dataType,
                                                Id = this.IdOrderAgentMap,
                                                DataSetname = "OrderAgentMap",
                                                FieldName = OrderAgentMapMetadata.ColumnNames.OrderAgentMapCreated,
                                                DisplayFieldName = "",
                                                EnumName = "",
                                                LookupRefFormula = "",
                                                LookupForeignKeyFormula = "",
                                                DataTypeExtraInfo = dataTypeExtraInfo,
                                                HiddenDataChange = false,
                                            };

                   changeLogsList.Add(changeDataLog);
                }
                
              
				orignalValue = this.GetOriginalColumnValue(OrderAgentMapMetadata.ColumnNames.OrderAgentMapIdUser);
                currentValue = str.OrderAgentMapIdUser;
    			dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                
                if (orignalValue != null && currentValue != null && Convert.ToString(orignalValue) != currentValue)
                {
                     var changeDataLog = new DataChangeLogger()
                                            {
                                                OldValue = Convert.ToString(orignalValue),
                                                NewValue = currentValue,
                                                DataType = dataType,
                                                Id = this.IdOrderAgentMap,
                                                DataSetname = "OrderAgentMap",
                                                FieldName = OrderAgentMapMetadata.ColumnNames.OrderAgentMapIdUser,
                                                DisplayFieldName = "",
                                                EnumName = "",
                                                LookupRefFormula = "",
                                                LookupForeignKeyFormula = "",
                                                DataTypeExtraInfo = dataTypeExtraInfo,
                                                HiddenDataChange = false,
                                            };

                   changeLogsList.Add(changeDataLog);
                }
                
              
				orignalValue = this.GetOriginalColumnValue(OrderAgentMapMetadata.ColumnNames.AgentIdClient);
                currentValue = str.AgentIdClient;
    			dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                
                if (orignalValue != null && currentValue != null && Convert.ToString(orignalValue) != currentValue)
                {
                     var changeDataLog = new DataChangeLogger()
                                            {
                                                OldValue = Convert.ToString(orignalValue),
                                                NewValue = currentValue,
                                                DataType = dataType,
                                                Id = this.IdOrderAgentMap,
                                                DataSetname = "OrderAgentMap",
                                                FieldName = OrderAgentMapMetadata.ColumnNames.AgentIdClient,
                                                DisplayFieldName = "",
                                                EnumName = "",
                                                LookupRefFormula = "",
                                                LookupForeignKeyFormula = "",
                                                DataTypeExtraInfo = dataTypeExtraInfo,
                                                HiddenDataChange = false,
                                            };

                   changeLogsList.Add(changeDataLog);
                }
                
              
				orignalValue = this.GetOriginalColumnValue(OrderAgentMapMetadata.ColumnNames.IdClientParent);
                currentValue = str.IdClientParent;
    			dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                
                if (orignalValue != null && currentValue != null && Convert.ToString(orignalValue) != currentValue)
                {
                     var changeDataLog = new DataChangeLogger()
                                            {
                                                OldValue = Convert.ToString(orignalValue),
                                                NewValue = currentValue,
                                                DataType = dataType,
                                                Id = this.IdOrderAgentMap,
                                                DataSetname = "OrderAgentMap",
                                                FieldName = OrderAgentMapMetadata.ColumnNames.IdClientParent,
                                                DisplayFieldName = "",
                                                EnumName = "",
                                                LookupRefFormula = "",
                                                LookupForeignKeyFormula = "",
                                                DataTypeExtraInfo = dataTypeExtraInfo,
                                                HiddenDataChange = false,
                                            };

                   changeLogsList.Add(changeDataLog);
                }
                
              
				orignalValue = this.GetOriginalColumnValue(OrderAgentMapMetadata.ColumnNames.CustomerIdClient);
                currentValue = str.CustomerIdClient;
    			dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                
                if (orignalValue != null && currentValue != null && Convert.ToString(orignalValue) != currentValue)
                {
                     var changeDataLog = new DataChangeLogger()
                                            {
                                                OldValue = Convert.ToString(orignalValue),
                                                NewValue = currentValue,
                                                DataType = dataType,
                                                Id = this.IdOrderAgentMap,
                                                DataSetname = "OrderAgentMap",
                                                FieldName = OrderAgentMapMetadata.ColumnNames.CustomerIdClient,
                                                DisplayFieldName = "",
                                                EnumName = "",
                                                LookupRefFormula = "",
                                                LookupForeignKeyFormula = "",
                                                DataTypeExtraInfo = dataTypeExtraInfo,
                                                HiddenDataChange = false,
                                            };

                   changeLogsList.Add(changeDataLog);
                }
                
              
				orignalValue = this.GetOriginalColumnValue(OrderAgentMapMetadata.ColumnNames.IdClientChild);
                currentValue = str.IdClientChild;
    			dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                
                if (orignalValue != null && currentValue != null && Convert.ToString(orignalValue) != currentValue)
                {
                     var changeDataLog = new DataChangeLogger()
                                            {
                                                OldValue = Convert.ToString(orignalValue),
                                                NewValue = currentValue,
                                                DataType = dataType,
                                                Id = this.IdOrderAgentMap,
                                                DataSetname = "OrderAgentMap",
                                                FieldName = OrderAgentMapMetadata.ColumnNames.IdClientChild,
                                                DisplayFieldName = "",
                                                EnumName = "",
                                                LookupRefFormula = "",
                                                LookupForeignKeyFormula = "",
                                                DataTypeExtraInfo = dataTypeExtraInfo,
                                                HiddenDataChange = false,
                                            };

                   changeLogsList.Add(changeDataLog);
                }
                
              
				orignalValue = this.GetOriginalColumnValue(OrderAgentMapMetadata.ColumnNames.OrderExportCheckRequired);
                currentValue = str.OrderExportCheckRequired;
    			dataType = "System.Boolean";
                dataTypeExtraInfo = string.Empty;
                
                if (orignalValue != null && currentValue != null && Convert.ToString(orignalValue) != currentValue)
                {
                     var changeDataLog = new DataChangeLogger()
                                            {
                                                OldValue = Convert.ToString(orignalValue),
                                                NewValue = currentValue,
                                                DataType = dataType,
                                                Id = this.IdOrderAgentMap,
                                                DataSetname = "OrderAgentMap",
                                                FieldName = OrderAgentMapMetadata.ColumnNames.OrderExportCheckRequired,
                                                DisplayFieldName = "",
                                                EnumName = "",
                                                LookupRefFormula = "",
                                                LookupForeignKeyFormula = "",
                                                DataTypeExtraInfo = dataTypeExtraInfo,
                                                HiddenDataChange = false,
                                            };

                   changeLogsList.Add(changeDataLog);
                }
                
            }
		} 
        
        /// <summary>
        /// Builds one change record from values the caller supplies, including a display name, an
        /// enum name and lookup formulas that LogChanges always leaves empty, and appends it to
        /// changeLogsList. Id and DataSetname come from this entity, as in LogChanges.
        /// </summary>
        void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, 
                                        string dataType, string dataTypeExtraInfo, string enumName, 
                                        string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
            {

                     var changeLogger = new DataChangeLogger()
                                            {
                                                Id = IdOrderAgentMap,
                                                DataSetname =  "OrderAgentMap",
                                                FieldName =  columnName,
                                                OldValue =  orginalValue,
                                                NewValue = currentValue,
                                                DataType =  dataType,
                                                DisplayFieldName =  overrideColumnName,
                                                EnumName = enumName,
                                                LookupRefFormula =  lookupRefFormula,
                                                LookupForeignKeyFormula =  lookupForeignKeyFormula,
                                                DataTypeExtraInfo =  extraInfo,
                                                HiddenDataChange = hiddenDataChange,
                                            };

                   changeLogsList.Add(changeLogger);
            }

        /// <summary>
        /// Sends one timing record for a query on this table to DataLog when database performance
        /// logging is switched on. It is static so the collection's Save can report batch saves
        /// through it too, passing its own row count.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            // Any exception from the check, the logger or DataLog is swallowed, so a logging
            // failure never makes a completed save throw.
            try
            {
                if (DataLog.LogDatabasePerformanceLoggerEnabled == false)
                {
                    //not turned on
                     return;
                }

                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                // The table name is fixed, so every timing record from this class and its
                // collection is filed under OrderAgentMap.
                var changeLogger = new DatabasePerformanceLogger("OrderAgentMap", startQuery, endQuery, queryStr, rowCount, queryType);
                DataLog.ProcessLog(changeLogger);
            }
            catch
            {
                // Don't do anything, this is not a critical function
            }
        }       

       

       /// <summary>
       /// Deletes a row by key without reading it first. The entity holds only the key,
       /// AcceptChanges makes it an existing unchanged row, and MarkAsDeleted turns that into a
       /// delete. It goes through the Save override above, which queues replicas only for Added or
       /// Modified rows and logs column changes only for Modified ones.
       /// </summary>
       public static void Delete(long idOrderAgentMap)
        {
            var obj = new OrderAgentMap();
            obj.IdOrderAgentMap = idOrderAgentMap;
            // Without this step the entity would still be a new row, so marking it deleted would
            // not target the stored record.
            obj.AcceptChanges();
            obj.MarkAsDeleted();
            obj.Save();
        }
        
        /// <summary>
        /// Same delete by key, but saved through the Save overload that takes an access type, which
        /// is not overridden in this class.
        /// </summary>
        public static void Delete(long idOrderAgentMap, esSqlAccessType sqlAccessType)
        {
            var obj = new OrderAgentMap();
            obj.IdOrderAgentMap = idOrderAgentMap;
            obj.AcceptChanges();
            obj.MarkAsDeleted();
            obj.Save(sqlAccessType);
        }
	



        #region ForeignKey code
                
                
                /// <summary>
                /// Links to BusinessObjects.Order.
                /// </summary>
                [XmlIgnore]
                public Order UpToOrderByParentIdOrder
                {
                    // Returns null whenever lazy loading is disabled, even if an Order was
                    // assigned through the setter. Otherwise the linked Order is loaded on first
                    // access with a non-null ParentIdOrder and cached for later reads.
                    get
                    {
                        if(es.IsLazyLoadDisabled) return null;
                    
                        if(this._UpToOrderByParentIdOrder == null && ParentIdOrder != null)
                        {
                            this._UpToOrderByParentIdOrder = new Order();

                            // The connection is set both on the entity and, below, on its query
                            // object, since the load runs through Query.Load.
                            this._UpToOrderByParentIdOrder.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "OrderAgentMap", "CollLoad");

                            // Registered as a pre-save entity so that ApplyPreSaveKeys copies this
                            // Order's IdOrder back into ParentIdOrder.
                            this.SetPreSave("UpToOrderByParentIdOrder", this._UpToOrderByParentIdOrder);
                            this._UpToOrderByParentIdOrder.Query.Where(this._UpToOrderByParentIdOrder.Query.IdOrder == this.ParentIdOrder);
                            this._UpToOrderByParentIdOrder.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "OrderAgentMap", "CollLoad");

                            // If no Order has that key, the empty entity stays cached and is
                            // returned instead of null.
                            this._UpToOrderByParentIdOrder.Query.Load();
                        }
                    
                        return this._UpToOrderByParentIdOrder;
                    }
                    
                    // Replaces the link. The old pre-save registration is dropped; then null
                    // clears both the foreign key and the cache. An Order instead copies its
                    // IdOrder into ParentIdOrder and is registered, so a key it receives when
                    // saved first flows back through ApplyPreSaveKeys.
                    set
                    {
                        this.RemovePreSave("UpToOrderByParentIdOrder");
                        

                        if(value == null)
                        {
                            this.ParentIdOrder = null;
                            this._UpToOrderByParentIdOrder = null;
                        }
                        else
                        {
                            this.ParentIdOrder = value.IdOrder;
                            this._UpToOrderByParentIdOrder = value;
                            this.SetPreSave("UpToOrderByParentIdOrder", this._UpToOrderByParentIdOrder);
                        }
                        
                    }
                }
                

                
                /// <summary>
                /// Links to BusinessObjects.Order.
                /// </summary>
                [XmlIgnore]
                public Order UpToOrderByChildIdOrder
                {
                    // Same lazy load and caching as UpToOrderByParentIdOrder, keyed on
                    // ChildIdOrder. It returns null when lazy loading is disabled.
                    get
                    {
                        if(es.IsLazyLoadDisabled) return null;
                    
                        if(this._UpToOrderByChildIdOrder == null && ChildIdOrder != null)
                        {
                            this._UpToOrderByChildIdOrder = new Order();

                            this._UpToOrderByChildIdOrder.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "OrderAgentMap", "CollLoad");

                            this.SetPreSave("UpToOrderByChildIdOrder", this._UpToOrderByChildIdOrder);
                            this._UpToOrderByChildIdOrder.Query.Where(this._UpToOrderByChildIdOrder.Query.IdOrder == this.ChildIdOrder);
                            this._UpToOrderByChildIdOrder.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "OrderAgentMap", "CollLoad");

                            this._UpToOrderByChildIdOrder.Query.Load();
                        }
                    
                        return this._UpToOrderByChildIdOrder;
                    }
                    
                    // Same replacement rules as the ParentIdOrder link: null clears ChildIdOrder
                    // and the cache, and an Order sets the key and is registered for pre-save.
                    set
                    {
                        this.RemovePreSave("UpToOrderByChildIdOrder");
                        

                        if(value == null)
                        {
                            this.ChildIdOrder = null;
                            this._UpToOrderByChildIdOrder = null;
                        }
                        else
                        {
                            this.ChildIdOrder = value.IdOrder;
                            this._UpToOrderByChildIdOrder = value;
                            this.SetPreSave("UpToOrderByChildIdOrder", this._UpToOrderByChildIdOrder);
                        }
                        
                    }
                }
                

                
                /// <summary>
                /// Links to BusinessObjects.User.
                /// </summary>
                [XmlIgnore]
                public User UpToUserByOrderAgentMapIdUser
                {
                    // Same lazy load and caching pattern, matching OrderAgentMapIdUser against the
                    // User table's IdUser.
                    get
                    {
                        if(es.IsLazyLoadDisabled) return null;
                    
                        if(this._UpToUserByOrderAgentMapIdUser == null && OrderAgentMapIdUser != null)
                        {
                            this._UpToUserByOrderAgentMapIdUser = new User();

                            this._UpToUserByOrderAgentMapIdUser.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "OrderAgentMap", "CollLoad");

                            this.SetPreSave("UpToUserByOrderAgentMapIdUser", this._UpToUserByOrderAgentMapIdUser);
                            this._UpToUserByOrderAgentMapIdUser.Query.Where(this._UpToUserByOrderAgentMapIdUser.Query.IdUser == this.OrderAgentMapIdUser);
                            this._UpToUserByOrderAgentMapIdUser.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "OrderAgentMap", "CollLoad");

                            this._UpToUserByOrderAgentMapIdUser.Query.Load();
                        }
                    
                        return this._UpToUserByOrderAgentMapIdUser;
                    }
                    
                    // Null clears OrderAgentMapIdUser and the cache. A User sets the key from its
                    // IdUser and is registered for pre-save.
                    set
                    {
                        this.RemovePreSave("UpToUserByOrderAgentMapIdUser");
                        

                        if(value == null)
                        {
                            this.OrderAgentMapIdUser = null;
                            this._UpToUserByOrderAgentMapIdUser = null;
                        }
                        else
                        {
                            this.OrderAgentMapIdUser = value.IdUser;
                            this._UpToUserByOrderAgentMapIdUser = value;
                            this.SetPreSave("UpToUserByOrderAgentMapIdUser", this._UpToUserByOrderAgentMapIdUser);
                        }
                        
                    }
                }
                
        
        #endregion
        
        #region esPreSave Methods

        /// <summary>
        /// Base pre-save hook that copies keys from the cached related entities into this row's
        /// foreign key columns. For example, a new Order assigned through UpToOrderByParentIdOrder
        /// that received IdOrder 88 when saved puts 88 into ParentIdOrder. Deleted rows, and links
        /// that were never loaded or assigned, are left alone.
        /// </summary>
        protected override void ApplyPreSaveKeys()
        {
			if (!this.es.IsDeleted && this._UpToOrderByParentIdOrder != null)
			{
				this.ParentIdOrder = this._UpToOrderByParentIdOrder.IdOrder;
			}
			if (!this.es.IsDeleted && this._UpToOrderByChildIdOrder != null)
			{
				this.ChildIdOrder = this._UpToOrderByChildIdOrder.IdOrder;
			}
			if (!this.es.IsDeleted && this._UpToUserByOrderAgentMapIdUser != null)
			{
				this.OrderAgentMapIdUser = this._UpToUserByOrderAgentMapIdUser.IdUser;
			}
        }
        
        #endregion
	}
}
