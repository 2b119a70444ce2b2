/*
 * Wraps one AutoAllocationWaiting row on top of the esAutoAllocationWaiting base and adds three
 * things: saving that can copy the row into other database groups, field-level change logging, and
 * timing logs. Save picks a connection from SessionData and asks which other groups share this
 * table. It builds one copy per group, saves this row with change and performance logging, and
 * then saves each copy. Copies carry lookForOtherTablesToSave set to false, so their own Save goes
 * straight to the base save. LogChanges, SetSearchText and LogDatabasePerformance are internal so
 * the collection class can run the same logging for a batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;
using BusinessObjects;

namespace BusinessObjects
{
	#region [ Data Object ]
	/// <summary>
	/// Encapsulates the 'AutoAllocationWaiting' table
	/// </summary>
	[Serializable()]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[XmlType("AutoAllocationWaiting")]
	public class AutoAllocationWaiting : esAutoAllocationWaiting
	{	
		/// <summary>
		/// Defaults to true for rows built by callers. Save sets it to false on each per-group copy
		/// it builds. A copy's Save then calls only base.Save, with no further copying, change
		/// logging or timing, so the copying never recurses.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		#region [ Constructors ]
		public AutoAllocationWaiting() {}
		#endregion		

		#region [ Debugger ]
		/// <summary>
		/// RootHidden makes the debugger show the base entries directly instead of under a Debug
		/// node; the getter just passes the base value through.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}
		#endregion
		
		#region [ CreateInstance ]
		/// <summary>
		/// When implemented in a derived class, returns a new instance of the esEntity class.
		/// </summary>
		/// <returns>An esEntity object.</returns> 
		public override esEntity CreateInstance()
		{
			// Returns a fresh, empty row of this concrete type for the framework to fill.
			return new AutoAllocationWaiting();
		}
		#endregion	

		/// <summary>
		/// copy non-primary key data to a new instance
		/// </summary>
		public override T Clone<T>()
		{
			// Builds the target with its parameterless constructor, then copies every current
			// column whose lower-cased name does not begin with "id". That skips the key and also
			// IdClient and IdConsignment: "IdClient" becomes "idclient", so the clone leaves it
			// unset. Only column values are copied onto the new object.
			T clone = Activator.CreateInstance<T>();
			foreach (string s in base.GetCurrentListOfColumns())
			{
				if (!s.ToLower().StartsWith("id"))
				{
					object value = this.GetColumn(s);
					((esEntity)clone).SetColumn(s, value);
				}
			}
			return clone;
		}

		/// <summary>
		/// Uses the same column filter as Clone&lt;T&gt;, but writes into an existing entity. A row
		/// loaded from another group therefore keeps its own key and id columns and takes this
		/// row's other values.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string s in base.GetCurrentListOfColumns())
			{
				if (!s.ToLower().StartsWith("id"))
				{
					object value = this.GetColumn(s);
					entity.SetColumn(s, value);
				}
			}
		}
		
		#region [ Save ]
		public override void Save()
		{
				// The connection name depends on the forced database group and the table, and is
				// set first so that this row's load and save go through it.
				es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, base.forceDatabaseGroup, "AutoAllocationWaiting", "Save");
				
			// Captured before base.Save runs. After the save it decides whether the queued copies
			// need the key that the save assigns.
			var isAddNew = RowState == esDataRowState.Added;
			List<AutoAllocationWaiting> commonSavingSets = new List<AutoAllocationWaiting>();
			if (lookForOtherTablesToSave)
			{
				// Lists the other groups this table is also saved to. An empty list means no
				// copies are built, but the logging path below still runs.
				List<int> numbers = SessionData.IfCommonSavetoOtherGroupNumbers("AutoAllocationWaiting", forceDatabaseGroup);
				foreach (var number in numbers)
				{
					// For an edited row, the copy starts as the matching row in the target group,
					// loaded by the same key, so the edit becomes an update there.
					if (RowState == esDataRowState.Modified)
					{
						AutoAllocationWaiting cloneColumns = new AutoAllocationWaiting();
						cloneColumns.ForceDataBaseGroup(number);
						if (!cloneColumns.LoadByPrimaryKey(this.IdAutoAllocationWaiting))
						{
							// A missing row in group zero is not inserted and nothing is queued
							// for that group.
							if (number != 0)
							{
								// When the other group lacks the row, a new insert is built from
								// this row's non-id columns. The same key is set explicitly and
								// auto-increment is turned off for that column, so the given key
								// is written instead of a generated one.
								cloneColumns = this.Clone<AutoAllocationWaiting>();
								cloneColumns.IdAutoAllocationWaiting = this.IdAutoAllocationWaiting;

								cloneColumns.Meta.Columns.FindByColumnName("IdAutoAllocationWaiting").IsAutoIncrement = false;
								cloneColumns.ForceDataBaseGroup(number);
								cloneColumns.RowState = esDataRowState.Added;
							}
							else
								continue;
						}
						// Whether loaded or freshly built, the copy receives this row's non-id
						// values and is flagged so that its own Save skips copying.
						cloneColumns.lookForOtherTablesToSave = false;
						Clone(cloneColumns);
						commonSavingSets.Add(cloneColumns);
					}
					else
						if (RowState == esDataRowState.Added)
						{
							// A new row is copied without its key, which is filled in after this
							// row is saved. Rows in any other state, such as deleted ones, queue
							// no copies.
							AutoAllocationWaiting insert = this.Clone<AutoAllocationWaiting>();
							insert.ForceDataBaseGroup(number);
							insert.lookForOtherTablesToSave = false;
							commonSavingSets.Add(insert);
						}
				}
			}
			else
			{
				// Copies come through here: a plain base save with no change or timing logs.
				base.Save();
				return;
			}
			DateTime StartQuery = DateTime.UtcNow;
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			// Change entries are gathered before base.Save, while the row still holds its original
			// values. They are sent to DataLog only after the save returns, and only if any were
			// found.
			LogChanges(changeLogsList);
			SetSearchText();
			base.Save();
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}
			DateTime EndQuery = DateTime.UtcNow;
			// Reports one row, along with the last SQL text run by this table's query object.
			LogDatabasePerformance(StartQuery, EndQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);
			foreach (var cSave in commonSavingSets)
			{
				// For an insert, the key exists only now that this row is saved. Each copy gets
				// that key, with auto-increment off, so every group stores the row under the same
				// key. Example: if this row is saved with key 42, every queued copy is saved with
				// key 42.
				if (isAddNew)
				{
					cSave.IdAutoAllocationWaiting = this.IdAutoAllocationWaiting;
					cSave.Meta.Columns.FindByColumnName("IdAutoAllocationWaiting").IsAutoIncrement = false;
				}
				// Each copy runs through this same method, but its flag sends it straight to
				// base.Save.
				cSave.Save();
			}
		}
		#endregion
		
		
		/// <summary>
		/// Called on each row just before saving, both by Save and by the collection's Save. Rows
		/// that are neither added nor modified return at once.
		/// </summary>
		internal void SetSearchText()
		{
			if (RowState != esDataRowState.Modified && RowState != esDataRowState.Added)
			{
				return;
			}
		}
			
		#region [ GetColumnType ]
		/// <summary>
		/// Maps a column name to the .NET type name of its value; these are the same strings
		/// LogChanges records as dataType. The match is exact and case-sensitive, and any other
		/// name returns an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdAutoAllocationWaiting":
					return "System.Int64";
				case "IdClient":
					return "System.Int64";
				case "IdConsignment":
					return "System.Int64";
				case "AutoAllocationWaitingStatus":
					return "System.Int32";
				case "AutoAllocationWaitingType":
					return "System.Int32";
				case "AutoAllocationAgentUserId":
					return "System.Int64";
				case "AutoAllocationWaitingTriggerTime":
					return "System.DateTime";
				case "AutoAllocationWaitingIsPickup":
					return "System.Boolean";
				case "AutoAllocationCreatedIdUser":
					return "System.Int64";
				case "AutoAllocationCreatedDateTime":
					return "System.DateTime";
				default:
					return "";
			}
		}
		#endregion
		
			
		#region [ LogChanges ]
	/// <summary>
	/// Only a modified row produces entries; added, deleted and unchanged rows add nothing. Every
	/// column except the key is compared as text: the original value, through Convert.ToString,
	/// against the current value from the str accessor. A column is skipped when either side is
	/// null, so a change to or from null is not logged. Example: IdClient stored as 5 and now 7
	/// yields one entry with OldValue "5" and NewValue "7".
	/// </summary>
	internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (RowState == esDataRowState.Modified)
			{
				// These four working variables are reassigned for each column block below, and
				// each block checks one column.
				object originalValue = null;
				string currentValue = null;
				string dataType = string.Empty;
				string dataTypeExtraInfo = string.Empty;
				originalValue = this.GetOriginalColumnValue("IdClient");
				currentValue = str.IdClient;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				{
					if (Convert.ToString(originalValue) != currentValue)
					{
						string orginalValue = Convert.ToString(originalValue);
						bool hiddenDataChange = false;
						string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = ""; string extraInfo = ""; 
						string columnName = "IdClient"; string overrideColumnName = "";
						AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				originalValue = this.GetOriginalColumnValue("IdConsignment");
				currentValue = str.IdConsignment;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				{
					if (Convert.ToString(originalValue) != currentValue)
					{
						string orginalValue = Convert.ToString(originalValue);
						bool hiddenDataChange = false;
						string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = ""; string extraInfo = ""; 
						string columnName = "IdConsignment"; string overrideColumnName = "";
						AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				originalValue = this.GetOriginalColumnValue("AutoAllocationWaitingStatus");
				currentValue = str.AutoAllocationWaitingStatus;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				{
					if (Convert.ToString(originalValue) != currentValue)
					{
						string orginalValue = Convert.ToString(originalValue);
						bool hiddenDataChange = false;
						string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = ""; string extraInfo = ""; 
						string columnName = "AutoAllocationWaitingStatus"; string overrideColumnName = "";
						AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				originalValue = this.GetOriginalColumnValue("AutoAllocationWaitingType");
				currentValue = str.AutoAllocationWaitingType;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				{
					if (Convert.ToString(originalValue) != currentValue)
					{
						string orginalValue = Convert.ToString(originalValue);
						bool hiddenDataChange = false;
						string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = ""; string extraInfo = ""; 
						string columnName = "AutoAllocationWaitingType"; string overrideColumnName = "";
						AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				originalValue = this.GetOriginalColumnValue("AutoAllocationAgentUserId");
				currentValue = str.AutoAllocationAgentUserId;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				{
					if (Convert.ToString(originalValue) != currentValue)
					{
						string orginalValue = Convert.ToString(originalValue);
						bool hiddenDataChange = false;
						string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = ""; string extraInfo = ""; 
						string columnName = "AutoAllocationAgentUserId"; string overrideColumnName = "";
						AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				originalValue = this.GetOriginalColumnValue("AutoAllocationWaitingTriggerTime");
				currentValue = str.AutoAllocationWaitingTriggerTime;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				{
					if (Convert.ToString(originalValue) != currentValue)
					{
						string orginalValue = Convert.ToString(originalValue);
						// For date columns, once a difference is found, both sides are recorded as
						// tick counts rather than formatted text. A current value with no date is
						// written as "0".
						if (originalValue is DateTime)
						{
							DateTime newDateTime = (DateTime)originalValue;
							orginalValue = newDateTime.Ticks.ToString();
							currentValue = this.AutoAllocationWaitingTriggerTime.HasValue ? this.AutoAllocationWaitingTriggerTime.Value.Ticks.ToString() : "0";
						}
						bool hiddenDataChange = false;
						string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = ""; string extraInfo = ""; 
						string columnName = "AutoAllocationWaitingTriggerTime"; string overrideColumnName = "";
						AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				originalValue = this.GetOriginalColumnValue("AutoAllocationWaitingIsPickup");
				currentValue = str.AutoAllocationWaitingIsPickup;
				dataType = "System.Boolean";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				{
					if (Convert.ToString(originalValue) != currentValue)
					{
						string orginalValue = Convert.ToString(originalValue);
						bool hiddenDataChange = false;
						string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = ""; string extraInfo = ""; 
						string columnName = "AutoAllocationWaitingIsPickup"; string overrideColumnName = "";
						AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				originalValue = this.GetOriginalColumnValue("AutoAllocationCreatedIdUser");
				currentValue = str.AutoAllocationCreatedIdUser;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				{
					if (Convert.ToString(originalValue) != currentValue)
					{
						string orginalValue = Convert.ToString(originalValue);
						bool hiddenDataChange = false;
						string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = ""; string extraInfo = ""; 
						string columnName = "AutoAllocationCreatedIdUser"; string overrideColumnName = "";
						AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				originalValue = this.GetOriginalColumnValue("AutoAllocationCreatedDateTime");
				currentValue = str.AutoAllocationCreatedDateTime;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				{
					if (Convert.ToString(originalValue) != currentValue)
					{
						string orginalValue = Convert.ToString(originalValue);
						// Uses the same tick conversion as the trigger time block above.
						if (originalValue is DateTime)
						{
							DateTime newDateTime = (DateTime)originalValue;
							orginalValue = newDateTime.Ticks.ToString();
							currentValue = this.AutoAllocationCreatedDateTime.HasValue ? this.AutoAllocationCreatedDateTime.Value.Ticks.ToString() : "0";
						}
						bool hiddenDataChange = false;
						string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = ""; string extraInfo = ""; 
						string columnName = "AutoAllocationCreatedDateTime"; string overrideColumnName = "";
						AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
			}
		}
		private void AddChangeLog(
 string orginalValue
 , string currentValue
 , string columnName
 , string overrideColumnName
 , string dataType
 , string dataTypeExtraInfo
 , string enumName
 , string lookupRefFormula
 , string lookupForeignKeyFormula
 , string extraInfo
 , List<LoggingBase> changeLogsList
 , bool hiddenDataChange
 )
		{
			// Every entry carries this row's key and the table name, so entries from several rows
			// kept in one list stay distinct. The display, enum, lookup and extra-info fields are
			// passed through as given; the callers above pass them empty.
			changeLogsList.Add(new DataChangeLogger
{
    Id = this.IdAutoAllocationWaiting,
    DataSetname = "AutoAllocationWaiting",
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
		#region [ LogDatabasePerformance ]			
		/// <summary>
		/// Static, so the collection can report a whole batch under this table's name. Nothing is
		/// sent while the DataLog switch is off. Any exception is swallowed, so a failing
		/// performance log never fails the save that called it.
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
				DataLog.ProcessLog(new DatabasePerformanceLogger("AutoAllocationWaiting", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
				// do not log as this is called from logging method
			}
		}
		#endregion


		#region [ Delete ]			
		/// <summary>
		/// Deletes by key without loading the row. The key is set on an empty entity, AcceptChanges
		/// makes it count as an existing unchanged row, and MarkAsDeleted then turns the save into
		/// a delete. Because the row is neither added nor modified, Save queues no copies for other
		/// groups and logs no field changes.
		/// </summary>
		public static void Delete(long idAutoAllocationWaiting)
		{
			AutoAllocationWaiting entity = new AutoAllocationWaiting();
			entity.IdAutoAllocationWaiting = idAutoAllocationWaiting;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(); 
		}
		#endregion
		#region [ Delete (extra) ]			
		/// <summary>
		/// Follows the same steps as the delete above, but saves through the base overload that
		/// takes an access type.
		/// </summary>
		public static void Delete(long idAutoAllocationWaiting, esSqlAccessType sqlAccessType)
		{
			AutoAllocationWaiting entity = new AutoAllocationWaiting();
			entity.IdAutoAllocationWaiting = idAutoAllocationWaiting;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType); 
		}		
		#endregion
	}
	#endregion
}
