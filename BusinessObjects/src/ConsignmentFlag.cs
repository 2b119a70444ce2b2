/*
 * Extends the generated consignment-flag entity so that a save can be mirrored into other database
 * groups that share the table. Save asks the session for those groups and builds one copy per
 * group before touching this row. It then saves this row with change logging, search text and
 * timing, and saves the copies after it. The copies are made with the id-skipping Clone methods
 * and have lookForOtherTablesToSave set to false, which sends their own Save straight to the base
 * save. The static Delete methods remove a row by key without loading it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;

using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("ConsignmentFlag")]
	public class ConsignmentFlag : esConsignmentFlag
	{
		 // if true then save changes to both the common table and the local table
		 internal bool lookForOtherTablesToSave = true;
		
		public ConsignmentFlag()
		{
		}
	
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}
	
		public override esEntity CreateInstance()
		{
			return new ConsignmentFlag();
		}
		
		/// <summary>
		/// Creates a fresh T and copies every column whose name does not start with "id" in any
		/// case, so IdConsignmentFlag and IdConsignment stay unset. Callers assign the keys they
		/// need, as Save does.
		/// </summary>
		public override T Clone<T>()
		{
			T clone = System.Activator.CreateInstance<T>();
		
			foreach (string item in this.GetCurrentListOfColumns())
			{
				if (!item.ToLower().StartsWith("id"))
				{
					object value = this.GetColumn(item);
					clone.SetColumn(item, value);
				}
			}
		
			return clone;
		}
		
		/// <summary>
		/// Does the same id-skipping copy onto an existing entity, so a row loaded from another
		/// group keeps its own keys while taking this row's other values.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string item in this.GetCurrentListOfColumns())
			{
				if (!item.ToLower().StartsWith("id"))
				{
					object value = this.GetColumn(item);
					entity.SetColumn(item, value);
				}
			}
		}
		
		public override void Save()
		{
			// The connection is chosen from forceDatabaseGroup, which each queued copy sets
			// through ForceDataBaseGroup before it is saved.
			base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentFlag", "Save");
	
			// This is captured now because the copies are saved after base.Save and need to know
			// whether this row was an insert that got a new key.
			bool isNew = this.RowState == esDataRowState.Added;
			List<ConsignmentFlag> updateEntities = new List<ConsignmentFlag>();
	
			if (lookForOtherTablesToSave)
			{    
				// Each group number returned queues one copy, unless the row is missing from group
				// 0. Rows in other states, such as Deleted, queue nothing but are still saved
				// below.
				foreach (int groupNumber in SessionData.IfCommonSavetoOtherGroupNumbers("ConsignmentFlag", forceDatabaseGroup) )
				{
					if (this.RowState == esDataRowState.Modified)
					{
						// Grab the independent table or the record may be missing if it has been created earlier
						ConsignmentFlag entityDb = new ConsignmentFlag();
						entityDb.ForceDataBaseGroup(groupNumber);
						// Example: with groups {0, 2} and the row absent from both, group 0 is
						// skipped. Group 2 gets a clone with the same IdConsignmentFlag, marked
						// Added, so its save inserts it.
						if (!entityDb.LoadByPrimaryKey(this.IdConsignmentFlag))
						{
							// A row missing from group 0 is not recreated; nothing is queued for
							// that group.
							if (groupNumber != 0)
							{
								entityDb = this.Clone<ConsignmentFlag>();
								entityDb.IdConsignmentFlag = this.IdConsignmentFlag;
								entityDb.IdConsignment = this.IdConsignment;
								// Auto-increment is switched off on the copy's key column so that
								// the insert keeps this row's key instead of taking a new one from
								// the target database.
								entityDb.Meta.Columns.FindByColumnName("IdConsignmentFlag").IsAutoIncrement = false;
								entityDb.ForceDataBaseGroup(groupNumber);
								entityDb.RowState = esDataRowState.Added;  
							}
							else
							{
								continue;
							}
						}
	
						// Without this, the copy's own Save would look up the groups again and
						// queue copies of itself. Setting it to false sends the copy straight to a
						// plain base.Save, with no logging or timing.
						entityDb.lookForOtherTablesToSave = false;
						this.Clone(entityDb);
						updateEntities.Add(entityDb);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// A new row has no key yet, so the copy is queued without one and receives
						// the key after this row's insert, below.
						ConsignmentFlag entityDb = this.Clone<ConsignmentFlag>();
						entityDb.IdConsignment = this.IdConsignment;
						entityDb.ForceDataBaseGroup(groupNumber);
						entityDb.lookForOtherTablesToSave = false;
						updateEntities.Add(entityDb);
					}
				}
			}
			else
			{
				base.Save();
				return;
			}
	
			DateTime startQuery = DateTime.UtcNow;
			List<LoggingBase> changeLogsCollection = new List<LoggingBase>();
			// LogChanges only records rows still marked Modified, so it must run before base.Save.
			this.LogChanges(changeLogsCollection);
			this.SetSearchText();
			base.Save();
	
			if (changeLogsCollection.Count > 0)
			{
				DataLog.ProcessLog(changeLogsCollection);
			}
			
			DateTime endQuery = DateTime.UtcNow;
			LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, ((esDynamicQuerySerializable)(this.Query)).es.LastQuery);
	
			// The copies are saved only after this row's save succeeds, so an exception from
			// base.Save leaves them unsaved.
			foreach (ConsignmentFlag entityDb in updateEntities)
			{
				if (isNew)
				{
					// Example: if this insert received key 57, each queued copy is given 57 and
					// saved with auto-increment off, keeping the key equal across groups.
					entityDb.IdConsignmentFlag = this.IdConsignmentFlag;
					entityDb.Meta.Columns.FindByColumnName("IdConsignmentFlag").IsAutoIncrement = false;
				}
				entityDb.Save();
			}
		}
		
		#region Search Text
		internal void SetSearchText()
		{
			if ((this.RowState == esDataRowState.Added) || (this.RowState == esDataRowState.Modified))
			{
				string searchText = string.Empty;
	
			}
		}
	
		#endregion
	
		/// <summary>
		/// Maps a column name to the .NET type name of its value. Any other name, including one
		/// with different casing, gives an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdConsignmentFlag":
					return "System.Int64";
				case "IdConsignment":
					return "System.Int64";
				case "ConsignmentFlagType":
					return "System.Int32";
				case "ConsignmentFlagCreatedDate":
					return "System.DateTime";
				case "ConsignmentFlagCreatedIdUser":
					return "System.Int64";
				case "ConsignmentFlagNote":
					return "System.String";
				case "ConsignmentFlagStatus":
					return "System.Int32";
			}
			return "";
		}
		
		#region Data Change Log
		/// <summary>
		/// Only a Modified row is compared. For each tracked column, the original value converted
		/// to text is compared with the current text from the str accessors, and a change-log entry
		/// is added when they differ. IdConsignmentFlag itself is not checked. A column whose old
		/// or new value is null is skipped, so setting or clearing a value records nothing.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (this.RowState == esDataRowState.Modified)
			{
				object originalValue = null;
				string currentValue = null;
				string dataType = string.Empty;
				string dataTypeExtraInfo = string.Empty;
			originalValue = this.GetOriginalColumnValue("IdConsignment");
			currentValue = this.str.IdConsignment;
			dataType = "System.Int64";
			dataTypeExtraInfo = string.Empty;

			if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				string orginalValue = Convert.ToString(originalValue);
				bool hiddenDataChange = false;
				string enumName = "";

				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string extraInfo = "";
				string columnName = "IdConsignment";
				string overrideColumnName = "";
				AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}
			originalValue = this.GetOriginalColumnValue("ConsignmentFlagType");
			currentValue = this.str.ConsignmentFlagType;
			dataType = "System.Int32";
			dataTypeExtraInfo = string.Empty;

			if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				string orginalValue = Convert.ToString(originalValue);
				bool hiddenDataChange = false;
				string enumName = "";

				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string extraInfo = "";
				string columnName = "ConsignmentFlagType";
				string overrideColumnName = "";
				AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}
			originalValue = this.GetOriginalColumnValue("ConsignmentFlagCreatedDate");
			currentValue = this.str.ConsignmentFlagCreatedDate;
			dataType = "System.DateTime";
			dataTypeExtraInfo = string.Empty;

			if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				string orginalValue = Convert.ToString(originalValue);
				// Dates are logged as tick counts on both sides rather than as the
				// culture-dependent text that was compared, so the entry holds exact values.
				if (originalValue is DateTime)
				{
					DateTime dt = (DateTime)originalValue;
					orginalValue = dt.Ticks.ToString();
					currentValue = this.ConsignmentFlagCreatedDate.Ticks.ToString();
				}

				bool hiddenDataChange = false;
				string enumName = "";

				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string extraInfo = "";
				string columnName = "ConsignmentFlagCreatedDate";
				string overrideColumnName = "";
				AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}
			originalValue = this.GetOriginalColumnValue("ConsignmentFlagCreatedIdUser");
			currentValue = this.str.ConsignmentFlagCreatedIdUser;
			dataType = "System.Int64";
			dataTypeExtraInfo = string.Empty;

			if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				string orginalValue = Convert.ToString(originalValue);
				bool hiddenDataChange = false;
				string enumName = "";

				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string extraInfo = "";
				string columnName = "ConsignmentFlagCreatedIdUser";
				string overrideColumnName = "";
				AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}
			originalValue = this.GetOriginalColumnValue("ConsignmentFlagNote");
			currentValue = this.str.ConsignmentFlagNote;
			dataType = "System.String";
			dataTypeExtraInfo = string.Empty;

			if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				string orginalValue = Convert.ToString(originalValue);
				bool hiddenDataChange = false;
				string enumName = "";

				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string extraInfo = "";
				string columnName = "ConsignmentFlagNote";
				string overrideColumnName = "";
				AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}
			originalValue = this.GetOriginalColumnValue("ConsignmentFlagStatus");
			currentValue = this.str.ConsignmentFlagStatus;
			dataType = "System.Int32";
			dataTypeExtraInfo = string.Empty;

			if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				string orginalValue = Convert.ToString(originalValue);
				bool hiddenDataChange = false;
				string enumName = "";

				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string extraInfo = "";
				string columnName = "ConsignmentFlagStatus";
				string overrideColumnName = "";
				AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}
			}
		}
		
		/// <summary>
		/// Builds one DataChangeLogger keyed by this row's IdConsignmentFlag, with
		/// overrideColumnName as the display name. The entries are only collected here; the caller
		/// sends them through DataLog.ProcessLog.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(new DataChangeLogger
			{
				Id = this.IdConsignmentFlag,
				DataSetname = "ConsignmentFlag",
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
		#endregion
		
		#region Database Performance Diagnostics
		/// <summary>
		/// Returns at once when performance logging is disabled. Any exception while building or
		/// sending the entry is swallowed, so timing never fails a save that has already completed.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				if (DataLog.LogDatabasePerformanceLoggerEnabled == false)
				{
					return;
				}
			
				queryStr = StringExtensions.IfNullOrEmpty(queryStr, string.Empty);
				
				var logItem = new DatabasePerformanceLogger("ConsignmentFlag", startQuery, endQuery, queryStr, rowCount, queryType);
				DataLog.ProcessLog(logItem);
			}
			catch
			{
				// No handling
			}
		}
		#endregion
		
		#region Custom Delete
		/// <summary>
		/// Deletes by key without reading the row first. AcceptChanges makes the key-only entity
		/// count as an existing row, and MarkAsDeleted then makes Save issue a delete. In the Save
		/// override, a Deleted row queues no copies, so only the current group's connection is
		/// used.
		/// </summary>
		public static void Delete(long idConsignmentFlag)
		{
			ConsignmentFlag entity = new ConsignmentFlag();
			entity.IdConsignmentFlag = idConsignmentFlag;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}
		
		/// <summary>
		/// Does the same key-only delete but passes the access type to the base Save overload
		/// instead of calling the parameterless Save override.
		/// </summary>
		public static void Delete(long idConsignmentFlag, esSqlAccessType sqlAccessType)
		{
			ConsignmentFlag entity = new ConsignmentFlag();
			entity.IdConsignmentFlag = idConsignmentFlag;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		#endregion
	}
}
