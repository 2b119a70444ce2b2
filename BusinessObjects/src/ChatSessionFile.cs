/*
 * Maps the ChatSessionFile table to an entity, a collection and a query type, and adds a save path
 * that copies each insert or update into other database groups. The entity's Save picks a
 * connection from forceDatabaseGroup and asks SessionData which other groups also receive this
 * table. It then prepares copies for those groups, records column changes, saves the row itself,
 * and finally saves the copies using the keys that save produced. The collection's Save either
 * hands each entity to that path or saves all rows in one batch with the same change and
 * performance logging. Copies carry lookForOtherTablesToSave set to false, so their own Save skips
 * logging and further copying.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Data;
using System.Diagnostics;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ChatSessionFile' table
	/// </summary>

	[Serializable]
	[XmlType("ChatSessionFile")]
	[DebuggerDisplay("Data = {Debug}")]
	public class ChatSessionFile : esChatSessionFile
	{
		/// <summary>
		/// When false, Save writes only this row to its own group, with no change or performance
		/// logging. Copies made for other groups set it, so the copying stops after one level.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public ChatSessionFile()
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
			return new ChatSessionFile();
		}
		/// <summary>
		/// Builds a new T holding every current column whose lower-cased name does not start with
		/// "id", so the key and the foreign keys stay unset. For this table ChatSessionFileDate,
		/// ChatSessionFileIdUser and ChatSessionFileStatus are copied. IdChatSessionFile,
		/// IdChatSession and IdFileLocation are not, which is why Save assigns those afterwards.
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
		/// Uses the same column filter as Clone&lt;T&gt;, but writes into an existing entity. A row
		/// loaded from another group therefore keeps its own key and foreign keys and takes every
		/// other value from this one.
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
		/// Saves this row and copies it to the groups SessionData lists for this table. Copies are
		/// prepared before base.Save because the Modified or Added state decides how each one is
		/// built. They are saved after it because a new row's key exists only once the primary
		/// insert has run. Deleted or unchanged rows queue no copies, so a delete reaches only this
		/// row's own group.
		/// </summary>
		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ChatSessionFile", "Save");
			// Recorded before base.Save so the copy loop below still knows the row was an insert.
			var isNewRow = RowState == EntitySpaces.Interfaces.esDataRowState.Added;
			//local var
			List<ChatSessionFile> commonSaveToOtherGroupsList = new List<ChatSessionFile>();
			//override to save to different place
			if (lookForOtherTablesToSave)
			{
				// Group numbers that should also receive this table when saving from
				// forceDatabaseGroup. An empty list leaves the copy list empty, and only the
				// logging and save steps below run.
				List<int> addChanges = SessionData.IfCommonSavetoOtherGroupNumbers("ChatSessionFile", forceDatabaseGroup);
				foreach (int i in addChanges)
				{
					// For an update, the row is looked up by key in group i so the update lands on
					// the existing copy. this.Clone then overwrites that copy's non-id columns
					// with the current values.
					if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
					{
						ChatSessionFile newEntity = new ChatSessionFile();
						newEntity.ForceDataBaseGroup(i);					
						// If the row is missing in group i, an insert with the same key is
						// prepared. Group 0 gets no insert, and nothing is queued for it.
						if(!newEntity.LoadByPrimaryKey(IdChatSessionFile))
						{
							if (i == 0) continue;
							// The insert copy is given this row's existing key, so both groups
							// hold the same key value.
							newEntity = Clone<ChatSessionFile>();
							newEntity.IdChatSessionFile = IdChatSessionFile;
							newEntity.Meta.Columns.FindByColumnName("IdChatSessionFile").IsAutoIncrement = false;  //needed to have correct query to update
							newEntity.ForceDataBaseGroup(i); 
							newEntity.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
						}
						newEntity.lookForOtherTablesToSave = false;
						this.Clone(newEntity);
						commonSaveToOtherGroupsList.Add(newEntity);
					}
					else if (RowState == EntitySpaces.Interfaces.esDataRowState.Added)
					{
						// For an insert, the copy is built now, but its key is unknown until
						// base.Save below generates it.
						ChatSessionFile newEntity = Clone<ChatSessionFile>();
						newEntity.ForceDataBaseGroup(i);
						newEntity.lookForOtherTablesToSave = false;
						commonSaveToOtherGroupsList.Add(newEntity);
					}
				}
			}
			else
			{
				// Copies, and any entity with the flag cleared, take this branch: a plain save
				// with no change log, no performance log and no further copying.
				base.Save();
				return;
			}

			//end
			
			
			//Log processing
			var startTime = DateTime.UtcNow;
            var changeLogsList = new List<LoggingBase>();
			// Changes are read before base.Save, while the original column values are still on the
			// entity for GetOriginalColumnValue to compare against.
			LogChanges(changeLogsList);

			SetSearchText();

			base.Save();

			// The change records reach DataLog only after the save has run; if base.Save throws,
			// nothing is logged.
			if (changeLogsList.Count > 0) DataLog.ProcessLog(changeLogsList);
            var endTime = DateTime.UtcNow;
			// Logs a row count of 1 and whatever SQL text the query object reports as its last
			// query.
			LogDatabasePerformance(startTime, endTime, QueryTypes.Save, 1, this.Query.es.LastQuery);

			//continue with saving otherTables
			foreach (ChatSessionFile newEntity in commonSaveToOtherGroupsList)
			{
				// Only inserts need the generated key copied and auto-increment turned off.
				// Updated copies keep the key they were loaded or created with.
				if (isNewRow)
				{
					newEntity.IdChatSessionFile = IdChatSessionFile;
					newEntity.Meta.Columns.FindByColumnName("IdChatSessionFile").IsAutoIncrement = false;  //needed to have correct query to update
				}
				
				// Clone skipped every id column, so the two foreign keys are copied here from the
				// saved row before each copy is written.
				newEntity.IdChatSession = IdChatSession;
				newEntity.IdFileLocation = IdFileLocation;
				// Runs this same Save on the copy, which takes the short branch because its flag
				// is false.
				newEntity.Save();
			}
			//end
		}

		/// <summary>
		/// Called from both save paths before base.Save; it returns at once for rows that are
		/// neither Modified nor Added.
		/// </summary>
		internal void SetSearchText() 
		{
			if (RowState != EntitySpaces.Interfaces.esDataRowState.Modified && RowState != EntitySpaces.Interfaces.esDataRowState.Added)
				return;
			var searchText = string.Empty;
		}
		/// <summary>
		/// Maps a column name to its CLR type name; for example "ChatSessionFileDate" gives
		/// "System.DateTime". The switch is case-sensitive, so an unknown or differently cased name
		/// gives an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdChatSessionFile": return "System.Int64";
				case "IdChatSession": return "System.Int64";
				case "ChatSessionFileIdUser": return "System.Int64";
				case "ChatSessionFileDate": return "System.DateTime";
				case "ChatSessionFileIdTimeZone": return "System.Int64";
				case "IdFileLocation": return "System.Int64";
				case "ChatSessionFileStatus": return "System.Int32";
				default: return "";
			}
		}
        /// <summary>
        /// Adds one change record for each column whose value differs from its original, and only
        /// for rows in the Modified state, so inserts and deletes add nothing. Each block turns the
        /// original value into a string and compares it with the current string from str. If either
        /// side is null the column is skipped, so a change to or from null is not recorded. The key
        /// column IdChatSessionFile is not checked.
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
					
					// The original value as loaded, before any edits made on this entity.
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
				
				#region ChatSessionFileIdUser
				{
					object var = null;
					string vars = null;
					string vartype = string.Empty;
					string enumName = string.Empty;
					
					var = GetOriginalColumnValue("ChatSessionFileIdUser");
					vars = str.ChatSessionFileIdUser;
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
							string overrideColumnName = "ChatSessionFileIdUser";
							string overrideColumnNameValue = "";
							AddChangeLog(varBefore, vars, overrideColumnName, overrideColumnNameValue, vartype, enumName, dataTypeExtraInfo, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hideData);
						}
					}
				}
				#endregion
				
				#region ChatSessionFileDate
				{
					object var = null;
					string vars = null;
					string vartype = string.Empty;
					string enumName = string.Empty;
					
					var = GetOriginalColumnValue("ChatSessionFileDate");
					vars = str.ChatSessionFileDate;
					vartype = "System.DateTime";
					enumName = string.Empty;
					if (var != null && vars != null)
					{
						if (Convert.ToString(var) != vars)
						{
							string varBefore = Convert.ToString(var);
							// Dates are logged as tick counts rather than formatted text. A change
							// of one second, for example, is recorded as two values 10,000,000
							// apart.
							if (var is DateTime)
							{
								DateTime varDateTime = (DateTime)var;
								varBefore = varDateTime.Ticks.ToString();
								vars = ChatSessionFileDate.Ticks.ToString();
							}
							bool hideData = false;
							string dataTypeExtraInfo = "";
							string lookupRefFormula = "";
							string lookupForeignKeyFormula = "";
							string extraInfo = "";
							string overrideColumnName = "ChatSessionFileDate";
							string overrideColumnNameValue = "";
							AddChangeLog(varBefore, vars, overrideColumnName, overrideColumnNameValue, vartype, enumName, dataTypeExtraInfo, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hideData);
						}
					}
				}
				#endregion
				
				#region ChatSessionFileIdTimeZone
				{
					object var = null;
					string vars = null;
					string vartype = string.Empty;
					string enumName = string.Empty;
					
					var = GetOriginalColumnValue("ChatSessionFileIdTimeZone");
					vars = str.ChatSessionFileIdTimeZone;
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
							string overrideColumnName = "ChatSessionFileIdTimeZone";
							string overrideColumnNameValue = "";
							AddChangeLog(varBefore, vars, overrideColumnName, overrideColumnNameValue, vartype, enumName, dataTypeExtraInfo, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hideData);
						}
					}
				}
				#endregion
				
				#region IdFileLocation
				{
					object var = null;
					string vars = null;
					string vartype = string.Empty;
					string enumName = string.Empty;
					
					var = GetOriginalColumnValue("IdFileLocation");
					vars = str.IdFileLocation;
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
							string overrideColumnName = "IdFileLocation";
							string overrideColumnNameValue = "";
							AddChangeLog(varBefore, vars, overrideColumnName, overrideColumnNameValue, vartype, enumName, dataTypeExtraInfo, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hideData);
						}
					}
				}
				#endregion
				
				#region ChatSessionFileStatus
				{
					object var = null;
					string vars = null;
					string vartype = string.Empty;
					string enumName = string.Empty;
					
					var = GetOriginalColumnValue("ChatSessionFileStatus");
					vars = str.ChatSessionFileStatus;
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
							string overrideColumnName = "ChatSessionFileStatus";
							string overrideColumnNameValue = "";
							AddChangeLog(varBefore, vars, overrideColumnName, overrideColumnNameValue, vartype, enumName, dataTypeExtraInfo, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hideData);
						}
					}
				}
				#endregion
				

            }
        }
        /// <summary>
        /// Wraps one change as a DataChangeLogger keyed by this row's IdChatSessionFile and appends
        /// it to the caller's list. Nothing is written until Save passes the list to
        /// DataLog.ProcessLog.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataChangeLogger
            {
                Id = this.IdChatSessionFile,
                DataSetname = "ChatSessionFile",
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
        /// Sends one timing record for this table, but only when DataLog's performance logging is
        /// enabled. Any exception thrown while building or sending the record is caught and
        /// dropped, so logging cannot fail the save that called it.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
        	try
        	{
        		if (!DataLog.LogDatabasePerformanceLoggerEnabled) return;
	            queryStr = queryStr.IfNullOrEmpty(string.Empty);
	            DataLog.ProcessLog(new DatabasePerformanceLogger("ChatSessionFile", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch{}
        }
		
		/// <summary>
		/// Deletes by key without loading the row: the entity holds only the key. AcceptChanges is
		/// called before MarkAsDeleted so the entity is treated as an existing row to delete rather
		/// than a pending insert. Save then queues no group copies and records no column changes
		/// for it.
		/// </summary>
		public static void Delete(System.Int64 idChatSessionFile)
		{
			ChatSessionFile entity = new ChatSessionFile();
			entity.IdChatSessionFile = idChatSessionFile;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Same as the overload above, but saves through the Save overload that takes an access
		/// type.
		/// </summary>
		public static void Delete(System.Int64 idChatSessionFile, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			ChatSessionFile entity = new ChatSessionFile();
			entity.IdChatSessionFile = idChatSessionFile;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		
		#region Parent
		
		/// <summary>
		/// On first read, loads the parent ChatSession by IdChatSession over the connection chosen
		/// for forceDatabaseGroup, and caches it. Returns null when lazy loading is disabled, or
		/// when IdChatSession is null and nothing is cached. The loaded parent is registered with
		/// SetPreSave under this property's name, the same name the setter removes and re-adds.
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
						_UpToChatSessionByIdChatSession.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ChatSessionFile", "CollLoad");
						base.SetPreSave("UpToChatSessionByIdChatSession", _UpToChatSessionByIdChatSession);
						_UpToChatSessionByIdChatSession.Query.Where(_UpToChatSessionByIdChatSession.Query.IdChatSession == this.IdChatSession);
						_UpToChatSessionByIdChatSession.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ChatSessionFile", "CollLoad");
						_UpToChatSessionByIdChatSession.Query.Load();
					}
                }

				return _UpToChatSessionByIdChatSession;
			}
			// Setting a parent copies its key into IdChatSession at once. Null clears both the key
			// and the cached parent and leaves no pre-save entry.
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
		/// Before a save, copies the cached parent's IdChatSession into this row, so a key the
		/// parent got from its own insert is passed down. Deleted rows are left as they are.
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


namespace BusinessObjects
{
	/// <summary>
	/// Represents a collection of 'ChatSessionFile'
	/// </summary>
	[Serializable]
	[XmlType("ChatSessionFileCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class ChatSessionFileCollection : esChatSessionFileCollection, IEnumerable<ChatSessionFile>
	{		
		/// <summary>
		/// Searches only the entities already in this collection, with no database call. Returns
		/// null when none match; SingleOrDefault throws if two entities share the key.
		/// </summary>
		public ChatSessionFile FindByPrimaryKey(System.Int64 idChatSessionFile)
		{
			return this.SingleOrDefault(e => e.IdChatSessionFile == idChatSessionFile);
		}

		/// <summary>
		/// Loads the collection from a raw SQL string, which the base loader runs as an SQL query
		/// type.
		/// </summary>
		public bool LoadFromSql(string sql)
		{
            return base.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
		}
		
		/// <summary>
		/// Saves every entity in the collection. When any other groups are configured, each entity
		/// is given the collection's group and saved one by one through ChatSessionFile.Save, which
		/// does its own copying and logging. Otherwise all rows are saved in one base call and
		/// logged once here.
		/// </summary>
		public override void Save()
        {
        	this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ChatSessionFile", "Save");
			//override to save to different place
			var addChanges = SessionData.IfCommonSavetoOtherGroupNumbers("ChatSessionFile", forceDatabaseGroup);
			if (addChanges.Count > 0)
			{
				foreach (ChatSessionFile entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
					entity.Save();
				}
				return;
			}
			//end
			
			var startTime = DateTime.UtcNow;
			var changeLogsList = new List<LoggingBase>();
            // Change records and search text are gathered from every entity before the batch save,
            // while their original values are still available.
            foreach (ChatSessionFile entity in this)
            {
        		entity.LogChanges(changeLogsList);
				entity.SetSearchText();
            }

            base.Save();

            if (changeLogsList.Count > 0) DataLog.ProcessLog(changeLogsList);
            var endTime = DateTime.UtcNow;
            // Writes one performance record for the whole batch, with the row count taken as the
            // number of entities in the collection.
            ChatSessionFile.LogDatabasePerformance(startTime, endTime, QueryTypes.Save, this.Count, this.Query.es.LastQuery);
		}
		
	}
}


namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ChatSessionFile' table
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class ChatSessionFileQuery : esChatSessionFileQuery
	{
		public ChatSessionFileQuery()
		{

		}		
		
		/// <summary>
		/// Sets the alias this query uses when it is joined into another query.
		/// </summary>
		public ChatSessionFileQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
	    protected override string GetQueryName()
        {
            return "ChatSessionFileQuery";
        }

		/// <summary>
		/// Serializes the query to an XML string; the reverse operator below parses such a string
		/// back into a ChatSessionFileQuery.
		/// </summary>
		public static explicit operator string(ChatSessionFileQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator ChatSessionFileQuery(string query)
		{
			return (ChatSessionFileQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ChatSessionFileQuery));
		}

	}
}
