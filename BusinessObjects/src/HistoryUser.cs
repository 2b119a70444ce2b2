/*
 * Entity for one HistoryUser row that, when saved, also mirrors the row into the other database
 * groups SessionData marks as sharing the table. Save picks a connection for forceDatabaseGroup
 * and builds one mirror per other group: it loads the existing copy for a modified row and clones
 * the row when it was added. It then writes this row with change logging and timing and saves the
 * mirrors afterwards, giving added mirrors the newly generated key. Mirrors have
 * lookForOtherTablesToSave cleared, so their Save does only the base save. The lazy Client and
 * User properties load parent rows, and ApplyPreSaveKeys copies their keys back before saving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Data;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;
namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'HistoryUser' table
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("HistoryUser")]
	public class HistoryUser : esHistoryUser
	{
        public HistoryUser()
        {
        }

        /// <summary>
        /// When false, Save performs only the base save, with no mirroring, change logging, search
        /// text or timing; mirror copies get false so saving one does not start another round of
        /// mirroring.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}
        
        override public esEntity CreateInstance()
        {
            return new HistoryUser();
        }
        public override T Clone<T>()
        {
            T instance = new T();

            // Any column whose name starts with "id" in any case is skipped. So IdHistoryUser,
            // IdUser and IdClient are not copied, while HistoryUserIdPk is copied because it
            // starts with "Hi"; callers set the key afterwards, as Save does.
            foreach (string columnName in GetCurrentListOfColumns())
            {
                if (!columnName.ToLower().StartsWith("id"))
                {
                    object columnVal = this.GetColumn(columnName);
                    ((esEntity)(object)instance).SetColumn(columnName, columnVal);

                }
            }
            return instance;
        }

        /// <summary>
        /// Applies the same "id" filter but writes into an existing entity; Save uses it to
        /// overwrite a loaded mirror with this row's current non-id values.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (string columnName in GetCurrentListOfColumns())
            {
                if (!columnName.ToLower().StartsWith("id"))
                {
                    object columnVal = this.GetColumn(columnName);
                    entity.SetColumn(columnName, columnVal);
                }
            }
        }

        public override void Save()
        {
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, 
                                                                          "HistoryUser", "Save");

         

            // RowState is read before base.Save runs; later it decides whether mirrors must
            // receive the key generated by this insert.
            bool isAddedNew = this.RowState == esDataRowState.Added ;
            List<HistoryUser> otherDatabaseGroupObjColl = new List<HistoryUser>();
            if (lookForOtherTablesToSave)
            {
            // An empty list means the loop does nothing and only this row is saved.
            List<int> otherDatabaseGroupToLstCommon = SessionData.IfCommonSavetoOtherGroupNumbers("HistoryUser", forceDatabaseGroup);
                foreach (int item in otherDatabaseGroupToLstCommon)
                {
                    
                    // Issue in Save of common table when an user update the entity
                    if (this.RowState == esDataRowState.Modified)
                    {
                        
                        HistoryUser otherObj = new HistoryUser();
                        otherObj.ForceDataBaseGroup(item);
                        // If no copy exists in that group, a new copy is built with the same key.
                        // Auto-increment is switched off for the key column so the given value is
                        // inserted as it stands, and the copy is marked Added. This branch is
                        // never taken for group 0.
                        if (!otherObj.LoadByPrimaryKey(this.IdHistoryUser) &&  item != 0)  // Issue with Zero (0) Data Setup
                        {
                            otherObj = this.Clone<HistoryUser>();
                            otherObj.IdHistoryUser = this.IdHistoryUser;
                            otherObj.Meta.Columns.FindByColumnName("IdHistoryUser").IsAutoIncrement = false;
                            otherObj.ForceDataBaseGroup(item);
                            otherObj.RowState = esDataRowState.Added;
                        }
                        otherObj.lookForOtherTablesToSave = false;
                        // Whether loaded or rebuilt, the mirror ends up with this row's current
                        // non-id values.
                        this.Clone(otherObj);

                        otherDatabaseGroupObjColl.Add(otherObj);
                    }
                    else if (this.RowState == esDataRowState.Added)
                    {
                        // An added row has no generated key yet; the key is copied into this
                        // mirror after base.Save.
                        HistoryUser otherObj = this.Clone<HistoryUser>();
                        otherObj.ForceDataBaseGroup(item);
                        otherObj.lookForOtherTablesToSave = false;
                        otherDatabaseGroupObjColl.Add(otherObj);

                    }


                }
            }
            else // Call from "Other Commnon Group Database Save"
            {
                // Reached only for mirror copies built by another HistoryUser's Save.
                base.Save();
                return;
            }
            



            DateTime startQuery = DateTime.UtcNow;
            // Tracing Log
            List<LoggingBase> changeLogsList = new List<LoggingBase>();
            // Must run before base.Save, while the row is still Modified and its original column
            // values are readable.
            LogChanges(changeLogsList);          

            SetSearchText();

            base.Save();

            if (changeLogsList.Count > 0)
            {
                DataLog.ProcessLog(changeLogsList);
            }

            DateTime endQuery = DateTime.UtcNow;
            LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);

            // Mirrors are saved only after this row's save has returned, so if base.Save throws,
            // no mirror is written. A deleted row builds no mirrors, because only Modified and
            // Added rows are copied.
            foreach (HistoryUser item in otherDatabaseGroupObjColl)
            {
                if (isAddedNew)
                {
                   
                    // Example: if the insert generated IdHistoryUser 57, each added mirror is
                    // inserted with key 57 rather than a value from its own group.
                    item.IdHistoryUser = this.IdHistoryUser;
                    item.Meta.Columns.FindByColumnName("IdHistoryUser").IsAutoIncrement = false;
                }
                item.Save();
            }


        }


		internal void SetSearchText()
		{
			// Rows that are unchanged or deleted return at once.
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
				return;
			String tmp = string.Empty;
            
        }
        /// <summary>
        /// Maps a column name to its .NET type name; the match is case-sensitive and an unknown
        /// name gives an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {

                case "IdHistoryUser":
                    return "System.Int64";
                case "IdUser":
                    return "System.Int64";
                case "IdClient":
                    return "System.Int64";
                case "HistoryUserDate":
                    return "System.DateTime";
                case "HistoryUserType":
                    return "System.Int32";
                case "HistoryUserActivity":
                    return "System.Int32";
                case "HistoryUserIdPk":
                    return "System.Int64";

            }
            return "";
        }
        /// <summary>
        /// Only Modified rows produce entries. Each of the five non-key columns is compared as text
        /// between its original value and its current string value. If either side is null, for
        /// example a column that goes from null to a value, no entry is made. IdHistoryUser itself
        /// is never compared.
        /// </summary>
        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
                object originalValue = null;
                string actualVal = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;

                originalValue = this.GetOriginalColumnValue("IdUser"); 
                actualVal = this.str.IdUser;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                // Example: an original IdUser of 12 and a current "15" differ, so an entry with
                // old value "12" and new value "15" is added.
                if (originalValue != null && actualVal != null && Convert.ToString(originalValue) != actualVal)
                {
                    string orgValCast = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string overrideColumnName = "IdUser";
                    string command = "";
                    this.AddChangeLog(orgValCast, actualVal, overrideColumnName, command, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalValue = this.GetOriginalColumnValue("IdClient"); 
                actualVal = this.str.IdClient;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && actualVal != null && Convert.ToString(originalValue) != actualVal)
                {
                    string orgValCast = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string overrideColumnName = "IdClient";
                    string command = "";
                    this.AddChangeLog(orgValCast, actualVal, overrideColumnName, command, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalValue = this.GetOriginalColumnValue("HistoryUserDate"); 
                actualVal = this.str.HistoryUserDate;
                dataType = "System.DateTime";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && actualVal != null && Convert.ToString(originalValue) != actualVal)
                {
                    string orgValCast = Convert.ToString(originalValue);

                    // The values are compared as strings, but a differing date is logged as ticks
                    // on both sides so the stored values do not depend on string formatting.
                    if (originalValue is DateTime) {
                        DateTime date = (DateTime)originalValue;
                        orgValCast = date.Ticks.ToString();
                        actualVal = this.HistoryUserDate.Ticks.ToString();
                    }

                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string overrideColumnName = "HistoryUserDate";
                    string command = "";
                    this.AddChangeLog(orgValCast, actualVal, overrideColumnName, command, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalValue = this.GetOriginalColumnValue("HistoryUserType"); 
                actualVal = this.str.HistoryUserType;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && actualVal != null && Convert.ToString(originalValue) != actualVal)
                {
                    string orgValCast = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string overrideColumnName = "HistoryUserType";
                    string command = "";
                    this.AddChangeLog(orgValCast, actualVal, overrideColumnName, command, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalValue = this.GetOriginalColumnValue("HistoryUserActivity"); 
                actualVal = this.str.HistoryUserActivity;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && actualVal != null && Convert.ToString(originalValue) != actualVal)
                {
                    string orgValCast = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string overrideColumnName = "HistoryUserActivity";
                    string command = "";
                    this.AddChangeLog(orgValCast, actualVal, overrideColumnName, command, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalValue = this.GetOriginalColumnValue("HistoryUserIdPk"); 
                actualVal = this.str.HistoryUserIdPk;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;
                if (originalValue != null && actualVal != null && Convert.ToString(originalValue) != actualVal)
                {
                    string orgValCast = Convert.ToString(originalValue);
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string extraInfo = "";
                    string overrideColumnName = "HistoryUserIdPk";
                    string command = "";
                    this.AddChangeLog(orgValCast, actualVal, overrideColumnName, command, dataType, dataTypeExtraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
            }
        }
        /// <summary>
        /// Arguments map by position. The column name that LogChanges passes arrives as columnName
        /// and becomes FieldName. The empty command arrives as overrideColumnName and becomes
        /// DisplayFieldName. DataTypeExtraInfo takes extraInfo, not dataTypeExtraInfo.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange)
        {
            changeLogsList.Add(new DataChangeLogger()
            { 
            Id = this.IdHistoryUser,
            DataSetname = "HistoryUser",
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

        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, 
                                                    QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                // When performance logging is switched off, nothing is built or sent.
                if (DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled == false)
                {
                    return;
                }

                // The query text goes through IfNullOrEmpty with an empty-string fallback before
                // it is handed to the logger.
                queryStr = queryStr.IfNullOrEmpty(string.Empty); 
                DatabasePerformanceLogger logger = new DatabasePerformanceLogger("HistoryUser", startQuery, endQuery, 
                                                                                  queryStr, rowCount, queryType);
                DataAccess.DataLog.ProcessLog(logger);
            }
            catch
            {}
        }
		/// <summary>
		/// Permanently deletes a row in the database.
		/// </summary>
        public static void Delete(long idHistoryUser)
        {
            // Builds a stub holding only the key. AcceptChanges makes it unchanged so
            // MarkAsDeleted yields a deleted row, and Save deletes by key without loading the row
            // first. Through the Save override, no mirror is built for a deleted row.
            HistoryUser tmp = new HistoryUser { IdHistoryUser = idHistoryUser};
            tmp.AcceptChanges();
            tmp.MarkAsDeleted();
			tmp.Save();
        }

		/// <summary>
		/// Permanently deletes a row in the database using the given access type.
		/// </summary>
        public static void Delete(long idHistoryUser, esSqlAccessType sqlAccessType)
        {
            HistoryUser tmp = new HistoryUser { IdHistoryUser = idHistoryUser};
            tmp.AcceptChanges();
            tmp.MarkAsDeleted();
			tmp.Save(sqlAccessType);
        }

        /// <summary>
		/// Loads a <see cref="BusinessObjects.HistoryUser"/>.<c>UpToClientByIdClient</c> object.
		/// </summary>
		[XmlIgnore]
		public Client UpToClientByIdClient
		{
			get
			{
				// This check comes before the cache, so with lazy loading disabled the property
				// returns null even when a parent is already cached.
				if (this.es.IsLazyLoadDisabled) return null;
				if(this._UpToClientByIdClient == null)
				{
					// With a null IdClient nothing is loaded and null is returned; the next read
					// tries again.
					if(this.IdClient != null)
					{
					this._UpToClientByIdClient = new Client();
                    this._UpToClientByIdClient.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, 
                                                                                                        "HistoryUser", "CollLoad");
                    // The parent is registered before loading, and ApplyPreSaveKeys later reads
                    // the cached parent's key.
                    this.SetPreSave("UpToClientByIdClient", this._UpToClientByIdClient);
					this._UpToClientByIdClient.Query.Where(this._UpToClientByIdClient.Query.IdClient == this.IdClient);
                    // The query's own connection is named separately from the entity's, and both
                    // point to the group chosen for forceDatabaseGroup.
                    this._UpToClientByIdClient.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, 
                                                                                                                "HistoryUser", "CollLoad");
					this._UpToClientByIdClient.Query.Load();
					}
				}
				return this._UpToClientByIdClient;
			}
			
			set
			{
                // Any earlier registration is removed first, so a replaced or cleared parent is
                // not used at save time.
                this.RemovePreSave("UpToClientByIdClient");
				
				if(value == null)
				{
					this.IdClient = null;
					this._UpToClientByIdClient = null;
				}
				else
				{
					// The key is copied at once; ApplyPreSaveKeys copies it again at save time, so
					// a key the parent receives later is still picked up.
					this.IdClient = value.IdClient;
					this._UpToClientByIdClient = value;
					this.SetPreSave("UpToClientByIdClient", this._UpToClientByIdClient);
				}
				
			}
		}

        /// <summary>
		/// Loads a <see cref="BusinessObjects.HistoryUser"/>.<c>UpToUserByIdUser</c> object.
		/// </summary>
		[XmlIgnore]
		public User UpToUserByIdUser
		{
			get
			{
				// Works like UpToClientByIdClient, using IdUser and the User table.
				if (this.es.IsLazyLoadDisabled) return null;
				if(this._UpToUserByIdUser == null)
				{
					if(this.IdUser != null)
					{
					this._UpToUserByIdUser = new User();
                    this._UpToUserByIdUser.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, 
                                                                                                    "HistoryUser", "CollLoad");
                    this.SetPreSave("UpToUserByIdUser", this._UpToUserByIdUser);
					this._UpToUserByIdUser.Query.Where(this._UpToUserByIdUser.Query.IdUser == this.IdUser);
                    this._UpToUserByIdUser.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, 
                                                                                                           "HistoryUser", "CollLoad");
					this._UpToUserByIdUser.Query.Load();
					}
				}
				return this._UpToUserByIdUser;
			}
			
			set
			{
                // As with the client setter, clearing or replacing the user drops the old
                // registration before the key is updated.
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
  

        protected override void ApplyPreSaveKeys()
        {
            // Skipped for deleted rows. A cached parent wins: if IdClient was set directly to 9
            // after a client with key 4 was cached, the row is saved with 4.
            if (!this.es.IsDeleted && this._UpToClientByIdClient != null)
            {
                this.IdClient = this._UpToClientByIdClient.IdClient;
            }
            if (!this.es.IsDeleted && this._UpToUserByIdUser != null)
            {
                this.IdUser = this._UpToUserByIdUser.IdUser;
            }
        }
    }

}
