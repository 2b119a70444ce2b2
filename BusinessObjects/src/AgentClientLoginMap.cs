using System;
using System.Collections.Generic;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;
using System.Xml.Serialization;

namespace BusinessObjects
{
	/// <summary>
	/// Entity for an agent-to-client login mapping; Save also copies the row into every other
	/// database group configured for this table.
	/// </summary>
	[DebuggerDisplay("Data = {Debug}")]
	[Serializable()]
	[XmlType("AgentClientLoginMap")]
	public class AgentClientLoginMap : esAgentClientLoginMap
	{
		/// <summary>
		/// Cleared on the copies built inside Save so that saving a copy takes the plain base save
		/// and never fans out again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public AgentClientLoginMap()
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

		public override esEntity CreateInstance() { return new BusinessObjects.AgentClientLoginMap();  }

		/// <summary>
		/// Returns a new instance holding a copy of the columns
		/// whose names do not start with "id".
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public override T Clone<T>()
		{
			// Columns whose names start with "id" are skipped, including IdAgentClientMap and
			// IdUserClient, so copies must get keys set elsewhere.
			T result = new T();

			foreach (string key in GetCurrentListOfColumns())
			{
				if (!key.ToLower().StartsWith("id"))
				{
					object value = this.GetColumn(key);

					((esEntity)(object)result).SetColumn(key, value);
				}
			}

			return result;
		}

		/// <summary>
		/// When passed an entity, this method copies the column
		/// data into the passed entity.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void Clone(esEntity entity)
		{
			foreach (string key in this.GetCurrentListOfColumns())
			{
				if (!key.ToLower().StartsWith("id"))
				{
					object value = this.GetColumn(key);
					entity.SetColumn(key, value);
				}
			}
		}

		[System.Diagnostics.DebuggerNonUserCode]
		public override void Save()
		{
            //Setup the Connects name of which config to read.
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, base.forceDatabaseGroup, "AgentClientLoginMap", "Save");

			// Captured before base.Save changes RowState; decides whether the new key is pushed
			// into the copies.
			bool wasInSaveMode = (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added);

			// This is because we might be saving the same data but into
			// different SQL Azure instances (like when we began adding different
			// database directly for staging, etc) Verses regular SQL database and SQL 
			// Azure which are paired to the same database.
			List<AgentClientLoginMap> additionalSaveGroups = new List<AgentClientLoginMap>();

			if (this.lookForOtherTablesToSave)
			{
				List<int> databaseGroups = SessionData.IfCommonSavetoOtherGroupNumbers("AgentClientLoginMap", base.forceDatabaseGroup);
				foreach (int dbNum in databaseGroups)
				{
					if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
					{
						AgentClientLoginMap otherDbEntity = new AgentClientLoginMap();
						otherDbEntity.ForceDataBaseGroup(dbNum);

						// A missing row in another group is recreated there with the same key,
						// except for group 0, which gets no copy at all.
						if (!otherDbEntity.LoadByPrimaryKey(this.IdAgentClientLoginMap))
						{
							if (dbNum != 0)
							{
								otherDbEntity = this.Clone<AgentClientLoginMap>();

								otherDbEntity.IdAgentClientLoginMap = this.IdAgentClientLoginMap;
								// Auto-increment is switched off so the insert keeps the copied
								// key.
								otherDbEntity.Meta.Columns.FindByColumnName("IdAgentClientLoginMap").IsAutoIncrement = false;
								otherDbEntity.ForceDataBaseGroup(dbNum);

								otherDbEntity.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
							}
							else
							{
								continue;
							}
						}

						otherDbEntity.lookForOtherTablesToSave = false;
						// Copies non-id columns only, so IdAgentClientMap and IdUserClient are
						// carried across separately.
						this.Clone(otherDbEntity);
						otherDbEntity.IdAgentClientMap = this.IdAgentClientMap;
						otherDbEntity.IdUserClient = this.IdUserClient;

						additionalSaveGroups.Add(otherDbEntity);
					}
					else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
					{
						AgentClientLoginMap otherDbEntity = this.Clone<AgentClientLoginMap>();
						otherDbEntity.IdAgentClientMap = this.IdAgentClientMap;
						otherDbEntity.IdUserClient = this.IdUserClient;
						otherDbEntity.ForceDataBaseGroup(dbNum);
						otherDbEntity.lookForOtherTablesToSave = false;

						additionalSaveGroups.Add(otherDbEntity);
					}
				}
			}
            else
            {
                // normal esEntity save path.
                base.Save();
                return;
            }

			DateTime queryStart = System.DateTime.UtcNow;

			List<LoggingBase> changeLogsList = new List<LoggingBase>();

			// Must run before base.Save, which accepts the changes and drops the original values.
			this.LogChanges(changeLogsList);

			this.SetSearchText();

			// Save normal table
			base.Save();

			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}

			DateTime queryEnd = System.DateTime.UtcNow;
			LogDatabasePerformance(queryStart, queryEnd, QueryTypes.Save, 1, this.Query.es.LastQuery);

			// Write to the other databases
			foreach (AgentClientLoginMap entity in additionalSaveGroups)
			{
				if (wasInSaveMode)
				{
					// Gives the copies the key generated by this insert.
					entity.IdAgentClientLoginMap = this.IdAgentClientLoginMap;
					entity.Meta.Columns.FindByColumnName("IdAgentClientLoginMap").IsAutoIncrement = false;
				}
				entity.Save();
			}
		}

		[System.Diagnostics.DebuggerNonUserCode]
		internal void SetSearchText()
		{
			if (this.RowState != EntitySpaces.Interfaces.esDataRowState.Added &&
				this.RowState != EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				return;
			}
		}

		[System.Diagnostics.DebuggerNonUserCode]
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdAgentClientLoginMap":
					return "System.Int64";
				case "IdAgentClientMap":
					return "System.Int64";
				case "IdUserClient":
					return "System.Int64";
				default:
					return "";
			}
		}

		/// <summary>
		/// Gather all changes for audit log later
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
			{
				Object originalValue = null;
				string newValue = null;

				string dataType = string.Empty;
				string dataTypeExtraInfo = string.Empty;

bool hiddenDataChange;

string osIdAgentClientMap = this.str.IdAgentClientMap;

originalValue = this.GetOriginalColumnValue("IdAgentClientMap");
newValue = osIdAgentClientMap;

dataType = "System.Int64";
dataTypeExtraInfo = string.Empty;


hiddenDataChange = false; 
// Changes from or to null are not logged.
if (originalValue != null && newValue != null && Convert.ToString(originalValue) != newValue)
{
    
    AddChangeLog(Convert.ToString(originalValue), newValue, "IdAgentClientMap", string.Empty, dataType, dataTypeExtraInfo, 
    string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, hiddenDataChange);
}

string osIdUserClient = this.str.IdUserClient;

originalValue = this.GetOriginalColumnValue("IdUserClient");
newValue = osIdUserClient;

dataType = "System.Int64";
dataTypeExtraInfo = string.Empty;


hiddenDataChange = false; 
if (originalValue != null && newValue != null && Convert.ToString(originalValue) != newValue)
{
    
    AddChangeLog(Convert.ToString(originalValue), newValue, "IdUserClient", string.Empty, dataType, dataTypeExtraInfo, 
    string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, hiddenDataChange);
}
			}
		}

		/// <summary>
		/// Add the log entry in the in-memory list to be processed later
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		private void AddChangeLog(string orginalValue, string currentValue, string columnName,
			string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName,
			string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(new DataChangeLogger() { Id = this.IdAgentClientLoginMap, DataSetname = "AgentClientLoginMap", FieldName = columnName,
						OldValue = orginalValue, NewValue = currentValue, DataType = dataType,
						DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange});
		}

		[System.Diagnostics.DebuggerNonUserCode]
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			// Performance logging must never make the save fail, so every exception is swallowed.
			try
			{
				if (!DataLog.LogDatabasePerformanceLoggerEnabled)
				{
                    return;
				}

                queryStr = queryStr.IfNullOrEmpty(string.Empty);
				DataLog.ProcessLog(new DatabasePerformanceLogger("AgentClientLoginMap", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
				// do not remove try/catch or it will be hard to diagnose issues and future
				// bugs could lockdown agent without a way to find the problem.
			}
		}

		[System.Diagnostics.DebuggerNonUserCode]
		public static void Delete(Int64 idAgentClientLoginMap)
		{
			// Deletes by id without loading: AcceptChanges makes the bare entity look unchanged so
			// MarkAsDeleted yields a delete of this group only.
			AgentClientLoginMap agentClientLoginMap = new AgentClientLoginMap();
			agentClientLoginMap.IdAgentClientLoginMap = idAgentClientLoginMap;

			agentClientLoginMap.AcceptChanges();
			agentClientLoginMap.MarkAsDeleted();
			agentClientLoginMap.Save();
		}

		[System.Diagnostics.DebuggerNonUserCode]
		public static void Delete(Int64 idAgentClientLoginMap, esSqlAccessType sqlAccessType)
		{
			AgentClientLoginMap agentClientLoginMap = new AgentClientLoginMap();
			agentClientLoginMap.IdAgentClientLoginMap = idAgentClientLoginMap;

			agentClientLoginMap.AcceptChanges();
			agentClientLoginMap.MarkAsDeleted();
			agentClientLoginMap.Save(sqlAccessType);
		}
	}
}
