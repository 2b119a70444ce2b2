/*
 * Persists saved-query rows and mirrors each insert or update into the other database groups that
 * SessionData lists for "SavedQueries". Save first builds copies for those groups, then logs field
 * changes, writes this row, records timing, and finally saves the copies with the key and links
 * just written. The lookForOtherTablesToSave flag marks the copies, so their own Save writes
 * directly instead of fanning out again. The lazy Client and User properties cache their parent
 * rows and register them, so ApplyPreSaveKeys can copy back keys assigned when those parents are
 * saved first.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Data;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Linq;

using System.Collections.Generic;

using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("SavedQueries")]
	public class SavedQueries : esSavedQueries
    {  	
		/// <summary>
		/// When false, Save skips group mirroring, change logging and performance logging and only
		/// writes the row. Save sets it false on every copy it creates, so mirroring stops after
		/// one level.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		public SavedQueries()
		{
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		public override esEntity CreateInstance()
		{
			// Base code that creates rows gets this subclass, so those rows use the Save override
			// below.
			return new SavedQueries();
		}

		/// <summary>
		/// Copies every column whose lower-cased name does not start with "id" into a new T, so
		/// keys and links stay unset. For example, "IdClient" becomes "idclient" and is skipped,
		/// while "SavedQueryName" is copied.
		/// </summary>
		public override T Clone<T>()
		{
			T newEntity = Activator.CreateInstance<T>();
			foreach (string columnName in this.GetCurrentListOfColumns())
			{
				if (columnName.ToLower().StartsWith("id") == false)
				{
					Object value = this.GetColumn(columnName);
					((esEntity)newEntity).SetColumn(columnName, value);
				}
			}
			return newEntity;
		}
		
		/// <summary>
		/// Uses the same column filter as Clone&lt;T&gt; but writes into an existing entity. This
		/// lets Save overwrite the non-key columns of a row loaded from another group while keeping
		/// that row's loaded key.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string columnName in this.GetCurrentListOfColumns())
			{
				if (columnName.ToLower().StartsWith("id") == false)
				{
					Object value = this.GetColumn(columnName);
					entity.SetColumn(columnName, value);
				}
			}
		}

		public override void Save()
		{			
			// The connection name comes from this instance's forced database group and is set
			// before anything is read or written.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "SavedQueries", "Save");
		    // Captured before base.Save, which changes RowState. The flag later decides whether
		    // the copies take over the key generated for this row.
		    bool wasThisAnInsert = this.RowState == esDataRowState.Added;
	        List<SavedQueries> newDataSavedToOtherGroupsWithChangesThatNeedSavingAlso = new List<SavedQueries>();
		        
			if (this.lookForOtherTablesToSave)
			{
				// Each number is another database group that should receive the same data. An
				// empty list means no copies are queued.
				List<int> groupNumbersToMergeInto = SessionData.IfCommonSavetoOtherGroupNumbers("SavedQueries", this.forceDatabaseGroup);
				foreach (int otherGroupToMergeInto in groupNumbersToMergeInto)
			    {					
				    // Only Modified and Added rows are mirrored. Deleted or unchanged rows queue
				    // nothing, so a delete reaches only this row's own group.
				    if (this.RowState == esDataRowState.Modified) 
				    {
						SavedQueries newInstance = new SavedQueries();
						newInstance.ForceDataBaseGroup(otherGroupToMergeInto);
						if (!newInstance.LoadByPrimaryKey(this.IdSavedQueries)) // only save if not there! Commons should be read only
						{
							// Group 0 gets no fresh insert when the row is missing there. For
							// example, with groups [0, 3] and no matching row in either, only
							// group 3 receives a copy.
							if (otherGroupToMergeInto == 0)
								continue;
							// need to save because common not in table 
							newInstance = this.Clone<SavedQueries>();
						    newInstance.IdSavedQueries = this.IdSavedQueries;
						    // Turning off auto-increment lets the copy keep this row's key instead
						    // of having the column produce a new one.
						    newInstance.Meta.Columns.FindByColumnName("IdSavedQueries").IsAutoIncrement = false;
							newInstance.ForceDataBaseGroup(otherGroupToMergeInto);
							// Marked Added, so the copy's Save inserts it rather than updating it.
							newInstance.RowState = esDataRowState.Added;
						}
					    
				        newInstance.lookForOtherTablesToSave = false;
					    // Whether the copy was loaded or newly cloned, it receives this row's
					    // current non-key values, so an existing row in the other group is updated
					    // to match.
					    this.Clone(newInstance);
					    newDataSavedToOtherGroupsWithChangesThatNeedSavingAlso.Add(newInstance);
					}
				    else if (this.RowState == esDataRowState.Added)
				    {
				        // The insert copy has no key yet. The key is filled in after base.Save
				        // below, once this row has one.
				        SavedQueries newInstance = this.Clone<SavedQueries>();
						newInstance.ForceDataBaseGroup(otherGroupToMergeInto);
				        newInstance.lookForOtherTablesToSave = false;
				        newDataSavedToOtherGroupsWithChangesThatNeedSavingAlso.Add(newInstance);
				    }
			    }
			}
			else
			{
			    // Reached only for copies queued by another Save, so no further mirroring or
			    // logging happens here.
			    base.Save();
			    // do nothing, was called from other instance from a same Save
			    return;
			}

			    // all instances save or update methods are called publicly, so that is why save dbPerf logging here
	
                DateTime databasePerfDateStart = DateTime.UtcNow;
           
                List<LoggingBase> changeLogsList = new List<LoggingBase>();
            	// LogChanges reads RowState and the original column values, so it has to run
            	// before base.Save.
            	LogChanges(changeLogsList);
				SetSearchText();
				base.Save();
				// Logs are processed only after base.Save, so a write that throws stops before any
				// change entry is sent.
				if (changeLogsList.Count > 0)
                    DataLog.ProcessLog(changeLogsList);

                // handles both update add merge requests to other databases 
                
                
                DateTime databasePerfDateEnd = DateTime.UtcNow;
                // The timing covers change logging, SetSearchText and base.Save for this row only.
                // The copies saved below are not included.
                LogDatabasePerformance(databasePerfDateStart, databasePerfDateEnd, QueryTypes.Save, 1, this.Query.es.LastQuery);

            // Copies are saved after this row so that, for an insert, they can take the key that
            // base.Save just produced.
            foreach (SavedQueries dataToBeSavedToOtherGroups in newDataSavedToOtherGroupsWithChangesThatNeedSavingAlso)
			    {
				    if (wasThisAnInsert)
			    	{
			            dataToBeSavedToOtherGroups.IdSavedQueries = this.IdSavedQueries;
			            dataToBeSavedToOtherGroups.Meta.Columns.FindByColumnName("IdSavedQueries").IsAutoIncrement = false;
			    	}
			    	// Clone skips the client and user links, so they are copied here, after base.Save
			    	// has applied any key taken from a parent saved first.
			    	dataToBeSavedToOtherGroups.IdClient = this.IdClient;
			    	dataToBeSavedToOtherGroups.IdUser = this.IdUser;
			    
			        // Each copy's Save takes the short path, because its lookForOtherTablesToSave
			        // is false.
			        dataToBeSavedToOtherGroups.Save();
                }
		}

        /// <summary>
        /// Acts only on Added or Modified rows. Any other row state returns at once.
        /// </summary>
        internal void SetSearchText()
        {
	        if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
		        return;
	
	        string searchTextStr = string.Empty;
        }


        /// <summary>
        /// Maps a column name to the CLR type name of that column. The match is case-sensitive, so
        /// "IdUser" gives "System.Int64", while "iduser" or any unknown name gives an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
        
	        switch(columnName)
	        {
		        case "IdSavedQueries":
			        return "System.Int64";
		
		        case "IdClient":
			        return "System.Int64";
		
		        case "IdUser":
			        return "System.Int64";
		
		        case "SavedQueryName":
			        return "System.String";
		
		        case "SavedQueryCreatedDate":
			        return "System.DateTime";
		
		        case "SavedQueryStatus":
			        return "System.Int32";
		
		        case "SavedQuery":
			        return "System.String";
		
		        case "SavedQueryType":
			        return "System.Int32";
		
		        case "SavedQueryReportType":
			        return "System.String";
	        
		        default:
			        return "";
            }
        }

        /// <summary>
        /// Adds one change entry for each column whose original value, as text, differs from the
        /// matching str member. Only Modified rows are checked, so inserts and deletes add nothing.
        /// A column is skipped when its original value or its str member is null.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
	        Object value = null;
	        string enumName = null;
	        string lookupRefFormula = String.Empty;
	        string lookupForeignKeyFormula = String.Empty;

	        if (this.RowState == esDataRowState.Modified)
	        {
	        
		        // Each block passes the str value as the new value, the column name, and the type
		        // name, which travels through lookupRefFormula into AddChangeLog's dataType
		        // parameter. The other text arguments are empty.
		        value = this.GetOriginalColumnValue("IdClient");
		        enumName = str.IdClient;
		        lookupRefFormula = "System.Int64";
		        lookupForeignKeyFormula = string.Empty;;
		        if (value != null && enumName != null) 
		        {
                    if (Convert.ToString(value) != enumName)
                    {
			            string foriginalValue = Convert.ToString(value);
			            Boolean fhiddenDataChange = 			false;
			            const string fextraInfo = ""; 
			            const string fenumName = "";
			            const string flookupRefFormula = "";
			            const string flookupForeignKeyFormula = "";			            
			            const string foverrideColumnName = "IdClient";
			            const string foverRideDataType = "";
                        AddChangeLog(foriginalValue, enumName, foverrideColumnName, foverRideDataType, lookupRefFormula, lookupForeignKeyFormula, fenumName, flookupRefFormula, flookupForeignKeyFormula, fextraInfo, changeLogsList, fhiddenDataChange);						
			        }
                }
		        
		        value = this.GetOriginalColumnValue("IdUser");
		        enumName = str.IdUser;
		        lookupRefFormula = "System.Int64";
		        lookupForeignKeyFormula = string.Empty;;
		        if (value != null && enumName != null) 
		        {
                    if (Convert.ToString(value) != enumName)
                    {
			            string foriginalValue = Convert.ToString(value);
			            Boolean fhiddenDataChange = 			false;
			            const string fextraInfo = ""; 
			            const string fenumName = "";
			            const string flookupRefFormula = "";
			            const string flookupForeignKeyFormula = "";			            
			            const string foverrideColumnName = "IdUser";
			            const string foverRideDataType = "";
                        AddChangeLog(foriginalValue, enumName, foverrideColumnName, foverRideDataType, lookupRefFormula, lookupForeignKeyFormula, fenumName, flookupRefFormula, flookupForeignKeyFormula, fextraInfo, changeLogsList, fhiddenDataChange);						
			        }
                }
		        
		        value = this.GetOriginalColumnValue("SavedQueryName");
		        enumName = str.SavedQueryName;
		        lookupRefFormula = "System.String";
		        lookupForeignKeyFormula = string.Empty;;
		        if (value != null && enumName != null) 
		        {
                    if (Convert.ToString(value) != enumName)
                    {
			            string foriginalValue = Convert.ToString(value);
			            Boolean fhiddenDataChange = 			false;
			            const string fextraInfo = ""; 
			            const string fenumName = "";
			            const string flookupRefFormula = "";
			            const string flookupForeignKeyFormula = "";			            
			            const string foverrideColumnName = "SavedQueryName";
			            const string foverRideDataType = "";
                        AddChangeLog(foriginalValue, enumName, foverrideColumnName, foverRideDataType, lookupRefFormula, lookupForeignKeyFormula, fenumName, flookupRefFormula, flookupForeignKeyFormula, fextraInfo, changeLogsList, fhiddenDataChange);						
			        }
                }
		        
		        value = this.GetOriginalColumnValue("SavedQueryCreatedDate");
		        enumName = str.SavedQueryCreatedDate;
		        lookupRefFormula = "System.DateTime";
		        lookupForeignKeyFormula = string.Empty;;
		        if (value != null && enumName != null) 
		        {
                    if (Convert.ToString(value) != enumName)
                    {
			            string foriginalValue = Convert.ToString(value);
			            // Dates are compared as text first. When they differ, both sides are then
			            // logged as tick counts (100-nanosecond units) rather than as formatted
			            // text.
			            if (value is DateTime)
                        {	
				            DateTime lValue = (DateTime)value;
				            foriginalValue = lValue.Ticks.ToString();
                            enumName = SavedQueryCreatedDate.Ticks.ToString();
			            }
				            
			    
			            Boolean fhiddenDataChange = 			false;
			            const string fextraInfo = ""; 
			            const string fenumName = "";
			            const string flookupRefFormula = "";
			            const string flookupForeignKeyFormula = "";			            
			            const string foverrideColumnName = "SavedQueryCreatedDate";
			            const string foverRideDataType = "";
                        AddChangeLog(foriginalValue, enumName, foverrideColumnName, foverRideDataType, lookupRefFormula, lookupForeignKeyFormula, fenumName, flookupRefFormula, flookupForeignKeyFormula, fextraInfo, changeLogsList, fhiddenDataChange);						
			        }
                }
		        
		        value = this.GetOriginalColumnValue("SavedQueryStatus");
		        enumName = str.SavedQueryStatus;
		        lookupRefFormula = "System.Int32";
		        lookupForeignKeyFormula = string.Empty;;
		        if (value != null && enumName != null) 
		        {
                    if (Convert.ToString(value) != enumName)
                    {
			            string foriginalValue = Convert.ToString(value);
			            Boolean fhiddenDataChange = 			false;
			            const string fextraInfo = ""; 
			            const string fenumName = "";
			            const string flookupRefFormula = "";
			            const string flookupForeignKeyFormula = "";			            
			            const string foverrideColumnName = "SavedQueryStatus";
			            const string foverRideDataType = "";
                        AddChangeLog(foriginalValue, enumName, foverrideColumnName, foverRideDataType, lookupRefFormula, lookupForeignKeyFormula, fenumName, flookupRefFormula, flookupForeignKeyFormula, fextraInfo, changeLogsList, fhiddenDataChange);						
			        }
                }
		        
		        value = this.GetOriginalColumnValue("SavedQuery");
		        enumName = str.SavedQuery;
		        lookupRefFormula = "System.String";
		        lookupForeignKeyFormula = string.Empty;;
		        if (value != null && enumName != null) 
		        {
                    if (Convert.ToString(value) != enumName)
                    {
			            string foriginalValue = Convert.ToString(value);
			            Boolean fhiddenDataChange = 			false;
			            const string fextraInfo = ""; 
			            const string fenumName = "";
			            const string flookupRefFormula = "";
			            const string flookupForeignKeyFormula = "";			            
			            const string foverrideColumnName = "SavedQuery";
			            const string foverRideDataType = "";
                        AddChangeLog(foriginalValue, enumName, foverrideColumnName, foverRideDataType, lookupRefFormula, lookupForeignKeyFormula, fenumName, flookupRefFormula, flookupForeignKeyFormula, fextraInfo, changeLogsList, fhiddenDataChange);						
			        }
                }
		        
		        value = this.GetOriginalColumnValue("SavedQueryType");
		        enumName = str.SavedQueryType;
		        lookupRefFormula = "System.Int32";
		        lookupForeignKeyFormula = string.Empty;;
		        if (value != null && enumName != null) 
		        {
                    if (Convert.ToString(value) != enumName)
                    {
			            string foriginalValue = Convert.ToString(value);
			            Boolean fhiddenDataChange = 			false;
			            const string fextraInfo = ""; 
			            const string fenumName = "";
			            const string flookupRefFormula = "";
			            const string flookupForeignKeyFormula = "";			            
			            const string foverrideColumnName = "SavedQueryType";
			            const string foverRideDataType = "";
                        AddChangeLog(foriginalValue, enumName, foverrideColumnName, foverRideDataType, lookupRefFormula, lookupForeignKeyFormula, fenumName, flookupRefFormula, flookupForeignKeyFormula, fextraInfo, changeLogsList, fhiddenDataChange);						
			        }
                }
		        
		        value = this.GetOriginalColumnValue("SavedQueryReportType");
		        enumName = str.SavedQueryReportType;
		        lookupRefFormula = "System.String";
		        lookupForeignKeyFormula = string.Empty;;
		        if (value != null && enumName != null) 
		        {
                    if (Convert.ToString(value) != enumName)
                    {
			            string foriginalValue = Convert.ToString(value);
			            Boolean fhiddenDataChange = 			false;
			            const string fextraInfo = ""; 
			            const string fenumName = "";
			            const string flookupRefFormula = "";
			            const string flookupForeignKeyFormula = "";			            
			            const string foverrideColumnName = "SavedQueryReportType";
			            const string foverRideDataType = "";
                        AddChangeLog(foriginalValue, enumName, foverrideColumnName, foverRideDataType, lookupRefFormula, lookupForeignKeyFormula, fenumName, flookupRefFormula, flookupForeignKeyFormula, fextraInfo, changeLogsList, fhiddenDataChange);						
			        }
                }
	        }
        }

        /// <summary>
        /// Parameters are filled by position, so callers must keep the argument order. Each entry
        /// is tagged with this row's IdSavedQueries and the data set name "SavedQueries".
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, Boolean hiddenDataChange)
        {
			changeLogsList.Add(new DataChangeLogger()
			{
				Id = this.IdSavedQueries,
				DataSetname = "SavedQueries",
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
        /// Sends a timing entry for the "SavedQueries" data set when performance logging is
        /// enabled. Any exception from logging is caught and dropped, so it never reaches the save
        /// that called it. SavedQueriesCollection.Save uses this method as well.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled)
                    return; 
            
			    queryStr = queryStr.IfNullOrEmpty(string.Empty);
                DataLog.ProcessLog(new DatabasePerformanceLogger("SavedQueries", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch {}
        }

        /// <summary>
		/// Deletes a specified SavedQueries.
		/// </summary>
		/// <param name="idSavedQueries">IdSavedQueries: </param>
		public static void Delete(System.Int64 idSavedQueries)
		{
		    // Builds a row holding only the key. AcceptChanges followed by MarkAsDeleted turns it
		    // into a delete of that key without loading the row first.
		    SavedQueries obj = new SavedQueries();
		    obj.IdSavedQueries = idSavedQueries;
		    obj.AcceptChanges();
		    obj.MarkAsDeleted();
		    // This goes through the overridden Save, whose mirroring queues nothing for a deleted
		    // row, so only the current group's row is removed.
		    obj.Save();
		}
		
        /// <summary>
		/// Deletes a specified SavedQueries.
		/// </summary>
		/// <param name="idSavedQueries">IdSavedQueries: </param>
		/// <param name="sqlAccessType">An enum value that specifies whether the delete uses dynamic SQL or a stored procedure.</param>
		public static void Delete(System.Int64 idSavedQueries, esSqlAccessType sqlAccessType)
		{
		    // Same key-only delete, but the access type is passed on to the inherited Save
		    // overload.
		    SavedQueries obj = new SavedQueries();
		    obj.IdSavedQueries = idSavedQueries;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}

        /// <summary>
        /// Lazy parent lookup. Returns null when lazy loading is disabled or IdClient is null;
        /// otherwise it queries the Client by IdClient once and caches the result.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Client UpToClientByIdClient
        {
            get
            {
				if (this.es.IsLazyLoadDisabled) return null;
				
                if(_UpToClientByIdClient == null)
                {
                    if(this.IdClient != null)
                    {
                        _UpToClientByIdClient = new Client();
	                    _UpToClientByIdClient.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "SavedQueries", "CollLoad");
					    // Registering the parent lets ApplyPreSaveKeys copy its IdClient back when
					    // this row is saved.
					    this.SetPreSave("UpToClientByIdClient", _UpToClientByIdClient);
                        _UpToClientByIdClient.Query.Where(_UpToClientByIdClient.Query.IdClient == this.IdClient);
						_UpToClientByIdClient.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "SavedQueries", "CollLoad");
                        _UpToClientByIdClient.Query.Load();
                    }
                }
                return _UpToClientByIdClient;
            }
            
            set
            {
                // Assigning null clears both the key and the cache. Assigning a Client takes its
                // IdClient now and registers it, so a key given later, when that Client is saved
                // first, still reaches this row.
                this.RemovePreSave("UpToClientByIdClient");
                
                if(value == null)
                {
                	this.IdClient = null;
					_UpToClientByIdClient = null;
                }
                else
                {
                	this.IdClient = value.IdClient;
					_UpToClientByIdClient = value;
					this.SetPreSave("UpToClientByIdClient", _UpToClientByIdClient);
				}
				
            }
        }
		
        /// <summary>
        /// Same pattern as UpToClientByIdClient, keyed by IdUser on User.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public User UpToUserByIdUser
        {
            get
            {
				if (this.es.IsLazyLoadDisabled) return null;
				
                if(_UpToUserByIdUser == null)
                {
                    if(this.IdUser != null)
                    {
                        _UpToUserByIdUser = new User();
	                    _UpToUserByIdUser.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "SavedQueries", "CollLoad");
					    this.SetPreSave("UpToUserByIdUser", _UpToUserByIdUser);
                        _UpToUserByIdUser.Query.Where(_UpToUserByIdUser.Query.IdUser == this.IdUser);
						_UpToUserByIdUser.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "SavedQueries", "CollLoad");
                        _UpToUserByIdUser.Query.Load();
                    }
                }
                return _UpToUserByIdUser;
            }
            
            set
            {
                this.RemovePreSave("UpToUserByIdUser");
                
                if(value == null)
                {
                	this.IdUser = null;
					_UpToUserByIdUser = null;
                }
                else
                {
                	this.IdUser = value.IdUser;
					_UpToUserByIdUser = value;
					this.SetPreSave("UpToUserByIdUser", _UpToUserByIdUser);
				}
				
            }
        }
		
		
		
		/// <summary>
		/// Before a save, copies the keys of cached parents into IdClient and IdUser, except on
		/// deleted rows. For example, a new Client assigned through UpToClientByIdClient and saved
		/// first passes its new IdClient in here.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if(!this.es.IsDeleted && this._UpToClientByIdClient != null)
			{
				this.IdClient = this._UpToClientByIdClient.IdClient;
			}
			if(!this.es.IsDeleted && this._UpToUserByIdUser != null)
			{
				this.IdUser = this._UpToUserByIdUser.IdUser;
			}
		}
		
  		
    }
}
