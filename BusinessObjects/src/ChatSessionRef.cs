/*
 * Maps the ChatSessionRef table to an entity that copies inserts and updates into other database
 * groups. It also records per-column change logs and performance timings, and lazily loads its
 * parent ChatSession. Save asks SessionData which groups also take this table, builds the copies
 * before its own save, then saves them once the primary row has its key. Copies have
 * lookForOtherTablesToSave cleared, so they save plainly, without logging or further copying.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Data;
using System.Diagnostics;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ChatSessionRef' table
	/// </summary>

	[Serializable]
	[XmlType("ChatSessionRef")]
	[DebuggerDisplay("Data = {Debug}")]
	public class ChatSessionRef : esChatSessionRef
	{
		/// <summary>
		/// When false, Save does only a plain base save of this row. Copies set it so they are not
		/// copied again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public ChatSessionRef()
		{
		}

		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}
		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			return new ChatSessionRef();
		}
		/// <summary>
		/// Returns a new T holding every column whose lower-cased name does not start with "id".
		/// Here IdChatSessionRef, IdChatSession and IdClient are skipped, while ChatSessionFK,
		/// ChatSessionDataTable and ChatSessionRefStatus are copied.
		/// </summary>
		public override T Clone<T>()
		{
			T entity = new T();
			var columns = base.GetCurrentListOfColumns();
			foreach(var s in columns)
			{
				if(!s.ToLower().StartsWith("id"))
				{
					object obj = GetColumn(s);
					((EntitySpaces.Core.esEntity)entity).SetColumn(s, obj);
				}
			}
			return entity;
		}

		/// <summary>
		/// Copies the same non-id columns into an existing entity, leaving that entity's key and id
		/// columns as they were.
		/// </summary>
		public void Clone(EntitySpaces.Core.esEntity entity)
		{
			var columns = base.GetCurrentListOfColumns();
			foreach(var s in columns)
			{
				if(!s.ToLower().StartsWith("id"))
				{
					object obj = GetColumn(s);
					entity.SetColumn(s, obj);
				}
			}
		}
		
		/// <summary>
		/// Saves this row, then the copies for other groups. The copies are built before base.Save
		/// because their shape depends on whether this row is Modified or Added. They are saved
		/// afterwards so an insert's generated key can be copied onto them.
		/// </summary>
		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ChatSessionRef", "Save");
			// Kept from before base.Save so the loop at the end still knows this was an insert.
			var isNewRow = RowState == EntitySpaces.Interfaces.esDataRowState.Added;
			//local var
			List<ChatSessionRef> commonSaveToOtherGroupsList = new List<ChatSessionRef>();
			//override to save to different place
			if (lookForOtherTablesToSave)
			{
				// The other group numbers for this table. An empty list means only this row is
				// saved, along with its logging.
				List<int> addChanges = SessionData.IfCommonSavetoOtherGroupNumbers("ChatSessionRef", forceDatabaseGroup);
				foreach (int i in addChanges)
				{
					// Updates are applied to the row already held in group i, found by key, after
					// this.Clone copies the current non-id values onto it.
					if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
					{
						ChatSessionRef newEntity = new ChatSessionRef();
						newEntity.ForceDataBaseGroup(i);					
						// A missing row is prepared as an insert with the same key, except in
						// group 0, where nothing is queued.
						if(!newEntity.LoadByPrimaryKey(IdChatSessionRef))
						{
							if (i == 0) continue;
							newEntity = Clone<ChatSessionRef>();
							newEntity.IdChatSessionRef = IdChatSessionRef;
							newEntity.Meta.Columns.FindByColumnName("IdChatSessionRef").IsAutoIncrement = false;  //needed to have correct query to update
							newEntity.ForceDataBaseGroup(i); 
							newEntity.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
						}
						newEntity.lookForOtherTablesToSave = false;
						this.Clone(newEntity);
						commonSaveToOtherGroupsList.Add(newEntity);
					}
					else if (RowState == EntitySpaces.Interfaces.esDataRowState.Added)
					{
						// Insert copies are built now with no key; the key is filled in after the
						// primary insert below.
						ChatSessionRef newEntity = Clone<ChatSessionRef>();
						newEntity.ForceDataBaseGroup(i);
						newEntity.lookForOtherTablesToSave = false;
						commonSaveToOtherGroupsList.Add(newEntity);
					}
				}
			}
			else
			{
				// Taken by copies: a plain save with no logging and no further groups.
				base.Save();
				return;
			}

			//end
			
			
			//Log processing
			var startTime = DateTime.UtcNow;
            var changeLogsList = new List<LoggingBase>();
			// Reads changes before base.Save, while original values are still on the entity.
			LogChanges(changeLogsList);

			SetSearchText();

			base.Save();

			// Change records go to DataLog only after a successful save; the performance record
			// follows with a row count of 1.
			if (changeLogsList.Count > 0) DataLog.ProcessLog(changeLogsList);
            var endTime = DateTime.UtcNow;
			LogDatabasePerformance(startTime, endTime, QueryTypes.Save, 1, this.Query.es.LastQuery);

			//continue with saving otherTables
			foreach (ChatSessionRef newEntity in commonSaveToOtherGroupsList)
			{
				// Only new rows need the generated key and auto-increment turned off; updated
				// copies already hold their key.
				if (isNewRow)
				{
					newEntity.IdChatSessionRef = IdChatSessionRef;
					newEntity.Meta.Columns.FindByColumnName("IdChatSessionRef").IsAutoIncrement = false;  //needed to have correct query to update
				}
				
				// Only the key above is assigned, and only for inserts. The id columns Clone
				// skipped, IdChatSession and IdClient, are not reassigned here before the copy is
				// saved.
				newEntity.Save();
			}
			//end
		}

		/// <summary>
		/// Used by Save before base.Save; it returns at once unless the row is Modified or Added.
		/// </summary>
		internal void SetSearchText() 
		{
			if (RowState != EntitySpaces.Interfaces.esDataRowState.Modified && RowState != EntitySpaces.Interfaces.esDataRowState.Added)
				return;
			var searchText = string.Empty;
		}
		/// <summary>
		/// Returns the CLR type name for a column, for example "ChatSessionFK" gives
		/// "System.Int64". Unknown or differently cased names give an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdChatSessionRef": return "System.Int64";
				case "IdChatSession": return "System.Int64";
				case "ChatSessionDataTable": return "System.Int32";
				case "ChatSessionFK": return "System.Int64";
				case "IdClient": return "System.Int64";
				case "ChatSessionRefStatus": return "System.Int32";
				case "ChatSessionCreatedIdUser": return "System.Int64";
				case "ChatSessionCreatedDate": return "System.DateTime";
				default: return "";
			}
		}
        /// <summary>
        /// For Modified rows only, adds a change record for each listed column whose original
        /// value, as a string, differs from the current string in str. Columns where either side is
        /// null are skipped, and the key IdChatSessionRef is not compared.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
            {
				#region IdChatSession
				{
					object var = null;
					string vars = null;
					string vartype = string.Empty;
					string enumName = string.Empty;
					
					var = GetOriginalColumnValue("IdChatSession");
					vars = str.IdChatSession;
					vartype = "System.Int64";
					enumName = string.Empty;
					if (var != null && vars != null)
					{
						if (Convert.ToString(var) != vars)
						{
							string varBefore = Convert.ToString(var);
							bool hideData = false;
							string dataTypeExtraInfo = "";
							string lookupRefFormula = "";
							string lookupForeignKeyFormula = "";
							string extraInfo = "";
							string overrideColumnName = "IdChatSession";
							string overrideColumnNameValue = "";
							AddChangeLog(varBefore, vars, overrideColumnName, overrideColumnNameValue, vartype, enumName, dataTypeExtraInfo, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hideData);
						}
					}
				}
				#endregion
				
				#region ChatSessionDataTable
				{
					object var = null;
					string vars = null;
					string vartype = string.Empty;
					string enumName = string.Empty;
					
					var = GetOriginalColumnValue("ChatSessionDataTable");
					vars = str.ChatSessionDataTable;
					vartype = "System.Int32";
					enumName = string.Empty;
					if (var != null && vars != null)
					{
						if (Convert.ToString(var) != vars)
						{
							string varBefore = Convert.ToString(var);
							bool hideData = false;
							string dataTypeExtraInfo = "";
							string lookupRefFormula = "";
							string lookupForeignKeyFormula = "";
							string extraInfo = "";
							string overrideColumnName = "ChatSessionDataTable";
							string overrideColumnNameValue = "";
							AddChangeLog(varBefore, vars, overrideColumnName, overrideColumnNameValue, vartype, enumName, dataTypeExtraInfo, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hideData);
						}
					}
				}
				#endregion
				
				#region ChatSessionFK
				{
					object var = null;
					string vars = null;
					string vartype = string.Empty;
					string enumName = string.Empty;
					
					var = GetOriginalColumnValue("ChatSessionFK");
					vars = str.ChatSessionFK;
					vartype = "System.Int64";
					enumName = string.Empty;
					if (var != null && vars != null)
					{
						if (Convert.ToString(var) != vars)
						{
							string varBefore = Convert.ToString(var);
							bool hideData = false;
							string dataTypeExtraInfo = "";
							string lookupRefFormula = "";
							string lookupForeignKeyFormula = "";
							string extraInfo = "";
							string overrideColumnName = "ChatSessionFK";
							string overrideColumnNameValue = "";
							AddChangeLog(varBefore, vars, overrideColumnName, overrideColumnNameValue, vartype, enumName, dataTypeExtraInfo, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hideData);
						}
					}
				}
				#endregion
				
				#region IdClient
				{
					object var = null;
					string vars = null;
					string vartype = string.Empty;
					string enumName = string.Empty;
					
					var = GetOriginalColumnValue("IdClient");
					vars = str.IdClient;
					vartype = "System.Int64";
					enumName = string.Empty;
					if (var != null && vars != null)
					{
						if (Convert.ToString(var) != vars)
						{
							string varBefore = Convert.ToString(var);
							bool hideData = false;
							string dataTypeExtraInfo = "";
							string lookupRefFormula = "";
							string lookupForeignKeyFormula = "";
							string extraInfo = "";
							string overrideColumnName = "IdClient";
							string overrideColumnNameValue = "";
							AddChangeLog(varBefore, vars, overrideColumnName, overrideColumnNameValue, vartype, enumName, dataTypeExtraInfo, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hideData);
						}
					}
				}
				#endregion
				
				#region ChatSessionRefStatus
				{
					object var = null;
					string vars = null;
					string vartype = string.Empty;
					string enumName = string.Empty;
					
					var = GetOriginalColumnValue("ChatSessionRefStatus");
					vars = str.ChatSessionRefStatus;
					vartype = "System.Int32";
					enumName = string.Empty;
					if (var != null && vars != null)
					{
						if (Convert.ToString(var) != vars)
						{
							string varBefore = Convert.ToString(var);
							bool hideData = false;
							string dataTypeExtraInfo = "";
							string lookupRefFormula = "";
							string lookupForeignKeyFormula = "";
							string extraInfo = "";
							string overrideColumnName = "ChatSessionRefStatus";
							string overrideColumnNameValue = "";
							AddChangeLog(varBefore, vars, overrideColumnName, overrideColumnNameValue, vartype, enumName, dataTypeExtraInfo, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hideData);
						}
					}
				}
				#endregion
				
				#region ChatSessionCreatedIdUser
				{
					object var = null;
					string vars = null;
					string vartype = string.Empty;
					string enumName = string.Empty;
					
					var = GetOriginalColumnValue("ChatSessionCreatedIdUser");
					vars = str.ChatSessionCreatedIdUser;
					vartype = "System.Int64";
					enumName = string.Empty;
					if (var != null && vars != null)
					{
						if (Convert.ToString(var) != vars)
						{
							string varBefore = Convert.ToString(var);
							bool hideData = false;
							string dataTypeExtraInfo = "";
							string lookupRefFormula = "";
							string lookupForeignKeyFormula = "";
							string extraInfo = "";
							string overrideColumnName = "ChatSessionCreatedIdUser";
							string overrideColumnNameValue = "";
							AddChangeLog(varBefore, vars, overrideColumnName, overrideColumnNameValue, vartype, enumName, dataTypeExtraInfo, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hideData);
						}
					}
				}
				#endregion
				
				#region ChatSessionCreatedDate
				{
					object var = null;
					string vars = null;
					string vartype = string.Empty;
					string enumName = string.Empty;
					
					var = GetOriginalColumnValue("ChatSessionCreatedDate");
					vars = str.ChatSessionCreatedDate;
					vartype = "System.DateTime";
					enumName = string.Empty;
					if (var != null && vars != null)
					{
						if (Convert.ToString(var) != vars)
						{
							string varBefore = Convert.ToString(var);
							// Both dates are logged as ticks, so one minute apart shows as values
							// differing by 600,000,000.
							if (var is DateTime)
							{
								DateTime varDateTime = (DateTime)var;
								varBefore = varDateTime.Ticks.ToString();
								vars = ChatSessionCreatedDate.Ticks.ToString();
							}
							bool hideData = false;
							string dataTypeExtraInfo = "";
							string lookupRefFormula = "";
							string lookupForeignKeyFormula = "";
							string extraInfo = "";
							string overrideColumnName = "ChatSessionCreatedDate";
							string overrideColumnNameValue = "";
							AddChangeLog(varBefore, vars, overrideColumnName, overrideColumnNameValue, vartype, enumName, dataTypeExtraInfo, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hideData);
						}
					}
				}
				#endregion
				

            }
        }
        /// <summary>
        /// Appends one DataChangeLogger keyed by IdChatSessionRef to the list the caller later
        /// passes to DataLog.ProcessLog.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataChangeLogger
            {
                Id = this.IdChatSessionRef,
                DataSetname = "ChatSessionRef",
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
        /// Sends a timing record for this table only when performance logging is enabled. Any
        /// exception while logging is caught and dropped, so it cannot fail the calling save.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
        	try
        	{
        		if (!DataLog.LogDatabasePerformanceLoggerEnabled) return;
	            queryStr = queryStr.IfNullOrEmpty(string.Empty);
	            DataLog.ProcessLog(new DatabasePerformanceLogger("ChatSessionRef", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch{}
        }
		
		/// <summary>
		/// Deletes by key alone, with no load. AcceptChanges comes before MarkAsDeleted so the
		/// entity is treated as an existing row to delete, not a pending insert. No group copies
		/// are made for deletes.
		/// </summary>
		public static void Delete(System.Int64 idChatSessionRef)
		{
			ChatSessionRef entity = new ChatSessionRef();
			entity.IdChatSessionRef = idChatSessionRef;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// As above, but uses the Save overload that takes an access type.
		/// </summary>
		public static void Delete(System.Int64 idChatSessionRef, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			ChatSessionRef entity = new ChatSessionRef();
			entity.IdChatSessionRef = idChatSessionRef;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		
		#region Parent
		
		/// <summary>
		/// Loads and caches the parent ChatSession on first read, over the connection chosen for
		/// forceDatabaseGroup. Returns null when lazy loading is disabled, or when IdChatSession is
		/// null and nothing is cached.
		/// </summary>
		[XmlIgnore]
		public ChatSession UpToChatSessionByIdChatSession
		{
			get
			{
			    if (((EntitySpaces.Core.esEntity)this).es.IsLazyLoadDisabled) return null;

                if(_UpToChatSessionByIdChatSession == null)
                {
                    if(IdChatSession != null)
					{					
						_UpToChatSessionByIdChatSession = new ChatSession();
						_UpToChatSessionByIdChatSession.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ChatSessionRef", "CollLoad");
						base.SetPreSave("UpToChatSessionByIdChatSession", _UpToChatSessionByIdChatSession);
						_UpToChatSessionByIdChatSession.Query.Where(_UpToChatSessionByIdChatSession.Query.IdChatSession == this.IdChatSession);
						_UpToChatSessionByIdChatSession.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ChatSessionRef", "CollLoad");
						_UpToChatSessionByIdChatSession.Query.Load();
					}
                }

				return _UpToChatSessionByIdChatSession;
			}
			// Keeps IdChatSession and the cached parent in step. A non-null parent is
			// re-registered with SetPreSave, and null clears both values.
			set
			{
				this.RemovePreSave("UpToChatSessionByIdChatSession");
				
				if(value == null)
				{
					this.IdChatSession = null;
					this._UpToChatSessionByIdChatSession = null;
				}
				else
				{
					this.IdChatSession = value.IdChatSession;
					this._UpToChatSessionByIdChatSession = value;
					base.SetPreSave("UpToChatSessionByIdChatSession", this._UpToChatSessionByIdChatSession);
				}
				
			}
		}
		
		#endregion
		
		/// <summary>
		/// Copies the cached parent's key into IdChatSession before saving, unless this row is
		/// being deleted.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if(!this.es.IsDeleted)
			{
				// Update Parent Keys
				if(_UpToChatSessionByIdChatSession != null)
				{
					this.IdChatSession = _UpToChatSessionByIdChatSession.IdChatSession;
				}
			}
		}
	}
}
