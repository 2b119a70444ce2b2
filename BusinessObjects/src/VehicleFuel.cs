/*
 * Wraps one VehicleFuel row as an EntitySpaces entity whose Save writes the row to its own
 * database group and mirrors it into every further group that
 * SessionData.IfCommonSavetoOtherGroupNumbers returns for this table. Save first prepares the
 * mirror copies, then records field-level change logs, runs the primary base save and times it,
 * and finally saves each copy. The copies have lookForOtherTablesToSave cleared, so their own Save
 * goes straight to the base save without mirroring, logging or timing again. The Clone methods
 * carry non-key columns into those copies, and LogChanges with AddChangeLog turns modified columns
 * into DataChangeLogger entries.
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
	[Serializable, DebuggerDisplay("Data = {Debug}"), System.Xml.Serialization.XmlType("VehicleFuel")]
	public class VehicleFuel : esVehicleFuel
	{
		/// <summary>
		/// Decides whether Save looks for other database groups. It is true by default, and the
		/// copies made inside Save set it to false so that their own Save performs only the plain
		/// base save.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		
		public VehicleFuel()
		{
		}

		/// <summary>
		/// RootHidden makes the debugger list the base view's entries directly instead of under a
		/// Debug node. The DebuggerDisplay attribute on the class also reads this property.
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
			return new VehicleFuel();
		}

		/// <summary>	
		/// Copies the column values of this instance into a new instance.
		/// Columns whose names start with "id" are not copied.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <returns></returns>
		public override T Clone<T>()
		{
			// Any column whose lower-cased name starts with "id" is skipped, so the copy gets
			// neither its key nor its foreign key. For example, IdVehicleFuel and IdVehicle stay
			// unset while VehicleFuelDate and VehicleFuelCost are copied, which is why Save
			// assigns those ids by hand.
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
			// Overwrites only the target's non-id columns and leaves its key and foreign key as
			// they were. This lets Save reuse an entity loaded from another group and just refresh
			// its data.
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
			// The connection name is resolved per table and per forced database group. It is set
			// before the flag check, so mirror copies also connect to their own group.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,this.forceDatabaseGroup, "VehicleFuel", "Save");
			
			// Captured before anything is saved, because the mirror loop at the end runs after
			// base.Save. It tells that loop that the key came from the primary insert and must be
			// copied.
			bool saveAsNew = this.RowState == esDataRowState.Added;
			var generatedInstances = new List<VehicleFuel>();
			
			if (lookForOtherTablesToSave)
			{
				// For a Modified or Added row, each returned group gets a prepared entity that is
				// saved only after the primary row. Rows in any other state, such as Deleted,
				// produce no entities here and so reach only the primary group.
				var groupsForSaveTo = SessionData.IfCommonSavetoOtherGroupNumbers("VehicleFuel", forceDatabaseGroup);
				foreach (int num in groupsForSaveTo)
				{
					// if the data already exists for this id then, just update if modified
                    if (this.RowState == esDataRowState.Modified)
                    {
                        // need to initialize the object to the correct datagroup first
                        VehicleFuel numEntity = new VehicleFuel();
                        // The group is forced before LoadByPrimaryKey so that the lookup runs
                        // against that group's database.
                        numEntity.ForceDataBaseGroup(num);
                        
                        // If the row already exists in that group, the loaded entity is updated
                        // in place. Otherwise group 0 is skipped and any other group gets it
                        // inserted under the same key.
                        if (numEntity.LoadByPrimaryKey(this.IdVehicleFuel))
                        {
                            // proceed to save
                        }
                        else
                        { 
                            if (num == 0) continue;
                            // else Save as a new entry to this alternate datagroup
                            numEntity = this.Clone<VehicleFuel>();
                            // Clone skipped the key, so it is set explicitly. Auto-increment is
                            // then switched off in the copy's column metadata, so the insert
                            // writes this key instead of generating a new one in the other group.
                            numEntity.IdVehicleFuel = this.IdVehicleFuel;

                            //need to override of numEntity above wiped out the autonumber colum information
                            numEntity.Meta.Columns.FindByColumnName("IdVehicleFuel").IsAutoIncrement = false;
                            // Forced again because the clone replaced the entity that was forced
                            // earlier.
                            numEntity.ForceDataBaseGroup(num);
                            
                            // Marking the clone Added makes its later Save insert the row.
                            numEntity.RowState = esDataRowState.Added;
                        }

                        // This applies to both the loaded entity and the new clone. Afterwards the
                        // non-id columns are refreshed from this instance, and IdVehicle, which
                        // Clone skips, is copied by hand.
                        numEntity.lookForOtherTablesToSave = false;
                        this.Clone(numEntity);
                        numEntity.IdVehicle = this.IdVehicle;
                        generatedInstances.Add(numEntity);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // A new row has no key yet, so the clone gets IdVehicle now and gets
                        // IdVehicleFuel only after the primary save has generated it.
                        VehicleFuel cloned = this.Clone<VehicleFuel>();
                        cloned.IdVehicle = this.IdVehicle;
                        cloned.ForceDataBaseGroup(num);

						cloned.lookForOtherTablesToSave = false;
						generatedInstances.Add(cloned);
                    }
				}
			}
			else
			{
				// Reached by mirror copies and by any instance whose flag is cleared: a plain save
				// to the already chosen connection, with no change log and no timing.
				base.Save();
				return;
			}
			
			DateTime startTime = DateTime.UtcNow;
			// SET UP FUNCTIONALITY TO SAVE CHANGELOGS ETC FOR THIS INSTANCE HERE			
			var changeLogs = new List<LoggingBase>();
			// Runs before base.Save, while the row still reports Modified and its original values
			// can be read. It records nothing for Added rows.
			this.LogChanges(changeLogs);
			this.SetSearchText();


			base.Save();


			// ProcessLog is called only when at least one compared column changed.
			if(changeLogs.Count > 0)
				DataLog.ProcessLog(changeLogs);



			DateTime endTime = DateTime.UtcNow;
			// The timing covers change-log preparation and the primary save but not the mirror
			// saves. The row count is fixed at 1, and the query text is the last one run by this
			// entity's Query.
			LogDatabasePerformance(startTime, endTime, QueryTypes.Save, 1,
				this.Query.es.LastQuery);

            
			// all other database instances that we've decided to save this to
			foreach (VehicleFuel num in generatedInstances)
			{
				// a new instance must carry the key generated by the first save
				if(saveAsNew)
				{
                    // For an Added row, IdVehicleFuel now holds the generated key, for example 42,
                    // so each mirror is inserted as 42 too, with auto-increment off so that value
                    // is written. Mirrors of a Modified row already carry the key.
                    num.IdVehicleFuel = this.IdVehicleFuel;
                    num.Meta.Columns.FindByColumnName("IdVehicleFuel").IsAutoIncrement = false;
				}			
                
				// Each mirror has its flag cleared, so this call sets the connection for its
				// forced group and then goes straight to base.Save.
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
		/// Maps a column name to its CLR type name using an exact, case-sensitive match. Any other
		/// name, such as "idvehiclefuel", returns an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdVehicleFuel": return "System.Int64";
				case "IdVehicle": return "System.Int64";
				case "VehicleFuelCreatedDate": return "System.DateTime";
				case "VehicleFuelCreatedIdUser": return "System.Int64";
				case "VehicleFuelDate": return "System.DateTime";
				case "VehicleFuelOdometer": return "System.String";
				case "VehicleFuelRate": return "System.Decimal";
				case "VehicleFuelCost": return "System.Decimal";
				case "VehicleFuelVolume": return "System.Decimal";
				case "VehicleFuelStatus": return "System.Int32";
			}
			
			return "";
		}

		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			// Only Modified rows are compared; Added, Deleted and Unchanged rows return without
			// adding entries.
			if (RowState != esDataRowState.Modified)
				return;

			object originalValue = null;
			string value = null;
			string dataTypeName = string.Empty;
			string extraInfo = string.Empty;
		
			originalValue = GetOriginalColumnValue("IdVehicle");
			// Each block compares the string form of the original value with the current value
			// read through str. If either side is null, or the two strings are equal, no entry is
			// added. For example, VehicleFuelCost "10.50" changed to "12.00" adds one entry.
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

			originalValue = GetOriginalColumnValue("VehicleFuelCreatedDate");
			value = str.VehicleFuelCreatedDate;
			dataTypeName = "System.DateTime";
			extraInfo = string.Empty;

			if (originalValue != null && value != null && Convert.ToString(originalValue) != value)
			{
				string orginalValueStr = Convert.ToString(originalValue);
				if (originalValue is DateTime)
				{
					// For DateTime columns both old and new values are replaced by their tick
					// counts, so the entry stores two numbers of the same kind rather than
					// formatted dates.
					orginalValueStr = ((DateTime)originalValue).Ticks.ToString();
					value = ((DateTime)this.VehicleFuelCreatedDate).Ticks.ToString();
				}
				
				bool hiddenDataChange = false;
				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string columnName = "VehicleFuelCreatedDate";
				string overrideColumnName = String.Empty;
				AddChangeLog(orginalValueStr, value, columnName, overrideColumnName, dataTypeName, extraInfo, enumName,  lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}

			originalValue = GetOriginalColumnValue("VehicleFuelCreatedIdUser");
			value = str.VehicleFuelCreatedIdUser;
			dataTypeName = "System.Int64";
			extraInfo = string.Empty;

			if (originalValue != null && value != null && Convert.ToString(originalValue) != value)
			{
				string orginalValueStr = Convert.ToString(originalValue);
				bool hiddenDataChange = false;
				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string columnName = "VehicleFuelCreatedIdUser";
				string overrideColumnName = String.Empty;
				AddChangeLog(orginalValueStr, value, columnName, overrideColumnName, dataTypeName, extraInfo, enumName,  lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}

			originalValue = GetOriginalColumnValue("VehicleFuelDate");
			value = str.VehicleFuelDate;
			dataTypeName = "System.DateTime";
			extraInfo = string.Empty;

			if (originalValue != null && value != null && Convert.ToString(originalValue) != value)
			{
				string orginalValueStr = Convert.ToString(originalValue);
				if (originalValue is DateTime)
				{
					orginalValueStr = ((DateTime)originalValue).Ticks.ToString();
					value = ((DateTime)this.VehicleFuelDate).Ticks.ToString();
				}
				
				bool hiddenDataChange = false;
				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string columnName = "VehicleFuelDate";
				string overrideColumnName = String.Empty;
				AddChangeLog(orginalValueStr, value, columnName, overrideColumnName, dataTypeName, extraInfo, enumName,  lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}

			originalValue = GetOriginalColumnValue("VehicleFuelOdometer");
			value = str.VehicleFuelOdometer;
			dataTypeName = "System.String";
			extraInfo = string.Empty;

			if (originalValue != null && value != null && Convert.ToString(originalValue) != value)
			{
				string orginalValueStr = Convert.ToString(originalValue);
				bool hiddenDataChange = false;
				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string columnName = "VehicleFuelOdometer";
				string overrideColumnName = String.Empty;
				AddChangeLog(orginalValueStr, value, columnName, overrideColumnName, dataTypeName, extraInfo, enumName,  lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}

			originalValue = GetOriginalColumnValue("VehicleFuelRate");
			value = str.VehicleFuelRate;
			dataTypeName = "System.Decimal";
			extraInfo = string.Empty;

			if (originalValue != null && value != null && Convert.ToString(originalValue) != value)
			{
				string orginalValueStr = Convert.ToString(originalValue);
				bool hiddenDataChange = false;
				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string columnName = "VehicleFuelRate";
				string overrideColumnName = String.Empty;
				AddChangeLog(orginalValueStr, value, columnName, overrideColumnName, dataTypeName, extraInfo, enumName,  lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}

			originalValue = GetOriginalColumnValue("VehicleFuelCost");
			value = str.VehicleFuelCost;
			dataTypeName = "System.Decimal";
			extraInfo = string.Empty;

			if (originalValue != null && value != null && Convert.ToString(originalValue) != value)
			{
				string orginalValueStr = Convert.ToString(originalValue);
				bool hiddenDataChange = false;
				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string columnName = "VehicleFuelCost";
				string overrideColumnName = String.Empty;
				AddChangeLog(orginalValueStr, value, columnName, overrideColumnName, dataTypeName, extraInfo, enumName,  lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}

			originalValue = GetOriginalColumnValue("VehicleFuelVolume");
			value = str.VehicleFuelVolume;
			dataTypeName = "System.Decimal";
			extraInfo = string.Empty;

			if (originalValue != null && value != null && Convert.ToString(originalValue) != value)
			{
				string orginalValueStr = Convert.ToString(originalValue);
				bool hiddenDataChange = false;
				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string columnName = "VehicleFuelVolume";
				string overrideColumnName = String.Empty;
				AddChangeLog(orginalValueStr, value, columnName, overrideColumnName, dataTypeName, extraInfo, enumName,  lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}

			originalValue = GetOriginalColumnValue("VehicleFuelStatus");
			value = str.VehicleFuelStatus;
			dataTypeName = "System.Int32";
			extraInfo = string.Empty;

			if (originalValue != null && value != null && Convert.ToString(originalValue) != value)
			{
				string orginalValueStr = Convert.ToString(originalValue);
				bool hiddenDataChange = false;
				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string columnName = "VehicleFuelStatus";
				string overrideColumnName = String.Empty;
				AddChangeLog(orginalValueStr, value, columnName, overrideColumnName, dataTypeName, extraInfo, enumName,  lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
			}
	
		}

		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo , List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			// Appends one DataChangeLogger keyed by this row's IdVehicleFuel and the "VehicleFuel"
			// data set name. DataTypeExtraInfo is filled from the extraInfo argument.
			changeLogsList.Add(new DataChangeLogger {
			Id = this.IdVehicleFuel,
			DataSetname = "VehicleFuel",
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
		/// Returns at once when performance logging is disabled. Any exception raised while logging
		/// is caught and dropped, so it never reaches the Save that called this.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
			if (DataLog.LogDatabasePerformanceLoggerEnabled == false)
				return;

			queryStr = queryStr.IfNullOrEmpty(string.Empty);
			DataLog.ProcessLog(new DatabasePerformanceLogger("VehicleFuel", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
			}
			
		}

		#region Static Quick access Methods
		
		/// <summary>
		/// Deletes by key without loading the row. AcceptChanges makes the new entity an unchanged
		/// row holding only the key, MarkAsDeleted turns it into a delete, and Save then takes the
		/// primary path, where a deleted row gets neither mirrors nor change logs.
		/// </summary>
		static public void Delete(System.Int64 idVehicleFuel)
		{
			VehicleFuel esDeleteObj = new VehicleFuel();
			esDeleteObj.IdVehicleFuel = idVehicleFuel;

			esDeleteObj.AcceptChanges();
            esDeleteObj.MarkAsDeleted();
			esDeleteObj.Save();
		}

		/// <summary>
		/// Same steps as the overload above, but it ends with Save(sqlAccessType) rather than the
		/// parameterless Save override, so the connection-name and mirroring steps of that override
		/// are not part of this call.
		/// </summary>
		static public void Delete(System.Int64 idVehicleFuel, esSqlAccessType sqlAccessType)
		{
			VehicleFuel esDeleteObj = new VehicleFuel();
			esDeleteObj.IdVehicleFuel = idVehicleFuel;

            esDeleteObj.AcceptChanges();
            esDeleteObj.MarkAsDeleted();
			esDeleteObj.Save(sqlAccessType);
		}
		
		#endregion

	}
}
