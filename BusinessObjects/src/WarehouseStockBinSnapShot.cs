/*
 * Entity for one WarehouseStockBinSnapShot row that, when saved, also copies itself into every
 * other database group sharing the table. Save builds the copies first, saves this row with change
 * logging and timing, then saves each copy with the flag that stops it copying again. New rows
 * hand their generated key to their copies only after the first save. Clone copies every column
 * not starting with "id", LogChanges turns changed columns of modified rows into audit records for
 * DataLog, and the static Delete helpers remove a row by key without loading it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Xml.Serialization;
using System.Diagnostics;
using DataAccess;


namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("WarehouseStockBinSnapShot")]	
	public class WarehouseStockBinSnapShot : esWarehouseStockBinSnapShot
	{
		/// <summary>
		/// Set to false on copies made by Save, so saving a copy goes straight to the base save and
		/// never fans out again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public WarehouseStockBinSnapShot()
		{
		}

		#region Business Logic

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}		
		#endregion

		// 	Clone
		// *********************************************************
		// And here are the OVERRIDES

		public override esEntity CreateInstance()
		{
			return new WarehouseStockBinSnapShot();
		}

		/// <summary>
		/// Copies every current column whose lower-case name does not start with "id", so the key
		/// and the IdWarehouseStockBin, IdClient and IdStockServiceItem columns stay unset;
		/// WarehouseStockBinSnapShotBarcode, for example, is copied. T needs a public parameterless
		/// constructor and must be an esEntity, or the cast below throws.
		/// </summary>
		public override T Clone<T>()
		{
			T result = Activator.CreateInstance<T>();

			foreach (string name in this.GetCurrentListOfColumns())
			{
				if (!name.ToLower().StartsWith("id"))
				{
					object value = this.GetColumn(name);
					((esEntity)result).SetColumn(name, value);
				}
			}
			return result;
		}

		/// <summary>
		/// Same column filter as Clone&lt;T&gt;, but writes into an existing entity, so that entity
		/// keeps its own key and foreign key values.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string name in this.GetCurrentListOfColumns())
			{
				if (!name.ToLower().StartsWith("id"))
				{
					object value = this.GetColumn(name);
					entity.SetColumn(name, value);
				}
			}
		}

		// =====================================
		// 	Save
		// =====================================
		#region Save Overrides

		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "WarehouseStockBinSnapShot", "Save");

			// Captured before base.Save, which changes the row state; it later decides whether the
			// copies need the newly generated key.
			bool IsAdded = this.RowState == esDataRowState.Added;

			List<WarehouseStockBinSnapShot> cloneList = new List<WarehouseStockBinSnapShot>();

			if (lookForOtherTablesToSave)
			{
				// Each group number reported for this table gets one copy: modified rows update or
				// create the row there, added rows are cloned, and deleted or unchanged rows
				// produce no copy.
				foreach (int dataBaseGroup in SessionData.IfCommonSavetoOtherGroupNumbers("WarehouseStockBinSnapShot", this.forceDatabaseGroup))
				{
					if (this.RowState == esDataRowState.Modified)
					{
						WarehouseStockBinSnapShot copyObject = new WarehouseStockBinSnapShot();
						copyObject.ForceDataBaseGroup(dataBaseGroup);

						// If the row is missing in that group and the group is not 0, an insert is
						// built instead, reusing this key with auto-increment turned off so the
						// database stores it as given rather than generating a new one.
						if (!copyObject.LoadByPrimaryKey(this.IdWarehouseStockBinSnapShot) && dataBaseGroup != 0)
						{
							copyObject = this.Clone<WarehouseStockBinSnapShot>();
							copyObject.IdWarehouseStockBinSnapShot = this.IdWarehouseStockBinSnapShot;
							
							copyObject.Meta.Columns.FindByColumnName("IdWarehouseStockBinSnapShot").IsAutoIncrement = false;

							copyObject.ForceDataBaseGroup(dataBaseGroup);
							copyObject.RowState = esDataRowState.Added;
						}
						copyObject.lookForOtherTablesToSave = false;
						// Overwrites the copy's non-id columns with this row's values; a copy
						// loaded from its group keeps its own foreign key columns.
						this.Clone(copyObject);
						cloneList.Add(copyObject);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// The clone has no key yet: this row's key is generated by base.Save below
						// and filled in by the loop after it.
						WarehouseStockBinSnapShot cloneObj = this.Clone<WarehouseStockBinSnapShot>();
						cloneObj.ForceDataBaseGroup(dataBaseGroup);
						cloneObj.lookForOtherTablesToSave = false;	
						cloneList.Add(cloneObj);
					}
				}
			}
			else
			{
				// Reached by copies, which save without change logs, search text or performance
				// timing.
				base.Save();
				return;
			}

			// Timing spans logging, the save and writing the logs, but not the copies saved
			// afterwards.
			DateTime startQuery = DateTime.UtcNow;
			
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			// Change logs are read before base.Save, while the original values still differ from
			// the current ones.
			this.LogChanges(changeLogsList);
			this.SetSearchText();
			

			base.Save();
			
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}

				DateTime endQuery = DateTime.UtcNow;
				// Row count is 1 because only this entity was saved in this step.
				LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, Query.es.LastQuery);
			
			// Copies are saved only after this row, so a new row's key exists to give them. For
			// example, if this row is inserted and gets key 42, each clone's key is set to 42 with
			// auto-increment cleared.
			foreach (WarehouseStockBinSnapShot cloneObj in cloneList)
			{
				if (IsAdded)
				{
					cloneObj.IdWarehouseStockBinSnapShot = this.IdWarehouseStockBinSnapShot;
					cloneObj.Meta.Columns.FindByColumnName("IdWarehouseStockBinSnapShot").IsAutoIncrement = false;
				}
				cloneObj.Save();
			}

		}

		internal void SetSearchText()
        {
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
			{
				return;
			}

            string searchString = string.Empty;
		}

		#endregion
		#region Column Types

        /// <summary>
        /// Maps a column name to its .NET type name; matching is case-sensitive, so "idclient" or
        /// any unknown name returns an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
				case "IdWarehouseStockBinSnapShot": return "System.Int64";
				case "IdWarehouseStockBin": return "System.Int64";
				case "IdClient": return "System.Int64";
				case "WarehouseStockBinSnapShotStatus": return "System.Int32";
				case "WarehouseStockBinSnapShotDate": return "System.DateTime";
				case "IdStockServiceItem": return "System.Int64";
				case "WarehouseStockBinSnapShotLevelFullItems": return "System.Decimal";
				case "WarehouseStockBinSnapShotBarcode": return "System.String";
				case "WarehouseStockBinSnapShotLevelOpenUnits": return "System.Decimal";
                default: return "";
            }
        }

		#endregion
		#region Save Data Logging

		/// <summary>
		/// This method is used to log changes in Audit Trail tables.
		/// </summary>
		/// <param name="changeLogsList">The DataLog item is added to this list which will be flushed to database later</param>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			// Only modified rows are compared. For each tracked column, the original value as text
			// is checked against the current text from str, and a record is added only when both
			// are non-null and differ, so a change to or from null adds nothing. Example: IdClient
			// original 5, current "7" gives a record with OldValue "5" and NewValue "7". The key
			// column is not compared.
			if (this.RowState == esDataRowState.Modified) //Only updates hold change logs.
			{
                var curValue = this.GetOriginalColumnValue("IdWarehouseStockBin");
                string newValueStr = this.str.IdWarehouseStockBin;
                string dataType = "System.Int64";
                string dataTypeExtraInfo = string.Empty;
                
                if (curValue != null && newValueStr != null && Convert.ToString(curValue) != newValueStr)
                    AddChangeLog(Convert.ToString(curValue), newValueStr, "IdWarehouseStockBin", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);


                curValue = this.GetOriginalColumnValue("IdClient");
                newValueStr = this.str.IdClient;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                
                if (curValue != null && newValueStr != null && Convert.ToString(curValue) != newValueStr)
                    AddChangeLog(Convert.ToString(curValue), newValueStr, "IdClient", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);


                curValue = this.GetOriginalColumnValue("WarehouseStockBinSnapShotStatus");
                newValueStr = this.str.WarehouseStockBinSnapShotStatus;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                
                if (curValue != null && newValueStr != null && Convert.ToString(curValue) != newValueStr)
                    AddChangeLog(Convert.ToString(curValue), newValueStr, "WarehouseStockBinSnapShotStatus", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);


                curValue = this.GetOriginalColumnValue("WarehouseStockBinSnapShotDate");
                newValueStr = this.str.WarehouseStockBinSnapShotDate;
                dataType = "System.DateTime";
                dataTypeExtraInfo = string.Empty;
                
                if (curValue != null && newValueStr != null && Convert.ToString(curValue) != newValueStr)
                {
                    string curValueStr = Convert.ToString(curValue);
                    // Dates are logged as tick counts rather than formatted text, and a current
                    // null is logged as "0"; the outer check still compares the formatted strings
                    // first.
                    if (curValue is DateTime)
                    {
                        DateTime dt = (DateTime)curValue;
                        curValueStr = dt.Ticks.ToString();
                        newValueStr = WarehouseStockBinSnapShotDate.HasValue ? WarehouseStockBinSnapShotDate.Value.Ticks.ToString() : "0";
                    }
                    AddChangeLog(curValueStr, newValueStr, "WarehouseStockBinSnapShotDate", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }


                curValue = this.GetOriginalColumnValue("IdStockServiceItem");
                newValueStr = this.str.IdStockServiceItem;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                
                if (curValue != null && newValueStr != null && Convert.ToString(curValue) != newValueStr)
                    AddChangeLog(Convert.ToString(curValue), newValueStr, "IdStockServiceItem", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);


                curValue = this.GetOriginalColumnValue("WarehouseStockBinSnapShotLevelFullItems");
                newValueStr = this.str.WarehouseStockBinSnapShotLevelFullItems;
                dataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;
                
                if (curValue != null && newValueStr != null && Convert.ToString(curValue) != newValueStr)
                    AddChangeLog(Convert.ToString(curValue), newValueStr, "WarehouseStockBinSnapShotLevelFullItems", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);


                curValue = this.GetOriginalColumnValue("WarehouseStockBinSnapShotBarcode");
                newValueStr = this.str.WarehouseStockBinSnapShotBarcode;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                
                if (curValue != null && newValueStr != null && Convert.ToString(curValue) != newValueStr)
                    AddChangeLog(Convert.ToString(curValue), newValueStr, "WarehouseStockBinSnapShotBarcode", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);


                curValue = this.GetOriginalColumnValue("WarehouseStockBinSnapShotLevelOpenUnits");
                newValueStr = this.str.WarehouseStockBinSnapShotLevelOpenUnits;
                dataType = "System.Decimal";
                dataTypeExtraInfo = string.Empty;
                
                if (curValue != null && newValueStr != null && Convert.ToString(curValue) != newValueStr)
                    AddChangeLog(Convert.ToString(curValue), newValueStr, "WarehouseStockBinSnapShotLevelOpenUnits", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);


			}
		}

		/// <summary>
		/// This method is utility method which is used to add change logs to collection and should only be called from LogChanges();
		/// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            // Each record is tagged with this entity's key and the dataset name; LogChanges passes
            // empty strings for the display name, enum and lookup fields and false for
            // hiddenDataChange.
            changeLogsList.Add(new DataChangeLogger()
            {
                Id = this.IdWarehouseStockBinSnapShot,
                DataSetname = "WarehouseStockBinSnapShot",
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
		/// This method is used to log database performance i.e time taken in milliseconds by a query to execute on database.
		/// </summary>	
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			// Any exception while building or queuing the record is swallowed, so performance
			// logging cannot make a save fail after it has already run.
			try
			{
				if (!DataLog.LogDatabasePerformanceLoggerEnabled)
					return;
				
				queryStr = queryStr.IfNullOrEmpty(String.Empty);
				DataLog.ProcessLog(new DatabasePerformanceLogger("WarehouseStockBinSnapShot", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{

			}
		}
		#endregion
		
		#region Static Quick Access Methods
		public static void Delete(System.Int64 idWarehouseStockBinSnapShot)
		{
			// Builds an entity holding only the key; AcceptChanges marks it unchanged so
			// MarkAsDeleted turns it into a delete of that key without loading the row. With the
			// row state Deleted, the Save override makes no copies for other groups and LogChanges
			// records nothing.
			WarehouseStockBinSnapShot entity = new WarehouseStockBinSnapShot();
			entity.IdWarehouseStockBinSnapShot = idWarehouseStockBinSnapShot;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}
		
		public static void Delete(System.Int64 idWarehouseStockBinSnapShot, esSqlAccessType sqlAccessType)
		{
			WarehouseStockBinSnapShot entity = new WarehouseStockBinSnapShot();
			entity.IdWarehouseStockBinSnapShot = idWarehouseStockBinSnapShot;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		#endregion
	}
}
