/*
 * Maps the OrderStatusChange table and, when a row is saved, writes it to its own database group
 * and mirrors it into any other groups the session lists for this table. Save first builds
 * per-group copies from the pre-save row state. It then logs field changes and timing around
 * base.Save, and finally saves the copies, giving inserted copies the newly generated key. Copies
 * have lookForOtherTablesToSave cleared, so their own Save goes straight to base.Save with no
 * mirroring or logging. Static Delete helpers and a lazily loaded parent Order reference complete
 * the entity.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using DataAccess;

namespace BusinessObjects 
{
	/// <summary>
	/// Encapsulates the 'OrderStatusChange' table
	/// </summary>
	
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[XmlType("OrderStatusChange")]
	public class OrderStatusChange : esOrderStatusChange
	{
		/// <summary>
		/// Cleared on the copies that Save creates for other database groups, so saving a copy goes
		/// straight to base.Save instead of fanning out again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public OrderStatusChange()
		{

		}

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        override protected esEntityDebuggerView[] Debug { get { return base.Debug; } }

		/// <summary>
		/// Lets the framework create new entities of this concrete type rather than of the
		/// generated base type.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new OrderStatusChange();
		}
		/// <summary>
		/// Copies each current column whose lowercase name does not start with "id", so
		/// IdOrderStatusChange, IdOrder and IdClient all stay unset on the new instance; Save sets
		/// the key on such copies itself.
		/// </summary>
		public override T Clone<T>()
		{
			var destination = new T();

			foreach (var columnName in GetCurrentListOfColumns())
			{
				if (!columnName.ToLower().StartsWith("id"))
				{
					var objectValue = GetColumn(columnName);
					//obviously don't copy values of identity or primary key
					destination.SetColumn(columnName, objectValue);
				}
			}



			return destination;
		}
		/// <summary>
		/// Uses the same filter as the generic Clone but writes into an existing entity; Save uses
		/// it to overwrite a row loaded from another group with this row's values, leaving that
		/// row's own id columns as they were.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (var columnName in GetCurrentListOfColumns())
			{
				if (!columnName.ToLower().StartsWith("id"))
				{
					var objectValue = GetColumn(columnName);
					//obviously don't copy values of identity or primary key
					entity.SetColumn(columnName, objectValue);
				}
			}

		}

		/// <summary>
		/// The order of steps matters: copies for other groups are prepared from the pre-save row
		/// state, the local row is saved with change logging, and only then are the copies saved.
		/// </summary>
		public override  void Save() 
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,forceDatabaseGroup, "OrderStatusChange", "Save");
			// Captured before base.Save, because the final loop needs to know whether this save
			// was an insert after the local save is done.
			bool isAdding = (this.RowState == esDataRowState.Added);

			var lst = new List<OrderStatusChange>();


			if (lookForOtherTablesToSave)
			{
				// Group numbers the session reports as also holding this table; an empty list adds
				// no copies, and Save then behaves like a single-group save with logging.
				var listOfOtherTableGroupsToSaveTo = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("OrderStatusChange", forceDatabaseGroup);
				// Rows in any state other than Modified or Added, such as a deleted row, get no
				// copies, so only this group's row is affected.
				foreach (var gNumber in listOfOtherTableGroupsToSaveTo)
				{

					// An update is mirrored by loading the same key in the other group and
					// overwriting its non-id columns.
					if (this.RowState == esDataRowState.Modified)
					{

						var c = new OrderStatusChange();
						// The lookup runs against the target group, so LoadByPrimaryKey shows
						// whether that group already has the row.
						c.ForceDataBaseGroup(gNumber);
						// If the row is missing in the other group, the copy is turned into an
						// insert carrying this row's key; group 0 never gets an insert and is skipped.
						if (!c.LoadByPrimaryKey(this.IdOrderStatusChange))
						{
							if (gNumber == 0)
								continue;
							//if other database table doesn't have it, then ADD INSERT
							c = this.Clone<OrderStatusChange>();
							c.IdOrderStatusChange = this.IdOrderStatusChange;  //copy over the autoincrement because it isn't set on the new insert
							c.Meta.Columns.FindByColumnName("IdOrderStatusChange").IsAutoIncrement = false; //can't write to Read only column (identity) autoincrement value
							c.ForceDataBaseGroup(gNumber);
							// Marking the copy as Added makes its save an insert that uses the
							// explicit key set above.
							c.RowState = esDataRowState.Added;
                            
						}



						// Keeps the copy from mirroring again when the final loop saves it.
						c.lookForOtherTablesToSave = false;

						Clone(c);
						lst.Add(c);


					}
					else if (this.RowState == esDataRowState.Added)
					{
						// For an insert the key does not exist yet, so the copy gets only non-id
						// values here; the final loop sets its key after the local insert has
						// produced one.
						var c = this.Clone<OrderStatusChange>();
						c.ForceDataBaseGroup(gNumber);

						c.lookForOtherTablesToSave = false;
						lst.Add(c);

					}
				}
			}
			else
			{
				// Copy path: a plain framework save with no change log and no performance record.
				base.Save();
				return;
			}




            DateTime startQuery = DateTime.UtcNow;

            var changeLogsList = new List<DataAccess.LoggingBase>();
			// Must run before base.Save because it reads each column's original value to compare
			// with the current one.
			LogChanges(changeLogsList);

			SetSearchText();
			
			// Local save, on the connection chosen at the top of the method.
			base.Save();
            

            // The entries are sent in one batch, and only once the save has returned; if base.Save
            // throws, they are never sent.
            if (changeLogsList.Count > 0) { DataAccess.DataLog.ProcessLog(changeLogsList); }

            DateTime endQuery = DateTime.UtcNow;

            // The timing covers logging plus the save; the row count is fixed at 1, and the SQL
            // text is whatever this entity's Query reports as LastQuery.
            LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);



            //now do the actual SaveToAll
            foreach (var c in lst)
			{

				// Only inserts need the key copied, since the local insert produced the identity
				// value; updated copies already carry it from LoadByPrimaryKey or from the insert
				// branch.
				if (isAdding)
				{
					c.IdOrderStatusChange = this.IdOrderStatusChange;  //copy over the autoincrement because it isn't set on the new insert
					c.Meta.Columns.FindByColumnName("IdOrderStatusChange").IsAutoIncrement = false; //can't write to Read only column (identity) autoincrement value

				}

				// Each copy's Save sees lookForOtherTablesToSave as false and goes to base.Save
				// without logging.
				c.Save();


			}

		}

		internal void SetSearchText()
		{
            if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
                return;
		}

		/// <summary>
		/// Maps a column name to its CLR type name by an exact, case-sensitive match; any other
		/// name, including one with different casing, yields an empty string. For example,
		/// "OrderLastStatus" gives "System.Int32".
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdOrderStatusChange": return "System.Int64";
				case "IdOrder": return "System.Int64";
				case "OrderStatusChangeDate": return "System.DateTime";
				case "OrderLastStatus": return "System.Int32";
				case "OrderCurrentStatus": return "System.Int32";
				case "OrderTriggeredByIdUser": return "System.Int64";
				case "OrderStatusChangeStatus": return "System.Int32";
				case "IdClient": return "System.Int64";
				case "OrderStatusReplicateStatus": return "System.Int32";
				case "OrderStatusByUsername": return "System.String";
				case "OrderStatusChangeNotes": return "System.String";
				case "OrderStatusInternalImport": return "System.Boolean";
				case "OrderStatusIdImportRule": return "System.Int64";
				case "OrderStatusApiImportTag": return "System.String";
				case "OrderStatusChangeDateIdTimeZone": return "System.Int64";
				case "OrderStatusAgentIdClient": return "System.Int64";
				default: return "";
			}

		}

		/// <summary>
		/// Adds one DataChangeLogger per changed column, and only for Modified rows, so added and
		/// deleted rows produce no entries. Each column compares the string form of its original
		/// value with the current value from str and is skipped when either side is null, so a
		/// change to or from null is not logged. IdOrderStatusChange is not compared. Example:
		/// OrderLastStatus going from 2 to 5 yields "2" and "5", which differ, so an entry with old
		/// value "2" and new value "5" is added.
		/// </summary>
		internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
		{
			//get log changes
			if (this.RowState == esDataRowState.Modified)
			{
				object values = null;

				string currentValue = null;
				string overrideColumnName = string.Empty;
				string dataType = string.Empty;
				string dataTypeExtraInfo = string.Empty;

				//columns
				values = GetOriginalColumnValue("IdOrder");
				currentValue = str.IdOrder;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (values != null && currentValue != null && !Convert.ToString(values).Equals(currentValue))
				{
                    string orginalValue = Convert.ToString(values);
                    bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					AddChangeLog(orginalValue, currentValue, "IdOrder", overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);

				}
				values = GetOriginalColumnValue("OrderStatusChangeDate");
				currentValue = str.OrderStatusChangeDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				if (values != null && currentValue != null && !Convert.ToString(values).Equals(currentValue))
				{
                    string orginalValue = Convert.ToString(values);
                    bool hiddenDataChange = false;
					// Dates are first compared as strings; when they differ, the entry records the
					// tick counts of the original and current values rather than their formatted
					// text.
					if (values is DateTime)
					{

						DateTime valdiff = (DateTime)values; orginalValue = valdiff.Ticks.ToString();
						currentValue = this.OrderStatusChangeDate.Ticks.ToString();
						;
					}
					
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					AddChangeLog(orginalValue, currentValue, "OrderStatusChangeDate", overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);

				}
				values = GetOriginalColumnValue("OrderLastStatus");
				currentValue = str.OrderLastStatus;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (values != null && currentValue != null && !Convert.ToString(values).Equals(currentValue))
				{
                    string orginalValue = Convert.ToString(values);
                    bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					AddChangeLog(orginalValue, currentValue, "OrderLastStatus", overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);

				}
				values = GetOriginalColumnValue("OrderCurrentStatus");
				currentValue = str.OrderCurrentStatus;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (values != null && currentValue != null && !Convert.ToString(values).Equals(currentValue))
				{
                    string orginalValue = Convert.ToString(values);
                    bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					AddChangeLog(orginalValue, currentValue, "OrderCurrentStatus", overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);

				}
				values = GetOriginalColumnValue("OrderTriggeredByIdUser");
				currentValue = str.OrderTriggeredByIdUser;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (values != null && currentValue != null && !Convert.ToString(values).Equals(currentValue))
				{
                    string orginalValue = Convert.ToString(values);
                    bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					AddChangeLog(orginalValue, currentValue, "OrderTriggeredByIdUser", overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);

				}
				values = GetOriginalColumnValue("OrderStatusChangeStatus");
				currentValue = str.OrderStatusChangeStatus;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (values != null && currentValue != null && !Convert.ToString(values).Equals(currentValue))
				{
                    string orginalValue = Convert.ToString(values);
                    bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					AddChangeLog(orginalValue, currentValue, "OrderStatusChangeStatus", overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);

				}
				values = GetOriginalColumnValue("IdClient");
				currentValue = str.IdClient;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (values != null && currentValue != null && !Convert.ToString(values).Equals(currentValue))
				{
                    string orginalValue = Convert.ToString(values);
                    bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					AddChangeLog(orginalValue, currentValue, "IdClient", overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);

				}
				values = GetOriginalColumnValue("OrderStatusReplicateStatus");
				currentValue = str.OrderStatusReplicateStatus;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (values != null && currentValue != null && !Convert.ToString(values).Equals(currentValue))
				{
                    string orginalValue = Convert.ToString(values);
                    bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					AddChangeLog(orginalValue, currentValue, "OrderStatusReplicateStatus", overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);

				}
				values = GetOriginalColumnValue("OrderStatusByUsername");
				currentValue = str.OrderStatusByUsername;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (values != null && currentValue != null && !Convert.ToString(values).Equals(currentValue))
				{
                    string orginalValue = Convert.ToString(values);
                    bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					AddChangeLog(orginalValue, currentValue, "OrderStatusByUsername", overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);

				}
				values = GetOriginalColumnValue("OrderStatusChangeNotes");
				currentValue = str.OrderStatusChangeNotes;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (values != null && currentValue != null && !Convert.ToString(values).Equals(currentValue))
				{
                    string orginalValue = Convert.ToString(values);
                    bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					AddChangeLog(orginalValue, currentValue, "OrderStatusChangeNotes", overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);

				}
				values = GetOriginalColumnValue("OrderStatusInternalImport");
				currentValue = str.OrderStatusInternalImport;
				dataType = "System.Boolean";
				dataTypeExtraInfo = string.Empty;
				if (values != null && currentValue != null && !Convert.ToString(values).Equals(currentValue))
				{
                    string orginalValue = Convert.ToString(values);
                    bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					AddChangeLog(orginalValue, currentValue, "OrderStatusInternalImport", overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);

				}
				values = GetOriginalColumnValue("OrderStatusIdImportRule");
				currentValue = str.OrderStatusIdImportRule;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (values != null && currentValue != null && !Convert.ToString(values).Equals(currentValue))
				{
                    string orginalValue = Convert.ToString(values);
                    bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					AddChangeLog(orginalValue, currentValue, "OrderStatusIdImportRule", overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);

				}
				values = GetOriginalColumnValue("OrderStatusApiImportTag");
				currentValue = str.OrderStatusApiImportTag;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (values != null && currentValue != null && !Convert.ToString(values).Equals(currentValue))
				{
                    string orginalValue = Convert.ToString(values);
                    bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					AddChangeLog(orginalValue, currentValue, "OrderStatusApiImportTag", overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);

				}
				values = GetOriginalColumnValue("OrderStatusChangeDateIdTimeZone");
				currentValue = str.OrderStatusChangeDateIdTimeZone;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (values != null && currentValue != null && !Convert.ToString(values).Equals(currentValue))
				{
                    string orginalValue = Convert.ToString(values);
                    bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					AddChangeLog(orginalValue, currentValue, "OrderStatusChangeDateIdTimeZone", overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);

				}
				values = GetOriginalColumnValue("OrderStatusAgentIdClient");
				currentValue = str.OrderStatusAgentIdClient;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (values != null && currentValue != null && !Convert.ToString(values).Equals(currentValue))
				{
                    string orginalValue = Convert.ToString(values);
                    bool hiddenDataChange = false;
					string enumName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					AddChangeLog(orginalValue, currentValue, "OrderStatusAgentIdClient", overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, string.Empty, changeLogsList, hiddenDataChange);

				}
			}


		}


        /// <summary>
        /// Builds one entry keyed by this row's IdOrderStatusChange and the table name.
        /// DataTypeExtraInfo is filled from extraInfo and DisplayFieldName from overrideColumnName,
        /// and LogChanges passes both as empty strings.
        /// </summary>
        private void AddChangeLog(string orginalValue,string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula,string lookupForeignKeyFormula,string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(
				new DataAccess.DataChangeLogger()
					{
						Id = this.IdOrderStatusChange,
						DataSetname = "OrderStatusChange",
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
        /// Sends a timing record for a query on this table when performance logging is enabled; the
        /// collection's Save uses it too. Any exception inside is swallowed, so a logging failure
        /// never fails the save that called it.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
                    return;

                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("OrderStatusChange", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
            }

        }

        /// <summary>
        /// Deletes by key without loading the row: the entity holds only the key, and AcceptChanges
        /// makes it count as an existing unchanged row that MarkAsDeleted turns into a delete. Save
        /// then mirrors nothing, because a deleted row gets no copies, and logs no field changes.
        /// </summary>
        public static void Delete(Int64 idOrderStatusChange)
		{

			var o = new OrderStatusChange {
											 IdOrderStatusChange = idOrderStatusChange
											}; 
			o.AcceptChanges();
			o.MarkAsDeleted();
			o.Save();
		}

		/// <summary>
		/// Same as the one-argument Delete, but calls the base Save overload that takes the access
		/// type; this class overrides only the parameterless Save.
		/// </summary>
		public static void Delete(Int64 idOrderStatusChange, esSqlAccessType sqlAccessType)
		{

			var o = new OrderStatusChange {  IdOrderStatusChange = idOrderStatusChange}; 
			o.AcceptChanges();
			o.MarkAsDeleted();
			o.Save(sqlAccessType);
		}


		/// <summary>
		/// Maps to Order.IdOrder
		/// </summary>		
		[XmlIgnore]
		public Order UpToOrderByIdOrder
		{
			// Lazily loads the parent Order once and caches it; returns null when lazy loading is
			// disabled or IdOrder is null.
			get
			{
				if (this.es.IsLazyLoadDisabled) return null;
					
				if(_UpToOrderByIdOrder == null)
				{
					if(this.IdOrder==null)
						return null;
                    
					_UpToOrderByIdOrder = new Order();
					_UpToOrderByIdOrder.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,forceDatabaseGroup, "OrderStatusChange", "CollLoad");
					// Registers the loaded Order for hierarchical pre-save, so ApplyPreSaveKeys
					// can copy its key back into IdOrder.
					this.SetPreSave("UpToOrderByIdOrder", _UpToOrderByIdOrder); 
					_UpToOrderByIdOrder.Query.Where(_UpToOrderByIdOrder.Query.IdOrder == this.IdOrder);
					// The query object carries its own connection setting, so it gets the same
					// name as the entity before Load runs.
					_UpToOrderByIdOrder.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,forceDatabaseGroup, "OrderStatusChange", "CollLoad");
					_UpToOrderByIdOrder.Query.Load();
				}
				
				return _UpToOrderByIdOrder;
			}
			
			set
			{
				// Any previously registered parent is dropped first, so at most one Order is held
				// for pre-save.
				this.RemovePreSave("UpToOrderByIdOrder");
				
				// Clearing the reference also clears the foreign key.
				if(value == null)
				{
					this.IdOrder = null;
					_UpToOrderByIdOrder = null;
				}
				else
				{
					// Assigning an Order copies its IdOrder now and registers the Order, so if it
					// is saved first and gets a new key, ApplyPreSaveKeys picks that key up.
					this.IdOrder = value.IdOrder;
					_UpToOrderByIdOrder = value;
					this.SetPreSave("UpToOrderByIdOrder", _UpToOrderByIdOrder);
				}
				
			}
		}
		


		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PreSave.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			// Skipped for deleted rows; otherwise refreshes IdOrder from the attached Order once
			// it has been saved, which matters when that Order received its identity value in the
			// same hierarchical save.
			if(!this.es.IsDeleted && _UpToOrderByIdOrder!=null)
			{
				this.IdOrder = _UpToOrderByIdOrder.IdOrder;
			}
		}
	}
}
