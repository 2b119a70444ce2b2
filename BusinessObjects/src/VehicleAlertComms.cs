/*
 * Adds save, change-logging and delete behaviour to the VehicleAlertComms entity on top of its
 * generated base class. Save picks a connection for the entity's database group and records
 * changed columns while the original values can still be read. It then writes the row, logs the
 * timing, and writes a copy of the row to each further group that SessionData returns for this
 * table. Copies are built with Clone, which skips every column whose name starts with "id". They
 * carry lookForOtherTablesToSave set to false, so their own Save only calls the base save. A new
 * row's copies receive its generated key only after the main insert.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Data.Common;
using System.Diagnostics;
using DataAccess;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'VehicleAlertComms' table
	/// </summary>

	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("VehicleAlertComms")]
	public class VehicleAlertComms : esVehicleAlertComms
	{
		/// <summary>
		/// True on entities that callers create. Save sets it to false on the per-group copies, so
		/// their Save goes straight to base.Save without copying again or writing change and
		/// performance logs.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		public VehicleAlertComms()
		{

		}

		/// <summary>
		/// RootHidden makes the debugger list the base entries directly under the entity; the
		/// DebuggerDisplay text on the class reads the same property.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		/// <summary>
		/// Returns an instance of this derived type, so entities created through the base class get
		/// the overrides defined here.
		/// </summary>
		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			return new VehicleAlertComms();
		}

		/// <summary>
		/// Creates a new T and copies each current column except those whose lowercase name starts
		/// with "id". For this table that skips IdVehicleAlertComms, IdVehicleAlerts and
		/// IdEmailSent, leaving only VehicleAlertCommsStatus and VehicleAlertCommsCreatedDate to be
		/// copied. Callers set the key on the clone themselves.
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
		/// Uses the same column filter as Clone&lt;T&gt; but writes into an existing entity. A row
		/// loaded from another group keeps its own key and id columns and takes this row's other
		/// values.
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
			
			// The connection name depends on forceDatabaseGroup, so a forced group must be set
			// before Save is called.
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,forceDatabaseGroup,"VehicleAlertComms","Save");
			// Read before base.Save, because the loop at the end still needs to know that the row
			// was new after the insert has run.
			bool alsoSaveToHistoricalFlag = this.RowState == esDataRowState.Added;
			var perGroupEntities = new List<VehicleAlertComms>();
			if (this.lookForOtherTablesToSave)
			{
				// Each group number returned for this table gets one copy. Deleted and Unchanged
				// rows add none, so a delete only reaches this entity's own group.
				foreach (var groupNumber in SessionData.IfCommonSavetoOtherGroupNumbers("VehicleAlertComms",forceDatabaseGroup))
				{
					if (this.RowState == esDataRowState.Modified)
					{
						VehicleAlertComms entityToSave = new VehicleAlertComms();
						entityToSave.ForceDataBaseGroup(groupNumber);
						// Looks for the same key in the target group. If the key is missing there
						// and the group is not 0, a clone with the same key is inserted instead,
						// with auto-increment switched off so the explicit key is written. If the
						// group is 0 and the key is missing, the unloaded entity is kept and only
						// receives the copied values.
						if (entityToSave.LoadByPrimaryKey(this.IdVehicleAlertComms) == false && groupNumber != 0)
						{
							entityToSave = Clone<VehicleAlertComms>();
							entityToSave.IdVehicleAlertComms = this.IdVehicleAlertComms;
							entityToSave.Meta.Columns.FindByColumnName("IdVehicleAlertComms").IsAutoIncrement = false;
							entityToSave.ForceDataBaseGroup(groupNumber);
							entityToSave.RowState = esDataRowState.Added;
						}
						entityToSave.lookForOtherTablesToSave = false;
						// Copies the non-id values onto the row that was found or cloned, so the
						// target holds this row's current data.
						Clone(entityToSave);
						perGroupEntities.Add(entityToSave);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// A new row has no key yet; the key is given to this clone after the main
						// insert below.
						VehicleAlertComms entityToSave = Clone<VehicleAlertComms>();
						entityToSave.ForceDataBaseGroup(groupNumber);
						entityToSave.lookForOtherTablesToSave = false;
						perGroupEntities.Add(entityToSave);
					}
				}
			}
			else
			{
				// Only per-group copies reach this branch, and they are written without change or
				// performance logging.
				base.Save();
				return;
			}

			DateTime startQuery = DateTime.UtcNow;
			// LogChanges must run before base.Save, while GetOriginalColumnValue still returns the
			// values that were loaded from the database.
			var changeLogsList = new List<LoggingBase>(); LogChanges(changeLogsList); SetSearchText();
			base.Save();
			if (changeLogsList.Count >0)
				DataLog.ProcessLog(changeLogsList);

			DateTime endQuery = DateTime.UtcNow;
			// The timing covers the save and the change-log processing. It counts one row and
			// passes the last SQL the query object ran.
			LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);
			// Copies are saved after the main row. For an insert, the key generated by the
			// database is then known and is given to each copy with auto-increment off, so every
			// group stores the row under the same key.
			foreach (var item in perGroupEntities)
			{
				if (alsoSaveToHistoricalFlag)
				{
					item.IdVehicleAlertComms = this.IdVehicleAlertComms;
					item.Meta.Columns.FindByColumnName("IdVehicleAlertComms").IsAutoIncrement = false;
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
        /// Returns the .NET type name of a column, matching the dataType strings used in
        /// LogChanges. Any other name, including one in a different case, returns an empty string.
        /// </summary>
        public String GetColumnType(String columnName)
        {
            switch (columnName)
            {
                case "IdVehicleAlertComms": return "System.Int64";
                case "IdVehicleAlerts": return "System.Int64";
                case "VehicleAlertCommsStatus": return "System.Int32";
                case "VehicleAlertCommsCreatedDate": return "System.DateTime";
                case "IdEmailSent": return "System.Int64";
                default: return "";
            }
        }

        /// <summary>
        /// Compares only Modified rows. For each non-key column it turns the original value into a
        /// string and compares it with the current string form from str. A change is listed only
        /// when both values are non-null, so a change to or from null is not recorded.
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
                    orginalValue = GetOriginalColumnValue("IdVehicleAlerts");
                    currentValue = this.str.IdVehicleAlerts;
                    dataType = "System.Int64";
                    dataTypeExtraInfo = "";
                    if (orginalValue != null  && currentValue !=null && Convert.ToString(orginalValue) != currentValue)
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "IdVehicleAlerts", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }
                { 

					object orginalValue = null;
					string currentValue = null;
					string dataType = String.Empty;
					string dataTypeExtraInfo = String.Empty;
                    orginalValue = GetOriginalColumnValue("VehicleAlertCommsStatus");
                    currentValue = this.str.VehicleAlertCommsStatus;
                    dataType = "System.Int32";
                    dataTypeExtraInfo = "";
                    if (orginalValue != null  && currentValue !=null && Convert.ToString(orginalValue) != currentValue)
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "VehicleAlertCommsStatus", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }
                { 

					object orginalValue = null;
					string currentValue = null;
					string dataType = String.Empty;
					string dataTypeExtraInfo = String.Empty;
                    orginalValue = GetOriginalColumnValue("VehicleAlertCommsCreatedDate");
                    currentValue = this.str.VehicleAlertCommsCreatedDate;
                    dataType = "System.DateTime";
                    dataTypeExtraInfo = "";
                    // The date is compared as text but recorded as tick counts on both sides, so
                    // the log holds exact values that do not depend on date formatting.
                    if (orginalValue != null  && currentValue !=null && Convert.ToString(orginalValue) != currentValue)
                    {
                        String orginalValueString = Convert.ToString(orginalValue);
                        if (orginalValue is System.DateTime)
                        {
                            System.DateTime dateTime = (System.DateTime)orginalValue;
                            orginalValueString = dateTime.Ticks.ToString();
                            currentValue = this.VehicleAlertCommsCreatedDate.Ticks.ToString();
                        }
                        AddChangeLog(orginalValueString , currentValue, "VehicleAlertCommsCreatedDate", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                    }
                }
                { 

					object orginalValue = null;
					string currentValue = null;
					string dataType = String.Empty;
					string dataTypeExtraInfo = String.Empty;
                    orginalValue = GetOriginalColumnValue("IdEmailSent");
                    currentValue = this.str.IdEmailSent;
                    dataType = "System.Int64";
                    dataTypeExtraInfo = "";
                    if (orginalValue != null  && currentValue !=null && Convert.ToString(orginalValue) != currentValue)
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "IdEmailSent", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }
            }
        }

        /// <summary>
        /// Wraps one column change in a DataChangeLogger keyed by this row's IdVehicleAlertComms
        /// and the table name. The caller hands the list to DataLog only after the save has run.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
                changeLogsList.Add(new DataChangeLogger { Id = this.IdVehicleAlertComms, DataSetname = "VehicleAlertComms", FieldName = columnName, OldValue = orginalValue, NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange});
        }

        /// <summary>
        /// Does nothing unless the performance logger is enabled. A null query string becomes
        /// empty, and any exception raised while building or writing the entry is caught, so the
        /// calling save continues.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled) return;

                queryStr = queryStr.IfNullOrEmpty(String.Empty);
                DataLog.ProcessLog(new DatabasePerformanceLogger("VehicleAlertComms", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds an entity holding only the key and accepts it as an existing, unchanged row. It
        /// then marks the row deleted, so Save issues a delete by key without loading the row
        /// first.
        /// </summary>
        public static void Delete(long idVehicleAlertComms)
        {
            var entity = new VehicleAlertComms { IdVehicleAlertComms = idVehicleAlertComms };
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }

        /// <summary>
        /// Works like the Delete above, but saves through the overload that takes an access type
        /// instead of the parameterless Save overridden in this class.
        /// </summary>
        public static void Delete(long idVehicleAlertComms, esSqlAccessType sqlAccessType)
        {
            var entity = new VehicleAlertComms { IdVehicleAlertComms = idVehicleAlertComms };
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }
    }
}
