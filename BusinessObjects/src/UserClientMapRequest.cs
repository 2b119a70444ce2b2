/*
 * Persists one user–client mapping request row and keeps copies of it in other database groups.
 * Save first builds clone rows for each extra group number that SessionData reports. It then logs
 * field changes, saves this row through the base class and records timing. Last, it saves the
 * clones, copying a newly generated key into them. Clones have lookForOtherTablesToSave cleared,
 * so their own Save goes straight to the base class. The lazy parent properties load the Client
 * and User rows and register them, so ApplyPreSaveKeys can copy their keys back before a save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using DataAccess;
	
namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("UserClientMapRequest")]
	public class UserClientMapRequest : esUserClientMapRequest
	{
		/// <summary>
		/// When true, Save fans this row out to other group numbers. Clones built inside Save set
		/// it to false, so their own Save does not fan out again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true; // some tables need to be saved to more than one group number
			
		public UserClientMapRequest()
		{
		}

		/// <summary>
		/// RootHidden makes the debugger show the base class's entity view entries directly instead
		/// of under a wrapper node.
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
		/// Lets the base class create new rows of this concrete type.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new UserClientMapRequest();
		}
		
		/// <summary>
		/// Builds a new T and copies every current column except those whose name starts with "id"
		/// in any case. So the key IdUserClientMapRequests and the foreign keys IdUser and IdClient
		/// stay unset on the copy, and callers that need the key set it afterwards, as Save does.
		/// </summary>
		public override T Clone<T>()
		{
			T obj = new T();
			foreach (string column in this.GetCurrentListOfColumns())
			{
				if (!column.ToLower().StartsWith("id")) // different rule from extensions
				{
					object originalColValue = this.GetColumn(column);
					obj.SetColumn(column, originalColValue);
				}
			}
			return obj;
		}
		
		/// <summary>
		/// Uses the same column filter as the generic Clone but writes into an existing entity, so
		/// a row that was already loaded keeps its own key values while receiving this row's other
		/// columns.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string column in this.GetCurrentListOfColumns())
			{
				if (!column.ToLower().StartsWith("id")) // different rule from extensions
				{
					object originalColValue = this.GetColumn(column);
					entity.SetColumn(column, originalColValue);
				}
			}
		}

		public override void Save ()
		{	
			// Routes this save to the connection chosen for the forced database group before
			// anything else runs.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "UserClientMapRequest", "Save");
			if (this.lookForOtherTablesToSave) // this first bool controls recursion
			{
				// IMPORTANT: Avoid deadlocks on highly concurrent systems by theading the BaseClass and Composite database calls in the same order. (Base first)				
				bool isNew = this.RowState == esDataRowState.Added; // need to know this for use later after base is saved(if auto key)
				
				// Clones are built before base.Save, while RowState still tells Modified from
				// Added, but they are saved only after this row.
				List<UserClientMapRequest> cloneList = new List<UserClientMapRequest>();
			    // Each id is an extra group number for this table. Deleted and Unchanged rows
			    // match neither branch, so for them no clone is built and only this group is
			    // written.
			    foreach(int id in SessionData.IfCommonSavetoOtherGroupNumbers("UserClientMapRequest", this.forceDatabaseGroup))
			    {						
					// The target group may or may not already hold a modified row, so it is looked
					// up there by key to decide between update and insert.
					if (this.RowState == esDataRowState.Modified)
					{						
						//because the insert is determined at simulated save time by data availablity, need to preload to find out if row exists
						UserClientMapRequest tempD = new UserClientMapRequest();
						tempD.ForceDataBaseGroup(id);						
						// If the row is not found in group id and id is not 0, a full copy is
						// made. Its key is set by hand because Clone skips id columns, and it is
						// forced to Added so it is inserted there with the same key.
						if (!tempD.LoadByPrimaryKey(this.IdUserClientMapRequests) && id != 0)
						{
							tempD = this.Clone<UserClientMapRequest>();  // copy all data
							tempD.IdUserClientMapRequests = this.IdUserClientMapRequests;
							tempD.Meta.Columns.FindByColumnName("IdUserClientMapRequests").IsAutoIncrement = false; // save is checking isAutoIncrements to decide to save the row, so need to ture this off to save it in this case

							//mark the data group for save
							tempD.ForceDataBaseGroup(id);
							tempD.RowState = esDataRowState.Added;
						}
						// Whether loaded or freshly cloned, this row must not fan out again when
						// it is saved.
						tempD.lookForOtherTablesToSave = false;
						// Copies this row's current non-id values onto the target, so a row found
						// in the other group is updated with the new values and keeps its loaded
						// keys.
						this.Clone(tempD); // copy the changed data to the clone
						cloneList.Add(tempD);						
					}
					else if (this.RowState == esDataRowState.Added) // added rows need to be cloned to the other databases
					{
						// A new row is copied without its key, which is filled in after base.Save
						// once it is known.
						UserClientMapRequest temp = this.Clone<UserClientMapRequest>();
						temp.ForceDataBaseGroup(id);
						temp.lookForOtherTablesToSave = false;
						cloneList.Add(temp);
					}
			    }
				
				// Timing covers change logging, the base save and change-log processing, but not
				// the clone saves that follow.
				DateTime queryStart = DateTime.UtcNow;									
				var list = new List<LoggingBase>();
				// Changes are collected before base.Save because they compare against the original
				// column values.
				this.LogChanges(list); // log property changes
				
				this.SetSearchText();
	
				// This row is written before any clone, which is the base-first order the deadlock
				// note asks for.
				base.Save();// base save
				
				if(list.Count > 0) //log the queries
				{
					DataLog.ProcessLog(list); 
				}
				
				DateTime queryStop = DateTime.UtcNow;				
				// Reports a row count of 1 with the last query text.
				LogDatabasePerformance(queryStart, queryStop, QueryTypes.Save, 1, this.Query.es.LastQuery);
				
			    foreach(UserClientMapRequest row in cloneList)
			    {	
					// For an inserted row the key is only known at this point. Each clone gets
					// that key, and auto-increment is turned off on the clone's key column so the
					// value is written instead of generated.
					if (isNew) // need to clear key
					{
						row.IdUserClientMapRequests = this.IdUserClientMapRequests;
						row.Meta.Columns.FindByColumnName("IdUserClientMapRequests").IsAutoIncrement = false; // save is checking isAutoIncrements to decide to save the row, so need to ture this off to save it in this case
					}
					// Each clone has lookForOtherTablesToSave set to false, so this call takes the
					// else branch below and does only a base save.
					row.Save();
			    }
			}
			else //THIS ONLY RUNS IN CLONE SCENARIOS
			{				
				// Clone rows skip change logging, search text and performance logging.
				base.Save();				
				return;
			}
		}
		
		internal void SetSearchText()
		{
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified) return;
		}
		
		/// <summary>
		/// Maps a column name to the CLR type name of its value. Any name not listed, including one
		/// with different letter case, gives an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdUserClientMapRequests":
			        return "System.Int64"; 
		 			case "IdUser":
			        return "System.Int64"; 
		 			case "IdClient":
			        return "System.Int64"; 
		 			case "UserClientMapRequestCreatedDate":
			        return "System.DateTime"; 
		 			case "UserClientMapRequestStatus":
			        return "System.Int32"; 
		 			case "UserClientMapRequestComment": 
			        return "System.String"; 
		 			case "UserClientMapResponseComment": 
			        return "System.String"; 
		 			case "UserClientMapResponseBy": 
			        return "System.String"; 
		 			case "UserClientMapResponseDate": 
			        return "System.DateTime"; 
		 			default:
		        return "";
			}
		}
		
		/// <summary>
		/// Only Modified rows produce entries; Added and Deleted rows log nothing. For each listed
		/// column, the original value's string form is compared with the current string form, and a
		/// pair is skipped when either side is null, so setting a column to or from null is not
		/// logged. The key IdUserClientMapRequests is not compared.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (this.RowState == esDataRowState.Modified) // original columns changed
			{																				
				var OriginalValue  = new Object();
				string CurrentValue  = null;
				string dataType = String.Empty;
				string metaExtraInfo = String.Empty;
				
				OriginalValue = this.GetOriginalColumnValue("IdUser");
				CurrentValue = this.str.IdUser;
				dataType = "System.Int64";
				metaExtraInfo = string.Empty; 
						
				if (OriginalValue != null && CurrentValue != null && Convert.ToString(OriginalValue) != CurrentValue)
				{
					AddChangeLog(Convert.ToString(OriginalValue), CurrentValue, "IdUser", string.Empty, dataType, metaExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, hiddenDataChange: false);
				}
				OriginalValue = this.GetOriginalColumnValue("IdClient");
				CurrentValue = this.str.IdClient;
				dataType = "System.Int64";
				metaExtraInfo = string.Empty; 
						
				if (OriginalValue != null && CurrentValue != null && Convert.ToString(OriginalValue) != CurrentValue)
				{
					AddChangeLog(Convert.ToString(OriginalValue), CurrentValue, "IdClient", string.Empty, dataType, metaExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, hiddenDataChange: false);
				}
				OriginalValue = this.GetOriginalColumnValue("UserClientMapRequestCreatedDate");
				CurrentValue = this.str.UserClientMapRequestCreatedDate;
				dataType = "System.DateTime";
				metaExtraInfo = string.Empty; 
						
				if (OriginalValue != null && CurrentValue != null && Convert.ToString(OriginalValue) != CurrentValue)
				{
					var originalValue = Convert.ToString(OriginalValue);
					// Dates that differ as text are logged as tick counts, which keep full
					// precision rather than the culture-formatted text used for the comparison.
					if (OriginalValue is DateTime) 
					{ 
						originalValue = ((DateTime)OriginalValue).Ticks.ToString();
						CurrentValue = this.UserClientMapRequestCreatedDate.Ticks.ToString();
					}
					AddChangeLog(originalValue, CurrentValue, "UserClientMapRequestCreatedDate", string.Empty, dataType, metaExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, hiddenDataChange: false);
				}
				OriginalValue = this.GetOriginalColumnValue("UserClientMapRequestStatus");
				CurrentValue = this.str.UserClientMapRequestStatus;
				dataType = "System.Int32";
				metaExtraInfo = string.Empty; 
						
				if (OriginalValue != null && CurrentValue != null && Convert.ToString(OriginalValue) != CurrentValue)
				{
					AddChangeLog(Convert.ToString(OriginalValue), CurrentValue, "UserClientMapRequestStatus", string.Empty, dataType, metaExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, hiddenDataChange: false);
				}
				OriginalValue = this.GetOriginalColumnValue("UserClientMapRequestComment");
				CurrentValue = this.str.UserClientMapRequestComment;
				dataType = "System.String";
				metaExtraInfo = string.Empty; 
						
				if (OriginalValue != null && CurrentValue != null && Convert.ToString(OriginalValue) != CurrentValue)
				{
					AddChangeLog(Convert.ToString(OriginalValue), CurrentValue, "UserClientMapRequestComment", string.Empty, dataType, metaExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, hiddenDataChange: false);
				}
				OriginalValue = this.GetOriginalColumnValue("UserClientMapResponseComment");
				CurrentValue = this.str.UserClientMapResponseComment;
				dataType = "System.String";
				metaExtraInfo = string.Empty; 
						
				if (OriginalValue != null && CurrentValue != null && Convert.ToString(OriginalValue) != CurrentValue)
				{
					AddChangeLog(Convert.ToString(OriginalValue), CurrentValue, "UserClientMapResponseComment", string.Empty, dataType, metaExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, hiddenDataChange: false);
				}
				OriginalValue = this.GetOriginalColumnValue("UserClientMapResponseBy");
				CurrentValue = this.str.UserClientMapResponseBy;
				dataType = "System.String";
				metaExtraInfo = string.Empty; 
						
				if (OriginalValue != null && CurrentValue != null && Convert.ToString(OriginalValue) != CurrentValue)
				{
					AddChangeLog(Convert.ToString(OriginalValue), CurrentValue, "UserClientMapResponseBy", string.Empty, dataType, metaExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, hiddenDataChange: false);
				}
				OriginalValue = this.GetOriginalColumnValue("UserClientMapResponseDate");
				CurrentValue = this.str.UserClientMapResponseDate;
				dataType = "System.DateTime";
				metaExtraInfo = string.Empty; 
						
				if (OriginalValue != null && CurrentValue != null && Convert.ToString(OriginalValue) != CurrentValue)
				{
					var originalValue = Convert.ToString(OriginalValue);
					if (OriginalValue is DateTime) 
					{ 
						originalValue = ((DateTime)OriginalValue).Ticks.ToString();
						// A response date with no value is logged as "0" ticks.
						CurrentValue = !this.UserClientMapResponseDate.HasValue ? "0" : this.UserClientMapResponseDate.Value.Ticks.ToString();
					}
					AddChangeLog(originalValue, CurrentValue, "UserClientMapResponseDate", string.Empty, dataType, metaExtraInfo, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, hiddenDataChange: false);
				}
			}
		}
		
		            
		/// <summary>
		/// Adds one DataChangeLogger entry to the caller's list, tagged with this row's key and the
		/// dataset name "UserClientMapRequest". Nothing is written until the caller passes the list
		/// to DataLog.ProcessLog.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(new DataChangeLogger
			{
				Id = this.IdUserClientMapRequests,
				DataSetname = "UserClientMapRequest",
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
		/// This method is static, so the collection's Save can report a multi-row save with its own
		/// row count. It returns at once when performance logging is turned off. Any exception
		/// raised while logging is caught and dropped, so it does not reach the caller's save.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				//only log these queries if specified in session variable
				if (!DataLog.LogDatabasePerformanceLoggerEnabled) return;
			
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
				DataLog.ProcessLog(new DatabasePerformanceLogger("UserClientMapRequest", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
			}
		}
		
		/// <summary>
		/// Deletes by key without loading the row. The entity holds only the key and is marked
		/// deleted, so Save runs with RowState Deleted: no clones are built for other groups and no
		/// field changes are logged.
		/// </summary>
		public static void Delete(Int64 idUserClientMapRequests)
		{
			var obj = new UserClientMapRequest();
			obj.IdUserClientMapRequests = idUserClientMapRequests;
			obj.AcceptChanges(); // accept the key so only the delete is pending
			obj.MarkAsDeleted();
			obj.Save();
		}
		
		/// <summary>
		/// Same steps as the Delete above, but hands sqlAccessType to the Save(esSqlAccessType)
		/// overload, which this class does not override.
		/// </summary>
		public static void Delete(Int64 idUserClientMapRequests, esSqlAccessType sqlAccessType)
		{
			var obj = new UserClientMapRequest();
			obj.IdUserClientMapRequests = idUserClientMapRequests;
			obj.AcceptChanges(); // accept the key so only the delete is pending
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}
			
		#region Parent Related
		/// <summary>
		/// Lazily loads the Client whose key matches IdClient on the first read and caches it. It
		/// returns null when lazy loading is disabled, and stays null without running a query when
		/// IdClient has no value. The loaded parent is registered with SetPreSave.
		/// </summary>
		[XmlIgnore]	
		public Client UpToClientByIdClient
		{
		get
		{
			if (this.es.IsLazyLoadDisabled) return null;
			
			if (this._UpToClientByIdClient == null)
			{		
				if (this.IdClient.HasValue == true)
				{				
					this._UpToClientByIdClient = new Client();

					this._UpToClientByIdClient.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "UserClientMapRequest", "CollLoad");
					this.SetPreSave("UpToClientByIdClient", this._UpToClientByIdClient);
					this._UpToClientByIdClient.Query.Where(this._UpToClientByIdClient.Query.IdClient == this.IdClient);
					this._UpToClientByIdClient.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "UserClientMapRequest", "CollLoad");	
					this._UpToClientByIdClient.Query.Load();
				}
			}
			return this._UpToClientByIdClient;
			}
            // Setting null clears both IdClient and the cache. Setting a Client copies its key at
            // once and re-registers it, replacing any earlier registration.
            set
            {
				this.RemovePreSave("UpToClientByIdClient");
				
                if (value == null)
                {
					this.IdClient = null;
                    this._UpToClientByIdClient = null;
                }
                else
                {
					this.IdClient = value.IdClient;
                    this._UpToClientByIdClient = value;
                    this.SetPreSave("UpToClientByIdClient", this._UpToClientByIdClient);
                }
               
            }
		}
		
		/// <summary>
		/// Follows the same lazy pattern as UpToClientByIdClient, for the User matched by IdUser.
		/// </summary>
		[XmlIgnore]	
		public User UpToUserByIdUser
		{
		get
		{
			if (this.es.IsLazyLoadDisabled) return null;
			
			if (this._UpToUserByIdUser == null)
			{		
				if (this.IdUser.HasValue == true)
				{				
					this._UpToUserByIdUser = new User();

					this._UpToUserByIdUser.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "UserClientMapRequest", "CollLoad");
					this.SetPreSave("UpToUserByIdUser", this._UpToUserByIdUser);
					this._UpToUserByIdUser.Query.Where(this._UpToUserByIdUser.Query.IdUser == this.IdUser);
					this._UpToUserByIdUser.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "UserClientMapRequest", "CollLoad");	
					this._UpToUserByIdUser.Query.Load();
				}
			}
			return this._UpToUserByIdUser;
			}
            set
            {
				this.RemovePreSave("UpToUserByIdUser");
				
                if (value == null)
                {
					this.IdUser = null;
                    this._UpToUserByIdUser = null;
                }
                else
                {
					this.IdUser = value.IdUser;
                    this._UpToUserByIdUser = value;
                    this.SetPreSave("UpToUserByIdUser", this._UpToUserByIdUser);
                }
               
            }
		}
		#endregion

		#region PreSave Keys
		/// <summary>
		/// Before a save, copies the key of each cached parent into IdClient and IdUser. A row
		/// marked as deleted is left as it is.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if(!this.es.IsDeleted && _UpToClientByIdClient != null)
			{
				this.IdClient = _UpToClientByIdClient.IdClient;
			}
			if(!this.es.IsDeleted && _UpToUserByIdUser != null)
			{
				this.IdUser = _UpToUserByIdUser.IdUser;
			}
		}
		#endregion		
	}
}
