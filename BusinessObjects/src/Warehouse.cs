/*
 * Persists a warehouse row and copies each insert or update into the other database groups that
 * SessionData reports for the "Warehouse" table. Save picks the connection for this entity's group
 * and builds one copy per other group. It then records field-level change logs, saves itself, and
 * saves the copies with the same IdWarehouse. The lookForOtherTablesToSave flag stops a copy from
 * branching out again when it saves. The rest of the class lazily loads and prefetches the
 * WarehouseStock rows joined on IdWarehouse, and stamps newly generated keys onto added stock rows
 * after a save.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable, DebuggerDisplay("Data = {Debug}"), XmlType("Warehouse")]
	public class Warehouse : esWarehouse
	{
		/// <summary>
		/// Lazily filled cache behind WarehouseStockCollectionByIdWarehouse. It stays null until
		/// first read and is reset to null only by assigning null to that property.
		/// </summary>
		WarehouseStockCollection _WarehouseStockCollectionByIdWarehouse;
		/// <summary>
		/// When true, Save replicates to other groups and logs changes. Copies built inside Save
		/// set it to false, so their own Save goes straight to base.Save with no change logging and
		/// no further replication.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public Warehouse() : base() {}
		
		#region Debug
		/// <summary>
		/// RootHidden makes the debugger list the array's elements directly instead of a collapsed
		/// Debug node.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}
		#endregion

		/// <summary>
		/// Factory the framework uses when it needs a fresh Warehouse.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new Warehouse();
		}
		
		#region Clone
		/// <summary>
		/// Copies every current column except those whose lower-cased name starts with "id".
		/// IdWarehouse, IdClient, IdVehicle and IdZone are left unset on the copy, while
		/// WarehouseDefaultIdWarehouseBinType is copied because it starts with "Warehouse". The
		/// match is on a prefix, so any column added later whose name begins with "Id" is skipped
		/// too.
		/// </summary>
		public override T Clone<T>()
		{
			T cloned = new T();
			
			foreach (string key in this.GetCurrentListOfColumns())
			{
				if (!key.ToLower().StartsWith("id"))
				{
					object val = this.GetColumn(key);
					cloned.SetColumn(key, val);
				}
			}
			return cloned;
		}
		
		/// <summary>
		/// Same column filter as Clone&lt;T&gt;, but writes onto an existing entity, so that entity
		/// keeps its own key and Id* values while the other columns are overwritten.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string key in this.GetCurrentListOfColumns())
			{
				if (!key.ToLower().StartsWith("id"))
				{ 
					object val = this.GetColumn(key);
					entity.SetColumn(key, val);
				}
			}
		}
		#endregion


		#region Save
		
		/// <summary>
		/// Based on _forceDatabaseGroup or _iBook, if Common table is saved, it can be saved to other
		/// databases
		/// </summary>
		public override void Save()
		{
			// The connection is chosen before the branch on the flag, so copies saved with the
			// flag off still go to the group set by ForceDataBaseGroup.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Warehouse", "Save");

			// Captured up front because the copies are saved after base.Save, and the loop at the
			// end needs the row state as it was before this save.
			bool isAdded = (this.RowState == esDataRowState.Added);
			List<Warehouse> cloned = new List<Warehouse>();
			
			if (lookForOtherTablesToSave)
			{
				// One pass per extra group; rows in any state other than Modified or Added, such
				// as Deleted, produce no copy.
				foreach (int saveToGroup in SessionData.IfCommonSavetoOtherGroupNumbers("Warehouse", this.forceDatabaseGroup))
				{
					if (this.RowState == esDataRowState.Modified)
					{
						Warehouse c = new Warehouse();
						c.ForceDataBaseGroup(saveToGroup);
                        // Tries to load the same key from the other group. If it is missing there
                        // and the group is not 0, a new row is built with the same IdWarehouse
                        // instead.
                        if (!c.LoadByPrimaryKey(this.IdWarehouse) && saveToGroup != 0)
                        {
                            c = this.Clone<Warehouse>();
                            c.IdWarehouse = this.IdWarehouse;
                            // Auto-increment is switched off on the copy so the insert writes the
                            // explicit IdWarehouse rather than letting the target group generate a
                            // different one.
                            c.Meta.Columns.FindByColumnName("IdWarehouse").IsAutoIncrement = false;
                            c.ForceDataBaseGroup(saveToGroup);
                            c.RowState = esDataRowState.Added;
                        }

                        c.lookForOtherTablesToSave = false;
						// Overwrites the loaded or newly built copy with this entity's current
						// non-id column values, so the target row ends up matching this one.
						this.Clone(c);
						cloned.Add(c);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// For a new row the key does not exist yet; the copy gets IdWarehouse only
						// after base.Save below has produced it.
						Warehouse c = this.Clone<Warehouse>();
						c.ForceDataBaseGroup(saveToGroup);
						c.lookForOtherTablesToSave = false;
						cloned.Add(c);
					}
				}
			}
			else
			{
				base.Save();
				return;
			}

			// The timing starts before change logging, so the logged duration covers LogChanges,
			// SetSearchText, base.Save and DataLog.ProcessLog, not only the database call.
			DateTime dtBasseSaveStart = DateTime.UtcNow;

			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			// Runs before base.Save, while GetOriginalColumnValue can still return the pre-edit
			// values to compare against.
			LogChanges(changeLogsList);
			SetSearchText();
			base.Save();

			// Nothing is sent to DataLog when no tracked column changed or the row was not in the
			// Modified state.
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}
			DateTime dtBaseSaveEnd = DateTime.UtcNow;
			LogDatabasePerformance(dtBasseSaveStart, dtBaseSaveEnd, QueryTypes.Save, 1, this.Query.es.LastQuery);

			foreach (Warehouse c in cloned)
			{
				// Example: this insert gets IdWarehouse 42 from the database. Each copy is then
				// given 42 with auto-increment off, so every group stores the warehouse under the
				// same key.
				if (isAdded)
				{
					c.IdWarehouse = this.IdWarehouse;
                    c.Meta.Columns.FindByColumnName("IdWarehouse").IsAutoIncrement = false;
				}
				c.Save();
			}
		}
		
		/// <summary>
		/// Place for saving extra fields to the search text
		/// </summary>
		internal void SetSearchText()
		{
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
				return;
		}
		

		#region GetColumnType
		/// <summary>
		/// Returns data type or colulmn if found, otherwise an empty string
		/// </summary>
		/// <param name="columnName"></param>
		/// <returns></returns>
		public string GetColumnType(string columnName)
		{
			// The match is exact and case-sensitive; "idwarehouse" or an unknown column falls
			// through to the empty string.
			switch (columnName)
			{
 				case "IdWarehouse":
					return "System.Int64";
 				case "IdClient":
					return "System.Int64";
 				case "WarehouseStatus":
					return "System.Int32";
 				case "WarehouseCreatedDate":
					return "System.DateTime";
 				case "WarehouseCreatedBy":
					return "System.Int64";
 				case "WarehouseTitle":
					return "System.String";
 				case "WarehouseAka":
					return "System.String";
 				case "IdVehicle":
					return "System.Int64";
 				case "IdZone":
					return "System.Int64";
 				case "WarehouseAisleList":
					return "System.String";
 				case "WarehouseMaxHeight":
					return "System.Int32";
 				case "WarehouseMaxPosition":
					return "System.Int32";
 				case "WarehouseIsDefault":
					return "System.Boolean";
 				case "WarehouseDefaultIdWarehouseBinType":
					return "System.Int64";
 			}
			return string.Empty;
		}
		#endregion
	
		#region LogChanges
		/// <summary>
		/// Crappy way to do this, but looks like I am going to have to go through each fields and replicate it here
		/// </summary>
		/// <param name="changeLogsList"></param>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{

			// Only Modified rows are compared; added and deleted rows produce no change entries.
			// Each block repeats one pattern: read the original value, read the current value as a
			// string, and add an entry when their string forms differ.
			if (this.RowState == esDataRowState.Modified)
			{
				object oriFieldValue = null;
				string curFieldValue = null;
				string fieldType = string.Empty;
				string extraInfo = string.Empty;

				oriFieldValue = GetOriginalColumnValue(WarehouseMetadata.ColumnNames.IdClient);
				curFieldValue = this.str.IdClient;
				fieldType = "System.Int64";
				extraInfo = string.Empty;

				// A change is logged only when both sides are non-null. Setting a column from null
				// to a value, or clearing it to null, produces no entry. Example: IdClient going
				// from 5 to 7 compares "5" with "7" and logs old "5", new "7".
				if (oriFieldValue != null && curFieldValue != null && Convert.ToString(oriFieldValue) != curFieldValue)
				{
					string oldValue = Convert.ToString(oriFieldValue);
					bool dataSetSetting = false;
					string enumListName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string displayColumnName = "";
				
					string changedColumnNameStr = "IdClient";
					string overrideColumnName = "";

					this.AddChangeLog(oldValue, curFieldValue, changedColumnNameStr, overrideColumnName, fieldType, 
						extraInfo, enumListName, lookupRefFormula, lookupForeignKeyFormula, 
						displayColumnName, changeLogsList, dataSetSetting);
				}
				oriFieldValue = GetOriginalColumnValue(WarehouseMetadata.ColumnNames.WarehouseStatus);
				curFieldValue = this.str.WarehouseStatus;
				fieldType = "System.Int32";
				extraInfo = string.Empty;

				if (oriFieldValue != null && curFieldValue != null && Convert.ToString(oriFieldValue) != curFieldValue)
				{
					string oldValue = Convert.ToString(oriFieldValue);
					bool dataSetSetting = false;
					string enumListName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string displayColumnName = "";
				
					string changedColumnNameStr = "WarehouseStatus";
					string overrideColumnName = "";

					this.AddChangeLog(oldValue, curFieldValue, changedColumnNameStr, overrideColumnName, fieldType, 
						extraInfo, enumListName, lookupRefFormula, lookupForeignKeyFormula, 
						displayColumnName, changeLogsList, dataSetSetting);
				}
				oriFieldValue = GetOriginalColumnValue(WarehouseMetadata.ColumnNames.WarehouseCreatedDate);
				curFieldValue = this.str.WarehouseCreatedDate;
				fieldType = "System.DateTime";
				extraInfo = string.Empty;

				if (oriFieldValue != null && curFieldValue != null && Convert.ToString(oriFieldValue) != curFieldValue)
				{
					string oldValue = Convert.ToString(oriFieldValue);
					// For dates, the entry stores tick counts instead of formatted text, so the
					// logged values do not depend on culture formatting. The comparison that
					// triggered the entry above still uses the formatted strings.
					if (oriFieldValue is DateTime)
					{
						DateTime dateTimeValue = (DateTime) oriFieldValue;
						oldValue = dateTimeValue.Ticks.ToString();
						// This reassignment affects only this entry; the next block overwrites
						// curFieldValue before any further use.
						curFieldValue = this.WarehouseCreatedDate.Ticks.ToString();
					}
					
					bool dataSetSetting = false;
					string enumListName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string displayColumnName = "";
				
					string changedColumnNameStr = "WarehouseCreatedDate";
					string overrideColumnName = "";

					this.AddChangeLog(oldValue, curFieldValue, changedColumnNameStr, overrideColumnName, fieldType, 
						extraInfo, enumListName, lookupRefFormula, lookupForeignKeyFormula, 
						displayColumnName, changeLogsList, dataSetSetting);
				}
				oriFieldValue = GetOriginalColumnValue(WarehouseMetadata.ColumnNames.WarehouseCreatedBy);
				curFieldValue = this.str.WarehouseCreatedBy;
				fieldType = "System.Int64";
				extraInfo = string.Empty;

				if (oriFieldValue != null && curFieldValue != null && Convert.ToString(oriFieldValue) != curFieldValue)
				{
					string oldValue = Convert.ToString(oriFieldValue);
					bool dataSetSetting = false;
					string enumListName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string displayColumnName = "";
				
					string changedColumnNameStr = "WarehouseCreatedBy";
					string overrideColumnName = "";

					this.AddChangeLog(oldValue, curFieldValue, changedColumnNameStr, overrideColumnName, fieldType, 
						extraInfo, enumListName, lookupRefFormula, lookupForeignKeyFormula, 
						displayColumnName, changeLogsList, dataSetSetting);
				}
				oriFieldValue = GetOriginalColumnValue(WarehouseMetadata.ColumnNames.WarehouseTitle);
				curFieldValue = this.str.WarehouseTitle;
				fieldType = "System.String";
				extraInfo = string.Empty;

				if (oriFieldValue != null && curFieldValue != null && Convert.ToString(oriFieldValue) != curFieldValue)
				{
					string oldValue = Convert.ToString(oriFieldValue);
					bool dataSetSetting = false;
					string enumListName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string displayColumnName = "";
				
					string changedColumnNameStr = "WarehouseTitle";
					string overrideColumnName = "";

					this.AddChangeLog(oldValue, curFieldValue, changedColumnNameStr, overrideColumnName, fieldType, 
						extraInfo, enumListName, lookupRefFormula, lookupForeignKeyFormula, 
						displayColumnName, changeLogsList, dataSetSetting);
				}
				oriFieldValue = GetOriginalColumnValue(WarehouseMetadata.ColumnNames.WarehouseAka);
				curFieldValue = this.str.WarehouseAka;
				fieldType = "System.String";
				extraInfo = string.Empty;

				if (oriFieldValue != null && curFieldValue != null && Convert.ToString(oriFieldValue) != curFieldValue)
				{
					string oldValue = Convert.ToString(oriFieldValue);
					bool dataSetSetting = false;
					string enumListName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string displayColumnName = "";
				
					string changedColumnNameStr = "WarehouseAka";
					string overrideColumnName = "";

					this.AddChangeLog(oldValue, curFieldValue, changedColumnNameStr, overrideColumnName, fieldType, 
						extraInfo, enumListName, lookupRefFormula, lookupForeignKeyFormula, 
						displayColumnName, changeLogsList, dataSetSetting);
				}
				oriFieldValue = GetOriginalColumnValue(WarehouseMetadata.ColumnNames.IdVehicle);
				curFieldValue = this.str.IdVehicle;
				fieldType = "System.Int64";
				extraInfo = string.Empty;

				if (oriFieldValue != null && curFieldValue != null && Convert.ToString(oriFieldValue) != curFieldValue)
				{
					string oldValue = Convert.ToString(oriFieldValue);
					bool dataSetSetting = false;
					string enumListName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string displayColumnName = "";
				
					string changedColumnNameStr = "IdVehicle";
					string overrideColumnName = "";

					this.AddChangeLog(oldValue, curFieldValue, changedColumnNameStr, overrideColumnName, fieldType, 
						extraInfo, enumListName, lookupRefFormula, lookupForeignKeyFormula, 
						displayColumnName, changeLogsList, dataSetSetting);
				}
				oriFieldValue = GetOriginalColumnValue(WarehouseMetadata.ColumnNames.IdZone);
				curFieldValue = this.str.IdZone;
				fieldType = "System.Int64";
				extraInfo = string.Empty;

				if (oriFieldValue != null && curFieldValue != null && Convert.ToString(oriFieldValue) != curFieldValue)
				{
					string oldValue = Convert.ToString(oriFieldValue);
					bool dataSetSetting = false;
					string enumListName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string displayColumnName = "";
				
					string changedColumnNameStr = "IdZone";
					string overrideColumnName = "";

					this.AddChangeLog(oldValue, curFieldValue, changedColumnNameStr, overrideColumnName, fieldType, 
						extraInfo, enumListName, lookupRefFormula, lookupForeignKeyFormula, 
						displayColumnName, changeLogsList, dataSetSetting);
				}
				oriFieldValue = GetOriginalColumnValue(WarehouseMetadata.ColumnNames.WarehouseAisleList);
				curFieldValue = this.str.WarehouseAisleList;
				fieldType = "System.String";
				extraInfo = string.Empty;

				if (oriFieldValue != null && curFieldValue != null && Convert.ToString(oriFieldValue) != curFieldValue)
				{
					string oldValue = Convert.ToString(oriFieldValue);
					bool dataSetSetting = false;
					string enumListName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string displayColumnName = "";
				
					string changedColumnNameStr = "WarehouseAisleList";
					string overrideColumnName = "";

					this.AddChangeLog(oldValue, curFieldValue, changedColumnNameStr, overrideColumnName, fieldType, 
						extraInfo, enumListName, lookupRefFormula, lookupForeignKeyFormula, 
						displayColumnName, changeLogsList, dataSetSetting);
				}
				oriFieldValue = GetOriginalColumnValue(WarehouseMetadata.ColumnNames.WarehouseMaxHeight);
				curFieldValue = this.str.WarehouseMaxHeight;
				fieldType = "System.Int32";
				extraInfo = string.Empty;

				if (oriFieldValue != null && curFieldValue != null && Convert.ToString(oriFieldValue) != curFieldValue)
				{
					string oldValue = Convert.ToString(oriFieldValue);
					bool dataSetSetting = false;
					string enumListName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string displayColumnName = "";
				
					string changedColumnNameStr = "WarehouseMaxHeight";
					string overrideColumnName = "";

					this.AddChangeLog(oldValue, curFieldValue, changedColumnNameStr, overrideColumnName, fieldType, 
						extraInfo, enumListName, lookupRefFormula, lookupForeignKeyFormula, 
						displayColumnName, changeLogsList, dataSetSetting);
				}
				oriFieldValue = GetOriginalColumnValue(WarehouseMetadata.ColumnNames.WarehouseMaxPosition);
				curFieldValue = this.str.WarehouseMaxPosition;
				fieldType = "System.Int32";
				extraInfo = string.Empty;

				if (oriFieldValue != null && curFieldValue != null && Convert.ToString(oriFieldValue) != curFieldValue)
				{
					string oldValue = Convert.ToString(oriFieldValue);
					bool dataSetSetting = false;
					string enumListName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string displayColumnName = "";
				
					string changedColumnNameStr = "WarehouseMaxPosition";
					string overrideColumnName = "";

					this.AddChangeLog(oldValue, curFieldValue, changedColumnNameStr, overrideColumnName, fieldType, 
						extraInfo, enumListName, lookupRefFormula, lookupForeignKeyFormula, 
						displayColumnName, changeLogsList, dataSetSetting);
				}
				oriFieldValue = GetOriginalColumnValue(WarehouseMetadata.ColumnNames.WarehouseIsDefault);
				curFieldValue = this.str.WarehouseIsDefault;
				fieldType = "System.Boolean";
				extraInfo = string.Empty;

				if (oriFieldValue != null && curFieldValue != null && Convert.ToString(oriFieldValue) != curFieldValue)
				{
					string oldValue = Convert.ToString(oriFieldValue);
					bool dataSetSetting = false;
					string enumListName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string displayColumnName = "";
				
					string changedColumnNameStr = "WarehouseIsDefault";
					string overrideColumnName = "";

					this.AddChangeLog(oldValue, curFieldValue, changedColumnNameStr, overrideColumnName, fieldType, 
						extraInfo, enumListName, lookupRefFormula, lookupForeignKeyFormula, 
						displayColumnName, changeLogsList, dataSetSetting);
				}
				oriFieldValue = GetOriginalColumnValue(WarehouseMetadata.ColumnNames.WarehouseDefaultIdWarehouseBinType);
				curFieldValue = this.str.WarehouseDefaultIdWarehouseBinType;
				fieldType = "System.Int64";
				extraInfo = string.Empty;

				if (oriFieldValue != null && curFieldValue != null && Convert.ToString(oriFieldValue) != curFieldValue)
				{
					string oldValue = Convert.ToString(oriFieldValue);
					bool dataSetSetting = false;
					string enumListName = "";
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string displayColumnName = "";
				
					string changedColumnNameStr = "WarehouseDefaultIdWarehouseBinType";
					string overrideColumnName = "";

					this.AddChangeLog(oldValue, curFieldValue, changedColumnNameStr, overrideColumnName, fieldType, 
						extraInfo, enumListName, lookupRefFormula, lookupForeignKeyFormula, 
						displayColumnName, changeLogsList, dataSetSetting);
				}
			}
		}
		
		/// <summary>
		/// Appends one DataChangeLogger entry keyed by this row's IdWarehouse under the "Warehouse"
		/// dataset. Every caller in LogChanges passes false for hiddenDataChange and empty strings
		/// for the enum, lookup and display-name arguments.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, 
			string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, 
			string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, 
			List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(new DataChangeLogger() { Id = this.IdWarehouse,
				DataSetname = "Warehouse",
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
		
		#region LogDatabasePerformance
		/// <summary>
		/// Logs database performance for the Business Objects used in
		/// each method if the DataLog.LogDatabasePerformance = true.
		/// </summary>
		/// <param name="startQuery">Start of query execution</param>
		/// <param name="endQuery">End of query execution</param>
		/// <param name="queryType">Type of query</param>
		/// <param name="rowCount">Number of rows effected by the query</param>
		/// <param name="queryStr">The query that was executed</param>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, 
			int rowCount, string queryStr)
		{
			// Any exception from the enabled check or from DataLog is swallowed, so performance
			// logging never makes a save fail.
			try
			{
				// When DataLog's performance logger is disabled, no logger object is built at all.
				if (!DataLog.LogDatabasePerformanceLoggerEnabled)
					return;
					
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("Warehouse", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch { } // do nothing
		}
		#endregion

		#region Delete Methods
		/// <summary>
		/// Builds a stub holding only the key. AcceptChanges turns the newly set key into an
		/// unchanged row, so MarkAsDeleted can flag it Deleted and Save can issue the delete
		/// without loading the row first. Save goes through the override above, but a Deleted row
		/// creates no copies, so only this entity's own group is targeted.
		/// </summary>
		public static void Delete(long idWarehouse)
		{
			Warehouse obj = new Warehouse();
			obj.IdWarehouse = idWarehouse;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}
		
		/// <summary>
		/// Same stub-and-delete sequence, but it hands the access type to the base
		/// Save(esSqlAccessType) overload instead of calling the parameterless override.
		/// </summary>
		public static void Delete(long idWarehouse, esSqlAccessType sqlAccessType)
		{
			Warehouse obj = new Warehouse();
			obj.IdWarehouse = idWarehouse;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}
		#endregion
		#endregion

		#region WarehouseStockCollectionByIdWarehouse - esPrefetchMap
		
		/// <summary>
		/// Describes how to prefetch the stock collection: child rows whose IdWarehouse equals the
		/// parent's IdWarehouse, matched on a single-column key.
		/// </summary>
		static public esPrefetchMap Prefetch_WarehouseStockCollectionByIdWarehouse
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = new esPrefetchDelegate(WarehouseStockCollectionByIdWarehouse_Delegate);
				map.PropertyName = "WarehouseStockCollectionByIdWarehouse";
				map.MyColumnName = "IdWarehouse";
				map.ParentColumnName = "IdWarehouse";
				map.IsMultiPartKey = false;
				return map;
			}
		}

		/// <summary>
		/// Builds one step of a prefetch join chain. The first call makes the stock query the root.
		/// Each call inner-joins a new Warehouse query on IdWarehouse and then hands that Warehouse
		/// query on as data.You, so a deeper prefetch level joins from it.
		/// </summary>
		static private void WarehouseStockCollectionByIdWarehouse_Delegate(esPrefetchParameters data)
		{
			WarehouseQuery parent = new WarehouseQuery(data.NextAlias());
			WarehouseStockQuery me = data.You != null ? data.You as WarehouseStockQuery : new WarehouseStockQuery(data.NextAlias());
			
			if (data.Root == null)
			{
				data.Root = me;
			}
		
			data.Root.InnerJoin(parent).On(parent.IdWarehouse == me.IdWarehouse);
			data.You = parent;
		}
		
		[XmlIgnore]
		public WarehouseStockCollection WarehouseStockCollectionByIdWarehouse
		{
			get
			{
				// The collection is created, registered for post-save and loaded only once; later
				// reads return the cached instance even if IdWarehouse has changed since.
				if(_WarehouseStockCollectionByIdWarehouse == null)
				{
					_WarehouseStockCollectionByIdWarehouse = new WarehouseStockCollection();
					_WarehouseStockCollectionByIdWarehouse.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Warehouse", "CollLoad");
					// Registering with SetPostSave ties the collection to this entity's save so
					// its rows are saved after the warehouse itself.
					this.SetPostSave("WarehouseStockCollectionByIdWarehouse", _WarehouseStockCollectionByIdWarehouse);
					
					// With no key yet, for example on a new unsaved warehouse, an empty unfiltered
					// collection is returned and the foreign key is not registered.
					// ApplyPostSaveKeys fills the key in on added rows after the save.
					if(this.IdWarehouse != null)
					{
						_WarehouseStockCollectionByIdWarehouse.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "Warehouse", "CollLoad");
 						// When lazy loading is disabled, no query runs, but the foreign key below
 						// is still registered so rows added later get this IdWarehouse.
 						if (!this.es.IsLazyLoadDisabled)
 						{
 							_WarehouseStockCollectionByIdWarehouse.Query.Where(_WarehouseStockCollectionByIdWarehouse.Query.IdWarehouse == this.IdWarehouse);
 							_WarehouseStockCollectionByIdWarehouse.Query.Load();
 						}
 
						// Auto-hook up Foreign Key
						_WarehouseStockCollectionByIdWarehouse.fks.Add(WarehouseStockMetadata.ColumnNames.IdWarehouse, this.IdWarehouse);
					}
				}

				return _WarehouseStockCollectionByIdWarehouse;
			}
			
			// Only null is accepted, as a way to drop the cache. It unregisters the post-save
			// hook, so the next get creates and reloads a fresh collection.
			set
			{
				if(value != null)
				{
					throw new Exception("'value' Must be null");
				}

				if (_WarehouseStockCollectionByIdWarehouse != null) 
				{ 
					this.RemovePostSave("WarehouseStockCollectionByIdWarehouse"); 
					_WarehouseStockCollectionByIdWarehouse = null;
					
				} 
			} 			
		}

		/// <summary>
		/// Maps a prefetch property name to its collection. Any name other than
		/// "WarehouseStockCollectionByIdWarehouse" returns null.
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;

			switch (name)
			{
				case "WarehouseStockCollectionByIdWarehouse":
					coll = this.WarehouseStockCollectionByIdWarehouse;
					break;
				default: 
					break;
			}

			return coll;
		}

		/// <summary>
		/// Exposes the stock collection as the single hierarchical child, with a blank
		/// WarehouseStock as its item template.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "WarehouseStockCollectionByIdWarehouse", typeof(WarehouseStockCollection), new WarehouseStock()));
			return props;
		}

		/// <summary>
		/// Runs after the warehouse is saved so a key generated on insert reaches the children.
		/// Only stock rows still in the Added state receive IdWarehouse, and nothing happens if the
		/// collection was never read.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			if(_WarehouseStockCollectionByIdWarehouse != null)
			{
				foreach(WarehouseStock obj in _WarehouseStockCollectionByIdWarehouse)
				{
					if(obj.es.IsAdded)
					{
						obj.IdWarehouse = this.IdWarehouse;
					}
				}
			}
			
		}
		


		#endregion	


	}
}
