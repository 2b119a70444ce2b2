using System;
using System.Data;
using System.Collections.Generic;

using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Entity class </summary>
	[Serializable()]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("EquipmentTransactionPhoto")]
	public class EquipmentTransactionPhoto : esEquipmentTransactionPhoto
	{
		/// <summary>
		/// Only the entity that Save is first called on fans out to other database groups; copies
		/// made for those groups have this set to false so their Save goes straight to the base
		/// save and never fans out again.
		/// </summary>
		internal bool lookForOtherTablesToSave=true;
		
		

        public EquipmentTransactionPhoto() : base()
        {
        }
		
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{	
				return base.Debug;
			}
		}

        public override esEntity CreateInstance()
        {
            return new EquipmentTransactionPhoto();
        }

        /// <summary>
        /// Clone a EquipmentTransactionPhoto
        /// </summary>
        /// <returns>T</returns>
        public override T Clone<T>()
        {
            // Copies the current non-key column values into a new instance of T; the copy's row
            // state and connection come from T's constructor, not from this entity.
            T entity = new T();

            // Only the primary key column is skipped, so the copy gets no primary key but keeps
            // the foreign keys such as IdEquipmentTransaction, IdFileLocation, IdUser and IdDevice.
            foreach (string columnName in this.GetCurrentListOfColumns())
            {
                if (!string.Equals(columnName, EquipmentTransactionPhotoMetadata.ColumnNames.IdEquipmentTransactionPhoto, StringComparison.OrdinalIgnoreCase))
                {
                    object value = GetColumn(columnName);
                    entity.SetColumn(columnName, value);
                }
            }

            return entity;
        }

        /// <summary>
        /// Clone a EquipmentTransactionPhoto
        /// </summary>
        public void Clone(esEntity entity)
        {
            // Same column filter as Clone<T>, but it writes into an existing entity, so that
            // entity keeps its own primary key and row state.
            foreach (string columnName in this.GetCurrentListOfColumns())
            {
                if (!string.Equals(columnName, EquipmentTransactionPhotoMetadata.ColumnNames.IdEquipmentTransactionPhoto, StringComparison.OrdinalIgnoreCase))
                {
                    object value = GetColumn(columnName);
                    entity.SetColumn(columnName, value);
                }
            }
        }

        /// <summary>
        /// Override to log inserts/updates
        /// </summary>
        public override void Save()
        {
            // The connection is chosen per call from the session and the forced database group, so
            // an entity forced to another group saves through that group's connection.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "EquipmentTransactionPhoto", "Save");

            //if no primary key has been set don't force to it to get a value
            bool forceGetAutoNumber = base.RowState == EntitySpaces.Interfaces.esDataRowState.Added;

            //look to for additional tables to save
            List<EquipmentTransactionPhoto> tableGroups = new List<EquipmentTransactionPhoto>();

            // Additional groups to save too
            if (lookForOtherTablesToSave) // If true this is the primary table being saved, take note. And mark all other tables as lookForOtherTablesToSave=null or false
            {
                // get a list of additional DatabaseGroupNumbers to save database too
                List<int> dataBaseGroups = SessionData.IfCommonSavetoOtherGroupNumbers("EquipmentTransactionPhoto", this.forceDatabaseGroup);
                foreach (int dataBaseGroupNumber in dataBaseGroups)
                {
                    // existing record being updated
                    if (base.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
                    {
                        // For an update, each other group is checked by primary key first, because
                        // the row may never have reached that group.
                        EquipmentTransactionPhoto otherGroupEntity = new EquipmentTransactionPhoto();
                        otherGroupEntity.ForceDataBaseGroup(dataBaseGroupNumber);
                        // Check if record already exists in table using Primary Key
                        bool recordExists = otherGroupEntity.LoadByPrimaryKey(this.IdEquipmentTransactionPhoto);
                        // If record does not exist in table, insert new record; group 0 gets no copy
                        if (recordExists == false)
                        {
                            if (dataBaseGroupNumber == 0) continue;
                            otherGroupEntity = this.Clone<EquipmentTransactionPhoto>();
                            otherGroupEntity.IdEquipmentTransactionPhoto = (long)this.IdEquipmentTransactionPhoto;
                            otherGroupEntity.Meta.Columns.FindByColumnName(EquipmentTransactionPhotoMetadata.ColumnNames.IdEquipmentTransactionPhoto).IsAutoIncrement = false;
                            otherGroupEntity.ForceDataBaseGroup(dataBaseGroupNumber);
                            otherGroupEntity.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
                        }
                        // copy the columns onto the other group's record
                        otherGroupEntity.lookForOtherTablesToSave = false;
                        // Whether the row was loaded or freshly built, the non-key columns of this
                        // entity are written over it before it is queued.
                        this.Clone(otherGroupEntity);
                        tableGroups.Add(otherGroupEntity);
                    }
                    else if (base.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
                    {
                        // New row, cloned to be saved in the other database group
                        EquipmentTransactionPhoto tableGroup = this.Clone<EquipmentTransactionPhoto>();
                        // New rows are cloned before the base save, so the copies have no key yet;
                        // the key is assigned to them after this entity has been saved.
                        tableGroup.ForceDataBaseGroup(dataBaseGroupNumber);
                        tableGroup.lookForOtherTablesToSave = false; // to avoid unlimited loop causing stack overflows for custom saves
                        tableGroups.Add(tableGroup);
                    }
                }
            }
            else // this is another database group, that is being saved
            {
                // Copy entities save only the row itself, with no change log, search text or
                // performance log.
                base.Save();
                return;
            }

            DateTime startLogTime = DateTime.UtcNow; // get start time for logging purposes

            // Create datalog list filled by the logchanges function
            List<LoggingBase> logLosteList = new List<LoggingBase>();

            // Changes must be read before the base save, because the original column values are
            // compared against the current ones and that state is reset by the save.
            this.LogChanges(logLosteList);
            this.SetSearchText();
            // Base is run to save database
            base.Save();

            // Log Changes if record was updated

            if (logLosteList.Count > 0)
            {
                DataLog.ProcessLog(logLosteList);
            }

            DateTime endLogTime = DateTime.UtcNow; // log database performance after records saved
            // The elapsed time covers change logging, the save and the change log processing, but
            // not the saves to the other groups that follow.
            LogDatabasePerformance(startLogTime, endLogTime, DataAccess.QueryTypes.Save, 1, ((EntitySpaces.DynamicQuery.esDynamicQuerySerializable)this.Query).es.LastQuery);


            // saving additional database tables if enabled in session name, table, 
            foreach (EquipmentTransactionPhoto entity in tableGroups)
            {
                // For an insert the key only exists after the base save above; it is copied to
                // each group copy with auto-increment off, so every group holds the same key.
                if (forceGetAutoNumber)
                {
                    entity.IdEquipmentTransactionPhoto = (long)this.IdEquipmentTransactionPhoto;
                    entity.Meta.Columns.FindByColumnName(EquipmentTransactionPhotoMetadata.ColumnNames.IdEquipmentTransactionPhoto).IsAutoIncrement = false;
                }
                entity.Save();
            }
        }

        /// <summary>
        /// Search text hook for added or modified records; this table has no search columns.
        /// </summary>
        internal void SetSearchText()
        {
            // Runs only for added or modified rows; there are currently no search columns, so
            // nothing is set.
            if (base.RowState != EntitySpaces.Interfaces.esDataRowState.Added && base.RowState != EntitySpaces.Interfaces.esDataRowState.Modified) return;
        }

        /// <summary>
        /// Gets a column type, may need to add some in during runtime
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public string GetColumnType(string columnName)
        {
            // Names must match the column names exactly; any other name gives an empty string.
            switch (columnName)
            {
                case "IdEquipmentTransactionPhoto": return "System.Int64";
                case "IdEquipmentTransaction": return "System.Int64";
                case "IdFileLocation": return "System.Int64";
                case "EquipmentTransactionPhotoCreatedDate": return "System.DateTime";
                case "EquipmentTransactionPhotoCreatedBy": return "System.String";
                case "IdUser": return "System.Int64";
                case "EquipmentTransactionPhotoStatus": return "System.Int32";
                case "EquipmentTransactionPhotoLat": return "System.String";
                case "EquipmentTransactionPhotoLong": return "System.String";
                case "EquipmentTransactionPhotoLatLongReadTime": return "System.DateTime";
                case "IdDevice": return "System.Int64";
                case "EquipmentTransactionPhotoCreatedDateIdTimeZone": return "System.Int64";
                default: return "";
            }
        }

        /// <summary>
        /// Logs changes of an updated record to the change log list.
        /// </summary>
        /// <param name="changeLogsList"></param>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            // Only updates are logged; inserts and deletes add nothing to the list.
            if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified) // Record is being updated, log changes
            {
                object orginalValue = null;
                string currentValue = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;
                string oldValue;

                // IdEquipmentTransaction                        
                orginalValue = GetOriginalColumnValue("IdEquipmentTransaction");
                currentValue = str.IdEquipmentTransaction;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                // A field is logged only when both the original and the current value are non-null
                // and their strings differ, so a change to or from null is never logged.
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "IdEquipmentTransaction", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }        
                // IdFileLocation                        
                orginalValue = GetOriginalColumnValue("IdFileLocation");
                currentValue = str.IdFileLocation;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "IdFileLocation", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }        
                // EquipmentTransactionPhotoCreatedDate                        
                orginalValue = GetOriginalColumnValue("EquipmentTransactionPhotoCreatedDate");
                currentValue = str.EquipmentTransactionPhotoCreatedDate;
                dataType = "System.DateTime";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    oldValue = Convert.ToString(orginalValue);
                    // Dates are logged as tick counts so the log does not depend on
                    // culture-specific date formatting; for example midnight on 1 Jan 2000 is
                    // logged as 630822816000000000.
                    if (orginalValue is DateTime)
                    {
                        oldValue = ((DateTime)orginalValue).Ticks.ToString();
                        currentValue = this.EquipmentTransactionPhotoCreatedDate.Ticks.ToString();
                    }
                    AddChangeLog(oldValue, currentValue, "EquipmentTransactionPhotoCreatedDate", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }        
                // EquipmentTransactionPhotoCreatedBy                        
                orginalValue = GetOriginalColumnValue("EquipmentTransactionPhotoCreatedBy");
                currentValue = str.EquipmentTransactionPhotoCreatedBy;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "EquipmentTransactionPhotoCreatedBy", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }        
                // IdUser                        
                orginalValue = GetOriginalColumnValue("IdUser");
                currentValue = str.IdUser;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "IdUser", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }        
                // EquipmentTransactionPhotoStatus                        
                orginalValue = GetOriginalColumnValue("EquipmentTransactionPhotoStatus");
                currentValue = str.EquipmentTransactionPhotoStatus;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "EquipmentTransactionPhotoStatus", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }        
                // EquipmentTransactionPhotoLat                        
                orginalValue = GetOriginalColumnValue("EquipmentTransactionPhotoLat");
                currentValue = str.EquipmentTransactionPhotoLat;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "EquipmentTransactionPhotoLat", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }        
                // EquipmentTransactionPhotoLong                        
                orginalValue = GetOriginalColumnValue("EquipmentTransactionPhotoLong");
                currentValue = str.EquipmentTransactionPhotoLong;
                dataType = "System.String";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "EquipmentTransactionPhotoLong", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }        
                // EquipmentTransactionPhotoLatLongReadTime                        
                orginalValue = GetOriginalColumnValue("EquipmentTransactionPhotoLatLongReadTime");
                currentValue = str.EquipmentTransactionPhotoLatLongReadTime;
                dataType = "System.DateTime";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    oldValue = Convert.ToString(orginalValue);
                    if (orginalValue is DateTime)
                    {
                        oldValue = ((DateTime)orginalValue).Ticks.ToString();
                        // A cleared read time is logged as "0" ticks, although the null check
                        // above already filters out most of these cases.
                        currentValue = this.EquipmentTransactionPhotoLatLongReadTime == null ? "0" : this.EquipmentTransactionPhotoLatLongReadTime.Value.Ticks.ToString();
                    }
                    AddChangeLog(oldValue, currentValue, "EquipmentTransactionPhotoLatLongReadTime", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }        
                // IdDevice                        
                orginalValue = GetOriginalColumnValue("IdDevice");
                currentValue = str.IdDevice;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "IdDevice", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }        
                // EquipmentTransactionPhotoCreatedDateIdTimeZone                        
                orginalValue = GetOriginalColumnValue("EquipmentTransactionPhotoCreatedDateIdTimeZone");
                currentValue = str.EquipmentTransactionPhotoCreatedDateIdTimeZone;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (orginalValue != null && currentValue != null && Convert.ToString(orginalValue) != currentValue)
                {
                    AddChangeLog(Convert.ToString(orginalValue), currentValue, "EquipmentTransactionPhotoCreatedDateIdTimeZone", "", dataType, dataTypeExtraInfo, "", "", "", "", changeLogsList, false);
                }        
            }
        }


        /// <summary>
        /// Adds a change log
        /// </summary>
        /// <param name="orginalValue"></param>
        /// <param name="currentValue"></param>
        /// <param name="columnName"></param>
        /// <param name="overrideColumnName">if set the value of the this parameter will overide the value of the columnName parameter when insert to the database</param>
        /// <param name="dataType"></param>
        /// <param name="dataTypeExtraInfo"></param>
        /// <param name="enumName"></param>
        /// <param name="lookupRefFormula"></param>
        /// <param name="lookupForeignKeyFormula"></param>
        /// <param name="extraInfo"></param>
        /// <param name="changeLogsList"></param>
        /// <param name="hiddenDataChange"></param>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            DataAccess.DataChangeLogger row = new DataAccess.DataChangeLogger();
            // Set Base Values for DataLog Table and Processing Class
            row.Id = this.IdEquipmentTransactionPhoto;
            row.DataSetname = "EquipmentTransactionPhoto";

            // Set Values for Switches/Custom Columns in DataLog Table
            row.FieldName = columnName;
            row.OldValue = orginalValue;
            row.NewValue = currentValue;
            row.DataType = dataType;
            row.DisplayFieldName = overrideColumnName;
            row.EnumName = enumName;
            row.LookupRefFormula = lookupRefFormula;
            row.LookupForeignKeyFormula = lookupForeignKeyFormula;
            // The extraInfo argument is the value stored as DataTypeExtraInfo; the
            // dataTypeExtraInfo argument is not stored anywhere.
            row.DataTypeExtraInfo = extraInfo;
            row.HiddenDataChange = hiddenDataChange;

            changeLogsList.Add(row);
        }

        /// <summary>
        /// Nothing is written while the performance logger is disabled, and a null query text is
        /// replaced with an empty string.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
        {
            // Errors in performance logging are swallowed so they cannot fail the save that has
            // already been done.
            try
            {
                if (DataLog.LogDatabasePerformanceLoggerEnabled == false) return;
                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("EquipmentTransactionPhoto", startQuery, endQuery, queryStr, rowCount, queryType));
             }
            catch // Any problem with logging shouldn't cause fatal error, just don't log.
            { }
        }


        /// <summary>
        /// Deletes the record with the given primary key.
        /// </summary>
        public static void Delete(long idEquipmentTransactionPhoto)
        {
            EquipmentTransactionPhoto entity = new EquipmentTransactionPhoto();
            entity.IdEquipmentTransactionPhoto = idEquipmentTransactionPhoto;
            // Accepting changes first makes the key-only entity look like an existing unchanged
            // row, so marking it deleted produces a delete by key without loading the row.
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            // This goes through the overridden Save, so the delete also goes through the
            // connection and group logic there; nothing is change-logged.
            entity.Save();
        }

        /// <summary>
        /// Deletes the record with the given primary key using the given access type.
        /// </summary>
        public static void Delete(long idEquipmentTransactionPhoto, esSqlAccessType sqlAccessType)
        {
            EquipmentTransactionPhoto entity = new EquipmentTransactionPhoto();
            entity.IdEquipmentTransactionPhoto = idEquipmentTransactionPhoto;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }

		#region Foreign Key LazyLoads

		[System.Xml.Serialization.XmlIgnore]
		public EquipmentTransaction UpToEquipmentTransactionByIdEquipmentTransaction
		{
			get
			{
				// If lazy loading disable by the user then return null. Developer must explicity call Query.Load(s)
				if(this.es.IsLazyLoadDisabled)
				{
					return null;
				}

				// The related record is loaded at most once, and only when the foreign key is set;
				// a null key returns null without querying.
				if(this._UpToEquipmentTransactionByIdEquipmentTransaction == null && IdEquipmentTransaction != null)
				{
					this._UpToEquipmentTransactionByIdEquipmentTransaction = new EquipmentTransaction();
                    this._UpToEquipmentTransactionByIdEquipmentTransaction.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "EquipmentTransactionPhoto", "CollLoad");
					// Registering the related entity lets ApplyPreSaveKeys copy its key back after
					// a save.
					this.SetPreSave("UpToEquipmentTransactionByIdEquipmentTransaction", this._UpToEquipmentTransactionByIdEquipmentTransaction);
					this._UpToEquipmentTransactionByIdEquipmentTransaction.Query.Where(this._UpToEquipmentTransactionByIdEquipmentTransaction.Query.IdEquipmentTransaction == this.IdEquipmentTransaction);
                    this._UpToEquipmentTransactionByIdEquipmentTransaction.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "EquipmentTransactionPhoto", "CollLoad");
					this._UpToEquipmentTransactionByIdEquipmentTransaction.Query.Load();
				}

				return this._UpToEquipmentTransactionByIdEquipmentTransaction;
			}
			
			set
			{
				// The old registration is removed first so a replaced or cleared relation no
				// longer overwrites the foreign key on save.
				this.RemovePreSave("UpToEquipmentTransactionByIdEquipmentTransaction");
				

				if(value == null)
				{
					this.IdEquipmentTransaction = null;
					this._UpToEquipmentTransactionByIdEquipmentTransaction = null;
				}
				else
				{
					this.IdEquipmentTransaction = value.IdEquipmentTransaction;
					this._UpToEquipmentTransactionByIdEquipmentTransaction = value;
					this.SetPreSave("UpToEquipmentTransactionByIdEquipmentTransaction", this._UpToEquipmentTransactionByIdEquipmentTransaction);
					
				}
				
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public FileLocation UpToFileLocationByIdFileLocation
		{
			get
			{
				// If lazy loading disable by the user then return null. Developer must explicity call Query.Load(s)
				if(this.es.IsLazyLoadDisabled)
				{
					return null;
				}

				if(this._UpToFileLocationByIdFileLocation == null && IdFileLocation != null)
				{
					this._UpToFileLocationByIdFileLocation = new FileLocation();
                    this._UpToFileLocationByIdFileLocation.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "EquipmentTransactionPhoto", "CollLoad");
					this.SetPreSave("UpToFileLocationByIdFileLocation", this._UpToFileLocationByIdFileLocation);
					this._UpToFileLocationByIdFileLocation.Query.Where(this._UpToFileLocationByIdFileLocation.Query.IdFileLocation == this.IdFileLocation);
                    this._UpToFileLocationByIdFileLocation.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "EquipmentTransactionPhoto", "CollLoad");
					this._UpToFileLocationByIdFileLocation.Query.Load();
				}

				return this._UpToFileLocationByIdFileLocation;
			}
			
			set
			{
				this.RemovePreSave("UpToFileLocationByIdFileLocation");
				

				if(value == null)
				{
					this.IdFileLocation = null;
					this._UpToFileLocationByIdFileLocation = null;
				}
				else
				{
					this.IdFileLocation = value.IdFileLocation;
					this._UpToFileLocationByIdFileLocation = value;
					this.SetPreSave("UpToFileLocationByIdFileLocation", this._UpToFileLocationByIdFileLocation);
					
				}
				
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public User UpToUserByIdUser
		{
			get
			{
				// If lazy loading disable by the user then return null. Developer must explicity call Query.Load(s)
				if(this.es.IsLazyLoadDisabled)
				{
					return null;
				}

				if(this._UpToUserByIdUser == null && IdUser != null)
				{
					this._UpToUserByIdUser = new User();
                    this._UpToUserByIdUser.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "EquipmentTransactionPhoto", "CollLoad");
					this.SetPreSave("UpToUserByIdUser", this._UpToUserByIdUser);
					this._UpToUserByIdUser.Query.Where(this._UpToUserByIdUser.Query.IdUser == this.IdUser);
                    this._UpToUserByIdUser.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "EquipmentTransactionPhoto", "CollLoad");
					this._UpToUserByIdUser.Query.Load();
				}

				return this._UpToUserByIdUser;
			}
			
			set
			{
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

        #region Apply Pre Save Data


        /// <summary>
        /// Each linked parent's key is copied into the foreign key, which picks up keys assigned
        /// when the parents were saved; deleted rows are left alone.
        /// </summary>
        protected override void ApplyPreSaveKeys()
        {
			// Update Parent Relationships after Save
         
            if (!this.es.IsDeleted && this._UpToEquipmentTransactionByIdEquipmentTransaction != null)
            {
                this.IdEquipmentTransaction = this._UpToEquipmentTransactionByIdEquipmentTransaction.IdEquipmentTransaction;
            }
         
            if (!this.es.IsDeleted && this._UpToFileLocationByIdFileLocation != null)
            {
                this.IdFileLocation = this._UpToFileLocationByIdFileLocation.IdFileLocation;
            }
         
            if (!this.es.IsDeleted && this._UpToUserByIdUser != null)
            {
                this.IdUser = this._UpToUserByIdUser.IdUser;
            }
         
        }

        #endregion
	}
}
