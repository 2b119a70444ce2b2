/*
 * Wraps one BarcodeImportData row on top of the esBarcodeImportData base and adds three things:
 * saving that can copy the row into other database groups, field-level change logging, and timing
 * logs. Save chooses a connection from SessionData and builds one copy per group that shares the
 * table. It saves this row with change and performance logging, then saves each copy with
 * lookForOtherTablesToSave off, so copies skip straight to the base save. The collection class
 * reuses LogChanges, SetSearchText and LogDatabasePerformance when saving a batch.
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
	/// Encapsulates the 'BarcodeImportData' table
	/// </summary>
	[Serializable()]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[XmlType("BarcodeImportData")]
	public class BarcodeImportData : esBarcodeImportData
	{	
		/// <summary>
		/// True on rows built by callers and false on the per-group copies made by Save. A copy's
		/// Save therefore does only a base save, with no further copying or logging.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		#region [ Constructors ]
		public BarcodeImportData() {}
		#endregion		

		#region [ Debugger ]
		/// <summary>
		/// RootHidden lists the base debug entries directly; the getter passes the base value
		/// through.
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
			// Returns a new, empty row of this type for the framework to fill.
			return new BarcodeImportData();
		}
		#endregion	

		/// <summary>
		/// copy non-primary key data to a new instance
		/// </summary>
		public override T Clone<T>()
		{
			// Copies each current column whose lower-cased name does not start with "id" into a
			// new instance. This leaves out the key and also IdClient and Id: "Id" lowers to "id"
			// and is skipped, even though it is a text column.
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
		/// Uses the same filter as Clone&lt;T&gt;, writing into an existing entity, so that entity
		/// keeps its own key, IdClient and Id values.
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
				// Chooses the connection for this table and forced group before the load and save
				// below.
				es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, base.forceDatabaseGroup, "BarcodeImportData", "Save");
				
			// Records whether this call started as an insert, so the copies can take the new key
			// after base.Save.
			var isAddNew = RowState == esDataRowState.Added;
			List<BarcodeImportData> commonSavingSets = new List<BarcodeImportData>();
			if (lookForOtherTablesToSave)
			{
				// Gives the other groups this table is also saved to; with none, only this row is
				// saved and logged.
				List<int> numbers = SessionData.IfCommonSavetoOtherGroupNumbers("BarcodeImportData", forceDatabaseGroup);
				foreach (var number in numbers)
				{
					// For an edited row, the copy is the row with the same key loaded from the
					// target group.
					if (RowState == esDataRowState.Modified)
					{
						BarcodeImportData cloneColumns = new BarcodeImportData();
						cloneColumns.ForceDataBaseGroup(number);
						if (!cloneColumns.LoadByPrimaryKey(this.IdBarcodeImportData))
						{
							// When the other group lacks the row and the group is not zero, an
							// insert is built instead. When the group is zero, the instance that
							// failed to load is kept as it is and still queued below.
							if (number != 0)
							{
								// The insert takes this row's non-id values and its key set
								// explicitly, with auto-increment off, so the same key is stored
								// in that group.
								cloneColumns = this.Clone<BarcodeImportData>();
								cloneColumns.IdBarcodeImportData = this.IdBarcodeImportData;

								cloneColumns.Meta.Columns.FindByColumnName("IdBarcodeImportData").IsAutoIncrement = false;
								cloneColumns.ForceDataBaseGroup(number);
								cloneColumns.RowState = esDataRowState.Added;
							}
						}
						// Each queued copy gets this row's non-id values and has copying turned
						// off for its own Save.
						cloneColumns.lookForOtherTablesToSave = false;
						Clone(cloneColumns);
						commonSavingSets.Add(cloneColumns);
					}
					else
						if (RowState == esDataRowState.Added)
						{
							// A new row is copied without its key, which is set after this row's
							// save. Deleted or unchanged rows queue nothing.
							BarcodeImportData insert = this.Clone<BarcodeImportData>();
							insert.ForceDataBaseGroup(number);
							insert.lookForOtherTablesToSave = false;
							commonSavingSets.Add(insert);
						}
				}
			}
			else
			{
				// Copies take this path: a plain base save with no change or timing logs.
				base.Save();
				return;
			}
			DateTime StartQuery = DateTime.UtcNow;
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			// Changes are collected before base.Save, while the original values are still held,
			// and are handed to DataLog after the save only if there are any.
			LogChanges(changeLogsList);
			SetSearchText();
			base.Save();
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}
			DateTime EndQuery = DateTime.UtcNow;
			// Logs one row with the last SQL text from this table's query object.
			LogDatabasePerformance(StartQuery, EndQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);
			foreach (var cSave in commonSavingSets)
			{
				// For inserts, each copy receives the key just generated for this row, with
				// auto-increment off. Example: a first save that gets key 17 makes every copy
				// insert with key 17.
				if (isAddNew)
				{
					cSave.IdBarcodeImportData = this.IdBarcodeImportData;
					cSave.Meta.Columns.FindByColumnName("IdBarcodeImportData").IsAutoIncrement = false;
				}
				// A copy's Save returns early through the base save because its flag is false.
				cSave.Save();
			}
		}
		#endregion
		
		
		/// <summary>
		/// Runs on each row before saving, from Save and from the collection's Save. Rows that are
		/// neither added nor modified return immediately.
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
		/// Returns the .NET type name for a column, matched exactly and case-sensitively; unknown
		/// names give an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdBarcodeImportData":
					return "System.Int64";
				case "Barcode":
					return "System.String";
				case "ConsignmentNumber":
					return "System.String";
				case "CustomerName":
					return "System.String";
				case "BarcodeImportStatus":
					return "System.Int32";
				case "BarcodeImportCreatedDate":
					return "System.DateTime";
				case "IdClient":
					return "System.Int64";
				case "Id":
					return "System.String";
				case "RemoteUniqueId":
					return "System.String";
				default:
					return "";
			}
		}
		#endregion
		
			
		#region [ LogChanges ]
	/// <summary>
	/// Adds entries only for a modified row. Each column except the key is compared as text,
	/// original against current, and is skipped when either value is null. Unlike Clone, this
	/// includes Id and IdClient. Example: Barcode changed from "A1" to "A2" gives one entry with
	/// those two strings.
	/// </summary>
	internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (RowState == esDataRowState.Modified)
			{
				object originalValue = null;
				string currentValue = null;
				string dataType = string.Empty;
				string dataTypeExtraInfo = string.Empty;
				originalValue = this.GetOriginalColumnValue("Barcode");
				currentValue = str.Barcode;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				{
					if (Convert.ToString(originalValue) != currentValue)
					{
						string orginalValue = Convert.ToString(originalValue);
						bool hiddenDataChange = false;
						string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = ""; string extraInfo = ""; 
						string columnName = "Barcode"; string overrideColumnName = "";
						AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				originalValue = this.GetOriginalColumnValue("ConsignmentNumber");
				currentValue = str.ConsignmentNumber;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				{
					if (Convert.ToString(originalValue) != currentValue)
					{
						string orginalValue = Convert.ToString(originalValue);
						bool hiddenDataChange = false;
						string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = ""; string extraInfo = ""; 
						string columnName = "ConsignmentNumber"; string overrideColumnName = "";
						AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				originalValue = this.GetOriginalColumnValue("CustomerName");
				currentValue = str.CustomerName;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				{
					if (Convert.ToString(originalValue) != currentValue)
					{
						string orginalValue = Convert.ToString(originalValue);
						bool hiddenDataChange = false;
						string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = ""; string extraInfo = ""; 
						string columnName = "CustomerName"; string overrideColumnName = "";
						AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				originalValue = this.GetOriginalColumnValue("BarcodeImportStatus");
				currentValue = str.BarcodeImportStatus;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				{
					if (Convert.ToString(originalValue) != currentValue)
					{
						string orginalValue = Convert.ToString(originalValue);
						bool hiddenDataChange = false;
						string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = ""; string extraInfo = ""; 
						string columnName = "BarcodeImportStatus"; string overrideColumnName = "";
						AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				originalValue = this.GetOriginalColumnValue("BarcodeImportCreatedDate");
				currentValue = str.BarcodeImportCreatedDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				{
					if (Convert.ToString(originalValue) != currentValue)
					{
						string orginalValue = Convert.ToString(originalValue);
						// Both sides become tick counts for the entry. The current date is read
						// directly, with no empty case.
						if (originalValue is DateTime)
						{
							DateTime newDateTime = (DateTime)originalValue;
							orginalValue = newDateTime.Ticks.ToString();
							currentValue = this.BarcodeImportCreatedDate.Ticks.ToString();
						}
						bool hiddenDataChange = false;
						string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = ""; string extraInfo = ""; 
						string columnName = "BarcodeImportCreatedDate"; string overrideColumnName = "";
						AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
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
				originalValue = this.GetOriginalColumnValue("Id");
				currentValue = str.Id;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				{
					if (Convert.ToString(originalValue) != currentValue)
					{
						string orginalValue = Convert.ToString(originalValue);
						bool hiddenDataChange = false;
						string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = ""; string extraInfo = ""; 
						string columnName = "Id"; string overrideColumnName = "";
						AddChangeLog(orginalValue, currentValue, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
					}
				}
				originalValue = this.GetOriginalColumnValue("RemoteUniqueId");
				currentValue = str.RemoteUniqueId;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null)
				{
					if (Convert.ToString(originalValue) != currentValue)
					{
						string orginalValue = Convert.ToString(originalValue);
						bool hiddenDataChange = false;
						string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = ""; string extraInfo = ""; 
						string columnName = "RemoteUniqueId"; string overrideColumnName = "";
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
			// Each entry records this row's key and the table name beside the field, old and new
			// values and type; the lookup and display fields come through as the empty strings
			// passed above.
			changeLogsList.Add(new DataChangeLogger
{
    Id = this.IdBarcodeImportData,
    DataSetname = "BarcodeImportData",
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
		/// Static so the collection can report its batch. Returns at once when DataLog's switch is
		/// off, and swallows any exception so logging cannot fail a save.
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
				DataLog.ProcessLog(new DatabasePerformanceLogger("BarcodeImportData", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
				// do not log as this is called from logging method
			}
		}
		#endregion


		#region [ Delete ]			
		/// <summary>
		/// Deletes by key alone: after AcceptChanges the empty entity counts as an existing row,
		/// and MarkAsDeleted turns Save into a delete. A deleted row queues no copies for other
		/// groups and logs no field changes.
		/// </summary>
		public static void Delete(long idBarcodeImportData)
		{
			BarcodeImportData entity = new BarcodeImportData();
			entity.IdBarcodeImportData = idBarcodeImportData;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(); 
		}
		#endregion
		#region [ Delete (extra) ]			
		/// <summary>
		/// Follows the same delete steps through the base save overload that takes an access type.
		/// </summary>
		public static void Delete(long idBarcodeImportData, esSqlAccessType sqlAccessType)
		{
			BarcodeImportData entity = new BarcodeImportData();
			entity.IdBarcodeImportData = idBarcodeImportData;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType); 
		}		
		#endregion
	}
	#endregion
}
