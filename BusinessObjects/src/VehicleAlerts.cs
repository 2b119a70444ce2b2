/*
 * Adds save, change-logging, delete and parent-lookup behaviour to the VehicleAlerts entity on top
 * of its generated base class. Save chooses a connection from the entity's database group and
 * lists changed columns while the original values can still be read. It then writes the row and
 * its timing, and writes copies to each other group that SessionData returns for this table.
 * Copies come from Clone and carry lookForOtherTablesToSave set to false, which stops them from
 * copying again. UpToVehicleByIdVehicle lazily loads the parent Vehicle and, through the pre-save
 * hook, keeps IdVehicle matched to it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Linq;
using DataAccess;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'VehicleAlerts' table
	/// </summary>

	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("VehicleAlerts")]
	public partial class VehicleAlerts : esVehicleAlerts
	{
		/// <summary>
		/// Stays true for entities that callers create. Per-group copies set it to false, so their
		/// Save only runs base.Save and skips replication, change logging and timing.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		public VehicleAlerts()
		{

		}

		/// <summary>
		/// RootHidden shows the base debugger entries directly, and the class's DebuggerDisplay
		/// reads the same property.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		/// <summary>
		/// Returns the derived type, so instances the base class creates use the Save, Clone and
		/// logging overrides defined here.
		/// </summary>
		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			return new VehicleAlerts();
		}

		/// <summary>
		/// Copies into a new T every current column whose lowercase name does not start with "id".
		/// IdVehicleAlerts and IdVehicle are skipped, but VehicleAlertCreatedIdUser is copied
		/// because its name starts with "vehicle". The clone therefore has no key and no parent
		/// vehicle until a caller sets them.
		/// </summary>
		public override T Clone<T>()
		{
			T clone = new T();
			var columnList = GetCurrentListOfColumns();
			foreach (var columnName in columnList)
			{
				if (!columnName.ToLower().StartsWith("id"))
				{
					object value = this.GetColumn(columnName);
					clone.SetColumn(columnName, value);
				}
			}

			return clone;
		}

		/// <summary>
		/// Applies the same filter onto an existing entity, so an existing row in another group
		/// keeps its key and IdVehicle and takes the remaining values from this row.
		/// </summary>
		public void Clone(esEntity entity)
		{
			var columnList = GetCurrentListOfColumns();
			foreach (var columnName in columnList)
			{
				if (!columnName.ToLower().StartsWith("id"))
				{
					object value = this.GetColumn(columnName);
					entity.SetColumn(columnName, value);
				}
			}
		}

		public override void Save()
		{
			
			// The connection is chosen from forceDatabaseGroup, so any forced group has to be set
			// before this call.
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,forceDatabaseGroup,"VehicleAlerts","Save");
			// Captured before the insert runs, because the final loop uses it to decide whether
			// copies need the newly generated key.
			bool alsoSaveToHistoricalFlag = this.RowState == esDataRowState.Added;
			var perGroupEntities = new List<VehicleAlerts>();
			if (this.lookForOtherTablesToSave)
			{
				// Adds one copy per returned group number, and only for Modified or Added rows.
				// For a Deleted row the list stays empty, so only this entity's own group is
				// changed.
				foreach (var groupNumber in SessionData.IfCommonSavetoOtherGroupNumbers("VehicleAlerts",forceDatabaseGroup))
				{
					if (this.RowState == esDataRowState.Modified)
					{
						VehicleAlerts entityToSave = new VehicleAlerts();
						entityToSave.ForceDataBaseGroup(groupNumber);
						// If the key is absent in the target group and the group is not 0, the
						// copy becomes a new row with the same key. If the group is 0, the failed
						// load is kept and just receives the copied values.
						if (entityToSave.LoadByPrimaryKey(this.IdVehicleAlerts) == false && groupNumber != 0)
						{
							entityToSave = Clone<VehicleAlerts>();
							entityToSave.IdVehicleAlerts = this.IdVehicleAlerts;
							// Auto-increment is turned off on this copy's metadata so that the
							// explicit key set above is written.
							entityToSave.Meta.Columns.FindByColumnName("IdVehicleAlerts").IsAutoIncrement = false;
							entityToSave.ForceDataBaseGroup(groupNumber);
							entityToSave.RowState = esDataRowState.Added;
						}
						entityToSave.lookForOtherTablesToSave = false;
						// Copies the non-id values onto whichever entity was chosen, so the target
						// receives this row's current data.
						Clone(entityToSave);
						perGroupEntities.Add(entityToSave);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// Has no key yet, because the main row has not been inserted; the key is
						// assigned in the final loop.
						VehicleAlerts entityToSave = Clone<VehicleAlerts>();
						entityToSave.ForceDataBaseGroup(groupNumber);
						entityToSave.lookForOtherTablesToSave = false;
						perGroupEntities.Add(entityToSave);
					}
				}
			}
			else
			{
				// Per-group copies end here after a plain base save, without change or performance
				// logs.
				base.Save();
				return;
			}

			DateTime startQuery = DateTime.UtcNow;
			// Changes are listed before base.Save because the comparison needs the original column
			// values that the save replaces.
			var changeLogsList = new List<LoggingBase>(); LogChanges(changeLogsList); SetSearchText();
			base.Save();
			if (changeLogsList.Count >0)
				DataLog.ProcessLog(changeLogsList);

			DateTime endQuery = DateTime.UtcNow;
			// Records a single-row save with the elapsed time, which includes change-log
			// processing, and the last SQL run by the query object.
			LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);
			// Runs after the main save, so for an insert IdVehicleAlerts now holds the
			// database-generated key. Each copy gets that key with auto-increment off and keeps
			// the same key in its group.
			foreach (var item in perGroupEntities)
			{
				if (alsoSaveToHistoricalFlag)
				{
					item.IdVehicleAlerts = this.IdVehicleAlerts;
					item.Meta.Columns.FindByColumnName("IdVehicleAlerts").IsAutoIncrement = false;
				}
				item.Save();
			}
    }

        internal void SetSearchText()
        {
            if (this.RowState != esDataRowState.Modified && this.RowState != esDataRowState.Added) return;
            String watText = String.Empty;
        }

        /// <summary>
        /// Maps each column name to its .NET type name, using the same strings as the dataType
        /// values in LogChanges. Any unknown name returns an empty string.
        /// </summary>
        public String GetColumnType(String columnName)
        {
            switch (columnName)
            {
                case "IdVehicleAlerts": return "System.Int64";
                case "IdVehicle": return "System.Int64";
                case "VehicleAlertType": return "System.Int32";
                case "VehicleAlertCreatedDate": return "System.DateTime";
                case "VehicleAlertCreatedIdUser": return "System.Int64";
                case "VehicleAlertTitle": return "System.String";
                case "VehicleAlertAdditionalNumber": return "System.String";
                case "VehicleAlertStatus": return "System.Int32";
                case "VehicleAlertDaysBefore": return "System.Int32";
                case "VehicleAlertDefaultEmail": return "System.String";
                case "VehicleAlertNotes": return "System.String";
                case "VehicleAlertDueDate": return "System.DateTime";
                default: return "";
            }
        }

        /// <summary>
        /// Lists changes only for Modified rows. Each non-key column's original value, as a string,
        /// is compared with its current string from str, and an entry is added only when both are
        /// non-null and differ.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
                { 

					object orginalValue = null;
					string currentValue = null;
					string dataType = String.Empty;
					string dataTypeExtraInfo = String.Empty;
                    orginalValue = GetOriginalColumnValue("IdVehicle");
                    currentValue = this.str.IdVehicle;
                    dataType = "System.Int64";
                    dataTypeExtraInfo = "";
                    if (orginalValue != null  && currentValue !=null && Convert.ToString(orginalValue) != currentValue)
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "IdVehicle", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }
                { 

					object orginalValue = null;
					string currentValue = null;
					string dataType = String.Empty;
					string dataTypeExtraInfo = String.Empty;
                    orginalValue = GetOriginalColumnValue("VehicleAlertType");
                    currentValue = this.str.VehicleAlertType;
                    dataType = "System.Int32";
                    dataTypeExtraInfo = "";
                    if (orginalValue != null  && currentValue !=null && Convert.ToString(orginalValue) != currentValue)
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "VehicleAlertType", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }
                { 

					object orginalValue = null;
					string currentValue = null;
					string dataType = String.Empty;
					string dataTypeExtraInfo = String.Empty;
                    orginalValue = GetOriginalColumnValue("VehicleAlertCreatedDate");
                    currentValue = this.str.VehicleAlertCreatedDate;
                    dataType = "System.DateTime";
                    dataTypeExtraInfo = "";
                    // Differing dates are written to the log as tick counts rather than formatted
                    // text, for both the old and the new value.
                    if (orginalValue != null  && currentValue !=null && Convert.ToString(orginalValue) != currentValue)
                    {
                        String orginalValueString = Convert.ToString(orginalValue);
                        if (orginalValue is System.DateTime)
                        {
                            System.DateTime dateTime = (System.DateTime)orginalValue;
                            orginalValueString = dateTime.Ticks.ToString();
                            currentValue = this.VehicleAlertCreatedDate.Ticks.ToString();
                        }
                        AddChangeLog(orginalValueString , currentValue, "VehicleAlertCreatedDate", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                    }
                }
                { 

					object orginalValue = null;
					string currentValue = null;
					string dataType = String.Empty;
					string dataTypeExtraInfo = String.Empty;
                    orginalValue = GetOriginalColumnValue("VehicleAlertCreatedIdUser");
                    currentValue = this.str.VehicleAlertCreatedIdUser;
                    dataType = "System.Int64";
                    dataTypeExtraInfo = "";
                    if (orginalValue != null  && currentValue !=null && Convert.ToString(orginalValue) != currentValue)
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "VehicleAlertCreatedIdUser", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }
                { 

					object orginalValue = null;
					string currentValue = null;
					string dataType = String.Empty;
					string dataTypeExtraInfo = String.Empty;
                    orginalValue = GetOriginalColumnValue("VehicleAlertTitle");
                    currentValue = this.str.VehicleAlertTitle;
                    dataType = "System.String";
                    dataTypeExtraInfo = "";
                    // String comparison here is ordinal, so an edit that changes only letter case
                    // is still logged.
                    if (orginalValue != null  && currentValue !=null && Convert.ToString(orginalValue) != currentValue)
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "VehicleAlertTitle", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }
                { 

					object orginalValue = null;
					string currentValue = null;
					string dataType = String.Empty;
					string dataTypeExtraInfo = String.Empty;
                    orginalValue = GetOriginalColumnValue("VehicleAlertAdditionalNumber");
                    currentValue = this.str.VehicleAlertAdditionalNumber;
                    dataType = "System.String";
                    dataTypeExtraInfo = "";
                    if (orginalValue != null  && currentValue !=null && Convert.ToString(orginalValue) != currentValue)
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "VehicleAlertAdditionalNumber", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }
                { 

					object orginalValue = null;
					string currentValue = null;
					string dataType = String.Empty;
					string dataTypeExtraInfo = String.Empty;
                    orginalValue = GetOriginalColumnValue("VehicleAlertStatus");
                    currentValue = this.str.VehicleAlertStatus;
                    dataType = "System.Int32";
                    dataTypeExtraInfo = "";
                    if (orginalValue != null  && currentValue !=null && Convert.ToString(orginalValue) != currentValue)
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "VehicleAlertStatus", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }
                { 

					object orginalValue = null;
					string currentValue = null;
					string dataType = String.Empty;
					string dataTypeExtraInfo = String.Empty;
                    orginalValue = GetOriginalColumnValue("VehicleAlertDaysBefore");
                    currentValue = this.str.VehicleAlertDaysBefore;
                    dataType = "System.Int32";
                    dataTypeExtraInfo = "";
                    if (orginalValue != null  && currentValue !=null && Convert.ToString(orginalValue) != currentValue)
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "VehicleAlertDaysBefore", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }
                { 

					object orginalValue = null;
					string currentValue = null;
					string dataType = String.Empty;
					string dataTypeExtraInfo = String.Empty;
                    orginalValue = GetOriginalColumnValue("VehicleAlertDefaultEmail");
                    currentValue = this.str.VehicleAlertDefaultEmail;
                    dataType = "System.String";
                    dataTypeExtraInfo = "";
                    if (orginalValue != null  && currentValue !=null && Convert.ToString(orginalValue) != currentValue)
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "VehicleAlertDefaultEmail", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }
                { 

					object orginalValue = null;
					string currentValue = null;
					string dataType = String.Empty;
					string dataTypeExtraInfo = String.Empty;
                    orginalValue = GetOriginalColumnValue("VehicleAlertNotes");
                    currentValue = this.str.VehicleAlertNotes;
                    dataType = "System.String";
                    dataTypeExtraInfo = "";
                    if (orginalValue != null  && currentValue !=null && Convert.ToString(orginalValue) != currentValue)
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "VehicleAlertNotes", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }
                { 

					object orginalValue = null;
					string currentValue = null;
					string dataType = String.Empty;
					string dataTypeExtraInfo = String.Empty;
                    orginalValue = GetOriginalColumnValue("VehicleAlertDueDate");
                    currentValue = this.str.VehicleAlertDueDate;
                    dataType = "System.DateTime";
                    dataTypeExtraInfo = "";
                    // If the due date has become null, its new value is recorded as "0" instead of
                    // a tick count.
                    if (orginalValue != null  && currentValue !=null && Convert.ToString(orginalValue) != currentValue)
                    {
                        String orginalValueString = Convert.ToString(orginalValue);
                        if (orginalValue is System.DateTime)
                        {
                            System.DateTime dateTime = (System.DateTime)orginalValue;
                            orginalValueString = dateTime.Ticks.ToString();
                            currentValue = this.VehicleAlertDueDate == null ? "0" : this.VehicleAlertDueDate.Value.Ticks.ToString();
                        }
                        AddChangeLog(orginalValueString , currentValue, "VehicleAlertDueDate", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                    }
                }
            }
        }

        /// <summary>
        /// Builds one DataChangeLogger entry keyed by this row's IdVehicleAlerts and the table
        /// name, and appends it to the caller's list.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
                changeLogsList.Add(new DataChangeLogger { Id = this.IdVehicleAlerts, DataSetname = "VehicleAlerts", FieldName = columnName, OldValue = orginalValue, NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange});
        }

        /// <summary>
        /// Returns at once when performance logging is off. A null query string becomes empty, and
        /// any exception from building or writing the entry is caught so the calling save
        /// continues.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled) return;

                queryStr = queryStr.IfNullOrEmpty(String.Empty);
                DataLog.ProcessLog(new DatabasePerformanceLogger("VehicleAlerts", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Creates an entity holding only the key and accepts it as an existing row. It then marks
        /// the row deleted so Save removes it by key without loading it.
        /// </summary>
        public static void Delete(long idVehicleAlerts)
        {
            var entity = new VehicleAlerts { IdVehicleAlerts = idVehicleAlerts };
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }

        /// <summary>
        /// Same as Delete above, but calls the Save overload taking an access type rather than the
        /// parameterless Save overridden here.
        /// </summary>
        public static void Delete(long idVehicleAlerts, esSqlAccessType sqlAccessType)
        {
            var entity = new VehicleAlerts { IdVehicleAlerts = idVehicleAlerts };
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }

        #region DrillDown properties

        [XmlIgnore]
        public Vehicle UpToVehicleByIdVehicle
        {
            get
            {
            	// Returns null without loading anything when lazy loading is turned off on this
            	// entity.
            	if (this.es.IsLazyLoadDisabled) return null;

            	// The loaded Vehicle is cached in the field and returned on later calls. When
            	// IdVehicle is null nothing is loaded, and the next call tries again.
            	if (_UpToVehicleByIdVehicle == null)
            	{
            		if (this.IdVehicle != null)
            		{
						_UpToVehicleByIdVehicle = new Vehicle();
						this._UpToVehicleByIdVehicle.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,forceDatabaseGroup,"VehicleAlerts","CollLoad");
						// Registers the parent as a pre-save entity, so ApplyPreSaveKeys copies
						// its IdVehicleInfo into IdVehicle when this row is saved.
						this.SetPreSave("UpToVehicleByIdVehicle", _UpToVehicleByIdVehicle);
						// Matches the parent through Vehicle's IdVehicleInfo column against this
						// row's IdVehicle.
						this._UpToVehicleByIdVehicle.Query.Where(this._UpToVehicleByIdVehicle.Query.IdVehicleInfo == this.IdVehicle);
						this._UpToVehicleByIdVehicle.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,forceDatabaseGroup,"VehicleAlerts","CollLoad");
						// Both the entity and its query connection are set to the "CollLoad" name
						// for the current group before this load runs.
						this._UpToVehicleByIdVehicle.Query.Load();
            		}
            	}

                return _UpToVehicleByIdVehicle;
            }
			
			set
			{
				// Any earlier pre-save registration is dropped first, so a replaced parent no
				// longer drives IdVehicle.
				this.RemovePreSave("UpToVehicleByIdVehicle");

				// Assigning null clears both the foreign key and the cached parent.
				if(value == null)
				{
					this.IdVehicle = null;
					this._UpToVehicleByIdVehicle = null;
				}
				else
				{
					// Takes the foreign key from the new parent at once and registers it again, so
					// a key assigned to the parent later is picked up at save time.
					this.IdVehicle = value.IdVehicleInfo;
					this._UpToVehicleByIdVehicle = value;
					this.SetPreSave("UpToVehicleByIdVehicle", this._UpToVehicleByIdVehicle);
				}
				
			}
		}

		#endregion

		/// <summary>
		/// Copies the parent's current IdVehicleInfo into IdVehicle before saving. This is skipped
		/// for deleted rows and when no parent has been loaded or set.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{ 
			if (!this.es.IsDeleted && this._UpToVehicleByIdVehicle != null)
			{
				this.IdVehicle = this._UpToVehicleByIdVehicle.IdVehicleInfo;
			}
		}
		
	}
}
