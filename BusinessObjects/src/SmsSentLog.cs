using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("SmsSentLog")]
	public class SmsSentLog : esSmsSentLog
	{
		internal bool lookForOtherTablesToSave = true;

		public SmsSentLog() 
		{
		}
	
		#if (DEBUG)
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug 
		{
			get 
			{
				return base.Debug;
			}
		}
		#endif

		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			return new SmsSentLog();
		}
		

		public override T Clone<T>()
		{
			T me = new T();
			
			foreach (string colName in base.GetCurrentListOfColumns())
			{
				if (!colName.ToLower().StartsWith("id"))
				{
					var colObj = GetColumn(colName);

					me.SetColumn(colName, colObj);
				} 
			}
			return me;
		}
		
		public void Clone(EntitySpaces.Core.esEntity entity)
		{
			foreach (string colName in base.GetCurrentListOfColumns())
			{
				if (!colName.ToLower().StartsWith("id"))
				{
					var colObj = GetColumn(colName);

					entity.SetColumn(colName, colObj);
				}
			}
		}

		public override void Save()
		{
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "SmsSentLog", "Save");
			bool isNew = base.RowState == EntitySpaces.Interfaces.esDataRowState.Added;
			var otherGroupsList = new List<SmsSentLog>();
			List<DataAccess.LoggingBase> changeLogsList;
			if (lookForOtherTablesToSave)
			{
				var list1 = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("SmsSentLog", forceDatabaseGroup);
				foreach (int dataGroup in list1)
				{
					if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
					{
						var parentObj = new SmsSentLog();
						parentObj.ForceDataBaseGroup(dataGroup);
						bool ifClientAndPkStillSameFoundInDbGroup = parentObj.LoadByPrimaryKey(this.IdSmsSentLog);
						if ((ifClientAndPkStillSameFoundInDbGroup == false) && dataGroup != 0)
						{
							parentObj = Clone<SmsSentLog>();
							parentObj.IdSmsSentLog = this.IdSmsSentLog;
							parentObj.Meta.Columns.FindByColumnName(SmsSentLogMetadata.ColumnNames.IdSmsSentLog).IsAutoIncrement = false;
							parentObj.ForceDataBaseGroup(dataGroup);
							parentObj.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
						}
						parentObj.lookForOtherTablesToSave = false;
						this.Clone(parentObj);
						otherGroupsList.Add(parentObj);
					}
					else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
					{
						var parentObj = Clone<SmsSentLog>();
						parentObj.ForceDataBaseGroup(dataGroup);
						parentObj.lookForOtherTablesToSave = false;
						otherGroupsList.Add(parentObj);
					}
					else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Deleted)
					{
						var parentObj = new SmsSentLog();
						parentObj.ForceDataBaseGroup(dataGroup);
						if (parentObj.LoadByPrimaryKey(this.IdSmsSentLog))
						{
							parentObj.lookForOtherTablesToSave = false;
							parentObj.MarkAsDeleted();
							otherGroupsList.Add(parentObj);
						}
					}
				}
			}
			else
			{
				base.Save();
				return;
			}

			DateTime startQuery = DateTime.UtcNow;
			changeLogsList = new List<DataAccess.LoggingBase>();
			LogChanges(changeLogsList);
			SetSearchText();
			base.Save();
			if (changeLogsList.Count > 0)
			{
				DataAccess.DataLog.ProcessLog(changeLogsList);
			}
			DateTime endQuery = DateTime.UtcNow;
			LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);
			foreach (var otherGroup in otherGroupsList)
			{
				if (isNew)
				{
					otherGroup.IdSmsSentLog = this.IdSmsSentLog;
					otherGroup.Meta.Columns.FindByColumnName(SmsSentLogMetadata.ColumnNames.IdSmsSentLog).IsAutoIncrement = false;
				}
				otherGroup.Save();
			}
		}

		internal void SetSearchText()
		{
			if (this.RowState != EntitySpaces.Interfaces.esDataRowState.Added && this.RowState != EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				return;
			}
		}


		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case SmsSentLogMetadata.ColumnNames.IdSmsSentLog:					
					return "System.Int64";					
				case SmsSentLogMetadata.ColumnNames.IdSmsSent:					
					return "System.Int64";					
				case SmsSentLogMetadata.ColumnNames.SmsSentLogCreatedDate:					
					return "System.DateTime";					
				case SmsSentLogMetadata.ColumnNames.SmsSentLogNote:					
					return "System.String";					
				case SmsSentLogMetadata.ColumnNames.SmsSentLogIpAddress:					
					return "System.String";					
			}
			return "";
		}

		/// <summary>
		/// Appends to a List&lt;LoggingBase&gt; object all values that had been modified in this data row.
		/// </summary>
		/// <param name="changeLogsList">The List&lt;LoggingBase&gt; collection object that this method will append its results.</param>
		internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
		{
			if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				object realValue;
				string stringValue;
				string dataTypeExtraInfo = string.Empty;

				#region IdSmsSent
				
				realValue = base.GetOriginalColumnValue(SmsSentLogMetadata.ColumnNames.IdSmsSent);
				stringValue = str.IdSmsSent;
				dataTypeExtraInfo = string.Empty;
				
				if (realValue != null && stringValue != null && Convert.ToString(realValue) != stringValue)
				{
					const string columnName = SmsSentLogMetadata.ColumnNames.IdSmsSent;
					const string overrideColumnName = "";
					string originalValue = Convert.ToString(realValue);
					const bool hiddenDataChange = false;
					const string enumName = "";
					const string lookupRefFormula = "";
					const string lookupForeignKeyFormula = "";
					AddChangeLog(originalValue, stringValue, columnName, overrideColumnName, "System.Int64", string.Empty, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
				}
				#endregion
				
				#region SmsSentLogCreatedDate
				
				realValue = base.GetOriginalColumnValue(SmsSentLogMetadata.ColumnNames.SmsSentLogCreatedDate);
				stringValue = str.SmsSentLogCreatedDate;
				dataTypeExtraInfo = string.Empty;
				
				if (realValue != null && stringValue != null && Convert.ToString(realValue) != stringValue)
				{
					const string columnName = SmsSentLogMetadata.ColumnNames.SmsSentLogCreatedDate;
					const string overrideColumnName = "";
					string originalValue = Convert.ToString(realValue);
					if (realValue is DateTime)
					{
						originalValue = ((DateTime)realValue).Ticks.ToString();
						stringValue = SmsSentLogCreatedDate.Ticks.ToString();
					}
					const bool hiddenDataChange = false;
					const string enumName = "";
					const string lookupRefFormula = "";
					const string lookupForeignKeyFormula = "";
					AddChangeLog(originalValue, stringValue, columnName, overrideColumnName, "System.DateTime", string.Empty, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
				}
				#endregion
				
				#region SmsSentLogNote
				
				realValue = base.GetOriginalColumnValue(SmsSentLogMetadata.ColumnNames.SmsSentLogNote);
				stringValue = str.SmsSentLogNote;
				dataTypeExtraInfo = string.Empty;
				
				if (realValue != null && stringValue != null && Convert.ToString(realValue) != stringValue)
				{
					const string columnName = SmsSentLogMetadata.ColumnNames.SmsSentLogNote;
					const string overrideColumnName = "";
					string originalValue = Convert.ToString(realValue);
					const bool hiddenDataChange = false;
					const string enumName = "";
					const string lookupRefFormula = "";
					const string lookupForeignKeyFormula = "";
					AddChangeLog(originalValue, stringValue, columnName, overrideColumnName, "System.String", string.Empty, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
				}
				#endregion
				
				#region SmsSentLogIpAddress
				
				realValue = base.GetOriginalColumnValue(SmsSentLogMetadata.ColumnNames.SmsSentLogIpAddress);
				stringValue = str.SmsSentLogIpAddress;
				dataTypeExtraInfo = string.Empty;
				
				if (realValue != null && stringValue != null && Convert.ToString(realValue) != stringValue)
				{
					const string columnName = SmsSentLogMetadata.ColumnNames.SmsSentLogIpAddress;
					const string overrideColumnName = "";
					string originalValue = Convert.ToString(realValue);
					const bool hiddenDataChange = false;
					const string enumName = "";
					const string lookupRefFormula = "";
					const string lookupForeignKeyFormula = "";
					AddChangeLog(originalValue, stringValue, columnName, overrideColumnName, "System.String", string.Empty, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
				}
				#endregion
				
			}
		}

		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(new DataAccess.DataChangeLogger
			{
				Id = this.IdSmsSentLog,
				DataSetname = "SmsSentLog",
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

		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
				{
					return;
				}
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("SmsSentLog", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
				// ignored
			}
		}

		#region Static Quick Access Methods
		
		public static void Delete(long idSmsSentLog)
		{
			var obj = new SmsSentLog();
			obj.IdSmsSentLog = idSmsSentLog;
			
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}

		public static void Delete(long idSmsSentLog, esSqlAccessType sqlAccessType)
		{
			var obj = new SmsSentLog();
			obj.IdSmsSentLog = idSmsSentLog;
			
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}
		#endregion
	}
}
