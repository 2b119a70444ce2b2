/*
 * Extends the generated chat session entity and its collection so that each added or modified row
 * is also copied into the other database groups returned by
 * SessionData.IfCommonSavetoOtherGroupNumbers, with per-column change logging and timing logs
 * around the save. ChatSession.Save prepares the copies first, then logs changes, saves itself,
 * hands the logs to DataLog, and saves the copies last. Each copy has lookForOtherTablesToSave set
 * to false, so saving it calls only the base save. Four child collections are loaded lazily by
 * IdChatSession, registered to save after the parent, and given the parent's key once it is known,
 * while matching prefetch maps join each child query to its parent. ChatSessionCollection either
 * sends every entity through that single-entity save or, when no other groups apply, logs all
 * entities and saves them in one batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{

	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("ChatSession")]
	public class ChatSession : esChatSession
	{   
        /// <summary>
        /// When true, Save looks up the other database groups and builds copies. Copies made by
        /// Save set it to false, so saving them calls only the base save and they never make copies
        /// of their own.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug { get { return base.Debug; } }
		
		public ChatSession() 
		{
		}

        #region Change logging

        /// <summary>
        /// Create a new object of this type
        /// </summary>
        /// <returns></returns>
        public override esEntity CreateInstance()
        {
            // Returns a new, empty ChatSession whose lookForOtherTablesToSave keeps its default of
            // true.
            return new ChatSession();
        }

        /// <summary>
        ///  Clone this object
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public override T Clone<T>()
        {
            // Copies every current column whose lowercased name does not start with "id" into a
            // new T. IdChatSession and IdClient are both skipped, while ChatSessionIdTimeZone is
            // copied because its name starts with "chat". The clone's key stays unset, so the
            // caller either assigns it or lets the database assign it.
            T cloned = new T();
            foreach (string column in GetCurrentListOfColumns())
            {
                if (!column.ToLower().StartsWith("id"))
                {
                    object value = GetColumn(column);
                    cloned.SetColumn(column, value);
                }
            }
            return cloned;
        }

        /// <summary>
        /// Clone to a specific entity, normally done if can't use the above clone as the fieldnames don't match
        /// but are compatible 
        /// </summary>
        /// <param name="entity"></param>
        public void Clone(esEntity entity)
        {
            // Uses the same column filter as Clone<T> but writes into an existing entity. Save
            // uses it to overwrite a copy loaded from another group with this row's current
            // values, leaving that copy's own key as it was.
            foreach (string column in GetCurrentListOfColumns())
            {
                if (!column.ToLower().StartsWith("id"))
                {
                    object value = GetColumn(column);
                    entity.SetColumn(column, value);
                }
            }
        }

        /// <summary>
        /// Save all changes, but first look for the other database groups this table is also saved to.
        /// We make new entity instances for the other groups and save them in sequence after this one.
        /// </summary>
        public override void Save()
        {
            // Picks the connection for this save from the forced database group before anything is
            // loaded or saved.
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ChatSession", "Save");
            // Captured before base.Save, so the copies can later tell whether this row was new and
            // needs its database-assigned key passed on.
            bool originalRowStateIsAdded = this.RowState == EntitySpaces.Interfaces.esDataRowState.Added;
            List<ChatSession> saveChatSessions = new List<ChatSession>();
            if (lookForOtherTablesToSave)
            {
                // Each group number returned here gets one copy of this row, prepared now but
                // saved only after this row. A row in any state other than Modified or Added gets
                // no copies.
                foreach (int groupNumber in SessionData.IfCommonSavetoOtherGroupNumbers("ChatSession", forceDatabaseGroup))
                {
                    if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
                    {
                        //check if the data exists in the other table
                        ChatSession entity = new ChatSession();
                        entity.ForceDataBaseGroup(groupNumber);
                        // The copy is rebuilt as a new row only when the key is missing in that
                        // group and the group number is not 0. For group 0 the entity from the
                        // failed load is kept and filled in below.
                        if (!entity.LoadByPrimaryKey(this.IdChatSession) && groupNumber != 0)
                        {
                            // if not make a clone instance and do a forced save, remember we will eval new status later
                            entity = Clone<ChatSession>();
                            entity.IdChatSession = this.IdChatSession;
                            // Turning off auto-increment lets the insert keep this row's key
                            // instead of taking a new one, so both groups share the same
                            // IdChatSession.
                            entity.Meta.Columns.FindByColumnName("IdChatSession").IsAutoIncrement = false;
                            entity.ForceDataBaseGroup(groupNumber);
                            // Forcing Added makes the copy insert rather than update.
                            entity.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
                        }
                        entity.lookForOtherTablesToSave = false;
                        // Copies the current non-key values onto the copy, so a copy loaded from
                        // the other group receives this row's changes.
                        this.Clone(entity);
                        saveChatSessions.Add(entity);
                    }
                    else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
                    {
                        // For a new row the copy has no key yet. It is filled in after base.Save
                        // below, once the database has assigned IdChatSession.
                        ChatSession entity = Clone<ChatSession>();
                        entity.ForceDataBaseGroup(groupNumber);
                        entity.lookForOtherTablesToSave = false;
                        saveChatSessions.Add(entity);
                    }
                }
            }
            else
            {
                // This path is taken by copies and writes no change log, search text or
                // performance log.
                base.Save(); //saving records from clone
                return;
            }

            // The timing covers change logging, search text and the database save.
            DateTime dbBeforeSave = DateTime.UtcNow;
            List<LoggingBase> logsDataChangeLogger = new List<LoggingBase>();
            // Change logs are gathered before base.Save because they compare current values
            // against original column values, and the two no longer differ once the save has been
            // accepted.
            LogChanges(logsDataChangeLogger);
            SetSearchText();

            base.Save();
            // Logs reach DataLog only after the save returns. If base.Save throws, nothing is
            // logged and no copies are saved.
            if (logsDataChangeLogger.Count > 0) DataLog.ProcessLog(logsDataChangeLogger);
            DateTime dbAfterSave = DateTime.UtcNow; 
            // Passes the query text last run by this entity's Query object along with a row count
            // of 1.
            LogDatabasePerformance(dbBeforeSave, dbAfterSave, QueryTypes.Save, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

            //save the original data
            foreach (var otherEntity in saveChatSessions)
            {
                // Example: this row was added and received IdChatSession 42 from the database.
                // Each copy then gets 42 with auto-increment off, so it is inserted under the same
                // key.
                if (originalRowStateIsAdded)
                {
                    otherEntity.IdChatSession = this.IdChatSession;
                    otherEntity.Meta.Columns.FindByColumnName("IdChatSession").IsAutoIncrement = false;
                }
                // Each copy has lookForOtherTablesToSave set to false, so its Save goes straight
                // to the base save.
                otherEntity.Save();
            }
        }


        /// <summary>
        /// Update the search text part of the record, only for added or modified records.
        /// This table has no search text, so nothing is set.
        /// No saving takes place in this method
        /// </summary>
        internal void SetSearchText()
        {
            // Rows that are neither added nor modified return here. The other path also ends
            // without setting anything, so the call has no effect in either case.
            if (this.RowState != EntitySpaces.Interfaces.esDataRowState.Added && this.RowState != EntitySpaces.Interfaces.esDataRowState.Modified)
            {
                return;
            }
        }

        /// <summary>
        /// get the .NET type name of a column, empty for an unknown column
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public string GetColumnType(string columnName)
        {
            // Matches the exact, case-sensitive column name. For example, "idchatsession" falls
            // through to the default and returns an empty string.
            switch (columnName)
            {
                case "IdChatSession":
                    return "System.Int64";
                case "ChatSessionStartDate":
                    return "System.DateTime";
                case "ChatSessionStatus":
                    return "System.Int32";
                case "ChatSessionStartByIdUser":
                    return "System.Int64"; 
				case "ChatSessionStartComment":
                    return "System.String"; 
				case "ChatSessionIdTimeZone":
                    return "System.Int64"; 
				case "IdClient":
                    return "System.Int64"; 
				case "ChatSessionLastRowCreatedTicks":
                    return "System.Int64";
				case "ChatSessionGroupName":
                    return "System.String";
                default:
                    return "";
            }
        }        
        
        /// <summary>
        /// logging changes to the data of a modified record, one change log entry for each changed column
        /// </summary>
        /// <param name="changeLogsList"></param>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            // Only modified rows are compared, so added and deleted rows produce no change log
            // entries.
            if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
            {
                object orginalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string typeInfo = string.Empty;
                
			
                // Each of the eight logged columns follows the same pattern. The original value's
                // ToString is compared with the current value's string form, and an entry is added
                // only when both are non-null and differ, so a change to or from null is not
                // logged. IdChatSession is never compared.
                orginalValue = this.GetOriginalColumnValue(ChatSessionMetadata.ColumnNames.ChatSessionStartDate);
                currentValue = this.str.ChatSessionStartDate;
                dataType = "System.DateTime";
                typeInfo = string.Empty;
                

                if (orginalValue != null && currentValue != null && orginalValue.ToString() != currentValue)
                {
                    string prrgInternalValue = orginalValue.ToString();
                    bool prrgHidden = false;
			        string prrgLabelAndValue = "";    
			        string prrgLookupRefFormula = "";    
			        string prrgLookupCommonFormula = "";
			        string prrgExtraInfo = "";
                    string prrgColumnName = ChatSessionMetadata.ColumnNames.ChatSessionStartDate;
                    string prrgColumnAlternateName = "";

                    // Example: a start date that moves by one day is logged as two tick counts
                    // 864000000000 apart instead of as two formatted dates.
                    if (orginalValue is DateTime)
                    {
                        // we record for datetimes the ticks to avoid JSON format mistakes in the old string
                        DateTime prrgOriginalTime = (DateTime)orginalValue;
                        prrgInternalValue = prrgOriginalTime.Ticks.ToString();
                        // The new value is read from the typed property rather than from str, so
                        // both sides use the same tick representation.
                        currentValue = this.ChatSessionStartDate.Ticks.ToString();
                    }

                    
                    AddChangeLog(prrgInternalValue, currentValue, prrgColumnName, prrgColumnAlternateName, 
                        dataType, typeInfo, prrgLabelAndValue, prrgLookupRefFormula, prrgLookupCommonFormula, 
                        prrgExtraInfo, changeLogsList, prrgHidden);
                }
                
			
                // Example: a status going from 1 to 2 compares "1" with "2" and adds an entry with
                // OldValue "1" and NewValue "2".
                orginalValue = this.GetOriginalColumnValue(ChatSessionMetadata.ColumnNames.ChatSessionStatus);
                currentValue = this.str.ChatSessionStatus;
                dataType = "System.Int32";
                typeInfo = string.Empty;
                

                if (orginalValue != null && currentValue != null && orginalValue.ToString() != currentValue)
                {
                    string puhrInternalValue = orginalValue.ToString();
                    bool puhrHidden = false;
			        string puhrLabelAndValue = "";    
			        string puhrLookupRefFormula = "";    
			        string puhrLookupCommonFormula = "";
			        string puhrExtraInfo = "";
                    string puhrColumnName = ChatSessionMetadata.ColumnNames.ChatSessionStatus;
                    string puhrColumnAlternateName = "";

                    
                    AddChangeLog(puhrInternalValue, currentValue, puhrColumnName, puhrColumnAlternateName, 
                        dataType, typeInfo, puhrLabelAndValue, puhrLookupRefFormula, puhrLookupCommonFormula, 
                        puhrExtraInfo, changeLogsList, puhrHidden);
                }
                
			
                // Same comparison for the user who started the session, compared as the string
                // form of an Int64.
                orginalValue = this.GetOriginalColumnValue(ChatSessionMetadata.ColumnNames.ChatSessionStartByIdUser);
                currentValue = this.str.ChatSessionStartByIdUser;
                dataType = "System.Int64";
                typeInfo = string.Empty;
                

                if (orginalValue != null && currentValue != null && orginalValue.ToString() != currentValue)
                {
                    string puvrInternalValue = orginalValue.ToString();
                    bool puvrHidden = false;
			        string puvrLabelAndValue = "";    
			        string puvrLookupRefFormula = "";    
			        string puvrLookupCommonFormula = "";
			        string puvrExtraInfo = "";
                    string puvrColumnName = ChatSessionMetadata.ColumnNames.ChatSessionStartByIdUser;
                    string puvrColumnAlternateName = "";

                    
                    AddChangeLog(puvrInternalValue, currentValue, puvrColumnName, puvrColumnAlternateName, 
                        dataType, typeInfo, puvrLabelAndValue, puvrLookupRefFormula, puvrLookupCommonFormula, 
                        puvrExtraInfo, changeLogsList, puvrHidden);
                }
                
			
                // Free-text comment column, compared as an exact, case-sensitive string.
                orginalValue = this.GetOriginalColumnValue(ChatSessionMetadata.ColumnNames.ChatSessionStartComment);
                currentValue = this.str.ChatSessionStartComment;
                dataType = "System.String";
                typeInfo = string.Empty;
                

                if (orginalValue != null && currentValue != null && orginalValue.ToString() != currentValue)
                {
                    string pwirInternalValue = orginalValue.ToString();
                    bool pwirHidden = false;
			        string pwirLabelAndValue = "";    
			        string pwirLookupRefFormula = "";    
			        string pwirLookupCommonFormula = "";
			        string pwirExtraInfo = "";
                    string pwirColumnName = ChatSessionMetadata.ColumnNames.ChatSessionStartComment;
                    string pwirColumnAlternateName = "";

                    
                    AddChangeLog(pwirInternalValue, currentValue, pwirColumnName, pwirColumnAlternateName, 
                        dataType, typeInfo, pwirLabelAndValue, pwirLookupRefFormula, pwirLookupCommonFormula, 
                        pwirExtraInfo, changeLogsList, pwirHidden);
                }
                
			
                // Time zone id, compared as the string form of an Int64.
                orginalValue = this.GetOriginalColumnValue(ChatSessionMetadata.ColumnNames.ChatSessionIdTimeZone);
                currentValue = this.str.ChatSessionIdTimeZone;
                dataType = "System.Int64";
                typeInfo = string.Empty;
                

                if (orginalValue != null && currentValue != null && orginalValue.ToString() != currentValue)
                {
                    string pxgrInternalValue = orginalValue.ToString();
                    bool pxgrHidden = false;
			        string pxgrLabelAndValue = "";    
			        string pxgrLookupRefFormula = "";    
			        string pxgrLookupCommonFormula = "";
			        string pxgrExtraInfo = "";
                    string pxgrColumnName = ChatSessionMetadata.ColumnNames.ChatSessionIdTimeZone;
                    string pxgrColumnAlternateName = "";

                    
                    AddChangeLog(pxgrInternalValue, currentValue, pxgrColumnName, pxgrColumnAlternateName, 
                        dataType, typeInfo, pxgrLabelAndValue, pxgrLookupRefFormula, pxgrLookupCommonFormula, 
                        pxgrExtraInfo, changeLogsList, pxgrHidden);
                }
                
			
                // IdClient is logged here even though both Clone methods skip it when copying to
                // other groups.
                orginalValue = this.GetOriginalColumnValue(ChatSessionMetadata.ColumnNames.IdClient);
                currentValue = this.str.IdClient;
                dataType = "System.Int64";
                typeInfo = string.Empty;
                

                if (orginalValue != null && currentValue != null && orginalValue.ToString() != currentValue)
                {
                    string pyorInternalValue = orginalValue.ToString();
                    bool pyorHidden = false;
			        string pyorLabelAndValue = "";    
			        string pyorLookupRefFormula = "";    
			        string pyorLookupCommonFormula = "";
			        string pyorExtraInfo = "";
                    string pyorColumnName = ChatSessionMetadata.ColumnNames.IdClient;
                    string pyorColumnAlternateName = "";

                    
                    AddChangeLog(pyorInternalValue, currentValue, pyorColumnName, pyorColumnAlternateName, 
                        dataType, typeInfo, pyorLabelAndValue, pyorLookupRefFormula, pyorLookupCommonFormula, 
                        pyorExtraInfo, changeLogsList, pyorHidden);
                }
                
			
                // This column is a plain Int64, so its tick count is compared and logged as a
                // number string without the DateTime conversion used for the start date.
                orginalValue = this.GetOriginalColumnValue(ChatSessionMetadata.ColumnNames.ChatSessionLastRowCreatedTicks);
                currentValue = this.str.ChatSessionLastRowCreatedTicks;
                dataType = "System.Int64";
                typeInfo = string.Empty;
                

                if (orginalValue != null && currentValue != null && orginalValue.ToString() != currentValue)
                {
                    string pzirInternalValue = orginalValue.ToString();
                    bool pzirHidden = false;
			        string pzirLabelAndValue = "";    
			        string pzirLookupRefFormula = "";    
			        string pzirLookupCommonFormula = "";
			        string pzirExtraInfo = "";
                    string pzirColumnName = ChatSessionMetadata.ColumnNames.ChatSessionLastRowCreatedTicks;
                    string pzirColumnAlternateName = "";

                    
                    AddChangeLog(pzirInternalValue, currentValue, pzirColumnName, pzirColumnAlternateName, 
                        dataType, typeInfo, pzirLabelAndValue, pzirLookupRefFormula, pzirLookupCommonFormula, 
                        pzirExtraInfo, changeLogsList, pzirHidden);
                }
                
			
                // Last compared column. Any column added to this table needs its own block here
                // before its changes can be logged.
                orginalValue = this.GetOriginalColumnValue(ChatSessionMetadata.ColumnNames.ChatSessionGroupName);
                currentValue = this.str.ChatSessionGroupName;
                dataType = "System.String";
                typeInfo = string.Empty;
                

                if (orginalValue != null && currentValue != null && orginalValue.ToString() != currentValue)
                {
                    string paaqoInternalValue = orginalValue.ToString();
                    bool paaqoHidden = false;
			        string paaqoLabelAndValue = "";    
			        string paaqoLookupRefFormula = "";    
			        string paaqoLookupCommonFormula = "";
			        string paaqoExtraInfo = "";
                    string paaqoColumnName = ChatSessionMetadata.ColumnNames.ChatSessionGroupName;
                    string paaqoColumnAlternateName = "";

                    
                    AddChangeLog(paaqoInternalValue, currentValue, paaqoColumnName, paaqoColumnAlternateName, 
                        dataType, typeInfo, paaqoLabelAndValue, paaqoLookupRefFormula, paaqoLookupCommonFormula, 
                        paaqoExtraInfo, changeLogsList, paaqoHidden);
                }
                
			            }
        }

        /// <summary>
        /// A factory for creating change log message in designated place, empty display field means no display field
        /// </summary>
        /// <param name="dataType"></param>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, 
            string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo,
            List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            // Every entry is keyed by IdChatSession and the data set name "ChatSession". The label
            // value is stored as EnumName, overrideColumnName as DisplayFieldName and extraInfo as
            // DataTypeExtraInfo. Every call in LogChanges passes empty strings for these and false
            // for hidden.
            changeLogsList.Add(new DataChangeLogger()
            {
                Id = this.IdChatSession,
                DataSetname = "ChatSession",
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
        /// log database performance
        /// </summary>
        /// <param name="startQuery"></param>
        /// <param name="endQuery"></param>
        /// <param name="queryType"></param>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            // Any exception is caught and dropped, so a logging failure never fails the save that
            // called it.
            try
            {
                // Returns before doing any work when performance logging is off.
                if (DataLog.LogDatabasePerformanceLoggerEnabled == false) return;
                // queryStr is passed through IfNullOrEmpty with string.Empty before it is logged.
                queryStr = queryStr.IfNullOrEmpty(string.Empty); ;
                DataLog.ProcessLog(new DatabasePerformanceLogger("ChatSession", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch { }
        }
        
        #endregion

        /// <summary>
        /// Convenience method to delete a record, mostly used in mobile/rest context, where you don't want or need to load the record first
        /// </summary>
        /// <param name="idChatSession"></param>
        public static void Delete(long idChatSession)
        {
            // Builds a row that holds only the key. AcceptChanges marks it unchanged so
            // MarkAsDeleted can flag it, and Save then issues the delete without loading the
            // record. In Save, a deleted row matches neither the Modified nor the Added branch, so
            // no copies in other groups are touched.
            var entity = new ChatSession();
            entity.IdChatSession = idChatSession;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }

        /// <summary>
        /// Delete a record using a custom SqlAccessType
        /// </summary>
        /// <param name="idChatSession"></param>
        /// <param name="sqlAccessType"></param>
        public static void Delete(long idChatSession, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
        {
            // Same steps as the Delete above, but it calls the Save overload that takes an
            // esSqlAccessType, which this class does not override.
            var entity = new ChatSession();
            entity.IdChatSession = idChatSession;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }

        #region Prefetch

		static public esPrefetchMap Prefetch_ChatSessionFileCollectionByIdChatSession
		{
			get
			{
				// A new map is built on every get. It tells the prefetch engine to fill
				// ChatSessionFileCollectionByIdChatSession by matching the child's IdChatSession
				// to this entity's IdChatSession.
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ChatSessionFileCollectionByIdChatSession_Delegate;
				map.PropertyName = "ChatSessionFileCollectionByIdChatSession";
				map.MyColumnName = "IdChatSession";
				map.ParentColumnName = "IdChatSession";
				map.IsMultiPartKey = false;

				return map;
			}		
		}
		
		static private void ChatSessionFileCollectionByIdChatSession_Delegate(esPrefetchParameters data)
		{
			ChatSessionQuery parent = new ChatSessionQuery(data.NextAlias());
			// Reuses the child query passed in through data.You when one exists, and otherwise
			// starts a new one with a fresh alias.
			ChatSessionFileQuery me = data.You != null ? data.You as ChatSessionFileQuery : new ChatSessionFileQuery(data.NextAlias());

			// The first query in a prefetch chain becomes the root that every later join hangs
			// from.
			if (data.Root == null)
			{
				data.Root = me;
			}	
			
			// Joins the parent on IdChatSession and passes the parent on as data.You, so a deeper
			// prefetch level can join onto it in turn.
			data.Root.InnerJoin(parent).On(parent.IdChatSession == me.IdChatSession);
			data.You = parent;
		}


		static public esPrefetchMap Prefetch_ChatSessionRefCollectionByIdChatSession
		{
			get
			{
				// Same map shape as the file prefetch, aimed at
				// ChatSessionRefCollectionByIdChatSession.
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ChatSessionRefCollectionByIdChatSession_Delegate;
				map.PropertyName = "ChatSessionRefCollectionByIdChatSession";
				map.MyColumnName = "IdChatSession";
				map.ParentColumnName = "IdChatSession";
				map.IsMultiPartKey = false;

				return map;
			}		
		}
		
		static private void ChatSessionRefCollectionByIdChatSession_Delegate(esPrefetchParameters data)
		{
			ChatSessionQuery parent = new ChatSessionQuery(data.NextAlias());
			// Same join steps as the file delegate, for ChatSessionRef queries.
			ChatSessionRefQuery me = data.You != null ? data.You as ChatSessionRefQuery : new ChatSessionRefQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}	
			
			data.Root.InnerJoin(parent).On(parent.IdChatSession == me.IdChatSession);
			data.You = parent;
		}


		static public esPrefetchMap Prefetch_ChatSessionRowCollectionByIdChatSession
		{
			get
			{
				// Same map shape, aimed at ChatSessionRowCollectionByIdChatSession.
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ChatSessionRowCollectionByIdChatSession_Delegate;
				map.PropertyName = "ChatSessionRowCollectionByIdChatSession";
				map.MyColumnName = "IdChatSession";
				map.ParentColumnName = "IdChatSession";
				map.IsMultiPartKey = false;

				return map;
			}		
		}
		
		static private void ChatSessionRowCollectionByIdChatSession_Delegate(esPrefetchParameters data)
		{
			ChatSessionQuery parent = new ChatSessionQuery(data.NextAlias());
			// Same join steps, for ChatSessionRow queries.
			ChatSessionRowQuery me = data.You != null ? data.You as ChatSessionRowQuery : new ChatSessionRowQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}	
			
			data.Root.InnerJoin(parent).On(parent.IdChatSession == me.IdChatSession);
			data.You = parent;
		}


		static public esPrefetchMap Prefetch_ChatSessionUsersCollectionByIdChatSession
		{
			get
			{
				// Same map shape, aimed at ChatSessionUsersCollectionByIdChatSession.
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = ChatSessionUsersCollectionByIdChatSession_Delegate;
				map.PropertyName = "ChatSessionUsersCollectionByIdChatSession";
				map.MyColumnName = "IdChatSession";
				map.ParentColumnName = "IdChatSession";
				map.IsMultiPartKey = false;

				return map;
			}		
		}
		
		static private void ChatSessionUsersCollectionByIdChatSession_Delegate(esPrefetchParameters data)
		{
			ChatSessionQuery parent = new ChatSessionQuery(data.NextAlias());
			// Same join steps, for ChatSessionUsers queries.
			ChatSessionUsersQuery me = data.You != null ? data.You as ChatSessionUsersQuery : new ChatSessionUsersQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}	
			
			data.Root.InnerJoin(parent).On(parent.IdChatSession == me.IdChatSession);
			data.You = parent;
		}

        #endregion
		
		#region ChatSessionFileCollectionByIdChatSession - Zero To Many

        /// <summary>
        /// Cached child collection. It stays null until first read and is reset to null by the
        /// setter.
        /// </summary>
        private ChatSessionFileCollection _ChatSessionFileCollectionByIdChatSession;
        
		/// <summary>
		/// Zero to Many 
		/// </summary>
        [System.Xml.Serialization.XmlIgnore]
		public ChatSessionFileCollection ChatSessionFileCollectionByIdChatSession
		{
			get
			{
				// The first read builds the collection, points it and its query at this group's
				// connection, and registers it to be saved after this entity.
				if(_ChatSessionFileCollectionByIdChatSession == null)
				{
					_ChatSessionFileCollectionByIdChatSession = new ChatSessionFileCollection();
					_ChatSessionFileCollectionByIdChatSession.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ChatSession", "CollLoad");
					this.SetPostSave("ChatSessionFileCollectionByIdChatSession", _ChatSessionFileCollectionByIdChatSession);
					
					_ChatSessionFileCollectionByIdChatSession.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ChatSession", "CollLoad");

				    // With lazy loading disabled, the collection starts empty instead of querying
				    // by IdChatSession. In both cases new items receive IdChatSession through the
				    // foreign-key hookup below.
				    if (!es.IsLazyLoadDisabled)
				    {
					    _ChatSessionFileCollectionByIdChatSession.Query.Where(_ChatSessionFileCollectionByIdChatSession.Query.IdChatSession == this.IdChatSession);
					    _ChatSessionFileCollectionByIdChatSession.Query.Load();
                    }					
                    // Auto-hookup Foreign Keys
					_ChatSessionFileCollectionByIdChatSession.fks.Add(ChatSessionFileMetadata.ColumnNames.IdChatSession, this.IdChatSession);
				}

				return _ChatSessionFileCollectionByIdChatSession;
			}
			
			set
			{
				// Only null may be assigned. It drops the cached collection and its post-save
				// registration, so the next read builds and loads it again.
				if (value != null)
					throw new Exception("'value' Must be null");


				if(_ChatSessionFileCollectionByIdChatSession != null)
				{
					this.RemovePostSave("ChatSessionFileCollectionByIdChatSession");
					_ChatSessionFileCollectionByIdChatSession = null;
				}				
			}
		} 
		#endregion

		#region ChatSessionRefCollectionByIdChatSession - Zero To Many

        private ChatSessionRefCollection _ChatSessionRefCollectionByIdChatSession;
        
		/// <summary>
		/// Zero to Many 
		/// </summary>
        [System.Xml.Serialization.XmlIgnore]
		public ChatSessionRefCollection ChatSessionRefCollectionByIdChatSession
		{
			get
			{
				// Same lazy build, connection setup and post-save registration as the file
				// collection.
				if(_ChatSessionRefCollectionByIdChatSession == null)
				{
					_ChatSessionRefCollectionByIdChatSession = new ChatSessionRefCollection();
					_ChatSessionRefCollectionByIdChatSession.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ChatSession", "CollLoad");
					this.SetPostSave("ChatSessionRefCollectionByIdChatSession", _ChatSessionRefCollectionByIdChatSession);
					
					_ChatSessionRefCollectionByIdChatSession.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ChatSession", "CollLoad");

				    if (!es.IsLazyLoadDisabled)
				    {
					    _ChatSessionRefCollectionByIdChatSession.Query.Where(_ChatSessionRefCollectionByIdChatSession.Query.IdChatSession == this.IdChatSession);
					    _ChatSessionRefCollectionByIdChatSession.Query.Load();
                    }					
                    // Auto-hookup Foreign Keys
					_ChatSessionRefCollectionByIdChatSession.fks.Add(ChatSessionRefMetadata.ColumnNames.IdChatSession, this.IdChatSession);
				}

				return _ChatSessionRefCollectionByIdChatSession;
			}
			
			set
			{
				// Same null-only rule as the file collection setter.
				if (value != null)
					throw new Exception("'value' Must be null");


				if(_ChatSessionRefCollectionByIdChatSession != null)
				{
					this.RemovePostSave("ChatSessionRefCollectionByIdChatSession");
					_ChatSessionRefCollectionByIdChatSession = null;
				}				
			}
		} 
		#endregion

		#region ChatSessionRowCollectionByIdChatSession - Zero To Many

        private ChatSessionRowCollection _ChatSessionRowCollectionByIdChatSession;
        
		/// <summary>
		/// Zero to Many 
		/// </summary>
        [System.Xml.Serialization.XmlIgnore]
		public ChatSessionRowCollection ChatSessionRowCollectionByIdChatSession
		{
			get
			{
				// Same lazy build, connection setup and post-save registration as the file
				// collection.
				if(_ChatSessionRowCollectionByIdChatSession == null)
				{
					_ChatSessionRowCollectionByIdChatSession = new ChatSessionRowCollection();
					_ChatSessionRowCollectionByIdChatSession.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ChatSession", "CollLoad");
					this.SetPostSave("ChatSessionRowCollectionByIdChatSession", _ChatSessionRowCollectionByIdChatSession);
					
					_ChatSessionRowCollectionByIdChatSession.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ChatSession", "CollLoad");

				    if (!es.IsLazyLoadDisabled)
				    {
					    _ChatSessionRowCollectionByIdChatSession.Query.Where(_ChatSessionRowCollectionByIdChatSession.Query.IdChatSession == this.IdChatSession);
					    _ChatSessionRowCollectionByIdChatSession.Query.Load();
                    }					
                    // Auto-hookup Foreign Keys
					_ChatSessionRowCollectionByIdChatSession.fks.Add(ChatSessionRowMetadata.ColumnNames.IdChatSession, this.IdChatSession);
				}

				return _ChatSessionRowCollectionByIdChatSession;
			}
			
			set
			{
				// Same null-only rule as the file collection setter.
				if (value != null)
					throw new Exception("'value' Must be null");


				if(_ChatSessionRowCollectionByIdChatSession != null)
				{
					this.RemovePostSave("ChatSessionRowCollectionByIdChatSession");
					_ChatSessionRowCollectionByIdChatSession = null;
				}				
			}
		} 
		#endregion

		#region ChatSessionUsersCollectionByIdChatSession - One To One
		
        private ChatSessionUsersCollection _ChatSessionUsersCollectionByIdChatSession;
        
		/// <summary>
		/// One to One 
		/// </summary>
        [System.Xml.Serialization.XmlIgnore]
		public ChatSessionUsersCollection ChatSessionUsersCollectionByIdChatSession
		{
			get
			{
				// Same lazy build as the other children. It is still a collection, filtered by
				// IdChatSession.
				if(_ChatSessionUsersCollectionByIdChatSession == null)
				{
					_ChatSessionUsersCollectionByIdChatSession = new ChatSessionUsersCollection();
					_ChatSessionUsersCollectionByIdChatSession.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ChatSession", "CollLoad");
					this.SetPostSave("ChatSessionUsersCollectionByIdChatSession", _ChatSessionUsersCollectionByIdChatSession);
					
					_ChatSessionUsersCollectionByIdChatSession.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ChatSession", "CollLoad");

				    if (!es.IsLazyLoadDisabled)
				    {
                        _ChatSessionUsersCollectionByIdChatSession.Query.Where(_ChatSessionUsersCollectionByIdChatSession.Query.IdChatSession == this.IdChatSession);
					    _ChatSessionUsersCollectionByIdChatSession.Query.Load();
                    }					
                    // Auto-hookup Foreign Keys
					_ChatSessionUsersCollectionByIdChatSession.fks.Add(ChatSessionUsersMetadata.ColumnNames.IdChatSession, this.IdChatSession);
				}

				return _ChatSessionUsersCollectionByIdChatSession;
			}
			
			set
			{
				// Same null-only rule as the other setters.
				if (value != null)
					throw new Exception("'value' Must be null");


				if(_ChatSessionUsersCollectionByIdChatSession != null)
				{
					this.RemovePostSave("ChatSessionUsersCollectionByIdChatSession");
					_ChatSessionUsersCollectionByIdChatSession = null;
				}				
			}		
		} 

			
		#endregion
		
		#region Protected - Callback Methods


	    /// <summary>
	    /// Called from within the framework to get the collection for a prefetch property
	    /// </summary>
	    /// <returns></returns>
        protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
        {
            esEntityCollectionBase coll = null;
           
			// Reading the matching property creates and loads the collection if needed. An unknown
			// name leaves coll null.
			switch (name)
			{
				case "ChatSessionFileCollectionByIdChatSession":
					coll = this.ChatSessionFileCollectionByIdChatSession;
					break;

				case "ChatSessionRefCollectionByIdChatSession":
					coll = this.ChatSessionRefCollectionByIdChatSession;
					break;

				case "ChatSessionRowCollectionByIdChatSession":
					coll = this.ChatSessionRowCollectionByIdChatSession;
					break;

				case "ChatSessionUsersCollectionByIdChatSession":
					coll = this.ChatSessionUsersCollectionByIdChatSession;
					break;
			}
		
            return coll;
        }

        /// <summary>
        /// Called from within the framework to describe the child collections of this entity
        /// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			// Describes the four child collections, each with a blank entity of its item type.
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "ChatSessionFileCollectionByIdChatSession", typeof(ChatSessionFileCollection), new ChatSessionFile()));
			props.Add(new esPropertyDescriptor(this, "ChatSessionRefCollectionByIdChatSession", typeof(ChatSessionRefCollection), new ChatSessionRef()));
			props.Add(new esPropertyDescriptor(this, "ChatSessionRowCollectionByIdChatSession", typeof(ChatSessionRowCollection), new ChatSessionRow()));
			props.Add(new esPropertyDescriptor(this, "ChatSessionUsersCollectionByIdChatSession", typeof(ChatSessionUsersCollection), new ChatSessionUsers()));			
			return props;
		}
		

		/// <summary>
		/// Called from within the framework to set the foreign key of added child records after saving
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			// Only collections that were already read are updated, so this never triggers a lazy
			// load. Added children get the parent's key, which for a new parent exists only after
			// it has been saved.
			if(_ChatSessionFileCollectionByIdChatSession != null)
			{
				foreach(ChatSessionFile obj in _ChatSessionFileCollectionByIdChatSession)
				{
					if(obj.es.IsAdded)
					{
						obj.IdChatSession = this.IdChatSession;
					}
				}
			}
			if(_ChatSessionRefCollectionByIdChatSession != null)
			{
				foreach(ChatSessionRef obj in _ChatSessionRefCollectionByIdChatSession)
				{
					if(obj.es.IsAdded)
					{
						obj.IdChatSession = this.IdChatSession;
					}
				}
			}
			if(_ChatSessionRowCollectionByIdChatSession != null)
			{
				foreach(ChatSessionRow obj in _ChatSessionRowCollectionByIdChatSession)
				{
					if(obj.es.IsAdded)
					{
						obj.IdChatSession = this.IdChatSession;
					}
				}
			}
			if(_ChatSessionUsersCollectionByIdChatSession != null)
			{
				foreach(ChatSessionUsers obj in _ChatSessionUsersCollectionByIdChatSession)
				{
					if(obj.es.IsAdded)
					{
						obj.IdChatSession = this.IdChatSession;
					}
				}
			}
		}
		#endregion

	}



	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
    [System.Xml.Serialization.XmlType("ChatSessionCollection")]
	public class ChatSessionCollection : esChatSessionCollection, IEnumerable<ChatSession>
	{
		public ChatSession FindByPrimaryKey(long idChatSession)
		{
            // SingleOrDefault returns null when no entity has the key and throws
            // InvalidOperationException when more than one does.
            return this.SingleOrDefault(e => e.IdChatSession == idChatSession);
		}


		
		/// <summary>
		/// This loads a LightWeight DataReader From the Underlying Provider.
		/// To close the connection and free resources the IDataReader.Close()
		/// needs to be called when completed reading.
		/// 
		/// When queries get complicated and or involve multiple tables you must create an sql string
		/// the query object will do it for you:
		/// 
		/// BusinessObjects.ChatSession obj = new BusinessObjects.ChatSession();
		/// string sql = obj.Query.TextAll();
		/// 
		/// That will generate a sql string to pass, for syntax errors please review http://www.entityspaces.net/portal/Documentation/ExecutingSQLDirectly/tabid/217/Default.aspx
		/// </summary>
		/// <param name="sql"></param>
		/// <returns></returns>
		public bool LoadFromSql(string sql)
		{
            // Runs the given SQL text as written through the loader and returns the flag that Load
            // reports.
            return this.Load(EntitySpaces.DynamicQuery.esQueryType.SQL, sql);
		}

        /// <summary>
        /// Save all changes. When this table is also saved to other database groups, each entity is saved on its own
        /// so it can save itself to the other groups; otherwise the collection is saved in one go.
        /// </summary>
        public override void Save()
        {
            // The connection is picked before either branch.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ChatSession", "Save");
            // When any other group is configured, entities are saved one by one so that each
            // ChatSession.Save makes its own copies, change logs and performance entry.
            if (SessionData.IfCommonSavetoOtherGroupNumbers("ChatSession", forceDatabaseGroup).Count > 0)
            {
                foreach (ChatSession saveEntity in this)
                {
                    // Pins each entity to the collection's database group before its own save
                    // picks a connection.
                    saveEntity.ForceDataBaseGroup(forceDatabaseGroup);
                    saveEntity.Save();
                }
            }
            else //old way of do it with a mass update
            {
                // Without other groups, every entity's change logs are gathered before the single
                // batch save, handed to DataLog afterwards, and the timing is logged with the
                // collection's Count as the row count.
                DateTime dbBeforeSave = DateTime.UtcNow;
                List<LoggingBase> logsDataChangeLogger = new List<LoggingBase>();
                foreach (ChatSession saveEntity in this)
                {
                    saveEntity.LogChanges(logsDataChangeLogger);
                    saveEntity.SetSearchText();
                }
                base.Save();
                if(logsDataChangeLogger.Count > 0) DataLog.ProcessLog(logsDataChangeLogger);

                DateTime dbAfterSave = DateTime.UtcNow;
                ChatSession.LogDatabasePerformance(dbBeforeSave, dbAfterSave, QueryTypes.Save, this.Count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
            }
        }
	}



}
