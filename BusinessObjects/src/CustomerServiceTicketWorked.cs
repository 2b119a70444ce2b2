/*
 * Maps one row of time worked on a ticket and, on save, keeps copies of it in the other database
 * groups that share the table. Save builds the copies first, either by loading and overwriting
 * each group's row or by cloning, then logs column changes, saves this row and records its timing,
 * and finally saves the copies with the fan-out flag cleared. New rows pass their generated key to
 * the copies after the primary save. Deleted or unchanged rows queue no copies. Delete helpers
 * remove a row by key without loading it.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;
using System.Xml.Serialization;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("CustomerServiceTicketWorked")]
	public class CustomerServiceTicketWorked : esCustomerServiceTicketWorked
	{
		/// <summary>
		/// When true, Save fans the row out to other groups; the copies it builds have it cleared,
		/// so their own saves stay in one group.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public CustomerServiceTicketWorked()
		{
		}

	    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug {  get { return base.Debug; } }

		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			return new CustomerServiceTicketWorked();
		}

		/// <summary>
		/// Copies all current columns except the primary key column (any case), so the key is not
		/// copied.
		/// </summary>
		public override T Clone<T>()
		{
			T entity =  new T();
			foreach (string column in this.GetCurrentListOfColumns())
			{
				if (!string.Equals(column, CustomerServiceTicketWorkedMetadata.ColumnNames.IdCustomerServiceTicketWorked, StringComparison.OrdinalIgnoreCase))
				{
					object obj = GetColumn(column);
					entity.SetColumn(column, obj);
				}
			}
			return entity;
		}

		/// <summary>
		/// Overwrites the target's non-key columns with this row's values; Save uses it on loaded
		/// or freshly cloned copies so each group ends up matching.
		/// </summary>
		public void Clone(EntitySpaces.Core.esEntity entity)
		{
			foreach (string column in this.GetCurrentListOfColumns())
			{
				if (!string.Equals(column, CustomerServiceTicketWorkedMetadata.ColumnNames.IdCustomerServiceTicketWorked, StringComparison.OrdinalIgnoreCase))
				{
					var obj = GetColumn(column);
					entity.SetColumn(column, obj);
				}
			}
		}

		#region Save
		public override void Save()
		{
			// Set before any load or save, from the session, for this table, the forced group and
			// the "Save" operation.
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "CustomerServiceTicketWorked", "Save");
			// Read before base.Save changes the row state, for the key reassignment after the
			// save.
			bool isNewRow = (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added);

			List<CustomerServiceTicketWorked> commonSaveList = new List<CustomerServiceTicketWorked>();
			if (this.lookForOtherTablesToSave)
			{
				List<int> otherCommonDatabaseGroupNumbers = SessionData.IfCommonSavetoOtherGroupNumbers("CustomerServiceTicketWorked",  this.forceDatabaseGroup);
				foreach (int databaseGroup in otherCommonDatabaseGroupNumbers)
				{
					#region Save common Tables
					// Only Modified and Added rows produce copies; Deleted and Unchanged rows
					// queue nothing, so a delete reaches only the current group.
					if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
					{
						CustomerServiceTicketWorked saveToAnotherTable = new CustomerServiceTicketWorked();
						saveToAnotherTable.ForceDataBaseGroup(databaseGroup);
						// True only when the other group already holds a row with this key.
						bool found = saveToAnotherTable.LoadByPrimaryKey(this.IdCustomerServiceTicketWorked);
						if (!found)
						{
							// A missing row in group 0 is not recreated; that group is skipped.
							if (databaseGroup == 0)
								continue;
							saveToAnotherTable = this.Clone<CustomerServiceTicketWorked>();
							// The key is set by hand because Clone<T> skipped it; the copy has to
							// carry this row's key.
							saveToAnotherTable.IdCustomerServiceTicketWorked = this.IdCustomerServiceTicketWorked;
							// BackStop just incase we try to save an empty record to another table, which would cause a conflicting FK key
							saveToAnotherTable.Meta.Columns.FindByColumnName("IdCustomerServiceTicketWorked").IsAutoIncrement = false;
							// Reapplied because the clone is a new object that does not carry the
							// group set on the discarded instance.
							saveToAnotherTable.ForceDataBaseGroup(databaseGroup);
							// Added makes the copy's save an insert into that group.
							saveToAnotherTable.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
						}
						saveToAnotherTable.lookForOtherTablesToSave = false;
						// Overwrites the loaded or cloned copy with this row's current non-key
						// values.
						Clone(saveToAnotherTable);
						commonSaveList.Add(saveToAnotherTable);
					}
					else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
					{
						// The clone has no key yet; this row's key comes from base.Save below and
						// is copied in the loop after it.
						var newVersion = this.Clone<CustomerServiceTicketWorked>();
						newVersion.ForceDataBaseGroup(databaseGroup);
						newVersion.lookForOtherTablesToSave = false;
						commonSaveList.Add(newVersion);
					}
					#endregion
				}
			}
			else
			{
				// Copies built by Save take this path: a plain save with no change logging or
				// timing.
				base.Save();
				return;
			}

			DateTime start = DateTime.UtcNow;
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			// LogChanges acts only on Modified rows, so it has to run before the save changes the
			// state.
			this.LogChanges(changeLogsList);
			this.SetSearchText();
			base.Save();
			if (changeLogsList.Count > 0)
				DataLog.ProcessLog(changeLogsList);
			DateTime end = DateTime.UtcNow;
			// The row count is always 1; the time spans logging and this row's save, not the
			// copies.
			LogDatabasePerformance(start, end, QueryTypes.Save, 1, this.Query.es.LastQuery);

			// Save Children
			foreach (CustomerServiceTicketWorked saveCommonData in commonSaveList)
			{
				if (isNewRow) // reassign key field after save
				{
					// Example: a new row that got key 88 from its insert gives each copy key 88
					// with auto-increment off, so the other group stores the same key.
					saveCommonData.IdCustomerServiceTicketWorked = this.IdCustomerServiceTicketWorked;
					saveCommonData.Meta.Columns.FindByColumnName("IdCustomerServiceTicketWorked").IsAutoIncrement = false;
				}

				// The cleared flag sends each copy straight to base.Save in its own group.
				saveCommonData.Save();
			}
		}
		#endregion
		/// <summary>
		/// Called before saves; only Added or Modified rows get past the guard.
		/// </summary>
		internal void SetSearchText()
		{
			if (this.RowState != EntitySpaces.Interfaces.esDataRowState.Added && this.RowState != EntitySpaces.Interfaces.esDataRowState.Modified)
				return;
			string search = string.Empty;
		}

		/// <summary>
		/// Returns the CLR type name for a column, matching the names that LogChanges records;
		/// minutes are Decimal, so a value such as 1.5 is allowed. Unknown or null names yield an
		/// empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch(columnName)
			{
				case CustomerServiceTicketWorkedMetadata.ColumnNames.IdCustomerServiceTicketWorked:
					return "System.Int64";
				case CustomerServiceTicketWorkedMetadata.ColumnNames.IdCustomerServiceTicket:
					return "System.Int64";
				case CustomerServiceTicketWorkedMetadata.ColumnNames.CustomerServiceTicketWorkedIdUser:
					return "System.Int64";
				case CustomerServiceTicketWorkedMetadata.ColumnNames.CustomerServiceTicketWorkedDate:
					return "System.DateTime";
				case CustomerServiceTicketWorkedMetadata.ColumnNames.CustomerServiceTicketWorkedMinutes:
					return "System.Decimal";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// For Modified rows only, compares each non-key column's original value, as a string, with
		/// its current string form and queues one entry per difference; it skips any column where
		/// either side is null. Example: minutes going from 30 to "45" queue old "30", new "45".
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
            {
                object original = null;
                string current = null;
                string columnDataType = string.Empty;
                string columnMetadata = string.Empty;

		#region IdCustomerServiceTicket
		original = this.GetOriginalColumnValue(CustomerServiceTicketWorkedMetadata.ColumnNames.IdCustomerServiceTicket);
		current = this.str.IdCustomerServiceTicket;
		columnDataType = "System.Int64";
		columnMetadata = string.Empty;
		if (original != null && current != null &&
		   Convert.ToString(original) != current)
		{
		    this.AddChangeLog(Convert.ToString(original), current, CustomerServiceTicketWorkedMetadata.ColumnNames.IdCustomerServiceTicket, string.Empty, columnDataType, columnMetadata, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
		}
		#endregion
		
		#region CustomerServiceTicketWorkedIdUser
		original = this.GetOriginalColumnValue(CustomerServiceTicketWorkedMetadata.ColumnNames.CustomerServiceTicketWorkedIdUser);
		current = this.str.CustomerServiceTicketWorkedIdUser;
		columnDataType = "System.Int64";
		columnMetadata = string.Empty;
		if (original != null && current != null &&
		   Convert.ToString(original) != current)
		{
		    this.AddChangeLog(Convert.ToString(original), current, CustomerServiceTicketWorkedMetadata.ColumnNames.CustomerServiceTicketWorkedIdUser, string.Empty, columnDataType, columnMetadata, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
		}
		#endregion
		
		#region CustomerServiceTicketWorkedDate
		original = this.GetOriginalColumnValue(CustomerServiceTicketWorkedMetadata.ColumnNames.CustomerServiceTicketWorkedDate);
		current = this.str.CustomerServiceTicketWorkedDate;
		columnDataType = "System.DateTime";
		columnMetadata = string.Empty;
		if (original != null && current != null &&
		   Convert.ToString(original) != current)
		{
		    // A DateTime original makes both sides be logged as tick counts; if the current date
		    // has no value, the new value is logged as "0".
		    if (original is DateTime)
		    {
		      DateTime originalDate = (DateTime)original;
		      original = originalDate.Ticks.ToString();
		      current = this.CustomerServiceTicketWorkedDate.HasValue ? this.CustomerServiceTicketWorkedDate.Value.Ticks.ToString() : "0"; 
		    }
		    this.AddChangeLog(Convert.ToString(original), current, CustomerServiceTicketWorkedMetadata.ColumnNames.CustomerServiceTicketWorkedDate, string.Empty, columnDataType, columnMetadata, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
		}
		#endregion
		
		#region CustomerServiceTicketWorkedMinutes
		original = this.GetOriginalColumnValue(CustomerServiceTicketWorkedMetadata.ColumnNames.CustomerServiceTicketWorkedMinutes);
		current = this.str.CustomerServiceTicketWorkedMinutes;
		columnDataType = "System.Decimal";
		columnMetadata = string.Empty;
		if (original != null && current != null &&
		   Convert.ToString(original) != current)
		{
		    this.AddChangeLog(Convert.ToString(original), current, CustomerServiceTicketWorkedMetadata.ColumnNames.CustomerServiceTicketWorkedMinutes, string.Empty, columnDataType, columnMetadata, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
		}
		#endregion
		}
    }
		
	/// <summary>
	/// Appends one entry keyed by this row's primary key and dataset name; the caller later hands
	/// the list to DataLog.ProcessLog.
	/// </summary>
	private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange )
    {
        changeLogsList.Add(new DataChangeLogger()
                               {
                                   Id = IdCustomerServiceTicketWorked,
                                   DataSetname = "CustomerServiceTicketWorked",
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
    /// Sends one performance record only when that logger is enabled; every exception is caught and
    /// dropped, so timing never fails a save.
    /// </summary>
    internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
    {
        try
        {
            if (!DataLog.LogDatabasePerformanceLoggerEnabled)
                return;
            queryStr = queryStr.IfNullOrEmpty(string.Empty);
            DataLog.ProcessLog(new DatabasePerformanceLogger("CustomerServiceTicketWorked", startQuery, endQuery, queryStr, rowCount, queryType));
        }
        catch(Exception ex)
        {  
        }
    }
		#region Delete Methods

		/// <summary>
		/// Deletes by key without loading: AcceptChanges makes the keyed entity look loaded,
		/// MarkAsDeleted then turns the save into a delete, and a Deleted row queues no copies.
		/// </summary>
		public static void Delete(System.Int64 idCustomerServiceTicketWorked)
		{
			CustomerServiceTicketWorked entity = new CustomerServiceTicketWorked();
			entity.IdCustomerServiceTicketWorked = idCustomerServiceTicketWorked;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Same steps, but through the inherited Save overload that takes an access type.
		/// </summary>
		public static void Delete(System.Int64 idCustomerServiceTicketWorked, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			CustomerServiceTicketWorked entity = new CustomerServiceTicketWorked();
			entity.IdCustomerServiceTicketWorked = idCustomerServiceTicketWorked;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		#endregion
	}
}
