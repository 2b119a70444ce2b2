/*
 * Saves WarehouseStock rows and mirrors each insert or update into other database groups, logging
 * field-level changes and save timing along the way. Save picks a connection for the row's own
 * group and builds a copy of the row for each extra group. It then records old and new values of
 * the non-key columns, saves the row itself, and finally saves the copies under the same key. Each
 * copy has lookForOtherTablesToSave cleared, so its own Save skips the mirroring, the change
 * logging and the timing. The class also offers key-only deletes, a lazily loaded parent warehouse
 * kept in step with IdWarehouse through the pre-save hooks, and a lookup from column name to type
 * name.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[XmlType("WarehouseStock")]
	public partial class WarehouseStock : esWarehouseStock 
	{
		/// <summary>
		/// True on rows created normally. Save clears it on the per-group copies it builds, so
		/// saving a copy takes the plain base.Save path instead of mirroring again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;



		public WarehouseStock()
		{

		}
	
		/// <summary>
		/// RootHidden makes the debugger list the base entries directly instead of nesting them
		/// under a Debug node.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

		public override esEntity CreateInstance()
		{
			return new WarehouseStock();
		}

		/// <summary>
		/// Copies every current column except those whose lowercased name starts with "id".
		/// IdWarehouseStock, IdClient, IdWarehouse and IdStockServiceItem are left unset on the new
		/// T, while WarehouseStockStatus, the created fields and the quantities are copied.
		/// </summary>
		public override T Clone<T>()
		{
			T data = new T();
			
			foreach (string column in base.GetCurrentListOfColumns())
			{
				if(!column.ToLower().StartsWith("id"))
				{
					object value = base.GetColumn(column);
					data.SetColumn(column, value);
				}
			}

			return data;
		}

		/// <summary>
		/// Uses the same filter as Clone&lt;T&gt; but writes into an existing entity, overwriting
		/// its non-id columns with this row's values. Save uses it to refresh a row already loaded
		/// from another group.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string column in base.GetCurrentListOfColumns())
			{
				if(!column.ToLower().StartsWith("id"))
				{
					object value = base.GetColumn(column);
					entity.SetColumn(column, value);
				}
			}
		}
		
		public override void Save()
		{
            // Names the connection for this row's database group; the base.Save call below runs on
            // it.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "WarehouseStock", "Save");

			// Captured now because base.Save updates RowState, and the loop at the end still needs
			// to know the save was an insert.
			bool isNew = RowState==esDataRowState.Added;
			List<WarehouseStock> crossDbClonedForSaving = new List<WarehouseStock>();			
			if (lookForOtherTablesToSave)
            {
	            // Lists the group numbers that should also receive this row; an empty list leaves
	            // only the local save and logging.
	            List<int> listOfConnGrpToSaveTo = SessionData.IfCommonSavetoOtherGroupNumbers("WarehouseStock", this.forceDatabaseGroup);
	            foreach (int connNbr in listOfConnGrpToSaveTo)
				{
					// An update must land on a row with the same key in the target group. A
					// deleted row matches neither branch, so no copy is made and only this group's
					// row is removed.
					if (this.RowState == esDataRowState.Modified)
					{
						// verify if the primary key exist on the other table
						var verifyPK = new WarehouseStock();
						verifyPK.ForceDataBaseGroup(connNbr);
						// Group 0 never gets a fallback insert; if the key is missing there, that
						// group is skipped.
						if (!verifyPK.LoadByPrimaryKey(this.IdWarehouseStock))
						{
							if (connNbr == 0) continue;
							// The key is missing in this group, so an insert is built instead. The
							// key is copied by hand because Clone skips id columns, and
							// auto-increment is turned off so the same IdWarehouseStock is
							// written.
							verifyPK = this.Clone<WarehouseStock>();
							verifyPK.IdWarehouseStock = IdWarehouseStock;
							var primaryColumn = verifyPK.Meta.Columns.FindByColumnName("IdWarehouseStock");
							primaryColumn.IsAutoIncrement = false;
							verifyPK.ForceDataBaseGroup(connNbr);
							verifyPK.RowState = esDataRowState.Added;
						}
						// Clearing the flag stops the copy's Save from fanning out again. Clone
						// then overwrites the copy's non-id columns with this row's current
						// values, while id-prefixed columns such as IdClient keep whatever the
						// target row holds.
						verifyPK.lookForOtherTablesToSave = false;
						this.Clone(verifyPK);
						crossDbClonedForSaving.Add(verifyPK);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// insert new row
						var clonedRecord = this.Clone<WarehouseStock>();  // clone record for target table
						// For an insert the key is not known yet; the loop after base.Save fills
						// it in.
						clonedRecord.ForceDataBaseGroup(connNbr);
						clonedRecord.lookForOtherTablesToSave = false;
						crossDbClonedForSaving.Add(clonedRecord);
					}								
				}
				// continue as normal
			}
			else
			{
				base.Save();
				return;
				
			}
			
			// The measured span covers change logging, SetSearchText and the base save.
			var preUpdateRunTime = DateTime.UtcNow;


			var changeLogsList = new List<LoggingBase>();
			// Must run before base.Save, while RowState is still Modified; on an insert it adds
			// nothing.
			LogChanges(changeLogsList);
			
			SetSearchText();
            base.Save();

			if (changeLogsList.Count > 0)
            {
                // Reached only if base.Save did not throw, so a failed save sends no change
                // entries.
                DataLog.ProcessLog(changeLogsList);
            }
			
            var postUpdateRunTime = DateTime.UtcNow;
            // Records the Query object's last SQL text with a row count of 1.
            LogDatabasePerformance(preUpdateRunTime, postUpdateRunTime, QueryTypes.Save, 1, ((esDynamicQuerySerializable)Query).es.LastQuery);

			// Copies are saved after this row, and each takes the base.Save path because its flag
			// is cleared.
			foreach (var row in crossDbClonedForSaving)
			{
				if (isNew)
				{
					// For an insert, IdWarehouseStock now holds the key from base.Save. Writing it
					// into each copy with auto-increment off gives every group the same key.
					row.IdWarehouseStock = IdWarehouseStock;
					var primaryColumn = row.Meta.Columns.FindByColumnName("IdWarehouseStock");
					primaryColumn.IsAutoIncrement = false;
				}

				row.Save();
			}
								
		}

		/// <summary>
		/// Called from Save just before base.Save, and returns straight away for rows that are
		/// neither added nor modified.
		/// </summary>
		internal void SetSearchText()
		{
			if ((this.RowState != esDataRowState.Added) && (this.RowState != esDataRowState.Modified))
			{
				return;
			}

			var searchText = string.Empty;
		}

		

        /// <summary>
        /// Maps a column name to the CLR type name that LogChanges records as dataType for that
        /// column; keep the two in step. Matching is case-sensitive, and any unknown name yields an
        /// empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
				   case "IdWarehouseStock" : return "System.Int64";
				   case "IdClient" : return "System.Int64";
				   case "IdWarehouse" : return "System.Int64";
				   case "IdStockServiceItem" : return "System.Int64";
				   case "WarehouseStockStatus" : return "System.Int32";
				   case "WarehouseStockCreatedDate" : return "System.DateTime";
				   case "WarehouseStockCreatedByIdUser" : return "System.Int64";
				   case "WarehouseStockOnShelfQty" : return "System.Decimal";
				   case "WarehouseStockCommitedQty" : return "System.Decimal";
				   case "WarehouseStockOnHoldQty" : return "System.Decimal";
				   case "WarehouseStockOnOrderQty" : return "System.Decimal";
				   
                    
                default:
                    return "";
            }
        }


		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			// Only updates are logged; inserts and deletes leave the list untouched.
			if (this.RowState == esDataRowState.Modified)
			{
                object originalValue = null;
            string currentValue = null;
            var dataType = string.Empty;
            var extraInfo = string.Empty;

				// Each column is compared as text: the original value through Convert.ToString
				// against the str accessor's string. An entry is added only when both sides are
				// non-null and the strings differ, so a change to or from null produces no entry.
				originalValue = GetOriginalColumnValue("IdClient");
				currentValue = str.IdClient;
				dataType = "System.Int64";
				extraInfo = string.Empty;

				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					var logOrginalValue = Convert.ToString(originalValue);
			
					bool hiddenDataChange = false;
					
					
				var logEnumName = "";
				var logLookupRefFormula = "";
				var logLookupForeignKeyFormula = "";
				var logExtraInfo = "";
				var logColumnName = "IdClient";
				var logOverrideColumnName = "";
				
                   AddChangeLog(logOrginalValue, currentValue, logColumnName, logOverrideColumnName, dataType, extraInfo, logEnumName, logLookupRefFormula, logLookupForeignKeyFormula, logExtraInfo, changeLogsList, hiddenDataChange);
               
					
				}
				

				originalValue = GetOriginalColumnValue("IdWarehouse");
				currentValue = str.IdWarehouse;
				dataType = "System.Int64";
				extraInfo = string.Empty;

				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					var logOrginalValue = Convert.ToString(originalValue);
			
					bool hiddenDataChange = false;
					
					
				var logEnumName = "";
				var logLookupRefFormula = "";
				var logLookupForeignKeyFormula = "";
				var logExtraInfo = "";
				var logColumnName = "IdWarehouse";
				var logOverrideColumnName = "";
				
                   AddChangeLog(logOrginalValue, currentValue, logColumnName, logOverrideColumnName, dataType, extraInfo, logEnumName, logLookupRefFormula, logLookupForeignKeyFormula, logExtraInfo, changeLogsList, hiddenDataChange);
               
					
				}
				

				originalValue = GetOriginalColumnValue("IdStockServiceItem");
				currentValue = str.IdStockServiceItem;
				dataType = "System.Int64";
				extraInfo = string.Empty;

				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					var logOrginalValue = Convert.ToString(originalValue);
			
					bool hiddenDataChange = false;
					
					
				var logEnumName = "";
				var logLookupRefFormula = "";
				var logLookupForeignKeyFormula = "";
				var logExtraInfo = "";
				var logColumnName = "IdStockServiceItem";
				var logOverrideColumnName = "";
				
                   AddChangeLog(logOrginalValue, currentValue, logColumnName, logOverrideColumnName, dataType, extraInfo, logEnumName, logLookupRefFormula, logLookupForeignKeyFormula, logExtraInfo, changeLogsList, hiddenDataChange);
               
					
				}
				

				originalValue = GetOriginalColumnValue("WarehouseStockStatus");
				currentValue = str.WarehouseStockStatus;
				dataType = "System.Int32";
				extraInfo = string.Empty;

				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					var logOrginalValue = Convert.ToString(originalValue);
			
					bool hiddenDataChange = false;
					
					
				var logEnumName = "";
				var logLookupRefFormula = "";
				var logLookupForeignKeyFormula = "";
				var logExtraInfo = "";
				var logColumnName = "WarehouseStockStatus";
				var logOverrideColumnName = "";
				
                   AddChangeLog(logOrginalValue, currentValue, logColumnName, logOverrideColumnName, dataType, extraInfo, logEnumName, logLookupRefFormula, logLookupForeignKeyFormula, logExtraInfo, changeLogsList, hiddenDataChange);
               
					
				}
				

				originalValue = GetOriginalColumnValue("WarehouseStockCreatedDate");
				currentValue = str.WarehouseStockCreatedDate;
				dataType = "System.DateTime";
				extraInfo = string.Empty;

				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					var logOrginalValue = Convert.ToString(originalValue);
					// For dates, both the old and new values are logged as tick counts rather than
					// formatted text. The comparison above still used the string forms.
					if (originalValue is DateTime)
					{
						var tempDate = (DateTime) originalValue;
						 logOrginalValue = tempDate.Ticks.ToString();
						 currentValue = WarehouseStockCreatedDate.Ticks.ToString();
					}
				
					bool hiddenDataChange = false;
					
					
				var logEnumName = "";
				var logLookupRefFormula = "";
				var logLookupForeignKeyFormula = "";
				var logExtraInfo = "";
				var logColumnName = "WarehouseStockCreatedDate";
				var logOverrideColumnName = "";
				
                   AddChangeLog(logOrginalValue, currentValue, logColumnName, logOverrideColumnName, dataType, extraInfo, logEnumName, logLookupRefFormula, logLookupForeignKeyFormula, logExtraInfo, changeLogsList, hiddenDataChange);
               
					
				}
				

				originalValue = GetOriginalColumnValue("WarehouseStockCreatedByIdUser");
				currentValue = str.WarehouseStockCreatedByIdUser;
				dataType = "System.Int64";
				extraInfo = string.Empty;

				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					var logOrginalValue = Convert.ToString(originalValue);
			
					bool hiddenDataChange = false;
					
					
				var logEnumName = "";
				var logLookupRefFormula = "";
				var logLookupForeignKeyFormula = "";
				var logExtraInfo = "";
				var logColumnName = "WarehouseStockCreatedByIdUser";
				var logOverrideColumnName = "";
				
                   AddChangeLog(logOrginalValue, currentValue, logColumnName, logOverrideColumnName, dataType, extraInfo, logEnumName, logLookupRefFormula, logLookupForeignKeyFormula, logExtraInfo, changeLogsList, hiddenDataChange);
               
					
				}
				

				// The four quantity columns follow the same pattern, all logged as System.Decimal.
				originalValue = GetOriginalColumnValue("WarehouseStockOnShelfQty");
				currentValue = str.WarehouseStockOnShelfQty;
				dataType = "System.Decimal";
				extraInfo = string.Empty;

				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					var logOrginalValue = Convert.ToString(originalValue);
			
					bool hiddenDataChange = false;
					
					
				var logEnumName = "";
				var logLookupRefFormula = "";
				var logLookupForeignKeyFormula = "";
				var logExtraInfo = "";
				var logColumnName = "WarehouseStockOnShelfQty";
				var logOverrideColumnName = "";
				
                   AddChangeLog(logOrginalValue, currentValue, logColumnName, logOverrideColumnName, dataType, extraInfo, logEnumName, logLookupRefFormula, logLookupForeignKeyFormula, logExtraInfo, changeLogsList, hiddenDataChange);
               
					
				}
				

				originalValue = GetOriginalColumnValue("WarehouseStockCommitedQty");
				currentValue = str.WarehouseStockCommitedQty;
				dataType = "System.Decimal";
				extraInfo = string.Empty;

				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					var logOrginalValue = Convert.ToString(originalValue);
			
					bool hiddenDataChange = false;
					
					
				var logEnumName = "";
				var logLookupRefFormula = "";
				var logLookupForeignKeyFormula = "";
				var logExtraInfo = "";
				var logColumnName = "WarehouseStockCommitedQty";
				var logOverrideColumnName = "";
				
                   AddChangeLog(logOrginalValue, currentValue, logColumnName, logOverrideColumnName, dataType, extraInfo, logEnumName, logLookupRefFormula, logLookupForeignKeyFormula, logExtraInfo, changeLogsList, hiddenDataChange);
               
					
				}
				

				originalValue = GetOriginalColumnValue("WarehouseStockOnHoldQty");
				currentValue = str.WarehouseStockOnHoldQty;
				dataType = "System.Decimal";
				extraInfo = string.Empty;

				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					var logOrginalValue = Convert.ToString(originalValue);
			
					bool hiddenDataChange = false;
					
					
				var logEnumName = "";
				var logLookupRefFormula = "";
				var logLookupForeignKeyFormula = "";
				var logExtraInfo = "";
				var logColumnName = "WarehouseStockOnHoldQty";
				var logOverrideColumnName = "";
				
                   AddChangeLog(logOrginalValue, currentValue, logColumnName, logOverrideColumnName, dataType, extraInfo, logEnumName, logLookupRefFormula, logLookupForeignKeyFormula, logExtraInfo, changeLogsList, hiddenDataChange);
               
					
				}
				

				originalValue = GetOriginalColumnValue("WarehouseStockOnOrderQty");
				currentValue = str.WarehouseStockOnOrderQty;
				dataType = "System.Decimal";
				extraInfo = string.Empty;

				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					var logOrginalValue = Convert.ToString(originalValue);
			
					bool hiddenDataChange = false;
					
					
				var logEnumName = "";
				var logLookupRefFormula = "";
				var logLookupForeignKeyFormula = "";
				var logExtraInfo = "";
				var logColumnName = "WarehouseStockOnOrderQty";
				var logOverrideColumnName = "";
				
                   AddChangeLog(logOrginalValue, currentValue, logColumnName, logOverrideColumnName, dataType, extraInfo, logEnumName, logLookupRefFormula, logLookupForeignKeyFormula, logExtraInfo, changeLogsList, hiddenDataChange);
               
					
				}
				
			}

		}

		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            // Each entry is keyed by this row's IdWarehouseStock under the WarehouseStock data
            // set, and the list is sent only after the save succeeds. The extraInfo argument, not
            // dataTypeExtraInfo, fills DataTypeExtraInfo.
            changeLogsList.Add(new DataChangeLogger
            {
                Id = this.IdWarehouseStock,
                DataSetname = "WarehouseStock",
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
        /// Sends one timing record tagged WarehouseStock, only when performance logging is enabled.
        /// Any exception inside is swallowed, so timing never makes Save fail.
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

                DataLog.ProcessLog(new DatabasePerformanceLogger("WarehouseStock", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch { }
        }
		
				
		/// <summary>
		/// Delete a row from the WarehouseStock table.
		/// </summary>
		public static void Delete(System.Int64 idWarehouseStock) 
		{
            // Builds an entity holding only the key. AcceptChanges makes it look like an existing
            // unchanged row so MarkAsDeleted can flag it. Save then runs the override above, where
            // a deleted row yields no copies and no change entries.
            WarehouseStock entity = new WarehouseStock();
			entity.IdWarehouseStock = idWarehouseStock;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}
		
		/// <summary>
		/// Delete a row from the WarehouseStock table.
		/// </summary>
		public static void Delete(System.Int64 idWarehouseStock, esSqlAccessType sqlAccessType) 
		{
            // Performs the same key-only delete, but ends with the Save overload that takes an
            // access type.
            WarehouseStock entity = new WarehouseStock();

			entity.IdWarehouseStock = idWarehouseStock;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		

				
		/// <summary>
		/// Lazily loads the parent Warehouse whose IdWarehouse matches this row's, once, and caches
		/// it; it returns null when lazy loading is disabled. When IdWarehouse is null nothing is
		/// cached, so a later get tries again.
		/// </summary>
		[XmlIgnore]		
		public Warehouse UpToWarehouseByIdWarehouse
		{
			get
			{
				if(this.es.IsLazyLoadDisabled) return null;
						
				if(this._UpToWarehouseByIdWarehouse == null)
				{
					if (this.IdWarehouse != null)
					{
						this._UpToWarehouseByIdWarehouse = new Warehouse();
						this._UpToWarehouseByIdWarehouse.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "WarehouseStock", "CollLoad");
						// Registered before loading so ApplyPreSaveKeys can read its key when this
						// row is saved.
						this.SetPreSave("UpToWarehouseByIdWarehouse", this._UpToWarehouseByIdWarehouse);
						this._UpToWarehouseByIdWarehouse.Query.Where(this._UpToWarehouseByIdWarehouse.Query.IdWarehouse == this.IdWarehouse);
						// Both the entity and its query are given the same group-specific
						// connection name before Load.
						this._UpToWarehouseByIdWarehouse.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "WarehouseStock", "CollLoad");
						this._UpToWarehouseByIdWarehouse.Query.Load();
					}
				}
		
				return this._UpToWarehouseByIdWarehouse;
			}
			
			set
			{
				// Drops any earlier registration first. Null clears both the foreign key and the
				// cache. Otherwise the key is copied at once and the warehouse is registered, so
				// its key is read again at save time.
				this.RemovePreSave("UpToWarehouseByIdWarehouse");
				
				if(value == null)
				{
					this.IdWarehouse = null;
					this._UpToWarehouseByIdWarehouse = null;
				}
				else
				{
					this.IdWarehouse = value.IdWarehouse;
					this._UpToWarehouseByIdWarehouse = value;
					this.SetPreSave("UpToWarehouseByIdWarehouse", this._UpToWarehouseByIdWarehouse);
				}
				
			}
		}

		/// <summary>
		/// Pre-save hook: copies the cached warehouse's current key into IdWarehouse, so a
		/// warehouse saved before this row supplies its final key. It is skipped for deleted rows.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if(!this.es.IsDeleted)
			{
				if(this._UpToWarehouseByIdWarehouse != null)
				{
					this.IdWarehouse = this._UpToWarehouseByIdWarehouse.IdWarehouse;
				}
			}
		}				

	}
}
