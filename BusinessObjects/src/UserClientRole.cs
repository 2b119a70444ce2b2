/*
 * Persists UserClientRole rows and mirrors each insert or update into the other database groups
 * that SessionData.IfCommonSavetoOtherGroupNumbers returns for the table. Save first builds a copy
 * for each group, with lookForOtherTablesToSave cleared on the copy. It then saves itself with
 * change logging, search text and timing, and afterwards saves the copies, giving inserted copies
 * the key that was just generated. LogChanges and AddChangeLog turn changed column values into
 * DataChangeLogger entries for DataLog. Two lazy navigation properties load the related
 * SecurityRole and UserClient, and ApplyPreSaveKeys copies their keys back. The collection saves
 * items one by one through the entity Save when other groups exist, or otherwise in one batch with
 * the same logging.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataAccess;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("UserClientRole")]
	public class UserClientRole : esUserClientRole
	{
        /// <summary>
        /// When true, Save fans this row out to the other database groups. Copies built inside Save
        /// have it set to false, so their own Save goes straight to base.Save and never builds
        /// further copies of itself.
        /// </summary>
        internal bool lookForOtherTablesToSave = true;

		public UserClientRole()
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

	    public override esEntity CreateInstance()
	    {
		    return new UserClientRole();
	    }

        /// <summary>
        /// Builds a new T and copies every column whose lower-cased name does not start with "id".
        /// Here that skips IdUserClientRole, IdUserClient and IdSecurityRole, while
        /// UserClientRoleCreatedIdUser is copied because its name starts with "User". Keys on the
        /// copy keep their defaults unless the caller sets them.
        /// </summary>
        public override T Clone<T>()
        {
            T clonedEntity = Activator.CreateInstance<T>();
            foreach (string columnName in GetCurrentListOfColumns())
            {
                if (!columnName.ToLower().StartsWith("id"))
                {
                    { object colVal = GetColumn(columnName); ((esEntity)(object)clonedEntity).SetColumn(columnName, colVal); }
                }
            }
            return clonedEntity;
        }

        /// <summary>
        /// Uses the same column filter as the generic Clone but writes into an existing entity, so
        /// Save can overwrite a row loaded from another group with this row's current non-key
        /// values.
        /// </summary>
        public void Clone(esEntity entity)
        {
            foreach (string columnName in GetCurrentListOfColumns())
            {
                if (!columnName.ToLower().StartsWith("id"))
                {
                    { object colVal = GetColumn(columnName); entity.SetColumn(columnName, colVal); }
                }
            }
        }

        public override void Save()
        {
            // SessionData maps SQL1, the forced group and the table name to a connection name, so
            // this row is written to its own group's database.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "UserClientRole", "Save");
            // Captured before base.Save runs, so the final loop does not depend on whatever state
            // the row is left in after saving.
            var savingAdded = (RowState == esDataRowState.Added);
            // This local list shares the field's name; the check below reads the field through
            // "this.", and later code fills and walks the list.
            var lookForOtherTablesToSave = new List<UserClientRole>();
            if (this.lookForOtherTablesToSave)
            {
                // An empty result leaves the list empty, and only this row is saved, still with
                // logging and timing.
                var dbGroups = SessionData.IfCommonSavetoOtherGroupNumbers("UserClientRole", this.forceDatabaseGroup);
                // Only Modified and Added rows get copies; a Deleted row, such as one from Delete,
                // queues none and is removed only through this row's connection.
                foreach (var groupNumber in dbGroups)
                {
                    // For an update, the same key is looked up in each other group. If found, that
                    // row's non-key columns are overwritten below, and it is saved there as a
                    // modified row.
                    if (RowState == esDataRowState.Modified)
                    {
                        //look to see if this row exists, if not then do a save with this row
                        var testExsits = new UserClientRole();
                        testExsits.ForceDataBaseGroup(groupNumber);
                        // Group 0 is never given an insert copy here, so a row missing from group
                        // 0 is skipped rather than becoming an Added copy.
                        if (!testExsits.LoadByPrimaryKey(this.IdUserClientRole))
                        {
                            if (groupNumber == 0) continue;
                            // A row missing from a non-zero group is recreated as an insert. Clone
                            // supplies the non-key columns, the key is set explicitly, and
                            // auto-increment is turned off on the copy so the insert keeps this
                            // row's key instead of generating a new one.
                            testExsits = this.Clone<UserClientRole>();
                            testExsits.IdUserClientRole = IdUserClientRole;
                            testExsits.Meta.Columns.FindByColumnName("IdUserClientRole").IsAutoIncrement = false;
                            testExsits.ForceDataBaseGroup(groupNumber);
                            testExsits.RowState = esDataRowState.Added;
                        }
                        testExsits.lookForOtherTablesToSave = false;
                        // Runs for both the loaded row and the newly built copy, overwriting their
                        // non-key columns with this row's current values.
                        this.Clone(testExsits);
                        lookForOtherTablesToSave.Add(testExsits);
                    }
                    else if (RowState == esDataRowState.Added)
                    {
                        // For an insert, the copies are built now, but the key is not known until
                        // base.Save runs, so the final loop fills it in.
                        var testAdd = this.Clone<UserClientRole>();
                        testAdd.ForceDataBaseGroup(groupNumber);
                        testAdd.lookForOtherTablesToSave = false;
                        lookForOtherTablesToSave.Add(testAdd);
                    }
                }
            }
            else
            {
                // Copies and any entity with the flag cleared take this path: a plain save with no
                // change log, no search text and no performance entry.
                base.Save();                
                return;
            }
            var startQuery = DateTime.UtcNow;
            var changeLogsList = new List<LoggingBase>();
            // LogChanges checks RowState and reads original column values, so it runs before
            // base.Save writes the row.
            this.LogChanges(changeLogsList);
            this.SetSearchText();
            base.Save();
            if (changeLogsList.Count > 0)
            {
                DataAccess.DataLog.ProcessLog(changeLogsList);
            }
            var endQuery = DateTime.UtcNow;
            // The timing covers change logging, the save and log processing. The last query text
            // of this entity's Query is passed as the logged SQL.
            LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

            // Copies are saved only after this row, so an insert can hand them its generated key.
            // For example, with groups 2 and 3 and a new row given key 57, both copies are set to
            // 57 with auto-increment off and inserted into groups 2 and 3. Each copy takes the
            // plain save path because its flag is false.
            foreach (var rowRef in lookForOtherTablesToSave)
            {
                if (savingAdded)
                {
                    rowRef.IdUserClientRole = this.IdUserClientRole;
                    rowRef.Meta.Columns.FindByColumnName("IdUserClientRole").IsAutoIncrement = false;
                }
                rowRef.Save();
            }
        }

        internal void SetSearchText()
        {
            if (RowState != esDataRowState.Added && RowState != esDataRowState.Modified) return;
            var searchText = string.Empty;
        }

        /// <summary>
        /// Maps a column name to its .NET type name as text. Any other name, including one that
        /// differs only in case, returns an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case "IdUserClientRole":								return "System.Int64";
                case "IdUserClient":								return "System.Int64";
                case "UserClientRoleStatus":								return "System.Int32";
                case "IdSecurityRole":								return "System.Int64";
                case "UserClientRoleCreatedDate":								return "System.DateTime";
                case "UserClientRoleCreatedIdUser":								return "System.Int64";
                default: return "";
            }
        }

        /// <summary>
        /// Only Modified rows produce entries. For the five columns other than IdUserClientRole, it
        /// compares the original value, turned into text by Convert.ToString, with the str text of
        /// the current value. An entry is added only when both are non-null and the texts differ,
        /// so a column changed to or from null is not logged.
        /// </summary>
        internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
        {
            if (this.RowState == esDataRowState.Modified)
            {
                object originalVal = null;
                string currentVal = null;
                string dataType = string.Empty;
                string dataTypeExtraInfo = string.Empty;

                originalVal = this.GetOriginalColumnValue("IdUserClient");
                currentVal = str.IdUserClient;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;

                if (originalVal != null && currentVal != null && Convert.ToString(originalVal) != currentVal)
                {
                    string original = Convert.ToString(originalVal);
                    const bool hiddenDataChange = false;
                    const string enumName = "";
                    const string lookupRefFormula = "";
                    const string lookupForeignKeyFormula = "";
                    const string extraInfo = "";
                    string columnName = "IdUserClient";
                    string overrideColumnName = "";
                    AddChangeLog(original, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula,
                        lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalVal = this.GetOriginalColumnValue("UserClientRoleStatus");
                currentVal = str.UserClientRoleStatus;
                dataType = "System.Int32";
                dataTypeExtraInfo = string.Empty;

                if (originalVal != null && currentVal != null && Convert.ToString(originalVal) != currentVal)
                {
                    string original = Convert.ToString(originalVal);
                    const bool hiddenDataChange = false;
                    const string enumName = "";
                    const string lookupRefFormula = "";
                    const string lookupForeignKeyFormula = "";
                    const string extraInfo = "";
                    string columnName = "UserClientRoleStatus";
                    string overrideColumnName = "";
                    AddChangeLog(original, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula,
                        lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalVal = this.GetOriginalColumnValue("IdSecurityRole");
                currentVal = str.IdSecurityRole;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;

                if (originalVal != null && currentVal != null && Convert.ToString(originalVal) != currentVal)
                {
                    string original = Convert.ToString(originalVal);
                    const bool hiddenDataChange = false;
                    const string enumName = "";
                    const string lookupRefFormula = "";
                    const string lookupForeignKeyFormula = "";
                    const string extraInfo = "";
                    string columnName = "IdSecurityRole";
                    string overrideColumnName = "";
                    AddChangeLog(original, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula,
                        lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalVal = this.GetOriginalColumnValue("UserClientRoleCreatedDate");
                currentVal = str.UserClientRoleCreatedDate;
                dataType = "System.DateTime";
                dataTypeExtraInfo = string.Empty;

                if (originalVal != null && currentVal != null && Convert.ToString(originalVal) != currentVal)
                {
                    string original = Convert.ToString(originalVal);

                    // The comparison above still uses text; once a DateTime change is found, both
                    // logged values switch to tick counts, so the entry holds exact instants
                    // rather than culture-formatted text.
                    if (originalVal is DateTime)
                    {
                        DateTime dateVal = (DateTime)originalVal;
                        original = dateVal.Ticks.ToString();
                        currentVal = UserClientRoleCreatedDate.Ticks.ToString();
                    }
                    const bool hiddenDataChange = false;
                    const string enumName = "";
                    const string lookupRefFormula = "";
                    const string lookupForeignKeyFormula = "";
                    const string extraInfo = "";
                    string columnName = "UserClientRoleCreatedDate";
                    string overrideColumnName = "";
                    AddChangeLog(original, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula,
                        lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
                originalVal = this.GetOriginalColumnValue("UserClientRoleCreatedIdUser");
                currentVal = str.UserClientRoleCreatedIdUser;
                dataType = "System.Int64";
                dataTypeExtraInfo = string.Empty;

                if (originalVal != null && currentVal != null && Convert.ToString(originalVal) != currentVal)
                {
                    string original = Convert.ToString(originalVal);
                    const bool hiddenDataChange = false;
                    const string enumName = "";
                    const string lookupRefFormula = "";
                    const string lookupForeignKeyFormula = "";
                    const string extraInfo = "";
                    string columnName = "UserClientRoleCreatedIdUser";
                    string overrideColumnName = "";
                    AddChangeLog(original, currentVal, columnName, overrideColumnName, dataType, dataTypeExtraInfo, enumName, lookupRefFormula,
                        lookupForeignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
                }
            }
        }

        /// <summary>
        /// Each entry is keyed by IdUserClientRole under the data set name "UserClientRole", and
        /// overrideColumnName becomes the display field name.
        /// </summary>
        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo,
            string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList,
            bool hiddenDataChange)
        {
            changeLogsList.Add(new DataAccess.DataChangeLogger { Id = this.IdUserClientRole, DataSetname = "UserClientRole", FieldName = columnName, OldValue = orginalValue,
                NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula,
                LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange});
        }


        /// <summary>
        /// Returns at once when DataLog has performance logging turned off. A null query text is
        /// passed through IfNullOrEmpty with an empty default, and any exception is swallowed, so a
        /// logging failure cannot make a finished save throw.
        /// </summary>
        internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
        {
            try
            {
                if (!DataLog.LogDatabasePerformanceLoggerEnabled) return;
                queryStr = queryStr.IfNullOrEmpty(string.Empty);
                DataLog.ProcessLog(new DatabasePerformanceLogger("UserClientRole", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
                //keep it quite and swallow any data issues
            }
        }


        /// <summary>
        /// Deletes by key without loading the row. The entity gets only its key, AcceptChanges
        /// makes it look like an unchanged loaded row, and MarkAsDeleted then flags it for deletion
        /// before the parameterless Save above runs.
        /// </summary>
        public static void Delete(long idUserClientRole)
        {
            UserClientRole tempEntity = new UserClientRole();
            tempEntity.IdUserClientRole = idUserClientRole;
            tempEntity.AcceptChanges();
            tempEntity.MarkAsDeleted();
            tempEntity.Save();
        }
        /// <summary>
        /// Same steps, but the access type is passed to the Save overload that takes it.
        /// </summary>
        public static void Delete(long idUserClientRole, esSqlAccessType sqlAccessType)
        {
            UserClientRole tempEntity = new UserClientRole();
            tempEntity.IdUserClientRole = idUserClientRole;
            tempEntity.AcceptChanges();
            tempEntity.MarkAsDeleted();
            tempEntity.Save(sqlAccessType);
        }

		#region OneToOne

		/// <summary>
		/// On first read, loads the SecurityRole whose key equals IdSecurityRole and caches it.
		/// Returns null when lazy loading is disabled, and stays null while IdSecurityRole is null.
		/// The new object is cached and returned even if Load finds no row, and it is registered
		/// with SetPreSave under the property name.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public BusinessObjects.SecurityRole UpToSecurityRoleByIdSecurityRole
		{
			get
			{
				if(this.es.IsLazyLoadDisabled) return null;

				if(this._UpToSecurityRoleByIdSecurityRole == null)
				{
					if(this.IdSecurityRole != null)
					{
						this._UpToSecurityRoleByIdSecurityRole = new SecurityRole();
						this._UpToSecurityRoleByIdSecurityRole.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "UserClientRole", "CollLoad");
						this.SetPreSave("UpToSecurityRoleByIdSecurityRole", this._UpToSecurityRoleByIdSecurityRole);
						this._UpToSecurityRoleByIdSecurityRole.Query.Where(this._UpToSecurityRoleByIdSecurityRole.Query.IdSecurityRole == this.IdSecurityRole);
                        // The query holds its own connection setting, so the same group-based
                        // connection name is set on it before Load.
                        this._UpToSecurityRoleByIdSecurityRole.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "UserClientRole", "CollLoad");
						this._UpToSecurityRoleByIdSecurityRole.Query.Load();
					}
				}

				return this._UpToSecurityRoleByIdSecurityRole;
			}
			
			// Always drops the old pre-save registration first. Null clears both the foreign key
			// and the cache, while a value copies its IdSecurityRole into this row and is
			// registered again.
			set
			{
				this.RemovePreSave("UpToSecurityRoleByIdSecurityRole");
				

				if(value == null)
				{
					this.IdSecurityRole = null;
					this._UpToSecurityRoleByIdSecurityRole = null;
				}
				else
				{
					this.IdSecurityRole = value.IdSecurityRole;
					this._UpToSecurityRoleByIdSecurityRole = value;
					this.SetPreSave("UpToSecurityRoleByIdSecurityRole", this._UpToSecurityRoleByIdSecurityRole);
				}
				
			}
		}
		#endregion
		
		#region OneToOne

		/// <summary>
		/// Same lazy load, cache and pre-save pattern as UpToSecurityRoleByIdSecurityRole, keyed by
		/// IdUserClient.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public BusinessObjects.UserClient UpToUserClientByIdUserClient
		{
			get
			{
				if(this.es.IsLazyLoadDisabled) return null;

				if(this._UpToUserClientByIdUserClient == null)
				{
					if(this.IdUserClient != null)
					{
						this._UpToUserClientByIdUserClient = new UserClient();
						this._UpToUserClientByIdUserClient.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "UserClientRole", "CollLoad");
						this.SetPreSave("UpToUserClientByIdUserClient", this._UpToUserClientByIdUserClient);
						this._UpToUserClientByIdUserClient.Query.Where(this._UpToUserClientByIdUserClient.Query.IdUserClient == this.IdUserClient);
                        this._UpToUserClientByIdUserClient.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "UserClientRole", "CollLoad");
						this._UpToUserClientByIdUserClient.Query.Load();
					}
				}

				return this._UpToUserClientByIdUserClient;
			}
			
			set
			{
				this.RemovePreSave("UpToUserClientByIdUserClient");
				

				if(value == null)
				{
					this.IdUserClient = null;
					this._UpToUserClientByIdUserClient = null;
				}
				else
				{
					this.IdUserClient = value.IdUserClient;
					this._UpToUserClientByIdUserClient = value;
					this.SetPreSave("UpToUserClientByIdUserClient", this._UpToUserClientByIdUserClient);
				}
				
			}
		}
		#endregion
		
		/// <summary>
		/// For each navigation object that was read or set, copies its key into the matching
		/// foreign key unless this row is deleted. A key the related object holds at this point
		/// therefore replaces the one copied when it was attached.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if(!this.es.IsDeleted && this._UpToSecurityRoleByIdSecurityRole != null)
			{
				this.IdSecurityRole = this._UpToSecurityRoleByIdSecurityRole.IdSecurityRole;
			}
			if(!this.es.IsDeleted && this._UpToUserClientByIdUserClient != null)
			{
				this.IdUserClient = this._UpToUserClientByIdUserClient.IdUserClient;
			}
		}
	}




	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("UserClientRoleCollection")]
	public class UserClientRoleCollection : esUserClientRoleCollection, IEnumerable<UserClientRole>
	{
		public UserClientRoleCollection()
		{

		}

		/// <summary>
		/// Searches rows already in the collection, not the database. It returns null when none
		/// match and throws when more than one does, as SingleOrDefault does.
		/// </summary>
		public UserClientRole FindByPrimaryKey(long idUserClientRole)
		{
			return this.SingleOrDefault(e => e.IdUserClientRole == idUserClientRole);
		}

		/// <summary>
		/// Loads rows from a raw SQL statement and returns the base Load result.
		/// </summary>
		public bool LoadFromSql(string sql)
		{
			return this.Load(esQueryType.SQL, sql);
		}


        /// <summary>
        /// When other groups are configured, each item is forced to the collection's group and
        /// saved on its own, so every row gets the fan-out, logging and timing of
        /// UserClientRole.Save. Otherwise, changes for all items are gathered first, the whole
        /// collection is saved in one base call, and a single performance entry records Count rows.
        /// </summary>
        public override void Save()
        {
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "UserClientRole", "Save");
            if ((SessionData.IfCommonSavetoOtherGroupNumbers("UserClientRole", this.forceDatabaseGroup).Count > 0))
            {
                foreach (var item in this)
                {
                    item.ForceDataBaseGroup(this.forceDatabaseGroup);
                    item.Save();
                }
            }
            else
            {
                var startQuery = DateTime.UtcNow;
                var changeLogsList = new List<LoggingBase>();
                foreach (var item in this)
                {
                    item.LogChanges(changeLogsList);
                    item.SetSearchText();
                }
                base.Save();
                if (changeLogsList.Count > 0)
                {
                    DataLog.ProcessLog(changeLogsList);
                }
                var endQuery = DateTime.UtcNow;
                UserClientRole.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, ((esDynamicQuerySerializable)Query).es.LastQuery);
            }
        }

	}



	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class UserClientRoleQuery : esUserClientRoleQuery
	{
		public UserClientRoleQuery()
		{

		}		
		
		public UserClientRoleQuery(string joinAlias)
		{
			// The alias names this query when it is joined into another query.
			this.es.JoinAlias = joinAlias;
		}
		protected override string GetQueryName()
		{
			return "UserClientRoleQuery";
		}
		
		/// <summary>
		/// These two explicit conversions serialize the query to XML text and read it back, so a
		/// query can travel as a string.
		/// </summary>
		public static explicit operator string(UserClientRoleQuery query)
		{
			return (string)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator UserClientRoleQuery(string query)
		{
			return (UserClientRoleQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(UserClientRoleQuery));
		}

	}
}
