/*
 * Entity for password reset records whose Save writes the row to its own database group and copies
 * it to the other groups that SessionData.IfCommonSavetoOtherGroupNumbers returns. Save builds
 * those copies first but saves them after this row, so an added row's generated key can be given
 * to them. Each copy has lookForOtherTablesToSave set to false, so its own Save goes straight to
 * the base save. Before the base save LogChanges and AddChangeLog collect field changes, and
 * afterwards these and a timing entry go to DataLog. UpToUserByIdUser lazily loads the related
 * User and registers it so that ApplyPreSaveKeys can copy its IdUser back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using DataAccess;
using System.Data.SqlClient;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


namespace BusinessObjects
{
	[Serializable()]
	[DebuggerDisplay(@"Data = {Debug}")]	
	[XmlType("UserPasswordReset")]	
	public class UserPasswordReset : esUserPasswordReset
	{
		/// <summary>
		/// When true, Save looks for other database groups to copy this row into; the copies that
		/// Save builds set it to false, so their Save only runs the base save and does not spread
		/// out again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		
		public UserPasswordReset()
		{
			
		}
	
		[System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{ 
			get  
			{ 
				return base.Debug; 
			} 
		}
		
		#region Class Property Declarations
		#endregion
		
		
		#region ICloneableGeneric Interface
		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			return new UserPasswordReset();
		}
		#endregion 

		#region IClonable Interface
		/// <summary>
		/// Copies every current column except those whose lower-cased name starts with "id", so
		/// IdUserPasswordReset and IdUser both stay unset on the new entity; callers set the key
		/// themselves where they need one.
		/// </summary>
		public override T Clone<T>()
        {
			T entity = new T();
			
			foreach (string col in base.GetCurrentListOfColumns())
			{
				if (!col.ToLower().StartsWith("id"))
				{
					object currentValue = this.GetColumn(col);
					entity.SetColumn(col, currentValue);
				}
			}
			
			return entity;
        }
		
        /// <summary>
        /// Same column copy as Clone&lt;T&gt;, but onto an existing entity, so a record loaded from
        /// another group takes this row's current values while keeping its own id columns.
        /// </summary>
        public void Clone(esEntity entity)
        {			
 			foreach (string col in base.GetCurrentListOfColumns())
			{
				if (!col.ToLower().StartsWith("id"))
				{
					object currentValue = this.GetColumn(col);
					entity.SetColumn(col, currentValue);
				}
			}
		}        
		#endregion



		#region Save Related - Called by business object

		/// <summary>
        /// Persist the UserPasswordReset object
        /// </summary>
		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "UserPasswordReset", "Save");
						
			// Captured now because the base save below changes the row state; it decides later
			// whether the copies receive the newly generated key.
			bool isAdded = this.RowState == esDataRowState.Added;
			List<UserPasswordReset> commonDataObjects = new List<UserPasswordReset>();
			
			//If Common Data is stored in other Tables mark the List to be saved there instead... 
			if(lookForOtherTablesToSave)
			{
			//look for tables to save outside... and if the primary Key already exists outside
			
				List<int> databaseList = SessionData.IfCommonSavetoOtherGroupNumbers("UserPasswordReset", forceDatabaseGroup);
				
				// Example: groups {0, 3} and a Modified row with key 42. Group 0 has no row 42, so
				// it is skipped. Group 3, lacking it, gets a clone inserted as Added with key 42.
				// A group that has it gets its loaded row overwritten with current values.
				foreach (int otherGroupDatabase in databaseList)
				{
					if (this.RowState == esDataRowState.Modified)
					{
						//chk if record exists in other database
						UserPasswordReset Tmp = new UserPasswordReset();
						Tmp.ForceDataBaseGroup(otherGroupDatabase);
						if(Tmp.LoadByPrimaryKey(this.IdUserPasswordReset) == false)
						{
							//check if it is not the home database
							if(otherGroupDatabase != 0)
							{
								//record does not exist yet
								Tmp = this.Clone<UserPasswordReset>();
								Tmp.IdUserPasswordReset = this.IdUserPasswordReset;											
								// Turning auto increment off lets the insert use this row's key
								// instead of a new one from the other group.
								Tmp.Meta.Columns.FindByColumnName("IdUserPasswordReset").IsAutoIncrement = false;
								Tmp.ForceDataBaseGroup(otherGroupDatabase);
								Tmp.RowState = esDataRowState.Added;
							}
							else
							{
								// Group 0 is not given a new row when the key is missing there.
								continue;
							}
						}
						
						// Keeps the copy's Save from repeating this lookup; it only calls the base
						// save.
						Tmp.lookForOtherTablesToSave = false;
						this.Clone(Tmp);
						commonDataObjects.Add(Tmp);
					}
					else if(this.RowState == esDataRowState.Added)
					{
						// For an Added row the key is not known yet; the copies get it after the
						// base save below.
						UserPasswordReset Tmp = this.Clone<UserPasswordReset>();
						Tmp.ForceDataBaseGroup(otherGroupDatabase);
						Tmp.lookForOtherTablesToSave = false;
						commonDataObjects.Add(Tmp);
					}
				}
			}
			else
			{
				//Storing in another table already took place before
				base.Save();
				// Copies end here, so they skip change logging and performance timing.
				return;
			}

			DateTime startQuery = DateTime.UtcNow;
						
		    List<LoggingBase> changeLogsList = new List<LoggingBase>();			    
			// Runs before the base save, while the row is still Modified and its original values
			// can still be read.
			LogChanges(changeLogsList);
			
			SetSearchText(); 
		    base.Save();			
			
			if(changeLogsList.Count > 0)
			{					
				DataLog.ProcessLog(changeLogsList);
			}
			
			DateTime endQuery = DateTime.UtcNow;
			// Row count is 1 for a single entity save; LastQuery supplies the text of the query
			// the base save ran.
			LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);
			
			//save all objects that are marked to be in common (just an extra call to save)
			foreach (UserPasswordReset commonDataObj in commonDataObjects)
			{
				if (isAdded)
				{
					// The base save has filled in the generated key, which is copied so every
					// group stores the row under the same key.
					commonDataObj.IdUserPasswordReset = this.IdUserPasswordReset;
					commonDataObj.Meta.Columns.FindByColumnName("IdUserPasswordReset").IsAutoIncrement = false;											
				}
				
				// Each copy has lookForOtherTablesToSave false, so this is a plain base save into
				// its forced group.
				commonDataObj.Save();
			}
		}



        internal void SetSearchText()
        {
            if ((this.RowState != esDataRowState.Added) && (this.RowState != esDataRowState.Modified))
			{
                return;
			}
		}
		#endregion

		/// <summary>
		/// Returns the column's type by searching for the column. If the columnName passed
		/// is not found then an empty string is returned. 
		/// </summary>
		/// <param name="columnName">The name of the column.</param>
		/// <returns>The column type or an empty string if columnName does not exist.</returns>
		public string GetColumnType(string columnName)
		{
			// Maps each of the six column names to its .NET type name; a null name also falls to
			// the default case.
			switch (columnName)
			{
				case  UserPasswordResetMetadata.ColumnNames.IdUserPasswordReset  :
					return "System.Int64";

				case  UserPasswordResetMetadata.ColumnNames.IdUser  :
					return "System.Int64";

				case  UserPasswordResetMetadata.ColumnNames.UserPasswordResetDate  :
					return "System.DateTime";

				case  UserPasswordResetMetadata.ColumnNames.UserPasswordCode  :
					return "System.String";

				case  UserPasswordResetMetadata.ColumnNames.UserPasswordActivated  :
					return "System.Boolean";

				case  UserPasswordResetMetadata.ColumnNames.UserEmailUsed  :
					return "System.String";

				default:
					return "";
			}
		}
		
		/// <summary>
		/// Compares each non-key column's original value, converted to text, with the current
		/// string value from str. Only Modified rows can add entries, and a column whose original
		/// or current value is null adds none.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            //Only process Modified rows since they are the only ones that could have changes
            if (this.RowState == esDataRowState.Modified)
            {
                object originalValue = null;
                string currentValue = null;
                
                //Get a list of the changed columns as well as the original and current values

					originalValue = this.GetOriginalColumnValue("IdUser");
					currentValue = this.str.IdUser;
					string originalType = "System.Int64";
					string dataTypeExtra = string.Empty;
								   					
					if(originalValue != null && currentValue != null)
					{
							// Example: an original value of 7 and a current "9" give "7" != "9",
							// so an entry with old "7" and new "9" is added.
							if (Convert.ToString(originalValue) != currentValue)
							{
								AddChangeLog(Convert.ToString(originalValue), currentValue, UserPasswordResetMetadata.ColumnNames.IdUser, string.Empty, 
								originalType, dataTypeExtra, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
							}
					}
					
					originalValue = this.GetOriginalColumnValue("UserPasswordResetDate");
					currentValue = this.str.UserPasswordResetDate;
					originalType = "System.DateTime";
					dataTypeExtra = string.Empty;
								   				    					
					if(originalValue != null && currentValue != null)
					{
						if (Convert.ToString(originalValue) != currentValue)
						{
							//Dates are logged as ticks
							string origValue = Convert.ToString(originalValue);
							// Both values are replaced by their tick counts, so the entry holds
							// exact values that do not depend on date formatting.
							if(originalValue is DateTime)
							{
								DateTime date = (DateTime) originalValue;
								
								
								origValue = date.Ticks.ToString();
								currentValue = UserPasswordResetDate.Ticks.ToString();
							}

							AddChangeLog(origValue, currentValue, UserPasswordResetMetadata.ColumnNames.UserPasswordResetDate, string.Empty, 
							originalType, dataTypeExtra, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
						}
					}
					originalValue = this.GetOriginalColumnValue("UserPasswordCode");
					currentValue = this.str.UserPasswordCode;
					originalType = "System.String";
					dataTypeExtra = string.Empty;
								   					
					if(originalValue != null && currentValue != null)
					{
							if (Convert.ToString(originalValue) != currentValue)
							{
								// The code values are kept out of the log: old and new both appear
								// as "***", which records only that the field changed.
								AddChangeLog("***", "***", UserPasswordResetMetadata.ColumnNames.UserPasswordCode, string.Empty, 
								originalType, dataTypeExtra, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
							}
					}
					
					originalValue = this.GetOriginalColumnValue("UserPasswordActivated");
					currentValue = this.str.UserPasswordActivated;
					originalType = "System.Boolean";
					dataTypeExtra = string.Empty;
								   					
					if(originalValue != null && currentValue != null)
					{
							if (Convert.ToString(originalValue) != currentValue)
							{
								AddChangeLog(Convert.ToString(originalValue), currentValue, UserPasswordResetMetadata.ColumnNames.UserPasswordActivated, string.Empty, 
								originalType, dataTypeExtra, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
							}
					}
					
					originalValue = this.GetOriginalColumnValue("UserEmailUsed");
					currentValue = this.str.UserEmailUsed;
					originalType = "System.String";
					dataTypeExtra = string.Empty;
								   					
					if(originalValue != null && currentValue != null)
					{
							if (Convert.ToString(originalValue) != currentValue)
							{
								AddChangeLog(Convert.ToString(originalValue), currentValue, UserPasswordResetMetadata.ColumnNames.UserEmailUsed, string.Empty, 
								originalType, dataTypeExtra, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
							}
					}
			}
        }
        
         /// <summary>
         /// Builds one DataChangeLogger for this row, keyed by IdUserPasswordReset under the data
         /// set name "UserPasswordReset", and appends it. Nothing is written until the caller
         /// passes the list to DataLog.ProcessLog.
         /// </summary>
         private void AddChangeLog(string orginalValue, string currentValue, string columnName,
         						   string overrideColumnName, string dataType, string dataTypeExtraInfo, 
         						   string enumName, string lookupRefFormula, string lookupForeignKeyFormula, 
         						   string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
         {
         	DataChangeLogger tableChangeLog = new DataChangeLogger();
         	
			tableChangeLog.Id = this.IdUserPasswordReset;
            tableChangeLog.DataSetname = "UserPasswordReset";
            tableChangeLog.FieldName = columnName; 
            tableChangeLog.OldValue = orginalValue;     
			tableChangeLog.NewValue = currentValue;
			tableChangeLog.DataType = dataType;
			tableChangeLog.DisplayFieldName = overrideColumnName;
			tableChangeLog.EnumName = enumName;
			tableChangeLog.LookupRefFormula = lookupRefFormula;
			tableChangeLog.LookupForeignKeyFormula = lookupForeignKeyFormula;
			tableChangeLog.DataTypeExtraInfo = extraInfo;
			tableChangeLog.HiddenDataChange = hiddenDataChange;

			changeLogsList.Add(tableChangeLog);	
         }
		
		/// <summary>
		/// Sends one timing entry for this table to DataLog when performance logging is on. Any
		/// exception is caught and dropped, so a logging failure does not fail the save that called
		/// it.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr) 
 		{
 			try
 			{
	 			if (DataLog.LogDatabasePerformanceLoggerEnabled == false)
	 			{
	 				return;
	 			}
			
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
			
				DataLog.ProcessLog(new DatabasePerformanceLogger("UserPasswordReset", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
				//Could be locking issue
			}
		}
		#region Delete related
		/// <summary>
		/// Used to delete a UserPasswordReset object
		/// </summary>
		public static void Delete(long idUserPasswordReset)
		{
			// Deletes by key alone, without loading the row first.
			UserPasswordReset entity = new UserPasswordReset();
			entity.IdUserPasswordReset = idUserPasswordReset;
			entity.AcceptChanges(); //Force any dirty columns to be not dirty
			entity.MarkAsDeleted();
			// Save sees a Deleted row. Its group loop handles only Modified and Added rows, so no
			// copies in other groups are touched, and LogChanges adds nothing.
			entity.Save();
		}
		/// <summary>
		/// Used to delete a UserPasswordReset object
		/// </summary>
		public static void Delete(long idUserPasswordReset, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			UserPasswordReset entity = new UserPasswordReset();
			entity.IdUserPasswordReset = idUserPasswordReset;
			entity.AcceptChanges(); //Force any dirty columns to be not dirty
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		#endregion
		#region Relationship properties

		[XmlIgnoreAttribute]
		public User UpToUserByIdUser
		{
			get
			{
				// With lazy loading disabled this returns null, even when a User was set through
				// the setter.
				if(this.es.IsLazyLoadDisabled) return null;
			
				if(this._UpToUserByIdUser == null)
				{
					// A null IdUser leaves the field null, so the getter returns null and tries
					// again on the next read.
					if(this.IdUser.HasValue)
					{
						this._UpToUserByIdUser = new User();
						this._UpToUserByIdUser.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "UserPasswordReset", "CollLoad");
						// Registers the User as a pre-save object so that ApplyPreSaveKeys can
						// later copy its key into IdUser.
						this.SetPreSave("UpToUserByIdUser", this._UpToUserByIdUser);
						this._UpToUserByIdUser.Query.Where(this._UpToUserByIdUser.Query.IdUser == this.IdUser);					
						// The query and the entity both use the connection chosen for this row's
						// database group.
						this._UpToUserByIdUser.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "UserPasswordReset", "CollLoad");					
						this._UpToUserByIdUser.Query.Load();						
					}
				}
			
				return this._UpToUserByIdUser;
				
			}
			
			set
			{
				// Drops any User registered earlier before the new value is handled.
				this.RemovePreSave("UpToUserByIdUser");
			
				// Setting null clears both the key and the cached User.
				if(value == null)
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

		/// <summary>
		/// Before saving, takes IdUser from the registered User unless this row is being deleted,
		/// so a User that gets its key when it is saved first still links correctly.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if(!this.es.IsDeleted && this._UpToUserByIdUser != null)
			{
				this.IdUser = this._UpToUserByIdUser.IdUser;
			}
		}
	}
}
