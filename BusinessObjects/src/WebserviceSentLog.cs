/*
 * Maps one table row to an entity, plus a collection and a query type for the same table. Saving a
 * single entity can also write copies of it into other database groups.
 * SessionData.IfCommonSavetoOtherGroupNumbers decides which groups get copies. The copies are
 * built with the Clone methods and saved after this row. A modified row is also compared column by
 * column against its original values. The differences are sent to DataLog together with a timing
 * record. The collection either saves each row through that same per-entity path or saves all rows
 * as one batch with shared logging.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{		
	/// <summary>
	/// Encapsulates the 'WebserviceSentLog' table
	/// </summary>
	
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("WebserviceSentLog")]
	public class WebserviceSentLog : esWebserviceSentLog
	{
		/// <summary>
		/// True for entities created by callers. Save sets it to false on the per-group copies, so
		/// that saving a copy goes straight to base.Save, with no further replication and no change
		/// or timing logs.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public WebserviceSentLog()
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

		public override esEntity CreateInstance()
		{
			return new WebserviceSentLog();
		}

		/// <summary>
		/// Builds a new T and copies every column except those whose lower-cased name starts with
		/// "id". The result is a copy without its key. It also lacks IdExportRule and
		/// IdFileLocation, since "idexportrule" and "idfilelocation" match that prefix too.
		/// </summary>
		public override T Clone<T>()
		{
			T obj = Activator.CreateInstance<T>();
			foreach (var item in GetCurrentListOfColumns())
			{
				if (!item.ToLower().StartsWith("id"))
				{
					var val = GetColumn(item);
					obj.SetColumn(item, val);
				}
			}
			
			return obj;
		}

		/// <summary>
		/// Copies the same columns as Clone&lt;T&gt;, into an entity that already exists. Its key
		/// and id-prefixed columns stay as they were.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (var item in GetCurrentListOfColumns())
			{
				if (!item.ToLower().StartsWith("id"))
				{
					var val = GetColumn(item);
					entity.SetColumn(item, val);
				}
			}
		}

		/// <summary>
		/// Saves this row, and then saves one copy for each extra database group that SessionData
		/// returns for this table.
		/// </summary>
		public override void Save()
		{
            // Picks the connection by forced database group before anything is read or written.
            // Entities loaded below for other groups choose their own connection when their own
            // Save runs.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "WebserviceSentLog", "Save");

			// Captured before base.Save. The copy loop at the end needs to know whether this row
			// was new after the row has already been written.
			bool isAdded = this.RowState == esDataRowState.Added;
			List<WebserviceSentLog> commonInsertOtherTables = new List<WebserviceSentLog>();
			if (this.lookForOtherTablesToSave)
			{
				var groupNumbers = SessionData.IfCommonSavetoOtherGroupNumbers("WebserviceSentLog", this.forceDatabaseGroup);
				foreach (var item in groupNumbers)
				{
					// For an update, the copy in each group is looked up by this row's key. The
					// non-key columns are then written over it by Clone(entity).
					if (this.RowState == esDataRowState.Modified)
					{
						WebserviceSentLog easForGroup = new WebserviceSentLog();
						easForGroup.ForceDataBaseGroup(item);
						// If the row is missing from a nonzero group, a key-less clone is created
						// instead. It gets this row's key and auto-increment turned off, so the
						// insert keeps the same id. It is marked Added so that its Save inserts
						// it.
						if (!easForGroup.LoadByPrimaryKey(this.IdWebserviceSentLog) && item != 0)
						{
							easForGroup = this.Clone<WebserviceSentLog>();
							easForGroup.IdWebserviceSentLog = this.IdWebserviceSentLog;
							easForGroup.Meta.Columns.FindByColumnName("IdWebserviceSentLog").IsAutoIncrement = false;
							easForGroup.ForceDataBaseGroup(item);
							easForGroup.RowState = esDataRowState.Added;
						}

						easForGroup.lookForOtherTablesToSave = false;
						this.Clone(easForGroup);

						commonInsertOtherTables.Add(easForGroup);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// For an insert, the copy has no key yet. The loop after base.Save fills
						// the key in once this row has been stored.
						var eas = this.Clone<WebserviceSentLog>();
						eas.ForceDataBaseGroup(item);
						eas.lookForOtherTablesToSave = false;
						commonInsertOtherTables.Add(eas);
					}
				}
			}
			else
			{
				base.Save();
				return;
			}
			// LogChanges runs before base.Save, while the row still reports Modified, because
			// LogChanges produces nothing for any other row state.
			var start = DateTime.UtcNow;
			var log = new List<LoggingBase>();
			LogChanges(log);
			SetSearchText();
			
			base.Save();
			if (log.Count > 0)
			{
				DataLog.ProcessLog(log);
			}
			var end = DateTime.UtcNow;
			// The row count is fixed at 1 because only this entity was written here. The copies in
			// other groups are saved by their own calls below.
			LogDatabasePerformance(start, end, QueryTypes.Save, 1, Query.es.LastQuery);

			foreach (var item in commonInsertOtherTables)
			{
				if (isAdded)
				{
					// For inserts, each copy takes this row's key as it stands after base.Save,
					// with auto-increment disabled so the copy stores that same id.
					item.IdWebserviceSentLog = this.IdWebserviceSentLog;
					item.Meta.Columns.FindByColumnName("IdWebserviceSentLog").IsAutoIncrement = false;
				}

				item.Save();
			}
		}

		internal void SetSearchText()
		{
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
			{
				return;
			}
		}

		/// <summary>
		/// Can use this at times to load Right object back into datatable row
		/// </summary>
		public string GetColumnType(string columnName)
		{
			// Returns the CLR type name of a column. For example, "IdExportRule" gives
			// "System.Int64" and "WebserviceSuccess" gives "System.Boolean". Any name not listed,
			// including differently cased ones, gives an empty string.
			string result = "";
			switch (columnName)
			{
				case "IdWebserviceSentLog":
					result = "System.Int64";
					break;
				case "WebserviceSentLogDate":
					result = "System.DateTime";
					break;
				case "WebserviceSentNotes":
					result = "System.String";
					break;
				case "WebserviceSuccess":
					result = "System.Boolean";
					break;
				case "IdExportRule":
					result = "System.Int64";
					break;
				case "WebserviceUrl":
					result = "System.String";
					break;
				case "WebserviceFileUploadName":
					result = "System.String";
					break;
				case "IdFileLocation":
					result = "System.Int64";
					break;
				case "WebserviceResponse":
					result = "System.String";
					break;
			}

			return result;
		}

		
#region "logging functionality"
		/// <summary>
		/// Appends one change record to the list for each non-key column whose value differs from
		/// its original. It does this only when the row is Modified; added, deleted and unchanged
		/// rows add nothing.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (this.RowState == esDataRowState.Modified)
			{
				object orginalValue = null;
				string currentValue = null;
				string dataType = string.Empty;
				string dataTypeExtraInfo = string.Empty;
				orginalValue = GetOriginalColumnValue(WebserviceSentLogMetadata.ColumnNames.WebserviceSentLogDate);
				currentValue = str.WebserviceSentLogDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				// A column is logged only when both the original value and the current string form
				// are non-null and their string forms differ. A value changing to or from null is
				// therefore not recorded.
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueString = Convert.ToString(orginalValue);
					// Date changes are stored as tick counts for both the old and the new value,
					// not as formatted text, so the two values are compared in the same form.
					if (orginalValue is DateTime)
					{
						DateTime orginalValueDateTime = (DateTime)orginalValue;
						orginalValueString = orginalValueDateTime.Ticks.ToString();
						currentValue = this.WebserviceSentLogDate.Ticks.ToString();
					}
					bool hiddenDataChange = false;
					string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = ""; string columnName = WebserviceSentLogMetadata.ColumnNames.WebserviceSentLogDate; string extraInfo = "";
					AddChangeLog(orginalValueString, currentValue, columnName, "", dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValue = GetOriginalColumnValue(WebserviceSentLogMetadata.ColumnNames.WebserviceSentNotes);
				currentValue = str.WebserviceSentNotes;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueString = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
					string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = ""; string columnName = WebserviceSentLogMetadata.ColumnNames.WebserviceSentNotes; string extraInfo = "";
					AddChangeLog(orginalValueString, currentValue, columnName, "", dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValue = GetOriginalColumnValue(WebserviceSentLogMetadata.ColumnNames.WebserviceSuccess);
				currentValue = str.WebserviceSuccess;
				dataType = "System.Boolean";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueString = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
					string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = ""; string columnName = WebserviceSentLogMetadata.ColumnNames.WebserviceSuccess; string extraInfo = "";
					AddChangeLog(orginalValueString, currentValue, columnName, "", dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValue = GetOriginalColumnValue(WebserviceSentLogMetadata.ColumnNames.IdExportRule);
				currentValue = str.IdExportRule;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueString = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
					string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = ""; string columnName = WebserviceSentLogMetadata.ColumnNames.IdExportRule; string extraInfo = "";
					AddChangeLog(orginalValueString, currentValue, columnName, "", dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValue = GetOriginalColumnValue(WebserviceSentLogMetadata.ColumnNames.WebserviceUrl);
				currentValue = str.WebserviceUrl;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueString = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
					string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = ""; string columnName = WebserviceSentLogMetadata.ColumnNames.WebserviceUrl; string extraInfo = "";
					AddChangeLog(orginalValueString, currentValue, columnName, "", dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValue = GetOriginalColumnValue(WebserviceSentLogMetadata.ColumnNames.WebserviceFileUploadName);
				currentValue = str.WebserviceFileUploadName;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueString = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
					string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = ""; string columnName = WebserviceSentLogMetadata.ColumnNames.WebserviceFileUploadName; string extraInfo = "";
					AddChangeLog(orginalValueString, currentValue, columnName, "", dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValue = GetOriginalColumnValue(WebserviceSentLogMetadata.ColumnNames.IdFileLocation);
				currentValue = str.IdFileLocation;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueString = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
					string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = ""; string columnName = WebserviceSentLogMetadata.ColumnNames.IdFileLocation; string extraInfo = "";
					AddChangeLog(orginalValueString, currentValue, columnName, "", dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValue = GetOriginalColumnValue(WebserviceSentLogMetadata.ColumnNames.WebserviceResponse);
				currentValue = str.WebserviceResponse;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueString = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
					string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = ""; string columnName = WebserviceSentLogMetadata.ColumnNames.WebserviceResponse; string extraInfo = "";
					AddChangeLog(orginalValueString, currentValue, columnName, "", dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
			}
		}


		/// <summary>
		/// Wraps one column difference in a DataChangeLogger keyed by this row's id and the table
		/// name. Note that DataTypeExtraInfo is filled from extraInfo, not from the
		/// dataTypeExtraInfo parameter.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula,
			string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			var logging = new DataAccess.DataChangeLogger()
			{
				Id = this.IdWebserviceSentLog,
				DataSetname = "WebserviceSentLog",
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
			};
			changeLogsList.Add(logging);
		}

		/// <summary>
		/// Sends a timing record to DataLog only when performance logging is enabled. Any exception
		/// here is swallowed, so a logging failure never makes a completed save fail.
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

					DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("WebserviceSentLog", startQuery, endQuery, queryStr, rowCount, queryType));
				}
				catch
				{
				}
		} 
#endregion //logging functionality


		/// <summary>
		/// Deletes by key without loading the row. The key is set and AcceptChanges makes the
		/// entity look unchanged, so MarkAsDeleted then turns it into a delete. Because the state
		/// is Deleted, Save queues no copies for other groups and LogChanges adds nothing.
		/// </summary>
		public static void Delete(long idWebserviceSentLog)
		{
			WebserviceSentLog entity = new WebserviceSentLog();
			entity.IdWebserviceSentLog = idWebserviceSentLog;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();

		}

		/// <summary>
		/// Same as the key-only Delete, but passes the access type through to the base Save
		/// overload.
		/// </summary>
		public static void Delete(long idWebserviceSentLog, esSqlAccessType sqlAccessType)
		{
			WebserviceSentLog entity = new WebserviceSentLog();
			entity.IdWebserviceSentLog = idWebserviceSentLog;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
	}


	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("WebserviceSentLogCollection")]
	public class WebserviceSentLogCollection : esWebserviceSentLogCollection, IEnumerable<WebserviceSentLog>
	{
		public WebserviceSentLogCollection()
		{
		}
		
		/// <summary>
		/// Searches only the rows already loaded into memory. It returns null when nothing matches,
		/// and SingleOrDefault throws if more than one loaded row has the key.
		/// </summary>
		public WebserviceSentLog FindByPrimaryKey(long idWebserviceSentLog)
		{
			return this.SingleOrDefault(e => e.IdWebserviceSentLog == idWebserviceSentLog);
		}

		/// <summary>
		/// Runs the given text as a raw SQL query through the base Load and returns its result.
		/// </summary>
		public bool LoadFromSql(string sql)
		{
			return this.Load(esQueryType.SQL, sql);
		}

		public override void Save()
		{
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "WebserviceSentLog", "Save");

			var groupNumbers = SessionData.IfCommonSavetoOtherGroupNumbers("WebserviceSentLog", this.forceDatabaseGroup);
			// When other groups are configured, each row is saved on its own under the
			// collection's group. That per-row path also writes the group copies and does its own
			// logging.
			if (groupNumbers.Count > 0)
			{
				foreach (WebserviceSentLog item in this)
				{
					item.ForceDataBaseGroup(this.forceDatabaseGroup);
					item.Save();
				}
				return;
			}
			// Batch path: changes are gathered from every row before the single base.Save. The
			// timing record then reports Count as the number of rows.
			var start = DateTime.UtcNow;
			var log = new List<LoggingBase>();
			foreach (WebserviceSentLog item in this)
			{
				item.LogChanges(log);
				item.SetSearchText();
			}
			base.Save();
			if (log.Count > 0)
			{
				DataLog.ProcessLog(log);
			}
			var end = DateTime.UtcNow;
			WebserviceSentLog.LogDatabasePerformance(start, end, QueryTypes.Save, Count, Query.es.LastQuery);
		}
	}
	
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class WebserviceSentLogQuery : esWebserviceSentLogQuery
	{
		public WebserviceSentLogQuery()
		{
		}
		
		/// <summary>
		/// The alias names this query when it is joined to other queries.
		/// </summary>
		public WebserviceSentLogQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "WebserviceSentLogQuery";
		}

		/// <summary>
		/// Converts the query to XML text. The opposite explicit conversion rebuilds a
		/// WebserviceSentLogQuery from that text.
		/// </summary>
		public static explicit operator string(WebserviceSentLogQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		public static explicit operator WebserviceSentLogQuery(string query)
		{
			return (WebserviceSentLogQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(WebserviceSentLogQuery));
		}
	}
}
