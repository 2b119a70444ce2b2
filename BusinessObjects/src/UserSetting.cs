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
	[XmlType("UserSetting")]	
	public class UserSetting : esUserSetting
	{
		/// <summary>
		/// Set to false on copies bound for other database groups, so saving a copy does not fan
		/// out again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		
		public UserSetting()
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
			return new UserSetting();
		}
		#endregion 

		#region IClonable Interface
		/// <summary>
		/// Only the primary key IdUserSetting is skipped, so IdUser is copied too.
		/// </summary>
		public override T Clone<T>()
        {
			T entity = new T();
			
			foreach (string col in base.GetCurrentListOfColumns())
			{
				if (col != UserSettingMetadata.ColumnNames.IdUserSetting)
				{
					object currentValue = this.GetColumn(col);
					entity.SetColumn(col, currentValue);
				}
			}
			
			return entity;
        }
		
        public void Clone(esEntity entity)
        {			
 			foreach (string col in base.GetCurrentListOfColumns())
			{
				if (col != UserSettingMetadata.ColumnNames.IdUserSetting)
				{
					object currentValue = this.GetColumn(col);
					entity.SetColumn(col, currentValue);
				}
			}
		}        
		#endregion



		#region Save Related - Called by business object

		/// <summary>
        /// Persist the UserSetting object
        /// </summary>
		public override void Save()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "UserSetting", "Save");
						
			// Captured before base.Save(), which changes the row state; it decides whether the
			// copies need the newly generated key.
			bool isAdded = this.RowState == esDataRowState.Added;
			List<UserSetting> commonDataObjects = new List<UserSetting>();
			
			//If Common Data is stored in other Tables mark the List to be saved there instead... 
			if(lookForOtherTablesToSave)
			{
			//look for tables to save outside... and if the primary Key already exists outside
			
				List<int> databaseList = SessionData.IfCommonSavetoOtherGroupNumbers("UserSetting", forceDatabaseGroup);
				
				foreach (int otherGroupDatabase in databaseList)
				{
					// For an update, a copy already in the other group is updated in place;
					// otherwise one is inserted under the same key.
					if (this.RowState == esDataRowState.Modified)
					{
						//chk if record exists in other database
						UserSetting Tmp = new UserSetting();
						Tmp.ForceDataBaseGroup(otherGroupDatabase);
						// A failed load leaves Tmp empty; group 0 is never given an inserted copy.
						if(Tmp.LoadByPrimaryKey(this.IdUserSetting) == false)
						{
							//check if it is not the home database
							if(otherGroupDatabase != 0)
							{
								//record does not exist yet
								Tmp = this.Clone<UserSetting>();
								Tmp.IdUserSetting = this.IdUserSetting;											
								// Auto-increment is switched off so the insert keeps the home key.
								Tmp.Meta.Columns.FindByColumnName("IdUserSetting").IsAutoIncrement = false;
								Tmp.ForceDataBaseGroup(otherGroupDatabase);
								Tmp.RowState = esDataRowState.Added;
							}
							else
							{
								continue;
							}
						}
						
						Tmp.lookForOtherTablesToSave = false;
						// Current values, all but the key, are copied on top of a loaded record.
						this.Clone(Tmp);
						commonDataObjects.Add(Tmp);
					}
					else if(this.RowState == esDataRowState.Added)
					{
						UserSetting Tmp = this.Clone<UserSetting>();
						Tmp.ForceDataBaseGroup(otherGroupDatabase);
						Tmp.lookForOtherTablesToSave = false;
						commonDataObjects.Add(Tmp);
					}
					else if(this.RowState == esDataRowState.Deleted)
					{
						// The same key is removed from each other group where it exists.
						UserSetting Tmp = new UserSetting();
						Tmp.ForceDataBaseGroup(otherGroupDatabase);
						if(Tmp.LoadByPrimaryKey(this.IdUserSetting))
						{
							Tmp.MarkAsDeleted();
							Tmp.lookForOtherTablesToSave = false;
							commonDataObjects.Add(Tmp);
						}
					}
				}
			}
			else
			{
				//Storing in another table already took place before
				base.Save();
				// Copies skip change logging and timing, so each change is audited once.
				return;
			}

			DateTime startQuery = DateTime.UtcNow;
						
		    List<LoggingBase> changeLogsList = new List<LoggingBase>();			    
			LogChanges(changeLogsList);
			
			SetSearchText(); 
		    // The home record is saved first so a new row has its generated key before the copies
		    // are written.
		    base.Save();			
			
			if(changeLogsList.Count > 0)
			{					
				DataLog.ProcessLog(changeLogsList);
			}
			
			DateTime endQuery = DateTime.UtcNow;
			LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);
			
			//save all objects that are marked to be in common (just an extra call to save)
			foreach (UserSetting commonDataObj in commonDataObjects)
			{
				if (isAdded)
				{
					// Every copy of a new row takes the key from the home database, keeping keys
					// equal across groups.
					commonDataObj.IdUserSetting = this.IdUserSetting;
					commonDataObj.Meta.Columns.FindByColumnName("IdUserSetting").IsAutoIncrement = false;											
				}
				
				commonDataObj.Save();
			}
			// The metadata is shared by every UserSetting, so auto increment is turned back on for
			// later inserts.
			Meta.Columns.FindByColumnName("IdUserSetting").IsAutoIncrement = true;
		}



        /// <summary>
        /// Returns early for rows that are neither added nor modified; for other rows it currently
        /// does nothing.
        /// </summary>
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
			// An unknown column name gives an empty string, not an exception.
			switch (columnName)
			{
				case  UserSettingMetadata.ColumnNames.IdUserSetting  :
					return "System.Int64";

				case  UserSettingMetadata.ColumnNames.IdUser  :
					return "System.Int64";

				case  UserSettingMetadata.ColumnNames.UserSettingName  :
					return "System.String";

				case  UserSettingMetadata.ColumnNames.UserSetting  :
					return "System.String";

				case  UserSettingMetadata.ColumnNames.UserSettingUiGroupName  :
					return "System.String";

				default:
					return "";
			}
		}
		
		/// <summary>
		/// Only modified rows are logged, and a column is skipped when either value is null, so a
		/// change to or from null is not recorded.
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
							if (Convert.ToString(originalValue) != currentValue)
							{
								AddChangeLog(Convert.ToString(originalValue), currentValue, UserSettingMetadata.ColumnNames.IdUser, string.Empty, 
								originalType, dataTypeExtra, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
							}
					}
					
					originalValue = this.GetOriginalColumnValue("UserSettingName");
					currentValue = this.str.UserSettingName;
					originalType = "System.String";
					dataTypeExtra = string.Empty;
								   					
					if(originalValue != null && currentValue != null)
					{
							if (Convert.ToString(originalValue) != currentValue)
							{
								AddChangeLog(Convert.ToString(originalValue), currentValue, UserSettingMetadata.ColumnNames.UserSettingName, string.Empty, 
								originalType, dataTypeExtra, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
							}
					}
					
					originalValue = this.GetOriginalColumnValue("UserSetting");
					currentValue = this.str.UserSetting;
					originalType = "System.String";
					dataTypeExtra = string.Empty;
								   					
					if(originalValue != null && currentValue != null)
					{
							if (Convert.ToString(originalValue) != currentValue)
							{
								AddChangeLog(Convert.ToString(originalValue), currentValue, UserSettingMetadata.ColumnNames.UserSetting, string.Empty, 
								originalType, dataTypeExtra, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
							}
					}
					
					originalValue = this.GetOriginalColumnValue("UserSettingUiGroupName");
					currentValue = this.str.UserSettingUiGroupName;
					originalType = "System.String";
					dataTypeExtra = string.Empty;
								   					
					if(originalValue != null && currentValue != null)
					{
							if (Convert.ToString(originalValue) != currentValue)
							{
								AddChangeLog(Convert.ToString(originalValue), currentValue, UserSettingMetadata.ColumnNames.UserSettingUiGroupName, string.Empty, 
								originalType, dataTypeExtra, string.Empty, string.Empty, string.Empty, string.Empty, changeLogsList, false);
							}
					}
			}
        }
        
         private void AddChangeLog(string orginalValue, string currentValue, string columnName,
         						   string overrideColumnName, string dataType, string dataTypeExtraInfo, 
         						   string enumName, string lookupRefFormula, string lookupForeignKeyFormula, 
         						   string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
         {
         	// One log entry per changed column, keyed by this record's id and the dataset name.
         	DataChangeLogger tableChangeLog = new DataChangeLogger();
         	
			tableChangeLog.Id = this.IdUserSetting;
            tableChangeLog.DataSetname = "UserSetting";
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
		
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr) 
 		{
 			try
 			{
	 			if (DataLog.LogDatabasePerformanceLoggerEnabled == false)
	 			{
	 				return;
	 			}
			
				queryStr = queryStr.IfNullOrEmpty(string.Empty);
			
				DataLog.ProcessLog(new DatabasePerformanceLogger("UserSetting", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
				//Could be locking issue
			}
		}
		#region Delete related
		/// <summary>
		/// Used to delete a UserSetting object
		/// </summary>
		public static void Delete(long idUserSetting)
		{
			UserSetting entity = new UserSetting();
			entity.IdUserSetting = idUserSetting;
			// Clearing the dirty flags makes the save issue only a delete by key.
			entity.AcceptChanges(); //Force any dirty columns to be not dirty
			entity.MarkAsDeleted();
			entity.Save();
		}
		/// <summary>
		/// Used to delete a UserSetting object
		/// </summary>
		public static void Delete(long idUserSetting, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			UserSetting entity = new UserSetting();
			entity.IdUserSetting = idUserSetting;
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
				// Returns null when lazy loading is disabled, even if IdUser is set.
				if(this.es.IsLazyLoadDisabled) return null;
			
				// The user is loaded once and cached; later changes to IdUser do not reload it
				// unless the setter is used.
				if(this._UpToUserByIdUser == null)
				{
					if(this.IdUser.HasValue)
					{
						this._UpToUserByIdUser = new User();
						this._UpToUserByIdUser.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "UserSetting", "CollLoad");
						// Registered as a pre-save dependency so the user's key is copied into
						// IdUser before this row is saved.
						this.SetPreSave("UpToUserByIdUser", this._UpToUserByIdUser);
						this._UpToUserByIdUser.Query.Where(this._UpToUserByIdUser.Query.IdUser == this.IdUser);					
						this._UpToUserByIdUser.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "UserSetting", "CollLoad");					
						this._UpToUserByIdUser.Query.Load();						
					}
				}
			
				return this._UpToUserByIdUser;
				
			}
			
			set
			{
				// The old pre-save link is dropped first so a replaced or cleared user is no
				// longer written back.
				this.RemovePreSave("UpToUserByIdUser");
			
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

		protected override void ApplyPreSaveKeys()
		{
			// Deleted rows keep their key; otherwise IdUser follows the linked user.
			if(!this.es.IsDeleted && this._UpToUserByIdUser != null)
			{
				this.IdUser = this._UpToUserByIdUser.IdUser;
			}
		}
	}
}
