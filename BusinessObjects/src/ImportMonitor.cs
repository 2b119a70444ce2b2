/*
 * Persists import monitor rows through EntitySpaces and, when the session lists other database
 * groups for this table, mirrors each added or modified row into those groups. ImportMonitor.Save
 * picks a connection, builds mirror entities, records field-level change logs, saves itself, then
 * saves the mirrors with the key it just received. Mirrors are flagged so that their own Save goes
 * straight to the base save, which stops the fan-out after one level. The collection either saves
 * each entity on its own when mirroring applies, or logs changes for all entities and saves them
 * in one batch. The query type adds a join alias and conversions to and from XML strings.
 */
using EntitySpaces.Core;
using System;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("ImportMonitor")]
	[Serializable()]
	public  class ImportMonitor : esImportMonitor
	{
		/// <summary>
		/// When true, Save looks up mirror groups, logs changes and measures timing. Save sets it
		/// to false on each mirror it builds, so a mirror's own Save goes straight to base.Save and
		/// never fans out again or writes change logs.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		
		public ImportMonitor()
		{
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug { get { return base.Debug; } }
		
		/// <summary>
		/// Returns a new ImportMonitor rather than the generated base type, so callers working
		/// through esEntity get this class's overrides.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new ImportMonitor();
		}

		public override T Clone<T>()
		{
			// T needs a public parameterless constructor for Activator.CreateInstance, and each
			// column is read and set by name, so T must carry the same column names.
			var obj = (T)Activator.CreateInstance(typeof(T));
			foreach (string columnName in GetCurrentListOfColumns())
            {
				// Any column whose name starts with "id", in any letter case, is skipped, except
				// IdClient. That covers the key, so a clone never carries the source's key but
				// keeps its client link. Callers that need the key set it themselves afterwards.
				if (!columnName.ToLower().StartsWith("id") || columnName == ImportMonitorMetadata.ColumnNames.IdClient)
                {
					var val = this.GetColumn(columnName);
					obj.SetColumn(columnName, val);
				}
            }
			return obj;
		}

        /// <summary>
        /// Copies the columns whose names do not start with "id" onto an entity that already
        /// exists instead of creating a new one; unlike Clone&lt;T&gt;, IdClient is skipped too.
        /// </summary>
        public void Clone(esEntity entity)
        {
			foreach (string columnName in GetCurrentListOfColumns())
			{
				if (!columnName.ToLower().StartsWith("id"))
				{
					var val = this.GetColumn(columnName);
					entity.SetColumn(columnName, val);
				}
			}
		}

		public override void Save()
        {
			// The connection name depends on forceDatabaseGroup, so a mirror forced to another
			// group by ForceDataBaseGroup saves through that group's connection.
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ImportMonitor", "Save");
			// Captured before base.Save, which changes the row state; it decides later whether the
			// mirrors need the newly generated key.
			bool recent = this.RowState == esDataRowState.Added;
			var lookForOtherTablesToSaveList = new List<ImportMonitor>();

			if (lookForOtherTablesToSave)
			{
				// One pass per other group the session lists for this table. A deleted row matches
				// neither branch, so deletes build no mirrors and only this group's row is saved.
				foreach (int otherGroupId in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ImportMonitor", forceDatabaseGroup))
				{
					// For an update, the mirror is the row with the same key in the other group
					// when that row exists. Otherwise, for a nonzero group, a clone with the same
					// key is marked Added, with autoincrement off so the key set here is kept
					// rather than generated. Example: row 42 is modified and group 3 has no row
					// 42, so group 3 gets a new row 42 with this row's values.
					if (this.RowState == esDataRowState.Modified)
					{
						var pcs = new ImportMonitor();
						pcs.ForceDataBaseGroup(otherGroupId);
						if (pcs.LoadByPrimaryKey(this.IdImportMonitor) == false)
						{
							// With group 0, the empty entity from the failed load is kept and only
							// receives the columns copied below.
							if (otherGroupId != 0)
							{
								pcs = this.Clone<ImportMonitor>();
								pcs.IdImportMonitor = this.IdImportMonitor;
								pcs.Meta.Columns.FindByColumnName("IdImportMonitor").IsAutoIncrement = false;
								pcs.ForceDataBaseGroup(otherGroupId);
								pcs.RowState = esDataRowState.Added;
							}
						}
						pcs.lookForOtherTablesToSave = false;
						// Copies every column whose name does not start with "id" onto the mirror,
						// so a loaded mirror takes this row's current values while keeping its own
						// key and IdClient.
						this.Clone(pcs);
						lookForOtherTablesToSaveList.Add(pcs);
					}
					else
					{
						if (this.RowState == esDataRowState.Added)
						{
							// For an insert the clone has no key yet; the key is filled in after
							// this row's base.Save, below.
							var pcs = this.Clone<ImportMonitor>();
							pcs.ForceDataBaseGroup(otherGroupId);
							pcs.lookForOtherTablesToSave = false;
							lookForOtherTablesToSaveList.Add(pcs);
						}
					}

				}
			}
			else
			{
				// Mirror path: the row is saved as it is, without change logs, search text or
				// performance logging.
				base.Save();
				return;
			}

			// The timing spans change log collection, base.Save and log processing, and is
			// recorded as one row.
			var startQuerydate = DateTime.UtcNow;
				var changeLogs = new List<DataAccess.LoggingBase>();
				// Must run before base.Save, because it reads original column values and acts only
				// while RowState is still Modified.
				this.LogChanges(changeLogs);
				this.SetSearchText();
				base.Save();

				// Only a non-empty list is handed to DataLog, so a save with no logged differences
				// writes no change log.
				if (changeLogs.Count > 0)
				{
					DataAccess.DataLog.ProcessLog(changeLogs);
				}

				var endQuerDate = DateTime.UtcNow;
					LogDatabasePerformance(startQuerydate, endQuerDate, DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);


			// Mirrors are saved only after this row, so an inserted row's generated key already
			// exists. Example: this insert receives key 1001; each mirror is given 1001 with
			// autoincrement off, so every group holds the row under the same key.
			foreach (var item in lookForOtherTablesToSaveList)
			{
                if (recent)
                {
					item.IdImportMonitor = this.IdImportMonitor;
					item.Meta.Columns.FindByColumnName("IdImportMonitor").IsAutoIncrement = false;
				}
				item.Save();
				}
		}

		/// <summary>
		/// Called from both Save paths just before base.Save; returns early for rows that are
		/// neither added nor modified.
		/// </summary>
		internal void SetSearchText()
        {
			if (this.RowState != esDataRowState.Modified && this.RowState != esDataRowState.Added)
			{
				return;
			}
            
		}

        /// <summary>
        /// Returns the CLR type name for a column of this table, the same names LogChanges passes
        /// as dataType. An unknown or null name gives an empty string, not an exception.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case ImportMonitorMetadata.ColumnNames.IdImportMonitor: return "System.Int64";
                case ImportMonitorMetadata.ColumnNames.IdClient: return "System.Int64";
                case ImportMonitorMetadata.ColumnNames.ImportMonitorCreatedDate: return "System.DateTime";
                case ImportMonitorMetadata.ColumnNames.ImportRuleType: return "System.Int32";
                case ImportMonitorMetadata.ColumnNames.CustomerAgentIdClient: return "System.Int64";
                case ImportMonitorMetadata.ColumnNames.CustomerAgentLimit: return "System.Int32";
                case ImportMonitorMetadata.ColumnNames.ImportMonitorStatus: return "System.Int32";
                case ImportMonitorMetadata.ColumnNames.ImportMonitorCurrentAlertState: return "System.Int32";
                case ImportMonitorMetadata.ColumnNames.ImportMonitorSettingsDto: return "System.String";
                case ImportMonitorMetadata.ColumnNames.ImportMonitorAlertStateLastSetDateTime: return "System.DateTime";
                case ImportMonitorMetadata.ColumnNames.ImportMonitorNextCheckTime: return "System.DateTime";
                case ImportMonitorMetadata.ColumnNames.ImportMonitorLastImportTime: return "System.DateTime";
                case ImportMonitorMetadata.ColumnNames.ImportMonitorTotalCurrentPeriod: return "System.Int32";
                case ImportMonitorMetadata.ColumnNames.ImportMonitorSystemNote: return "System.String";
                case ImportMonitorMetadata.ColumnNames.ImportMonitorNextCheckPeriod: return "System.Int32";
                case ImportMonitorMetadata.ColumnNames.ImportMonitorTitle: return "System.String";
                default: return "";
            }
        }

		/// <summary>
		/// Compares each column except IdImportMonitor, original value as a string against its
		/// current string form, and records one entry per difference. Only Modified rows are
		/// checked. A column is skipped when either side is null, so a change to or from null
		/// produces no entry. Example: ImportRuleType with original 2 and current "5" gives an
		/// entry with old "2" and new "5".
		/// </summary>
		internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
        {
			if (this.RowState == esDataRowState.Modified)
			{
				object origValue = null;
				string currValue = null;
				string dataType = string.Empty;
				string dataTypeExtraInfo = string.Empty;
				origValue = this.GetOriginalColumnValue(ImportMonitorMetadata.ColumnNames.IdClient);
				currValue = this.str.IdClient;
				dataType = "System.Int64"; // ColumnNames.IdClient NON EXTERNAL COLUMN
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currValue != null && Convert.ToString(origValue) != currValue)
				{ // ColumnNames.IdClient



					AddChangeLog(Convert.ToString(origValue),currValue,ImportMonitorMetadata.ColumnNames.IdClient, String.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				origValue = this.GetOriginalColumnValue(ImportMonitorMetadata.ColumnNames.ImportMonitorCreatedDate);
				currValue = this.str.ImportMonitorCreatedDate;
				dataType = "System.DateTime"; // ColumnNames.ImportMonitorCreatedDate NON EXTERNAL COLUMN
				dataTypeExtraInfo = string.Empty;
				// Dates are first compared by their string forms. When they differ, both sides are
				// logged as tick counts, so the log holds exact values whatever the date
				// formatting.
				if (origValue != null && currValue != null && Convert.ToString(origValue) != currValue)
				{ // ColumnNames.ImportMonitorCreatedDate
						string orginalValue = Convert.ToString(origValue);
						if (origValue is DateTime)
	                	{
	                		orginalValue = ((DateTime)origValue).Ticks.ToString();
	                		currValue = this.ImportMonitorCreatedDate.Ticks.ToString();
	                	}

					AddChangeLog(orginalValue,currValue,ImportMonitorMetadata.ColumnNames.ImportMonitorCreatedDate, String.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				origValue = this.GetOriginalColumnValue(ImportMonitorMetadata.ColumnNames.ImportRuleType);
				currValue = this.str.ImportRuleType;
				dataType = "System.Int32"; // ColumnNames.ImportRuleType NON EXTERNAL COLUMN
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currValue != null && Convert.ToString(origValue) != currValue)
				{ // ColumnNames.ImportRuleType



					AddChangeLog(Convert.ToString(origValue),currValue,ImportMonitorMetadata.ColumnNames.ImportRuleType, String.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				origValue = this.GetOriginalColumnValue(ImportMonitorMetadata.ColumnNames.CustomerAgentIdClient);
				currValue = this.str.CustomerAgentIdClient;
				dataType = "System.Int64"; // ColumnNames.CustomerAgentIdClient NON EXTERNAL COLUMN
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currValue != null && Convert.ToString(origValue) != currValue)
				{ // ColumnNames.CustomerAgentIdClient



					AddChangeLog(Convert.ToString(origValue),currValue,ImportMonitorMetadata.ColumnNames.CustomerAgentIdClient, String.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				origValue = this.GetOriginalColumnValue(ImportMonitorMetadata.ColumnNames.CustomerAgentLimit);
				currValue = this.str.CustomerAgentLimit;
				dataType = "System.Int32"; // ColumnNames.CustomerAgentLimit NON EXTERNAL COLUMN
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currValue != null && Convert.ToString(origValue) != currValue)
				{ // ColumnNames.CustomerAgentLimit



					AddChangeLog(Convert.ToString(origValue),currValue,ImportMonitorMetadata.ColumnNames.CustomerAgentLimit, String.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				origValue = this.GetOriginalColumnValue(ImportMonitorMetadata.ColumnNames.ImportMonitorStatus);
				currValue = this.str.ImportMonitorStatus;
				dataType = "System.Int32"; // ColumnNames.ImportMonitorStatus NON EXTERNAL COLUMN
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currValue != null && Convert.ToString(origValue) != currValue)
				{ // ColumnNames.ImportMonitorStatus



					AddChangeLog(Convert.ToString(origValue),currValue,ImportMonitorMetadata.ColumnNames.ImportMonitorStatus, String.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				origValue = this.GetOriginalColumnValue(ImportMonitorMetadata.ColumnNames.ImportMonitorCurrentAlertState);
				currValue = this.str.ImportMonitorCurrentAlertState;
				dataType = "System.Int32"; // ColumnNames.ImportMonitorCurrentAlertState NON EXTERNAL COLUMN
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currValue != null && Convert.ToString(origValue) != currValue)
				{ // ColumnNames.ImportMonitorCurrentAlertState



					AddChangeLog(Convert.ToString(origValue),currValue,ImportMonitorMetadata.ColumnNames.ImportMonitorCurrentAlertState, String.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				origValue = this.GetOriginalColumnValue(ImportMonitorMetadata.ColumnNames.ImportMonitorSettingsDto);
				currValue = this.str.ImportMonitorSettingsDto;
				dataType = "System.String"; // ColumnNames.ImportMonitorSettingsDto NON EXTERNAL COLUMN
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currValue != null && Convert.ToString(origValue) != currValue)
				{ // ColumnNames.ImportMonitorSettingsDto



					AddChangeLog(Convert.ToString(origValue),currValue,ImportMonitorMetadata.ColumnNames.ImportMonitorSettingsDto, String.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				origValue = this.GetOriginalColumnValue(ImportMonitorMetadata.ColumnNames.ImportMonitorAlertStateLastSetDateTime);
				currValue = this.str.ImportMonitorAlertStateLastSetDateTime;
				dataType = "System.DateTime"; // ColumnNames.ImportMonitorAlertStateLastSetDateTime NON EXTERNAL COLUMN
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currValue != null && Convert.ToString(origValue) != currValue)
				{ // ColumnNames.ImportMonitorAlertStateLastSetDateTime
						string orginalValue = Convert.ToString(origValue);
						if (origValue is DateTime)
	                	{
	                		orginalValue = ((DateTime)origValue).Ticks.ToString();
	                		// A current value that has no date is logged as "0" ticks.
	                		currValue = (!this.ImportMonitorAlertStateLastSetDateTime.HasValue ? "0" : this.ImportMonitorAlertStateLastSetDateTime.Value.Ticks.ToString());
	                	}

					AddChangeLog(orginalValue,currValue,ImportMonitorMetadata.ColumnNames.ImportMonitorAlertStateLastSetDateTime, String.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				origValue = this.GetOriginalColumnValue(ImportMonitorMetadata.ColumnNames.ImportMonitorNextCheckTime);
				currValue = this.str.ImportMonitorNextCheckTime;
				dataType = "System.DateTime"; // ColumnNames.ImportMonitorNextCheckTime NON EXTERNAL COLUMN
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currValue != null && Convert.ToString(origValue) != currValue)
				{ // ColumnNames.ImportMonitorNextCheckTime
						string orginalValue = Convert.ToString(origValue);
						if (origValue is DateTime)
	                	{
	                		orginalValue = ((DateTime)origValue).Ticks.ToString();
	                		currValue = (!this.ImportMonitorNextCheckTime.HasValue ? "0" : this.ImportMonitorNextCheckTime.Value.Ticks.ToString());
	                	}

					AddChangeLog(orginalValue,currValue,ImportMonitorMetadata.ColumnNames.ImportMonitorNextCheckTime, String.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				origValue = this.GetOriginalColumnValue(ImportMonitorMetadata.ColumnNames.ImportMonitorLastImportTime);
				currValue = this.str.ImportMonitorLastImportTime;
				dataType = "System.DateTime"; // ColumnNames.ImportMonitorLastImportTime NON EXTERNAL COLUMN
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currValue != null && Convert.ToString(origValue) != currValue)
				{ // ColumnNames.ImportMonitorLastImportTime
						string orginalValue = Convert.ToString(origValue);
						if (origValue is DateTime)
	                	{
	                		orginalValue = ((DateTime)origValue).Ticks.ToString();
	                		currValue = (!this.ImportMonitorLastImportTime.HasValue ? "0" : this.ImportMonitorLastImportTime.Value.Ticks.ToString());
	                	}

					AddChangeLog(orginalValue,currValue,ImportMonitorMetadata.ColumnNames.ImportMonitorLastImportTime, String.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				origValue = this.GetOriginalColumnValue(ImportMonitorMetadata.ColumnNames.ImportMonitorTotalCurrentPeriod);
				currValue = this.str.ImportMonitorTotalCurrentPeriod;
				dataType = "System.Int32"; // ColumnNames.ImportMonitorTotalCurrentPeriod NON EXTERNAL COLUMN
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currValue != null && Convert.ToString(origValue) != currValue)
				{ // ColumnNames.ImportMonitorTotalCurrentPeriod



					AddChangeLog(Convert.ToString(origValue),currValue,ImportMonitorMetadata.ColumnNames.ImportMonitorTotalCurrentPeriod, String.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				origValue = this.GetOriginalColumnValue(ImportMonitorMetadata.ColumnNames.ImportMonitorSystemNote);
				currValue = this.str.ImportMonitorSystemNote;
				dataType = "System.String"; // ColumnNames.ImportMonitorSystemNote NON EXTERNAL COLUMN
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currValue != null && Convert.ToString(origValue) != currValue)
				{ // ColumnNames.ImportMonitorSystemNote



					AddChangeLog(Convert.ToString(origValue),currValue,ImportMonitorMetadata.ColumnNames.ImportMonitorSystemNote, String.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				origValue = this.GetOriginalColumnValue(ImportMonitorMetadata.ColumnNames.ImportMonitorNextCheckPeriod);
				currValue = this.str.ImportMonitorNextCheckPeriod;
				dataType = "System.Int32"; // ColumnNames.ImportMonitorNextCheckPeriod NON EXTERNAL COLUMN
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currValue != null && Convert.ToString(origValue) != currValue)
				{ // ColumnNames.ImportMonitorNextCheckPeriod



					AddChangeLog(Convert.ToString(origValue),currValue,ImportMonitorMetadata.ColumnNames.ImportMonitorNextCheckPeriod, String.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
				origValue = this.GetOriginalColumnValue(ImportMonitorMetadata.ColumnNames.ImportMonitorTitle);
				currValue = this.str.ImportMonitorTitle;
				dataType = "System.String"; // ColumnNames.ImportMonitorTitle NON EXTERNAL COLUMN
				dataTypeExtraInfo = string.Empty;
				if (origValue != null && currValue != null && Convert.ToString(origValue) != currValue)
				{ // ColumnNames.ImportMonitorTitle



					AddChangeLog(Convert.ToString(origValue),currValue,ImportMonitorMetadata.ColumnNames.ImportMonitorTitle, String.Empty, dataType, dataTypeExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
				}
			}
        }

		/// <summary>
		/// Builds one DataChangeLogger tagged with this row's key and the table name.
		/// DisplayFieldName comes from overrideColumnName, which LogChanges always passes empty.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
     	{
			changeLogsList.Add(new DataAccess.DataChangeLogger
				  {
				   	Id = this.IdImportMonitor,
					DataSetname = "ImportMonitor",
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
		/// Shared by the entity and collection saves. Any error, including one from the logger, is
		/// swallowed, so performance logging never fails a save. A null or empty query text is
		/// stored as an empty string.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
				{
					return;
				}

				queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);

				DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("ImportMonitor", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
				//ignore if there are any errors
			}
		}
		
		/// <summary>
		/// Deletes by key without loading. AcceptChanges makes the new entity an unchanged row so
		/// MarkAsDeleted can mark it, and Save issues the delete. The overridden Save runs, and
		/// because the row is deleted, no mirror groups are touched.
		/// </summary>
		static public void Delete(long idImportMonitor)
		{
			var obj = new ImportMonitor { IdImportMonitor = idImportMonitor };
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}
		
		/// <summary>
		/// Same steps as above, but ends with the Save overload that takes sqlAccessType; this
		/// class does not override that overload.
		/// </summary>
		static public void Delete(long idImportMonitor, esSqlAccessType sqlAccessType)
		{
			var obj = new ImportMonitor { IdImportMonitor = idImportMonitor };
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}
	}
	
	[Serializable()]
	[XmlType("ImportMonitorCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public  class ImportMonitorCollection : esImportMonitorCollection, IEnumerable<ImportMonitor>
	{
		public ImportMonitorCollection()
		{
		}
		
        /// <summary>
        /// Searches only the entities already in memory. SingleOrDefault returns null when none
        /// match and throws when more than one shares the key.
        /// </summary>
        public ImportMonitor FindByPrimaryKey(long idImportMonitor)
        {
            return this.SingleOrDefault(e => e.IdImportMonitor == idImportMonitor);
        }

		/// <summary>
		/// Loads rows from raw SQL text and returns the result of the base Load.
		/// </summary>
		public bool LoadFromSql(string sql)
		{
			return this.Load(esQueryType.SQL, sql);
		}

		public override void Save()
        {
			// Same connection choice as the entity's Save, keyed on the collection's
			// forceDatabaseGroup.
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ImportMonitor", "Save");

            // When mirroring applies, each entity is first forced to the collection's group and
            // then saved through ImportMonitor.Save, so its mirror logic runs. This path returns
            // without the collection-level change and performance logs; each entity's own Save
            // does its logging.
            if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ImportMonitor", forceDatabaseGroup).Count > 0)
            {
                foreach (var result in this)
                {
                    result.ForceDataBaseGroup(forceDatabaseGroup);
                    result.Save();
                }

                return;
            }
            var startQuerydate = DateTime.UtcNow;
				var changeLogs = new List<DataAccess.LoggingBase>();
				// Change logs are gathered for every entity before the single base.Save, while
				// original values and the Modified state are still present.
				foreach (var result in this)
				{
					
					result.LogChanges(changeLogs);
					result.SetSearchText();
				}

				base.Save();

				if (changeLogs.Count > 0)
				{
					DataAccess.DataLog.ProcessLog(changeLogs);
				}

				var endQuerDate = DateTime.UtcNow;
					// Recorded with base.Count as the row count, so one timing entry covers the
					// whole batch.
					ImportMonitor.LogDatabasePerformance(startQuerydate, endQuerDate, DataAccess.QueryTypes.Save, base.Count, this.Query.es.LastQuery);
		}
	}
	
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public  class ImportMonitorQuery : esImportMonitorQuery
	{
		public ImportMonitorQuery()
		{
		}
		
		/// <summary>
		/// The alias names this query when it is joined with others in a dynamic query.
		/// </summary>
		public ImportMonitorQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "ImportMonitorQuery";
		}
		
		/// <summary>
		/// Serializes the query to an XML string; the reverse operator below rebuilds an
		/// ImportMonitorQuery from such a string.
		/// </summary>
		public static explicit operator string(ImportMonitorQuery query)
		{
			return (string)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator ImportMonitorQuery(string query)
		{
			return (ImportMonitorQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ImportMonitorQuery));
		}
	}
}
