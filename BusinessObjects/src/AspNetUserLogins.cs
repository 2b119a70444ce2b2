/*
 * Persists one login row keyed by LoginProvider, ProviderKey and UserId, and repeats each insert
 * or update in the extra database groups that SessionData reports for this table. Save first
 * builds copies for those groups, then saves this row with change logging and timing, and then
 * saves the copies. The copies have lookForOtherTablesToSave set to false, so their own Save calls
 * write straight through. Static Delete removes a row by key without loading it, and
 * UpToAspNetUsersByUserId lazily loads and caches the owning user row.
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
	[System.Xml.Serialization.XmlType("AspNetUserLogins")]
	public class AspNetUserLogins : esAspNetUserLogins
	{
		/// <summary>
		/// When true, Save spreads the row to the other database groups; copies built inside Save
		/// set it to false so their Save only calls base.Save.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public AspNetUserLogins() : base() { }

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug { get { return base.Debug; } }

		public override esEntity CreateInstance()
		{
			return new AspNetUserLogins();
		}

		/// <summary>
		/// Builds a new T and copies every current column except those whose lower-cased name
		/// starts with "id".
		/// </summary>
		public override T Clone<T>()
		{
			T clone = Activator.CreateInstance<T>();
			foreach (string name in GetCurrentListOfColumns())
			{
                // Lower-casing makes the test ignore case, so Id and ID are skipped while UserId,
                // LoginProvider and ProviderKey are copied.
                if (!name.ToLower().StartsWith("id"))
                {
                    object val = this.GetColumn(name);
                    clone.SetColumn(name, val);
                }
			}
			return clone;
		}

		/// <summary>
		/// Same column copy as Clone&lt;T&gt;, but it overwrites an existing entity in place; Save
		/// uses it on rows loaded from other groups.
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
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "AspNetUserLogins", "Save");
            // Read before base.Save, so the later key copy depends on the state the row had when
            // Save was called.
            bool isRowStateAdded = (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added);
            List<AspNetUserLogins> multiDatabaseSaves = new List<AspNetUserLogins>();

            if (lookForOtherTablesToSave)
            {
                // Only Modified and Added rows produce copies; a Deleted or Unchanged row is saved
                // only to its own group.
                foreach (int d in SessionData.IfCommonSavetoOtherGroupNumbers("AspNetUserLogins", this.forceDatabaseGroup))
                {
                    if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
                    {
                        AspNetUserLogins ent = new AspNetUserLogins();
                        ent.ForceDataBaseGroup(d);
                        // Looks up the same key in group d; if it is missing and d is not 0, a
                        // clone marked Added is inserted there instead, while with d equal to 0
                        // the blank entity is kept.
                        if (!ent.LoadByPrimaryKey(this.LoginProvider, this.ProviderKey, this.UserId) && d!=0)
                        {
                            ent = this.Clone<AspNetUserLogins>();
                            ent.LoginProvider = this.LoginProvider;
                            ent.ProviderKey = this.ProviderKey;
                            ent.UserId = this.UserId;
                            ent.ForceDataBaseGroup(d);
                            ent.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
                        }
                        ent.lookForOtherTablesToSave = false;
                        this.Clone(ent);
                        multiDatabaseSaves.Add(ent);
                    }
                    else if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Added)
                    {
                        AspNetUserLogins ent = this.Clone<AspNetUserLogins>();
                        ent.ForceDataBaseGroup(d);
                        ent.lookForOtherTablesToSave = false;
                        multiDatabaseSaves.Add(ent);
                    }
                }
            }
            else
            {
                // Copies, and any entity with this flag off, save here directly without change
                // logging or timing.
                base.Save();
                return;
            }

            {
                DateTime startQuery = DateTime.UtcNow;
                List<LoggingBase> changeLogsList = new List<LoggingBase>();


                this.LogChanges(changeLogsList);
                this.SetSearchText();
                base.Save();

                // Have to do the Save first to be sure the AspNetUserLogins is in the database for the Temporal inserts

                if (changeLogsList.Count > 0)
                {
                    DataLog.ProcessLog(changeLogsList);
                }

                DateTime endQuery = DateTime.UtcNow;

                // Row count is 1 because a single entity was saved, and LastQuery supplies the SQL
                // text.
                LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);
            }

            // Copies are saved only after this row is stored; for an Added row the key values are
            // copied again first, so each copy carries this row's final keys.
            foreach (AspNetUserLogins item in multiDatabaseSaves)
            {
                if (isRowStateAdded)
                {
                    item.LoginProvider = this.LoginProvider;
                    item.ProviderKey = this.ProviderKey;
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
        /// Maps the three key column names to CLR type names; any other name, including a different
        /// casing, returns an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case "UserId": return "System.String";
                case "LoginProvider": return "System.String";
                case "ProviderKey": return "System.String";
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
		/// Writes a timing record only when performance logging is enabled, and swallows every
		/// exception so logging never breaks the save that called it.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
            try
            {
                // performance logging is currently disabled unless the DataLogging Database already exists ir we physically turn this function on
                if (!DataLog.LogDatabasePerformanceLoggerEnabled) return;

                queryStr = queryStr.IfNullOrEmpty(string.Empty);

                DataLog.ProcessLog(new DatabasePerformanceLogger("AspNetUserLogins", startQuery, endQuery, queryStr, rowCount, queryType));
            }
            catch
            {
                // log is being turned off here so that we do not get into endless loops with logging some peformance problem
                // on the same query being logged in this code
            }
		}

		/// <summary>
		/// Deletes by key without reading the row: AcceptChanges marks the new entity unchanged so
		/// MarkAsDeleted can flag it, and Save makes no group copies for a Deleted row.
		/// </summary>
		public static void Delete(string loginProvider, string providerKey, string userId)
		{
			AspNetUserLogins entity = new AspNetUserLogins();
			entity.LoginProvider = loginProvider;
			entity.ProviderKey = providerKey;
			entity.UserId = userId;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}
	
		public static void Delete(string loginProvider, string providerKey, string userId, esSqlAccessType sqlAccessType)
		{
			AspNetUserLogins entity = new AspNetUserLogins();
			entity.LoginProvider = loginProvider;
			entity.ProviderKey = providerKey;
			entity.UserId = userId;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);			
		}
		
		/// <summary>
		/// Returns null while lazy loading is disabled. Otherwise it loads the user whose Id equals
		/// UserId once and caches it, so later reads run no query even if that load found no row.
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
					_UpToAspNetUsersByUserId.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "AspNetUserLogins", "CollLoad");
					this.SetPreSave("UpToAspNetUsersByUserId", _UpToAspNetUsersByUserId);
					_UpToAspNetUsersByUserId.Query.Where(_UpToAspNetUsersByUserId.Query.Id == this.UserId);
					_UpToAspNetUsersByUserId.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "AspNetUserLogins", "CollLoad");
					_UpToAspNetUsersByUserId.Query.Load();
				}
				return _UpToAspNetUsersByUserId;
			}
			
			// Assigning a user copies its Id into UserId and caches it, and assigning null clears
			// both. The old pre-save entry is removed first, so only the current parent stays
			// registered.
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
