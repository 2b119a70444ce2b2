/*
 * Adds to the generated OrderConsignmentMap entity a Save that also writes the row to other
 * database groups, plus per-column change logging, save timing and delete-by-key helpers. Save
 * names the connection from the entity's forced group and asks SessionData which other groups
 * share this table. While the row is still Added or Modified, it prepares one copy for each of
 * those groups. It then logs changes, saves the main row, processes the logs and records timing.
 * Last, it saves each copy with lookForOtherTablesToSave cleared, so the copy runs base.Save
 * alone. OrderConsignmentMapCollection reuses LogChanges, SetSearchText and LogDatabasePerformance
 * when it saves rows in one batch.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Serializable, and written to XML under the OrderConsignmentMap type name; the debugger
	/// display shows the column view from the Debug property.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("OrderConsignmentMap")]
	public class OrderConsignmentMap : esOrderConsignmentMap
	{ 

		/// <summary>
		/// True on entities created by callers, so Save looks for other groups. Save sets it false
		/// on every copy it queues, which makes the copy's Save call base.Save only and stops the
		/// copying from repeating.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

        public OrderConsignmentMap()
        {
        }

		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		/// <summary>
		/// Returns this subclass rather than the base type, so any code that creates entities
		/// through CreateInstance gets the Save override and logging below.
		/// </summary>
		public override esEntity CreateInstance()
		{
    		return new OrderConsignmentMap();
		}

		/// <summary>
		/// Builds a new T and copies every current column except those whose lower-cased name
		/// starts with "id". The key and the foreign keys IdClient, IdOrder, IdConsignment and
		/// IdWarehouse are therefore left at their defaults, and callers that need them must set
		/// them afterwards, as Save does.
		/// </summary>
		public override T Clone<T>()
		{
			// T must have a public parameterless constructor for Activator.CreateInstance to build
			// it.
			var c = Activator.CreateInstance<T>();

			foreach (var col in this.GetCurrentListOfColumns())
			{
				// ids should not be cloned
				if (col.ToLower().StartsWith("id"))
				{
					continue;
				}
				var colValue = this.GetColumn(col);
				((esEntity)c).SetColumn(col, colValue);
			}

			return c;
		}

		/// <summary>
		/// Copies the same non-id columns into an existing entity instead of a new one. Save uses
		/// it to overwrite a row loaded from another group while that row keeps its own key.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (var col in GetCurrentListOfColumns())
			{
				// ids should not be cloned
				if (col.ToLower().StartsWith("id"))
				{
					continue;
				}
				var colValue = GetColumn(col);
				entity.SetColumn(col, colValue);
			}
		}

	    /// <summary>
	    /// The order matters. Copies are prepared while RowState still reads Added or Modified, the
	    /// main row is saved first, and the copies are saved last so that a new row's key can be
	    /// passed to them. If base.Save throws, no change logs are processed and no copy is saved.
	    /// </summary>
	    public override void Save()
	    {
	        // The connection is chosen from the SQL1 setting, the entity's forced group, the table
	        // name and the Save operation. It is set on every call, including calls on copies, so
	        // each copy is saved through the connection for the group forced on it.
	        this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "OrderConsignmentMap", "Save");

	        // flag to see if the object is new
	        bool newObjectOnMainToDo = (this.RowState == esDataRowState.Added);

            // Holds the copies to save after the main row. It stays empty when no other group
            // shares this table, or when the row is neither Modified nor Added, for example a
            // Deleted row.
            var copiesOtherServers = new List<OrderConsignmentMap>();
            // Copies arrive with this flag cleared. After the connection name is set above, they
            // take the else branch and run base.Save alone, with no change log, no timing entry
            // and no further copying.
            if (this.lookForOtherTablesToSave)
            {
                // Here ForceDataBaseGroup is the numeric loop variable, while
                // ForceDataBaseGroup(...) on an entity is the method call that points that entity
                // at a group.
                foreach (var ForceDataBaseGroup in SessionData.IfCommonSavetoOtherGroupNumbers("OrderConsignmentMap", this.forceDatabaseGroup))
                {
                    // For an update, the row already held in the target group is loaded by the
                    // same key so that it can be overwritten. The else branch handles inserts.
                    if (this.RowState == esDataRowState.Modified)
                    {
                        // The fresh entity is pointed at the target group before LoadByPrimaryKey,
                        // so the load is made against that group.
                        var tempNewCopyOf = new OrderConsignmentMap();
                        tempNewCopyOf.ForceDataBaseGroup(ForceDataBaseGroup);
                        // The row may not exist yet in the target group. In that case the copy is
                        // rebuilt as an insert that keeps the same key. Group 0 is excluded from
                        // this path and is skipped.
                        if (!tempNewCopyOf.LoadByPrimaryKey(this.IdOrderConsignmentMap))
                        {
                            if (ForceDataBaseGroup == 0) continue;
                            // Clone leaves every id column unset, so the key is copied back on the
                            // next line. Auto-increment is then switched off on the key column so
                            // that the insert writes that value instead of generating a new one.
                            tempNewCopyOf = this.Clone<OrderConsignmentMap>();
                            tempNewCopyOf.IdOrderConsignmentMap = this.IdOrderConsignmentMap;
							tempNewCopyOf.Meta.Columns.FindByColumnName("IdOrderConsignmentMap").IsAutoIncrement = false;
                            // The clone is a new entity, so the target group is set again on it.
                            // RowState Added makes its Save an insert.
                            tempNewCopyOf.ForceDataBaseGroup(ForceDataBaseGroup);
                            tempNewCopyOf.RowState = esDataRowState.Added;
                        }
                        // Cleared on both the loaded row and the rebuilt one, so saving the copy
                        // does not start another round of copying.
                        tempNewCopyOf.lookForOtherTablesToSave = false;
                        // Overwrites the loaded row's non-id columns with this row's values; for a
                        // rebuilt copy this repeats what Clone already did.
                        this.Clone(tempNewCopyOf);
                        // Clone skips id columns, so the foreign keys are copied one by one. The
                        // key itself comes from the load or from the rebuild above.
                        tempNewCopyOf.IdClient = this.IdClient;
                        tempNewCopyOf.IdOrder = this.IdOrder;
                        tempNewCopyOf.IdConsignment = this.IdConsignment;
                        tempNewCopyOf.IdWarehouse = this.IdWarehouse;

                        copiesOtherServers.Add(tempNewCopyOf);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // An insert copy starts with no key, because Clone skips it and the main
                        // row is not yet saved. The key is filled in after base.Save below.
                        var saveAgain = this.Clone<OrderConsignmentMap>();
                        // Foreign keys are copied by hand because Clone skips id columns; for
                        // example, IdOrder 42 on this row becomes IdOrder 42 on the copy.
                        saveAgain.IdClient = this.IdClient;
                        saveAgain.IdOrder = this.IdOrder;
                        saveAgain.IdConsignment = this.IdConsignment;
                        saveAgain.IdWarehouse = this.IdWarehouse;
                        // Points the copy at the target group and clears its flag, so its Save is
                        // a plain base.Save in that group.
                        saveAgain.ForceDataBaseGroup(ForceDataBaseGroup);
                        saveAgain.lookForOtherTablesToSave = false;

                        copiesOtherServers.Add(saveAgain);
                    }
                }
            }
            else
            {
                // Copies, and entities whose flag was cleared, stop here after a single base.Save.
                base.Save();
                return;
            }

            // The timing spans change logging, base.Save and log processing, but not the copies
            // saved afterwards.
            var dateTimeStart = System.DateTime.UtcNow;
            var changeLogsList = new List<LoggingBase>();
			// Runs before base.Save, while RowState and the original values are still those the
			// entity had on entry. It records nothing unless the row is Modified.
			this.LogChanges(changeLogsList);
			this.SetSearchText();

            base.Save();

			// Logs are handed over only after base.Save returns, so a save that throws leaves no
			// change entries.
			if (changeLogsList.Count > 0)
			{
                DataLog.ProcessLog(changeLogsList);
			}

            var dateTimeEnd = System.DateTime.UtcNow;

	        // Reports one row, with the text of the last query run by this entity's Query object.
	        LogDatabasePerformance(dateTimeStart, dateTimeEnd, QueryTypes.Save, 1, this.Query.es.LastQuery);

            // Copies are saved one at a time after the main row. An exception from one copy ends
            // the loop, so the groups after it are not saved.
            foreach (var saveAgainOther in copiesOtherServers)
            {
                // For a new row, every insert copy takes the key read from this entity after
                // base.Save, with auto-increment off so that the key is written as given. For
                // example, if the main insert leaves key 1001, each group's copy is inserted with
                // 1001.
                if (newObjectOnMainToDo)
                {
                    saveAgainOther.IdOrderConsignmentMap = this.IdOrderConsignmentMap;
					saveAgainOther.Meta.Columns.FindByColumnName("IdOrderConsignmentMap").IsAutoIncrement = false;
                }
                saveAgainOther.Save();
            }
	    }

		internal void SetSearchText()
		{
			if (this.RowState == esDataRowState.Added ||
				this.RowState == esDataRowState.Modified)
			{
				var searchStr = string.Empty;
			}
		}

		/// <summary>
		/// Maps a column name to the CLR type name of its values; for example, IdClient gives
		/// "System.Int64" and OrderConsignmentMapCreatedDate gives "System.DateTime". Matching is
		/// exact and case-sensitive, so an unknown name, a name in different case, or null returns
		/// an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
                case OrderConsignmentMapMetadata.ColumnNames.IdOrderConsignmentMap:
					return "System.Int64";
                case OrderConsignmentMapMetadata.ColumnNames.IdClient:
					return "System.Int64";
                case OrderConsignmentMapMetadata.ColumnNames.IdOrder:
					return "System.Int64";
                case OrderConsignmentMapMetadata.ColumnNames.IdConsignment:
					return "System.Int64";
                case OrderConsignmentMapMetadata.ColumnNames.OrderConsignmentMapStatus:
					return "System.Int32";
                case OrderConsignmentMapMetadata.ColumnNames.OrderConsignmentMapCreatedDate:
					return "System.DateTime";
                case OrderConsignmentMapMetadata.ColumnNames.OrderConsignmentMapCreatedBy:
					return "System.Int64";
                case OrderConsignmentMapMetadata.ColumnNames.OrderMobileUniqueCreationKey:
					return "System.String";
                case OrderConsignmentMapMetadata.ColumnNames.IdWarehouse:
					return "System.Int64";
			}
			return "";
		}

		/// <summary>
		/// Adds one DataChangeLogger for each column whose value changed, for Modified rows only;
		/// the key IdOrderConsignmentMap is not compared. Each block reads the original value and
		/// takes the current value as a string from str. It logs only when both are non-null and
		/// Convert.ToString of the original differs from that string, so a change from or to null
		/// is not recorded. For example, IdWarehouse changing from 3 to 5 compares "3" with "5" and
		/// adds one entry, while 3 to 3 adds none.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (this.RowState == esDataRowState.Modified)
			{
				object orginalValue = null;
				string currentValue = null;
				string enumName = string.Empty;
				string extraInfo = string.Empty;

                orginalValue = this.GetOriginalColumnValue(OrderConsignmentMapMetadata.ColumnNames.IdClient);
				currentValue = str.IdClient;
				enumName = "System.Int64";
				extraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					var orginalValueStr = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
					var lookupRefFormula = "";
					var lookupForeignKeyFormula = "";
					var lookupRefColumn = "";
                    var overrideColumnName = OrderConsignmentMapMetadata.ColumnNames.IdClient;
					var overrideValue = "";

					AddChangeLog(orginalValueStr, currentValue, overrideColumnName, overrideValue,
								 enumName, extraInfo, lookupRefFormula, lookupForeignKeyFormula, lookupRefColumn,
								 lookupRefColumn, changeLogsList, hiddenDataChange);
				}
				orginalValue = this.GetOriginalColumnValue(OrderConsignmentMapMetadata.ColumnNames.IdOrder);
				currentValue = str.IdOrder;
				enumName = "System.Int64";
				extraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					var orginalValueStr = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
					var lookupRefFormula = "";
					var lookupForeignKeyFormula = "";
					var lookupRefColumn = "";
                    var overrideColumnName = OrderConsignmentMapMetadata.ColumnNames.IdOrder;
					var overrideValue = "";

					AddChangeLog(orginalValueStr, currentValue, overrideColumnName, overrideValue,
								 enumName, extraInfo, lookupRefFormula, lookupForeignKeyFormula, lookupRefColumn,
								 lookupRefColumn, changeLogsList, hiddenDataChange);
				}
				orginalValue = this.GetOriginalColumnValue(OrderConsignmentMapMetadata.ColumnNames.IdConsignment);
				currentValue = str.IdConsignment;
				enumName = "System.Int64";
				extraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					var orginalValueStr = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
					var lookupRefFormula = "";
					var lookupForeignKeyFormula = "";
					var lookupRefColumn = "";
                    var overrideColumnName = OrderConsignmentMapMetadata.ColumnNames.IdConsignment;
					var overrideValue = "";

					AddChangeLog(orginalValueStr, currentValue, overrideColumnName, overrideValue,
								 enumName, extraInfo, lookupRefFormula, lookupForeignKeyFormula, lookupRefColumn,
								 lookupRefColumn, changeLogsList, hiddenDataChange);
				}
				orginalValue = this.GetOriginalColumnValue(OrderConsignmentMapMetadata.ColumnNames.OrderConsignmentMapStatus);
				currentValue = str.OrderConsignmentMapStatus;
				enumName = "System.Int32";
				extraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					var orginalValueStr = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
					var lookupRefFormula = "";
					var lookupForeignKeyFormula = "";
					var lookupRefColumn = "";
                    var overrideColumnName = OrderConsignmentMapMetadata.ColumnNames.OrderConsignmentMapStatus;
					var overrideValue = "";

					AddChangeLog(orginalValueStr, currentValue, overrideColumnName, overrideValue,
								 enumName, extraInfo, lookupRefFormula, lookupForeignKeyFormula, lookupRefColumn,
								 lookupRefColumn, changeLogsList, hiddenDataChange);
				}
				orginalValue = this.GetOriginalColumnValue(OrderConsignmentMapMetadata.ColumnNames.OrderConsignmentMapCreatedDate);
				currentValue = str.OrderConsignmentMapCreatedDate;
				enumName = "System.DateTime";
				extraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					var orginalValueStr = Convert.ToString(orginalValue);
					// For the date column the string comparison decides whether the value changed,
					// but both the old and the new value are logged as tick counts. For example, a
					// value one second after DateTime.MinValue is logged as "10000000".
					if (orginalValue is DateTime)
					{
						var dtOriginalValue = (DateTime)orginalValue;
						orginalValueStr = dtOriginalValue.Ticks.ToString();
						// The new value is read from the typed property rather than from str, so
						// that both sides are logged in the same tick form.
						currentValue = this.OrderConsignmentMapCreatedDate.Ticks.ToString();
					}
					bool hiddenDataChange = false;
					var lookupRefFormula = "";
					var lookupForeignKeyFormula = "";
					var lookupRefColumn = "";
                    var overrideColumnName = OrderConsignmentMapMetadata.ColumnNames.OrderConsignmentMapCreatedDate;
					var overrideValue = "";

					AddChangeLog(orginalValueStr, currentValue, overrideColumnName, overrideValue,
								 enumName, extraInfo, lookupRefFormula, lookupForeignKeyFormula, lookupRefColumn,
								 lookupRefColumn, changeLogsList, hiddenDataChange);
				}
				orginalValue = this.GetOriginalColumnValue(OrderConsignmentMapMetadata.ColumnNames.OrderConsignmentMapCreatedBy);
				currentValue = str.OrderConsignmentMapCreatedBy;
				enumName = "System.Int64";
				extraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					var orginalValueStr = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
					var lookupRefFormula = "";
					var lookupForeignKeyFormula = "";
					var lookupRefColumn = "";
                    var overrideColumnName = OrderConsignmentMapMetadata.ColumnNames.OrderConsignmentMapCreatedBy;
					var overrideValue = "";

					AddChangeLog(orginalValueStr, currentValue, overrideColumnName, overrideValue,
								 enumName, extraInfo, lookupRefFormula, lookupForeignKeyFormula, lookupRefColumn,
								 lookupRefColumn, changeLogsList, hiddenDataChange);
				}
				orginalValue = this.GetOriginalColumnValue(OrderConsignmentMapMetadata.ColumnNames.OrderMobileUniqueCreationKey);
				currentValue = str.OrderMobileUniqueCreationKey;
				enumName = "System.String";
				extraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					var orginalValueStr = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
					var lookupRefFormula = "";
					var lookupForeignKeyFormula = "";
					var lookupRefColumn = "";
                    var overrideColumnName = OrderConsignmentMapMetadata.ColumnNames.OrderMobileUniqueCreationKey;
					var overrideValue = "";

					AddChangeLog(orginalValueStr, currentValue, overrideColumnName, overrideValue,
								 enumName, extraInfo, lookupRefFormula, lookupForeignKeyFormula, lookupRefColumn,
								 lookupRefColumn, changeLogsList, hiddenDataChange);
				}
				orginalValue = this.GetOriginalColumnValue(OrderConsignmentMapMetadata.ColumnNames.IdWarehouse);
				currentValue = str.IdWarehouse;
				enumName = "System.Int64";
				extraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					var orginalValueStr = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
					var lookupRefFormula = "";
					var lookupForeignKeyFormula = "";
					var lookupRefColumn = "";
                    var overrideColumnName = OrderConsignmentMapMetadata.ColumnNames.IdWarehouse;
					var overrideValue = "";

					AddChangeLog(orginalValueStr, currentValue, overrideColumnName, overrideValue,
								 enumName, extraInfo, lookupRefFormula, lookupForeignKeyFormula, lookupRefColumn,
								 lookupRefColumn, changeLogsList, hiddenDataChange);
				}
			}
		}
		/// <summary>
		/// Wraps one change in a DataChangeLogger tagged with this row's key and the dataset name
		/// "OrderConsignmentMap", then appends it to the caller's list. Nothing is written until
		/// the list is passed to DataLog.ProcessLog.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName,
						string overrideColumnName,
						string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, 
						string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
	
			changeLogsList.Add(new DataChangeLogger
			{
				Id = this.IdOrderConsignmentMap,
                DataSetname = "OrderConsignmentMap",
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
		/// Static, so the collection can call it with its own row count. It returns at once when
		/// performance logging is disabled. Any exception thrown while building or processing the
		/// entry is swallowed, so timing never makes a save fail.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
            try
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled) return;
                queryStr = queryStr.IfNullOrEmpty(string.Empty);
                DataLog.ProcessLog(new DatabasePerformanceLogger("OrderConsignmentMap", startQuery, endQuery,
                    queryStr,
                    rowCount, queryType));
            }
            catch
            {               
            }
		}


		/// <summary>
		/// Deletes by key without loading the row. The key is set on an empty entity, AcceptChanges
		/// makes that its unchanged state, and MarkAsDeleted turns it into a delete. Save then goes
		/// through the override above. A Deleted row matches neither the Modified nor the Added
		/// branch, so no copies are queued and only this entity's group is affected.
		/// </summary>
		public static void Delete(long idOrderConsignmentMap)
		{
            var obj = new OrderConsignmentMap();
			obj.IdOrderConsignmentMap = idOrderConsignmentMap;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}

		/// <summary>
		/// Performs the same key-only delete, but saves through the Save overload that takes
		/// sqlAccessType.
		/// </summary>
		public static void Delete(long idOrderConsignmentMap, esSqlAccessType sqlAccessType)
		{
            var obj = new OrderConsignmentMap();
			obj.IdOrderConsignmentMap = idOrderConsignmentMap;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}

	}
}
