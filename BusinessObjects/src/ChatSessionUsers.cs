/*
 * Represents one row of the ChatSessionUsers table as an EntitySpaces entity and saves it to the
 * connection chosen for its database group. When SessionData lists other database groups that
 * share this table, Save builds a copy of the row for each group before the main save. It saves
 * those copies after the main save, passing on the key that the main save generated. Modified rows
 * are compared column by column, and the differences are handed to DataLog once the save succeeds.
 * A timing entry is also written for each save. A lazily loaded ChatSession parent keeps
 * IdChatSession in step through its setter and ApplyPreSaveKeys.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ChatSessionUsers' table
	/// </summary>

	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("ChatSessionUsers")]
	public class ChatSessionUsers : esChatSessionUsers
	{
		/// <summary>
		/// When false, Save skips sharing, auditing and timing and only calls base.Save. The shared
		/// copies are given false so that saving them does not start another round of sharing.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public ChatSessionUsers()
		{
		}

		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

		public override esEntity CreateInstance() { return new ChatSessionUsers(); }
		/// <summary>
		/// Copies every column whose lower-cased name does not start with "id", so
		/// IdChatSessionUsers, IdChatSession, IdUser and IdClient are all left unset. For example,
		/// "IdUser" becomes "iduser" and is skipped, while "ChatSessionUserStatus" is copied.
		/// </summary>
		public override T Clone<T>() 
		{ 
			T cloned = new T();

			foreach(string key in this.GetCurrentListOfColumns())
			{
				if(key.ToLower().StartsWith("id") == false)
				{
					object val = this.GetColumn(key);
					cloned.SetColumn(key, val);
				}
			}

			return cloned;
		}

		/// <summary>
		/// Applies the same "id" filter as Clone&lt;T&gt;, but writes into an existing entity. Save
		/// uses it to overwrite a loaded shared copy with this row's current values.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach(string key in this.GetCurrentListOfColumns())
			{
				if (key.ToLower().StartsWith("id") == false)
				{
					object val = this.GetColumn(key);
					entity.SetColumn(key, val);
				}
			}
		}

		public override void Save()
		{
				this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ChatSessionUsers", "Save");

				// Recorded before base.Save runs, because the loop at the end of Save runs after
				// the save and needs the state the row had when Save was called.
				bool isNew = (this.RowState == esDataRowState.Added);
				List<ChatSessionUsers> commonSavebleEntities = new List<ChatSessionUsers>();
				if (this.lookForOtherTablesToSave)
				{
					List<int> saveToOtherGroupNumbers = SessionData.IfCommonSavetoOtherGroupNumbers("ChatSessionUsers", this.forceDatabaseGroup);
					if (saveToOtherGroupNumbers.Count > 0)
					{
						foreach (int i in saveToOtherGroupNumbers)
						{
							// For an edited row, the copy is loaded by the same key from group i.
							// If it is missing there and i is not 0, a clone is created with the
							// same key and marked as Added, so that it is inserted.
							if (this.RowState == esDataRowState.Modified)
							{
								ChatSessionUsers entity = new ChatSessionUsers();
								entity.ForceDataBaseGroup(i);

								if (!entity.LoadByPrimaryKey(this.IdChatSessionUsers))
								{
									if (i != 0)
									{
										// Add a new entity to the ChatSessionUsers database for sharing

										entity = this.Clone<ChatSessionUsers>();
										entity.IdChatSessionUsers = this.IdChatSessionUsers;
										// Turning off auto-increment lets the explicit key be
										// written, so every group holds the row under one shared
										// key.
										entity.Meta.Columns.FindByColumnName("IdChatSessionUsers").IsAutoIncrement = false;

										entity.ForceDataBaseGroup(i);
										// Change to Add state
										entity.RowState = esDataRowState.Added;
									}
								}

								entity.lookForOtherTablesToSave = false; 

								// Runs for both a loaded copy and a cloned one, so the copy ends
								// up with this row's current non-id values.
								this.Clone(entity);
								commonSavebleEntities.Add(entity);
							}
							else if (this.RowState == esDataRowState.Added)
							{
								// A new row has no key yet, so its copy is built now and gets the
								// generated key after base.Save.
								ChatSessionUsers entity = this.Clone<ChatSessionUsers>();
								entity.ForceDataBaseGroup(i);
								entity.lookForOtherTablesToSave = false; 
								commonSavebleEntities.Add(entity);
							}
						}

					}
				}
				else
				{
				    // Shared copies, and any entity with the flag cleared, reach this point and
				    // save without audit or timing entries.
				    base.Save();
				    return;
				}

				DateTime startQuery = DateTime.UtcNow;

				List<LoggingBase> logData = new List<LoggingBase>();

				// Must run before base.Save because it reads the Modified state and the original
				// column values that the save is about to write.
				this.LogChanges(logData);

				this.SetSearchText();

				base.Save();

				// Audit entries are passed on only after base.Save returns. If the save throws,
				// nothing is logged.
				if (logData.Count > 0)
					DataLog.ProcessLog(logData);

				DateTime endQuery = DateTime.UtcNow;

				// Reports a row count of 1 and the last SQL text of this entity's query.
				LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, ((ChatSessionUsersQuery)this.Query).es.LastQuery);

				// The shared copies are saved only after the main row. For a new row, if the main
				// insert produced key 42, each copy is saved with IdChatSessionUsers 42 and
				// auto-increment turned off.
				foreach (ChatSessionUsers entity in commonSavebleEntities)
				{
					if (isNew)
					{
						// Update the Auto Number value in the database to share for other databases.
						entity.IdChatSessionUsers = this.IdChatSessionUsers;
						entity.Meta.Columns.FindByColumnName("IdChatSessionUsers").IsAutoIncrement = false;
					}

					// Save the entity in the database for Database Sharing
                    entity.Save();
				}
                
		}

		internal void SetSearchText()
		{
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
				return;
            
			string searchStr = string.Empty;
		}

		/// <summary>
		/// Returns the CLR type name of a column. The switch is case-sensitive, so any unlisted or
		/// differently cased name returns an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdChatSessionUsers":
					return "System.Int64";

				case "IdChatSession":
					return "System.Int64";

				case "IdUser":
					return "System.Int64";

				case "ChatSessionUserStatus":
					return "System.Int32";

				case "ChatSessionUserEnterDate":
					return "System.DateTime";

				case "ChatSessionUserInviteTime":
					return "System.DateTime";

				case "IdClient":
					return "System.Int64";

				case "ChatSessionUserLastOpenedTicks":
					return "System.Int64";
			}

			return String.Empty;
		}

		/// <summary>
		/// Acts only on Modified rows. Each non-key column's original value is turned into a string
		/// and compared with the current string form from str. An entry is added only when both
		/// values are non-null and differ, so a change from or to null is not recorded. For
		/// example, a ChatSessionUserStatus change from 1 to 3 yields old "1" and new "3".
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			// changeLogsList parameter is a collection of ChangeLogs for each row, 
			// that is later inserted into the database, Auditing fields
			if (this.RowState == esDataRowState.Modified)
			{
				object originalValue = null;
				string currentValue = null;
				string dataType = String.Empty;
				string extraInfo = String.Empty;

				originalValue = this.GetOriginalColumnValue("IdChatSession");
				currentValue = str.IdChatSession;
				dataType = "System.Int64";
				extraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
						AddChangeLog(Convert.ToString(originalValue), currentValue, "IdChatSession", "", dataType, "", "", "", "", extraInfo, changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue("IdUser");
				currentValue = str.IdUser;
				dataType = "System.Int64";
				extraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
						AddChangeLog(Convert.ToString(originalValue), currentValue, "IdUser", "", dataType, "", "", "", "", extraInfo, changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue("ChatSessionUserStatus");
				currentValue = str.ChatSessionUserStatus;
				dataType = "System.Int32";
				extraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
						AddChangeLog(Convert.ToString(originalValue), currentValue, "ChatSessionUserStatus", "", dataType, "", "", "", "", extraInfo, changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue("ChatSessionUserEnterDate");
				currentValue = str.ChatSessionUserEnterDate;
				dataType = "System.DateTime";
				extraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					// When the original value is a DateTime, both the old and new values are
					// logged as tick counts rather than formatted text. A missing current
					// ChatSessionUserEnterDate is logged as "0".
					if (originalValue is DateTime)
					{
						DateTime dateTime = (DateTime)originalValue;
						currentValue = ChatSessionUserEnterDate.HasValue ? this.ChatSessionUserEnterDate.Value.Ticks.ToString() : "0";
							AddChangeLog(Convert.ToString(dateTime.Ticks), currentValue, "ChatSessionUserEnterDate", "", dataType, "", "", "", "", extraInfo, changeLogsList, false);
					}
						else
							AddChangeLog(Convert.ToString(originalValue), currentValue, "ChatSessionUserEnterDate", "", dataType, "", "", "", "", extraInfo, changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue("ChatSessionUserInviteTime");
				currentValue = str.ChatSessionUserInviteTime;
				dataType = "System.DateTime";
				extraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
					if (originalValue is DateTime)
					{
						originalValue = ((DateTime)originalValue).Ticks.ToString();
						// No HasValue check is made here because ChatSessionUserInviteTime is read
						// directly as a DateTime.
						currentValue = this.ChatSessionUserInviteTime.Ticks.ToString();
							AddChangeLog(Convert.ToString(originalValue), currentValue, "ChatSessionUserInviteTime", "", dataType, "", "", "", "", extraInfo, changeLogsList, false);
					}
						else
							AddChangeLog(Convert.ToString(originalValue), currentValue, "ChatSessionUserInviteTime", "", dataType, "", "", "", "", extraInfo, changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue("IdClient");
				currentValue = str.IdClient;
				dataType = "System.Int64";
				extraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
						AddChangeLog(Convert.ToString(originalValue), currentValue, "IdClient", "", dataType, "", "", "", "", extraInfo, changeLogsList, false);
				}

				originalValue = this.GetOriginalColumnValue("ChatSessionUserLastOpenedTicks");
				currentValue = str.ChatSessionUserLastOpenedTicks;
				dataType = "System.Int64";
				extraInfo = string.Empty;
				if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
				{
						AddChangeLog(Convert.ToString(originalValue), currentValue, "ChatSessionUserLastOpenedTicks", "", dataType, "", "", "", "", extraInfo, changeLogsList, false);
				}
			}
		}

		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			// Every entry carries this row's key and the dataset name "ChatSessionUsers". The
			// display-name, enum and lookup fields are passed as empty strings by every call in
			// LogChanges.
			changeLogsList.Add(new DataAccess.DataChangeLogger() { Id = this.IdChatSessionUsers, DataSetname = "ChatSessionUsers", FieldName = columnName, OldValue = orginalValue, NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange });						   
		}

		/// <summary>
		/// Also called by the collection's Save. It returns at once when performance logging is off
		/// and turns a null query text into an empty string. Any exception is swallowed, so a
		/// logging failure never fails a save.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				if (!DataLog.LogDatabasePerformanceLoggerEnabled) return;
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				DataLog.ProcessLog(new DatabasePerformanceLogger("ChatSessionUsers", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
				// Ignore database performance logger errors
			}
		}

		/// <summary>
		/// Deletes by key without loading the row. AcceptChanges makes the key-only entity look
		/// unchanged before MarkAsDeleted. Save then finds the row neither Modified nor Added, so
		/// it creates no shared copies and no audit entries.
		/// </summary>
		public static void Delete(long idChatSessionUsers)
		{
			ChatSessionUsers entity = new ChatSessionUsers();
			entity.IdChatSessionUsers = idChatSessionUsers;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Works the same way but calls the Save overload that takes an access type, not the
		/// parameterless Save defined above.
		/// </summary>
		public static void Delete(long idChatSessionUsers, esSqlAccessType sqlAccessType)
		{
			ChatSessionUsers entity = new ChatSessionUsers();
			entity.IdChatSessionUsers = idChatSessionUsers;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}

		#region UpTo UpTo - Query Entities

		/// <summary>
		/// Loads the parent ChatSession once, on first read, and caches it. It returns null when
		/// lazy loading is disabled, and also when IdChatSession is null, in which case no query is
		/// made.
		/// </summary>
		[XmlIgnore]
		public ChatSession UpToChatSessionByIdChatSession
		{
			get
			{
				//If I don't have this I get max recursion exceptions when another entity object contains this entity because framework will otherwise
				//try to iterate over this entity
				if (base.es.IsLazyLoadDisabled) return null;

				if (this._UpToChatSessionByIdChatSession == null)
				{
					if (this.IdChatSession != null)
					{
						this._UpToChatSessionByIdChatSession = new ChatSession();
						this._UpToChatSessionByIdChatSession.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ChatSessionUsers", "CollLoad");
						this.SetPreSave("UpToChatSessionByIdChatSession", this._UpToChatSessionByIdChatSession);
						this._UpToChatSessionByIdChatSession.Query.Where(this._UpToChatSessionByIdChatSession.Query.IdChatSession == this.IdChatSession);
						this._UpToChatSessionByIdChatSession.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ChatSessionUsers", "CollLoad");
						this._UpToChatSessionByIdChatSession.Query.Load();
					}
				}
				return this._UpToChatSessionByIdChatSession;
			}
			
			// Assigning null clears both the foreign key and the cache. Assigning a parent takes
			// its IdChatSession and registers the parent under the property name.
			set
			{
				this.RemovePreSave("UpToChatSessionByIdChatSession");
				

				if (value == null)
				{
					this.IdChatSession = null;
					this._UpToChatSessionByIdChatSession = null;
				}
				else
				{
					this.IdChatSession = value.IdChatSession;
					this._UpToChatSessionByIdChatSession = value;
					this.SetPreSave("UpToChatSessionByIdChatSession", this._UpToChatSessionByIdChatSession);
				}
				
			}
		}
		#endregion

		// Save the Related DataBase Keys
		protected override void ApplyPreSaveKeys()
		{
			// Before a non-deleted row is saved, it copies the cached parent's key again, so a key
			// the parent received in its own save reaches IdChatSession.
			if (!this.es.IsDeleted)
			{
				// _UpToChatSessionByIdChatSession
				if (this._UpToChatSessionByIdChatSession != null)
				{
					this.IdChatSession = this._UpToChatSessionByIdChatSession.IdChatSession;
				}
			}
		}

	}
}
