/*
 * Represents one row of RateLevyCustomerAgent and adds saving, copying, change logging and
 * deletion on top of the generated base entity. Save first sets the connection from the current
 * database group. For an Added or Modified row, it then prepares copies for each other group that
 * SessionData lists for this table. It logs field changes, saves this row, hands the change log
 * and a timing record to DataLog, and only then saves the copies, giving new copies the key the
 * insert produced. The copies have lookForOtherTablesToSave cleared, so their own Save goes
 * straight to the base save.
 */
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
	[XmlType("RateLevyCustomerAgent")]
	public class RateLevyCustomerAgent : esRateLevyCustomerAgent
	{
		/// <summary>
		/// True for rows saved by callers. The per-group copies built in Save set it to false, so
		/// saving a copy neither fans out again nor writes change or performance logs.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		#region Constructors

		public RateLevyCustomerAgent() : base()
		{
		}
		#endregion
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		override protected esEntityDebuggerView[] Debug
		{
			get { return base.Debug;}
		}
		
		#region Overides
		/// <summary>
		/// Returns this subclass, so instances the framework builds through this method use the
		/// overrides here.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new RateLevyCustomerAgent();
		}		
		
		///<summary>
		/// Creates a deep copy of the current entity
		/// </summary>
		/// <returns>A new RateLevyCustomerAgent object with the same values as the current object (except the primary key, PK). </returns>
		public override T Clone<T>() 
		{ 
			T clone = new T(); 
			foreach (string  column in this.GetCurrentListOfColumns())
			{
				// Every column whose lower-cased name starts with "id" is skipped, not only the
				// key. IdRateLevyCustomerAgent, IdRateLevy and IdClient stay unset on the copy,
				// while CustomerAgentIdClient, which does not start with "id", is copied.
				if (!column.ToLower().StartsWith("id"))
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
				// Uses the same filter as Clone<T>, so the target keeps its own key, IdRateLevy
				// and IdClient.
				if (!column.ToLower().StartsWith("id"))
				{
					object value = this.GetColumn(column);
					entity.SetColumn(column, value);
				}
			}
		}
		public override void Save()
		{
			// The connection name is looked up from forceDatabaseGroup each time Save runs.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateLevyCustomerAgent", "Save");

			// Read before base.Save, so the loop over copies at the end still knows this save was
			// an insert.
			bool isNewRecord = this.RowState == esDataRowState.Added;
			List<RateLevyCustomerAgent> otherTablesToGroup = new List<RateLevyCustomerAgent>();
			// only look for other tables if we are saving a new record or an existing one that has changed
			if (this.lookForOtherTablesToSave)
			{
				//find out if this table is a common save to other databases and do a save based on other group numbers
				//there will be a new entity object for each group that it needs to be saved to, so need to deal with foreign keys locally
				foreach (int groupNo in SessionData.IfCommonSavetoOtherGroupNumbers("RateLevyCustomerAgent", this.forceDatabaseGroup))
				{
					// Only Modified and Added rows get copies. A Deleted or unchanged row adds
					// nothing, so the static Delete methods remove the row from the current group
					// only.
					if (this.RowState == esDataRowState.Modified)
					{
						// we need to see if the record is already in the db
						RateLevyCustomerAgent otherItem = new RateLevyCustomerAgent();
						otherItem.ForceDataBaseGroup(groupNo);
						// If the row exists in the other group, it is loaded, overwritten with the
						// current values and saved as an update. If it is missing in a nonzero
						// group, a copy is built under the same key with auto increment off and
						// marked Added, so it is inserted there with that key.
						if (!otherItem.LoadByPrimaryKey(this.IdRateLevyCustomerAgent) && groupNo != 0)
						{
							otherItem = (RateLevyCustomerAgent)this.Clone<RateLevyCustomerAgent>();
							otherItem.IdRateLevyCustomerAgent = this.IdRateLevyCustomerAgent;
							otherItem.Meta.Columns.FindByColumnName("IdRateLevyCustomerAgent").IsAutoIncrement = false;
							otherItem.ForceDataBaseGroup(groupNo);
							otherItem.RowState = esDataRowState.Added;
						}
						otherItem.lookForOtherTablesToSave = false;
						// Copies every column not starting with "id" onto the loaded or cloned
						// row.
						this.Clone(otherItem);
						otherTablesToGroup.Add(otherItem);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// The new row has no key yet; the key is copied in after base.Save assigns
						// it.
						RateLevyCustomerAgent cloned = (RateLevyCustomerAgent) this.Clone<RateLevyCustomerAgent>();
						cloned.ForceDataBaseGroup(groupNo);
						cloned.lookForOtherTablesToSave = false;
						otherTablesToGroup.Add(cloned);
					}
				}
			}
			else
			{
				// Copies, and any row with the flag cleared, skip the group fan-out, change
				// logging and performance logging.
				base.Save();
				return;
			}
			DateTime dbStartQuery = DateTime.UtcNow;
			// prepare the change logging
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			// Change logging runs before base.Save, while GetOriginalColumnValue still returns the
			// values the row is changing from.
			this.LogChanges(changeLogsList);

			this.SetSearchText();

			base.Save();

			if (changeLogsList.Count > 0)
			{
				// Logs are only sent after base.Save returns, so a save that throws writes no
				// change log.
				DataLog.ProcessLog(changeLogsList);
			}
			DateTime dbEndQuery = DateTime.UtcNow;
			// Reports one row and the last query text. The start and end times span change
			// logging, the save and log processing.
			LogDatabasePerformance(dbStartQuery, dbEndQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);

			foreach (RateLevyCustomerAgent item in otherTablesToGroup)
			{
				if (isNewRecord)
				{
					// For inserts, each copy gets the key the database gave this row. Auto
					// increment is switched off so the copy is inserted with that key rather than
					// a new one; for example, if this insert yields key 42, every other group
					// receives a row with key 42.
					item.IdRateLevyCustomerAgent = this.IdRateLevyCustomerAgent;
					item.Meta.Columns.FindByColumnName("IdRateLevyCustomerAgent").IsAutoIncrement = false;
				}
				item.Save();
			}
	  	}
		#endregion

		/// <summary>
		/// Called before base.Save by Save here and by the collection's Save. Rows that are neither
		/// Added nor Modified return at once.
		/// </summary>
		internal void SetSearchText()
		{
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
			{
				return;
			}
		}
		/// <summary>
		/// Maps a column name to the .NET type name of its value; an unknown name gives an empty
		/// string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch(columnName)
			{
				case RateLevyCustomerAgentMetadata.ColumnNames.IdRateLevyCustomerAgent: return "System.Int64";
				case RateLevyCustomerAgentMetadata.ColumnNames.IdRateLevy: return "System.Int64";
				case RateLevyCustomerAgentMetadata.ColumnNames.RateLevyCustomerAgentStatus: return "System.Int32";
				case RateLevyCustomerAgentMetadata.ColumnNames.RateLevyCustomerAgentCreatedDate: return "System.DateTime";
				case RateLevyCustomerAgentMetadata.ColumnNames.RateLevyCustomerAgentCreatedIdUser: return "System.Int64";
				case RateLevyCustomerAgentMetadata.ColumnNames.CustomerAgentIdClient: return "System.Int64";
				case RateLevyCustomerAgentMetadata.ColumnNames.CustomerAgentLimit: return "System.Int32";
				case RateLevyCustomerAgentMetadata.ColumnNames.IdClient: return "System.Int64";
				default: return ""; ;
		   }
		}
		/// <summary>
		/// Adds one entry per changed column, and only for Modified rows. Each original value is
		/// turned into a string and compared with the current string from str. The key is not
		/// compared, and a column whose original or current value is null is skipped. Example:
		/// CustomerAgentLimit going from 5 to 10 gives one entry with old "5" and new "10".
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (this.RowState == esDataRowState.Modified)
			{
				// compare the values
				object originalValue = null;
				string currentValue = null;

				string currentDataType = String.Empty;
				string dataTypeExtraInfo = string.Empty;
				
				originalValue = this.GetOriginalColumnValue(RateLevyCustomerAgentMetadata.ColumnNames.IdRateLevy);
				currentValue = this.str.IdRateLevy;
				currentDataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					AddChangeLog(Convert.ToString(originalValue), currentValue, RateLevyCustomerAgentMetadata.ColumnNames.IdRateLevy, "", currentDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
				
				originalValue = this.GetOriginalColumnValue(RateLevyCustomerAgentMetadata.ColumnNames.RateLevyCustomerAgentStatus);
				currentValue = this.str.RateLevyCustomerAgentStatus;
				currentDataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					AddChangeLog(Convert.ToString(originalValue), currentValue, RateLevyCustomerAgentMetadata.ColumnNames.RateLevyCustomerAgentStatus, "", currentDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
				
				originalValue = this.GetOriginalColumnValue(RateLevyCustomerAgentMetadata.ColumnNames.RateLevyCustomerAgentCreatedDate);
				currentValue = this.str.RateLevyCustomerAgentCreatedDate;
				currentDataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					// When the original is a DateTime, old and new values are logged as tick
					// counts, with the new value read from the typed property. This keeps date
					// formatting out of the log.
					string tmpCurrent = Convert.ToString(originalValue), tmpOrg = currentValue;
					if (originalValue is DateTime) 
					{
						tmpCurrent = ((DateTime)originalValue).Ticks.ToString();
						tmpOrg = this.RateLevyCustomerAgentCreatedDate.Ticks.ToString();
					}
					AddChangeLog(tmpCurrent, tmpOrg, RateLevyCustomerAgentMetadata.ColumnNames.RateLevyCustomerAgentCreatedDate, "", currentDataType, dataTypeExtraInfo, "", "" , "", "", changeLogsList, false);
				}
				
				originalValue = this.GetOriginalColumnValue(RateLevyCustomerAgentMetadata.ColumnNames.RateLevyCustomerAgentCreatedIdUser);
				currentValue = this.str.RateLevyCustomerAgentCreatedIdUser;
				currentDataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					AddChangeLog(Convert.ToString(originalValue), currentValue, RateLevyCustomerAgentMetadata.ColumnNames.RateLevyCustomerAgentCreatedIdUser, "", currentDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
				
				originalValue = this.GetOriginalColumnValue(RateLevyCustomerAgentMetadata.ColumnNames.CustomerAgentIdClient);
				currentValue = this.str.CustomerAgentIdClient;
				currentDataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					AddChangeLog(Convert.ToString(originalValue), currentValue, RateLevyCustomerAgentMetadata.ColumnNames.CustomerAgentIdClient, "", currentDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
				
				originalValue = this.GetOriginalColumnValue(RateLevyCustomerAgentMetadata.ColumnNames.CustomerAgentLimit);
				currentValue = this.str.CustomerAgentLimit;
				currentDataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					AddChangeLog(Convert.ToString(originalValue), currentValue, RateLevyCustomerAgentMetadata.ColumnNames.CustomerAgentLimit, "", currentDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
				
				originalValue = this.GetOriginalColumnValue(RateLevyCustomerAgentMetadata.ColumnNames.IdClient);
				currentValue = this.str.IdClient;
				currentDataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					AddChangeLog(Convert.ToString(originalValue), currentValue, RateLevyCustomerAgentMetadata.ColumnNames.IdClient, "", currentDataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
			}
		}
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			// Each entry carries this row's key and the table name, so entries from different rows
			// can share one list.
			changeLogsList.Add(new DataChangeLogger() 
			{ 
				Id = this.IdRateLevyCustomerAgent,
				DataSetname = "RateLevyCustomerAgent",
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
		/// Timing records are written only when DataLog enables them. Any exception while building
		/// or sending the record is swallowed, so performance logging cannot make a save fail.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				if (!DataLog.LogDatabasePerformanceLoggerEnabled) return;
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				DataLog.ProcessLog(new DatabasePerformanceLogger("RateLevyCustomerAgent", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{}
		}
		#region Static Quick Access Methods

		/// <summary>
		/// Deletes a specific RateLevyCustomerAgent.
		/// </summary>
		/// <param name="idRateLevyCustomerAgent">IdRateLevyCustomerAgent.</param> 
		public static void Delete(long idRateLevyCustomerAgent)
		{
			// AcceptChanges makes the key-only entity count as an existing row. MarkAsDeleted then
			// marks it for deletion, and Save deletes by key without loading the row first.
			RateLevyCustomerAgent entity = new RateLevyCustomerAgent() { IdRateLevyCustomerAgent = idRateLevyCustomerAgent };
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}
		/// <summary>
		/// Deletes a specific RateLevyCustomerAgent.
		/// </summary>
		/// <param name="idRateLevyCustomerAgent">IdRateLevyCustomerAgent.</param> 
		/// <param name="sqlAccessType">Overides the DefaultSqlAccessType</param>
		public static void Delete(long idRateLevyCustomerAgent, esSqlAccessType sqlAccessType)
		{
			// Same steps as above, but calls the Save overload that takes an access type instead
			// of the Save override in this class.
			RateLevyCustomerAgent entity = new RateLevyCustomerAgent() { IdRateLevyCustomerAgent = idRateLevyCustomerAgent };
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}		
		#endregion

	}
}
