/*
 * Entity for one export-log row, holding an export table id and name, a date and a note. Its Save
 * writes the row to its own database group under the SQL2 connection name and mirrors it into each
 * other group SessionData lists for this table. Copies are built before the base save and saved
 * after it, with lookForOtherTablesToSave off. Where a copy must keep this row's key,
 * auto-increment on IdExportLog is switched off only for that copy's save and then set back. For a
 * Modified row, LogChanges compares original and current values of four columns and queues one
 * DataChangeLogger per change.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[XmlType("ExportLog")]
	public class ExportLog : esExportLog
	{
		/// <summary>
		/// When true, Save fans the row out to other groups. Copies set it to false, so their Save
		/// calls the base save directly, with no fan-out, change logging or timing.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;		
	
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
		    get { return base.Debug;}
		}	
		
		#region Class Constructor	
		public ExportLog()
		{
		}
		#endregion
		#region Clone Methods		
		
		///<summary>
		/// Creates an unique instance of esExportLog( )
		/// </summary>		
		public override esEntity CreateInstance() 
		{
			return new ExportLog();
		}
        ///<summary>
        /// Clones a generic esExportLog instance to a new instance of esExportLog, copying the column values.
        /// </summary>		
        public override T Clone<T>() 
		{
			T cloned = new T();
			foreach(string colName in GetCurrentListOfColumns())
			{
				// Skips every column whose name starts with "id" in any letter case, such as
				// IdExportLog. ExportTableId starts with "Export" and is copied. Clone(esEntity)
				// uses the same filter.
				if(!colName.ToLower().StartsWith("id"))
				{
					object colValue = this.GetColumn(colName);
					cloned.SetColumn(colName, colValue);
				}
			}
			return cloned;
        }
         ///<summary>
        /// Clones a generic esExportLog instance to another esExportLog instance, copying the column values.
        /// </summary>		
		public void Clone(esEntity entity)
		{
			foreach (string colName in GetCurrentListOfColumns())
            {
                if(!colName.ToLower().StartsWith("id"))
				{
					object colValue = this.GetColumn(colName);
					entity.SetColumn(colName, colValue);
				}
            }
		}
		#endregion
		#region esRowState Save StartOfStateRegion
        /// <summary>
		/// Saves the data to the database.
		/// </summary>
        public override void Save()
        {
             this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, this.forceDatabaseGroup, "ExportLog", "Save");
			bool isNew = this.RowState == esDataRowState.Added;
			// The auto-increment setting as it stood before this save, used to set the column back
			// after each key-keeping copy is saved.
			bool idAutoIncrement = this.Meta.Columns.FindByColumnName("IdExportLog").IsAutoIncrement;
			// Copies built for a group that lacks the row; they carry this row's key and must be
			// inserted with it, although isNew is false.
			List<ExportLog> keepKeyClones = new List<ExportLog>();
			List<ExportLog> additionalClones = new List<ExportLog>();
			if (this.lookForOtherTablesToSave)
			{
				// Only Modified and Added rows get copies. A Deleted row, as built by Delete, adds
				// none, so the delete reaches only this row's own group.
				List<int> dbGroupNumbers = SessionData.IfCommonSavetoOtherGroupNumbers("ExportLog", this.forceDatabaseGroup);
			    foreach(int num in dbGroupNumbers)
			    {
					if (this.RowState == esDataRowState.Modified)
					{
						var temp = new ExportLog();
						temp.ForceDataBaseGroup(num);
						// A row found under this key in the other group becomes the target, so the
						// copy is saved there as an update with the loaded key.
						var haveOtherTable = temp.LoadByPrimaryKey(this.IdExportLog);
						// Missing in a group other than 0, the row is inserted with the same key,
						// so auto-increment is turned off. Group 0 gets no copy.
						if (!haveOtherTable)
						{
							if (num == 0) continue;
							temp = this.Clone<ExportLog>();
							temp.IdExportLog = this.IdExportLog;
							keepKeyClones.Add(temp);
							temp.ForceDataBaseGroup(num);
							temp.RowState = esDataRowState.Added;
						}
						temp.lookForOtherTablesToSave = false;
						// Copies this row's current non-key values onto either the loaded row or
						// the newly built copy, so both branches carry the same data.
						Clone(temp);
						additionalClones.Add(temp);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// The copy has no key yet, because an added row gets IdExportLog from
						// base.Save; the loop at the end supplies it.
						var temp = this.Clone<ExportLog>();
						temp.ForceDataBaseGroup(num);
						temp.lookForOtherTablesToSave = false;
						additionalClones.Add(temp);
					}
			    }
			}
			else
			{
				// Copies made by an outer Save end here.
				base.Save();
				return;
			}
  
            DateTime queryStart = System.DateTime.UtcNow;
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            // LogChanges only acts on a Modified row and reads original values, so it runs before
            // base.Save.
            LogChanges(changeLogsList);
            SetSearchText();
            base.Save();
            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }
            
             
            DateTime queryEnd = System.DateTime.UtcNow;
            // Recorded with a row count of 1 and this entity's last query text.
            LogDatabasePerformance(queryStart, queryEnd, QueryTypes.Save, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

            // Copies are saved after this row so that an insert's generated IdExportLog exists and
            // can be given to each copy.
            foreach (var temp in additionalClones)
            {
                if(isNew)
                {
                    temp.IdExportLog = this.IdExportLog;
                }
                // The key is kept for every copy of an insert and for each copy in keepKeyClones.
                // A copy of a row found in its group leaves auto-increment as it is.
                bool keepKey = isNew || keepKeyClones.Contains(temp);
                if (keepKey)
                {
                    temp.Meta.Columns.FindByColumnName("IdExportLog").IsAutoIncrement = false;
                }
                // The finally block restores the setting captured at the start even when a copy's
                // Save throws, so a failed copy does not leave auto-increment off.
                try
                {
                    temp.Save();
                }
                finally
                {
                    if (keepKey)
                    {
                        temp.Meta.Columns.FindByColumnName("IdExportLog").IsAutoIncrement = idAutoIncrement;
                    }
                }
            }
        }	
		#region Save Related Blobs / Code Blobs
		
	
		/// <summary>
		/// Acts only on Added or Modified rows; both Save paths call it right before the base save.
		/// </summary>
		internal void SetSearchText()
		{
		    if (this.RowState != esDataRowState.Added &&
		        this.RowState != esDataRowState.Modified)
		        return;
		    var searchText = "";
		}
		#endregion
		/// <summary>
		/// Maps a column name to its CLR type name by exact, case-sensitive match, and an unknown
		/// name gives an empty string. For example, ExportLogNote gives "System.String".
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case ExportLogMetadata.ColumnNames.IdExportLog:
				    return "System.Int64";
				case ExportLogMetadata.ColumnNames.ExportTableId:
				    return "System.Int64";
				case ExportLogMetadata.ColumnNames.ExportTableName:
				    return "System.String";
				case ExportLogMetadata.ColumnNames.ExportLogDate:
				    return "System.DateTime";
				case ExportLogMetadata.ColumnNames.ExportLogNote:
				    return "System.String";
			}
			return "";
		}
		#endregion
		#region LogCustomer
		/// <summary>
		/// For a Modified row only, each checked column is logged when its original value and its
		/// current string are both non-null and their string forms differ, so a change to or from
		/// null is not logged. Example: an original ExportTableId of 5 and a current "7" give "5"
		/// against "7", so one entry is added with OldValue "5" and NewValue "7".
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
                //If the row state is not added/deleted, we will log at the column level.
				object orginalValue = null;
				string currentValue = null;
				string dataType = String.Empty;
				string dataTypeExtraInfo = String.Empty;

				orginalValue = this.GetOriginalColumnValue(ExportLogMetadata.ColumnNames.ExportTableId);
				currentValue = this.str.ExportTableId;
				dataType = "System.Int64";
				dataTypeExtraInfo = String.Empty;
	            if (orginalValue != null && currentValue != null &&  Convert.ToString(orginalValue) != currentValue) 	
	            {
					bool hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForeignKeyFormula = "";
					string columnName = ExportLogMetadata.ColumnNames.ExportTableId;
					string overrideColumnName = "";
	            	AddChangeLog(Convert.ToString(orginalValue), currentValue,
	                    columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula,
                        "",
	                    changeLogsList, hiddenDataChange);
	            }
				orginalValue = this.GetOriginalColumnValue(ExportLogMetadata.ColumnNames.ExportTableName);
				currentValue = this.str.ExportTableName;
				dataType = "System.String";
				dataTypeExtraInfo = String.Empty;
	            if (orginalValue != null && currentValue != null &&  Convert.ToString(orginalValue) != currentValue) 	
	            {
					bool hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForeignKeyFormula = "";
					string columnName = ExportLogMetadata.ColumnNames.ExportTableName;
					string overrideColumnName = "";
	            	AddChangeLog(Convert.ToString(orginalValue), currentValue,
	                    columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula,
                        "",
	                    changeLogsList, hiddenDataChange);
	            }
				orginalValue = this.GetOriginalColumnValue(ExportLogMetadata.ColumnNames.ExportLogDate);
				currentValue = this.str.ExportLogDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = String.Empty;
	            if (orginalValue != null && currentValue != null &&  Convert.ToString(orginalValue) != currentValue) 	
	            {
		            // The gate compares string forms. When the original is a DateTime, the entry
		            // stores both sides as tick counts instead, taken from that DateTime and from
		            // ExportLogDate.
		            var originalDate = Convert.ToString(orginalValue);
		            if(orginalValue is DateTime)
		            {
			            DateTime tempDate = (DateTime)orginalValue;
			            originalDate = tempDate.Ticks.ToString();
			            currentValue = this.ExportLogDate.Ticks.ToString();
		            }
					bool hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForeignKeyFormula = "";
					string columnName = ExportLogMetadata.ColumnNames.ExportLogDate;
					string overrideColumnName = "";
	            	AddChangeLog(originalDate, currentValue,
	                    columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula,
                        "",
	                    changeLogsList, hiddenDataChange);
	            }
				orginalValue = this.GetOriginalColumnValue(ExportLogMetadata.ColumnNames.ExportLogNote);
				currentValue = this.str.ExportLogNote;
				dataType = "System.String";
				dataTypeExtraInfo = String.Empty;
	            if (orginalValue != null && currentValue != null &&  Convert.ToString(orginalValue) != currentValue) 	
	            {
					bool hiddenDataChange = false;
					var enumName = "";
					var lookupRefFormula = "";
					var lookupForeignKeyFormula = "";
					string columnName = ExportLogMetadata.ColumnNames.ExportLogNote;
					string overrideColumnName = "";
	            	AddChangeLog(Convert.ToString(orginalValue), currentValue,
	                    columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula,
                        "",
	                    changeLogsList, hiddenDataChange);
	            }
            }
        }

		/// <summary>
		/// Builds one DataChangeLogger keyed by IdExportLog under data set "ExportLog", using
		/// overrideColumnName as the display name and extraInfo as DataTypeExtraInfo.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, 
			string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo,
			List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(
			    new DataChangeLogger
			    {
			        Id = this.IdExportLog,
			        DataSetname = "ExportLog",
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
		#endregion
		#region LogSystemLog
  		/// <summary>
  		/// Sends one performance entry tagged "ExportLog", and only when DataLog's performance
  		/// logger is enabled. Any exception is caught and dropped, so logging cannot fail a save
  		/// that already ran.
  		/// </summary>
  		internal static void LogDatabasePerformance(System.DateTime startQuery, 
			System.DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
		    try
		    {
		        if (!DataLog.LogDatabasePerformanceLoggerEnabled)
		            return;
		        queryStr = queryStr.IfNullOrEmpty(string.Empty);
		        DataLog.ProcessLog(new DatabasePerformanceLogger("ExportLog", startQuery, endQuery, queryStr, rowCount, queryType));
		    }
		    catch{}
		}
		#endregion
		
		#region Delete Methods	
		
		/// <summary>
		/// Deletes by key without loading the row. AcceptChanges makes the key-only entity look
		/// unchanged, so MarkAsDeleted turns it into a delete that the overridden Save sends to
		/// this entity's own group.
		/// </summary>
		public static void Delete(System.Int64 idExportLog)
		{
			ExportLog entity = new ExportLog();
			entity.IdExportLog = idExportLog;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
			
		}		
		
		public static void Delete(System.Int64 idExportLog, esSqlAccessType sqlAccessType)
		{
			ExportLog entity = new ExportLog();
			entity.IdExportLog = idExportLog;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}		
		#endregion
	}
}
