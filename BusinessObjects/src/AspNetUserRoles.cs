/*
 * Persists one row linking a user to a role, keyed by RoleId and UserId, and repeats each insert
 * or update in the extra database groups that SessionData reports for this table. Save builds the
 * group copies first, then saves this row with change logging and timing, then saves the copies.
 * Each copy has lookForOtherTablesToSave set to false, so its own Save calls base.Save directly.
 * Static Delete removes a link by its two keys without loading it. Two lazy properties load and
 * cache the parent role and user rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DataAccess;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("AspNetUserRoles")]
	public class AspNetUserRoles : esAspNetUserRoles
	{
		/// <summary>
		/// When true, Save spreads the row to other database groups; the copies it builds turn this
		/// off so their Save makes no further copies.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public AspNetUserRoles() : base() { }

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug { get { return base.Debug; } }

		public override esEntity CreateInstance()
		{
			return new AspNetUserRoles();
		}

		/// <summary>
		/// Creates a T and copies each current column whose lower-cased name does not start with
		/// "id".
		/// </summary>
		public override T Clone<T>()
		{
			T clone = Activator.CreateInstance<T>();
			foreach (string name in GetCurrentListOfColumns())
			{
                // The test ignores case, so Id and ID are skipped while RoleId and UserId start
                // with other letters and are copied.
                if (!name.ToLower().StartsWith("id"))
                {
                    object val = this.GetColumn(name);
                    clone.SetColumn(name, val);
                }
			}
			return clone;
		}

		/// <summary>
		/// Copies the same non-id columns onto an existing entity, replacing its values; Save
		/// applies it to rows found in other groups.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string name in GetCurrentListOfColumns())
			{
                if (!name.ToLower().StartsWith("id"))
                {
                    object val = this.GetColumn(name);
                    entity.SetColumn(name, val);
                }
			}			
		}

		public override void Save()
		{
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "AspNetUserRoles", "Save");
            // Taken before base.Save so the key copy after the save follows the state the row had
            // on entry.
            bool isRowStateAdded = (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added);
            List<AspNetUserRoles> multiDatabaseSaves = new List<AspNetUserRoles>();

            if (lookForOtherTablesToSave)
            {
                // Only Modified and Added rows are copied to another group; Deleted and Unchanged
                // rows touch only their own group.
                foreach (int d in SessionData.IfCommonSavetoOtherGroupNumbers("AspNetUserRoles", this.forceDatabaseGroup))
                {
                    if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
                    {
                        AspNetUserRoles ent = new AspNetUserRoles();
                        ent.ForceDataBaseGroup(d);
                        // When group d lacks this key and d is not 0, a clone with both keys
                        // marked Added replaces the loaded entity so it is inserted there; with d
                        // equal to 0 the empty entity stays.
                        if (!ent.LoadByPrimaryKey(this.RoleId, this.UserId) && d!=0)
                        {
                            ent = this.Clone<AspNetUserRoles>();
                            ent.RoleId = this.RoleId;
                            ent.UserId = this.UserId;
                            ent.ForceDataBaseGroup(d);
                            ent.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
                        }
                        ent.lookForOtherTablesToSave = false;
                        // Copies this row's non-id values onto the target whether it was loaded or
                        // cloned.
                        this.Clone(ent);
                        multiDatabaseSaves.Add(ent);
                    }
                    else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
                    {
                        AspNetUserRoles ent = this.Clone<AspNetUserRoles>();
                        ent.ForceDataBaseGroup(d);
                        ent.lookForOtherTablesToSave = false;
                        multiDatabaseSaves.Add(ent);
                    }
                }
            }
            else
            {
                // The direct path used by copies: no change logging, no search text step and no
                // timing.
                base.Save();
                return;
            }

            {
                DateTime startQuery = DateTime.UtcNow;
                List<LoggingBase> changeLogsList = new List<LoggingBase>();


                this.LogChanges(changeLogsList);
                this.SetSearchText();
                base.Save();

                // Have to do the Save first to be sure the AspNetUserRoles is in the database for the Temporal inserts

                if (changeLogsList.Count > 0)
                {
                    DataLog.ProcessLog(changeLogsList);
                }

                DateTime endQuery = DateTime.UtcNow;

                // One row is reported, with the SQL text taken from LastQuery.
                LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);
            }

            // Each copy is saved after this row; for an Added row both keys are first set again
            // from this row.
            foreach (AspNetUserRoles item in multiDatabaseSaves)
            {
                if (isRowStateAdded)
                {
                    item.RoleId = this.RoleId;
                    item.UserId = this.UserId;
                }
                item.Save();
            }
		}

        internal void SetSearchText()
        {
            if (RowState != esDataRowState.Added && RowState != esDataRowState.Modified) return;

            string extraSearchStr = string.Empty;
        }

        /// <summary>
        /// Returns the CLR type name for RoleId and UserId, and an empty string for any other name.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case "UserId": return "System.String";
                case "RoleId": return "System.String";
                default: return "";
            }
        }

        internal void LogChanges(List<LoggingBase> changeLogsList)
        {
            if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
            {
                string name = string.Empty;
                string tableMemo = string.Empty;

            }

        }

        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, 
            string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
        {

        }

		/// <summary>
		/// Records timing only when performance logging is on; every exception is caught so a
		/// logging failure never breaks the save.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
            try
            {
                // performance logging is currently disabled unless the DataLogging Database already exists ir we physically turn this function on
                if (!DataLog.LogDatabasePerformanceLoggerEnabled) return;

                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                DataLog.ProcessLog(new DatabasePerformanceLogger("AspNetUserRoles", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
                // log is being turned off here so that we do not get into endless loops with logging some peformance problem
                // on the same query being logged in this code
            }
		}

		/// <summary>
		/// AcceptChanges then MarkAsDeleted flags a row that was never loaded, so Save issues a
		/// delete by the two keys alone and makes no group copies.
		/// </summary>
		public static void Delete(string roleId, string userId)
		{
			AspNetUserRoles entity = new AspNetUserRoles();
			entity.RoleId = roleId;
			entity.UserId = userId;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}
	
		/// <summary>
		/// Same delete, with the access type passed to the Save overload that takes it.
		/// </summary>
		public static void Delete(string roleId, string userId, esSqlAccessType sqlAccessType)
		{
			AspNetUserRoles entity = new AspNetUserRoles();
			entity.RoleId = roleId;
			entity.UserId = userId;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);			
		}
		
		/// <summary>
		/// Null while lazy loading is disabled; otherwise the role whose Id equals RoleId is
		/// queried once and cached, even if no row was found.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public AspNetRoles UpToAspNetRolesByRoleId
		{
			get
			{
				if (this.es.IsLazyLoadDisabled) return null;

				if(_UpToAspNetRolesByRoleId == null 
					&& RoleId != null				)
				{
					_UpToAspNetRolesByRoleId = new AspNetRoles();
					_UpToAspNetRolesByRoleId.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "AspNetUserRoles", "CollLoad");
					this.SetPreSave("UpToAspNetRolesByRoleId", _UpToAspNetRolesByRoleId);
					_UpToAspNetRolesByRoleId.Query.Where(_UpToAspNetRolesByRoleId.Query.Id == this.RoleId);
					_UpToAspNetRolesByRoleId.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "AspNetUserRoles", "CollLoad");
					_UpToAspNetRolesByRoleId.Query.Load();
				}
				return _UpToAspNetRolesByRoleId;
			}
			
			// Removes the old pre-save entry; null clears RoleId and the cache, while a role sets
			// RoleId from its Id and is registered again.
			set
			{
				this.RemovePreSave("UpToAspNetRolesByRoleId");
				

				if(value == null)
				{
					this.RoleId = null;
					this._UpToAspNetRolesByRoleId = null;
				}
				else
				{
					this.RoleId = value.Id;
					this._UpToAspNetRolesByRoleId = value;
					this.SetPreSave("UpToAspNetRolesByRoleId", _UpToAspNetRolesByRoleId);
				}
			}
		}

		/// <summary>
		/// Same lazy pattern for the user: one query by UserId, cached afterwards, and null while
		/// lazy loading is disabled.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public AspNetUsers UpToAspNetUsersByUserId
		{
			get
			{
				if (this.es.IsLazyLoadDisabled) return null;

				if(_UpToAspNetUsersByUserId == null 
					&& UserId != null				)
				{
					_UpToAspNetUsersByUserId = new AspNetUsers();
					_UpToAspNetUsersByUserId.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "AspNetUserRoles", "CollLoad");
					this.SetPreSave("UpToAspNetUsersByUserId", _UpToAspNetUsersByUserId);
					_UpToAspNetUsersByUserId.Query.Where(_UpToAspNetUsersByUserId.Query.Id == this.UserId);
					_UpToAspNetUsersByUserId.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "AspNetUserRoles", "CollLoad");
					_UpToAspNetUsersByUserId.Query.Load();
				}
				return _UpToAspNetUsersByUserId;
			}
			
			set
			{
				this.RemovePreSave("UpToAspNetUsersByUserId");
				

				if(value == null)
				{
					this.UserId = null;
					this._UpToAspNetUsersByUserId = null;
				}
				else
				{
					this.UserId = value.Id;
					this._UpToAspNetUsersByUserId = value;
					this.SetPreSave("UpToAspNetUsersByUserId", _UpToAspNetUsersByUserId);
				}
			}
		}

		
	}

}
