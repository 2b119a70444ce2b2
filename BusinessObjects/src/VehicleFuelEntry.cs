/*
 * Wraps one VehicleFuelEntry row as an EntitySpaces entity whose Save writes the row to its own
 * database group and mirrors it into the further groups that
 * SessionData.IfCommonSavetoOtherGroupNumbers lists for this table. Save prepares the mirror
 * entities, logs changed columns, runs and times the primary base save, and then saves each mirror
 * with lookForOtherTablesToSave cleared, so the mirrors skip all of this and do a plain base save.
 * Clone copies every column except those starting with "id", so Save assigns the key, IdClient and
 * IdVehicle itself where needed. All logged columns are compared as strings, and none of them is a
 * DateTime.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq.Expressions;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using System.Dynamic;

using DataAccess;

namespace BusinessObjects
{
	[Serializable, DebuggerDisplay("Data = {Debug}"), System.Xml.Serialization.XmlType("VehicleFuelEntry")]
	public class VehicleFuelEntry : esVehicleFuelEntry
	{
		/// <summary>
		/// True by default. Mirror entities built in Save set it to false so their Save performs
		/// only the base save, without recursion, change logs or timing.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		
		public VehicleFuelEntry()
		{
		}

		/// <summary>
		/// RootHidden shows the base debugger view's entries directly, and the class's
		/// DebuggerDisplay reads this same property.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}
		
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PreSave.	
		public override esEntity CreateInstance()
		{
			return new VehicleFuelEntry();
		}

		/// <summary>	
		/// Copies the column values of this instance into a new instance.
		/// Columns whose names start with "id" are not copied.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <returns></returns>
		public override T Clone<T>()
		{
			// Columns are matched case-insensitively on an "id" prefix and skipped.
			// IdVehicleFuelEntry, IdClient and IdVehicle are therefore left unset, while FuelRate,
			// VehicleTitle and the other data columns are copied.
			T cloned = new T();
		
			foreach (string columnName in base.GetCurrentListOfColumns())
			{
				if (columnName.ToLower().StartsWith("id"))
				{
					continue;
				}
				var curValue = this.GetColumn(columnName);
				cloned.SetColumn(columnName, curValue);
		
			}
			return cloned;
		}

		/// <summary>	
		/// Copies the column values of this instance into the given entity.
		/// Columns whose names start with "id" are not copied.
		/// </summary>
		/// <param name="entity" type="EntitySpaces.Core.esEntity">Entity object that will receive all the properties required</param>
		public void Clone(EntitySpaces.Core.esEntity entity)
		{
			// Writes only the non-id columns into the given entity, so an entity loaded from
			// another group keeps its own key, IdClient and IdVehicle while its data is refreshed.
			foreach (string columnName in base.GetCurrentListOfColumns())
			{
				if (columnName.ToLower().StartsWith("id"))
				{
					continue;
				}
				var curVal = this.GetColumn(columnName);
				entity.SetColumn(columnName, curVal);
			}
		}

		public override void Save()
		{
			// Connection names depend on the table and on the forced database group. Because this
			// runs before the flag check, mirrors connect to their own group.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,this.forceDatabaseGroup, "VehicleFuelEntry", "Save");
			
			// Recorded before the primary save, because the mirror loop runs afterwards and needs
			// to know that the key was generated by this insert.
			bool saveAsNew = this.RowState == esDataRowState.Added;
			var generatedInstances = new List<VehicleFuelEntry>();
			
			if (lookForOtherTablesToSave)
			{
				var groupsForSaveTo = SessionData.IfCommonSavetoOtherGroupNumbers("VehicleFuelEntry", forceDatabaseGroup);
				// Only Modified and Added rows build mirror entities. Deleted or Unchanged rows
				// still go through the primary save below but are not written to any other group.
				foreach (int num in groupsForSaveTo)
				{
					// if the data already exists for this id then, just update if modified
                    if (this.RowState == esDataRowState.Modified)
                    {
                        // need to initialize the object to the correct datagroup first
                        VehicleFuelEntry numEntity = new VehicleFuelEntry();
                        // Forcing the group first makes LoadByPrimaryKey read from that group's
                        // database.
                        numEntity.ForceDataBaseGroup(num);
                        
                        // A successful load means the row exists in that group and is updated in
                        // place. For group 0 the new, unloaded entity is kept even when nothing is
                        // found, so only other groups get a missing row inserted under the same
                        // key.
                        if (numEntity.LoadByPrimaryKey(this.IdVehicleFuelEntry) || num == 0)
                        {
                            // proceed to save
                        }
                        else
                        { 
                            // else Save as a new entry to this alternate datagroup
                            numEntity = this.Clone<VehicleFuelEntry>();
                            // Clone skipped the key, so it is copied here. The auto-increment flag
                            // is then cleared on the copy's metadata so the insert keeps this
                            // value rather than generating a new one.
                            numEntity.IdVehicleFuelEntry = this.IdVehicleFuelEntry;

                            //need to override of numEntity above wiped out the autonumber colum information
                            numEntity.Meta.Columns.FindByColumnName("IdVehicleFuelEntry").IsAutoIncrement = false;
                            // Needed again because numEntity now refers to the clone, not to the
                            // entity forced above.
                            numEntity.ForceDataBaseGroup(num);
                            
                            // With the Added state, the mirror's Save issues an insert.
                            numEntity.RowState = esDataRowState.Added;
                        }

                        // Clears the flag on whichever entity was chosen, then refreshes its
                        // non-id columns from this instance. IdClient and IdVehicle are not
                        // assigned on this path, so a loaded row keeps the values it already
                        // stored.
                        numEntity.lookForOtherTablesToSave = false;
                        this.Clone(numEntity);
                        generatedInstances.Add(numEntity);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // The new row's key does not exist yet. The clone receives it in the final
                        // loop, after the primary insert generates it.
                        VehicleFuelEntry cloned = this.Clone<VehicleFuelEntry>();
                        // IdClient and IdVehicle both start with "Id", so Clone skipped them and
                        // they are copied by hand.
                        cloned.IdClient = this.IdClient;
                        cloned.IdVehicle = this.IdVehicle;
                        cloned.ForceDataBaseGroup(num);

						cloned.lookForOtherTablesToSave = false;
						generatedInstances.Add(cloned);
                    }
				}
			}
			else
			{
				// Path for mirrors and any instance with the flag cleared: only the base save
				// runs, on the connection chosen above.
				base.Save();
				return;
			}
			
			DateTime startTime = DateTime.UtcNow;
			// SET UP FUNCTIONALITY TO SAVE CHANGELOGS ETC FOR THIS INSTANCE HERE			
			var changeLogs = new List<LoggingBase>();
			// Must precede base.Save, because it only acts while the row is still Modified and
			// compares against the original column values.
			this.LogChanges(changeLogs);
			this.SetSearchText();


			base.Save();


			// No ProcessLog call is made when no compared column changed, or when the row was not
			// Modified.
			if(changeLogs.Count > 0)
				DataLog.ProcessLog(changeLogs);



			// Measures change-log building plus the primary save only. The row count is always 1,
			// and the text comes from the Query's last executed statement.
			DateTime endTime = DateTime.UtcNow;
			LogDatabasePerformance(startTime, endTime, QueryTypes.Save, 1,
				this.Query.es.LastQuery);

            
			// all other database instances that we've decided to save this to
			foreach (VehicleFuelEntry num in generatedInstances)
			{
				// a new instance must carry the key generated by the first save
				if(saveAsNew)
				{
                    // When the row was new, the key generated by the primary insert, for example
                    // 7, is copied to every mirror, and auto-increment is cleared so 7 is written
                    // there as well.
                    num.IdVehicleFuelEntry = this.IdVehicleFuelEntry;
                    num.Meta.Columns.FindByColumnName("IdVehicleFuelEntry").IsAutoIncrement = false;
				}			
                
				// Each mirror's flag is false, so its Save only sets its group connection and
				// calls base.Save.
				num.Save();
			}
		}

		internal void SetSearchText()
		{
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
			return;

			string searchText = string.Empty;
			
		}

		/// <summary>
		/// Exact, case-sensitive lookup of a column's CLR type name, returning an empty string for
		/// unknown names. FuelRate, FuelVolume, FuelCost and VehicleOdometer are listed as
		/// System.String, while the two check columns are System.Int32.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdVehicleFuelEntry": return "System.Int64";
				case "IdClient": return "System.Int64";
				case "FuelDayOfMonth": return "System.String";
				case "VehicleTitle": return "System.String";
				case "VehicleOdometer": return "System.String";
				case "FuelRate": return "System.String";
				case "FuelVolume": return "System.String";
				case "FuelCost": return "System.String";
				case "ValidationResult": return "System.String";
				case "ValidationWarningOnly": return "System.String";
				case "IdVehicle": return "System.Int64";
				case "VehOdometerChecksOnly": return "System.Int32";
				case "VehDayOfMonthChecksOnly": return "System.Int32";
			}
			
			return "";
		}

		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			// Added, Deleted and Unchanged rows leave the list untouched; only Modified rows are
			// compared column by column.
			if (RowState != esDataRowState.Modified)
				return;

			object originalValue = null;
			string value = null;
			string dataTypeName = string.Empty;
			string extraInfo = string.Empty;
		
			originalValue = GetOriginalColumnValue("IdClient");
			// Every block follows the same rule: the original value's string form is compared with
			// the current string from str, and nothing is logged when either side is null or both
			// strings match. For example, FuelRate "1.25" changed to "1.30" yields one entry with
			// old "1.25" and new "1.30".
			value = str.IdClient;
			dataTypeName = "System.Int64";
			extraInfo = string.Empty;

			if (originalValue != null && value != null && Convert.ToString(originalValue) != value)
			{
				string orginalValueStr = Convert.ToString(originalValue);
				bool hiddenDataChange = false;
				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string columnName = "IdClient";
				string overrideColumnName = String.Empty;
				AddChangeLog(orginalValueStr, value, columnName, overrideColumnName, dataTypeName, extraInfo, enumName,  lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}

			originalValue = GetOriginalColumnValue("FuelDayOfMonth");
			value = str.FuelDayOfMonth;
			dataTypeName = "System.String";
			extraInfo = string.Empty;

			if (originalValue != null && value != null && Convert.ToString(originalValue) != value)
			{
				string orginalValueStr = Convert.ToString(originalValue);
				bool hiddenDataChange = false;
				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string columnName = "FuelDayOfMonth";
				string overrideColumnName = String.Empty;
				AddChangeLog(orginalValueStr, value, columnName, overrideColumnName, dataTypeName, extraInfo, enumName,  lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}

			originalValue = GetOriginalColumnValue("VehicleTitle");
			value = str.VehicleTitle;
			dataTypeName = "System.String";
			extraInfo = string.Empty;

			if (originalValue != null && value != null && Convert.ToString(originalValue) != value)
			{
				string orginalValueStr = Convert.ToString(originalValue);
				bool hiddenDataChange = false;
				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string columnName = "VehicleTitle";
				string overrideColumnName = String.Empty;
				AddChangeLog(orginalValueStr, value, columnName, overrideColumnName, dataTypeName, extraInfo, enumName,  lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}

			originalValue = GetOriginalColumnValue("VehicleOdometer");
			value = str.VehicleOdometer;
			dataTypeName = "System.String";
			extraInfo = string.Empty;

			if (originalValue != null && value != null && Convert.ToString(originalValue) != value)
			{
				string orginalValueStr = Convert.ToString(originalValue);
				bool hiddenDataChange = false;
				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string columnName = "VehicleOdometer";
				string overrideColumnName = String.Empty;
				AddChangeLog(orginalValueStr, value, columnName, overrideColumnName, dataTypeName, extraInfo, enumName,  lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}

			originalValue = GetOriginalColumnValue("FuelRate");
			value = str.FuelRate;
			dataTypeName = "System.String";
			extraInfo = string.Empty;

			if (originalValue != null && value != null && Convert.ToString(originalValue) != value)
			{
				string orginalValueStr = Convert.ToString(originalValue);
				bool hiddenDataChange = false;
				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string columnName = "FuelRate";
				string overrideColumnName = String.Empty;
				AddChangeLog(orginalValueStr, value, columnName, overrideColumnName, dataTypeName, extraInfo, enumName,  lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}

			originalValue = GetOriginalColumnValue("FuelVolume");
			value = str.FuelVolume;
			dataTypeName = "System.String";
			extraInfo = string.Empty;

			if (originalValue != null && value != null && Convert.ToString(originalValue) != value)
			{
				string orginalValueStr = Convert.ToString(originalValue);
				bool hiddenDataChange = false;
				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string columnName = "FuelVolume";
				string overrideColumnName = String.Empty;
				AddChangeLog(orginalValueStr, value, columnName, overrideColumnName, dataTypeName, extraInfo, enumName,  lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}

			originalValue = GetOriginalColumnValue("FuelCost");
			value = str.FuelCost;
			dataTypeName = "System.String";
			extraInfo = string.Empty;

			if (originalValue != null && value != null && Convert.ToString(originalValue) != value)
			{
				string orginalValueStr = Convert.ToString(originalValue);
				bool hiddenDataChange = false;
				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string columnName = "FuelCost";
				string overrideColumnName = String.Empty;
				AddChangeLog(orginalValueStr, value, columnName, overrideColumnName, dataTypeName, extraInfo, enumName,  lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}

			originalValue = GetOriginalColumnValue("ValidationResult");
			value = str.ValidationResult;
			dataTypeName = "System.String";
			extraInfo = string.Empty;

			if (originalValue != null && value != null && Convert.ToString(originalValue) != value)
			{
				string orginalValueStr = Convert.ToString(originalValue);
				bool hiddenDataChange = false;
				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string columnName = "ValidationResult";
				string overrideColumnName = String.Empty;
				AddChangeLog(orginalValueStr, value, columnName, overrideColumnName, dataTypeName, extraInfo, enumName,  lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}

			originalValue = GetOriginalColumnValue("ValidationWarningOnly");
			value = str.ValidationWarningOnly;
			dataTypeName = "System.String";
			extraInfo = string.Empty;

			if (originalValue != null && value != null && Convert.ToString(originalValue) != value)
			{
				string orginalValueStr = Convert.ToString(originalValue);
				bool hiddenDataChange = false;
				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string columnName = "ValidationWarningOnly";
				string overrideColumnName = String.Empty;
				AddChangeLog(orginalValueStr, value, columnName, overrideColumnName, dataTypeName, extraInfo, enumName,  lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}

			originalValue = GetOriginalColumnValue("IdVehicle");
			value = str.IdVehicle;
			dataTypeName = "System.Int64";
			extraInfo = string.Empty;

			if (originalValue != null && value != null && Convert.ToString(originalValue) != value)
			{
				string orginalValueStr = Convert.ToString(originalValue);
				bool hiddenDataChange = false;
				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string columnName = "IdVehicle";
				string overrideColumnName = String.Empty;
				AddChangeLog(orginalValueStr, value, columnName, overrideColumnName, dataTypeName, extraInfo, enumName,  lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}

			// The check columns are Int32 but are still compared and logged as strings, like every
			// other column here.
			originalValue = GetOriginalColumnValue("VehOdometerChecksOnly");
			value = str.VehOdometerChecksOnly;
			dataTypeName = "System.Int32";
			extraInfo = string.Empty;

			if (originalValue != null && value != null && Convert.ToString(originalValue) != value)
			{
				string orginalValueStr = Convert.ToString(originalValue);
				bool hiddenDataChange = false;
				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string columnName = "VehOdometerChecksOnly";
				string overrideColumnName = String.Empty;
				AddChangeLog(orginalValueStr, value, columnName, overrideColumnName, dataTypeName, extraInfo, enumName,  lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}

			originalValue = GetOriginalColumnValue("VehDayOfMonthChecksOnly");
			value = str.VehDayOfMonthChecksOnly;
			dataTypeName = "System.Int32";
			extraInfo = string.Empty;

			if (originalValue != null && value != null && Convert.ToString(originalValue) != value)
			{
				string orginalValueStr = Convert.ToString(originalValue);
				bool hiddenDataChange = false;
				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string columnName = "VehDayOfMonthChecksOnly";
				string overrideColumnName = String.Empty;
				AddChangeLog(orginalValueStr, value, columnName, overrideColumnName, dataTypeName, extraInfo, enumName,  lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}
	
		}

		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo , List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			// Adds one DataChangeLogger tied to this row's IdVehicleFuelEntry under the
			// "VehicleFuelEntry" data set name. The extraInfo argument becomes DataTypeExtraInfo.
			changeLogsList.Add(new DataChangeLogger {
			Id = this.IdVehicleFuelEntry,
			DataSetname = "VehicleFuelEntry",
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
		/// Does nothing when performance logging is switched off. Exceptions thrown while building
		/// or processing the entry are caught and discarded, so they do not propagate into Save.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
			if (DataLog.LogDatabasePerformanceLoggerEnabled == false)
				return;

			queryStr = queryStr.IfNullOrEmpty(string.Empty);
			DataLog.ProcessLog(new DatabasePerformanceLogger("VehicleFuelEntry", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
			}
			
		}

		#region Static Quick access Methods
		
		/// <summary>
		/// Builds a key-only entity, accepts it as an unchanged row and marks it deleted, so Save
		/// issues a delete without first loading the row. In the Save override a deleted row
		/// creates no mirrors and no change logs, so only the primary group is affected.
		/// </summary>
		static public void Delete(System.Int64 idVehicleFuelEntry)
		{
			VehicleFuelEntry esDeleteObj = new VehicleFuelEntry();
			esDeleteObj.IdVehicleFuelEntry = idVehicleFuelEntry;

			esDeleteObj.AcceptChanges();
            esDeleteObj.MarkAsDeleted();
			esDeleteObj.Save();
		}

		/// <summary>
		/// Same sequence as the overload above, but it finishes with Save(sqlAccessType) instead of
		/// the parameterless Save override, so none of that override's connection or mirroring
		/// steps run as part of this call.
		/// </summary>
		static public void Delete(System.Int64 idVehicleFuelEntry, esSqlAccessType sqlAccessType)
		{
			VehicleFuelEntry esDeleteObj = new VehicleFuelEntry();
			esDeleteObj.IdVehicleFuelEntry = idVehicleFuelEntry;

            esDeleteObj.AcceptChanges();
            esDeleteObj.MarkAsDeleted();
			esDeleteObj.Save(sqlAccessType);
		}
		
		#endregion

	}
}
