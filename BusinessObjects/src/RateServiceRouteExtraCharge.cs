/*
 * Extends the RateServiceRouteExtraCharge entity so that saving a row also copies the change into
 * further database groups and writes change and timing logs. Save names the connection and builds
 * copies for the groups that SessionData.IfCommonSavetoOtherGroupNumbers returns. It then records
 * changed columns through LogChanges and AddChangeLog, calls the base save, sends the change log
 * and the timing entry, and finally saves the copies. The lookForOtherTablesToSave field is the
 * state that stops a copy from fanning out again. The Clone methods carry column values between
 * copies, and the static Delete helpers remove a row by its key alone.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("RateServiceRouteExtraCharge")]
	public class RateServiceRouteExtraCharge : esRateServiceRouteExtraCharge
	{
		/// <summary>
		/// True on every entity the constructor makes. Save sets it to false on each copy it
		/// builds, so saving that copy runs only base.Save, with no second fan-out into other
		/// groups and no change or timing log.
		/// </summary>
		internal bool lookForOtherTablesToSave=true;

		public RateServiceRouteExtraCharge()
		{
		}

		/// <summary>
		/// Hides the wrapper level in the debugger so the column views of base.Debug show directly.
		/// The class's DebuggerDisplay reads this property.
		/// </summary>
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
			// Returns this derived type, so an entity created this way carries the overrides
			// defined here, such as Save.
			return new RateServiceRouteExtraCharge(); ;
		}
		
		/// <summary>
		/// Copies every column except the primary key IdRateServiceRouteExtraCharge, which is left
		/// at its default on the new record.
		/// </summary>
		public override T Clone<T>()
		{
			// T comes from its parameterless constructor, so the only column the loop below leaves
			// untouched, the key, keeps that constructor's default.
			T dbRecord = Activator.CreateInstance<T>();
			foreach(String columnList in GetCurrentListOfColumns())
			{
				
				// The key test ignores case, so the key column is skipped whatever casing the
				// column list uses.
				if (!String.Equals(columnList, "IdRateServiceRouteExtraCharge", StringComparison.OrdinalIgnoreCase))
				{
					object columnValue = GetColumn(columnList);
					dbRecord.SetColumn(columnList, columnValue);
				}
			}
			return dbRecord;
		}
		
		/// <summary>
		/// Same column copy as Clone&lt;T&gt;, but into an existing entity, so the primary key
		/// keeps the target's value.
		/// </summary>
		public void Clone(esEntity entity)
		{
			
			// Only columns in this entity's current column list are written, and the target's key
			// keeps its value. The override Save depends on this when it refreshes a row it has
			// just loaded from another group.
			foreach(String columnList in GetCurrentListOfColumns())
			{
				
				if (!String.Equals(columnList, "IdRateServiceRouteExtraCharge", StringComparison.OrdinalIgnoreCase))
				{
					object columnValue = GetColumn(columnList);
					entity.SetColumn(columnList, columnValue);
				}
			}
			
		}

		public override void Save()
		{
		    // The connection name comes from SessionData for this table, the forced database group
		    // and the Save action, so base.Save below writes to that group's database.
		    this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateServiceRouteExtraCharge", "Save");
            // Read before base.Save. The copies of a new row can take its key only after the save,
            // and the loop at the end still needs to know that this was an insert.
            bool isAdd = (this.RowState == esDataRowState.Added);
			
			// Holds copies to be saved into other groups once this row is stored. For a Deleted or
			// Unchanged row neither branch adds anything, so, for example, the static Delete only
			// removes the row from this entity's own group.
			List<RateServiceRouteExtraCharge> additionalDataGroups=new List<RateServiceRouteExtraCharge>();

			if(lookForOtherTablesToSave)
			{
				// Gives the other group numbers that should receive the same row. An empty list
				// leaves additionalDataGroups empty, so only this row is saved.
				List<Int32> otherDataGrps = SessionData.IfCommonSavetoOtherGroupNumbers("RateServiceRouteExtraCharge",forceDatabaseGroup);
				foreach (int groupnum in otherDataGrps)
				{
					// For a Modified row, each other group either has its existing row overwritten
					// or, when that group lacks the key, gets the row inserted under the same key.
					if (this.RowState == esDataRowState.Modified)
					{
						// A probe entity bound to the target group, used to find out whether that
						// group already holds a row with this key.
						RateServiceRouteExtraCharge checkOtherDataInsertGrps = new RateServiceRouteExtraCharge();
						checkOtherDataInsertGrps.ForceDataBaseGroup(groupnum);
						// A group with no row under this key gets a fresh copy inserted with the
						// same key; group 0 never gets an insert here and is skipped.
						if (!checkOtherDataInsertGrps.LoadByPrimaryKey(this.IdRateServiceRouteExtraCharge))
						{
							if (groupnum == 0) continue;
							checkOtherDataInsertGrps = this.Clone<RateServiceRouteExtraCharge>();
							// The fresh copy takes this row's key explicitly, and auto-increment
							// is turned off for that column so the insert keeps the source key
							// instead of the group generating a new one.
							checkOtherDataInsertGrps.IdRateServiceRouteExtraCharge=this.IdRateServiceRouteExtraCharge;
							checkOtherDataInsertGrps.Meta.Columns.FindByColumnName("IdRateServiceRouteExtraCharge").IsAutoIncrement = false;
							checkOtherDataInsertGrps.ForceDataBaseGroup(groupnum);
							checkOtherDataInsertGrps.RowState = esDataRowState.Added;
						}
						// Set before the copy is saved, so the copy's own Save goes straight to
						// base.Save. Without it, each copy would look for other groups again.
						checkOtherDataInsertGrps.lookForOtherTablesToSave=false; 
						// Overwrites all columns but the primary key with this row's current values
						// while the loaded row's primary key stays as loaded.
						this.Clone(checkOtherDataInsertGrps);
						additionalDataGroups.Add(checkOtherDataInsertGrps);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// The copy is made before this row is saved, so it has no key yet. The
						// loop at the end fills the key in after base.Save.
						RateServiceRouteExtraCharge checkOtherDataUpdateGrps = this.Clone<RateServiceRouteExtraCharge>();
						checkOtherDataUpdateGrps.ForceDataBaseGroup(groupnum);
						checkOtherDataUpdateGrps.lookForOtherTablesToSave=false;
						additionalDataGroups.Add(checkOtherDataUpdateGrps);
					}
				}
			}
			else
			{
				// A copy built by another row's Save ends here. It writes only to its forced
				// group, with no change log and no timing log.
				base.Save();
				return;
			}

			
			// The timing covers change logging, the base save and sending the change log. It does
			// not cover saving the copies.
			DateTime startQuery = DateTime.UtcNow;
			List<LoggingBase> changelog = new List<LoggingBase>();
			// Must run before base.Save, because it compares original and current column values
			// and acts only while the row state is still Modified.
			LogChanges(changelog);	
			SetSearchText();
			base.Save();
			if(changelog.Count> 0)
			{
				DataLog.ProcessLog(changelog);
			}
			DateTime endQuery = DateTime.UtcNow;
			// Logs a row count of 1 with the SQL text of the entity query object's last query.
			LogDatabasePerformance(startQuery,endQuery,QueryTypes.Save,1,this.Query.es.LastQuery);


			foreach(RateServiceRouteExtraCharge rsr in additionalDataGroups)
			{
				// Example: a new row saved into group 1 gets key 57 from base.Save. Each copy for
				// groups 2 and 3 is then given 57 with auto-increment off, so all three groups
				// hold the row under 57.
				if (isAdd)
				{
					rsr.IdRateServiceRouteExtraCharge=this.IdRateServiceRouteExtraCharge;
					rsr.Meta.Columns.FindByColumnName("IdRateServiceRouteExtraCharge").IsAutoIncrement=false;
					
				}
				// Each copy has lookForOtherTablesToSave set to false, so this call only writes
				// that copy to its forced group.
				rsr.Save();
			}
		}
			
		internal void SetSearchText()
		{
			// Acts only on Modified or Added rows. Both this Save and the collection's Save call
			// it just before the base save.
			if(this.RowState == esDataRowState.Modified || this.RowState == esDataRowState.Added)
			{
				string searchText = string.Empty;

			   
			}
		}

		/// <summary>
		/// Maps a column name to the CLR type name of that column. The match is case sensitive, so
		/// "IdRate" gives "System.Int64", while "idrate" or an unknown name gives an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{

			switch (columnName)
			{
				case "IdRateServiceRouteExtraCharge":
					return "System.Int64";
				case "IdRateServiceRoute":
					return "System.Int64";
				case "IdRateServiceType":
					return "System.Int64";
				case "IdRateSchedule":
					return "System.Int64";
				case "IdRate":
					return "System.Int64";
				case "RateServiceRouteExtraChargeCreatedDate":
					return "System.DateTime";
				case "RateServiceRouteExtraChargeCreatedIdUser":
					return "System.Int64";
				case "RateServiceRouteExtraChargePrice":
					return "System.Decimal";
				case "RateServiceRouteExtraChargeStatus":
					return "System.Int32";
				case "IdExtraChargeType":
					return "System.Int64";
				case "RateServiceRouteExtraChargeUniqueId":
					return "System.Guid";
				case "RateServiceRouteExtraChargePercentOfRate":
					return "System.Decimal";
				case "RateServiceRouteExtraChargeMinCharge":
					return "System.Decimal";
				default:
					return "";
			}
		}
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			// Only Modified rows are compared, and the key column is never compared. Every other
			// column below follows the same pattern and adds at most one entry to changeLogsList.
			if (this.RowState == esDataRowState.Modified)
			{
				object orginalValue = null;
				string currentValue = null;
				string dataType = string.Empty;
				string dataTypeExtraInfo = string.Empty;
				
				orginalValue = this.GetOriginalColumnValue("IdRateServiceRoute");
				currentValue = this.str.IdRateServiceRoute;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				// An entry is added only when the original value and the str form are both
				// non-null and their strings differ. If either side is null, nothing is added.
				// Example: IdRateServiceRoute changed from 12 to 15 adds OldValue "12" and
				// NewValue "15".
				if (orginalValue != null && currentValue != null  && Convert.ToString(orginalValue) != currentValue ) 
				{
				   string orginalValueStr = Convert.ToString(orginalValue);
				   
					bool hiddenDataChange = false;
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string enumName = "";
					string columnName="IdRateServiceRoute";
					string overrideColumnName="";
					AddChangeLog(orginalValueStr, currentValue.ToString(), columnName,overrideColumnName, dataType, dataTypeExtraInfo, lookupRefFormula, lookupForeignKeyFormula, extraInfo, enumName, changeLogsList,hiddenDataChange);
				}
				
				orginalValue = this.GetOriginalColumnValue("IdRateServiceType");
				currentValue = this.str.IdRateServiceType;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null  && Convert.ToString(orginalValue) != currentValue ) 
				{
				   string orginalValueStr = Convert.ToString(orginalValue);
				   
					bool hiddenDataChange = false;
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string enumName = "";
					string columnName="IdRateServiceType";
					string overrideColumnName="";
					AddChangeLog(orginalValueStr, currentValue.ToString(), columnName,overrideColumnName, dataType, dataTypeExtraInfo, lookupRefFormula, lookupForeignKeyFormula, extraInfo, enumName, changeLogsList,hiddenDataChange);
				}
				
				orginalValue = this.GetOriginalColumnValue("IdRateSchedule");
				currentValue = this.str.IdRateSchedule;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null  && Convert.ToString(orginalValue) != currentValue ) 
				{
				   string orginalValueStr = Convert.ToString(orginalValue);
				   
					bool hiddenDataChange = false;
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string enumName = "";
					string columnName="IdRateSchedule";
					string overrideColumnName="";
					AddChangeLog(orginalValueStr, currentValue.ToString(), columnName,overrideColumnName, dataType, dataTypeExtraInfo, lookupRefFormula, lookupForeignKeyFormula, extraInfo, enumName, changeLogsList,hiddenDataChange);
				}
				
				orginalValue = this.GetOriginalColumnValue("IdRate");
				currentValue = this.str.IdRate;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null  && Convert.ToString(orginalValue) != currentValue ) 
				{
				   string orginalValueStr = Convert.ToString(orginalValue);
				   
					bool hiddenDataChange = false;
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string enumName = "";
					string columnName="IdRate";
					string overrideColumnName="";
					AddChangeLog(orginalValueStr, currentValue.ToString(), columnName,overrideColumnName, dataType, dataTypeExtraInfo, lookupRefFormula, lookupForeignKeyFormula, extraInfo, enumName, changeLogsList,hiddenDataChange);
				}
				
				orginalValue = this.GetOriginalColumnValue("RateServiceRouteExtraChargeCreatedDate");
				currentValue = this.str.RateServiceRouteExtraChargeCreatedDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null  && Convert.ToString(orginalValue) != currentValue ) 
				{
				   string orginalValueStr = Convert.ToString(orginalValue);
				   // Both sides are logged as tick counts, so the entry holds exact numbers rather
				   // than formatted text. The decision to log was already made on the formatted
				   // strings above.
				   if(orginalValue is DateTime)
					{
						DateTime nowDate = (DateTime)orginalValue;
						orginalValueStr = nowDate.Ticks.ToString();
						currentValue = this.RateServiceRouteExtraChargeCreatedDate.Ticks.ToString();
					}
				   
					bool hiddenDataChange = false;
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string enumName = "";
					string columnName="RateServiceRouteExtraChargeCreatedDate";
					string overrideColumnName="";
					AddChangeLog(orginalValueStr, currentValue.ToString(), columnName,overrideColumnName, dataType, dataTypeExtraInfo, lookupRefFormula, lookupForeignKeyFormula, extraInfo, enumName, changeLogsList,hiddenDataChange);
				}
				
				orginalValue = this.GetOriginalColumnValue("RateServiceRouteExtraChargeCreatedIdUser");
				currentValue = this.str.RateServiceRouteExtraChargeCreatedIdUser;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null  && Convert.ToString(orginalValue) != currentValue ) 
				{
				   string orginalValueStr = Convert.ToString(orginalValue);
				   
					bool hiddenDataChange = false;
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string enumName = "";
					string columnName="RateServiceRouteExtraChargeCreatedIdUser";
					string overrideColumnName="";
					AddChangeLog(orginalValueStr, currentValue.ToString(), columnName,overrideColumnName, dataType, dataTypeExtraInfo, lookupRefFormula, lookupForeignKeyFormula, extraInfo, enumName, changeLogsList,hiddenDataChange);
				}
				
				orginalValue = this.GetOriginalColumnValue("RateServiceRouteExtraChargePrice");
				currentValue = this.str.RateServiceRouteExtraChargePrice;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null  && Convert.ToString(orginalValue) != currentValue ) 
				{
				   string orginalValueStr = Convert.ToString(orginalValue);
				   
					bool hiddenDataChange = false;
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string enumName = "";
					string columnName="RateServiceRouteExtraChargePrice";
					string overrideColumnName="";
					AddChangeLog(orginalValueStr, currentValue.ToString(), columnName,overrideColumnName, dataType, dataTypeExtraInfo, lookupRefFormula, lookupForeignKeyFormula, extraInfo, enumName, changeLogsList,hiddenDataChange);
				}
				
				orginalValue = this.GetOriginalColumnValue("RateServiceRouteExtraChargeStatus");
				currentValue = this.str.RateServiceRouteExtraChargeStatus;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null  && Convert.ToString(orginalValue) != currentValue ) 
				{
				   string orginalValueStr = Convert.ToString(orginalValue);
				   
					bool hiddenDataChange = false;
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string enumName = "";
					string columnName="RateServiceRouteExtraChargeStatus";
					string overrideColumnName="";
					AddChangeLog(orginalValueStr, currentValue.ToString(), columnName,overrideColumnName, dataType, dataTypeExtraInfo, lookupRefFormula, lookupForeignKeyFormula, extraInfo, enumName, changeLogsList,hiddenDataChange);
				}
				
				orginalValue = this.GetOriginalColumnValue("IdExtraChargeType");
				currentValue = this.str.IdExtraChargeType;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null  && Convert.ToString(orginalValue) != currentValue ) 
				{
				   string orginalValueStr = Convert.ToString(orginalValue);
				   
					bool hiddenDataChange = false;
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string enumName = "";
					string columnName="IdExtraChargeType";
					string overrideColumnName="";
					AddChangeLog(orginalValueStr, currentValue.ToString(), columnName,overrideColumnName, dataType, dataTypeExtraInfo, lookupRefFormula, lookupForeignKeyFormula, extraInfo, enumName, changeLogsList,hiddenDataChange);
				}
				
				orginalValue = this.GetOriginalColumnValue("RateServiceRouteExtraChargeUniqueId");
				currentValue = this.str.RateServiceRouteExtraChargeUniqueId;
				dataType = "System.Guid";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null  && Convert.ToString(orginalValue) != currentValue ) 
				{
				   string orginalValueStr = Convert.ToString(orginalValue);
				   
					bool hiddenDataChange = false;
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string enumName = "";
					string columnName="RateServiceRouteExtraChargeUniqueId";
					string overrideColumnName="";
					AddChangeLog(orginalValueStr, currentValue.ToString(), columnName,overrideColumnName, dataType, dataTypeExtraInfo, lookupRefFormula, lookupForeignKeyFormula, extraInfo, enumName, changeLogsList,hiddenDataChange);
				}
				
				orginalValue = this.GetOriginalColumnValue("RateServiceRouteExtraChargePercentOfRate");
				currentValue = this.str.RateServiceRouteExtraChargePercentOfRate;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null  && Convert.ToString(orginalValue) != currentValue ) 
				{
				   string orginalValueStr = Convert.ToString(orginalValue);
				   
					bool hiddenDataChange = false;
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string enumName = "";
					string columnName="RateServiceRouteExtraChargePercentOfRate";
					string overrideColumnName="";
					AddChangeLog(orginalValueStr, currentValue.ToString(), columnName,overrideColumnName, dataType, dataTypeExtraInfo, lookupRefFormula, lookupForeignKeyFormula, extraInfo, enumName, changeLogsList,hiddenDataChange);
				}
				
				orginalValue = this.GetOriginalColumnValue("RateServiceRouteExtraChargeMinCharge");
				currentValue = this.str.RateServiceRouteExtraChargeMinCharge;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null  && Convert.ToString(orginalValue) != currentValue ) 
				{
				   string orginalValueStr = Convert.ToString(orginalValue);
				   
					bool hiddenDataChange = false;
					string lookupRefFormula = "";
					string lookupForeignKeyFormula = "";
					string extraInfo = "";
					string enumName = "";
					string columnName="RateServiceRouteExtraChargeMinCharge";
					string overrideColumnName="";
					AddChangeLog(orginalValueStr, currentValue.ToString(), columnName,overrideColumnName, dataType, dataTypeExtraInfo, lookupRefFormula, lookupForeignKeyFormula, extraInfo, enumName, changeLogsList,hiddenDataChange);
				}
			}
		}

		/// <summary>
		/// This will add the log to the log list that is passed
		/// </summary>
		/// <param name="orginalValue"></param>
		/// <param name="currentValue"></param>
		/// <param name="columnName"></param>
		/// <param name="overrideColumnName"></param>
		/// <param name="dataType"></param>
		/// <param name="dataTypeExtraInfo"></param>
		/// <param name="lookupRefFormula"></param>
		/// <param name="lookupForeignKeyFormula"></param>
		/// <param name="extraInfo"></param>
		/// <param name="enumName"></param>
		/// <param name="changeLogsList"></param>
		/// <param name="hiddenDataChange"></param>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName,
						string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName
						, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo,
						List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			// Id is this row's key, so all entries from one row share an Id and FieldName tells
			// the columns apart.
			DataChangeLogger dataChange = new DataChangeLogger()
			{
				Id = this.IdRateServiceRouteExtraCharge,
				DataSetname = "RateServiceRouteExtraCharge",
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
			};
			changeLogsList.Add(dataChange);
		}

		/// <summary>
		/// Static so that the collection's Save can reuse it with its own row count. It returns at
		/// once when the performance logger is switched off.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			// Any exception raised while building or sending the timing entry is caught and
			// dropped, so a logging failure never reaches the save that called this method.
			try
			{
				if (!DataLog.LogDatabasePerformanceLoggerEnabled)
				{
					return;
				}
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				// LogDatabsePerformance
				DatabasePerformanceLogger databasePerformanceLogger = new DatabasePerformanceLogger(
					dataSetName: "RateServiceRouteExtraCharge",
					startTime: startQuery,
					endTime: endQuery,
					queryStr: queryStr,
					rowCount: rowCount,
					queryType: queryType);
				DataLog.ProcessLog(databasePerformanceLogger);
			}
			catch
			{
			}
		}

		#region Static Quick Access Methods
		public static void Delete(Int64 idRateServiceRouteExtraCharge)
		{
			// The entity holds only the key. AcceptChanges makes it count as an existing unchanged
			// row, so MarkAsDeleted turns it into a delete. A Deleted row gets no copies in the
			// override Save.
			RateServiceRouteExtraCharge entity = new RateServiceRouteExtraCharge();
			entity.IdRateServiceRouteExtraCharge = idRateServiceRouteExtraCharge;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		public static void Delete(Int64 idRateServiceRouteExtraCharge, esSqlAccessType sqlAccessType)
		{
			// Same steps as the overload above, but the save is called with the given access type.
			RateServiceRouteExtraCharge entity = new RateServiceRouteExtraCharge();
			entity.IdRateServiceRouteExtraCharge = idRateServiceRouteExtraCharge;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		#endregion
	}
}
