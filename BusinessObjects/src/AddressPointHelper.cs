/*
 * Stores an address point's start record and, when saved, keeps matching rows in other database
 * groups under the same key. Save gets its connection from the session and, unless the row is
 * itself a copy, builds a copy for each target group. It records column changes, saves this row
 * and logs the timing, then saves the copies. The two Clone methods supply copy values while
 * skipping key columns, and LogChanges feeds AddChangeLog with one entry per changed column.
 * Change logging has to run before base.Save, and copies are saved last.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using DataAccess;
using EntitySpaces.Core;
using System.Xml.Serialization;
using EntitySpaces.DynamicQuery;


namespace BusinessObjects
{
	/// <summary>
	/// Entity for an address point's start record; on save it also copies the row into every other
	/// configured database group.
	/// </summary>
	[Serializable]	
	[XmlType("AddressPointHelper")]
	[DebuggerDisplay("Data = {Debug}")]
	public class AddressPointHelper : esAddressPointHelper
	{
		/// <summary>
		/// Set to false on copies for other groups so they save once without fanning out again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		public AddressPointHelper()
		{
		}

		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		public override esEntity CreateInstance()
		{
			return new AddressPointHelper();
		}


		/// <summary>
		/// Copies every column except those whose name starts with "id", case-insensitive.
		/// </summary>
		public override T Clone<T>()
		{
			// T is built fresh, and every "id" column is skipped, IdAddressPoint included, so a
			// clone has no key and no address point link until Save sets IdAddressPointHelper by
			// hand.
			T cloned = new T();

			foreach (var columnName in base.GetCurrentListOfColumns())
			{
				// Don't clone the id columns
				if (!columnName.ToLower().StartsWith("id"))
				{
					var value = this.GetColumn(columnName);
					cloned.SetColumn(columnName, value);
				}
			}

			return cloned;
		}

		/// <summary>
		/// Writes into an entity that already exists, so that entity's own "id" columns keep their
		/// values; Save uses this to overwrite a loaded or newly built copy with this row's current
		/// values.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (var columnName in base.GetCurrentListOfColumns())
			{
				// Don't clone the id columns
				if (!columnName.ToLower().StartsWith("id"))
				{
					var value = this.GetColumn(columnName);
					entity.SetColumn(columnName, value);
				}
			}
		}

		public override void Save()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "AddressPointHelper", "Save");

			// Read before base.Save() changes RowState, so copies know the row was an insert.
			bool newRecord = this.RowState == EntitySpaces.Interfaces.esDataRowState.Added;
			// Copies are only gathered here; they are saved after this row so that an insert can
			// pass its new key to them.
			List<AddressPointHelper> otherTableRecord = new List<AddressPointHelper>();

			if (this.lookForOtherTablesToSave)
			{
				List<int> if_common_save_to_other_group = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("AddressPointHelper", this.forceDatabaseGroup);
				foreach (var group in if_common_save_to_other_group)
				{
					// Only Modified and Added rows make copies; deleted or unchanged rows reach
					// the save below with an empty list.
					if (this.RowState == esDataRowState.Modified)
					{
						// Convert Modified to Added
						AddressPointHelper exist_record_in_other_group = new AddressPointHelper();
						exist_record_in_other_group.ForceDataBaseGroup(group);
						// The other group's copy is found by this row's key.
						if (!exist_record_in_other_group.LoadByPrimaryKey(IdAddressPointHelper))
						{
							// Group 0 gets no new insert and nothing is queued for it.
							if (group != 0)
							{
								// Clone skips the key, so it is set by hand, and auto-increment is
								// switched off so the copy keeps the value.
								exist_record_in_other_group = this.Clone<AddressPointHelper>();
								exist_record_in_other_group.IdAddressPointHelper = this.IdAddressPointHelper;
								exist_record_in_other_group.Meta.Columns.FindByColumnName("IdAddressPointHelper").IsAutoIncrement = false;
								exist_record_in_other_group.ForceDataBaseGroup(group);
								// Marked Added so that saving the copy inserts the row the other
								// group lacks.
								exist_record_in_other_group.RowState = esDataRowState.Added;
							}
							else
							{
								continue;
							}
						}

						// A copy must not look for further groups, or saving it would fan out
						// again from inside this loop.
						exist_record_in_other_group.lookForOtherTablesToSave = false;
						// Brings the loaded or new copy into line with this row's current values.
						this.Clone(exist_record_in_other_group);
						otherTableRecord.Add(exist_record_in_other_group);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// This row has no key yet, so the copy is queued without one; the loop
						// after base.Save fills it in.
						AddressPointHelper new_record_in_other_group = this.Clone<AddressPointHelper>();
						new_record_in_other_group.ForceDataBaseGroup(group);
						new_record_in_other_group.lookForOtherTablesToSave = false;
						otherTableRecord.Add(new_record_in_other_group);
					}
				}
			}
			else
			{
				// Copies saved from another row's fan-out come here and get no change log, timing
				// or further copies.
				base.Save();
				return;
			}

			DateTime startDate = DateTime.UtcNow;

			List<LoggingBase> changeLogsList = new List<LoggingBase>();

			// Must run before base.Save(), while the original values are still there.
			LogChanges(changeLogsList);

			SetSearchText();

			base.Save();

			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}

			DateTime endDate = DateTime.UtcNow;
			// The row count is always 1, and the measured span covers change logging, the save and
			// the change-log write, not only the SQL.
			LogDatabasePerformance(startDate, endDate, QueryTypes.Save, 1, this.Query.es.LastQuery);

			foreach (var record in otherTableRecord)
			{
				// The new id exists only now, so each copy inserts with the same key.
				if (newRecord)
				{
					record.IdAddressPointHelper = this.IdAddressPointHelper;
					record.Meta.Columns.FindByColumnName("IdAddressPointHelper").IsAutoIncrement = false;
				}
				record.Save();
			}
		}

        internal void SetSearchText()
		{
			if (RowState != EntitySpaces.Interfaces.esDataRowState.Modified && RowState != EntitySpaces.Interfaces.esDataRowState.Added)
			{
				return;
			}

			var searchText = string.Empty;

		}

        public string GetColumnType(string columnName)
        {
            // Matching is exact and case-sensitive; a name not listed, such as "idAddressPoint",
            // returns an empty string.
            switch (columnName)
            {
                case "IdAddressPointHelper": 
                     return "System.Int64"; 
                case "IdAddressPoint": 
                     return "System.Int64"; 
                case "AddressPointStarted": 
                     return "System.DateTime"; 
                default:
                    return "";
            }
        }

		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
            // Only Modified rows are logged; a column is skipped when its old or new value is
            // null, and values are compared as strings.
            if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
            {
                string columnName = string.Empty;
                string dataTypeExtraInfo = string.Empty;

			var IdAddressPointValueChange = this.GetOriginalColumnValue("IdAddressPoint");
			var currentIdAddressPointValueChange = str.IdAddressPoint;
			// This variable holds the type name, which AddChangeLog receives as its dataType
			// argument.
			columnName = "System.Int64";
			dataTypeExtraInfo = string.Empty;

			if (IdAddressPointValueChange != null && currentIdAddressPointValueChange != null
				&& Convert.ToString(IdAddressPointValueChange) != currentIdAddressPointValueChange)
			{
				var hiddenDataChange = false;

				var orginalString = Convert.ToString(IdAddressPointValueChange);
				AddChangeLog(orginalString, currentIdAddressPointValueChange, "IdAddressPoint", "", columnName, dataTypeExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange);
			}

			var AddressPointStartedValueChange = this.GetOriginalColumnValue("AddressPointStarted");
			var currentAddressPointStartedValueChange = str.AddressPointStarted;
			columnName = "System.DateTime";
			dataTypeExtraInfo = string.Empty;

			if (AddressPointStartedValueChange != null && currentAddressPointStartedValueChange != null
				&& Convert.ToString(AddressPointStartedValueChange) != currentAddressPointStartedValueChange)
			{
				var hiddenDataChange = false;

				var orginalString = Convert.ToString(AddressPointStartedValueChange);
				// Dates are logged as ticks, e.g. one second later adds 10,000,000, so the entry
				// does not depend on culture formatting.
				if (AddressPointStartedValueChange is DateTime)
				{
					var dt = (DateTime)AddressPointStartedValueChange;
					orginalString = dt.Ticks.ToString();
					currentAddressPointStartedValueChange = this.AddressPointStarted.Ticks.ToString();
				}
                AddChangeLog(orginalString, currentAddressPointStartedValueChange, "AddressPointStarted", "", columnName, dataTypeExtraInfo, "", "", "", "", changeLogsList, hiddenDataChange);
                }
            }
		}

		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			// Each entry carries this row's key and the dataset name "AddressPointHelper".
			changeLogsList.Add(new DataChangeLogger() { Id = this.IdAddressPointHelper, DataSetname = "AddressPointHelper", FieldName = columnName, OldValue = orginalValue, NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange });
		}

        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            // Performance logging must not fail the save that called it, so every error is
            // swallowed.
            try
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled)
                {
                    return;
                }

                // A query that has not run leaves null text, which is stored as empty.
                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                DataLog.ProcessLog(new DatabasePerformanceLogger("AddressPointHelper", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
            }
        }

		/// <summary>
		/// Deletes by key without loading the row first.
		/// </summary>
		public static void Delete(Int64 idAddressPointHelper)
		{
			var entity = new AddressPointHelper();
			entity.IdAddressPointHelper = idAddressPointHelper;
			// AcceptChanges makes the new entity look unchanged and loaded, so MarkAsDeleted then
			// turns it into a delete of that key.
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			// In the overridden Save a Deleted row queues no copies, so the delete runs only on
			// the connection that Save resolves.
			entity.Save();
		}

		public static void Delete(Int64 idAddressPointHelper, esSqlAccessType sqlAccessType)
		{
			var entity = new AddressPointHelper();
			entity.IdAddressPointHelper = idAddressPointHelper;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
	}
}
