/*
 * Extends the generated role entity with a save that copies each added or modified row to other
 * database groups. It also adds column-level change logging, timing logs and lazily loaded child
 * collections of security values and user-client roles. Save picks the connection, builds a copy
 * for each extra group, logs changes, saves this row, then saves the copies with its key.
 * LogChanges feeds AddChangeLog, whose entries go to DataLog after the save. Both child
 * collections are registered for post-save, so ApplyPostSaveKeys can push a new role's key into
 * added children. The prefetch delegates build the joins for loading those children in bulk.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("SecurityRole")]
	public class SecurityRole : esSecurityRole
	{
		/// <summary>
		/// Cached child collections, built on first read by their properties and cleared only by
		/// setting those properties to null.
		/// </summary>
		private SecurityValueCollection _SecurityValueCollectionByIdSecurityRole;
		private UserClientRoleCollection _UserClientRoleCollectionByIdSecurityRole;
	
		/// <summary>
		/// When true, Save also writes this row to the other database groups. Copies made by Save
		/// set it to false, so saving them neither spreads again nor logs.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;
		
		public SecurityRole()
		{
			
		}
		

	[ System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.RootHidden) ]
		protected override esEntityDebuggerView[] Debug
		{
			get 
			{ 
				return base.Debug;  
			}
		}
		
		/// <summary>
		/// Lets the framework create new entities of this type, for example when filling a
		/// collection.
		/// </summary>
		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			return new SecurityRole();
		}
		
		/// <summary>
		/// Copies every current column whose name doesn't start with "id" (in any case) into a new
		/// T. So IdSecurityRole and IdClient keep their defaults, while SecurityRoleName or
		/// SecurityRoleEnabled are copied. The caller sets the key itself when it needs one.
		/// </summary>
		public override T Clone<T>()
		{
			T clone = Activator.CreateInstance<T>();
			
			foreach (string column in this.GetCurrentListOfColumns())
			{
				if (!column.ToLower().StartsWith("id"))
				{
					object value = this.GetColumn(column);
					clone.SetColumn(column, value);
				}
			}
			
			return clone;
		}
		
		/// <summary>
		/// Same column copy as Clone&lt;T&gt;, but into an entity the caller already holds, so that
		/// entity's id columns keep their own values.
		/// </summary>
		public void Clone(EntitySpaces.Core.esEntity entity)
		{
			foreach (string column in this.GetCurrentListOfColumns())
			{
				if (!column.ToLower().StartsWith("id"))
				{
					object value = this.GetColumn(column);
					entity.SetColumn(column, value);
				}
			}
		}
		
		public override void Save()
		{
			// The connection is chosen per database group, so a copy bound to another group with
			// ForceDataBaseGroup saves there.
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "SecurityRole", "Save");

			// Taken before base.Save, which changes the row state; it tells the later loop whether
			// the copies must take the key the database just assigned.
			bool isAutoIncrementTable = this.RowState == esDataRowState.Added;
 
			// Create a collection that we can save.		
			List<SecurityRole> otherDbsToBeSaved = new List<SecurityRole>();

			if (lookForOtherTablesToSave)
			{
				// One pass per other database group this table is also saved to; with no such
				// groups, only this row is saved.
				foreach(int dbGroup in SessionData.IfCommonSavetoOtherGroupNumbers("SecurityRole", forceDatabaseGroup))
				{
					// Save the row if row it needs
					if (this.RowState == esDataRowState.Modified)
					{
						// Now search for the row in the other database, we assume that its present if its not 
						// then we will just clone onto the other table
						SecurityRole get = new SecurityRole();
						get.ForceDataBaseGroup(dbGroup);
						// A modified row is updated in place where the other group already has it;
						// when it doesn't, a new row with the same key is built to be added there,
						// unless the group is 0.
						if (!get.LoadByPrimaryKey(this.IdSecurityRole)) 
						{
							if (dbGroup != 0)
							{
								// We need to copy the data
								get = this.Clone<SecurityRole>();
								get.IdSecurityRole = this.IdSecurityRole;
								// Auto-increment is switched off so the insert keeps this key
								// instead of taking a new one from that database.
								get.Meta.Columns.FindByColumnName("IdSecurityRole").IsAutoIncrement = false;
								get.ForceDataBaseGroup(dbGroup);

								// Values of SearchText will be updated on save in that environment
								// Make it an add						
								get.RowState = esDataRowState.Added;
							}
						}

						// Now that the loading situation has been determined we wish to load across all of the 
						// columns to update the element
						get.lookForOtherTablesToSave = false;
						// Copies the current non-id values over the loaded or built row, so the
						// other group ends up with this row's values.
						this.Clone(get);
						otherDbsToBeSaved.Add(get);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// An added row gets a plain copy; its key is filled in after this row has
						// been saved.
						SecurityRole add = this.Clone<SecurityRole>();
						add.ForceDataBaseGroup(dbGroup);
						add.lookForOtherTablesToSave = false;
						otherDbsToBeSaved.Add(add);
					}
				}
			}
			else
			{
				// We don't need to look for other tables to save so lets save what needs to be saved
				base.Save();
				// Copies, and any row saved with the flag off, leave here with no change log and
				// no timing entry.
				return;
			}

			// Timing starts after the copies are built, so the lookups in other groups aren't
			// counted.
			DateTime startQuery = DateTime.UtcNow;

			// Prepare the log
			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			// Runs before base.Save, while the row still holds the original values it compares
			// against.
			this.LogChanges(changeLogsList);

			// Create the search vector based on logging/unlogging
			this.SetSearchText();

			// Save
			base.Save();

			// Entries are sent only once the save has gone through, so a save that throws sends
			// none.
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}

			DateTime endQuery = DateTime.UtcNow;

			// Times this row's own save only; the copies saved below aren't included.
			LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);

			// Save the clones			
			foreach (SecurityRole save in otherDbsToBeSaved)
			{
				// For a newly added row, the copies take the key the database gave this row, so
				// all groups share one IdSecurityRole.
				if (isAutoIncrementTable)
				{
					// Get AutoIncrement Value
					save.IdSecurityRole = this.IdSecurityRole;
					save.Meta.Columns.FindByColumnName("IdSecurityRole").IsAutoIncrement = false;
				}				
				// Each copy has lookForOtherTablesToSave set to false, so this call saves it
				// directly in its own group.
				save.Save();
			}	
		}
		
		internal void SetSearchText()
		{
			// Rows that are neither added nor modified stop here.
			if (this.RowState != esDataRowState.Added && this.RowState != esDataRowState.Modified)
			{
				return;
			}
			
			string temp			= String.Empty;
		}

		/// <summary>
		/// Maps a column name to its .NET type name; an unknown name gives an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdSecurityRole":
					return "System.Int64";
				case "SecurityRoleName":
					return "System.String";
				case "SecurityRoleCreatedDate":
					return "System.DateTime";
				case "SecurityRoleCreatedIdUser":
					return "System.Int64";
				case "IdClient":
					return "System.Int64";
				case "SecurityRoleDefaultSecurityValue":
					return "System.Int32";
				case "SecurityRoleEnabled":
					return "System.Boolean";
				case "SecurityRowDefaultMenuSecurityValue":
					return "System.Int32";
			}

			return string.Empty;
		}

		/// <summary>
		/// Adds one entry per changed column for a modified row, and nothing in any other row
		/// state. Each column's original value, turned into a string, is compared with the entity's
		/// string form. The entry is skipped when either side is null, so a change to or from null
		/// gives no entry. IdSecurityRole isn't compared.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (this.RowState == esDataRowState.Modified)
			{
				object originalValue = null;
				string newValue      = null;
				string dataType      = string.Empty;
				string extraInfo     = string.Empty;
 
				originalValue = this.GetOriginalColumnValue(SecurityRoleMetadata.ColumnNames.SecurityRoleName);
				newValue      = this.str.SecurityRoleName;
				dataType      = "System.String";
				extraInfo     = string.Empty;
 
				if ((originalValue != null && newValue != null) && Convert.ToString(originalValue) != newValue)
				{
					string orginalValue    = Convert.ToString(originalValue);
					bool hiddenDataChange  = false;
					string enumName        = "";
					string lookupRefFormula    = "";
					string lookupForeignKeyFormula     = "";
					string columnName  = "SecurityRoleName";
					string overrideColumnName = "";

		AddChangeLog(orginalValue, newValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, null, changeLogsList, hiddenDataChange);
				}
 
				originalValue = this.GetOriginalColumnValue(SecurityRoleMetadata.ColumnNames.SecurityRoleCreatedDate);
				newValue      = this.str.SecurityRoleCreatedDate;
				dataType      = "System.DateTime";
				extraInfo     = string.Empty;

                if ((originalValue != null && newValue != null) && Convert.ToString(originalValue) != newValue)
                {
                    string orginalValue = Convert.ToString(originalValue);
                    // Dates are logged on both sides as tick counts rather than text, so the old
                    // and new values keep full precision.
                    if (originalValue is System.DateTime)
                    {
                        DateTime dt = (DateTime)originalValue;
                        orginalValue = dt.Ticks.ToString();
						// The string form is replaced here so both values use the same tick
						// format.
						newValue = this.SecurityRoleCreatedDate.Ticks.ToString();
                    }
                    bool hiddenDataChange = false;
                    string enumName = "";
                    string lookupRefFormula = "";
                    string lookupForeignKeyFormula = "";
                    string columnName = "SecurityRoleCreatedDate";
                    string overrideColumnName = "";

		AddChangeLog(orginalValue, newValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, null, changeLogsList, hiddenDataChange);
                }

				originalValue = this.GetOriginalColumnValue(SecurityRoleMetadata.ColumnNames.SecurityRoleCreatedIdUser);
				newValue      = this.str.SecurityRoleCreatedIdUser;
				dataType      = "System.Int64";
				extraInfo     = string.Empty;
 
				if ((originalValue != null && newValue != null) && Convert.ToString(originalValue) != newValue)
				{
					string orginalValue    = Convert.ToString(originalValue);
					bool hiddenDataChange  = false;
					string enumName        = "";
					string lookupRefFormula    = "";
					string lookupForeignKeyFormula     = "";
					string columnName  = "SecurityRoleCreatedIdUser";
					string overrideColumnName = "";

		AddChangeLog(orginalValue, newValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, null, changeLogsList, hiddenDataChange);
				}
 
				originalValue = this.GetOriginalColumnValue(SecurityRoleMetadata.ColumnNames.IdClient);
				newValue      = this.str.IdClient;
				dataType      = "System.Int64";
				extraInfo     = string.Empty;
 
				if ((originalValue != null && newValue != null) && Convert.ToString(originalValue) != newValue)
				{
					string orginalValue    = Convert.ToString(originalValue);
					bool hiddenDataChange  = false;
					string enumName        = "";
					string lookupRefFormula    = "";
					string lookupForeignKeyFormula     = "";
					string columnName  = "IdClient";
					string overrideColumnName = "";

		AddChangeLog(orginalValue, newValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, null, changeLogsList, hiddenDataChange);
				}
 
				originalValue = this.GetOriginalColumnValue(SecurityRoleMetadata.ColumnNames.SecurityRoleDefaultSecurityValue);
				newValue      = this.str.SecurityRoleDefaultSecurityValue;
				dataType      = "System.Int32";
				extraInfo     = string.Empty;
 
				if ((originalValue != null && newValue != null) && Convert.ToString(originalValue) != newValue)
				{
					string orginalValue    = Convert.ToString(originalValue);
					bool hiddenDataChange  = false;
					string enumName        = "";
					string lookupRefFormula    = "";
					string lookupForeignKeyFormula     = "";
					string columnName  = "SecurityRoleDefaultSecurityValue";
					string overrideColumnName = "";

		AddChangeLog(orginalValue, newValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, null, changeLogsList, hiddenDataChange);
				}
 
				originalValue = this.GetOriginalColumnValue(SecurityRoleMetadata.ColumnNames.SecurityRoleEnabled);
				newValue      = this.str.SecurityRoleEnabled;
				dataType      = "System.Boolean";
				extraInfo     = string.Empty;
 
				if ((originalValue != null && newValue != null) && Convert.ToString(originalValue) != newValue)
				{
					string orginalValue    = Convert.ToString(originalValue);
					bool hiddenDataChange  = false;
					string enumName        = "";
					string lookupRefFormula    = "";
					string lookupForeignKeyFormula     = "";
					string columnName  = "SecurityRoleEnabled";
					string overrideColumnName = "";

		AddChangeLog(orginalValue, newValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, null, changeLogsList, hiddenDataChange);
				}
 
				originalValue = this.GetOriginalColumnValue(SecurityRoleMetadata.ColumnNames.SecurityRowDefaultMenuSecurityValue);
				newValue      = this.str.SecurityRowDefaultMenuSecurityValue;
				dataType      = "System.Int32";
				extraInfo     = string.Empty;
 
				if ((originalValue != null && newValue != null) && Convert.ToString(originalValue) != newValue)
				{
					string orginalValue    = Convert.ToString(originalValue);
					bool hiddenDataChange  = false;
					string enumName        = "";
					string lookupRefFormula    = "";
					string lookupForeignKeyFormula     = "";
					string columnName  = "SecurityRowDefaultMenuSecurityValue";
					string overrideColumnName = "";

		AddChangeLog(orginalValue, newValue, columnName, overrideColumnName, dataType, extraInfo, enumName, lookupRefFormula, lookupForeignKeyFormula, null, changeLogsList, hiddenDataChange);
				}
 
			}
		}
	
		/// <summary>
		/// Wraps one column change in a DataChangeLogger keyed by this role's IdSecurityRole and
		/// appends it to the list; nothing is written until the caller passes the list to DataLog.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, 
							string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, 
							object[] linkData, List<LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(new DataChangeLogger() { Id = this.IdSecurityRole, 
					DataSetname = "SecurityRole", 
					FieldName = columnName, 
					OldValue = orginalValue, 
					NewValue = currentValue, 
					DataType = dataType, 
					DisplayFieldName = overrideColumnName, 
					EnumName = enumName, 
					LookupRefFormula = lookupRefFormula, 
					LookupForeignKeyFormula = lookupForeignKeyFormula, 
					DataTypeExtraInfo = dataTypeExtraInfo, 
					HiddenDataChange = hiddenDataChange 
					});
		}
		/// <summary>
		/// Sends one timing entry for a query on this table when performance logging is on. Any
		/// exception is swallowed, so a logging failure doesn't reach the save that called it.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				if (!DataLog.LogDatabasePerformanceLoggerEnabled)
				{
					return;
				}

				queryStr = queryStr.IfNullOrEmpty(string.Empty);

				DataLog.ProcessLog(new DatabasePerformanceLogger("SecurityRole", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
				// Swallowing errors for now
			}
		}

		/// <summary>
		/// Deletes by key without loading the row. The entity holds only the key, and AcceptChanges
		/// makes it look like an existing unchanged row, so MarkAsDeleted yields a delete. The Save
		/// override then finds no added or modified state to copy or log.
		/// </summary>
		public static void Delete(long idSecurityRole) 
		{
			SecurityRole entity = new SecurityRole();
			entity.IdSecurityRole = idSecurityRole;

			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}
		
		/// <summary>
		/// Same as above, but it calls the Save overload that takes an access type rather than the
		/// parameterless override.
		/// </summary>
		public static void Delete(long idSecurityRole, esSqlAccessType sqlAccessType) 
		{
			SecurityRole entity = new SecurityRole();
			entity.IdSecurityRole = idSecurityRole;

			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}

		#region Collection Properties		

		#region Prefetch

		/// <summary>
		/// Describes how to prefetch SecurityValue rows for many roles at once: the child's
		/// IdSecurityRole matches the parent's IdSecurityRole, and the delegate builds the join.
		/// </summary>
		public static esPrefetchMap Prefetch_SecurityValueCollectionByIdSecurityRole
		{
			get 
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = new esPrefetchDelegate(SecurityValueCollectionByIdSecurityRole_Delegate);
				map.PropertyName = "SecurityValueCollectionByIdSecurityRole";
				map.MyColumnName = "IdSecurityRole";
				map.ParentColumnName = "IdSecurityRole";
				map.IsMultiPartKey = false;

				return map;
			}
		}

		/// <summary>
		/// Joins a new role query to the current child query on IdSecurityRole. The child query
		/// becomes the root when there is none yet, and data.You moves to the role query so a
		/// further level joins onto it.
		/// </summary>
		static private void SecurityValueCollectionByIdSecurityRole_Delegate(esPrefetchParameters data)
		{
			SecurityRoleQuery parent = new SecurityRoleQuery(data.NextAlias());
			// When prefetches are chained, data.You holds the query from the previous level;
			// otherwise a fresh child query with a new alias is made.
			SecurityValueQuery me = data.You != null ? data.You as SecurityValueQuery : new SecurityValueQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			data.Root.InnerJoin(parent).On(parent.IdSecurityRole == me.IdSecurityRole);
			data.You = parent;
		}

		#endregion
		
		[XmlIgnore]
		public SecurityValueCollection SecurityValueCollectionByIdSecurityRole
		{
			get
			{
				// Built and loaded once on first read; later reads return the cached collection.
				if(_SecurityValueCollectionByIdSecurityRole == null)
				{
					_SecurityValueCollectionByIdSecurityRole = new SecurityValueCollection();
			        _SecurityValueCollectionByIdSecurityRole.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "SecurityRole", "CollLoad");
					// Registered so the collection is saved after this role, which lets
					// ApplyPostSaveKeys give its added items the role's key first.
					this.SetPostSave("SecurityValueCollectionByIdSecurityRole", _SecurityValueCollectionByIdSecurityRole);

					long dataID = IdSecurityRole; 
					_SecurityValueCollectionByIdSecurityRole.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "SecurityRole", "CollLoad");
					// With lazy loading disabled, the collection stays empty but is still created
					// and hooked up.
					if (!this.es.IsLazyLoadDisabled)
					{
						_SecurityValueCollectionByIdSecurityRole.Query.Where(_SecurityValueCollectionByIdSecurityRole.Query.IdSecurityRole== this.IdSecurityRole);
						_SecurityValueCollectionByIdSecurityRole.Query.Load();
					}

					// Auto-hookup Foreign Keys
					_SecurityValueCollectionByIdSecurityRole.fks.Add(SecurityValueMetadata.ColumnNames.IdSecurityRole, this.IdSecurityRole);
				}

				return _SecurityValueCollectionByIdSecurityRole;
			}
			
			set 
			{
				// Only null is accepted: it drops the cached collection and its post-save
				// registration, so the next read reloads it. Any other value throws.
				if (value != null) throw new Exception("'value' Must be null");
			
				if(_SecurityValueCollectionByIdSecurityRole != null)
				{
					this.RemovePostSave("SecurityValueCollectionByIdSecurityRole");
					_SecurityValueCollectionByIdSecurityRole = null;			
				}
			}  			
		}

		#region Prefetch

		/// <summary>
		/// Same shape as the SecurityValue map, for UserClientRole rows.
		/// </summary>
		public static esPrefetchMap Prefetch_UserClientRoleCollectionByIdSecurityRole
		{
			get 
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = new esPrefetchDelegate(UserClientRoleCollectionByIdSecurityRole_Delegate);
				map.PropertyName = "UserClientRoleCollectionByIdSecurityRole";
				map.MyColumnName = "IdSecurityRole";
				map.ParentColumnName = "IdSecurityRole";
				map.IsMultiPartKey = false;

				return map;
			}
		}

		/// <summary>
		/// Same join-building steps as the SecurityValue delegate, with a UserClientRole child
		/// query.
		/// </summary>
		static private void UserClientRoleCollectionByIdSecurityRole_Delegate(esPrefetchParameters data)
		{
			SecurityRoleQuery parent = new SecurityRoleQuery(data.NextAlias());
			UserClientRoleQuery me = data.You != null ? data.You as UserClientRoleQuery : new UserClientRoleQuery(data.NextAlias());

			if (data.Root == null)
			{
				data.Root = me;
			}

			data.Root.InnerJoin(parent).On(parent.IdSecurityRole == me.IdSecurityRole);
			data.You = parent;
		}

		#endregion
		
		[XmlIgnore]
		public UserClientRoleCollection UserClientRoleCollectionByIdSecurityRole
		{
			get
			{
				// Lazily built, registered and loaded the same way as the SecurityValue
				// collection.
				if(_UserClientRoleCollectionByIdSecurityRole == null)
				{
					_UserClientRoleCollectionByIdSecurityRole = new UserClientRoleCollection();
			        _UserClientRoleCollectionByIdSecurityRole.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "SecurityRole", "CollLoad");
					this.SetPostSave("UserClientRoleCollectionByIdSecurityRole", _UserClientRoleCollectionByIdSecurityRole);

					long dataID = IdSecurityRole; 
					_UserClientRoleCollectionByIdSecurityRole.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "SecurityRole", "CollLoad");
					if (!this.es.IsLazyLoadDisabled)
					{
						_UserClientRoleCollectionByIdSecurityRole.Query.Where(_UserClientRoleCollectionByIdSecurityRole.Query.IdSecurityRole== this.IdSecurityRole);
						_UserClientRoleCollectionByIdSecurityRole.Query.Load();
					}

					// Auto-hookup Foreign Keys
					_UserClientRoleCollectionByIdSecurityRole.fks.Add(UserClientRoleMetadata.ColumnNames.IdSecurityRole, this.IdSecurityRole);
				}

				return _UserClientRoleCollectionByIdSecurityRole;
			}
			
			set 
			{
				// Null clears the cache and post-save registration; any other value throws.
				if (value != null) throw new Exception("'value' Must be null");
			
				if(_UserClientRoleCollectionByIdSecurityRole != null)
				{
					this.RemovePostSave("UserClientRoleCollectionByIdSecurityRole");
					_UserClientRoleCollectionByIdSecurityRole = null;			
				}
			}  			
		}

		#endregion

		/// <summary>
		/// Returns the property named by a prefetch map, which builds the collection on first use;
		/// an unknown name gives null.
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;

			switch(name)
			{
				case "SecurityValueCollectionByIdSecurityRole":
					coll = this.SecurityValueCollectionByIdSecurityRole;
					break;
				case "UserClientRoleCollectionByIdSecurityRole":
					coll = this.UserClientRoleCollectionByIdSecurityRole;
					break;
			}		

			return coll;
		}

  		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PreSave.
		/// </summary>
		override protected List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
				props.Add(new esPropertyDescriptor(this, "SecurityValueCollectionByIdSecurityRole", typeof(SecurityValueCollection), new SecurityValue()));
				props.Add(new esPropertyDescriptor(this, "UserClientRoleCollectionByIdSecurityRole", typeof(UserClientRoleCollection), new UserClientRole()));

			return props;
		}
		
		/// <summary>
		/// Used internally to apply any typed v2.0 PostSave Keys before calling master
		/// </summary>
		override protected void ApplyPostSaveKeys()
		{
			// Runs after this role is saved: each child still marked added takes the role's key,
			// which for a new role is the one the database just assigned. Collections never read
			// are still null and are skipped.
			if(_SecurityValueCollectionByIdSecurityRole != null)
			{
				foreach(SecurityValue obj in _SecurityValueCollectionByIdSecurityRole)
				{
					if(obj.es.IsAdded)
					{
						obj.IdSecurityRole = base.IdSecurityRole;
					}
				}
			}

			if(_UserClientRoleCollectionByIdSecurityRole != null)
			{
				foreach(UserClientRole obj in _UserClientRoleCollectionByIdSecurityRole)
				{
					if(obj.es.IsAdded)
					{
						obj.IdSecurityRole = base.IdSecurityRole;
					}
				}
			}
		}
	}
}
