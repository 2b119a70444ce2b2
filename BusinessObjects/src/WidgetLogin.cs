/*
 * Maps one login request row to an entity, plus a collection and a query type, with the same
 * group-replicating save as the other entity in this namespace. When SessionData lists extra
 * database groups for the table, Save writes this row first. It then writes a copy into each
 * group, found by key or created with the same id. Modified rows are compared with their original
 * values and the differences go to DataLog. The failed-password and auth-key columns are logged
 * only as a masked placeholder. The collection saves row by row when groups are configured and as
 * one batch otherwise.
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
	/// Encapsulates the 'WidgetLogin' table
	/// </summary>
	
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("WidgetLogin")]
	public class WidgetLogin : esWidgetLogin
	{
		/// <summary>
		/// Set to false on the per-group copies, so that their Save skips replication and logging
		/// and calls base.Save directly.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		/// <summary>
		/// Written into the change log for both the old and the new value of the failed-password
		/// and auth-key columns. The log then shows that these columns changed but not what they
		/// contain.
		/// </summary>
		private const string MaskedValue = "*****";

		public WidgetLogin()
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
			return new WidgetLogin();
		}

		/// <summary>
		/// Creates a T and copies every column whose lower-cased name does not start with "id". For
		/// this table that leaves out only IdWidgetLogin, so the copy has all values except the
		/// key.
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
		/// Overwrites the non-key columns of an existing entity with this row's values and leaves
		/// its key alone.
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
		/// Saves this row and then one copy for each database group returned by SessionData for
		/// this table. For an update, each group's row is loaded by key, and if a nonzero group
		/// lacks it, a keyed insert is prepared instead.
		/// </summary>
		public override void Save()
		{
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "WidgetLogin", "Save");

			// Read before base.Save, because the copy loop runs after the write and must still
			// know the row was an insert.
			bool isAdded = this.RowState == esDataRowState.Added;
			List<WidgetLogin> commonInsertOtherTables = new List<WidgetLogin>();
			if (this.lookForOtherTablesToSave)
			{
				var groupNumbers = SessionData.IfCommonSavetoOtherGroupNumbers("WidgetLogin", this.forceDatabaseGroup);
				foreach (var item in groupNumbers)
				{
					if (this.RowState == esDataRowState.Modified)
					{
						WidgetLogin easForGroup = new WidgetLogin();
						easForGroup.ForceDataBaseGroup(item);
						if (!easForGroup.LoadByPrimaryKey(this.IdWidgetLogin))
						{
							// If group 0 has no row with this key, that group gets no copy.
							if (item == 0)
							{
								continue;
							}
							easForGroup = this.Clone<WidgetLogin>();
							easForGroup.IdWidgetLogin = this.IdWidgetLogin;
							// Turning off auto-increment lets the copy be inserted with this row's
							// id, so every group stores the same key.
							easForGroup.Meta.Columns.FindByColumnName("IdWidgetLogin").IsAutoIncrement = false;
							easForGroup.ForceDataBaseGroup(item);
							easForGroup.RowState = esDataRowState.Added;
						}

						// The copy is flagged before it is queued so that its own Save does not
						// replicate again. Clone(entity) then copies the current values onto it.
						easForGroup.lookForOtherTablesToSave = false;
						this.Clone(easForGroup);

						commonInsertOtherTables.Add(easForGroup);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// Insert copies get their key only after base.Save, in the loop below.
						var eas = this.Clone<WidgetLogin>();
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
			var start = DateTime.UtcNow;
			var log = new List<LoggingBase>();
			// Logged before base.Save while the row is still Modified; LogChanges ignores every
			// other state.
			LogChanges(log);
			SetSearchText();
			
			base.Save();
			if (log.Count > 0)
			{
				DataLog.ProcessLog(log);
			}
			var end = DateTime.UtcNow;
			// Reports one row. Copies saved in the loop below record their own timing only if
			// their flag allows it, and the flag is false for them.
			LogDatabasePerformance(start, end, QueryTypes.Save, 1, Query.es.LastQuery);

			foreach (var item in commonInsertOtherTables)
			{
				if (isAdded)
				{
					// For inserts, each copy takes this row's key as read after base.Save and
					// keeps it by disabling auto-increment.
					item.IdWidgetLogin = this.IdWidgetLogin;
					item.Meta.Columns.FindByColumnName("IdWidgetLogin").IsAutoIncrement = false;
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
			// Returns the CLR type name for a column, such as "System.Int32" for
			// "WidgetRequestStatus". It returns an empty string for any name not in the list.
			string result = "";
			switch (columnName)
			{
				case "IdWidgetLogin":
					result = "System.Int64";
					break;
				case "WidgetRequestDate":
					result = "System.DateTime";
					break;
				case "WidgetRequestIpAddress":
					result = "System.String";
					break;
				case "WidgetRequestLoginName":
					result = "System.String";
					break;
				case "WidgetRequestFailedPassword":
					result = "System.String";
					break;
				case "WidgetRequestStatus":
					result = "System.Int32";
					break;
				case "WidgetRequestAuthKey":
					result = "System.String";
					break;
				case "WidgetRedirectPath":
					result = "System.String";
					break;
			}

			return result;
		}

		
#region "logging functionality"
		/// <summary>
		/// Adds a change record for each non-key column whose original and current string forms are
		/// both non-null and differ. It does this only when the row is Modified.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (this.RowState == esDataRowState.Modified)
			{
				object orginalValue = null;
				string currentValue = null;
				string dataType = string.Empty;
				string dataTypeExtraInfo = string.Empty;
				orginalValue = GetOriginalColumnValue(WidgetLoginMetadata.ColumnNames.WidgetRequestDate);
				currentValue = str.WidgetRequestDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueString = Convert.ToString(orginalValue);
					// Dates are logged as tick counts on both sides, so the old and new values
					// have matching formats.
					if (orginalValue is DateTime)
					{
						DateTime orginalValueDateTime = (DateTime)orginalValue;
						orginalValueString = orginalValueDateTime.Ticks.ToString();
						currentValue = this.WidgetRequestDate.Ticks.ToString();
					}
					bool hiddenDataChange = false;
					string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = ""; string columnName = WidgetLoginMetadata.ColumnNames.WidgetRequestDate; string extraInfo = "";
					AddChangeLog(orginalValueString, currentValue, columnName, "", dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValue = GetOriginalColumnValue(WidgetLoginMetadata.ColumnNames.WidgetRequestIpAddress);
				currentValue = str.WidgetRequestIpAddress;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueString = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
					string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = ""; string columnName = WidgetLoginMetadata.ColumnNames.WidgetRequestIpAddress; string extraInfo = "";
					AddChangeLog(orginalValueString, currentValue, columnName, "", dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValue = GetOriginalColumnValue(WidgetLoginMetadata.ColumnNames.WidgetRequestLoginName);
				currentValue = str.WidgetRequestLoginName;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueString = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
					string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = ""; string columnName = WidgetLoginMetadata.ColumnNames.WidgetRequestLoginName; string extraInfo = "";
					AddChangeLog(orginalValueString, currentValue, columnName, "", dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValue = GetOriginalColumnValue(WidgetLoginMetadata.ColumnNames.WidgetRequestFailedPassword);
				currentValue = str.WidgetRequestFailedPassword;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					// The old and new values are both replaced by the mask before logging, so the
					// stored record holds neither password.
					string orginalValueString = MaskedValue;
					currentValue = MaskedValue;
					bool hiddenDataChange = false;
					string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = ""; string columnName = WidgetLoginMetadata.ColumnNames.WidgetRequestFailedPassword; string extraInfo = "";
					AddChangeLog(orginalValueString, currentValue, columnName, "", dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValue = GetOriginalColumnValue(WidgetLoginMetadata.ColumnNames.WidgetRequestStatus);
				currentValue = str.WidgetRequestStatus;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueString = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
					string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = ""; string columnName = WidgetLoginMetadata.ColumnNames.WidgetRequestStatus; string extraInfo = "";
					AddChangeLog(orginalValueString, currentValue, columnName, "", dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValue = GetOriginalColumnValue(WidgetLoginMetadata.ColumnNames.WidgetRequestAuthKey);
				currentValue = str.WidgetRequestAuthKey;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					// The auth key is masked in the same way as the failed password. Only the fact
					// that it changed is recorded.
					string orginalValueString = MaskedValue;
					currentValue = MaskedValue;
					bool hiddenDataChange = false;
					string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = ""; string columnName = WidgetLoginMetadata.ColumnNames.WidgetRequestAuthKey; string extraInfo = "";
					AddChangeLog(orginalValueString, currentValue, columnName, "", dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
				orginalValue = GetOriginalColumnValue(WidgetLoginMetadata.ColumnNames.WidgetRedirectPath);
				currentValue = str.WidgetRedirectPath;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
				{
					string orginalValueString = Convert.ToString(orginalValue);
					bool hiddenDataChange = false;
					string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = ""; string columnName = WidgetLoginMetadata.ColumnNames.WidgetRedirectPath; string extraInfo = "";
					AddChangeLog(orginalValueString, currentValue, columnName, "", dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}
			}
		}


		/// <summary>
		/// Builds one DataChangeLogger for a column difference, keyed by this row's id and the
		/// table name, and appends it to the caller's list.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula,
			string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			var logging = new DataAccess.DataChangeLogger()
			{
				Id = this.IdWidgetLogin,
				DataSetname = "WidgetLogin",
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
		/// Does nothing when performance logging is off, and swallows any exception raised while
		/// building or sending the record.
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

					DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("WidgetLogin", startQuery, endQuery, queryStr, rowCount, queryType));
				}
				catch
				{
				}
		} 
#endregion //logging functionality


		/// <summary>
		/// Deletes by key without a read. AcceptChanges marks the key-only entity as unchanged so
		/// that MarkAsDeleted can flag it for removal. No group copies are queued, since the row is
		/// neither Added nor Modified.
		/// </summary>
		public static void Delete(long idWidgetLogin)
		{
			WidgetLogin entity = new WidgetLogin();
			entity.IdWidgetLogin = idWidgetLogin;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();

		}

		/// <summary>
		/// Same delete, passing the access type to the base Save overload.
		/// </summary>
		public static void Delete(long idWidgetLogin, esSqlAccessType sqlAccessType)
		{
			WidgetLogin entity = new WidgetLogin();
			entity.IdWidgetLogin = idWidgetLogin;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
	}


	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("WidgetLoginCollection")]
	public class WidgetLoginCollection : esWidgetLoginCollection, IEnumerable<WidgetLogin>
	{
		public WidgetLoginCollection()
		{
		}
		
		/// <summary>
		/// Looks only through rows already in memory: it returns null when none match, and
		/// SingleOrDefault throws on more than one match.
		/// </summary>
		public WidgetLogin FindByPrimaryKey(long idWidgetLogin)
		{
			return this.SingleOrDefault(e => e.IdWidgetLogin == idWidgetLogin);
		}

		/// <summary>
		/// Loads rows by running the given string as raw SQL.
		/// </summary>
		public bool LoadFromSql(string sql)
		{
			return this.Load(esQueryType.SQL, sql);
		}

		public override void Save()
		{
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "WidgetLogin", "Save");

			var groupNumbers = SessionData.IfCommonSavetoOtherGroupNumbers("WidgetLogin", this.forceDatabaseGroup);
			// With extra groups configured, each enumerated row is saved through the per-entity
			// path, which writes the group copies and logs on its own.
			if (groupNumbers.Count > 0)
			{
				foreach (WidgetLogin item in this)
				{
					item.ForceDataBaseGroup(this.forceDatabaseGroup);
					item.Save();
				}
				// Rows marked deleted are not enumerated above, so the batch save writes them.
				base.Save();
				return;
			}
			// Without extra groups, changes from all rows are gathered first. A single batch save
			// follows, and its timing is reported with Count rows.
			var start = DateTime.UtcNow;
			var log = new List<LoggingBase>();
			foreach (WidgetLogin item in this)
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
			WidgetLogin.LogDatabasePerformance(start, end, QueryTypes.Save, Count, Query.es.LastQuery);
		}
	}
	
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class WidgetLoginQuery : esWidgetLoginQuery
	{
		public WidgetLoginQuery()
		{
		}
		
		/// <summary>
		/// Sets the alias used when this query is joined to others.
		/// </summary>
		public WidgetLoginQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "WidgetLoginQuery";
		}

		/// <summary>
		/// Serializes the query to XML text. The reverse explicit conversion rebuilds a
		/// WidgetLoginQuery from that text.
		/// </summary>
		public static explicit operator string(WidgetLoginQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		public static explicit operator WidgetLoginQuery(string query)
		{
			return (WidgetLoginQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(WidgetLoginQuery));
		}
	}
}
