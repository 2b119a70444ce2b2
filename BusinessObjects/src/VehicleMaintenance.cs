/*
 * Represents one VehicleMaintenance row and saves it, copying the same row into every other
 * database group configured for this table. Save first stores this row with its change log and
 * timing entry, then saves each copy it prepared. Those copies carry lookForOtherTablesToSave set
 * to false, so their own Save goes straight to the base save. New copies come from Clone<T>, and
 * Clone(entity) refreshes a copy with the current non-id values. LogChanges turns each modified
 * column into a DataChangeLogger entry built by AddChangeLog, while LogDatabasePerformance records
 * timing and swallows its own failures. The static Delete methods remove a row by key without
 * loading it first.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'VehicleMaintenance' table
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("VehicleMaintenance")]
	public class VehicleMaintenance : esVehicleMaintenance
	{
		/// <summary>
		/// True for rows saved directly. Save clears it on the copies it makes for other groups, so
		/// saving a copy neither fans out again nor writes change logs or timing entries.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public VehicleMaintenance()
		{
		}

		/// <summary>
		/// RootHidden makes the debugger list the base entries directly instead of under a Debug
		/// node.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

		/// <summary>
		/// Returns a new, empty instance of the VehicleMaintenance class.
		/// </summary>
		/// <returns></returns>
		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			// Returns this subclass so that instances created through the base type are
			// VehicleMaintenance objects.
			return new VehicleMaintenance();
		}

		/// <summary>
		/// Creates a new object of type T and copies every column that does not start with "id", plus IdVehicle, into it.
		/// </summary>
		/// <returns>Return a new object with the non-id column values and IdVehicle copied</returns>

		public override T Clone<T>()
		{
			// Only non-id columns and the vehicle reference are copied, so the new object keeps no
			// key and the caller sets any other ids it needs.
			var o = System.Activator.CreateInstance<T>();

			List<string> columns = GetCurrentListOfColumns();
			foreach (var column in columns)
			{
				// The test ignores case, so any column whose name begins with "id" is skipped,
				// except the IdVehicle column.
				if (!column.ToLower().StartsWith("id") || column == VehicleMaintenanceMetadata.ColumnNames.IdVehicle)
				{
					// The cast of o to esEntity throws InvalidCastException when T is not an
					// esEntity type. Only the name prefix counts: VehicleMaintenanceCreatedIdUser
					// is copied even though it holds an id, while IdVehicleMaintenance is skipped.
					Object value = this.GetColumn(column);
					((EntitySpaces.Core.esEntity)(Object)o).SetColumn(column, value);
				}
			}
			return o;
		}

		/// <summary>
		/// Copies every column whose name does not begin with "id", ignoring case, onto an existing
		/// entity. Unlike Clone&lt;T&gt;, it also skips IdVehicle, so the target keeps its own key
		/// and vehicle reference. Save uses it to bring a loaded or freshly cloned copy up to date
		/// with this row.
		/// </summary>
		public void Clone(EntitySpaces.Core.esEntity entity)
		{
			List<string> columns = GetCurrentListOfColumns();
			foreach (var column in columns)
			{
				if (!column.ToLower().StartsWith("id"))
				{
					Object value = this.GetColumn(column);
					entity.SetColumn(column, value);
				}
			}
		}

		public override void Save()
		{
			{
				// The connection is chosen from the forced database group before anything is
				// saved. Each copy sets its own group through ForceDataBaseGroup.
				base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "VehicleMaintenance", "Save");
				// Captured before base.Save, so the later loop tests the state the row had when
				// Save began.
				bool isAdded = this.RowState == EntitySpaces.Interfaces.esDataRowState.Added;

				List<VehicleMaintenance> vehicleMaintenance_List = new List<VehicleMaintenance>();

				// Only a row saved directly looks up other groups; a copy skips to a plain
				// base.Save with no logging.
				if (lookForOtherTablesToSave)
				{
					// Each number in the list is another database group that receives the same
					// row. An empty list leaves vehicleMaintenance_List empty, so only this row is
					// saved. Rows in any state other than Modified or Added, such as Deleted, get
					// no copies.
					List<int> databaseGroupNumberList = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("VehicleMaintenance", this.forceDatabaseGroup);
					foreach (int group in databaseGroupNumberList)
					{
						//Updating the same row to other database(s)
						if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
						{
							var vehicleMaintenance = new VehicleMaintenance();
							vehicleMaintenance.ForceDataBaseGroup(group);
							// A modified row is first looked up by key in the target group, and a
							// row found there is updated in place. If it is missing and the group
							// is not 0, a clone carrying this row's key is built and marked Added,
							// so the save inserts it.
							if ((!vehicleMaintenance.LoadByPrimaryKey(this.IdVehicleMaintenance)) && (group != 0))
							{
								//If row does not exist in the other database , then it must be added first
								vehicleMaintenance = this.Clone<VehicleMaintenance>();
								// Clone<T> skips the key, so it is set by hand to keep the same id
								// in both databases.
								vehicleMaintenance.IdVehicleMaintenance = this.IdVehicleMaintenance;
								// Turning off auto-increment on the key column lets the insert use
								// the copied id instead of one generated by the target database.
								vehicleMaintenance.Meta.Columns.FindByColumnName(VehicleMaintenanceMetadata.ColumnNames.IdVehicleMaintenance).IsAutoIncrement = false;
								vehicleMaintenance.ForceDataBaseGroup(group);
								// Marked Added so the copy is inserted, not saved as an update of
								// a row the group lacks.
								vehicleMaintenance.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
							}
							vehicleMaintenance.lookForOtherTablesToSave = false; // To Avoid the cycle
							// Overwrites the non-id columns of the loaded or cloned copy with this
							// row's current values, so the target group receives the same changes.
							this.Clone(vehicleMaintenance);
							vehicleMaintenance_List.Add(vehicleMaintenance);
						}
						//Saving the same row to other database(s)
						else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
						{
							// A new row has no key yet, so the clone is left keyless here and
							// receives the key after this row is saved.
							var vehicleMaintenance = this.Clone<VehicleMaintenance>();
							vehicleMaintenance.ForceDataBaseGroup(group);
							vehicleMaintenance.lookForOtherTablesToSave = false; // To Avoid the cycle
								vehicleMaintenance_List.Add(vehicleMaintenance);
						}
					}
				}
				else
				{
					// Plain save for copies, with no change log, search text or timing entry.
					base.Save();
					return;
				}

				// The timing covers change logging, search text, the save and log processing.
				DateTime startQuery = DateTime.UtcNow;
				var changeLogsList = new List<DataAccess.LoggingBase>();
				// LogChanges runs before base.Save and compares original values against current
				// ones. It adds entries only for a Modified row.
				LogChanges(changeLogsList);
				SetSearchText();
				base.Save();
				// Logs are processed only after the save has gone through; an exception from
				// base.Save skips them.
				if (changeLogsList.Count > 0)
				{
					DataAccess.DataLog.ProcessLog(changeLogsList);
				}

				DateTime endQuery = DateTime.UtcNow;
				LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);

				// Copies are saved after this row so that a new row's generated key can be given
				// to them.
				foreach (VehicleMaintenance home in vehicleMaintenance_List)
				{
					if (isAdded)
					{
						// Example: this row is inserted with two other groups configured. After
						// base.Save it holds key 57, so both copies get 57 with auto-increment
						// off, and each group stores the row under the same key.
						home.IdVehicleMaintenance = this.IdVehicleMaintenance;

						home.Meta.Columns.FindByColumnName(VehicleMaintenanceMetadata.ColumnNames.IdVehicleMaintenance).IsAutoIncrement = false;

					}
					// Each copy's own Save sees lookForOtherTablesToSave set to false and goes
					// straight to base.Save, so copying stops after one level.
					home.Save();
				}
			}
		}

		internal void SetSearchText()
		{
			// Returns at once unless the row is Added or Modified.
			if (this.RowState != EntitySpaces.Interfaces.esDataRowState.Added &&
				this.RowState != EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				return;
			}
			var s = string.Empty;
		}
		public string GetColumnType(string columnName)
		{
			// Maps a column name to the .NET type name used for it in the change log. The odometer
			// is kept as System.String.
			switch (columnName)
			{
				case VehicleMaintenanceMetadata.ColumnNames.IdVehicleMaintenance: return "System.Int64";
				case VehicleMaintenanceMetadata.ColumnNames.IdVehicle: return "System.Int64";
				case VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceDateTime: return "System.DateTime";
				case VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceStatus: return "System.Int32";
				case VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceCreatedIdUser: return "System.Int64";
				case VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceOdometer: return "System.String";
				case VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceType: return "System.Int32";
				case VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceDescription: return "System.String";
				case VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceLabourHours: return "System.Decimal";
				case VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceLabourCost: return "System.Decimal";
				case VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceMiscCost: return "System.Decimal";
				case VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenancePartsCost: return "System.Decimal";
				case VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceTaxCost: return "System.Decimal";
				case VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceTotalCost: return "System.Decimal";
				case VehicleMaintenanceMetadata.ColumnNames.VehiclemaintenanceCreatedDate: return "System.DateTime";
				case VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceAdditionalNotes: return "System.String";
				case VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceLabourHourlyRate: return "System.Decimal";
			}
			// An unknown name, including null, yields an empty string.
			return "";
		}


		internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
		{
			// Only a Modified row produces entries; Added, Deleted and unchanged rows leave the
			// list as it is. The key column is not compared.
			if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{

				object orginalValue = null;
				String currentValue = null;
				String dataType = string.Empty;
				String dataTypeExtraInfo = string.Empty;
				orginalValue = this.GetOriginalColumnValue(VehicleMaintenanceMetadata.ColumnNames.IdVehicle);
				currentValue = this.str.IdVehicle;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				// Each column follows the same pattern. The original value is turned into a string
				// and compared with the current string form from str, and a change is logged only
				// when both sides are non-null, so nothing is logged if either is null. For
				// example, a status going from 1 to 2 compares "1" with "2" and adds one entry
				// with OldValue "1" and NewValue "2".
				if (orginalValue != null && currentValue != null)
				{

					if (Convert.ToString(orginalValue) != currentValue)
					{
						AddChangeLog(Convert.ToString(orginalValue), currentValue, BusinessObjects.VehicleMaintenanceMetadata.PropertyNames.IdVehicle, String.Empty, dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
					}
				}
				orginalValue = this.GetOriginalColumnValue(VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceDateTime);
				currentValue = this.str.VehicleMaintenanceDateTime;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						var orgOne = Convert.ToString(orginalValue);
						// For a DateTime column whose strings differ, both sides are logged as
						// tick counts. The current one is taken from the typed property rather
						// than from its string form.
						if (orginalValue is DateTime)
						{
							var originalDate = (DateTime)orginalValue;
							orgOne = originalDate.Ticks.ToString();
							currentValue = VehicleMaintenanceDateTime.Ticks.ToString();
						}
						AddChangeLog(orgOne, currentValue, BusinessObjects.VehicleMaintenanceMetadata.PropertyNames.VehicleMaintenanceDateTime, String.Empty, dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
					}
				}
				orginalValue = this.GetOriginalColumnValue(VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceStatus);
				currentValue = this.str.VehicleMaintenanceStatus;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null)
				{

					if (Convert.ToString(orginalValue) != currentValue)
					{
						AddChangeLog(Convert.ToString(orginalValue), currentValue, BusinessObjects.VehicleMaintenanceMetadata.PropertyNames.VehicleMaintenanceStatus, String.Empty, dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
					}
				}
				orginalValue = this.GetOriginalColumnValue(VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceCreatedIdUser);
				currentValue = this.str.VehicleMaintenanceCreatedIdUser;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null)
				{

					if (Convert.ToString(orginalValue) != currentValue)
					{
						AddChangeLog(Convert.ToString(orginalValue), currentValue, BusinessObjects.VehicleMaintenanceMetadata.PropertyNames.VehicleMaintenanceCreatedIdUser, String.Empty, dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
					}
				}
				orginalValue = this.GetOriginalColumnValue(VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceOdometer);
				currentValue = this.str.VehicleMaintenanceOdometer;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null)
				{

					if (Convert.ToString(orginalValue) != currentValue)
					{
						AddChangeLog(Convert.ToString(orginalValue), currentValue, BusinessObjects.VehicleMaintenanceMetadata.PropertyNames.VehicleMaintenanceOdometer, String.Empty, dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
					}
				}
				orginalValue = this.GetOriginalColumnValue(VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceType);
				currentValue = this.str.VehicleMaintenanceType;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null)
				{

					if (Convert.ToString(orginalValue) != currentValue)
					{
						AddChangeLog(Convert.ToString(orginalValue), currentValue, BusinessObjects.VehicleMaintenanceMetadata.PropertyNames.VehicleMaintenanceType, String.Empty, dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
					}
				}
				orginalValue = this.GetOriginalColumnValue(VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceDescription);
				currentValue = this.str.VehicleMaintenanceDescription;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null)
				{

					if (Convert.ToString(orginalValue) != currentValue)
					{
						AddChangeLog(Convert.ToString(orginalValue), currentValue, BusinessObjects.VehicleMaintenanceMetadata.PropertyNames.VehicleMaintenanceDescription, String.Empty, dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
					}
				}
				orginalValue = this.GetOriginalColumnValue(VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceLabourHours);
				currentValue = this.str.VehicleMaintenanceLabourHours;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null)
				{

					if (Convert.ToString(orginalValue) != currentValue)
					{
						AddChangeLog(Convert.ToString(orginalValue), currentValue, BusinessObjects.VehicleMaintenanceMetadata.PropertyNames.VehicleMaintenanceLabourHours, String.Empty, dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
					}
				}
				orginalValue = this.GetOriginalColumnValue(VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceLabourCost);
				currentValue = this.str.VehicleMaintenanceLabourCost;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null)
				{

					if (Convert.ToString(orginalValue) != currentValue)
					{
						AddChangeLog(Convert.ToString(orginalValue), currentValue, BusinessObjects.VehicleMaintenanceMetadata.PropertyNames.VehicleMaintenanceLabourCost, String.Empty, dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
					}
				}
				orginalValue = this.GetOriginalColumnValue(VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceMiscCost);
				currentValue = this.str.VehicleMaintenanceMiscCost;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null)
				{

					if (Convert.ToString(orginalValue) != currentValue)
					{
						AddChangeLog(Convert.ToString(orginalValue), currentValue, BusinessObjects.VehicleMaintenanceMetadata.PropertyNames.VehicleMaintenanceMiscCost, String.Empty, dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
					}
				}
				orginalValue = this.GetOriginalColumnValue(VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenancePartsCost);
				currentValue = this.str.VehicleMaintenancePartsCost;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null)
				{

					if (Convert.ToString(orginalValue) != currentValue)
					{
						AddChangeLog(Convert.ToString(orginalValue), currentValue, BusinessObjects.VehicleMaintenanceMetadata.PropertyNames.VehicleMaintenancePartsCost, String.Empty, dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
					}
				}
				orginalValue = this.GetOriginalColumnValue(VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceTaxCost);
				currentValue = this.str.VehicleMaintenanceTaxCost;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null)
				{

					if (Convert.ToString(orginalValue) != currentValue)
					{
						AddChangeLog(Convert.ToString(orginalValue), currentValue, BusinessObjects.VehicleMaintenanceMetadata.PropertyNames.VehicleMaintenanceTaxCost, String.Empty, dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
					}
				}
				orginalValue = this.GetOriginalColumnValue(VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceTotalCost);
				currentValue = this.str.VehicleMaintenanceTotalCost;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null)
				{

					if (Convert.ToString(orginalValue) != currentValue)
					{
						AddChangeLog(Convert.ToString(orginalValue), currentValue, BusinessObjects.VehicleMaintenanceMetadata.PropertyNames.VehicleMaintenanceTotalCost, String.Empty, dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
					}
				}
				orginalValue = this.GetOriginalColumnValue(VehicleMaintenanceMetadata.ColumnNames.VehiclemaintenanceCreatedDate);
				currentValue = this.str.VehiclemaintenanceCreatedDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null)
				{
					if (Convert.ToString(orginalValue) != currentValue)
					{
						var orgOne = Convert.ToString(orginalValue);
						if (orginalValue is DateTime)
						{
							orgOne = ((DateTime)orginalValue).Ticks.ToString();
							currentValue = VehiclemaintenanceCreatedDate.Ticks.ToString();
						}
						AddChangeLog(orgOne, currentValue, BusinessObjects.VehicleMaintenanceMetadata.PropertyNames.VehiclemaintenanceCreatedDate, String.Empty, dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
					}
				}
				orginalValue = this.GetOriginalColumnValue(VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceAdditionalNotes);
				currentValue = this.str.VehicleMaintenanceAdditionalNotes;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null)
				{

					if (Convert.ToString(orginalValue) != currentValue)
					{
						AddChangeLog(Convert.ToString(orginalValue), currentValue, BusinessObjects.VehicleMaintenanceMetadata.PropertyNames.VehicleMaintenanceAdditionalNotes, String.Empty, dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
					}
				}
				orginalValue = this.GetOriginalColumnValue(VehicleMaintenanceMetadata.ColumnNames.VehicleMaintenanceLabourHourlyRate);
				currentValue = this.str.VehicleMaintenanceLabourHourlyRate;
				dataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null)
				{

					if (Convert.ToString(orginalValue) != currentValue)
					{
						AddChangeLog(Convert.ToString(orginalValue), currentValue, BusinessObjects.VehicleMaintenanceMetadata.PropertyNames.VehicleMaintenanceLabourHourlyRate, String.Empty, dataType, dataTypeExtraInfo, String.Empty, String.Empty, String.Empty, String.Empty, changeLogsList, false);
					}
				}
			}
		}

		/// <summary>
		/// Builds one DataChangeLogger entry keyed by this row's id and the VehicleMaintenance data
		/// set name, then appends it to the caller's list. Nothing is written until the list
		/// reaches DataLog.ProcessLog.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			DataAccess.DataChangeLogger LoggingBase = new DataAccess.DataChangeLogger();

			// LogChanges calls this only for Modified rows, so the id is the existing key and each
			// entry points at the changed row.
			LoggingBase.Id = this.IdVehicleMaintenance;
			LoggingBase.DataSetname = "VehicleMaintenance";
			LoggingBase.FieldName = columnName;
			LoggingBase.OldValue = orginalValue;
			LoggingBase.NewValue = currentValue;
			LoggingBase.DataType = dataType;
			LoggingBase.DisplayFieldName = overrideColumnName;
			LoggingBase.EnumName = enumName;
			LoggingBase.LookupRefFormula = lookupRefFormula;
			LoggingBase.LookupForeignKeyFormula = lookupForeignKeyFormula;
			LoggingBase.DataTypeExtraInfo = extraInfo;
			LoggingBase.HiddenDataChange = hiddenDataChange;
			changeLogsList.Add(LoggingBase);
		}

		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
		{
			// The whole body sits in a try with an empty catch. A failure while building or
			// sending the timing entry therefore never reaches the caller, and the save it
			// measures still stands.
			try
			{
				// Returns at once when performance logging is turned off, so no logger object is
				// built.
				if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled) return;
				queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, String.Empty);
				DataAccess.DatabasePerformanceLogger databaseLogger = new DataAccess.DatabasePerformanceLogger("VehicleMaintenance", startQuery, endQuery, queryStr, rowCount, queryType);
				DataAccess.DataLog.ProcessLog(databaseLogger);
			}
			catch { }
		}

		/// <summary>
		/// Deletes by key without loading the row. The entity holds only the key, AcceptChanges
		/// makes it an unchanged row, and MarkAsDeleted then turns it into a delete. This overload
		/// passes the given access type to Save.
		/// </summary>
		public static void Delete(Int64 idVehicleMaintenance, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			var entity = new VehicleMaintenance();
			entity.IdVehicleMaintenance = idVehicleMaintenance;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
	
		/// <summary>
		/// Same steps as the other overload, but this one goes through Save(), which picks the
		/// connection by database group. A Deleted row gets no copies there, so only this group's
		/// row is removed.
		/// </summary>
		public static void Delete(Int64 idVehicleMaintenance)
		{
			var entity = new VehicleMaintenance();
			entity.IdVehicleMaintenance = idVehicleMaintenance;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}
	}
}
