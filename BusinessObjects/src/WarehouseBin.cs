/*
 * Saves warehouse bin rows through EntitySpaces. When the session lists other database groups for
 * this table, each insert or update is mirrored into those groups under the same primary key.
 * WarehouseBin.Save picks the connection, builds copies for the extra groups, records per-column
 * change logs and a timing entry, saves itself, and then saves the copies. The copies have
 * lookForOtherTablesToSave cleared, so they do a plain save. WarehouseBinCollection.Save either
 * hands each entity to that per-entity path or, when there are no extra groups, logs and saves the
 * whole batch in one call. WarehouseBinQuery adds conversions between a query and its XML form.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
/// <summary>
/// Entity for one warehouse bin row, layered on the generated esWarehouseBin base with cloning,
/// multi-group saving and change logging.
/// </summary>
[Serializable]
[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
[System.Xml.Serialization.XmlType("WarehouseBin")]
public class WarehouseBin : esWarehouseBin
{

	/// <summary>
	/// When true, Save fans the row out to the other database groups. Copies made inside Save set
	/// it to false, so saving a copy does not fan out again.
	/// </summary>
	internal bool lookForOtherTablesToSave = true;	
	public WarehouseBin()
	{
	}
	/// <summary>
	/// RootHidden shows the base debug view's entries directly in the debugger, instead of nesting
	/// them under a Debug node.
	/// </summary>
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
	protected override esEntityDebuggerView[] Debug { get { return base.Debug; } }

	#region ICloneable Members

	/// <summary>
	/// Lets the EntitySpaces base create rows of this subclass rather than the generated base type.
	/// </summary>
	public override esEntity CreateInstance()
	{

		return new WarehouseBin();	
	}
	/// <summary>
	/// Copies only the columns whose lower-cased name does not start with "id". The primary key and
	/// every foreign key are left unset, so callers must copy the keys they need themselves, as
	/// Save does.
	/// </summary>
	public override T Clone<T>()
	{
		T WarehouseBin = new T();

		IEnumerable<string> ie = base.GetCurrentListOfColumns();
				
		foreach (string columnName in ie)
		{
			// The match is on the lower-cased name, so IdWarehouseBin, IdClient, IdWarehouse,
			// IdWarehouseBinType and IdWarehouseZone are all skipped.
			if (!columnName.ToLower().StartsWith("id")) 
			{
				object columnTemp = this.GetColumn(columnName);
				WarehouseBin.SetColumn(columnName, columnTemp);
			}
		}
		
		return WarehouseBin;
	}
	/// <summary>
	/// Same column filter as Clone&lt;T&gt;, but writes into an existing entity. Save uses it to
	/// refresh a row already loaded from another group.
	/// </summary>
	public void Clone(esEntity entity)
	{
		IEnumerable<string> ie = base.GetCurrentListOfColumns();
				
		foreach (string columnName in ie)
		{
			if (!columnName.ToLower().StartsWith("id")) 
			{
				object columnTemp = this.GetColumn(columnName);
				entity.SetColumn(columnName, columnTemp);
			}
		}
		
	}



   #endregion
	
	
	/// <summary>
	/// Runs in this order: pick the connection, queue copies for the other groups, log changes,
	/// save this row, log timing, then save the queued copies.
	/// </summary>
	public override void Save()
	{
		// Resolves the connection name from the session, using the group forced on this entity,
		// for a save on the WarehouseBin table.
		this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "WarehouseBin", "Save");

		// Captured before base.Save, because a completed save no longer leaves the row in the
		// Added state. After the save, this flag is what tells the loop below to copy the new key
		// into the queued copies.
		bool itemAdded = (this.RowState == esDataRowState.Added);

		List<WarehouseBin> tobeSaveInOtherConnections = new List<WarehouseBin>();
		if (this.lookForOtherTablesToSave)
		{
			// One pass per extra group number for this table. A row in the Deleted state matches
			// neither branch below, so no copies are queued for it.
			foreach (int id in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("WarehouseBin", this.forceDatabaseGroup))
			{
				// Modified: load the bin from the target group by key, or build an insert there if
				// it is missing.
				if (this.RowState == esDataRowState.Modified)
				{
					WarehouseBin headerIfAny = new WarehouseBin();
					headerIfAny.ForceDataBaseGroup(id);
					// If the bin is missing in the target group, a clone is inserted there with
					// the same IdWarehouseBin. Auto-increment is switched off so the database
					// keeps that key instead of generating a new one. Group 0 is skipped when it
					// was not found.
					if (!headerIfAny.LoadByPrimaryKey(this.IdWarehouseBin))
					{
						// Example: for groups [0, 2], a missing bin in group 0 is skipped, while a
						// missing bin in group 2 gets a new row.
						if (id == 0) continue;
						headerIfAny = this.Clone<WarehouseBin>();
						headerIfAny.IdWarehouseBin = this.IdWarehouseBin;
						headerIfAny.Meta.Columns.FindByColumnName("IdWarehouseBin").IsAutoIncrement = false;
						headerIfAny.ForceDataBaseGroup(id);
						headerIfAny.RowState = esDataRowState.Added;
					}

					// Cleared so that saving this copy in the loop at the end does not start
					// another fan-out.
					headerIfAny.lookForOtherTablesToSave = false;
					// not strongly typed thus leave Clone here
					this.Clone(headerIfAny);
					headerIfAny.IdClient = this.IdClient;
					headerIfAny.IdWarehouse = this.IdWarehouse;
					headerIfAny.IdWarehouseBinType = this.IdWarehouseBinType;
					headerIfAny.IdWarehouseZone = this.IdWarehouseZone;

					tobeSaveInOtherConnections.Add(headerIfAny);
				}
				else if (this.RowState == esDataRowState.Added)
				{
					// creating a new header so create the tobe saved in other connections here and let it save it self below
					// not strongly typed thus .Clone
					WarehouseBin headerIfAny = this.Clone<WarehouseBin>();
					// Clone<WarehouseBin> leaves every id column unset, so the foreign keys are
					// copied here. IdWarehouseBin stays empty until this row has been inserted and
					// its key is known.
					headerIfAny.IdClient = this.IdClient;
					headerIfAny.IdWarehouse = this.IdWarehouse;
					headerIfAny.IdWarehouseBinType = this.IdWarehouseBinType;
					headerIfAny.IdWarehouseZone = this.IdWarehouseZone;
					// The copy is routed to group id when it saves. Unlike the Modified branch,
					// group 0 is not skipped here.
					headerIfAny.ForceDataBaseGroup(id);


					headerIfAny.lookForOtherTablesToSave = false;


					tobeSaveInOtherConnections.Add(headerIfAny);
				}
			}

		}
		else
		{
			// The plain save used by the copies: no change logging, search text or timing entry.
			base.Save();
			return;
		}


		DateTime startQuery = DateTime.UtcNow;
		List<LoggingBase> changeLogsList = new List<LoggingBase>();
		// LogChanges reads the pending row state and the original values, so it must run before
		// base.Save commits them.
		LogChanges(changeLogsList);
		this.SetSearchText();
				
		base.Save();

		if (changeLogsList.Count > 0)
		{
			DataLog.ProcessLog(changeLogsList);
		}

		DateTime endQuery = DateTime.UtcNow;
		// Records how long the logging and this row's save took, together with the last query text
		// from the query object.
		WarehouseBin.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);


		foreach (WarehouseBin saveEntity in tobeSaveInOtherConnections)
		{
			// For a new row, the key generated by this insert is copied into each copy, with
			// auto-increment switched off. Example: the insert here gets IdWarehouseBin 57, so
			// every copy is inserted with 57 too.
			if (itemAdded)
			{
				saveEntity.IdWarehouseBin = this.IdWarehouseBin;
				saveEntity.Meta.Columns.FindByColumnName("IdWarehouseBin").IsAutoIncrement = false;
			}

			// Each copy has lookForOtherTablesToSave false, so this call takes the plain base.Save
			// path.
			saveEntity.Save();
		}
	}

	internal void SetSearchText()
	{
		if (this.RowState == esDataRowState.Added || this.RowState == esDataRowState.Modified)
		{
			
			string tempString = string.Empty;
			
			
		}
	}
	
	///<summary>
	/// Get the change columns name datatype. 
	///</summary>
	/// <param name="columnName">column name</param>
	/// <returns>full column datatype</returns>
	public string GetColumnType(string columnName )
	{
		// The switch is case-sensitive. Any name not listed, including a differently cased one,
		// falls through to the empty string.
		switch(columnName)
		{
			case "IdWarehouseBin": return "System.Int64";
			case "IdClient": return "System.Int64";
			case "IdWarehouse": return "System.Int64";
			case "WarehouseBinCreatedDate": return "System.DateTime";
			case "WarehouseBinCreatedBy": return "System.Int64";
			case "WarehouseBinAisle": return "System.String";
			case "WarehouseBinPosition": return "System.Int32";
			case "WarehouseBinHeight": return "System.Int32";
			case "WarehouseBinTitle": return "System.String";
			case "WarehouseBinStatus": return "System.Int32";
			case "IdWarehouseBinType": return "System.Int64";
			case "WarehouseBinAutoCreated": return "System.Boolean";
			case "WarehouseBinCode": return "System.String";
			case "IdWarehouseZone": return "System.Int64";
			case "WarehouseBinOriginalTitle": return "System.String";
			default: return "";
		}
	}
	
	/// <summary>
	/// Adds one entry to changeLogsList for each column whose value changed. Only rows in the
	/// Modified state are checked; added and deleted rows add nothing.
	/// </summary>
	internal void LogChanges(List<LoggingBase> changeLogsList) 
	{

		if (this.RowState == esDataRowState.Modified)
		{
			object orginalValue = null;
			string currentValue = null;
			string fieldType = string.Empty;
			string extraInfo = string.Empty;

			orginalValue = this.GetOriginalColumnValue("IdClient");
			currentValue = this.str.IdClient;
			fieldType = "System.Int64";
			extraInfo = string.Empty;

			// A column is logged only when both the original and current values are non-null and
			// their string forms differ. Example: a position of 3 changed to 5 gives OldValue "3"
			// and NewValue "5". A change from or to null is not logged.
			if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
			{
				string orginalValueStr = Convert.ToString(orginalValue);
				bool hiddenDataChange = false;
				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string columnName = "IdClient";
				string overrideColumnName = "";
				AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, fieldType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
				
			}

			orginalValue = this.GetOriginalColumnValue("IdWarehouse");
			currentValue = this.str.IdWarehouse;
			fieldType = "System.Int64";
			extraInfo = string.Empty;

			if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
			{
				string orginalValueStr = Convert.ToString(orginalValue);
				bool hiddenDataChange = false;
				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string columnName = "IdWarehouse";
				string overrideColumnName = "";
				AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, fieldType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
				
			}

			orginalValue = this.GetOriginalColumnValue("WarehouseBinCreatedDate");
			currentValue = this.str.WarehouseBinCreatedDate;
			fieldType = "System.DateTime";
			extraInfo = string.Empty;

			if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
			{
				string orginalValueStr = Convert.ToString(orginalValue);
				// The test above still compares the text forms. Once a change is found, both sides
				// are replaced by tick counts, so the log holds exact values rather than
				// culture-formatted dates.
				if (orginalValue is DateTime)
				{
					DateTime MyTime = (DateTime)orginalValue;
					orginalValueStr = MyTime.Ticks.ToString();
					currentValue = this.WarehouseBinCreatedDate.Ticks.ToString();
				}
				bool hiddenDataChange = false;
				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string columnName = "WarehouseBinCreatedDate";
				string overrideColumnName = "";
				AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, fieldType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
				
			}

			orginalValue = this.GetOriginalColumnValue("WarehouseBinCreatedBy");
			currentValue = this.str.WarehouseBinCreatedBy;
			fieldType = "System.Int64";
			extraInfo = string.Empty;

			if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
			{
				string orginalValueStr = Convert.ToString(orginalValue);
				bool hiddenDataChange = false;
				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string columnName = "WarehouseBinCreatedBy";
				string overrideColumnName = "";
				AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, fieldType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
				
			}

			orginalValue = this.GetOriginalColumnValue("WarehouseBinAisle");
			currentValue = this.str.WarehouseBinAisle;
			fieldType = "System.String";
			extraInfo = string.Empty;

			if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
			{
				string orginalValueStr = Convert.ToString(orginalValue);
				bool hiddenDataChange = false;
				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string columnName = "WarehouseBinAisle";
				string overrideColumnName = "";
				AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, fieldType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
				
			}

			orginalValue = this.GetOriginalColumnValue("WarehouseBinPosition");
			currentValue = this.str.WarehouseBinPosition;
			fieldType = "System.Int32";
			extraInfo = string.Empty;

			if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
			{
				string orginalValueStr = Convert.ToString(orginalValue);
				bool hiddenDataChange = false;
				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string columnName = "WarehouseBinPosition";
				string overrideColumnName = "";
				AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, fieldType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
				
			}

			orginalValue = this.GetOriginalColumnValue("WarehouseBinHeight");
			currentValue = this.str.WarehouseBinHeight;
			fieldType = "System.Int32";
			extraInfo = string.Empty;

			if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
			{
				string orginalValueStr = Convert.ToString(orginalValue);
				bool hiddenDataChange = false;
				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string columnName = "WarehouseBinHeight";
				string overrideColumnName = "";
				AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, fieldType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
				
			}

			orginalValue = this.GetOriginalColumnValue("WarehouseBinTitle");
			currentValue = this.str.WarehouseBinTitle;
			fieldType = "System.String";
			extraInfo = string.Empty;

			if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
			{
				string orginalValueStr = Convert.ToString(orginalValue);
				bool hiddenDataChange = false;
				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string columnName = "WarehouseBinTitle";
				string overrideColumnName = "";
				AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, fieldType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
				
			}

			orginalValue = this.GetOriginalColumnValue("WarehouseBinStatus");
			currentValue = this.str.WarehouseBinStatus;
			fieldType = "System.Int32";
			extraInfo = string.Empty;

			if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
			{
				string orginalValueStr = Convert.ToString(orginalValue);
				bool hiddenDataChange = false;
				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string columnName = "WarehouseBinStatus";
				string overrideColumnName = "";
				AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, fieldType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
				
			}

			orginalValue = this.GetOriginalColumnValue("IdWarehouseBinType");
			currentValue = this.str.IdWarehouseBinType;
			fieldType = "System.Int64";
			extraInfo = string.Empty;

			if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
			{
				string orginalValueStr = Convert.ToString(orginalValue);
				bool hiddenDataChange = false;
				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string columnName = "IdWarehouseBinType";
				string overrideColumnName = "";
				AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, fieldType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
				
			}

			orginalValue = this.GetOriginalColumnValue("WarehouseBinAutoCreated");
			currentValue = this.str.WarehouseBinAutoCreated;
			fieldType = "System.Boolean";
			extraInfo = string.Empty;

			if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
			{
				string orginalValueStr = Convert.ToString(orginalValue);
				bool hiddenDataChange = false;
				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string columnName = "WarehouseBinAutoCreated";
				string overrideColumnName = "";
				AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, fieldType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
				
			}

			orginalValue = this.GetOriginalColumnValue("WarehouseBinCode");
			currentValue = this.str.WarehouseBinCode;
			fieldType = "System.String";
			extraInfo = string.Empty;

			if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
			{
				string orginalValueStr = Convert.ToString(orginalValue);
				bool hiddenDataChange = false;
				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string columnName = "WarehouseBinCode";
				string overrideColumnName = "";
				AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, fieldType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
				
			}

			orginalValue = this.GetOriginalColumnValue("IdWarehouseZone");
			currentValue = this.str.IdWarehouseZone;
			fieldType = "System.Int64";
			extraInfo = string.Empty;

			if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
			{
				string orginalValueStr = Convert.ToString(orginalValue);
				bool hiddenDataChange = false;
				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string columnName = "IdWarehouseZone";
				string overrideColumnName = "";
				AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, fieldType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
				
			}

			orginalValue = this.GetOriginalColumnValue("WarehouseBinOriginalTitle");
			currentValue = this.str.WarehouseBinOriginalTitle;
			fieldType = "System.String";
			extraInfo = string.Empty;

			if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
			{
				string orginalValueStr = Convert.ToString(orginalValue);
				bool hiddenDataChange = false;
				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string columnName = "WarehouseBinOriginalTitle";
				string overrideColumnName = "";
				AddChangeLog(orginalValueStr, currentValue, columnName, overrideColumnName, fieldType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, "", changeLogsList, hiddenDataChange);
				
			}

		}
	}
	
	/// <summary>
	/// Wraps one column change as a DataChangeLogger keyed by this bin's IdWarehouseBin. Its
	/// extraInfo argument, always "" from LogChanges, becomes DataTypeExtraInfo, so the
	/// dataTypeExtraInfo argument is not stored.
	/// </summary>
	private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
	{
		changeLogsList.Add(new DataChangeLogger()
		{
			Id = this.IdWarehouseBin,
			DataSetname = "WarehouseBin",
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
	/// Shared by the entity and collection saves. Any exception is caught and dropped, so a logging
	/// failure never fails the save that has already happened.
	/// </summary>
	internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
	{
		try
		{
			// When the performance logger is switched off, this returns before any entry is built.
			if (!DataLog.LogDatabasePerformanceLoggerEnabled)
			{
				return;
			}
 
			queryStr = queryStr.IfNullOrEmpty(string.Empty);
			DataLog.ProcessLog(new DatabasePerformanceLogger("WarehouseBin", startQuery, endQuery, queryStr, rowCount, queryType));
		}
		catch 
		{}
	}
	/// <summary>
	/// Deletes by key without loading the row first. It builds a row holding only the key and
	/// accepts it as unchanged, so that MarkAsDeleted gives a Deleted row that Save turns into a
	/// delete.
	/// </summary>
	public static void Delete(long idWarehouseBin)
	{
		WarehouseBin entity = new WarehouseBin();
		entity.IdWarehouseBin = idWarehouseBin;

		// Without AcceptChanges the row would still be Added, and marking an added row as deleted
		// would not target an existing database row.
		entity.AcceptChanges();

		entity.MarkAsDeleted();
		// This goes through the overridden Save, so the delete is change-checked and timed.
		// Because the row is Deleted, no copies are queued for other groups.
		entity.Save();
		
	}

	/// <summary>
	/// Same key-only delete, but saved through the Save overload that takes an esSqlAccessType.
	/// </summary>
	public static void Delete(long idWarehouseBin, esSqlAccessType sqlAccessType)
	{
		WarehouseBin entity = new WarehouseBin();
		entity.IdWarehouseBin = idWarehouseBin;

		entity.AcceptChanges();

		entity.MarkAsDeleted();
		entity.Save(sqlAccessType);
		
	}
	
	
}

/// <summary>
/// Collection of WarehouseBin rows that share one connection choice and the same multi-group save
/// rules as a single entity.
/// </summary>
[Serializable]
[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
[System.Xml.Serialization.XmlType("WarehouseBinCollection")]
public class WarehouseBinCollection : esWarehouseBinCollection, IEnumerable<WarehouseBin>
{
	public WarehouseBinCollection()
	{

	}	

	/// <summary>
	/// Searches the rows already loaded in memory. It returns null when none match and throws if
	/// more than one row has the key.
	/// </summary>
	public WarehouseBin FindByPrimaryKey(long idWarehouseBin)
	{
		return this.SingleOrDefault(e => e.IdWarehouseBin == idWarehouseBin);
	}	

	#region LoadFromSql
	/// <summary>
	/// Runs the given text as a raw SQL query and returns whatever Load reports.
	/// </summary>
	public bool LoadFromSql(string sql)
	{
		return this.Load(esQueryType.SQL, sql);
	}

	#endregion

	/// <summary>
	/// Saves either row by row, when other groups exist, or as one batch with pooled change logs.
	/// </summary>
	public override void Save()
	{
		this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "WarehouseBin", "Save");

		// With any extra group configured, each entity saves itself, so every row gets its own
		// fan-out, change log and timing entry, and the batch path below is skipped.
		if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("WarehouseBin", this.forceDatabaseGroup).Count > 0)
		{
			foreach (WarehouseBin headerEntity in this)
			{
				// Gives each row the collection's forced group before saving, so the row resolves
				// the same connection as the collection.
				headerEntity.ForceDataBaseGroup(this.forceDatabaseGroup);
				headerEntity.Save();
			}
			return;
		}

		// proceed on to the original save of this collection
		DateTime startQuery = DateTime.UtcNow;
		// All rows add to a single list, so the whole batch is sent to DataLog in one ProcessLog
		// call after the save.
		List<LoggingBase> changeLogsList = new List<LoggingBase>();
		foreach (WarehouseBin headerEntity in this)
		{
			headerEntity.LogChanges(changeLogsList);
			headerEntity.SetSearchText();
		}

		// As with a single entity, changes are logged before this save commits them.
		base.Save();

		if (changeLogsList.Count > 0)
		{
			DataLog.ProcessLog(changeLogsList);
		}

		DateTime endQuery = DateTime.UtcNow;
		// The row count is the number of entities in the collection, not a count of rows the
		// database reports as affected.
		WarehouseBin.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, base.Count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

	}

}

/// <summary>
/// Dynamic query type for the WarehouseBin table, with an optional join alias and casts to and from
/// XML.
/// </summary>
[Serializable]
[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
public class WarehouseBinQuery : esWarehouseBinQuery
{
	public WarehouseBinQuery()
	{

	}

	/// <summary>
	/// Sets the alias that this query uses when it is joined with other queries.
	/// </summary>
	public WarehouseBinQuery(string joinAlias)
	{
		this.es.JoinAlias = joinAlias;
	}
	protected override string GetQueryName()
	{
		return "WarehouseBinQuery";
	}
	/// <summary>
	/// Serialises the query to an XML string through the EntitySpaces serialiser.
	/// </summary>
	public static explicit operator string(WarehouseBinQuery query)
	{
		return esDynamicQuerySerializable.SerializeHelper.ToXml((esDynamicQuerySerializable)query);
	}
	/// <summary>
	/// Rebuilds a WarehouseBinQuery from XML produced by the cast above.
	/// </summary>
	public static explicit operator WarehouseBinQuery(string query)
	{
		return (WarehouseBinQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(WarehouseBinQuery));
	}
}

}
