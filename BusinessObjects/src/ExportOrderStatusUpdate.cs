/*
 * Entity for one ExportOrderStatusUpdate row whose Save also writes the row into other database
 * groups that share the table. Save asks SessionData for those group numbers. For an edited row it
 * loads or creates each group's copy; for a new row it clones one copy per group. It then saves
 * itself with change logging and timing, and finally saves the copies, giving new ones this row's
 * key. Copies carry lookForOtherTablesToSave false, so their own Save is a plain base save. The
 * collection class reuses LogChanges, SetSearchText and LogDatabasePerformance.
 */
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using DataAccess;


namespace BusinessObjects
{
	[XmlType("ExportOrderStatusUpdate")]
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	public class ExportOrderStatusUpdate : esExportOrderStatusUpdate
	{
		/// <summary>
		/// True for rows the caller saves. Save sets it false on the per-group copies, so saving a
		/// copy neither replicates again nor logs changes or timing.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public ExportOrderStatusUpdate()
		{

		}

		/// <summary>
		/// Shows the base debugger rows directly, without an extra node for the property.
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
			return new ExportOrderStatusUpdate();
		}


		/// <summary>
		/// Copies every current column into a new T except columns whose lower-cased name starts
		/// with "id", so keys and foreign keys stay unset. For example, IdOrderStatusChange is
		/// skipped and ExportOrderStatusUpdateComplete is copied. Save therefore sets IdExportRule
		/// and IdOrderStatusChange itself after cloning.
		/// </summary>
		public override T Clone<T>()
		{
			T obj = new T();
			foreach (string str in this.GetCurrentListOfColumns())
			{
				if (str.ToLower().StartsWith("id"))
				{
					continue;
				}
				object column = this.GetColumn(str);
				obj.SetColumn(str, column);
			}
			return obj;
		}


		/// <summary>
		/// Does the same column copy into an existing entity, so the target keeps its own key and
		/// foreign keys. Save uses it to overwrite a loaded copy with this row's values.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string str in this.GetCurrentListOfColumns())
			{
				if (str.ToLower().StartsWith("id"))
				{
					continue;
				}
				object column = this.GetColumn(str);
				entity.SetColumn(str, column);
			}
		}

		public override void Save()
		{
			// The connection name is taken from the forced group first, so this row's own save
			// goes to that group.
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ExportOrderStatusUpdate", "Save");
			// Read before base.Save, so the loop at the end still knows this was an insert.
			bool ifNewRow = this.RowState == EntitySpaces.Interfaces.esDataRowState.Added;

			var updateClassesToAdd = new List<ExportOrderStatusUpdate>();



			if (this.lookForOtherTablesToSave)
			{
				// Runs one pass per other group sharing the table. A Deleted or Unchanged row adds
				// no copy here, so Delete removes the row only in the current group.
				foreach (var item in SessionData.IfCommonSavetoOtherGroupNumbers("ExportOrderStatusUpdate", this.forceDatabaseGroup))
				{
					if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
					{
						var newItem = new ExportOrderStatusUpdate();
						newItem.ForceDataBaseGroup(item);
						// In a Modified row, a group missing the row gets a fresh copy inserted
						// under the same key; group 0 gets no copy at all.
						if (!newItem.LoadByPrimaryKey(this.IdExportOrderStatusUpdate))
						{
							if (item == 0) continue;
							// Clone leaves the key empty, so it is set by hand and auto-increment
							// is switched off for this copy. This lets its insert keep the source
							// row's IdExportOrderStatusUpdate.
							newItem = this.Clone<ExportOrderStatusUpdate>();
							newItem.IdExportOrderStatusUpdate = this.IdExportOrderStatusUpdate;
							newItem.Meta.Columns.FindByColumnName("IdExportOrderStatusUpdate").IsAutoIncrement = false;
							newItem.ForceDataBaseGroup(item);
							newItem.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
						}
						newItem.lookForOtherTablesToSave = false;
						// Whether loaded or freshly cloned, the copy now takes every non-id column
						// from this row, then the two foreign keys that Clone skips.
						this.Clone(newItem);
						newItem.IdExportRule = this.IdExportRule;
						newItem.IdOrderStatusChange = this.IdOrderStatusChange;
						updateClassesToAdd.Add(newItem);
					}
					else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
					{
						// For a new row the key is not known yet; it is filled in after this row's
						// insert below.
						var newItem = this.Clone<ExportOrderStatusUpdate>();
						newItem.IdExportRule = this.IdExportRule;
						newItem.IdOrderStatusChange = this.IdOrderStatusChange;
						newItem.ForceDataBaseGroup(item);
						newItem.lookForOtherTablesToSave = false;
						updateClassesToAdd.Add(newItem);
					}
				}
			}
			else
			{
				// Copies reach here: a bare save with no group loop, change log or timing.
				base.Save();
				return;
			}

			var startTime = DateTime.UtcNow;


            var changeLogsList = new List<LoggingBase>();
            // Changes are gathered before base.Save, while the row is still Modified and its
            // original values can be read.
            LogChanges(changeLogsList);
            SetSearchText();
            base.Save();
            if (changeLogsList.Count > 0)
            {
                // Entries go to DataLog only after the row is stored, and only if some column
                // changed.
                DataLog.ProcessLog(changeLogsList);
            }
            var endTime = DateTime.UtcNow;
            LogDatabasePerformance(startTime, endTime, QueryTypes.Save, 1, ((EntitySpaces.DynamicQuery.esDynamicQuerySerializable)this.Query).es.LastQuery);

            // Copies are saved after this row, so a new row's key exists before it is copied onto
            // them. Each copy's Save takes the bare-save branch.
            foreach (var item in updateClassesToAdd)
			{

				if (ifNewRow)
				{
					// Gives the copy the same key in every group: with auto-increment off, its
					// insert uses this value instead of generating one.
					item.IdExportOrderStatusUpdate = this.IdExportOrderStatusUpdate;
					item.Meta.Columns.FindByColumnName("IdExportOrderStatusUpdate").IsAutoIncrement = false;
				}

				item.Save();
			}




		}

		internal void SetSearchText()
		{
			if (this.RowState != EntitySpaces.Interfaces.esDataRowState.Added && this.RowState != EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				return;
			}
			string fullSearch = string.Empty;
		}


        #region Change Logging




        /// <summary>
        /// Maps a column name to its .NET type name; an unknown name gives an empty string.
        /// </summary>
        public string GetColumnType(String columnName)
		{
			switch (columnName)
			{
				case ExportOrderStatusUpdateMetadata.ColumnNames.IdExportOrderStatusUpdate: return "System.Int64";
				case ExportOrderStatusUpdateMetadata.ColumnNames.IdExportRule: return "System.Int64";
				case ExportOrderStatusUpdateMetadata.ColumnNames.IdOrderStatusChange: return "System.Int64";
				case ExportOrderStatusUpdateMetadata.ColumnNames.ExportOrderStatusUpdateComplete: return "System.Boolean";
				case ExportOrderStatusUpdateMetadata.ColumnNames.ExportOrderStatusUpdateCreatedDate: return "System.DateTime";
				case ExportOrderStatusUpdateMetadata.ColumnNames.ExportOrderStatusUpdateSuccessDate: return "System.DateTime";
				case ExportOrderStatusUpdateMetadata.ColumnNames.ExportOrderStatusUpdateCancelledReason: return "System.String";
				default: return "";
			}

		}

		/// <summary>
		/// Logs only Modified rows. For each column except the primary key, it compares the value
		/// from GetOriginalColumnValue with the current value as strings. An entry is added only
		/// when both are non-null and differ, so a change from or to null is not recorded.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
            if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
            {
                object orginalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;




                orginalValue = this.GetOriginalColumnValue(ExportOrderStatusUpdateMetadata.ColumnNames.IdExportRule);
                currentValue = str.IdExportRule;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && (Convert.ToString(orginalValue) != currentValue))
                {
                    this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExportOrderStatusUpdateMetadata.ColumnNames.IdExportRule, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }
                orginalValue = this.GetOriginalColumnValue(ExportOrderStatusUpdateMetadata.ColumnNames.IdOrderStatusChange);
                currentValue = str.IdOrderStatusChange;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && (Convert.ToString(orginalValue) != currentValue))
                {
                    this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExportOrderStatusUpdateMetadata.ColumnNames.IdOrderStatusChange, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }
                orginalValue = this.GetOriginalColumnValue(ExportOrderStatusUpdateMetadata.ColumnNames.ExportOrderStatusUpdateComplete);
                currentValue = str.ExportOrderStatusUpdateComplete;
                dataType = "System.Boolean";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && (Convert.ToString(orginalValue) != currentValue))
                {
                    this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExportOrderStatusUpdateMetadata.ColumnNames.ExportOrderStatusUpdateComplete, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }
                orginalValue = this.GetOriginalColumnValue(ExportOrderStatusUpdateMetadata.ColumnNames.ExportOrderStatusUpdateCreatedDate);
                currentValue = str.ExportOrderStatusUpdateCreatedDate;
                dataType = "System.DateTime";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && (Convert.ToString(orginalValue) != currentValue))
                {
                    string orginalValueStr = Convert.ToString(orginalValue);
                    // For dates the entry stores tick counts instead of text, so a value one day
                    // after DateTime.MinValue is logged as 864000000000.
                    if (orginalValue is DateTime)
                    {
                        orginalValueStr = ((DateTime)orginalValue).Ticks.ToString();
                        currentValue = this.ExportOrderStatusUpdateCreatedDate.Ticks.ToString();
                    }
                    this.AddChangeLog(orginalValueStr, currentValue, ExportOrderStatusUpdateMetadata.ColumnNames.ExportOrderStatusUpdateCreatedDate, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }
                orginalValue = this.GetOriginalColumnValue(ExportOrderStatusUpdateMetadata.ColumnNames.ExportOrderStatusUpdateSuccessDate);
                currentValue = str.ExportOrderStatusUpdateSuccessDate;
                dataType = "System.DateTime";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && (Convert.ToString(orginalValue) != currentValue))
                {
                    string orginalValueStr = Convert.ToString(orginalValue);
                    if (orginalValue is DateTime)
                    {
                        orginalValueStr = ((DateTime)orginalValue).Ticks.ToString();
                        // An empty success date is logged as "0" ticks.
                        currentValue = this.ExportOrderStatusUpdateSuccessDate == null ? "0" : ((DateTime)this.ExportOrderStatusUpdateSuccessDate).Ticks.ToString();
                    }
                    this.AddChangeLog(orginalValueStr, currentValue, ExportOrderStatusUpdateMetadata.ColumnNames.ExportOrderStatusUpdateSuccessDate, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }
                orginalValue = this.GetOriginalColumnValue(ExportOrderStatusUpdateMetadata.ColumnNames.ExportOrderStatusUpdateCancelledReason);
                currentValue = str.ExportOrderStatusUpdateCancelledReason;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && (Convert.ToString(orginalValue) != currentValue))
                {
                    this.AddChangeLog(Convert.ToString(orginalValue), currentValue, ExportOrderStatusUpdateMetadata.ColumnNames.ExportOrderStatusUpdateCancelledReason, "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }
            }
        }


        /// <summary>
        /// Appends one DataChangeLogger, keyed by this row's id, to the caller's list.
        /// overrideColumnName becomes DisplayFieldName and extraInfo fills DataTypeExtraInfo.
        /// Nothing is written until the caller passes the list to DataLog.ProcessLog.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataChangeLogger()
            {
                Id = this.IdExportOrderStatusUpdate,
                DataSetname = "ExportOrderStatusUpdate",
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
        /// Sends one DatabasePerformanceLogger entry when DataLog's performance logging is on. The
        /// query text goes through IfNullOrEmpty with an empty fallback. Any exception is
        /// swallowed, so timing can never fail a save.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (DataLog.LogDatabasePerformanceLoggerEnabled)
                {
                    queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);
                    DataLog.ProcessLog(new DatabasePerformanceLogger("ExportOrderStatusUpdate", startQuery, endQuery, queryStr, rowCount, queryType));
                }
            }
            catch
            {

            }

        }




        #endregion

        /// <summary>
        /// Deletes by key without loading the row. The bare entity has its changes accepted so it
        /// counts as an existing row, is marked deleted, and then goes through the overridden Save.
        /// </summary>
        public static void Delete(long idExportOrderStatusUpdate)
		{
			var entity = new ExportOrderStatusUpdate();
			entity.IdExportOrderStatusUpdate = idExportOrderStatusUpdate;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();

		}

		public static void Delete(long idExportOrderStatusUpdate, esSqlAccessType sqlAccessType)
		{
			var entity = new ExportOrderStatusUpdate();
			entity.IdExportOrderStatusUpdate = idExportOrderStatusUpdate;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);

		}

	}
}
