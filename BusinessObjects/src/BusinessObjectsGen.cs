/*
 * Saves and queries chat session reference and row records through EntitySpaces, adding connection
 * routing, change logging, copying to other database groups and timing logs to the base classes.
 * Each save first takes a connection name from SessionData for the forced database group. When
 * SessionData returns other group numbers, a row's Save copies the row into each group after its
 * own save, and a collection's Save hands the work to each row's Save. Change entries from
 * LogChanges go to DataLog.ProcessLog only after base.Save returns, followed by a timing entry.
 * The query classes add join aliases and conversion to and from XML strings.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("ChatSessionRefCollection")]
	public class ChatSessionRefCollection : esChatSessionRefCollection, System.Collections.Generic.IEnumerable<ChatSessionRef>
	{
		public ChatSessionRefCollection()
		{
			
		}

		/// <summary>
		/// SingleOrDefault returns null when no loaded entity has the key and throws when more than
		/// one does; it searches only what is already loaded and runs no query.
		/// </summary>
		public ChatSessionRef FindByPrimaryKey(Int64 idChatSessionRef)
		{
			return this.SingleOrDefault(e => e.IdChatSessionRef == idChatSessionRef);
		}

		#region Linq Extensions
		/// <summary>
		/// Runs the text as a raw SQL command and returns the result of Load.
		/// </summary>
		public bool LoadFromSql(string sql)
		{			
			return this.Load(esQueryType.Text, sql);
		}

		#endregion
		
		override public void Save()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ChatSessionRef", "Save");
			
			// When other groups are configured, each entity saves on its own so that its Save
			// handles the copying and the logging; the return skips the collection-level logging
			// below, so nothing is logged twice.
			if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ChatSessionRef", forceDatabaseGroup).Count > 0)
			{
				
				foreach (BusinessObjects.ChatSessionRef obj in this)
				{
					obj.ForceDataBaseGroup(this.forceDatabaseGroup);
					
					 obj.Save();
				}
				return;
			}
			
			DateTime startQuery = DateTime.UtcNow;
			List<DataAccess.LoggingBase> changeLogList = new List<DataAccess.LoggingBase>();
			// Changes are gathered before base.Save, while the original column values are still
			// there to compare against.
			foreach (BusinessObjects.ChatSessionRef obj in this)
			{
				obj.LogChanges (changeLogList);
				obj.SetSearchText();
			}
			base.Save();
			
			// The log is processed only after base.Save returns, so a save that throws writes no
			// change entries.
			if (changeLogList.Count > 0)			
				DataAccess.DataLog.ProcessLog(changeLogList);
			
			DateTime endQuery = DateTime.UtcNow;
			ChatSessionRef.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, this.Count,((EntitySpaces.DynamicQuery.esDynamicQuerySerializable)this.Query).es.LastQuery);			
		}
	}

	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class ChatSessionRefQuery : esChatSessionRefQuery
	{
		public ChatSessionRefQuery()
		{
			
		}		
		
		/// <summary>
		/// The alias names this query when it is joined into another query.
		/// </summary>
		public ChatSessionRefQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{ 
			return "ChatSessionRefQuery"; 
		}
		
		/// <summary>
		/// Converting to string and back round-trips the query through XML, for example to pass it
		/// across a process boundary.
		/// </summary>
		public static explicit operator string(ChatSessionRefQuery query)
		{ 
			return esDynamicQuerySerializable.SerializeHelper.ToXml((esDynamicQuerySerializable)query); 
		}
		
		public static explicit operator ChatSessionRefQuery(string query)
		{
			return (ChatSessionRefQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ChatSessionRefQuery)); 
		}
	}


	[Serializable()]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("ChatSessionRow")]
	public class ChatSessionRow : esChatSessionRow
	{
		/// <summary>
		/// Stays true for rows built by callers; the copies made in Save set it to false so that
		/// their own Save goes straight to base.Save without copying again or logging.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		public ChatSessionRow()
		{
		}
		
		#region Debugger / Display logic
		
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		#endregion
		
	
		override public esEntity CreateInstance()
		{
			return new ChatSessionRow();
		}
		
		/// <summary>
		/// Copies every column whose lowercase name does not start with "id", so IdChatSessionRow
		/// and IdChatSession are both left out; for example, a clone of a row with
		/// ChatSessionComment "x" gets "x" but no key.
		/// </summary>
		override public T Clone<T>()
		{
			T ti = new T();
			
			foreach (string column in base.GetCurrentListOfColumns())
			{
				//startswith avoids blocking Clone of primary key columns.
				if (!column.ToLower().StartsWith("id"))
				{
					object value = base.GetColumn(column);
					ti.SetColumn(column, value);
				}
			}

			return ti;
		}

		/// <summary>
		/// Does the same as the generic Clone but writes into an existing entity, leaving that
		/// entity's id columns as they were.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string column in base.GetCurrentListOfColumns())
			{
				//startswith avoids blocking Clone of primary key columns.
				if (!column.ToLower().StartsWith("id"))
				{
					object value = base.GetColumn(column);
					entity.SetColumn(column, value);
				}
			}
		}

		override public void Save()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ChatSessionRow", "Save");
			
			// The Added state is read before base.Save because the key copy after the save depends
			// on it.
			bool newEntity = (this.RowState == esDataRowState.Added);
			List<BusinessObjects.ChatSessionRow> otherDBObjectsToSave = new List<BusinessObjects.ChatSessionRow>();
			if (this.lookForOtherTablesToSave)
			{
				foreach (int groupNum in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ChatSessionRow", forceDatabaseGroup))
				{
					
					// A modified row is loaded from the other group by the same key so that the
					// update goes to the matching record there.
					if (this.RowState == esDataRowState.Modified)
					{
						BusinessObjects.ChatSessionRow obj = new BusinessObjects.ChatSessionRow();
						obj.ForceDataBaseGroup(groupNum);
						// If the key is missing in a nonzero group, a clone marked Added is used
						// instead, with auto-increment off so that it is inserted under this row's
						// key.
						if (!obj.LoadByPrimaryKey(IdChatSessionRow) && groupNum != 0)
						{
							
							obj = this.Clone<BusinessObjects.ChatSessionRow>();
							obj.IdChatSessionRow = this.IdChatSessionRow;
							obj.Meta.Columns.FindByColumnName("IdChatSessionRow").IsAutoIncrement = false;
							obj.ForceDataBaseGroup(groupNum);
							
							obj.RowState = esDataRowState.Added;
							
						}
						
						obj.lookForOtherTablesToSave = false;
						// Copies this row's current non-id values onto the loaded or cloned
						// object, so the other group receives the edited values.
						this.Clone(obj);
						otherDBObjectsToSave.Add(obj);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						
						// A new row is cloned without its key, because the key does not exist
						// until this row's insert has run.
						BusinessObjects.ChatSessionRow obj = this.Clone<BusinessObjects.ChatSessionRow>();
						obj.ForceDataBaseGroup(groupNum);
						
						obj.lookForOtherTablesToSave = false;
						otherDBObjectsToSave.Add(obj);
					}
				}
			}
			else
			{
				// Copies made by Save take this path: a plain save with no further copying and no
				// logging.
				base.Save();
				return;
			}
			DateTime startQuery = DateTime.UtcNow;
			List<DataAccess.LoggingBase> changeLogList = new List<DataAccess.LoggingBase>();
			LogChanges (changeLogList);
			this.SetSearchText();
			
			base.Save();
			if (changeLogList.Count > 0)
				DataAccess.DataLog.ProcessLog(changeLogList);
			
			DateTime endQuery = DateTime.UtcNow;
			LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, 1,((EntitySpaces.DynamicQuery.esDynamicQuerySerializable)this.Query).es.LastQuery);
			
			foreach (BusinessObjects.ChatSessionRow obj in otherDBObjectsToSave)
			{
				// For an insert, the key just generated is copied onto each clone and
				// auto-increment is turned off so that every group stores the row under the same
				// key.
				if (newEntity)
				{
					obj.IdChatSessionRow = IdChatSessionRow;
					obj.Meta.Columns.FindByColumnName("IdChatSessionRow").IsAutoIncrement = false;
				}
				
				obj.Save();
			} 

		}

		internal void SetSearchText()
		{
			// Only Added and Modified rows are handled; other states return at once.
			if ((this.RowState != esDataRowState.Added) && (this.RowState != esDataRowState.Modified))
				return;
			
			
			string hideComputedSearchText  = string.Empty;
		}

		/// <summary>
		/// Returns the CLR type name of a column; any other name, or a name in other letter case,
		/// gives an empty string.
		/// </summary>
		public string GetColumnType (string columnName)
		{
			switch (columnName)
			{
                case "IdChatSessionRow": return "System.Int64";

                case "IdChatSession": return "System.Int64";

                case "ChatIdUser": return "System.Int64";

                case "ChatSessionRowStatus": return "System.Int32";

                case "ChatSessionDate": return "System.DateTime";

                case "ChatSessionIdTimeZone": return "System.Int64";

                case "ChatSessionComment": return "System.String";

                case "ChatSessionRowSystemCreated": return "System.Boolean";

				default: return "";
			}
		}
		
		internal void LogChanges (List<DataAccess.LoggingBase> changeLogsList)
		{
			// Only Modified rows are compared; Added and Deleted rows add no entries.
			if (this.RowState == esDataRowState.Modified)
			{
				object originalFieldVal = null;
				string currentFieldVal = null;
				string dataType = string.Empty;
				string dataTypeExtraInfo = string.Empty;
				
				
				// Each column's original value is compared as a string with its current string
				// value; if either is null the column is skipped, so a change from or to null adds
				// no entry. IdChatSessionRow is not compared.
				originalFieldVal = this.GetOriginalColumnValue("IdChatSession");
				currentFieldVal = this.str.IdChatSession;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (originalFieldVal != null && currentFieldVal != null && Convert.ToString(originalFieldVal) != currentFieldVal)
					AddChangeLog(Convert.ToString(originalFieldVal), currentFieldVal, "IdChatSession", string.Empty, dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				
				originalFieldVal = this.GetOriginalColumnValue("ChatIdUser");
				currentFieldVal = this.str.ChatIdUser;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (originalFieldVal != null && currentFieldVal != null && Convert.ToString(originalFieldVal) != currentFieldVal)
					AddChangeLog(Convert.ToString(originalFieldVal), currentFieldVal, "ChatIdUser", string.Empty, dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				
				originalFieldVal = this.GetOriginalColumnValue("ChatSessionRowStatus");
				currentFieldVal = this.str.ChatSessionRowStatus;
				dataType = "System.Int32";
				dataTypeExtraInfo = string.Empty;
				if (originalFieldVal != null && currentFieldVal != null && Convert.ToString(originalFieldVal) != currentFieldVal)
					AddChangeLog(Convert.ToString(originalFieldVal), currentFieldVal, "ChatSessionRowStatus", string.Empty, dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				
				originalFieldVal = this.GetOriginalColumnValue("ChatSessionDate");
				currentFieldVal = this.str.ChatSessionDate;
				dataType = "System.DateTime";
				dataTypeExtraInfo = string.Empty;
				if (originalFieldVal != null && currentFieldVal != null && Convert.ToString(originalFieldVal) != currentFieldVal)
				{
					string originalValue = Convert.ToString(originalFieldVal);
					// Dates are logged as tick counts, so the old and new values share one exact
					// format no matter how Convert.ToString writes them.
					if (originalFieldVal is DateTime)
					{
						originalValue = ((DateTime)(originalFieldVal)).Ticks.ToString();
						currentFieldVal = ChatSessionDate.Ticks.ToString();
					}
					AddChangeLog(originalValue, currentFieldVal, "ChatSessionDate", string.Empty, dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				}
				
				originalFieldVal = this.GetOriginalColumnValue("ChatSessionIdTimeZone");
				currentFieldVal = this.str.ChatSessionIdTimeZone;
				dataType = "System.Int64";
				dataTypeExtraInfo = string.Empty;
				if (originalFieldVal != null && currentFieldVal != null && Convert.ToString(originalFieldVal) != currentFieldVal)
					AddChangeLog(Convert.ToString(originalFieldVal), currentFieldVal, "ChatSessionIdTimeZone", string.Empty, dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				
				originalFieldVal = this.GetOriginalColumnValue("ChatSessionComment");
				currentFieldVal = this.str.ChatSessionComment;
				dataType = "System.String";
				dataTypeExtraInfo = string.Empty;
				if (originalFieldVal != null && currentFieldVal != null && Convert.ToString(originalFieldVal) != currentFieldVal)
					AddChangeLog(Convert.ToString(originalFieldVal), currentFieldVal, "ChatSessionComment", string.Empty, dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
				
				originalFieldVal = this.GetOriginalColumnValue("ChatSessionRowSystemCreated");
				currentFieldVal = this.str.ChatSessionRowSystemCreated;
				dataType = "System.Boolean";
				dataTypeExtraInfo = string.Empty;
				if (originalFieldVal != null && currentFieldVal != null && Convert.ToString(originalFieldVal) != currentFieldVal)
					AddChangeLog(Convert.ToString(originalFieldVal), currentFieldVal, "ChatSessionRowSystemCreated", string.Empty, dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
			}
		}
		
		/// <summary>
		/// Adds one DataChangeLogger entry keyed by this row's IdChatSessionRow; the extraInfo
		/// argument, not dataTypeExtraInfo, is stored as DataTypeExtraInfo.
		/// </summary>
		private void AddChangeLog( string orginalValue,
		                           string currentValue,
		                           string columnName,
		                           string overrideColumnName,
		                           string dataType,
		                           string dataTypeExtraInfo,
                                   string enumName,
		                           string lookupRefFormula,
		                           string lookupForeignKeyFormula,
		                           string extraInfo,
		                           List<DataAccess.LoggingBase> changeLogsList,
		                           bool hiddenDataChange)
		{
				changeLogsList.Add(new DataAccess.DataChangeLogger()
	                               {Id = this.IdChatSessionRow,
									DataSetname = "ChatSessionRow",
	                                FieldName = columnName,
	                                OldValue = orginalValue,
	                                NewValue = currentValue,
	                                DataType = dataType,
	                                DisplayFieldName = overrideColumnName,
	                                EnumName = enumName,
                                    LookupRefFormula = lookupRefFormula,
                                    LookupForeignKeyFormula = lookupForeignKeyFormula,
	                                DataTypeExtraInfo = extraInfo,
	                                HiddenDataChange = hiddenDataChange});
		}
		
		/// <summary>
		/// Exceptions are swallowed, so a logging failure never makes a save fail.
		/// </summary>
		internal static void LogDatabasePerformance (DateTime startQuery,
		                                           DateTime endQuery,
		                                           DataAccess.QueryTypes queryType,
		                                           int rowCount,
		                                           string queryStr)
		{
			try
			{
				
				if (DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled == false)
					return;
				
				// A null or empty query text is replaced with string.Empty before the entry is
				// built.
				queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);
				
				DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("ChatSessionRow", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch{}
		}
		
		/// <summary>
		/// Deletes by key without loading the row: AcceptChanges makes the new entity look
		/// unchanged, so MarkAsDeleted and Save produce a delete for that key.
		/// </summary>
		public static void Delete(Int64 idChatSessionRow)
		{
			BusinessObjects.ChatSessionRow entity = new BusinessObjects.ChatSessionRow();
			entity.IdChatSessionRow = idChatSessionRow;
			entity.AcceptChanges();			
			entity.MarkAsDeleted();
			entity.Save();
		}
		
		/// <summary>
		/// Same as Delete above, but passes the SQL access type to Save.
		/// </summary>
		public static void Delete(Int64 idChatSessionRow, esSqlAccessType sqlAccessType)
		{
			BusinessObjects.ChatSessionRow entity = new BusinessObjects.ChatSessionRow();
			entity.IdChatSessionRow = idChatSessionRow;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		#region Foreign Key BusinessObjects.ChatSessionRow FK_ChatSessionRow_ChatSession
		/// <summary>
		/// Up to ChatSession By IdChatSession
		/// This method actually loads the Foreign Key using a Dynamic Query.
		/// </summary>
		/// <returns>ChatSession</returns>
		[XmlIgnore]
		public BusinessObjects.ChatSession UpToChatSessionByIdChatSession
		{
			get
			{
				// When lazy loading is off this returns null even if a parent was set through the
				// setter.
				if(base.es.IsLazyLoadDisabled) return null; 
				
				// The parent is loaded once and cached; a row with no IdChatSession gets null.
				if(this._UpToChatSessionByIdChatSession == null && this.IdChatSession != null)
				{
					this._UpToChatSessionByIdChatSession = new BusinessObjects.ChatSession();
					this._UpToChatSessionByIdChatSession.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ChatSessionRow", "CollLoad");
					// Registering the parent as a pre-save object lets ApplyPreSaveKeys copy its
					// key into this row at save time.
					this.SetPreSave("UpToChatSessionByIdChatSession", this._UpToChatSessionByIdChatSession);
					this._UpToChatSessionByIdChatSession.Query.Where(this._UpToChatSessionByIdChatSession.Query.IdChatSession == this.IdChatSession); 
					this._UpToChatSessionByIdChatSession.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ChatSessionRow", "CollLoad");
					this._UpToChatSessionByIdChatSession.Query.Load();
				}
				
				return this._UpToChatSessionByIdChatSession;
			}
			
			set
			{
				this.RemovePreSave("UpToChatSessionByIdChatSession");
				
				// Setting null clears both the foreign key and the cached parent; setting a parent
				// copies its key and registers it for pre-save.
				if(value == null)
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
		

		/// <summary>
		/// Before a save that is not a delete, the parent's current IdChatSession is copied in, so
		/// a parent that received a new key when it was saved passes that key to this row.
		/// </summary>
		override protected void ApplyPreSaveKeys()
		{
			if(!this.es.IsDeleted && this._UpToChatSessionByIdChatSession != null)
			{
				this.IdChatSession = this._UpToChatSessionByIdChatSession.IdChatSession;
			}
		}
	}
	
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[XmlType("ChatSessionRowCollection")]
	public class ChatSessionRowCollection : esChatSessionRowCollection, System.Collections.Generic.IEnumerable<ChatSessionRow>
	{
		public ChatSessionRowCollection()
		{
			
		}
		
		/// <summary>
		/// Returns null when no loaded row has the key, throws on duplicates, and runs no query.
		/// </summary>
		public ChatSessionRow FindByPrimaryKey(Int64 idChatSessionRow)
		{
			return this.SingleOrDefault(e => e.IdChatSessionRow == idChatSessionRow);
		}
		#region Linq Extensions
		public bool LoadFromSql(string sql)
		{			
			return this.Load(esQueryType.Text, sql);
		}

		#endregion
		
		override public void Save()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ChatSessionRow", "Save");
			
			// As in the reference collection, each row saves on its own when other groups exist,
			// so each row's Save does its own copying and logging.
			if (DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("ChatSessionRow", forceDatabaseGroup).Count > 0)
			{
				
				foreach (BusinessObjects.ChatSessionRow obj in this)
				{
					obj.ForceDataBaseGroup(this.forceDatabaseGroup);
					
					 obj.Save();
				}
				return;
			}
			
			DateTime startQuery = DateTime.UtcNow;
			List<DataAccess.LoggingBase> changeLogList = new List<DataAccess.LoggingBase>();
			// Each row's changes are gathered before base.Save changes the row state.
			foreach (BusinessObjects.ChatSessionRow obj in this)
			{
				obj.LogChanges (changeLogList);
				obj.SetSearchText();
			}
			base.Save();
			
			if (changeLogList.Count > 0)			
				DataAccess.DataLog.ProcessLog(changeLogList);
			
			DateTime endQuery = DateTime.UtcNow;
			// The row count passed is the number of entities in the collection, whatever their row
			// state.
			ChatSessionRow.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Save, this.Count,((EntitySpaces.DynamicQuery.esDynamicQuerySerializable)this.Query).es.LastQuery);			
		}
	}
	

	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class ChatSessionRowQuery : esChatSessionRowQuery
	{
		public ChatSessionRowQuery()
		{
			
		}		
		
		/// <summary>
		/// The alias names this query when it is joined into another query.
		/// </summary>
		public ChatSessionRowQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{ 
			return "ChatSessionRowQuery"; 
		}
		
		/// <summary>
		/// Converting to string and back round-trips the query through its XML form.
		/// </summary>
		public static explicit operator string(ChatSessionRowQuery query)
		{ 
			return esDynamicQuerySerializable.SerializeHelper.ToXml((esDynamicQuerySerializable)query); 
		}
		
		public static explicit operator ChatSessionRowQuery(string query)
		{
			return (ChatSessionRowQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ChatSessionRowQuery)); 
		}
	}
}
