/*
 * Represents one TimeZone row and, when saved, keeps matching rows in the other database groups in
 * step. Save logs and saves this row first, then saves copies built for each other group with the
 * same IdTimeZone. The copies have lookForOtherTablesToSave cleared, so their Save is a plain base
 * save. Change logging covers only the TimeZone text column.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("TimeZone")]
	public class TimeZone : esTimeZone
	{
		#region Constructors

        /// <summary>
        /// False on per-group copies, which stops their Save from looking for further groups or
        /// logging.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

		public TimeZone()
		{
		}
		#endregion
		#region Entity Debugging

		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

		#endregion

		#region Entity Abstract Methods

		public override esEntity CreateInstance()
		{
			return new TimeZone();
		}


		#endregion

		#region Clone Method

		public override T Clone<T>()
		{
			T entity = new T();

			foreach (string columnName in this.GetCurrentListOfColumns())
			{
				// Skips every column whose name starts with "id" in any case, so IdTimeZone stays
				// unset and callers assign the key. The TimeZone text column is copied.
				if (!columnName.ToLower().StartsWith("id"))
				{
					object value = this.GetColumn(columnName);
					entity.SetColumn(columnName, value);
				}
			}
			return entity;
		}

		public void Clone(esEntity entity)
		{
			foreach (string columnName in this.GetCurrentListOfColumns())
			{
				// Uses the same filter as Clone<T>, but writes onto an existing entity, so a row
				// loaded from another group takes this row's values.
				if (!columnName.ToLower().StartsWith("id"))
				{
					object value = this.GetColumn(columnName);
					entity.SetColumn(columnName, value);
				}
			}
		}

		#endregion

		#region Save Methods Override

		public override void Save()
		{
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "TimeZone", "Save");

			// Read before base.Save because the copies are given the new key after it, and only
			// when this save was an insert.
			var adding = this.RowState == esDataRowState.Added;
            var newEntities = new List<TimeZone>();

            if (lookForOtherTablesToSave == true)
            {
                var otherTablesToSave = SessionData.IfCommonSavetoOtherGroupNumbers("TimeZone", forceDatabaseGroup);

                foreach(int otherGroup in otherTablesToSave)
                {
                    if (this.RowState == esDataRowState.Modified)
                    {
                        var otherTableEntity = new TimeZone();
                        otherTableEntity.ForceDataBaseGroup(otherGroup);

                        // A missing row in any group other than 0 is recreated as an insert
                        // carrying this row's key, with auto-increment off so the key is kept.
                        if (!otherTableEntity.LoadByPrimaryKey(IdTimeZone) && otherGroup != 0)
                        {
                            otherTableEntity = this.Clone<TimeZone>();
                            otherTableEntity.IdTimeZone = IdTimeZone;
                            otherTableEntity.Meta.Columns.FindByColumnName("IdTimeZone").IsAutoIncrement = false;
                            otherTableEntity.ForceDataBaseGroup(otherGroup);
                            otherTableEntity.RowState = esDataRowState.Added;
                        }

                        otherTableEntity.lookForOtherTablesToSave = false;
                        Clone(otherTableEntity);
                        newEntities.Add(otherTableEntity);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // For an insert the key does not exist yet, so the copy gets it after
                        // base.Save, in the loop at the end.
                        var otherTableEntity = this.Clone<TimeZone>();
                        otherTableEntity.ForceDataBaseGroup(otherGroup);
				    	otherTableEntity.lookForOtherTablesToSave = false;
                        newEntities.Add(otherTableEntity);
                    }
                }
            }
            else 
            {
                // Only per-group copies take this branch.
                base.Save();
                
				return;
			}

			var startSave = DateTime.UtcNow;
			var updateChangeListLog = new List<LoggingBase>();
			// Logged before base.Save, while the original values are still available to compare.
			LogChanges(updateChangeListLog);
			SetSearchText();
			base.Save();

			if (updateChangeListLog.Count > 0)
			{
				DataLog.ProcessLog(updateChangeListLog);
			}

			var endSave = DateTime.UtcNow;
			LogDatabasePerformance(startSave, endSave, QueryTypes.Save, 1, Query.es.LastQuery);

            // resave in other tables
			foreach (var entity in newEntities)
			{
				if (adding)
				{
					// Example: if this insert is given IdTimeZone 9, every copy is inserted into
					// its group as 9.
					entity.IdTimeZone = IdTimeZone;
					entity.Meta.Columns.FindByColumnName("IdTimeZone").IsAutoIncrement = false;
				}

				entity.Save();
			}
		}

        #endregion	

		#region Search text auto generated


        internal void SetSearchText()
		{
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
				return;

		}
		#endregion

		#region Get column type

		/// <summary>
		/// Uses an exact, case-sensitive match; unknown column names give an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdTimeZone":
					return "System.Int64";
				case "TimeZone":
					return "System.String";
				default:
					return "";
			}
		}
		#endregion

		#region LogChanges

		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (this.RowState != esDataRowState.Modified)
			{
				return;
			}
			object previousValue = null;
			string currentValue = null;
			string datatype = String.Empty;
			string viewFormat = String.Empty;


			previousValue = GetOriginalColumnValue("TimeZone");
			currentValue = str.TimeZone;
			datatype = "System.String";
			viewFormat = String.Empty;
			
			// Example: changing TimeZone from "UTC" to "GMT" adds one entry. A value that was null
			// before, or unchanged text, adds none.
			if (previousValue != null && currentValue != null && Convert.ToString(previousValue) != currentValue)
			{
				string previousValueStr = Convert.ToString(previousValue);
				bool hiddenDataChange = false;
				string enumName = "";
				string lookupRefFormula = "";
				string lookupForeignKeyFormula = "";
				string columnName = "TimeZone";
				string overrideColumnName = "";
                string dataTypeExtraInfo = "";
                AddChangeLog(previousValueStr, currentValue, columnName, overrideColumnName, datatype, viewFormat, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo,  changeLogsList, hiddenDataChange);
			}
			
		}

        /// <summary>
        /// Adds one change entry keyed by IdTimeZone under the TimeZone data set name.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataChangeLogger()
            {
                Id = this.IdTimeZone, DataSetname = "TimeZone", FieldName = columnName, OldValue = orginalValue, 
                NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName,
                LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, 
                HiddenDataChange = hiddenDataChange
            });
        }
		#endregion

		#region LogDatabasePerformance

		/// <summary>
		/// Records timing only when performance logging is enabled, and swallows any exception so a
		/// logging failure does not reach the caller.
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
				DataLog.ProcessLog(new DatabasePerformanceLogger("TimeZone", startQuery, endQuery,  queryStr, rowCount, queryType));
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region Static Delete Function 
		/// <summary>
		/// Deletes by key without loading the row: AcceptChanges then MarkAsDeleted turns the bare
		/// entity into a delete on Save. Save builds no copies for a Deleted row.
		/// </summary>
		public static void Delete(long idTimeZone)
		{
		  TimeZone entity = new TimeZone();
			entity.IdTimeZone = idTimeZone;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		  
		}

		/// <summary>
		/// Same delete, but through the Save overload that takes an access type.
		/// </summary>
		public static void Delete(long idTimeZone, esSqlAccessType sqlAccessType)
		{
		  TimeZone entity = new TimeZone();
			entity.IdTimeZone = idTimeZone;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		  
		}
		#endregion

	}
}
