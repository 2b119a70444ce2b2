/*
 * Saves WarehouseStockBin rows to their own database group and repeats each insert, update or
 * delete in the other groups that SessionData lists for this table. Save picks the connection,
 * builds one copy per other group, saves this row with its change log and timing, and only then
 * saves the copies. Each copy has lookForOtherTablesToSave set false, so its own Save takes the
 * short path and writes only to its group. Inserts pass this row's new key to every copy, and
 * updates re-create a missing row elsewhere under the same key. LogChanges, AddChangeLog and
 * LogDatabasePerformance feed the change and timing logs used by Save.
 */
using System;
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
	[XmlType("WarehouseStockBin")]
	public partial class WarehouseStockBin : esWarehouseStockBin 
	{
		/// <summary>
		/// When false, Save writes only to its own group with no change log, timing or further
		/// copies; copies for other groups set it false.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;



		/// <summary>
		/// Parameterless, which Clone&lt;T&gt; relies on through its new T() constraint when T is
		/// this class.
		/// </summary>
		public WarehouseStockBin()
		{

		}
	
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

		/// <summary>
		/// Returning this subclass means anything building entities through this method gets the
		/// overridden Save and its cross-group copying.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new WarehouseStockBin();
		}

		/// <summary>
		/// Only the key IdWarehouseStockBin is skipped, so the foreign keys are copied too.
		/// </summary>
		public override T Clone<T>()
		{
			// The copy starts with no key and fresh row state, so what it becomes (insert or
			// update) is set later by the caller.
			T data = new T();
			
			foreach (string column in base.GetCurrentListOfColumns())
			{
				// Exact, case-sensitive match against the metadata name; every other column,
				// including IdWarehouseBin and IdClient, is copied.
				if(column != WarehouseStockBinMetadata.ColumnNames.IdWarehouseStockBin)
				{
					object value = base.GetColumn(column);
					// Values are copied as stored, so a null column stays null on the copy.
					data.SetColumn(column, value);
				}
			}

			return data;
		}

		/// <summary>
		/// Copies every column but the key into an existing entity, leaving its key as it is.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string column in base.GetCurrentListOfColumns())
			{
				if(column != WarehouseStockBinMetadata.ColumnNames.IdWarehouseStockBin)
				{
					// Used by Save to bring an already loaded row in another group up to this
					// row's current values.
					object value = base.GetColumn(column);
					entity.SetColumn(column, value);
				}
			}
		}
		
		public override void Save()
		{
            // Runs first on every path, including the early return for copies, so base.Save always
            // uses the group named by forceDatabaseGroup.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "WarehouseStockBin", "Save");

			// Read before base.Save resets the row state, so the copies know this was an insert.
			bool isNew = RowState==esDataRowState.Added;
			// Filled below and saved only after this row, since inserts need this row's generated
			// key first.
			List<WarehouseStockBin> crossDbClonedForSaving = new List<WarehouseStockBin>();			
			if (lookForOtherTablesToSave)
            {
	            // An empty list means no copies are made and Save behaves like a plain save with
	            // logging.
	            List<int> listOfConnGrpToSaveTo = SessionData.IfCommonSavetoOtherGroupNumbers("WarehouseStockBin", this.forceDatabaseGroup);
	            // Each group number gets at most one copy, chosen by this row's state; unchanged
	            // rows add nothing.
	            foreach (int connNbr in listOfConnGrpToSaveTo)
				{
					// For an update, each other group gets its loaded row, or if the key is
					// missing there, an insert copy with this row's key.
					if (this.RowState == esDataRowState.Modified)
					{
						// verify if the primary key exist on the other table
						var verifyPK = new WarehouseStockBin();
						// Set before the load so LoadByPrimaryKey reads from the target group, not
						// this row's group.
						verifyPK.ForceDataBaseGroup(connNbr);
						// Group 0 is never given a fallback insert; a missing key there is
						// skipped.
						if (!verifyPK.LoadByPrimaryKey(this.IdWarehouseStockBin))
						{
							// With the key missing in another group, e.g. group 3, the code falls
							// through and builds an insert copy there instead.
							if (connNbr == 0) continue;
							// Clone<T> leaves the key unset, so it is assigned on the next line.
							verifyPK = this.Clone<WarehouseStockBin>();
							verifyPK.IdWarehouseStockBin = IdWarehouseStockBin;
							// The column found here belongs to shared metadata, which is why Save
							// turns auto increment back on at the end.
							var primaryColumn = verifyPK.Meta.Columns.FindByColumnName("IdWarehouseStockBin");
							// Auto increment off so the copy is inserted with this row's key, not
							// a new one.
							primaryColumn.IsAutoIncrement = false;
							verifyPK.ForceDataBaseGroup(connNbr);
							// Forcing Added makes the copy an insert even though it was never
							// loaded.
							verifyPK.RowState = esDataRowState.Added;
						}
						// Without this the copy's Save would look up other groups again and could
						// copy back into this row's group.
						verifyPK.lookForOtherTablesToSave = false;
						// On a loaded row this sets the changed columns so it saves as an update;
						// on a fresh insert copy it writes the same values again.
						this.Clone(verifyPK);
						crossDbClonedForSaving.Add(verifyPK);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// insert new row
						var clonedRecord = this.Clone<WarehouseStockBin>();  // clone record for target table
						// For inserts the key is still unknown here; it is filled in after
						// base.Save.
						clonedRecord.ForceDataBaseGroup(connNbr);
						clonedRecord.lookForOtherTablesToSave = false;
						// The key is only filled onto these copies after this row has been saved.
						crossDbClonedForSaving.Add(clonedRecord);
					}								
					else if (this.RowState == esDataRowState.Deleted)
					{
						// The same key is removed from each other group where it exists.
						var deletedRecord = new WarehouseStockBin();
						// Load reads from the target group, so the delete only applies where that
						// key exists.
						deletedRecord.ForceDataBaseGroup(connNbr);
						// A missing key in a group means nothing is queued for that group.
						if (deletedRecord.LoadByPrimaryKey(this.IdWarehouseStockBin))
						{
							// Marking after the load deletes by the loaded key in that group.
							deletedRecord.MarkAsDeleted();
							deletedRecord.lookForOtherTablesToSave = false;
							crossDbClonedForSaving.Add(deletedRecord);
						}
					}
				}
				// continue as normal
			}
			else
			{
				// Copies skip LogChanges, SetSearchText and timing and return straight after the
				// write.
				base.Save();
				return;
				
			}
			
			// UTC is used for both start and end, so the measured span is not affected by local
			// clock changes.
			var preUpdateRunTime = DateTime.UtcNow;


			var changeLogsList = new List<LoggingBase>();
			// Must run before base.Save, which accepts the changes and drops the original values.
			LogChanges(changeLogsList);
			
			// Runs after LogChanges and before base.Save, while the row state is still Added or
			// Modified.
			SetSearchText();
            // Writes this row using the connection set at the top; after this the row state is
            // reset.
            base.Save();

			// Inserts and deletes produce no entries, so only updates reach ProcessLog.
			if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }
			
            var postUpdateRunTime = DateTime.UtcNow;
            // Row count is always 1 and the query text is the last one run by this entity's Query
            // object.
            LogDatabasePerformance(preUpdateRunTime, postUpdateRunTime, QueryTypes.Save, 1, ((esDynamicQuerySerializable)Query).es.LastQuery);

			// Copies save only after this row succeeds; a failing copy leaves this row and earlier
			// copies saved.
			foreach (var row in crossDbClonedForSaving)
			{
				// For updates and deletes the copies already carry the right key from loading or
				// from the Modified branch.
				if (isNew)
				{
					// An insert has its key only after base.Save, so it is copied here onto each
					// copy.
					row.IdWarehouseStockBin = IdWarehouseStockBin;
					var primaryColumn = row.Meta.Columns.FindByColumnName("IdWarehouseStockBin");
					primaryColumn.IsAutoIncrement = false;
				}

				// Each copy's Save returns early through base.Save because its
				// lookForOtherTablesToSave is false.
				row.Save();
			}
			// The metadata is shared by every WarehouseStockBin, so auto increment is turned back on
			// for later inserts.
			Meta.Columns.FindByColumnName("IdWarehouseStockBin").IsAutoIncrement = true;
								
		}

		internal void SetSearchText()
		{
			// A Deleted or Unchanged row returns here, so deletes need no search text.
			if ((this.RowState != esDataRowState.Added) && (this.RowState != esDataRowState.Modified))
			{
				return;
			}

			var searchText = string.Empty;
		}

		

        /// <summary>
        /// Gives the .NET type name of a column, or an empty string for an unknown name.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            // Matching is exact and case-sensitive, so "idclient" returns "".
            switch (columnName)
            {
				   case "IdWarehouseStockBin" : return "System.Int64";
				   case "IdWarehouseBin" : return "System.Int64";
				   case "IdClient" : return "System.Int64";
				   case "IdStockServiceItem" : return "System.Int64";
				   case "IdWarehouseInboundBatchSub" : return "System.Int64";
				   case "WarehouseStockBinStatus" : return "System.Int32";
				   case "WarehouseStockBinCreatedDate" : return "System.DateTime";
				   case "WarehouseStockBinCreatedBy" : return "System.Int64";
				   case "WarehouseStockBinLastPickDate" : return "System.DateTime";
				   case "WarehouseStockBinUnitQuantity" : return "System.Decimal";
				   
                    
                default:
                    return "";
            }
        }


		/// <summary>
		/// One log entry per changed column, updates only; the key column is not compared and null
		/// on either side is never logged.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			// Added and Deleted rows fall through with the list unchanged.
			if (this.RowState == esDataRowState.Modified)
			{
                // These variables are reused for every column block below; each block overwrites
                // all four before use.
                object originalValue = null;
            string currentValue = null;
            var dataType = string.Empty;
            var extraInfo = string.Empty;

				originalValue = GetOriginalColumnValue("IdWarehouseBin");
				// The current value is taken as text through str, so changes are found by
				// comparing strings, not typed values.
				currentValue = str.IdWarehouseBin;
				dataType = "System.Int64";
				extraInfo = string.Empty;

				// The same test guards every column: both sides must be non-null and their text
				// must differ.
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					var logOrginalValue = Convert.ToString(originalValue);
			
					bool hiddenDataChange = false;
					
					
				var logEnumName = "";
				var logLookupRefFormula = "";
				var logLookupForeignKeyFormula = "";
				var logExtraInfo = "";
				var logColumnName = "IdWarehouseBin";
				var logOverrideColumnName = "";
				
                   AddChangeLog(logOrginalValue, currentValue, logColumnName, logOverrideColumnName, dataType, extraInfo, logEnumName, logLookupRefFormula, logLookupForeignKeyFormula, logExtraInfo, changeLogsList, hiddenDataChange);
               
					
				}
				

				// Each following block repeats the same pattern for one column, with its own name
				// and type.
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
				

				originalValue = GetOriginalColumnValue("IdWarehouseInboundBatchSub");
				currentValue = str.IdWarehouseInboundBatchSub;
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
				var logColumnName = "IdWarehouseInboundBatchSub";
				var logOverrideColumnName = "";
				
                   AddChangeLog(logOrginalValue, currentValue, logColumnName, logOverrideColumnName, dataType, extraInfo, logEnumName, logLookupRefFormula, logLookupForeignKeyFormula, logExtraInfo, changeLogsList, hiddenDataChange);
               
					
				}
				

				originalValue = GetOriginalColumnValue("WarehouseStockBinStatus");
				currentValue = str.WarehouseStockBinStatus;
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
				var logColumnName = "WarehouseStockBinStatus";
				var logOverrideColumnName = "";
				
                   AddChangeLog(logOrginalValue, currentValue, logColumnName, logOverrideColumnName, dataType, extraInfo, logEnumName, logLookupRefFormula, logLookupForeignKeyFormula, logExtraInfo, changeLogsList, hiddenDataChange);
               
					
				}
				

				originalValue = GetOriginalColumnValue("WarehouseStockBinCreatedDate");
				currentValue = str.WarehouseStockBinCreatedDate;
				dataType = "System.DateTime";
				extraInfo = string.Empty;

				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					var logOrginalValue = Convert.ToString(originalValue);
					// Both values are replaced by ticks only when the original is a DateTime;
					// otherwise the text form is logged.
					if (originalValue is DateTime)
					{
						var tempDate = (DateTime) originalValue;
						 logOrginalValue = tempDate.Ticks.ToString();
						 // The current value is read from the typed property, not the str text
						 // used in the comparison.
						 currentValue = WarehouseStockBinCreatedDate.Ticks.ToString();
					}
				
					bool hiddenDataChange = false;
					
					
				var logEnumName = "";
				var logLookupRefFormula = "";
				var logLookupForeignKeyFormula = "";
				var logExtraInfo = "";
				var logColumnName = "WarehouseStockBinCreatedDate";
				var logOverrideColumnName = "";
				
                   AddChangeLog(logOrginalValue, currentValue, logColumnName, logOverrideColumnName, dataType, extraInfo, logEnumName, logLookupRefFormula, logLookupForeignKeyFormula, logExtraInfo, changeLogsList, hiddenDataChange);
               
					
				}
				

				originalValue = GetOriginalColumnValue("WarehouseStockBinCreatedBy");
				currentValue = str.WarehouseStockBinCreatedBy;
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
				var logColumnName = "WarehouseStockBinCreatedBy";
				var logOverrideColumnName = "";
				
                   AddChangeLog(logOrginalValue, currentValue, logColumnName, logOverrideColumnName, dataType, extraInfo, logEnumName, logLookupRefFormula, logLookupForeignKeyFormula, logExtraInfo, changeLogsList, hiddenDataChange);
               
					
				}
				

				originalValue = GetOriginalColumnValue("WarehouseStockBinLastPickDate");
				currentValue = str.WarehouseStockBinLastPickDate;
				dataType = "System.DateTime";
				extraInfo = string.Empty;

				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					var logOrginalValue = Convert.ToString(originalValue);
					// Logged as ticks; if the new last pick date is null the new value is logged
					// as "0".
					if (originalValue is DateTime)
					{
						var tempDate = (DateTime) originalValue;
						 logOrginalValue = tempDate.Ticks.ToString();
						 currentValue = WarehouseStockBinLastPickDate.HasValue ? WarehouseStockBinLastPickDate.Value.Ticks.ToString() : "0";
					}
				
					bool hiddenDataChange = false;
					
					
				var logEnumName = "";
				var logLookupRefFormula = "";
				var logLookupForeignKeyFormula = "";
				var logExtraInfo = "";
				var logColumnName = "WarehouseStockBinLastPickDate";
				var logOverrideColumnName = "";
				
                   AddChangeLog(logOrginalValue, currentValue, logColumnName, logOverrideColumnName, dataType, extraInfo, logEnumName, logLookupRefFormula, logLookupForeignKeyFormula, logExtraInfo, changeLogsList, hiddenDataChange);
               
					
				}
				

				originalValue = GetOriginalColumnValue("WarehouseStockBinUnitQuantity");
				// Decimals compare as text, so values that differ only in their text form are
				// logged as changes.
				currentValue = str.WarehouseStockBinUnitQuantity;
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
				var logColumnName = "WarehouseStockBinUnitQuantity";
				var logOverrideColumnName = "";
				
                   AddChangeLog(logOrginalValue, currentValue, logColumnName, logOverrideColumnName, dataType, extraInfo, logEnumName, logLookupRefFormula, logLookupForeignKeyFormula, logExtraInfo, changeLogsList, hiddenDataChange);
               
					
				}
				
			}

		}

		/// <summary>
		/// Callers pass the empty column extraInfo as dataTypeExtraInfo and logExtraInfo as
		/// extraInfo, which is what gets stored.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            // Id is this row's key, so for updates each entry ties the changed field to
            // IdWarehouseStockBin.
            changeLogsList.Add(new DataChangeLogger
            {
                Id = this.IdWarehouseStockBin,
                DataSetname = "WarehouseStockBin",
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
        /// Called by Save only on the full path, never for copies.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                // Checked inside the try, so any failure reading the setting is also swallowed.
                if (!DataLog.LogDatabasePerformanceLoggerEnabled)
                {
                    return;    
                }
                
                // LastQuery may be null, and an empty string is passed instead.
                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                DataLog.ProcessLog(new DatabasePerformanceLogger("WarehouseStockBin", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch { }
        }
		
				
		/// <summary>
		/// Delete a row from the WarehouseStockBin table.
		/// </summary>
		public static void Delete(System.Int64 idWarehouseStockBin) 
		{
            // Only the key is set; the row is marked unchanged then deleted, so nothing is loaded
            // before the delete.
            WarehouseStockBin entity = new WarehouseStockBin();
			// No row is loaded, so the key must be valid; a missing key deletes nothing.
			entity.IdWarehouseStockBin = idWarehouseStockBin;
			// AcceptChanges makes the new entity Unchanged so MarkAsDeleted produces a delete
			// rather than dropping an unsaved insert.
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			// The overridden Save sees a Deleted row, so the same key is also removed from each
			// other group where it is found.
			entity.Save();
		}
		
		/// <summary>
		/// Delete a row from the WarehouseStockBin table.
		/// </summary>
		public static void Delete(System.Int64 idWarehouseStockBin, esSqlAccessType sqlAccessType) 
		{
            WarehouseStockBin entity = new WarehouseStockBin();

			entity.IdWarehouseStockBin = idWarehouseStockBin;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			// This calls the overload taking an access type, not the parameterless Save overridden
			// above.
			entity.Save(sqlAccessType);
		}

	}
}
