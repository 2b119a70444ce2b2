/*
 * Adds to the generated OrderConsignmentMapDetail entity a Save that also writes the row to other
 * database groups, plus per-column change logging, save timing and delete-by-key helpers. Save
 * names the connection from the forced group and asks SessionData which other groups share this
 * table. While the row is still Added or Modified, it prepares one copy for each of those groups.
 * It then logs changes, saves the main row, processes the logs and records timing. Last, it saves
 * each copy with lookForOtherTablesToSave cleared, so the copy runs base.Save alone.
 * OrderConsignmentMapDetailCollection calls LogChanges, SetSearchText and LogDatabasePerformance
 * for batch saves.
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
	/// Serializable, and written to XML under the OrderConsignmentMapDetail type name; the debugger
	/// display shows the column view from the Debug property.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("OrderConsignmentMapDetail")]
	public class OrderConsignmentMapDetail : esOrderConsignmentMapDetail
	{ 

		/// <summary>
		/// True on entities created by callers, so Save looks for other groups. Every copy Save
		/// queues has it set false, so the copy's own Save runs base.Save only and the copying does
		/// not repeat.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

        public OrderConsignmentMapDetail()
        {
        }

		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		/// <summary>
		/// Returns this subclass, so code that creates entities through CreateInstance gets the
		/// Save override and logging below.
		/// </summary>
		public override esEntity CreateInstance()
		{
    		return new OrderConsignmentMapDetail();
		}

		/// <summary>
		/// Builds a new T and copies every current column except those whose lower-cased name
		/// starts with "id". The key and the IdOrderConsignmentMap, IdOrder, IdOrderDetail,
		/// IdConsignment, IdConsignmentRowSummary and IdStockServiceItem columns are left at their
		/// defaults, while QuantityPacked, QuantityType and the other columns are copied.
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
		/// Copies the same non-id columns into an existing entity. Save uses it to overwrite a row
		/// loaded from another group while that row keeps its own key.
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
	    /// main row is saved first, and the copies are saved last so a new row's key can be handed
	    /// to them. If base.Save throws, no change logs are processed and no copy is saved.
	    /// </summary>
	    public override void Save()
	    {
	        // The connection name is built from the SQL1 setting, the forced group, the table name
	        // and the Save operation. It is set on every call, so each copy is saved through the
	        // connection for the group forced on it.
	        this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "OrderConsignmentMapDetail", "Save");

	        // flag to see if the object is new
	        bool newObjectOnMainToDo = (this.RowState == esDataRowState.Added);

            // Holds the copies to save after the main row. It stays empty when no other group
            // shares the table, or when the row is neither Modified nor Added, such as a Deleted
            // row.
            var copiesOtherServers = new List<OrderConsignmentMapDetail>();
            // Copies arrive with this flag cleared and take the else branch, so they run base.Save
            // without change logging, timing or further copying.
            if (this.lookForOtherTablesToSave)
            {
                // Here ForceDataBaseGroup is the numeric loop variable, while
                // ForceDataBaseGroup(...) on an entity is the method that points the entity at a
                // group.
                foreach (var ForceDataBaseGroup in SessionData.IfCommonSavetoOtherGroupNumbers("OrderConsignmentMapDetail", this.forceDatabaseGroup))
                {
                    // For an update, the target group's own row is loaded by key so that the
                    // update lands on it. Inserts are handled in the else branch.
                    if (this.RowState == esDataRowState.Modified)
                    {
                        // The entity is pointed at the target group before the load, so
                        // LoadByPrimaryKey reads from that group.
                        var tempNewCopyOf = new OrderConsignmentMapDetail();
                        tempNewCopyOf.ForceDataBaseGroup(ForceDataBaseGroup);
                        // A row missing from a nonzero group is rebuilt from this row as an insert
                        // that keeps the same key. The rebuild happens only when the load fails
                        // and the group is not 0.
                        if (!tempNewCopyOf.LoadByPrimaryKey(this.IdOrderConsignmentMapDetail) && ForceDataBaseGroup != 0)
                        {
                            // Clone skips the key, so the key is set back on the next line.
                            // Auto-increment is turned off on the key column so that the insert
                            // writes that key instead of generating one.
                            tempNewCopyOf = this.Clone<OrderConsignmentMapDetail>();
                            tempNewCopyOf.IdOrderConsignmentMapDetail = this.IdOrderConsignmentMapDetail;
							tempNewCopyOf.Meta.Columns.FindByColumnName("IdOrderConsignmentMapDetail").IsAutoIncrement = false;
                            tempNewCopyOf.ForceDataBaseGroup(ForceDataBaseGroup);
                            // The clone is a new entity, so it is pointed at the group again and
                            // marked Added to make its Save an insert.
                            tempNewCopyOf.RowState = esDataRowState.Added;
                        }
                        // Cleared for both the loaded and the rebuilt copy, so saving the copy
                        // does not queue further copies.
                        tempNewCopyOf.lookForOtherTablesToSave = false;
                        // Overwrites the copy's non-id columns, such as QuantityPacked and
                        // QuantityPickLocation, with this row's current values.
                        this.Clone(tempNewCopyOf);

                        copiesOtherServers.Add(tempNewCopyOf);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // An insert copy has no key yet, since Clone skips id columns and the main
                        // row is still unsaved. The key is filled in after base.Save below.
                        var saveAgain = this.Clone<OrderConsignmentMapDetail>();
                        // Points the copy at the target group and clears its flag, so its Save is
                        // a plain base.Save there.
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

            // The timing covers change logging, base.Save and log processing, but not the copies
            // saved afterwards.
            var dateTimeStart = System.DateTime.UtcNow;
            var changeLogsList = new List<LoggingBase>();
			// Runs before base.Save, while RowState and the original values are as they were on
			// entry. It records nothing unless the row is Modified.
			this.LogChanges(changeLogsList);
			this.SetSearchText();

            base.Save();

			// Logs are processed only once base.Save has returned, so a failing save produces no
			// change entries.
			if (changeLogsList.Count > 0)
			{
                DataLog.ProcessLog(changeLogsList);
			}

            var dateTimeEnd = System.DateTime.UtcNow;

	        // Reports one row, with the last query text of this entity's Query object.
	        LogDatabasePerformance(dateTimeStart, dateTimeEnd, QueryTypes.Save, 1, this.Query.es.LastQuery);

            // Copies are saved in turn after the main row. An exception from one copy ends the
            // loop, leaving the later groups unsaved.
            foreach (var saveAgainOther in copiesOtherServers)
            {
                // For a new row, each insert copy takes the key read from this entity after
                // base.Save, with auto-increment off so the key is written as given. For example,
                // if the main insert leaves key 5120, every group receives a row with key 5120.
                if (newObjectOnMainToDo)
                {
                    saveAgainOther.IdOrderConsignmentMapDetail = this.IdOrderConsignmentMapDetail;
					saveAgainOther.Meta.Columns.FindByColumnName("IdOrderConsignmentMapDetail").IsAutoIncrement = false;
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
		/// Maps a column name to the CLR type name of its values; for example, QuantityPacked gives
		/// "System.Decimal", QuantityType gives "System.Int32" and QuantityPickComments gives
		/// "System.String". Matching is exact and case-sensitive, and any other name, or null,
		/// returns an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
                case OrderConsignmentMapDetailMetadata.ColumnNames.IdOrderConsignmentMapDetail:
					return "System.Int64";
                case OrderConsignmentMapDetailMetadata.ColumnNames.IdOrderConsignmentMap:
					return "System.Int64";
                case OrderConsignmentMapDetailMetadata.ColumnNames.IdOrder:
					return "System.Int64";
                case OrderConsignmentMapDetailMetadata.ColumnNames.IdOrderDetail:
					return "System.Int64";
                case OrderConsignmentMapDetailMetadata.ColumnNames.OrderConsignmentMapDetailStatus:
					return "System.Int32";
                case OrderConsignmentMapDetailMetadata.ColumnNames.IdConsignment:
					return "System.Int64";
                case OrderConsignmentMapDetailMetadata.ColumnNames.IdConsignmentRowSummary:
					return "System.Int64";
                case OrderConsignmentMapDetailMetadata.ColumnNames.IdStockServiceItem:
					return "System.Int64";
                case OrderConsignmentMapDetailMetadata.ColumnNames.QuantityPacked:
					return "System.Decimal";
                case OrderConsignmentMapDetailMetadata.ColumnNames.QuantityType:
					return "System.Int32";
                case OrderConsignmentMapDetailMetadata.ColumnNames.QuantityPickLocation:
					return "System.String";
                case OrderConsignmentMapDetailMetadata.ColumnNames.QuantityPickComments:
					return "System.String";
			}
			return "";
		}

		/// <summary>
		/// Adds one DataChangeLogger for each changed column, for Modified rows only; the key
		/// IdOrderConsignmentMapDetail is not compared. Each block compares Convert.ToString of the
		/// original value with the current value as a string from str, and logs only when both are
		/// non-null and they differ. A change from or to null is therefore not recorded. For
		/// example, QuantityPacked changing from 2.5 to 3 compares "2.5" with "3" and logs one
		/// entry.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (this.RowState == esDataRowState.Modified)
			{
				object orginalValue = null;
				string currentValue = null;
				string enumName = string.Empty;
				string extraInfo = string.Empty;

                orginalValue = this.GetOriginalColumnValue(OrderConsignmentMapDetailMetadata.ColumnNames.IdOrderConsignmentMap);
				currentValue = str.IdOrderConsignmentMap;
				enumName = "System.Int64";
				extraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					var orginalValueStr = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
					var lookupRefFormula = "";
					var lookupForeignKeyFormula = "";
					var lookupRefColumn = "";
                    var overrideColumnName = OrderConsignmentMapDetailMetadata.ColumnNames.IdOrderConsignmentMap;
					var overrideValue = "";

					AddChangeLog(orginalValueStr, currentValue, overrideColumnName, overrideValue,
								 enumName, extraInfo, lookupRefFormula, lookupForeignKeyFormula, lookupRefColumn,
								 lookupRefColumn, changeLogsList, hiddenDataChange);
				}
				orginalValue = this.GetOriginalColumnValue(OrderConsignmentMapDetailMetadata.ColumnNames.IdOrder);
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
                    var overrideColumnName = OrderConsignmentMapDetailMetadata.ColumnNames.IdOrder;
					var overrideValue = "";

					AddChangeLog(orginalValueStr, currentValue, overrideColumnName, overrideValue,
								 enumName, extraInfo, lookupRefFormula, lookupForeignKeyFormula, lookupRefColumn,
								 lookupRefColumn, changeLogsList, hiddenDataChange);
				}
				orginalValue = this.GetOriginalColumnValue(OrderConsignmentMapDetailMetadata.ColumnNames.IdOrderDetail);
				currentValue = str.IdOrderDetail;
				enumName = "System.Int64";
				extraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					var orginalValueStr = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
					var lookupRefFormula = "";
					var lookupForeignKeyFormula = "";
					var lookupRefColumn = "";
                    var overrideColumnName = OrderConsignmentMapDetailMetadata.ColumnNames.IdOrderDetail;
					var overrideValue = "";

					AddChangeLog(orginalValueStr, currentValue, overrideColumnName, overrideValue,
								 enumName, extraInfo, lookupRefFormula, lookupForeignKeyFormula, lookupRefColumn,
								 lookupRefColumn, changeLogsList, hiddenDataChange);
				}
				orginalValue = this.GetOriginalColumnValue(OrderConsignmentMapDetailMetadata.ColumnNames.OrderConsignmentMapDetailStatus);
				currentValue = str.OrderConsignmentMapDetailStatus;
				enumName = "System.Int32";
				extraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					var orginalValueStr = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
					var lookupRefFormula = "";
					var lookupForeignKeyFormula = "";
					var lookupRefColumn = "";
                    var overrideColumnName = OrderConsignmentMapDetailMetadata.ColumnNames.OrderConsignmentMapDetailStatus;
					var overrideValue = "";

					AddChangeLog(orginalValueStr, currentValue, overrideColumnName, overrideValue,
								 enumName, extraInfo, lookupRefFormula, lookupForeignKeyFormula, lookupRefColumn,
								 lookupRefColumn, changeLogsList, hiddenDataChange);
				}
				orginalValue = this.GetOriginalColumnValue(OrderConsignmentMapDetailMetadata.ColumnNames.IdConsignment);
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
                    var overrideColumnName = OrderConsignmentMapDetailMetadata.ColumnNames.IdConsignment;
					var overrideValue = "";

					AddChangeLog(orginalValueStr, currentValue, overrideColumnName, overrideValue,
								 enumName, extraInfo, lookupRefFormula, lookupForeignKeyFormula, lookupRefColumn,
								 lookupRefColumn, changeLogsList, hiddenDataChange);
				}
				orginalValue = this.GetOriginalColumnValue(OrderConsignmentMapDetailMetadata.ColumnNames.IdConsignmentRowSummary);
				currentValue = str.IdConsignmentRowSummary;
				enumName = "System.Int64";
				extraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					var orginalValueStr = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
					var lookupRefFormula = "";
					var lookupForeignKeyFormula = "";
					var lookupRefColumn = "";
                    var overrideColumnName = OrderConsignmentMapDetailMetadata.ColumnNames.IdConsignmentRowSummary;
					var overrideValue = "";

					AddChangeLog(orginalValueStr, currentValue, overrideColumnName, overrideValue,
								 enumName, extraInfo, lookupRefFormula, lookupForeignKeyFormula, lookupRefColumn,
								 lookupRefColumn, changeLogsList, hiddenDataChange);
				}
				orginalValue = this.GetOriginalColumnValue(OrderConsignmentMapDetailMetadata.ColumnNames.IdStockServiceItem);
				currentValue = str.IdStockServiceItem;
				enumName = "System.Int64";
				extraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					var orginalValueStr = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
					var lookupRefFormula = "";
					var lookupForeignKeyFormula = "";
					var lookupRefColumn = "";
                    var overrideColumnName = OrderConsignmentMapDetailMetadata.ColumnNames.IdStockServiceItem;
					var overrideValue = "";

					AddChangeLog(orginalValueStr, currentValue, overrideColumnName, overrideValue,
								 enumName, extraInfo, lookupRefFormula, lookupForeignKeyFormula, lookupRefColumn,
								 lookupRefColumn, changeLogsList, hiddenDataChange);
				}
				// Decimal values are compared through their string forms, so two values with equal
				// amounts but different formatting, such as 3.0 and 3, are logged as a change
				// whenever their strings differ.
				orginalValue = this.GetOriginalColumnValue(OrderConsignmentMapDetailMetadata.ColumnNames.QuantityPacked);
				currentValue = str.QuantityPacked;
				enumName = "System.Decimal";
				extraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					var orginalValueStr = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
					var lookupRefFormula = "";
					var lookupForeignKeyFormula = "";
					var lookupRefColumn = "";
                    var overrideColumnName = OrderConsignmentMapDetailMetadata.ColumnNames.QuantityPacked;
					var overrideValue = "";

					AddChangeLog(orginalValueStr, currentValue, overrideColumnName, overrideValue,
								 enumName, extraInfo, lookupRefFormula, lookupForeignKeyFormula, lookupRefColumn,
								 lookupRefColumn, changeLogsList, hiddenDataChange);
				}
				orginalValue = this.GetOriginalColumnValue(OrderConsignmentMapDetailMetadata.ColumnNames.QuantityType);
				currentValue = str.QuantityType;
				enumName = "System.Int32";
				extraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					var orginalValueStr = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
					var lookupRefFormula = "";
					var lookupForeignKeyFormula = "";
					var lookupRefColumn = "";
                    var overrideColumnName = OrderConsignmentMapDetailMetadata.ColumnNames.QuantityType;
					var overrideValue = "";

					AddChangeLog(orginalValueStr, currentValue, overrideColumnName, overrideValue,
								 enumName, extraInfo, lookupRefFormula, lookupForeignKeyFormula, lookupRefColumn,
								 lookupRefColumn, changeLogsList, hiddenDataChange);
				}
				orginalValue = this.GetOriginalColumnValue(OrderConsignmentMapDetailMetadata.ColumnNames.QuantityPickLocation);
				currentValue = str.QuantityPickLocation;
				enumName = "System.String";
				extraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					var orginalValueStr = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
					var lookupRefFormula = "";
					var lookupForeignKeyFormula = "";
					var lookupRefColumn = "";
                    var overrideColumnName = OrderConsignmentMapDetailMetadata.ColumnNames.QuantityPickLocation;
					var overrideValue = "";

					AddChangeLog(orginalValueStr, currentValue, overrideColumnName, overrideValue,
								 enumName, extraInfo, lookupRefFormula, lookupForeignKeyFormula, lookupRefColumn,
								 lookupRefColumn, changeLogsList, hiddenDataChange);
				}
				orginalValue = this.GetOriginalColumnValue(OrderConsignmentMapDetailMetadata.ColumnNames.QuantityPickComments);
				currentValue = str.QuantityPickComments;
				enumName = "System.String";
				extraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					var orginalValueStr = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
					var lookupRefFormula = "";
					var lookupForeignKeyFormula = "";
					var lookupRefColumn = "";
                    var overrideColumnName = OrderConsignmentMapDetailMetadata.ColumnNames.QuantityPickComments;
					var overrideValue = "";

					AddChangeLog(orginalValueStr, currentValue, overrideColumnName, overrideValue,
								 enumName, extraInfo, lookupRefFormula, lookupForeignKeyFormula, lookupRefColumn,
								 lookupRefColumn, changeLogsList, hiddenDataChange);
				}
			}
		}
		/// <summary>
		/// Wraps one change in a DataChangeLogger tagged with this row's key and the dataset name
		/// "OrderConsignmentMapDetail", then appends it to the caller's list. Nothing is written
		/// until the list reaches DataLog.ProcessLog.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName,
						string overrideColumnName,
						string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, 
						string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
	
			changeLogsList.Add(new DataChangeLogger
			{
				Id = this.IdOrderConsignmentMapDetail,
                DataSetname = "OrderConsignmentMapDetail",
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
		/// Static, so the collection can call it with its row count. It returns at once when
		/// performance logging is disabled, and any exception is swallowed so that timing cannot
		/// make a save fail.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
            try
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled) return;
                queryStr = queryStr.IfNullOrEmpty(string.Empty);
                DataLog.ProcessLog(new DatabasePerformanceLogger("OrderConsignmentMapDetail", startQuery, endQuery,
                    queryStr,
                    rowCount, queryType));
            }
            catch
            {               
            }
		}


		/// <summary>
		/// Deletes by key without loading the row. The key is set on an empty entity, AcceptChanges
		/// makes it the unchanged state, and MarkAsDeleted turns it into a delete. The Save
		/// override then runs. Because the row is Deleted, neither the Modified nor the Added
		/// branch queues a copy, so only this entity's group is affected.
		/// </summary>
		public static void Delete(long idOrderConsignmentMapDetail)
		{
            var obj = new OrderConsignmentMapDetail();
			obj.IdOrderConsignmentMapDetail = idOrderConsignmentMapDetail;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}

		/// <summary>
		/// Performs the same key-only delete through the Save overload that takes sqlAccessType.
		/// The connection name is set first from the entity's forced group and table, in the same
		/// way the Save override sets it.
		/// </summary>
		public static void Delete(long idOrderConsignmentMapDetail, esSqlAccessType sqlAccessType)
		{
            var obj = new OrderConsignmentMapDetail();
			obj.IdOrderConsignmentMapDetail = idOrderConsignmentMapDetail;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, obj.forceDatabaseGroup, "OrderConsignmentMapDetail", "Save");
			obj.Save(sqlAccessType);
		}

	}
}
