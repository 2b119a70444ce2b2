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
	[System.Xml.Serialization.XmlType("SmsSent")]
	public class SmsSent : esSmsSent
	{
		internal bool lookForOtherTablesToSave = true;

		public SmsSent() 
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
			return new SmsSent();
		}
		

		public override T Clone<T>()
		{
			T me = new T();
			
			foreach (string colName in base.GetCurrentListOfColumns())
			{
				if (!colName.ToLower().StartsWith("id") || string.Equals(colName, SmsSentMetadata.ColumnNames.IdClient, StringComparison.OrdinalIgnoreCase))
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
				if (!colName.ToLower().StartsWith("id") || string.Equals(colName, SmsSentMetadata.ColumnNames.IdClient, StringComparison.OrdinalIgnoreCase))
				{
					var colObj = GetColumn(colName);

					entity.SetColumn(colName, colObj);
				}
			}
		}

		public override void Save()
		{
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "SmsSent", "Save");
			bool isNew = base.RowState == EntitySpaces.Interfaces.esDataRowState.Added;
			var otherGroupsList = new List<SmsSent>();
			List<DataAccess.LoggingBase> changeLogsList;
			if (lookForOtherTablesToSave)
			{
				var list1 = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("SmsSent", forceDatabaseGroup);
				foreach (int dataGroup in list1)
				{
					if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
					{
						var parentObj = new SmsSent();
						parentObj.ForceDataBaseGroup(dataGroup);
						bool ifClientAndPkStillSameFoundInDbGroup = parentObj.LoadByPrimaryKey(this.IdSmsSent);
						if (ifClientAndPkStillSameFoundInDbGroup == false)
						{
							if (dataGroup == 0) continue;
							parentObj = Clone<SmsSent>();
							parentObj.IdSmsSent = this.IdSmsSent;
							parentObj.Meta.Columns.FindByColumnName(SmsSentMetadata.ColumnNames.IdSmsSent).IsAutoIncrement = false;
							parentObj.ForceDataBaseGroup(dataGroup);
							parentObj.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
						}
						parentObj.lookForOtherTablesToSave = false;
						this.Clone(parentObj);
						otherGroupsList.Add(parentObj);
					}
					else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
					{
						var parentObj = Clone<SmsSent>();
						parentObj.ForceDataBaseGroup(dataGroup);
						parentObj.lookForOtherTablesToSave = false;
						otherGroupsList.Add(parentObj);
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
					otherGroup.IdSmsSent = this.IdSmsSent;
					otherGroup.Meta.Columns.FindByColumnName(SmsSentMetadata.ColumnNames.IdSmsSent).IsAutoIncrement = false;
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
				case SmsSentMetadata.ColumnNames.IdSmsSent:					
					return "System.Int64";					
				case SmsSentMetadata.ColumnNames.IdClient:					
					return "System.Int64";					
				case SmsSentMetadata.ColumnNames.SmsSentStatus:					
					return "System.Int32";					
				case SmsSentMetadata.ColumnNames.SmsSentCreatedDate:					
					return "System.DateTime";					
				case SmsSentMetadata.ColumnNames.SmsSentCreatedIdUser:					
					return "System.Int64";					
				case SmsSentMetadata.ColumnNames.SmsSentBody:					
					return "System.String";					
				case SmsSentMetadata.ColumnNames.SmsSentPhone:					
					return "System.String";					
				case SmsSentMetadata.ColumnNames.SmsProvider:					
					return "System.Int32";					
				case SmsSentMetadata.ColumnNames.SmsProviderCost:					
					return "System.Decimal";					
				case SmsSentMetadata.ColumnNames.SmsClientCharged:					
					return "System.Decimal";					
				case SmsSentMetadata.ColumnNames.SmsTableLinkType:					
					return "System.Int32";					
				case SmsSentMetadata.ColumnNames.SmsTableLinkFkId:					
					return "System.Int64";					
				case SmsSentMetadata.ColumnNames.SmsProviderId:					
					return "System.String";					
				case SmsSentMetadata.ColumnNames.SmsUnitsCharged:					
					return "System.Decimal";					
				case SmsSentMetadata.ColumnNames.SmsSentTime:					
					return "System.DateTime";					
				case SmsSentMetadata.ColumnNames.SmsAckTime:					
					return "System.DateTime";					
				case SmsSentMetadata.ColumnNames.SmsLinkViewCount:					
					return "System.Int32";					
				case SmsSentMetadata.ColumnNames.SmsSentBodyCrc:					
					return "System.String";					
				case SmsSentMetadata.ColumnNames.SmsNoCharge:					
					return "System.Boolean";					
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

				#region IdClient
				
				realValue = base.GetOriginalColumnValue(SmsSentMetadata.ColumnNames.IdClient);
				stringValue = str.IdClient;
				dataTypeExtraInfo = string.Empty;
				
				if (realValue != null && stringValue != null && Convert.ToString(realValue) != stringValue)
				{
					const string columnName = SmsSentMetadata.ColumnNames.IdClient;
					const string overrideColumnName = "";
					string originalValue = Convert.ToString(realValue);
					const bool hiddenDataChange = false;
					const string enumName = "";
					const string lookupRefFormula = "";
					const string lookupForeignKeyFormula = "";
					AddChangeLog(originalValue, stringValue, columnName, overrideColumnName, "System.Int64", string.Empty, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
				}
				#endregion
				
				#region SmsSentStatus
				
				realValue = base.GetOriginalColumnValue(SmsSentMetadata.ColumnNames.SmsSentStatus);
				stringValue = str.SmsSentStatus;
				dataTypeExtraInfo = string.Empty;
				
				if (realValue != null && stringValue != null && Convert.ToString(realValue) != stringValue)
				{
					const string columnName = SmsSentMetadata.ColumnNames.SmsSentStatus;
					const string overrideColumnName = "";
					string originalValue = Convert.ToString(realValue);
					const bool hiddenDataChange = false;
					const string enumName = "";
					const string lookupRefFormula = "";
					const string lookupForeignKeyFormula = "";
					AddChangeLog(originalValue, stringValue, columnName, overrideColumnName, "System.Int32", string.Empty, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
				}
				#endregion
				
				#region SmsSentCreatedDate
				
				realValue = base.GetOriginalColumnValue(SmsSentMetadata.ColumnNames.SmsSentCreatedDate);
				stringValue = str.SmsSentCreatedDate;
				dataTypeExtraInfo = string.Empty;
				
				if (realValue != null && stringValue != null && Convert.ToString(realValue) != stringValue)
				{
					const string columnName = SmsSentMetadata.ColumnNames.SmsSentCreatedDate;
					const string overrideColumnName = "";
					string originalValue = Convert.ToString(realValue);
					if (realValue is DateTime)
					{
						originalValue = ((DateTime)realValue).Ticks.ToString();
						stringValue = SmsSentCreatedDate.Ticks.ToString();
					}
					const bool hiddenDataChange = false;
					const string enumName = "";
					const string lookupRefFormula = "";
					const string lookupForeignKeyFormula = "";
					AddChangeLog(originalValue, stringValue, columnName, overrideColumnName, "System.DateTime", string.Empty, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
				}
				#endregion
				
				#region SmsSentCreatedIdUser
				
				realValue = base.GetOriginalColumnValue(SmsSentMetadata.ColumnNames.SmsSentCreatedIdUser);
				stringValue = str.SmsSentCreatedIdUser;
				dataTypeExtraInfo = string.Empty;
				
				if (realValue != null && stringValue != null && Convert.ToString(realValue) != stringValue)
				{
					const string columnName = SmsSentMetadata.ColumnNames.SmsSentCreatedIdUser;
					const string overrideColumnName = "";
					string originalValue = Convert.ToString(realValue);
					const bool hiddenDataChange = false;
					const string enumName = "";
					const string lookupRefFormula = "";
					const string lookupForeignKeyFormula = "";
					AddChangeLog(originalValue, stringValue, columnName, overrideColumnName, "System.Int64", string.Empty, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
				}
				#endregion
				
				#region SmsSentBody
				
				realValue = base.GetOriginalColumnValue(SmsSentMetadata.ColumnNames.SmsSentBody);
				stringValue = str.SmsSentBody;
				dataTypeExtraInfo = string.Empty;
				
				if (realValue != null && stringValue != null && Convert.ToString(realValue) != stringValue)
				{
					const string columnName = SmsSentMetadata.ColumnNames.SmsSentBody;
					const string overrideColumnName = "";
					string originalValue = Convert.ToString(realValue);
					const bool hiddenDataChange = false;
					const string enumName = "";
					const string lookupRefFormula = "";
					const string lookupForeignKeyFormula = "";
					AddChangeLog(originalValue, stringValue, columnName, overrideColumnName, "System.String", string.Empty, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
				}
				#endregion
				
				#region SmsSentPhone
				
				realValue = base.GetOriginalColumnValue(SmsSentMetadata.ColumnNames.SmsSentPhone);
				stringValue = str.SmsSentPhone;
				dataTypeExtraInfo = string.Empty;
				
				if (realValue != null && stringValue != null && Convert.ToString(realValue) != stringValue)
				{
					const string columnName = SmsSentMetadata.ColumnNames.SmsSentPhone;
					const string overrideColumnName = "";
					string originalValue = Convert.ToString(realValue);
					const bool hiddenDataChange = false;
					const string enumName = "";
					const string lookupRefFormula = "";
					const string lookupForeignKeyFormula = "";
					AddChangeLog(originalValue, stringValue, columnName, overrideColumnName, "System.String", string.Empty, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
				}
				#endregion
				
				#region SmsProvider
				
				realValue = base.GetOriginalColumnValue(SmsSentMetadata.ColumnNames.SmsProvider);
				stringValue = str.SmsProvider;
				dataTypeExtraInfo = string.Empty;
				
				if (realValue != null && stringValue != null && Convert.ToString(realValue) != stringValue)
				{
					const string columnName = SmsSentMetadata.ColumnNames.SmsProvider;
					const string overrideColumnName = "";
					string originalValue = Convert.ToString(realValue);
					const bool hiddenDataChange = false;
					const string enumName = "";
					const string lookupRefFormula = "";
					const string lookupForeignKeyFormula = "";
					AddChangeLog(originalValue, stringValue, columnName, overrideColumnName, "System.Int32", string.Empty, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
				}
				#endregion
				
				#region SmsProviderCost
				
				realValue = base.GetOriginalColumnValue(SmsSentMetadata.ColumnNames.SmsProviderCost);
				stringValue = str.SmsProviderCost;
				dataTypeExtraInfo = string.Empty;
				
				if (realValue != null && stringValue != null && Convert.ToString(realValue) != stringValue)
				{
					const string columnName = SmsSentMetadata.ColumnNames.SmsProviderCost;
					const string overrideColumnName = "";
					string originalValue = Convert.ToString(realValue);
					const bool hiddenDataChange = false;
					const string enumName = "";
					const string lookupRefFormula = "";
					const string lookupForeignKeyFormula = "";
					AddChangeLog(originalValue, stringValue, columnName, overrideColumnName, "System.Decimal", string.Empty, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
				}
				#endregion
				
				#region SmsClientCharged
				
				realValue = base.GetOriginalColumnValue(SmsSentMetadata.ColumnNames.SmsClientCharged);
				stringValue = str.SmsClientCharged;
				dataTypeExtraInfo = string.Empty;
				
				if (realValue != null && stringValue != null && Convert.ToString(realValue) != stringValue)
				{
					const string columnName = SmsSentMetadata.ColumnNames.SmsClientCharged;
					const string overrideColumnName = "";
					string originalValue = Convert.ToString(realValue);
					const bool hiddenDataChange = false;
					const string enumName = "";
					const string lookupRefFormula = "";
					const string lookupForeignKeyFormula = "";
					AddChangeLog(originalValue, stringValue, columnName, overrideColumnName, "System.Decimal", string.Empty, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
				}
				#endregion
				
				#region SmsTableLinkType
				
				realValue = base.GetOriginalColumnValue(SmsSentMetadata.ColumnNames.SmsTableLinkType);
				stringValue = str.SmsTableLinkType;
				dataTypeExtraInfo = string.Empty;
				
				if (realValue != null && stringValue != null && Convert.ToString(realValue) != stringValue)
				{
					const string columnName = SmsSentMetadata.ColumnNames.SmsTableLinkType;
					const string overrideColumnName = "";
					string originalValue = Convert.ToString(realValue);
					const bool hiddenDataChange = false;
					const string enumName = "";
					const string lookupRefFormula = "";
					const string lookupForeignKeyFormula = "";
					AddChangeLog(originalValue, stringValue, columnName, overrideColumnName, "System.Int32", string.Empty, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
				}
				#endregion
				
				#region SmsTableLinkFkId
				
				realValue = base.GetOriginalColumnValue(SmsSentMetadata.ColumnNames.SmsTableLinkFkId);
				stringValue = str.SmsTableLinkFkId;
				dataTypeExtraInfo = string.Empty;
				
				if (realValue != null && stringValue != null && Convert.ToString(realValue) != stringValue)
				{
					const string columnName = SmsSentMetadata.ColumnNames.SmsTableLinkFkId;
					const string overrideColumnName = "";
					string originalValue = Convert.ToString(realValue);
					const bool hiddenDataChange = false;
					const string enumName = "";
					const string lookupRefFormula = "";
					const string lookupForeignKeyFormula = "";
					AddChangeLog(originalValue, stringValue, columnName, overrideColumnName, "System.Int64", string.Empty, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
				}
				#endregion
				
				#region SmsProviderId
				
				realValue = base.GetOriginalColumnValue(SmsSentMetadata.ColumnNames.SmsProviderId);
				stringValue = str.SmsProviderId;
				dataTypeExtraInfo = string.Empty;
				
				if (realValue != null && stringValue != null && Convert.ToString(realValue) != stringValue)
				{
					const string columnName = SmsSentMetadata.ColumnNames.SmsProviderId;
					const string overrideColumnName = "";
					string originalValue = Convert.ToString(realValue);
					const bool hiddenDataChange = false;
					const string enumName = "";
					const string lookupRefFormula = "";
					const string lookupForeignKeyFormula = "";
					AddChangeLog(originalValue, stringValue, columnName, overrideColumnName, "System.String", string.Empty, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
				}
				#endregion
				
				#region SmsUnitsCharged
				
				realValue = base.GetOriginalColumnValue(SmsSentMetadata.ColumnNames.SmsUnitsCharged);
				stringValue = str.SmsUnitsCharged;
				dataTypeExtraInfo = string.Empty;
				
				if (realValue != null && stringValue != null && Convert.ToString(realValue) != stringValue)
				{
					const string columnName = SmsSentMetadata.ColumnNames.SmsUnitsCharged;
					const string overrideColumnName = "";
					string originalValue = Convert.ToString(realValue);
					const bool hiddenDataChange = false;
					const string enumName = "";
					const string lookupRefFormula = "";
					const string lookupForeignKeyFormula = "";
					AddChangeLog(originalValue, stringValue, columnName, overrideColumnName, "System.Decimal", string.Empty, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
				}
				#endregion
				
				#region SmsSentTime
				
				realValue = base.GetOriginalColumnValue(SmsSentMetadata.ColumnNames.SmsSentTime);
				stringValue = str.SmsSentTime;
				dataTypeExtraInfo = string.Empty;
				
				if (realValue != null && stringValue != null && Convert.ToString(realValue) != stringValue)
				{
					const string columnName = SmsSentMetadata.ColumnNames.SmsSentTime;
					const string overrideColumnName = "";
					string originalValue = Convert.ToString(realValue);
					if (realValue is DateTime)
					{
						originalValue = ((DateTime)realValue).Ticks.ToString();
						stringValue = (this.SmsSentTime == null ? 0 : this.SmsSentTime.Value.Ticks).ToString();
					}
					const bool hiddenDataChange = false;
					const string enumName = "";
					const string lookupRefFormula = "";
					const string lookupForeignKeyFormula = "";
					AddChangeLog(originalValue, stringValue, columnName, overrideColumnName, "System.DateTime", string.Empty, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
				}
				#endregion
				
				#region SmsAckTime
				
				realValue = base.GetOriginalColumnValue(SmsSentMetadata.ColumnNames.SmsAckTime);
				stringValue = str.SmsAckTime;
				dataTypeExtraInfo = string.Empty;
				
				if (realValue != null && stringValue != null && Convert.ToString(realValue) != stringValue)
				{
					const string columnName = SmsSentMetadata.ColumnNames.SmsAckTime;
					const string overrideColumnName = "";
					string originalValue = Convert.ToString(realValue);
					if (realValue is DateTime)
					{
						originalValue = ((DateTime)realValue).Ticks.ToString();
						stringValue = (this.SmsAckTime == null ? 0 : this.SmsAckTime.Value.Ticks).ToString();
					}
					const bool hiddenDataChange = false;
					const string enumName = "";
					const string lookupRefFormula = "";
					const string lookupForeignKeyFormula = "";
					AddChangeLog(originalValue, stringValue, columnName, overrideColumnName, "System.DateTime", string.Empty, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
				}
				#endregion
				
				#region SmsLinkViewCount
				
				realValue = base.GetOriginalColumnValue(SmsSentMetadata.ColumnNames.SmsLinkViewCount);
				stringValue = str.SmsLinkViewCount;
				dataTypeExtraInfo = string.Empty;
				
				if (realValue != null && stringValue != null && Convert.ToString(realValue) != stringValue)
				{
					const string columnName = SmsSentMetadata.ColumnNames.SmsLinkViewCount;
					const string overrideColumnName = "";
					string originalValue = Convert.ToString(realValue);
					const bool hiddenDataChange = false;
					const string enumName = "";
					const string lookupRefFormula = "";
					const string lookupForeignKeyFormula = "";
					AddChangeLog(originalValue, stringValue, columnName, overrideColumnName, "System.Int32", string.Empty, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
				}
				#endregion
				
				#region SmsSentBodyCrc
				
				realValue = base.GetOriginalColumnValue(SmsSentMetadata.ColumnNames.SmsSentBodyCrc);
				stringValue = str.SmsSentBodyCrc;
				dataTypeExtraInfo = string.Empty;
				
				if (realValue != null && stringValue != null && Convert.ToString(realValue) != stringValue)
				{
					const string columnName = SmsSentMetadata.ColumnNames.SmsSentBodyCrc;
					const string overrideColumnName = "";
					string originalValue = Convert.ToString(realValue);
					const bool hiddenDataChange = false;
					const string enumName = "";
					const string lookupRefFormula = "";
					const string lookupForeignKeyFormula = "";
					AddChangeLog(originalValue, stringValue, columnName, overrideColumnName, "System.String", string.Empty, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
				}
				#endregion
				
				#region SmsNoCharge
				
				realValue = base.GetOriginalColumnValue(SmsSentMetadata.ColumnNames.SmsNoCharge);
				stringValue = str.SmsNoCharge;
				dataTypeExtraInfo = string.Empty;
				
				if (realValue != null && stringValue != null && Convert.ToString(realValue) != stringValue)
				{
					const string columnName = SmsSentMetadata.ColumnNames.SmsNoCharge;
					const string overrideColumnName = "";
					string originalValue = Convert.ToString(realValue);
					const bool hiddenDataChange = false;
					const string enumName = "";
					const string lookupRefFormula = "";
					const string lookupForeignKeyFormula = "";
					AddChangeLog(originalValue, stringValue, columnName, overrideColumnName, "System.Boolean", string.Empty, enumName, lookupRefFormula, lookupForeignKeyFormula, dataTypeExtraInfo, changeLogsList, hiddenDataChange);
				}
				#endregion
				
			}
		}

		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(new DataAccess.DataChangeLogger
			{
				Id = this.IdSmsSent,
				DataSetname = "SmsSent",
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
				DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("SmsSent", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
				// ignored
			}
		}

		#region Static Quick Access Methods
		
		public static void Delete(long idSmsSent)
		{
			var obj = new SmsSent();
			obj.IdSmsSent = idSmsSent;
			
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}

		public static void Delete(long idSmsSent, esSqlAccessType sqlAccessType)
		{
			var obj = new SmsSent();
			obj.IdSmsSent = idSmsSent;
			
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}
		#endregion
	}
}
