/*
 * Represents a StockServiceItemMap row that, on save, can mirror itself into other database groups
 * and record field-level change and timing logs. Save asks SessionData which extra groups share
 * this table. For each group it prepares a second entity, either loaded from that group and
 * overwritten or built as a copy. It then saves this row with change logging and finally saves the
 * prepared copies. The lookForOtherTablesToSave flag is cleared on those copies, so their own Save
 * takes the plain base path and does not fan out again. LogChanges and AddChangeLog turn
 * differences between original and current column values into DataChangeLogger entries for
 * DataLog.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using System.Diagnostics;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("StockServiceItemMap")]
	public class StockServiceItemMap : esStockServiceItemMap
	{
		/// <summary>
		/// Cleared only on copies built inside Save. While it is true, Save looks for other
		/// database groups; when it is false, Save performs a plain base save with no logging.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public StockServiceItemMap()
		{
		} // constructor

		#region Debug code to watch down entities in debug

		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		override protected esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}
		#endregion

		#region Entity BusinessObject Overrides

		/// <summary>
		/// Supplies a new StockServiceItemMap whenever the framework asks this entity for a fresh
		/// instance.
		/// </summary>
		public override esEntity CreateInstance()
		{
            return new StockServiceItemMap();
		}

		/// <summary>
		/// Copies each current column into a new T, except columns whose lower-cased name starts
		/// with "id". For example, "IdClient" becomes "idclient" and is skipped, so key and
		/// foreign-key columns stay at the new instance's defaults, while
		/// "StockServiceItemMapStatus" is copied.
		/// </summary>
		public override T Clone<T>()
		{
			T clone = Activator.CreateInstance<T>();
			foreach (String field in this.GetCurrentListOfColumns())
			{
				if (!field.ToLower().StartsWith("id"))
				{
					object value = this.GetColumn(field);
					clone.SetColumn(field, value);
				}
			}
			return clone;
		}

		/// <summary>
		/// Uses the same column filter as Clone&lt;T&gt; but writes into an entity the caller
		/// already holds, so that entity's id columns keep whatever it already had.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (String field in this.GetCurrentListOfColumns())
			{
				if (!field.ToLower().StartsWith("id"))
				{
					object value = this.GetColumn(field);
					entity.SetColumn(field, value);
				}
			}
		}

		/// <summary>
		/// Saves a StockServiceItemMap.
		/// This routine will take the current state of the object and push it to the backend.
		/// </summary>
		public override void Save()
		{
			// The connection is chosen from the session on every call, using this entity's forced
			// database group, before any loading or saving.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "StockServiceItemMap", "Save");
			// Captured before base.Save because the copy loop at the end must know whether this
			// save created the row and so produced a new identity value.
			Boolean isInsert = (this.RowState == esDataRowState.Added);
			List<StockServiceItemMap> objAdditionalSaveRecords = new List<StockServiceItemMap>();
			if (this.lookForOtherTablesToSave) // Check for common database group settings across all code table classes
			{
				List<Int32> lstOtherTablesExtra = SessionData.IfCommonSavetoOtherGroupNumbers("StockServiceItemMap", this.forceDatabaseGroup);  // Check for common database group settings across all code table classes
				// A row in any other state, such as Deleted, matches neither branch below, so
				// nothing is queued for the other groups.
				foreach (Int32 intDatabaseGroup in lstOtherTablesExtra)
				{
					// A modified row is looked up by primary key in the other group so that the
					// existing record there can be updated.
					if (this.RowState == esDataRowState.Modified)
					{
						StockServiceItemMap objLookForRecord = new StockServiceItemMap();
						objLookForRecord.ForceDataBaseGroup(intDatabaseGroup);
						// The Added copy is built only when the lookup fails in a non-zero group.
						// For group 0, the object from the lookup is kept as it is.
						if (!objLookForRecord.LoadByPrimaryKey(this.IdStockServiceItemMap) && intDatabaseGroup != 0)  // No record found matching the primary key
						{
							objLookForRecord = this.Clone<StockServiceItemMap>();
							objLookForRecord.IdStockServiceItemMap = this.IdStockServiceItemMap;
							// Switching off IsAutoIncrement on this copy's metadata lets the
							// insert write the explicit key instead of generating one.
							objLookForRecord.Meta.Columns.FindByColumnName("IdStockServiceItemMap").IsAutoIncrement = false;
							objLookForRecord.ForceDataBaseGroup(intDatabaseGroup);
							objLookForRecord.RowState = esDataRowState.Added;
						}
						// Clearing the flag sends this copy's later Save down the plain base path,
						// so it is not mirrored again.
						objLookForRecord.lookForOtherTablesToSave = false;
						// Overwrites the non-id columns of the loaded or cloned record with this
						// row's values. Columns such as IdClient keep what the target already
						// held.
						this.Clone(objLookForRecord);
						objAdditionalSaveRecords.Add(objLookForRecord);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// A new row is cloned without its key, which is filled in after this row's
						// insert returns it.
						StockServiceItemMap objItemToSave = this.Clone<StockServiceItemMap>();
						objItemToSave.ForceDataBaseGroup(intDatabaseGroup);
						objItemToSave.lookForOtherTablesToSave = false;
						objAdditionalSaveRecords.Add(objItemToSave);
					}
				}
			}
			else
			{
				// This is the path taken by copies queued from another entity's Save: no change
				// log, search text or timing record.
				base.Save(); // Just run the standard save methodology
				return;
			}

			DateTime queryStartTime = DateTime.UtcNow;
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			// Change entries are read before base.Save and processed only after it returns, so a
			// save that throws leaves nothing logged.
			this.LogChanges(changeLogsList);
			this.SetSearchText();
			base.Save();
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}

			DateTime queryEndTime = DateTime.UtcNow;
			// The timing record uses a row count of 1 and the last query text the framework
			// recorded.
			LogDatabasePerformance(queryStartTime, queryEndTime, QueryTypes.Save, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

			// Copies are saved only after this row, so after an insert this row's identity value
			// is available to hand on.
			foreach (StockServiceItemMap objItemToSave in objAdditionalSaveRecords)
			{
				if (isInsert)
				{
					// Push the latest identity column back to the related saved record(s)
					objItemToSave.IdStockServiceItemMap = this.IdStockServiceItemMap;
					// With auto-increment off, the copy inserts with this row's key rather than
					// generating its own.
					objItemToSave.Meta.Columns.FindByColumnName("IdStockServiceItemMap").IsAutoIncrement = false;
				}
				// Each copy's flag is false, so this call runs only the plain base save in the
				// copy's forced group.
				objItemToSave.Save();
			}
		}


		internal void SetSearchText()
		{
			if (this.RowState != esDataRowState.Modified && this.RowState != esDataRowState.Added)
				return;
		}

		/// <summary>
		/// Maps a column name to its CLR type name. The match is case-sensitive, and any other name
		/// returns an empty string.
		/// </summary>
		public String GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdStockServiceItemMap":
					return "System.Int64";
				case "IdClient":
					return "System.Int64";
				case "IdStockServiceItem":
					return "System.Int64";
				case "AgentIdClient":
					return "System.Int64";
				case "CustomerIdClient":
					return "System.Int64";
				case "StockServiceItemMapStatus":
					return "System.Int32";
				default:
					return "";
			}
		}

		/// <summary>
		/// Adds entries only for rows in the Modified state, comparing each tracked column's
		/// original value with its current string form. The primary key is not checked, and Added,
		/// Deleted or unchanged rows add nothing.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (this.RowState == esDataRowState.Modified)
			{
				object objOriginalValue = null;
				String strCurrentValue = null;
				String strDataType = String.Empty;
				String strDataTypeExtraInfo = String.Empty;

				objOriginalValue = this.GetOriginalColumnValue(StockServiceItemMapMetadata.ColumnNames.IdClient);
				strCurrentValue = this.str.IdClient;
				strDataType = "System.Int64";
				strDataTypeExtraInfo = String.Empty;

				// Both sides must be non-null, so a change to or from null is not recorded. An
				// original of 5 and a current "7" differ as strings, giving an entry with old "5"
				// and new "7".
				if (objOriginalValue != null && strCurrentValue != null)
					if (Convert.ToString(objOriginalValue) != strCurrentValue)
					{
						String strOldValue = Convert.ToString(objOriginalValue);
						Boolean blnHiddenDataChange = false;
						String strEnumName = "";
						String strLookupRefFormula = "";
						String strLookupForeignKeyFormula = "";
						String strExtraInfo = "";
						String strColumnName = StockServiceItemMapMetadata.ColumnNames.IdClient;
						String strOverrideColumnName = "";
						AddChangeLog(strOldValue, strCurrentValue, strColumnName, strOverrideColumnName, strDataType, strDataTypeExtraInfo, strEnumName, strLookupRefFormula, strLookupForeignKeyFormula, strExtraInfo, changeLogsList, blnHiddenDataChange);
					}

				// Same comparison for IdStockServiceItem. The type string passed along is fixed
				// here rather than read from GetColumnType.
				objOriginalValue = this.GetOriginalColumnValue(StockServiceItemMapMetadata.ColumnNames.IdStockServiceItem);
				strCurrentValue = this.str.IdStockServiceItem;
				strDataType = "System.Int64";
				strDataTypeExtraInfo = String.Empty;

				if (objOriginalValue != null && strCurrentValue != null)
					if (Convert.ToString(objOriginalValue) != strCurrentValue)
					{
						String strOldValue = Convert.ToString(objOriginalValue);
						Boolean blnHiddenDataChange = false;
						String strEnumName = "";
						String strLookupRefFormula = "";
						String strLookupForeignKeyFormula = "";
						String strExtraInfo = "";
						String strColumnName = StockServiceItemMapMetadata.ColumnNames.IdStockServiceItem;
						String strOverrideColumnName = "";
						AddChangeLog(strOldValue, strCurrentValue, strColumnName, strOverrideColumnName, strDataType, strDataTypeExtraInfo, strEnumName, strLookupRefFormula, strLookupForeignKeyFormula, strExtraInfo, changeLogsList, blnHiddenDataChange);
					}

				// Same comparison for AgentIdClient, logged as an Int64 column.
				objOriginalValue = this.GetOriginalColumnValue(StockServiceItemMapMetadata.ColumnNames.AgentIdClient);
				strCurrentValue = this.str.AgentIdClient;
				strDataType = "System.Int64";
				strDataTypeExtraInfo = String.Empty;

				if (objOriginalValue != null && strCurrentValue != null)
					if (Convert.ToString(objOriginalValue) != strCurrentValue)
					{
						String strOldValue = Convert.ToString(objOriginalValue);
						Boolean blnHiddenDataChange = false;
						String strEnumName = "";
						String strLookupRefFormula = "";
						String strLookupForeignKeyFormula = "";
						String strExtraInfo = "";
						String strColumnName = StockServiceItemMapMetadata.ColumnNames.AgentIdClient;
						String strOverrideColumnName = "";
						AddChangeLog(strOldValue, strCurrentValue, strColumnName, strOverrideColumnName, strDataType, strDataTypeExtraInfo, strEnumName, strLookupRefFormula, strLookupForeignKeyFormula, strExtraInfo, changeLogsList, blnHiddenDataChange);
					}

				// Same comparison for CustomerIdClient, logged as an Int64 column.
				objOriginalValue = this.GetOriginalColumnValue(StockServiceItemMapMetadata.ColumnNames.CustomerIdClient);
				strCurrentValue = this.str.CustomerIdClient;
				strDataType = "System.Int64";
				strDataTypeExtraInfo = String.Empty;

				if (objOriginalValue != null && strCurrentValue != null)
					if (Convert.ToString(objOriginalValue) != strCurrentValue)
					{
						String strOldValue = Convert.ToString(objOriginalValue);
						Boolean blnHiddenDataChange = false;
						String strEnumName = "";
						String strLookupRefFormula = "";
						String strLookupForeignKeyFormula = "";
						String strExtraInfo = "";
						String strColumnName = StockServiceItemMapMetadata.ColumnNames.CustomerIdClient;
						String strOverrideColumnName = "";
						AddChangeLog(strOldValue, strCurrentValue, strColumnName, strOverrideColumnName, strDataType, strDataTypeExtraInfo, strEnumName, strLookupRefFormula, strLookupForeignKeyFormula, strExtraInfo, changeLogsList, blnHiddenDataChange);
					}

				// The status column is Int32, so its type string differs from the four Int64
				// columns above.
				objOriginalValue = this.GetOriginalColumnValue(StockServiceItemMapMetadata.ColumnNames.StockServiceItemMapStatus);
				strCurrentValue = this.str.StockServiceItemMapStatus;
				strDataType = "System.Int32";
				strDataTypeExtraInfo = String.Empty;

				if (objOriginalValue != null && strCurrentValue != null)
					if (Convert.ToString(objOriginalValue) != strCurrentValue)
					{
						String strOldValue = Convert.ToString(objOriginalValue);
						Boolean blnHiddenDataChange = false;
						String strEnumName = "";
						String strLookupRefFormula = "";
						String strLookupForeignKeyFormula = "";
						String strExtraInfo = "";
						String strColumnName = StockServiceItemMapMetadata.ColumnNames.StockServiceItemMapStatus;
						String strOverrideColumnName = "";
						AddChangeLog(strOldValue, strCurrentValue, strColumnName, strOverrideColumnName, strDataType, strDataTypeExtraInfo, strEnumName, strLookupRefFormula, strLookupForeignKeyFormula, strExtraInfo, changeLogsList, blnHiddenDataChange);
					}
			}
		}

		/// <summary>
		/// Builds one DataChangeLogger tagged with this row's primary key and the fixed data set
		/// name, then appends it to the caller's list. Nothing is written until the caller passes
		/// the list to DataLog.ProcessLog.
		/// </summary>
		void AddChangeLog(String orginalValue, String currentValue, String columnName, String overrideColumnName, String dataType, String dataTypeExtraInfo, String enumName, String lookupRefFormula, String lookupForeignKeyFormula, String extraInfo, List<LoggingBase> changeLogsList, Boolean hiddenDataChange)
		{
			changeLogsList.Add(new DataAccess.DataChangeLogger() { Id = this.IdStockServiceItemMap, DataSetname = "StockServiceItemMap", FieldName = columnName, OldValue = orginalValue, NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange });
		}

		/// <summary>
		/// Returns at once when performance logging is switched off. Otherwise it passes the query
		/// text through IfNullOrEmpty with String.Empty and hands a DatabasePerformanceLogger to
		/// DataLog. Any exception is swallowed, so a save that already completed still returns
		/// normally.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, Int32 rowCount, String queryStr)
		{
			try
			{
				if (!DataLog.LogDatabasePerformanceLoggerEnabled)
					return;
				queryStr = queryStr.IfNullOrEmpty(String.Empty);
				DataLog.ProcessLog(new DatabasePerformanceLogger("StockServiceItemMap", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{ } // Don't want logging affecting anything else
		}

		#endregion End Entity BusinessObject Overrides Region

		#region Static Methods

		/// <summary>
		/// Mark current object as deleted and save it into a database
		/// </summary>
		/// <param name="idStockServiceItemMap"></param>
		public static void Delete(Int64 idStockServiceItemMap)
		{
			// Deletes by key without reading the row. AcceptChanges makes the blank entity an
			// unchanged existing row, so MarkAsDeleted can flag it and Save can remove it. Through
			// this class's Save, a Deleted row logs no field changes and queues no copies.
			StockServiceItemMap objTemp = new StockServiceItemMap();
			objTemp.IdStockServiceItemMap = idStockServiceItemMap;
			objTemp.AcceptChanges();
			objTemp.MarkAsDeleted();
			objTemp.Save();
		}

		/// <summary>
		/// Mark current object as deleted and save it into a database
		/// </summary>
		/// <param name="idStockServiceItemMap"></param>
		public static void Delete(Int64 idStockServiceItemMap, esSqlAccessType sqlAccessType)
		{
			// Same steps, but ends with the Save overload that takes an access type, passing
			// sqlAccessType through.
			StockServiceItemMap objTemp = new StockServiceItemMap();
			objTemp.IdStockServiceItemMap = idStockServiceItemMap;
			objTemp.AcceptChanges();
			objTemp.MarkAsDeleted();
			objTemp.Save(sqlAccessType);
		}
		#endregion Static Methods
	} // class
} // namespace
