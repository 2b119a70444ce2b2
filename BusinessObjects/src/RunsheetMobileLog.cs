/*
 * Wraps one RunsheetMobileLog row and saves it, copying the row into other database groups,
 * logging changed fields and timing the save, with lazy links to its client and user. Save picks
 * the connection and builds one copy per extra group. It then logs changes of a modified row,
 * saves this row, and saves the copies last. Copies carry lookForOtherTablesToSave false, so their
 * own Save only writes. A new row's generated key, client and user are pushed onto the copies
 * after the main save, and ApplyPreSaveKeys writes parents set through the Up properties back into
 * IdClient and IdUser.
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
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("RunsheetMobileLog")]
	public class RunsheetMobileLog : esRunsheetMobileLog
	{
		/// <summary>
		/// True sends Save down the copy-and-log path; the copies Save builds set it to false, so
		/// their Save only calls base.Save and never copies again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public RunsheetMobileLog()
		{
		}

		/// <summary>
		/// RootHidden makes the debugger list the base entries directly instead of under a Debug
		/// node.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

		/// <summary>
		/// Gives the framework a fresh empty RunsheetMobileLog when it needs a new instance of this
		/// entity.
		/// </summary>
		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			return new RunsheetMobileLog();
		}

		/// <summary>
		/// Copies every current column except those whose lower-cased name starts with "id", so the
		/// key, IdClient and IdUser all stay unset; for example "IdClient" becomes "idclient" and
		/// is skipped, while RunsheetMobileLogComplete is copied.
		/// </summary>
		public override T Clone<T>()
		{
			T retObj = new T();

			foreach (string colName in this.GetCurrentListOfColumns())
			{
				if (!colName.ToLower().StartsWith("id"))
				{
					var objValue = this.GetColumn(colName);
					retObj.SetColumn(colName, objValue);
				}
			}
			return retObj;
		}

		/// <summary>
		/// Uses the same column filter as Clone&lt;T&gt; but writes into an existing entity, so
		/// that entity keeps its own key and id columns.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string colName in this.GetCurrentListOfColumns())
			{
				if (!colName.ToLower().StartsWith("id"))
				{
					var objValue = this.GetColumn(colName);
					entity.SetColumn(colName, objValue);
				}
			}
		}

		/// <summary>
		/// - COMMON SAVE TO OTHER SQL GROUPS!!!!
		/// </summary>
		public override void Save()
		{
			// The connection name comes from SessionData for this table and the save action,
			// honouring any forced database group.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RunsheetMobileLog", "Save");

			// This is captured before base.Save because after the save the row is no longer Added,
			// yet the copies still need to know whether to take the new key.
			bool newItem = (RowState == esDataRowState.Added);
			var extraItemsToSave = new List<RunsheetMobileLog>();

			if (lookForOtherTablesToSave)
			{
				// There is one pass per extra group that the common-save setting returns for this
				// table; a row that is neither Modified nor Added, such as a deleted one, gets no
				// copy.
				foreach (var databaseGroupNumber in SessionData.IfCommonSavetoOtherGroupNumbers("RunsheetMobileLog", forceDatabaseGroup))
				{
					if (RowState == esDataRowState.Modified)
					{
						var tempObj = new RunsheetMobileLog();
						tempObj.ForceDataBaseGroup(databaseGroupNumber);
						// Loads the row with the same key from the target group. If it is missing
						// and the group is not 0, a copy with this key is built and marked Added
						// so that saving inserts it, with auto-increment off so the explicit key
						// is written.
						if (!(tempObj.LoadByPrimaryKey(IdRunsheetMobileLog)) && databaseGroupNumber != 0)
						{
							//THE RECORD HAS NOT BEEN CREATED SO COPY IT OVER TO THE NEW SQL MANUALLY
							tempObj = this.Clone<RunsheetMobileLog>();
							tempObj.IdRunsheetMobileLog = IdRunsheetMobileLog;
							tempObj.Meta.Columns.FindByColumnName("IdRunsheetMobileLog").IsAutoIncrement = false;
							tempObj.ForceDataBaseGroup(databaseGroupNumber);
							tempObj.RowState = esDataRowState.Added;
						}
						tempObj.lookForOtherTablesToSave = false;
						// Overwrites the non-id columns of the loaded or built copy with this
						// row's current values.
						this.Clone(tempObj);
						extraItemsToSave.Add(tempObj);
					}
					else if (RowState == esDataRowState.Added)
					{
						// A new row's copy starts with no id values; they are filled in after
						// base.Save below, once the key exists.
						var tempObj = this.Clone<RunsheetMobileLog>();
						tempObj.ForceDataBaseGroup(databaseGroupNumber);
						tempObj.lookForOtherTablesToSave = false;
						extraItemsToSave.Add(tempObj);
					}
				}
			}
			else
			{
				// Copies made in the loop above end here and only write themselves, with no change
				// logging or timing.
				base.Save();
				return;
			}

			DateTime startQuery = DateTime.UtcNow;
			var changeLogs = new List<LoggingBase>();
			// Changes are gathered before base.Save, because after the save the row no longer
			// holds the original values they are compared against.
			LogChanges(changeLogs);
			SetSearchText();

			base.Save();

			// Logs are sent only after base.Save returns; if the save throws, they are never sent.
			if (changeLogs.Count > 0)
			{
				DataLog.ProcessLog(changeLogs);
			}

			DateTime endQuery = DateTime.UtcNow;
			// The timing covers this row alone, with a count of 1. The copies saved below are not
			// timed, because their Save only calls base.Save.
			LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);

			foreach (RunsheetMobileLog item in extraItemsToSave)
			{
				// For a new row, the database key, client and user are set here because Clone
				// skipped every id column. Auto-increment is switched off so each copy inserts
				// with the same key; key 42 in this group becomes key 42 in every other group.
				if (newItem)
				{
					item.IdRunsheetMobileLog = this.IdRunsheetMobileLog;
					item.IdClient = this.IdClient;
					item.IdUser = this.IdUser;
					item.Meta.Columns.FindByColumnName("IdRunsheetMobileLog").IsAutoIncrement = false;
				}
				item.Save();
			}
		}

		internal void SetSearchText()
		{
			if (RowState != esDataRowState.Added && RowState != esDataRowState.Modified)
			{
				return;
			}
		}

		/// <summary>
		/// Maps a column name to its CLR type name; any name not listed returns an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdRunsheetMobileLog": return "System.Int64";
				case "IdClient": return "System.Int64";
				case "IdUser": return "System.Int64";
				case "RunsheetMobileLog": return "System.String";
				case "RunsheetMobileLogComplete": return "System.Boolean";
				case "RunsheetMobileLogCreated": return "System.DateTime";
				case "RunsheetMobileMarkedNotPrint": return "System.Boolean";
				case "RunsheetMobileFailedAttempts": return "System.Int32";
				default: return "";
			}
		}

		/// <summary>
		/// Only a Modified row produces entries. For each listed column, the original value is
		/// turned into a string and compared with the current string from str, and a
		/// DataChangeLogger is added when they differ. If either side is null nothing is logged, so
		/// a change to or from null leaves no entry. For example, RunsheetMobileFailedAttempts
		/// going from 2 to 3 adds OldValue "2", NewValue "3". The key column itself is not
		/// compared.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (RowState == esDataRowState.Modified)
			{
				System.Object originalValue = null; System.String currentValueString = null;
				String colType = String.Empty; String extraInfo = String.Empty;
				originalValue = this.GetOriginalColumnValue(RunsheetMobileLogMetadata.ColumnNames.IdClient); currentValueString = str.IdClient;
				colType = "System.Int64"; extraInfo = String.Empty;
				if (originalValue != null && currentValueString != null
					&& Convert.ToString(originalValue) != currentValueString)
				{
					string displayFieldName = ""; string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = "";
					this.AddChangeLog(Convert.ToString(originalValue), currentValueString, RunsheetMobileLogMetadata.ColumnNames.IdClient, displayFieldName, colType, extraInfo, enumName, lookupRefFormula,
						lookupForeignKeyFormula, "", changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue(RunsheetMobileLogMetadata.ColumnNames.IdUser); currentValueString = str.IdUser;
				colType = "System.Int64"; extraInfo = String.Empty;
				if (originalValue != null && currentValueString != null
					&& Convert.ToString(originalValue) != currentValueString)
				{
					string displayFieldName = ""; string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = "";
					this.AddChangeLog(Convert.ToString(originalValue), currentValueString, RunsheetMobileLogMetadata.ColumnNames.IdUser, displayFieldName, colType, extraInfo, enumName, lookupRefFormula,
						lookupForeignKeyFormula, "", changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue(RunsheetMobileLogMetadata.ColumnNames.RunsheetMobileLog); currentValueString = str.RunsheetMobileLog;
				colType = "System.String"; extraInfo = String.Empty;
				if (originalValue != null && currentValueString != null
					&& Convert.ToString(originalValue) != currentValueString)
				{
					string displayFieldName = ""; string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = "";
					this.AddChangeLog(Convert.ToString(originalValue), currentValueString, RunsheetMobileLogMetadata.ColumnNames.RunsheetMobileLog, displayFieldName, colType, extraInfo, enumName, lookupRefFormula,
						lookupForeignKeyFormula, "", changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue(RunsheetMobileLogMetadata.ColumnNames.RunsheetMobileLogComplete); currentValueString = str.RunsheetMobileLogComplete;
				colType = "System.Boolean"; extraInfo = String.Empty;
				if (originalValue != null && currentValueString != null
					&& Convert.ToString(originalValue) != currentValueString)
				{
					string displayFieldName = ""; string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = "";
					this.AddChangeLog(Convert.ToString(originalValue), currentValueString, RunsheetMobileLogMetadata.ColumnNames.RunsheetMobileLogComplete, displayFieldName, colType, extraInfo, enumName, lookupRefFormula,
						lookupForeignKeyFormula, "", changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue(RunsheetMobileLogMetadata.ColumnNames.RunsheetMobileLogCreated); currentValueString = str.RunsheetMobileLogCreated;
				colType = "System.DateTime"; extraInfo = String.Empty;
				if (originalValue != null && currentValueString != null
					&& Convert.ToString(originalValue) != currentValueString)
				{
					string transBefore = Convert.ToString(originalValue); string transAfter = currentValueString;
					// Dates are logged as tick counts rather than as formatted text.
					if (originalValue is DateTime)
					{
						DateTime dateTimeValue = (DateTime)originalValue;
						transBefore = dateTimeValue.Ticks.ToString();
						transAfter = this.RunsheetMobileLogCreated.HasValue ? this.RunsheetMobileLogCreated.Value.Ticks.ToString() : "0";
					}
					string displayFieldName = ""; string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = "";
					this.AddChangeLog(transBefore, transAfter, RunsheetMobileLogMetadata.ColumnNames.RunsheetMobileLogCreated, displayFieldName, colType, extraInfo, enumName, lookupRefFormula,
						lookupForeignKeyFormula, "", changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue(RunsheetMobileLogMetadata.ColumnNames.RunsheetMobileMarkedNotPrint); currentValueString = str.RunsheetMobileMarkedNotPrint;
				colType = "System.Boolean"; extraInfo = String.Empty;
				if (originalValue != null && currentValueString != null
					&& Convert.ToString(originalValue) != currentValueString)
				{
					string displayFieldName = ""; string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = "";
					this.AddChangeLog(Convert.ToString(originalValue), currentValueString, RunsheetMobileLogMetadata.ColumnNames.RunsheetMobileMarkedNotPrint, displayFieldName, colType, extraInfo, enumName, lookupRefFormula,
						lookupForeignKeyFormula, "", changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue(RunsheetMobileLogMetadata.ColumnNames.RunsheetMobileFailedAttempts); currentValueString = str.RunsheetMobileFailedAttempts;
				colType = "System.Int32"; extraInfo = String.Empty;
				if (originalValue != null && currentValueString != null
					&& Convert.ToString(originalValue) != currentValueString)
				{
					string displayFieldName = ""; string enumName = ""; string lookupRefFormula = ""; string lookupForeignKeyFormula = "";
					this.AddChangeLog(Convert.ToString(originalValue), currentValueString, RunsheetMobileLogMetadata.ColumnNames.RunsheetMobileFailedAttempts, displayFieldName, colType, extraInfo, enumName, lookupRefFormula,
						lookupForeignKeyFormula, "", changeLogsList, false);
				}
			}
		}

		/// <summary>
		/// Builds one DataChangeLogger for a changed field, tagged with this row's key and the
		/// "RunsheetMobileLog" data set; overrideColumnName becomes DisplayFieldName.
		/// </summary>
		private void AddChangeLog(String orginalValue, String currentValue, String columnName, String overrideColumnName, String dataType, String dataTypeExtraInfo, String enumName, String lookupRefFormula,
			String lookupForeignKeyFormula, String extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(new DataChangeLogger
			{
				Id = this.IdRunsheetMobileLog,
				DataSetname = "RunsheetMobileLog",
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
		/// Sends start and end times, row count and query text for this table when performance
		/// logging is enabled. A null or empty query is sent as an empty string. Any exception is
		/// swallowed, so a logging failure does not reach the caller's save.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				if (!DataLog.LogDatabasePerformanceLoggerEnabled)
				{
					return;
				}
				queryStr = StringExtensions.IfNullOrEmpty(queryStr, String.Empty);
				DataLog.ProcessLog(new DatabasePerformanceLogger("RunsheetMobileLog", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
			}
		}

		/// <summary>
		/// Deletes by key without loading the row. The entity is built holding only the key,
		/// AcceptChanges makes it look like an unchanged stored row, and MarkAsDeleted turns the
		/// Save into a delete. That Save runs through the override above, whose group loop builds
		/// no copy for a deleted row.
		/// </summary>
		public static void Delete(Int64 idRunsheetMobileLog)
		{
			var obj = new RunsheetMobileLog { IdRunsheetMobileLog = idRunsheetMobileLog };
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}

		/// <summary>
		/// Follows the same steps, but saves with the given access type.
		/// </summary>
		public static void Delete(Int64 idRunsheetMobileLog, esSqlAccessType sqlAccessType)
		{
			var obj = new RunsheetMobileLog { IdRunsheetMobileLog = idRunsheetMobileLog };
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}

		#region Parent And Children Table Methods
		/// UP SIDE (CHILD TABLE) Clients.IdClient --> RunsheetMobileLog.IdClient
		[System.Xml.Serialization.XmlIgnore]
		public Client UpToClientByIdClient
		{
			// Returns null when lazy loading is off. Otherwise it loads the client by IdClient on
			// this group's connection once and caches it. While IdClient is null nothing loads and
			// null is returned, so a later call tries again. SetPreSave registers the loaded
			// client so ApplyPreSaveKeys can copy its key back before a save.
			get
			{
				if (base.es.IsLazyLoadDisabled) return null;

				if (_UpToClientByIdClient == null)
				{
					if (IdClient != null)
					{
						_UpToClientByIdClient = new Client();
						_UpToClientByIdClient.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RunsheetMobileLog", "CollLoad");
						base.SetPreSave("UpToClientByIdClient", _UpToClientByIdClient);
						_UpToClientByIdClient.Query.Where(_UpToClientByIdClient.Query.IdClient == IdClient);
						_UpToClientByIdClient.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RunsheetMobileLog", "CollLoad");
						_UpToClientByIdClient.Query.Load();
					}
				}

				return _UpToClientByIdClient;
			}

			// Null clears both IdClient and the cached client. A client sets IdClient from its key
			// and is registered for pre-save in place of any earlier one.
			set
			{
				base.RemovePreSave("UpToClientByIdClient");

				if (value == null)
				{
					this.IdClient = null;
					this._UpToClientByIdClient = null;
				}
				else
				{
					this.IdClient = value.IdClient;
					this._UpToClientByIdClient = value;
					base.SetPreSave("UpToClientByIdClient", _UpToClientByIdClient);
				}
			}
		}

		/// UP SIDE (CHILD TABLE) Users.IdUser --> RunsheetMobileLog.IdUser
		[System.Xml.Serialization.XmlIgnore]
		public User UpToUserByIdUser
		{
			// Uses the same lazy, cached, single load as UpToClientByIdClient, keyed by IdUser.
			get
			{
				if (base.es.IsLazyLoadDisabled) return null;

				if (_UpToUserByIdUser == null)
				{
					if (IdUser != null)
					{
						_UpToUserByIdUser = new User();
						_UpToUserByIdUser.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RunsheetMobileLog", "CollLoad");
						base.SetPreSave("UpToUserByIdUser", _UpToUserByIdUser);
						_UpToUserByIdUser.Query.Where(_UpToUserByIdUser.Query.IdUser == IdUser);
						_UpToUserByIdUser.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RunsheetMobileLog", "CollLoad");
						_UpToUserByIdUser.Query.Load();
					}
				}

				return _UpToUserByIdUser;
			}

			// Mirrors the client setter for IdUser and the cached user.
			set
			{
				base.RemovePreSave("UpToUserByIdUser");

				if (value == null)
				{
					this.IdUser = null;
					this._UpToUserByIdUser = null;
				}
				else
				{
					this.IdUser = value.IdUser;
					this._UpToUserByIdUser = value;
					base.SetPreSave("UpToUserByIdUser", _UpToUserByIdUser);
				}
			}
		}

		/// <summary>
		/// For a row not being deleted, a parent that was set or loaded through an Up property
		/// supplies the foreign key, so the key is read from the parent at save time rather than
		/// when it was assigned.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			// UP SIDE (CHILD TABLE) Clients.IdClient --> RunsheetMobileLog.IdClient
			if (!this.es.IsDeleted && this._UpToClientByIdClient != null)
			{
				this.IdClient = this._UpToClientByIdClient.IdClient;
			}

			// UP SIDE (CHILD TABLE) Users.IdUser --> RunsheetMobileLog.IdUser
			if (!this.es.IsDeleted && this._UpToUserByIdUser != null)
			{
				this.IdUser = this._UpToUserByIdUser.IdUser;
			}
		}

		#endregion
	}
}
