using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using DataAccess;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'LinehaulRoute' table
	/// </summary>
		
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("LinehaulRoute")]
	public class LinehaulRoute : esLinehaulRoute
	{
		// When false, the save goes straight to the database without copying to other database groups
		internal bool lookForOtherTablesToSave = true;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        override protected esEntityDebuggerView[] Debug
        {
			get { return base.Debug; }
        }
				

        /// <summary>
        ///  This method is called when a new instance is created with the esEntity.Query.
        /// </summary>
        public override EntitySpaces.Core.esEntity CreateInstance()
        {
			return new LinehaulRoute();
        }

        /// <summary>
        /// Takes a existing object and creates a clone of instance
        /// </summary>
        public override T Clone<T>()
        {
            // The clone is built with the parameterless constructor of T, so it starts with the
            // default row state of a new entity, and only the columns copied below carry over.
            T clone = Activator.CreateInstance<T>();

            foreach (string column in base.GetCurrentListOfColumns())
            {
                // Every column whose lowercase name begins with "id" is skipped, which drops the
                // primary key IdLinehaulRoute but also foreign keys such as IdClient; callers that
                // need the key must set it themselves.
                if (!(column.ToLower().StartsWith("id")))
                {
                    object unmapped = GetColumn(column);
                    clone.SetColumn(column, unmapped);
                }
            }

            return clone;
        }

        /// <summary>
        /// Takes a existing object and creates a clone of instance which copies to an existing instance
        /// </summary> 
        public void Clone(esEntity entity)
        {

            // The same "id" prefix rule applies here, so the target keeps its own IdLinehaulRoute
            // and IdClient while every other current column is overwritten.
            foreach (string column in base.GetCurrentListOfColumns())
            {
                if (!(column.ToLower().StartsWith("id")))
                {
                    object unmapped = GetColumn(column);
                    entity.SetColumn(column, unmapped);
                }
            }

        }




        public override void Save()
        {
			// The connection name is resolved before anything else so that the row-state checks,
			// the base save and the performance log all run against the group chosen by
			// forceDatabaseGroup.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "LinehaulRoute", "Save"); 

			// Captured before base.Save, because a successful save changes RowState and the later
			// loop needs to know whether this was an insert.
			var isForInsert = RowState == esDataRowState.Added;

			var otherTablesToSaveTo = new List<LinehaulRoute>();

			// look to see if any common table needs to send the save to another database group
			// only look for this save if this is the first call in a recursive stack
			// otherwise commmon tables will be saved over one another without refreshing values
			if (this.lookForOtherTablesToSave)
			{
				// The list holds the other database group numbers that must receive a copy of this
				// row; an empty list means only this group is written.
				List<int> IfCommonSavetoDBNumbers = SessionData.IfCommonSavetoOtherGroupNumbers("LinehaulRoute", this.forceDatabaseGroup);

				foreach (int forceThisDBid in IfCommonSavetoDBNumbers)
				{
					// Rows marked Deleted match neither branch, so deletes are never copied to
					// other groups.
					if (this.RowState == esDataRowState.Modified)
					{
						var tableSave = new LinehaulRoute();

						// check pk -- does this already exists on target table?
						tableSave.ForceDataBaseGroup(forceThisDBid);

						// If the row already exists in the target group it is updated there;
						// otherwise a new copy is inserted with the same key.
						if (!tableSave.LoadByPrimaryKey(this.IdLinehaulRoute))
						{
							// When the target group is 0 and the row is absent there, nothing is
							// copied to that group.
							if (forceThisDBid != 0) // dont populate 0
							{
								// Clone skips id columns, so the key is set explicitly and
								// auto-increment is switched off, letting the insert keep the
								// source key rather than take a new one.
								tableSave = this.Clone<LinehaulRoute>();
								tableSave.IdLinehaulRoute = this.IdLinehaulRoute;
								tableSave.Meta.Columns.FindByColumnName("IdLinehaulRoute").IsAutoIncrement = false;
								tableSave.ForceDataBaseGroup(forceThisDBid);
								tableSave.RowState = esDataRowState.Added;
							}
							else
								continue;
						}

						// Stops the copy from looking up other groups again when it is saved,
						// which would otherwise recurse and overwrite the groups with stale
						// values.
						tableSave.lookForOtherTablesToSave = false;

						// copy values to the table that will be saved
						this.Clone(tableSave);
						tableSave.IdClient = this.IdClient;

						otherTablesToSaveTo.Add(tableSave);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// copy this to new table that will be saved
						var cloneInstance = this.Clone<LinehaulRoute>();
						// For an insert the key does not exist yet; it is set on each copy after
						// this row is saved and the database has assigned it.
						cloneInstance.ForceDataBaseGroup(forceThisDBid);
						cloneInstance.IdClient = this.IdClient;
						cloneInstance.lookForOtherTablesToSave = false;

						otherTablesToSaveTo.Add(cloneInstance);
					}
				}
			}
			else
			{
				// no need to check further, send directly to db
				base.Save();
				return;
			}

			// Timing covers change logging, the base save and audit processing, but not the copies
			// to other groups.
			var beforeLogTime = DateTime.UtcNow;
	
			// for performance compare to original values but only for modified rows
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			// Must run before base.Save, because the save accepts changes and the original column
			// values would then be lost.
			LogChanges(changeLogsList);

			this.SetSearchText();
			
		    base.Save();

			// Audit entries are only processed after the save succeeds; if base.Save throws,
			// nothing is logged.
			if (changeLogsList.Count > 0)
				DataLog.ProcessLog(changeLogsList);

			var afterLogTime = DateTime.UtcNow;

			LogDatabasePerformance(beforeLogTime, afterLogTime, QueryTypes.Save, 1, this.Query.es.LastQuery);
	
			// save any other common table which needs to be saved -- not for deleting
			foreach (var item in otherTablesToSaveTo)
			{
				// After the save, IdLinehaulRoute holds the key the database assigned, and each
				// copy takes that same key so the row matches across groups.
				if (isForInsert)
				{
					item.IdLinehaulRoute = this.IdLinehaulRoute;
					item.Meta.Columns.FindByColumnName("IdLinehaulRoute").IsAutoIncrement = false;				
				}
				
				// Each copy has lookForOtherTablesToSave set to false, so this call takes the
				// early branch and saves directly, without change logging or timing.
				item.Save();
			}
		}

		internal void SetSearchText()
		{
			// Only inserted or modified rows go any further; unchanged and deleted rows return at
			// once.
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
				return;

			string search = string.Empty;
		}

		/// <summary>
		/// This returns the CLR type name for a column of this table, or an empty string for an
		/// unknown name. The match on the name is case sensitive.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
                
                
                case "IdLinehaulRoute": return "System.Int64";
                
				case "IdClient": return "System.Int64";
				case "LinehaulRouteCreatedByIdUser": return "System.Int64";
				case "LinehaulRouteCreatedDate": return "System.DateTime";
				case "LinehaulRouteIdVehicle1": return "System.Int64";
				case "LinehaulRouteIdVehicle2": return "System.Int64";
				case "LinehaulRouteIdVehicle3": return "System.Int64";
				case "LinehaulRouteStartZone": return "System.String";
				case "LinehaulRouteName": return "System.String";
				case "LinehaulRouteStatus": return "System.Int32";
				case "LinehaulRouteScheduleDepartTime": return "System.DateTime";
				case "LinehaulRouteLoadStartTime": return "System.DateTime";
				case "LinehaulRouteLoadCompleteTime": return "System.DateTime";
				case "LinehaulRouteActualLeaveTime": return "System.DateTime";
				case "LinehaulRouteScheduledReturnTime": return "System.DateTime";
				case "LinehaulRouteActualReturnTime": return "System.DateTime";
				case "LinehaulRouteEstimatedReturnTime": return "System.DateTime";
				case "LinehaulRouteLoadedBy": return "System.String";
				case "LinehaulRouteLoaderNotes": return "System.String";
				case "LinehaulRouteAgentIdClient": return "System.Int64";
				case "LinehaulRouteDriverIdUser": return "System.Int64";
				case "LinehaulRouteDangerousGoodsNotes": return "System.String";
				case "LinehaulRouteTotalQty": return "System.Int32";
				case "LinehaulRouteTotalCubic": return "System.Decimal";
				case "LinehaulRouteTotalWeight": return "System.Decimal";
				case "LinehaulRoutePalletQty": return "System.Int32";
				case "LinehaulRouteSkidQty": return "System.Int32";
				case "LinehaulRouteConCount": return "System.Int32";

				default: return "";
			}
		}

		#region Log Tracking Code

		// log only those which have been updated
		// only modified rows are compared against their original values

		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			// Inserted rows have no original values, so only Modified rows produce change-log
			// entries.
			if (this.RowState != esDataRowState.Modified)
				return;

			// A change is logged only when both the original value and the current string are
			// non-null and their string forms differ, so changes to or from null are not recorded.
			var originalValue = this.GetOriginalColumnValue(LinehaulRouteMetadata.ColumnNames.IdClient);
			// will be blank if Modified state with this column
			string currentValue = str.IdClient;

			var dataTypeName = "System.Int64";

			var dataTypeExtraInfoName = string.Empty; // for display column names (for foreign keys)
			if ((originalValue != null && currentValue != null) && (System.Convert.ToString(originalValue) != currentValue))
				AddChangeLog(System.Convert.ToString(originalValue), currentValue, LinehaulRouteMetadata.ColumnNames.IdClient, string.Empty, dataTypeName, dataTypeExtraInfoName, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

			originalValue = this.GetOriginalColumnValue(LinehaulRouteMetadata.ColumnNames.LinehaulRouteCreatedByIdUser);
			// will be blank if Modified state with this column
			currentValue = str.LinehaulRouteCreatedByIdUser;

			dataTypeName = "System.Int64";

			dataTypeExtraInfoName = string.Empty; // for display column names (for foreign keys)
			if ((originalValue != null && currentValue != null) && (System.Convert.ToString(originalValue) != currentValue))
				AddChangeLog(System.Convert.ToString(originalValue), currentValue, LinehaulRouteMetadata.ColumnNames.LinehaulRouteCreatedByIdUser, string.Empty, dataTypeName, dataTypeExtraInfoName, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

			originalValue = this.GetOriginalColumnValue(LinehaulRouteMetadata.ColumnNames.LinehaulRouteCreatedDate);
			// will be blank if Modified state with this column
			currentValue = str.LinehaulRouteCreatedDate;

			dataTypeName = "System.DateTime";

			dataTypeExtraInfoName = string.Empty; // for display column names (for foreign keys)
			if ((originalValue != null && currentValue != null) && (System.Convert.ToString(originalValue) != currentValue))
			{
				// For DateTime columns both values are logged as tick counts so that the text form
				// does not depend on culture; for example, midnight on 1 Jan 2000 gives
				// 630822816000000000.
				string convertedOriginalValue = System.Convert.ToString(originalValue);
				if (originalValue is DateTime) {
					var dateTimeValue = (DateTime)originalValue;
					convertedOriginalValue = dateTimeValue.Ticks.ToString();

					currentValue = this.LinehaulRouteCreatedDate.Ticks.ToString();
				}

				AddChangeLog(convertedOriginalValue, currentValue, LinehaulRouteMetadata.ColumnNames.LinehaulRouteCreatedDate, string.Empty, dataTypeName, dataTypeExtraInfoName, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
			}

			originalValue = this.GetOriginalColumnValue(LinehaulRouteMetadata.ColumnNames.LinehaulRouteIdVehicle1);
			// will be blank if Modified state with this column
			currentValue = str.LinehaulRouteIdVehicle1;

			dataTypeName = "System.Int64";

			dataTypeExtraInfoName = string.Empty; // for display column names (for foreign keys)
			if ((originalValue != null && currentValue != null) && (System.Convert.ToString(originalValue) != currentValue))
				AddChangeLog(System.Convert.ToString(originalValue), currentValue, LinehaulRouteMetadata.ColumnNames.LinehaulRouteIdVehicle1, string.Empty, dataTypeName, dataTypeExtraInfoName, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

			originalValue = this.GetOriginalColumnValue(LinehaulRouteMetadata.ColumnNames.LinehaulRouteIdVehicle2);
			// will be blank if Modified state with this column
			currentValue = str.LinehaulRouteIdVehicle2;

			dataTypeName = "System.Int64";

			dataTypeExtraInfoName = string.Empty; // for display column names (for foreign keys)
			if ((originalValue != null && currentValue != null) && (System.Convert.ToString(originalValue) != currentValue))
				AddChangeLog(System.Convert.ToString(originalValue), currentValue, LinehaulRouteMetadata.ColumnNames.LinehaulRouteIdVehicle2, string.Empty, dataTypeName, dataTypeExtraInfoName, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

			originalValue = this.GetOriginalColumnValue(LinehaulRouteMetadata.ColumnNames.LinehaulRouteIdVehicle3);
			// will be blank if Modified state with this column
			currentValue = str.LinehaulRouteIdVehicle3;

			dataTypeName = "System.Int64";

			dataTypeExtraInfoName = string.Empty; // for display column names (for foreign keys)
			if ((originalValue != null && currentValue != null) && (System.Convert.ToString(originalValue) != currentValue))
				AddChangeLog(System.Convert.ToString(originalValue), currentValue, LinehaulRouteMetadata.ColumnNames.LinehaulRouteIdVehicle3, string.Empty, dataTypeName, dataTypeExtraInfoName, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

			originalValue = this.GetOriginalColumnValue(LinehaulRouteMetadata.ColumnNames.LinehaulRouteStartZone);
			// will be blank if Modified state with this column
			currentValue = str.LinehaulRouteStartZone;

			dataTypeName = "System.String";

			dataTypeExtraInfoName = string.Empty; // for display column names (for foreign keys)
			if ((originalValue != null && currentValue != null) && (System.Convert.ToString(originalValue) != currentValue))
				AddChangeLog(System.Convert.ToString(originalValue), currentValue, LinehaulRouteMetadata.ColumnNames.LinehaulRouteStartZone, string.Empty, dataTypeName, dataTypeExtraInfoName, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

			originalValue = this.GetOriginalColumnValue(LinehaulRouteMetadata.ColumnNames.LinehaulRouteName);
			// will be blank if Modified state with this column
			currentValue = str.LinehaulRouteName;

			dataTypeName = "System.String";

			dataTypeExtraInfoName = string.Empty; // for display column names (for foreign keys)
			if ((originalValue != null && currentValue != null) && (System.Convert.ToString(originalValue) != currentValue))
				AddChangeLog(System.Convert.ToString(originalValue), currentValue, LinehaulRouteMetadata.ColumnNames.LinehaulRouteName, string.Empty, dataTypeName, dataTypeExtraInfoName, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

			originalValue = this.GetOriginalColumnValue(LinehaulRouteMetadata.ColumnNames.LinehaulRouteStatus);
			// will be blank if Modified state with this column
			currentValue = str.LinehaulRouteStatus;

			dataTypeName = "System.Int32";

			dataTypeExtraInfoName = string.Empty; // for display column names (for foreign keys)
			if ((originalValue != null && currentValue != null) && (System.Convert.ToString(originalValue) != currentValue))
				AddChangeLog(System.Convert.ToString(originalValue), currentValue, LinehaulRouteMetadata.ColumnNames.LinehaulRouteStatus, string.Empty, dataTypeName, dataTypeExtraInfoName, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

			originalValue = this.GetOriginalColumnValue(LinehaulRouteMetadata.ColumnNames.LinehaulRouteScheduleDepartTime);
			// will be blank if Modified state with this column
			currentValue = str.LinehaulRouteScheduleDepartTime;

			dataTypeName = "System.DateTime";

			dataTypeExtraInfoName = string.Empty; // for display column names (for foreign keys)
			if ((originalValue != null && currentValue != null) && (System.Convert.ToString(originalValue) != currentValue))
			{
				string convertedOriginalValue = System.Convert.ToString(originalValue);
				if (originalValue is DateTime) {
					var dateTimeValue = (DateTime)originalValue;
					convertedOriginalValue = dateTimeValue.Ticks.ToString();

					// The nullable DateTime columns log "0" when the current value is null, though
					// the null check above normally stops that case before it gets here.
					currentValue = this.LinehaulRouteScheduleDepartTime.HasValue ? this.LinehaulRouteScheduleDepartTime.Value.Ticks.ToString() : "0";
				}

				AddChangeLog(convertedOriginalValue, currentValue, LinehaulRouteMetadata.ColumnNames.LinehaulRouteScheduleDepartTime, string.Empty, dataTypeName, dataTypeExtraInfoName, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
			}

			originalValue = this.GetOriginalColumnValue(LinehaulRouteMetadata.ColumnNames.LinehaulRouteLoadStartTime);
			// will be blank if Modified state with this column
			currentValue = str.LinehaulRouteLoadStartTime;

			dataTypeName = "System.DateTime";

			dataTypeExtraInfoName = string.Empty; // for display column names (for foreign keys)
			if ((originalValue != null && currentValue != null) && (System.Convert.ToString(originalValue) != currentValue))
			{
				string convertedOriginalValue = System.Convert.ToString(originalValue);
				if (originalValue is DateTime) {
					var dateTimeValue = (DateTime)originalValue;
					convertedOriginalValue = dateTimeValue.Ticks.ToString();

					currentValue = this.LinehaulRouteLoadStartTime.HasValue ? this.LinehaulRouteLoadStartTime.Value.Ticks.ToString() : "0";
				}

				AddChangeLog(convertedOriginalValue, currentValue, LinehaulRouteMetadata.ColumnNames.LinehaulRouteLoadStartTime, string.Empty, dataTypeName, dataTypeExtraInfoName, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
			}

			originalValue = this.GetOriginalColumnValue(LinehaulRouteMetadata.ColumnNames.LinehaulRouteLoadCompleteTime);
			// will be blank if Modified state with this column
			currentValue = str.LinehaulRouteLoadCompleteTime;

			dataTypeName = "System.DateTime";

			dataTypeExtraInfoName = string.Empty; // for display column names (for foreign keys)
			if ((originalValue != null && currentValue != null) && (System.Convert.ToString(originalValue) != currentValue))
			{
				string convertedOriginalValue = System.Convert.ToString(originalValue);
				if (originalValue is DateTime) {
					var dateTimeValue = (DateTime)originalValue;
					convertedOriginalValue = dateTimeValue.Ticks.ToString();

					currentValue = this.LinehaulRouteLoadCompleteTime.HasValue ? this.LinehaulRouteLoadCompleteTime.Value.Ticks.ToString() : "0";
				}

				AddChangeLog(convertedOriginalValue, currentValue, LinehaulRouteMetadata.ColumnNames.LinehaulRouteLoadCompleteTime, string.Empty, dataTypeName, dataTypeExtraInfoName, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
			}

			originalValue = this.GetOriginalColumnValue(LinehaulRouteMetadata.ColumnNames.LinehaulRouteActualLeaveTime);
			// will be blank if Modified state with this column
			currentValue = str.LinehaulRouteActualLeaveTime;

			dataTypeName = "System.DateTime";

			dataTypeExtraInfoName = string.Empty; // for display column names (for foreign keys)
			if ((originalValue != null && currentValue != null) && (System.Convert.ToString(originalValue) != currentValue))
			{
				string convertedOriginalValue = System.Convert.ToString(originalValue);
				if (originalValue is DateTime) {
					var dateTimeValue = (DateTime)originalValue;
					convertedOriginalValue = dateTimeValue.Ticks.ToString();

					currentValue = this.LinehaulRouteActualLeaveTime.HasValue ? this.LinehaulRouteActualLeaveTime.Value.Ticks.ToString() : "0";
				}

				AddChangeLog(convertedOriginalValue, currentValue, LinehaulRouteMetadata.ColumnNames.LinehaulRouteActualLeaveTime, string.Empty, dataTypeName, dataTypeExtraInfoName, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
			}

			originalValue = this.GetOriginalColumnValue(LinehaulRouteMetadata.ColumnNames.LinehaulRouteScheduledReturnTime);
			// will be blank if Modified state with this column
			currentValue = str.LinehaulRouteScheduledReturnTime;

			dataTypeName = "System.DateTime";

			dataTypeExtraInfoName = string.Empty; // for display column names (for foreign keys)
			if ((originalValue != null && currentValue != null) && (System.Convert.ToString(originalValue) != currentValue))
			{
				string convertedOriginalValue = System.Convert.ToString(originalValue);
				if (originalValue is DateTime) {
					var dateTimeValue = (DateTime)originalValue;
					convertedOriginalValue = dateTimeValue.Ticks.ToString();

					currentValue = this.LinehaulRouteScheduledReturnTime.HasValue ? this.LinehaulRouteScheduledReturnTime.Value.Ticks.ToString() : "0";
				}

				AddChangeLog(convertedOriginalValue, currentValue, LinehaulRouteMetadata.ColumnNames.LinehaulRouteScheduledReturnTime, string.Empty, dataTypeName, dataTypeExtraInfoName, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
			}

			originalValue = this.GetOriginalColumnValue(LinehaulRouteMetadata.ColumnNames.LinehaulRouteActualReturnTime);
			// will be blank if Modified state with this column
			currentValue = str.LinehaulRouteActualReturnTime;

			dataTypeName = "System.DateTime";

			dataTypeExtraInfoName = string.Empty; // for display column names (for foreign keys)
			if ((originalValue != null && currentValue != null) && (System.Convert.ToString(originalValue) != currentValue))
			{
				string convertedOriginalValue = System.Convert.ToString(originalValue);
				if (originalValue is DateTime) {
					var dateTimeValue = (DateTime)originalValue;
					convertedOriginalValue = dateTimeValue.Ticks.ToString();

					currentValue = this.LinehaulRouteActualReturnTime.HasValue ? this.LinehaulRouteActualReturnTime.Value.Ticks.ToString() : "0";
				}

				AddChangeLog(convertedOriginalValue, currentValue, LinehaulRouteMetadata.ColumnNames.LinehaulRouteActualReturnTime, string.Empty, dataTypeName, dataTypeExtraInfoName, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
			}

			originalValue = this.GetOriginalColumnValue(LinehaulRouteMetadata.ColumnNames.LinehaulRouteEstimatedReturnTime);
			// will be blank if Modified state with this column
			currentValue = str.LinehaulRouteEstimatedReturnTime;

			dataTypeName = "System.DateTime";

			dataTypeExtraInfoName = string.Empty; // for display column names (for foreign keys)
			if ((originalValue != null && currentValue != null) && (System.Convert.ToString(originalValue) != currentValue))
			{
				string convertedOriginalValue = System.Convert.ToString(originalValue);
				if (originalValue is DateTime) {
					var dateTimeValue = (DateTime)originalValue;
					convertedOriginalValue = dateTimeValue.Ticks.ToString();

					currentValue = this.LinehaulRouteEstimatedReturnTime.HasValue ? this.LinehaulRouteEstimatedReturnTime.Value.Ticks.ToString() : "0";
				}

				AddChangeLog(convertedOriginalValue, currentValue, LinehaulRouteMetadata.ColumnNames.LinehaulRouteEstimatedReturnTime, string.Empty, dataTypeName, dataTypeExtraInfoName, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
			}

			originalValue = this.GetOriginalColumnValue(LinehaulRouteMetadata.ColumnNames.LinehaulRouteLoadedBy);
			// will be blank if Modified state with this column
			currentValue = str.LinehaulRouteLoadedBy;

			dataTypeName = "System.String";

			dataTypeExtraInfoName = string.Empty; // for display column names (for foreign keys)
			if ((originalValue != null && currentValue != null) && (System.Convert.ToString(originalValue) != currentValue))
				AddChangeLog(System.Convert.ToString(originalValue), currentValue, LinehaulRouteMetadata.ColumnNames.LinehaulRouteLoadedBy, string.Empty, dataTypeName, dataTypeExtraInfoName, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

			originalValue = this.GetOriginalColumnValue(LinehaulRouteMetadata.ColumnNames.LinehaulRouteLoaderNotes);
			// will be blank if Modified state with this column
			currentValue = str.LinehaulRouteLoaderNotes;

			dataTypeName = "System.String";

			dataTypeExtraInfoName = string.Empty; // for display column names (for foreign keys)
			if ((originalValue != null && currentValue != null) && (System.Convert.ToString(originalValue) != currentValue))
				AddChangeLog(System.Convert.ToString(originalValue), currentValue, LinehaulRouteMetadata.ColumnNames.LinehaulRouteLoaderNotes, string.Empty, dataTypeName, dataTypeExtraInfoName, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

			originalValue = this.GetOriginalColumnValue(LinehaulRouteMetadata.ColumnNames.LinehaulRouteAgentIdClient);
			// will be blank if Modified state with this column
			currentValue = str.LinehaulRouteAgentIdClient;

			dataTypeName = "System.Int64";

			dataTypeExtraInfoName = string.Empty; // for display column names (for foreign keys)
			if ((originalValue != null && currentValue != null) && (System.Convert.ToString(originalValue) != currentValue))
				AddChangeLog(System.Convert.ToString(originalValue), currentValue, LinehaulRouteMetadata.ColumnNames.LinehaulRouteAgentIdClient, string.Empty, dataTypeName, dataTypeExtraInfoName, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

			originalValue = this.GetOriginalColumnValue(LinehaulRouteMetadata.ColumnNames.LinehaulRouteDriverIdUser);
			// will be blank if Modified state with this column
			currentValue = str.LinehaulRouteDriverIdUser;

			dataTypeName = "System.Int64";

			dataTypeExtraInfoName = string.Empty; // for display column names (for foreign keys)
			if ((originalValue != null && currentValue != null) && (System.Convert.ToString(originalValue) != currentValue))
				AddChangeLog(System.Convert.ToString(originalValue), currentValue, LinehaulRouteMetadata.ColumnNames.LinehaulRouteDriverIdUser, string.Empty, dataTypeName, dataTypeExtraInfoName, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

			originalValue = this.GetOriginalColumnValue(LinehaulRouteMetadata.ColumnNames.LinehaulRouteDangerousGoodsNotes);
			// will be blank if Modified state with this column
			currentValue = str.LinehaulRouteDangerousGoodsNotes;

			dataTypeName = "System.String";

			dataTypeExtraInfoName = string.Empty; // for display column names (for foreign keys)
			if ((originalValue != null && currentValue != null) && (System.Convert.ToString(originalValue) != currentValue))
				AddChangeLog(System.Convert.ToString(originalValue), currentValue, LinehaulRouteMetadata.ColumnNames.LinehaulRouteDangerousGoodsNotes, string.Empty, dataTypeName, dataTypeExtraInfoName, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

			originalValue = this.GetOriginalColumnValue(LinehaulRouteMetadata.ColumnNames.LinehaulRouteTotalQty);
			// will be blank if Modified state with this column
			currentValue = str.LinehaulRouteTotalQty;

			dataTypeName = "System.Int32";

			dataTypeExtraInfoName = string.Empty; // for display column names (for foreign keys)
			if ((originalValue != null && currentValue != null) && (System.Convert.ToString(originalValue) != currentValue))
				AddChangeLog(System.Convert.ToString(originalValue), currentValue, LinehaulRouteMetadata.ColumnNames.LinehaulRouteTotalQty, string.Empty, dataTypeName, dataTypeExtraInfoName, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

			originalValue = this.GetOriginalColumnValue(LinehaulRouteMetadata.ColumnNames.LinehaulRouteTotalCubic);
			// will be blank if Modified state with this column
			currentValue = str.LinehaulRouteTotalCubic;

			dataTypeName = "System.Decimal";

			dataTypeExtraInfoName = string.Empty; // for display column names (for foreign keys)
			if ((originalValue != null && currentValue != null) && (System.Convert.ToString(originalValue) != currentValue))
				AddChangeLog(System.Convert.ToString(originalValue), currentValue, LinehaulRouteMetadata.ColumnNames.LinehaulRouteTotalCubic, string.Empty, dataTypeName, dataTypeExtraInfoName, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

			originalValue = this.GetOriginalColumnValue(LinehaulRouteMetadata.ColumnNames.LinehaulRouteTotalWeight);
			// will be blank if Modified state with this column
			currentValue = str.LinehaulRouteTotalWeight;

			dataTypeName = "System.Decimal";

			dataTypeExtraInfoName = string.Empty; // for display column names (for foreign keys)
			if ((originalValue != null && currentValue != null) && (System.Convert.ToString(originalValue) != currentValue))
				AddChangeLog(System.Convert.ToString(originalValue), currentValue, LinehaulRouteMetadata.ColumnNames.LinehaulRouteTotalWeight, string.Empty, dataTypeName, dataTypeExtraInfoName, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

			originalValue = this.GetOriginalColumnValue(LinehaulRouteMetadata.ColumnNames.LinehaulRoutePalletQty);
			// will be blank if Modified state with this column
			currentValue = str.LinehaulRoutePalletQty;

			dataTypeName = "System.Int32";

			dataTypeExtraInfoName = string.Empty; // for display column names (for foreign keys)
			if ((originalValue != null && currentValue != null) && (System.Convert.ToString(originalValue) != currentValue))
				AddChangeLog(System.Convert.ToString(originalValue), currentValue, LinehaulRouteMetadata.ColumnNames.LinehaulRoutePalletQty, string.Empty, dataTypeName, dataTypeExtraInfoName, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

			originalValue = this.GetOriginalColumnValue(LinehaulRouteMetadata.ColumnNames.LinehaulRouteSkidQty);
			// will be blank if Modified state with this column
			currentValue = str.LinehaulRouteSkidQty;

			dataTypeName = "System.Int32";

			dataTypeExtraInfoName = string.Empty; // for display column names (for foreign keys)
			if ((originalValue != null && currentValue != null) && (System.Convert.ToString(originalValue) != currentValue))
				AddChangeLog(System.Convert.ToString(originalValue), currentValue, LinehaulRouteMetadata.ColumnNames.LinehaulRouteSkidQty, string.Empty, dataTypeName, dataTypeExtraInfoName, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);

			originalValue = this.GetOriginalColumnValue(LinehaulRouteMetadata.ColumnNames.LinehaulRouteConCount);
			// will be blank if Modified state with this column
			currentValue = str.LinehaulRouteConCount;

			dataTypeName = "System.Int32";

			dataTypeExtraInfoName = string.Empty; // for display column names (for foreign keys)
			if ((originalValue != null && currentValue != null) && (System.Convert.ToString(originalValue) != currentValue))
				AddChangeLog(System.Convert.ToString(originalValue), currentValue, LinehaulRouteMetadata.ColumnNames.LinehaulRouteConCount, string.Empty, dataTypeName, dataTypeExtraInfoName, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);


		}


		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			// Each entry is keyed by the row id and table name; overrideColumnName becomes the
			// display field name and extraInfo fills DataTypeExtraInfo.
			changeLogsList.Add(new DataChangeLogger() { Id = this.IdLinehaulRoute, DataSetname = "LinehaulRoute", FieldName = columnName, OldValue = orginalValue, NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange });
		}

		#endregion

		#region Log Database Performance
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				// When performance logging is turned off, nothing is built and the method returns
				// straight away.
				if (DataLog.LogDatabasePerformanceLoggerEnabled == false)
					return;

				// A null query text is replaced with an empty string before it is passed to the
				// logger.
				queryStr = queryStr.IfNullOrEmpty(string.Empty);

				DataLog.ProcessLog(new DatabasePerformanceLogger("LinehaulRoute", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
				// intentional, if logging crashes do nothing
			}
		}
		#endregion

		#region Delete Methods

		/// <summary>
		/// Deletes a row from the 'LinehaulRoute' table with the primary keys specified
		/// </summary>
		/// <remarks>Deleted based on the specifed primary key using the default SqlAccessType</remarks>
		public static void Delete(System.Int64 idLinehaulRoute)
		{
			// Deletion needs only the key: the new entity with its key set is marked unchanged and
			// then deleted, so the save issues a delete without loading the row first.
			var obj = new LinehaulRoute();
			obj.IdLinehaulRoute = idLinehaulRoute;

			// AcceptChanges comes first because MarkAsDeleted needs a row that is not in the Added
			// state; without it the save would try an insert.
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}

		/// <summary>
		/// Deletes a row from the 'LinehaulRoute' table with the primary keys specified
		/// </summary>
		/// <remarks>Deleted based on the specifed primary key using the SqlAccessType specified</remarks>
		public static void Delete(System.Int64 idLinehaulRoute, esSqlAccessType sqlAccessType)
		{
			var obj = new LinehaulRoute();
			obj.IdLinehaulRoute = idLinehaulRoute;

			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}

		#endregion

	}
}
