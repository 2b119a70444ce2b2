/*
 * Entity for an invoice export extra-fields row. On save, it writes the row to its own database
 * group and mirrors it into each other group that SessionData lists for the table. Save builds one
 * copy per extra group, writes this row with change logging and timing, and then saves the copies
 * with lookForOtherTablesToSave cleared, so they go straight to the base save without mirroring
 * again. Clone copies non-key columns between entities, LogChanges and AddChangeLog build
 * change-log entries, and the static Delete methods remove a row by primary key.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;
using EntitySpaces.Core;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("InvoiceExportExtraFields")]
	public class InvoiceExportExtraFields : esInvoiceExportExtraFields
	{
		/// <summary>
		/// Cleared on mirror copies so that their Save writes once to the forced group, with no
		/// logging and no further mirroring. It stays true for entities created normally.
		/// </summary>
		internal Boolean lookForOtherTablesToSave = true;

		public InvoiceExportExtraFields()
		{
  
		}

		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

		public override esEntity CreateInstance()
		{
			return new InvoiceExportExtraFields();
		}	
		
		/// <summary>
		/// Builds a new T holding this entity's value for each column whose name does not start
		/// with "id" in any letter case. So IdInvoiceExportExtraFields, IdExportRule and IdClient
		/// are all left unset on the copy.
		/// </summary>
		public override T Clone<T>()
		{
			T entity =  new T();

			foreach (string columnName in this.GetCurrentListOfColumns()) {
				if (!columnName.ToLower().StartsWith("id")) {
					object value = this.GetColumn(columnName);
					entity.SetColumn(columnName, value);
				}
			}
			return entity;
		}	

		/// <summary>
		/// The current row in the current entity will overlay over the row in the passed in entity.
		/// </summary>
		/// <param name="entity"></param>
		public void Clone(esEntity entity)
		{
			// Overlays onto an existing entity rather than creating one, with the same rule of
			// skipping every column whose name starts with "id". The target keeps its own key and
			// other Id values.
			foreach (string columnName in this.GetCurrentListOfColumns())
			{
				if (!columnName.ToLower().StartsWith("id"))
				{
					object value = this.GetColumn(columnName);
					entity.SetColumn(columnName, value);
				}
			}
		}

		public override void Save()
		{
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "InvoiceExportExtraFields", "Save");
			// Captured before base.Save, because the loop at the end must still know whether this
			// row was inserted.
			Boolean isNewRow = this.RowState == esDataRowState.Added;
			List<InvoiceExportExtraFields> saveList = new List<InvoiceExportExtraFields>();
			if (lookForOtherTablesToSave)
			{
				// An empty list means only this row is saved, in its own group.
				List<int> saveToTableWithDifferentDataBaseGroupIds = SessionData.IfCommonSavetoOtherGroupNumbers("InvoiceExportExtraFields", forceDatabaseGroup);
				foreach (int tableDataBaseGroup in saveToTableWithDifferentDataBaseGroupIds)
				{
					// Rows that are neither modified nor added, such as deleted ones, get no copy,
					// so a delete touches only the current group.
					if (this.RowState == esDataRowState.Modified)
					{
						InvoiceExportExtraFields entityCheck = new InvoiceExportExtraFields();
						entityCheck.ForceDataBaseGroup(tableDataBaseGroup);
						// A modified row missing from another group is recreated there as an
						// insert carrying the same key. For group 0, the empty unloaded entity is
						// kept and only overlaid below.
						if (!entityCheck.LoadByPrimaryKey(this.IdInvoiceExportExtraFields) && tableDataBaseGroup != 0)
						{
							entityCheck = this.Clone<InvoiceExportExtraFields>();
							entityCheck.IdInvoiceExportExtraFields = this.IdInvoiceExportExtraFields;
							// Auto-increment is switched off so that the insert writes the copied
							// key instead of having the database generate a new one.
							entityCheck.Meta.Columns.FindByColumnName("IdInvoiceExportExtraFields").IsAutoIncrement = false;
							entityCheck.ForceDataBaseGroup(tableDataBaseGroup);
							entityCheck.RowState = esDataRowState.Added;
						}
						entityCheck.lookForOtherTablesToSave = false;
						// Overlays the current values on the copy, whether loaded or recreated, so
						// the other group ends up matching this row's non-Id columns.
						this.Clone(entityCheck);
						saveList.Add(entityCheck);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						InvoiceExportExtraFields add = this.Clone<InvoiceExportExtraFields>();
						add.ForceDataBaseGroup(tableDataBaseGroup);
						add.lookForOtherTablesToSave = false;
						saveList.Add(add);
					}
				}
			}
			else
			{
				// Path taken by mirror copies: a plain write to the forced group, with no change
				// log and no performance entry.
				base.Save();
				return;
			}
			DateTime queryStartTime = DateTime.UtcNow;
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			// Runs before base.Save so the comparison is made against the values as they were
			// loaded.
			LogChanges(changeLogsList);
						SetSearchText();

			base.Save(); // Save This Value

			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}

			DateTime queryEndTime = DateTime.UtcNow;
			LogDatabasePerformance(queryStartTime, queryEndTime, QueryTypes.Save, 1, Query.es.LastQuery);

			// Save to the other data sources now - set some flags and switch to a new connection
			foreach (InvoiceExportExtraFields entityCheck in saveList)
			{
				// For an inserted row, each copy takes the key that base.Save just produced, so
				// every group holds the row under the same id. For example, a row saved here as id
				// 42 is inserted as 42 in each other group.
				if (isNewRow)
				{
					entityCheck.IdInvoiceExportExtraFields = this.IdInvoiceExportExtraFields;
					entityCheck.Meta.Columns.FindByColumnName("IdInvoiceExportExtraFields").IsAutoIncrement = false;
				}
				// The copy's cleared flag sends this call straight to base.Save in its own group.
				entityCheck.Save();
			}
		}
		
		internal void SetSearchText()
		{
			// Returns at once for rows that are neither modified nor added. Both Save paths call
			// it before writing.
			if (this.RowState != esDataRowState.Modified && this.RowState != esDataRowState.Added)
				return;
		}

		/// <summary>
		/// Maps a column name to the name of its CLR type. For example,
		/// "InvoiceExportExtraFieldsStatus" gives "System.Int32"; an unknown name gives an empty
		/// string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdInvoiceExportExtraFields":
					return "System.Int64";
				case "IdExportRule":
					return "System.Int64";
				case "IdClient":
					return "System.Int64";
				case "InvoiceExportExtraFieldsCreatedDate":
					return "System.DateTime";
				case "InvoiceExportExtraFieldsCreatedByIdUser":
					return "System.Int64";
				case "InvoiceExportExtraFieldsName":
					return "System.String";
				case "InvoiceExportExtraFieldsLogicFilter":
					return "System.String";
				case "InvoiceExportExtraFieldsStatus":
					return "System.Int32";
				case "InvoiceExportExtraFieldsDto":
					return "System.String";
			default:
				return "";

			}
		}

		/// <summary>
		/// Only modified rows produce entries, one per changed column among the eight non-key
		/// columns. The primary key is not compared.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (this.RowState == esDataRowState.Modified)
			{
				Object oldValue = null;
				String newValue = null;
				String dataType = String.Empty;
				String dataTypeExtraInfo = String.Empty;
				oldValue = this.GetOriginalColumnValue("IdExportRule");
				newValue = this.str.IdExportRule;
				dataType = "System.Int64";
				dataTypeExtraInfo = String.Empty;
				Boolean hiddenDataChange = false;

				// Compares the original value as text with the current string form. If either side
				// is null, no entry is written, so a change to or from null is not logged.
				if (oldValue != null && newValue != null && Convert.ToString(oldValue) != newValue)
				{
					String orginalValue = Convert.ToString(oldValue);
					AddChangeLog(orginalValue, newValue, "IdExportRule", String.Empty, dataType, dataTypeExtraInfo, String.Empty,
						String.Empty, String.Empty, String.Empty, changeLogsList, hiddenDataChange);
				}

				oldValue = this.GetOriginalColumnValue("IdClient");
				newValue = this.str.IdClient;
				dataType = "System.Int64";
				dataTypeExtraInfo = String.Empty;
				hiddenDataChange = false;

				if (oldValue != null && newValue != null && Convert.ToString(oldValue) != newValue)
				{
					String orginalValue = Convert.ToString(oldValue);
					AddChangeLog(orginalValue, newValue, "IdClient", String.Empty, dataType, dataTypeExtraInfo, String.Empty,
						String.Empty, String.Empty, String.Empty, changeLogsList, hiddenDataChange);
				}

				oldValue = this.GetOriginalColumnValue("InvoiceExportExtraFieldsCreatedDate");
				newValue = this.str.InvoiceExportExtraFieldsCreatedDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = String.Empty;
				hiddenDataChange = false;

				if (oldValue != null && newValue != null && Convert.ToString(oldValue) != newValue)
				{
					String orginalValue = Convert.ToString(oldValue);
					// Handle the DateTime column
					if (oldValue is DateTime) {
						DateTime oldDate = (DateTime)oldValue;
						// Dates are logged as tick counts on both sides. The new side is read from
						// the typed property rather than its text, so the entry does not depend on
						// date formatting.
						orginalValue = oldDate.Ticks.ToString();
						newValue = InvoiceExportExtraFieldsCreatedDate.Ticks.ToString();
					}
					AddChangeLog(orginalValue, newValue, "InvoiceExportExtraFieldsCreatedDate", String.Empty, dataType, dataTypeExtraInfo, String.Empty,
						String.Empty, String.Empty, String.Empty, changeLogsList, hiddenDataChange);
				}

				oldValue = this.GetOriginalColumnValue("InvoiceExportExtraFieldsCreatedByIdUser");
				newValue = this.str.InvoiceExportExtraFieldsCreatedByIdUser;
				dataType = "System.Int64";
				dataTypeExtraInfo = String.Empty;
				hiddenDataChange = false;

				if (oldValue != null && newValue != null && Convert.ToString(oldValue) != newValue)
				{
					String orginalValue = Convert.ToString(oldValue);
					AddChangeLog(orginalValue, newValue, "InvoiceExportExtraFieldsCreatedByIdUser", String.Empty, dataType, dataTypeExtraInfo, String.Empty,
						String.Empty, String.Empty, String.Empty, changeLogsList, hiddenDataChange);
				}

				oldValue = this.GetOriginalColumnValue("InvoiceExportExtraFieldsName");
				newValue = this.str.InvoiceExportExtraFieldsName;
				dataType = "System.String";
				dataTypeExtraInfo = String.Empty;
				hiddenDataChange = false;

				if (oldValue != null && newValue != null && Convert.ToString(oldValue) != newValue)
				{
					String orginalValue = Convert.ToString(oldValue);
					AddChangeLog(orginalValue, newValue, "InvoiceExportExtraFieldsName", String.Empty, dataType, dataTypeExtraInfo, String.Empty,
						String.Empty, String.Empty, String.Empty, changeLogsList, hiddenDataChange);
				}

				oldValue = this.GetOriginalColumnValue("InvoiceExportExtraFieldsLogicFilter");
				newValue = this.str.InvoiceExportExtraFieldsLogicFilter;
				dataType = "System.String";
				dataTypeExtraInfo = String.Empty;
				hiddenDataChange = false;

				if (oldValue != null && newValue != null && Convert.ToString(oldValue) != newValue)
				{
					String orginalValue = Convert.ToString(oldValue);
					AddChangeLog(orginalValue, newValue, "InvoiceExportExtraFieldsLogicFilter", String.Empty, dataType, dataTypeExtraInfo, String.Empty,
						String.Empty, String.Empty, String.Empty, changeLogsList, hiddenDataChange);
				}

				oldValue = this.GetOriginalColumnValue("InvoiceExportExtraFieldsStatus");
				newValue = this.str.InvoiceExportExtraFieldsStatus;
				dataType = "System.Int32";
				dataTypeExtraInfo = String.Empty;
				hiddenDataChange = false;

				if (oldValue != null && newValue != null && Convert.ToString(oldValue) != newValue)
				{
					String orginalValue = Convert.ToString(oldValue);
					AddChangeLog(orginalValue, newValue, "InvoiceExportExtraFieldsStatus", String.Empty, dataType, dataTypeExtraInfo, String.Empty,
						String.Empty, String.Empty, String.Empty, changeLogsList, hiddenDataChange);
				}

				oldValue = this.GetOriginalColumnValue("InvoiceExportExtraFieldsDto");
				newValue = this.str.InvoiceExportExtraFieldsDto;
				dataType = "System.String";
				dataTypeExtraInfo = String.Empty;
				hiddenDataChange = false;

				if (oldValue != null && newValue != null && Convert.ToString(oldValue) != newValue)
				{
					String orginalValue = Convert.ToString(oldValue);
					AddChangeLog(orginalValue, newValue, "InvoiceExportExtraFieldsDto", String.Empty, dataType, dataTypeExtraInfo, String.Empty,
						String.Empty, String.Empty, String.Empty, changeLogsList, hiddenDataChange);
				}

			}
		}
		
		/// <summary>
		/// Builds one DataChangeLogger keyed by this row's id and appends it to the caller's list.
		/// Save hands that list to DataLog.ProcessLog only after base.Save.
		/// </summary>
		private void AddChangeLog(String orginalValue, String currentValue, String columnName, String overrideColumnName, String dataType, String dataTypeExtraInfo,
									String enumName, String lookupRefFormula, String lookupForeignKeyFormula, String extraInfo, List<LoggingBase> changeLogsList, Boolean hiddenDataChange)
		{
			// Add the change log items
			changeLogsList.Add(new DataChangeLogger()
			{
				Id = this.IdInvoiceExportExtraFields,
				DataSetname = "InvoiceExportExtraFields",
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
		/// Sends a timing entry for this table only when the performance logger is enabled. Any
		/// exception is caught and discarded, so a logging failure cannot break the save that
		/// called it.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, Int32 rowCount, String queryStr)
		{
			try
			{
				if (!DataLog.LogDatabasePerformanceLoggerEnabled)
					return;
				queryStr = queryStr.IfNullOrEmpty(String.Empty);
				DataLog.ProcessLog(new DatabasePerformanceLogger("InvoiceExportExtraFields", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch { }
		}

		/// <summary>
		/// Deletes an item by it's primary key.
		/// </summary>
		/// <param name="idInvoiceExportExtraFields">Primary Key Item to Delete</param>
		public static void Delete(Int64 idInvoiceExportExtraFields)
		{
			// Builds an entity that holds only the key. AcceptChanges makes it an unchanged
			// existing row, so MarkAsDeleted turns it into a delete without loading it first.
			InvoiceExportExtraFields entity = new InvoiceExportExtraFields();
			entity.IdInvoiceExportExtraFields = idInvoiceExportExtraFields;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			// Goes through the Save override above. A deleted row gets no mirror copies and no
			// change-log entries, so only the current group's row is removed.
			entity.Save();
		}

		/// <summary>
		/// Deletes an item by it's primary key using a type of sql execution type.
		/// </summary>
		/// <param name="idInvoiceExportExtraFields">Primary Key Item to Delete</param>
		/// <param name="sqlAccessType">Type of how to delete the record.</param>
		public static void Delete(Int64 idInvoiceExportExtraFields, esSqlAccessType sqlAccessType)
		{
			InvoiceExportExtraFields entity = new InvoiceExportExtraFields();
			entity.IdInvoiceExportExtraFields = idInvoiceExportExtraFields;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
	}
}
