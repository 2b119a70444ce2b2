/*
 * Represents one device log row and saves it on the SQL2 connection for its forced database group.
 * It also copies the row into every other group number the session reports for the DeviceLog
 * table. Save builds one copy per extra group, saves this row with change logging and a timing
 * record, then saves the copies with the new key and device id carried over. The copies are
 * flagged so that their own Save does a plain base save. Static Delete methods remove a row by
 * key, and UpToDeviceByIdDevice lazily loads the linked Device.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("DeviceLog")]
	public class DeviceLog : esDeviceLog
	{
		#region Custom Properties (SaveOverride)


		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

        /// <summary>
        /// Required for EntitySpaces.
        /// </summary>
		override public esEntity CreateInstance()
		{
			return new DeviceLog();
		}

		/// <summary>
		/// Builds a new T and copies every column whose name does not start with "id" in any case.
		/// For example, IdDeviceLog and IdDevice are skipped, while DeviceIdUser, DeviceIdClient,
		/// DeviceLog and DeviceLogDate are copied, so callers set keys and the device id
		/// themselves.
		/// </summary>
		override public T Clone<T>()
		{
			var toReturn = Activator.CreateInstance<T>();
			foreach (var key in GetCurrentListOfColumns())
			{
				if (!key.ToLower().StartsWith("id"))
				{
					var value = GetColumn(key);
					toReturn.SetColumn(key, value);

				}
			}
			return toReturn;
		}

		/// <summary>
		/// Does the same column copy as Clone&lt;T&gt;, but onto an existing entity, overwriting
		/// its non-id columns with this row's values.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (var key in GetCurrentListOfColumns())
			{
				if (!key.ToLower().StartsWith("id"))
				{
					var value = GetColumn(key);
					entity.SetColumn(key, value);

				}
			}
		}

		/// <summary>
		/// Cleared on the copies that Save makes for other groups, so saving a copy skips the
		/// fan-out and goes straight to base.Save.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		public override void Save()
		{

			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, this.forceDatabaseGroup, "DeviceLog", "Save");

			// Read before base.Save changes the row state. The loop at the end uses it to copy the
			// inserted key onto the copies.
			bool isnew = (this.RowState == esDataRowState.Added);
			var changeLogsList = new List<DataAccess.LoggingBase>();

			var saveLogs = new List<DeviceLog>();

			if (lookForOtherTablesToSave)
			{
				// Find the group numbers, that need also savings (mandatory)
				// Also force them to have the correct data

				// get new groups
				foreach (int groupnumber in SessionData.IfCommonSavetoOtherGroupNumbers("DeviceLog", this.forceDatabaseGroup))
				{
					// need to see if this record exist

					if (this.RowState == esDataRowState.Modified)
					{
						// For a modified row, the copy in the target group is loaded by the same
						// key. If it is missing, a new row is built there with that key, except
						// in group 0, which then gets no copy.
						var entity = new DeviceLog();
						entity.ForceDataBaseGroup(groupnumber);
						if (!entity.LoadByPrimaryKey(this.IdDeviceLog))
						{
							if (groupnumber == 0) continue;
							// The clone lacks IdDeviceLog, so the key is set by hand and
							// auto-increment is switched off for that column. The insert in the
							// other group then keeps this row's id.
							entity = this.Clone<DeviceLog>();
							entity.IdDeviceLog = this.IdDeviceLog;
							entity.Meta.Columns.FindByColumnName("IdDeviceLog").IsAutoIncrement = false;
							entity.ForceDataBaseGroup(groupnumber);
							// Marked Added so that its Save inserts rather than updates.
							entity.RowState = esDataRowState.Added;
						}
						entity.lookForOtherTablesToSave = false;

						// Overwrites the target's non-id columns with this row's current values,
						// whether the target was loaded or newly built.
						Clone(entity);

						saveLogs.Add(entity);
					}
					// if added then it must not exist
					else if (this.RowState == esDataRowState.Added)
					{
						// A new row has no key yet. It is filled in after this row is inserted, in
						// the loop at the end.
						var entity = this.Clone<DeviceLog>();
						entity.ForceDataBaseGroup(groupnumber);
						entity.lookForOtherTablesToSave = false;
						saveLogs.Add(entity);
					}
				}
			}
			else
			{
				// Save Everything
				base.Save();
				return;
			}
			// Save this
			DateTime startQuery = DateTime.UtcNow;

			//Apply Change Logs

			this.LogChanges(changeLogsList);

			this.SetSearchText();
			// Save Everything
			base.Save();
			if(changeLogsList.Count>0)
			{
				DataLog.ProcessLog(changeLogsList);
			}

			DateTime endQuery = DateTime.UtcNow;


			// The row count is 1 because a single entity was saved. LastQuery supplies the SQL
			// text.
			LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);

			// Copies are saved only after this row, so a newly inserted key already exists to
			// copy.
			foreach (DeviceLog entitySave in saveLogs)
			{
				if (isnew)
				{

					entitySave.IdDeviceLog = this.IdDeviceLog; // Copy over primary key too
					entitySave.Meta.Columns.FindByColumnName("IdDeviceLog").IsAutoIncrement = false;
				}
				// Set again because Clone skips columns starting with "id". Without this, a copy
				// would lack the device id or keep a stale one.
				entitySave.IdDevice = this.IdDevice;
				entitySave.Save();
			}

		}



		internal void SetSearchText()
		{
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
			{
				return;

			}
			string strSearchtext =  string.Empty;
		}

		/// <summary>
		/// Maps each DeviceLog column name to its CLR type name. Any other name, including a
		/// differently cased one, returns an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdDeviceLog":
					return "System.Int64";
				case "IdDevice":
					return "System.Int64";
				case "DeviceIdUser":
					return "System.Int64";
				case "DeviceIdClient":
					return "System.Int64";
				case "DeviceLog":
					return "System.String";
				case "DeviceLogDate":
					return "System.DateTime";
				default:
					return "";

			}

		}

		//Log Changes
		internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
		{
			// Only modified rows are compared. For each column, the original and current values
			// are compared as strings, and a change is recorded only when both are non-null and
			// differ.
			if (this.RowState == esDataRowState.Modified)
			{
				object oldValue = null;
				string newValue = null;
				string colDataType = string.Empty;
				string colExtraInfo = string.Empty;


								oldValue = this.GetOriginalColumnValue(DeviceLogMetadata.ColumnNames.IdDevice);
									newValue = str.IdDevice;
									colDataType = "System.Int64";
									colExtraInfo = string.Empty;			
				if (oldValue != null && newValue != null && Convert.ToString(oldValue) != newValue)
				{
					AddChangeLog(Convert.ToString(oldValue), newValue, DeviceLogMetadata.ColumnNames.IdDevice, "", colDataType, colExtraInfo, "", "", "" , "", changeLogsList, false);
				}										
				oldValue = this.GetOriginalColumnValue(DeviceLogMetadata.ColumnNames.DeviceIdUser);
									newValue = str.DeviceIdUser;
									colDataType = "System.Int64";
									colExtraInfo = string.Empty;			
				if (oldValue != null && newValue != null && Convert.ToString(oldValue) != newValue)
				{
					AddChangeLog(Convert.ToString(oldValue), newValue, DeviceLogMetadata.ColumnNames.DeviceIdUser, "", colDataType, colExtraInfo, "", "", "" , "", changeLogsList, false);
				}										
				oldValue = this.GetOriginalColumnValue(DeviceLogMetadata.ColumnNames.DeviceIdClient);
									newValue = str.DeviceIdClient;
									colDataType = "System.Int64";
									colExtraInfo = string.Empty;			
				if (oldValue != null && newValue != null && Convert.ToString(oldValue) != newValue)
				{
					AddChangeLog(Convert.ToString(oldValue), newValue, DeviceLogMetadata.ColumnNames.DeviceIdClient, "", colDataType, colExtraInfo, "", "", "" , "", changeLogsList, false);
				}										
				oldValue = this.GetOriginalColumnValue(DeviceLogMetadata.ColumnNames.DeviceLog);
									newValue = str.DeviceLog;
									colDataType = "System.String";
									colExtraInfo = string.Empty;			
				if (oldValue != null && newValue != null && Convert.ToString(oldValue) != newValue)
				{
					AddChangeLog(Convert.ToString(oldValue), newValue, DeviceLogMetadata.ColumnNames.DeviceLog, "", colDataType, colExtraInfo, "", "", "" , "", changeLogsList, false);
				}										
				oldValue = this.GetOriginalColumnValue(DeviceLogMetadata.ColumnNames.DeviceLogDate);
									newValue = str.DeviceLogDate;
									colDataType = "System.DateTime";
									colExtraInfo = string.Empty;			
				if (oldValue != null && newValue != null && Convert.ToString(oldValue) != newValue)
				{
				// Dates are logged as tick counts rather than culture-formatted text. For example,
				// one second after midnight of 1 January 0001 becomes "10000000".
				if (oldValue is DateTime) { DateTime dt = (DateTime)oldValue; oldValue = dt.Ticks.ToString(); newValue = this.DeviceLogDate.Ticks.ToString(); }
					AddChangeLog(Convert.ToString(oldValue), newValue, DeviceLogMetadata.ColumnNames.DeviceLogDate, "", colDataType, colExtraInfo, "", "", "" , "", changeLogsList, false);
				}				
			}
		}

		/// <summary>
		/// Wraps one column change in a DataChangeLogger keyed by this row's IdDeviceLog and
		/// appends it to the caller's list. Nothing is written until the list reaches
		/// DataLog.ProcessLog.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(new DataAccess.DataChangeLogger()
			{
				Id = this.IdDeviceLog,
				DataSetname = "DeviceLog",
				FieldName = columnName,
				OldValue = orginalValue,
				NewValue = currentValue,
				DataType = dataType,
				DisplayFieldName = overrideColumnName,
				EnumName = enumName,
				LookupRefFormula = lookupRefFormula,
				LookupForeignKeyFormula = lookupForeignKeyFormula,
				DataTypeExtraInfo = extraInfo,
				HiddenDataChange = hiddenDataChange,
			});

		}
		/// <summary>
		/// Writes a timing record for a DeviceLog query when performance logging is on. Any
		/// exception is swallowed, so a logging failure never aborts the save that called it.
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
				DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("DeviceLog", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch (Exception)
			{
				// We do not really care.

			}
		}

		/// <summary>
		/// A method to delete a Device log this way we do not have to instantizate it
		/// </summary>
		public static void Delete(Int64 idDeviceLog)
		{
			var entity = new DeviceLog { IdDeviceLog = idDeviceLog };
			// AcceptChanges makes the key-only object count as an existing row. MarkAsDeleted then
			// turns Save into a delete by that key.
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();

		}

		/// <summary>
		/// A method to delete a DeviceLog this way we do not have to instantizate it
		/// </summary>
		public static void Delete(Int64 idDeviceLog, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			var entity = new DeviceLog { IdDeviceLog = idDeviceLog };
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			// Same as the overload above, but the access type is passed on to Save.
			entity.Save(sqlAccessType);

		}

		#endregion

		#region Custom Relations

		[XmlIgnore]
		public Device UpToDeviceByIdDevice
		{
			get
			{
				// Returns null without a query when lazy loading is disabled, and also when
				// IdDevice has no value.
				if (base.es.IsLazyLoadDisabled) return null;

				// The loaded Device is cached in the field. Later reads return it without another
				// query until the setter replaces or clears it.
				if (this._UpToDeviceByIdDevice == null)
				{
					if ((IdDevice.HasValue))
					{
						this._UpToDeviceByIdDevice = new Device();
						this._UpToDeviceByIdDevice.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, this.forceDatabaseGroup, "DeviceLog", "CollLoad");

					}
					else
					{
						return null;
					}

					// Registers the Device for pre-save, so ApplyPreSaveKeys can later copy its
					// key into this row.
					this.SetPreSave("UpToDeviceByIdDevice", this._UpToDeviceByIdDevice);
					this._UpToDeviceByIdDevice.Query.Where(this._UpToDeviceByIdDevice.Query.IdDevice == this.IdDevice);
					this._UpToDeviceByIdDevice.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, this.forceDatabaseGroup, "DeviceLog", "CollLoad");
					this._UpToDeviceByIdDevice.Query.Load();
				}

				return this._UpToDeviceByIdDevice;
			}

			set
			{
				// Drops the old registration first, so a replaced or cleared Device no longer
				// takes part in this row's save.
				this.RemovePreSave("UpToDeviceByIdDevice");
				

				if (value == null)
				{
					// Clearing the relation also clears the foreign key.
					this.IdDevice = null;
					this._UpToDeviceByIdDevice = null;
				}
				else
				{
					this.IdDevice = value.IdDevice;
					this._UpToDeviceByIdDevice = value;
					this.SetPreSave("UpToDeviceByIdDevice", this._UpToDeviceByIdDevice);
				}
				
			}
		}

		#endregion



		protected override void ApplyPreSaveKeys()
		{
			// Takes IdDevice from the related Device, which matters when that Device received its
			// key only on saving. Deleted rows and rows with no cached Device keep their value.
			if (!this.es.IsDeleted && this._UpToDeviceByIdDevice != null)
			{
				this.IdDevice = this._UpToDeviceByIdDevice.IdDevice;
			}
		}
	}
}
