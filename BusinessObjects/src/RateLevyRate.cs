using System;
using System.Collections.Generic;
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
	[XmlType("RateLevyRate")]
	public class RateLevyRate : esRateLevyRate
	{
		/// <summary>
		/// When false, Save skips the copy to other database groups and goes straight to the base
		/// save, without change logging or timing. Copies made for other groups set it to false so
		/// they do not fan out again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		#region Constructors

		public RateLevyRate() : base()
		{
		}
		#endregion
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		override protected esEntityDebuggerView[] Debug
		{
			get { return base.Debug;}
		}
		
		#region Overides
		public override esEntity CreateInstance()
		{
			return new RateLevyRate();
		}		
		
		///<summary>
		/// Creates a deep copy of the current entity
		/// </summary>
		/// <returns>A new RateLevyRate object with the same values as the current object (except the primary key, PK). </returns>
		public override T Clone<T>() 
		{ 
			T clone = new T(); 
			foreach (string  column in this.GetCurrentListOfColumns())
			{
				// Only the primary key is skipped, so IdRateLevy and IdClient are copied.
				if (column != RateLevyRateMetadata.ColumnNames.IdRateLevyRate)
				{
					object value = this.GetColumn(column);
					clone.SetColumn(column, value);
				}
			} 

			return clone; 
		} 

		/// <summary>
		/// Copies the values of the current entity (except the primary key, PK) into the given entity.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string column in this.GetCurrentListOfColumns())
			{
				// Same rule as Clone<T>: only the primary key is skipped, so the target keeps its
				// own key.
				if (column != RateLevyRateMetadata.ColumnNames.IdRateLevyRate)
				{
					object value = this.GetColumn(column);
					entity.SetColumn(column, value);
				}
			}
		}
		public override void Save()
		{
			// The connection is chosen from the forced database group before anything else, so the
			// lookups and the base save below run against that group.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateLevyRate", "Save");

			// Captured before base.Save, because after the save the row state no longer shows that
			// the record was new.
			bool isNewRecord = this.RowState == esDataRowState.Added;
			List<RateLevyRate> otherTablesToGroup = new List<RateLevyRate>();
			// only look for other tables if we are saving a new record or an existing one that has changed
			if (this.lookForOtherTablesToSave)
			{
				//find out if this table is a common save to other databases and do a save based on other group numbers
				//there will be a new entity object for each group that it needs to be saved to, so need to deal with foreign keys locally
				foreach (int groupNo in SessionData.IfCommonSavetoOtherGroupNumbers("RateLevyRate", this.forceDatabaseGroup))
				{
					// Added, Modified and Deleted rows are copied to other groups; an unchanged
					// row adds nothing to the list.
					if (this.RowState == esDataRowState.Modified)
					{
						// we need to see if the record is already in the db
						RateLevyRate otherItem = new RateLevyRate();
						otherItem.ForceDataBaseGroup(groupNo);
						// If the row is missing in the other group it is inserted there under the
						// same key. Group 0 is never given such an insert; if the load fails
						// there, nothing is saved to that group.
						if (!otherItem.LoadByPrimaryKey(this.IdRateLevyRate))
						{
							if (groupNo == 0) continue;
							otherItem = (RateLevyRate)this.Clone<RateLevyRate>();
							otherItem.IdRateLevyRate = this.IdRateLevyRate;
							// Auto increment is turned off so the insert keeps this key instead of
							// letting the other database make a new one.
							otherItem.Meta.Columns.FindByColumnName("IdRateLevyRate").IsAutoIncrement = false;
							otherItem.ForceDataBaseGroup(groupNo);
							otherItem.RowState = esDataRowState.Added;
						}
						otherItem.lookForOtherTablesToSave = false;
						// Copies the current values, all but the key, onto the row loaded from the
						// other group, so that row is saved as an update.
						this.Clone(otherItem);
						otherTablesToGroup.Add(otherItem);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						RateLevyRate cloned = (RateLevyRate) this.Clone<RateLevyRate>();
						cloned.ForceDataBaseGroup(groupNo);
						cloned.lookForOtherTablesToSave = false;
						otherTablesToGroup.Add(cloned);
					}
					else if (this.RowState == esDataRowState.Deleted)
					{
						// The same key is removed from each other group where it exists.
						RateLevyRate deletedItem = new RateLevyRate();
						deletedItem.ForceDataBaseGroup(groupNo);
						if (deletedItem.LoadByPrimaryKey(this.IdRateLevyRate))
						{
							deletedItem.MarkAsDeleted();
							deletedItem.lookForOtherTablesToSave = false;
							otherTablesToGroup.Add(deletedItem);
						}
					}
				}
			}
			else
			{
				// Copies made for other groups come through here: a plain save with no change log,
				// timing or further copies.
				base.Save();
				return;
			}
			DateTime dbStartQuery = DateTime.UtcNow;
			// prepare the change logging
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			// Must run before base.Save, because original values are compared against current ones
			// and that difference is gone once the save is accepted.
			this.LogChanges(changeLogsList);

			this.SetSearchText();

			base.Save();

			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}
			DateTime dbEndQuery = DateTime.UtcNow;
			// The timing covers change-log preparation, the save and sending the change log.
			LogDatabasePerformance(dbStartQuery, dbEndQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);

			foreach (RateLevyRate item in otherTablesToGroup)
			{
				if (isNewRecord)
				{
					// A new row only gets its key from the database during base.Save, so the
					// copies take it here, after the save.
					item.IdRateLevyRate = this.IdRateLevyRate;
					item.Meta.Columns.FindByColumnName("IdRateLevyRate").IsAutoIncrement = false;
				}
				item.Save();
			}
			// The metadata is shared by every RateLevyRate, so auto increment is turned back on for
			// later inserts.
			Meta.Columns.FindByColumnName("IdRateLevyRate").IsAutoIncrement = true;
	  	}
		#endregion

		internal void SetSearchText()
		{
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
			{
				return;
			}
		}
		public string GetColumnType(string columnName)
		{
			switch(columnName)
			{
				case RateLevyRateMetadata.ColumnNames.IdRateLevyRate: return "System.Int64";
				case RateLevyRateMetadata.ColumnNames.IdRateLevy: return "System.Int64";
				case RateLevyRateMetadata.ColumnNames.RateLevyRateCreatedDate: return "System.DateTime";
				case RateLevyRateMetadata.ColumnNames.RateLevyRateCreatedByIdUser: return "System.Int64";
				case RateLevyRateMetadata.ColumnNames.RateLevyRateStatus: return "System.Int32";
				case RateLevyRateMetadata.ColumnNames.RateLevyRate: return "System.Decimal";
				case RateLevyRateMetadata.ColumnNames.RateLevyRateStartDate: return "System.DateTime";
				case RateLevyRateMetadata.ColumnNames.RateLevyRateEndDate: return "System.DateTime";
				case RateLevyRateMetadata.ColumnNames.IdClient: return "System.Int64";
				case RateLevyRateMetadata.ColumnNames.RateLevyRateType: return "System.Int32";
				// Unknown column names give an empty string, not an exception.
				default: return ""; ;
		   }
		}
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			// Only modified rows are logged. The primary key is not compared, and a change from or
			// to null is skipped by each check below.
			if (this.RowState == esDataRowState.Modified)
			{
				// compare the values
				object originalValue = null;
				string currentValue = null;

				string currentDataType = String.Empty;
				string dataTypeExtraInfo = string.Empty;
				
				originalValue = this.GetOriginalColumnValue(RateLevyRateMetadata.ColumnNames.IdRateLevy);
				currentValue = this.str.IdRateLevy;
				currentDataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					AddChangeLog(Convert.ToString(originalValue), currentValue, RateLevyRateMetadata.ColumnNames.IdRateLevy, "", currentDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
				
				originalValue = this.GetOriginalColumnValue(RateLevyRateMetadata.ColumnNames.RateLevyRateCreatedDate);
				currentValue = this.str.RateLevyRateCreatedDate;
				currentDataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					string tmpCurrent = Convert.ToString(originalValue), tmpOrg = currentValue;
					if (originalValue is DateTime) 
					{
						tmpCurrent = ((DateTime)originalValue).Ticks.ToString();
						tmpOrg = this.RateLevyRateCreatedDate.Ticks.ToString();
					}
					AddChangeLog(tmpCurrent, tmpOrg, RateLevyRateMetadata.ColumnNames.RateLevyRateCreatedDate, "", currentDataType, dataTypeExtraInfo, "", "" , "", "", changeLogsList, false);
				}
				
				originalValue = this.GetOriginalColumnValue(RateLevyRateMetadata.ColumnNames.RateLevyRateCreatedByIdUser);
				currentValue = this.str.RateLevyRateCreatedByIdUser;
				currentDataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					AddChangeLog(Convert.ToString(originalValue), currentValue, RateLevyRateMetadata.ColumnNames.RateLevyRateCreatedByIdUser, "", currentDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
				
				originalValue = this.GetOriginalColumnValue(RateLevyRateMetadata.ColumnNames.RateLevyRateStatus);
				currentValue = this.str.RateLevyRateStatus;
				currentDataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					AddChangeLog(Convert.ToString(originalValue), currentValue, RateLevyRateMetadata.ColumnNames.RateLevyRateStatus, "", currentDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
				
				// The decimal rate is compared as text, so a change in scale alone, such as 1.5
				// against 1.50, may be logged as a change.
				originalValue = this.GetOriginalColumnValue(RateLevyRateMetadata.ColumnNames.RateLevyRate);
				currentValue = this.str.RateLevyRate;
				currentDataType = "System.Decimal";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					AddChangeLog(Convert.ToString(originalValue), currentValue, RateLevyRateMetadata.ColumnNames.RateLevyRate, "", currentDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
				
				originalValue = this.GetOriginalColumnValue(RateLevyRateMetadata.ColumnNames.RateLevyRateStartDate);
				currentValue = this.str.RateLevyRateStartDate;
				currentDataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					string tmpCurrent = Convert.ToString(originalValue), tmpOrg = currentValue;
					if (originalValue is DateTime) 
					{
						// Dates are logged as tick counts so the logged values do not depend on
						// culture date formatting.
						tmpCurrent = ((DateTime)originalValue).Ticks.ToString();
						tmpOrg = this.RateLevyRateStartDate.Ticks.ToString();
					}
					AddChangeLog(tmpCurrent, tmpOrg, RateLevyRateMetadata.ColumnNames.RateLevyRateStartDate, "", currentDataType, dataTypeExtraInfo, "", "" , "", "", changeLogsList, false);
				}
				
				originalValue = this.GetOriginalColumnValue(RateLevyRateMetadata.ColumnNames.RateLevyRateEndDate);
				currentValue = this.str.RateLevyRateEndDate;
				currentDataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					string tmpCurrent = Convert.ToString(originalValue), tmpOrg = currentValue;
					if (originalValue is DateTime) 
					{
						tmpCurrent = ((DateTime)originalValue).Ticks.ToString();
						tmpOrg = this.RateLevyRateEndDate.Ticks.ToString();
					}
					AddChangeLog(tmpCurrent, tmpOrg, RateLevyRateMetadata.ColumnNames.RateLevyRateEndDate, "", currentDataType, dataTypeExtraInfo, "", "" , "", "", changeLogsList, false);
				}
				
				originalValue = this.GetOriginalColumnValue(RateLevyRateMetadata.ColumnNames.IdClient);
				currentValue = this.str.IdClient;
				currentDataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					AddChangeLog(Convert.ToString(originalValue), currentValue, RateLevyRateMetadata.ColumnNames.IdClient, "", currentDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
				
				originalValue = this.GetOriginalColumnValue(RateLevyRateMetadata.ColumnNames.RateLevyRateType);
				currentValue = this.str.RateLevyRateType;
				currentDataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					AddChangeLog(Convert.ToString(originalValue), currentValue, RateLevyRateMetadata.ColumnNames.RateLevyRateType, "", currentDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
			}
		}
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(new DataChangeLogger() 
			{ 
				Id = this.IdRateLevyRate,
				DataSetname = "RateLevyRate",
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
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				// Any failure in performance logging is swallowed so that it cannot fail a save
				// that has already finished.
				if (!DataLog.LogDatabasePerformanceLoggerEnabled) return;
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				DataLog.ProcessLog(new DatabasePerformanceLogger("RateLevyRate", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{}
		}
		#region Static Quick Access Methods

		/// <summary>
		/// Deletes a specific RateLevyRate.
		/// </summary>
		/// <param name="idRateLevyRate">IdRateLevyRate.</param> 
		public static void Delete(long idRateLevyRate)
		{
			// The row is built with only its key and then accepted, so it can be marked as deleted
			// without loading it first.
			RateLevyRate entity = new RateLevyRate() { IdRateLevyRate = idRateLevyRate };
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}
		/// <summary>
		/// Deletes a specific RateLevyRate.
		/// </summary>
		/// <param name="idRateLevyRate">IdRateLevyRate.</param> 
		/// <param name="sqlAccessType">Overides the DefaultSqlAccessType</param>
		public static void Delete(long idRateLevyRate, esSqlAccessType sqlAccessType)
		{
			RateLevyRate entity = new RateLevyRate() { IdRateLevyRate = idRateLevyRate };
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}		
		#endregion

	}
}
