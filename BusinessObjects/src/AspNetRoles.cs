/*
 * Wraps one role row with a save that mirrors each insert, update or delete into the other
 * database groups that SessionData reports for the table. Save first points the connection at the
 * group SessionData picks, then builds per-group copies from the row's pre-save state, saves this
 * row, and finally saves the copies. The copies have lookForOtherTablesToSave set to false, so
 * they write directly and never fan out again. The class also lazily loads the users linked to the
 * role, queues new or removed links to be written after the role saves, and supplies prefetch
 * wiring for the join rows keyed by RoleId.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{

	[Serializable, DebuggerDisplay("Data = {Debug}")]
	[XmlType("AspNetRoles")]
	public class AspNetRoles : esAspNetRoles
	{
		/// <summary>
		/// When true, Save builds and saves copies for the other database groups. Copies set it to
		/// false, so their own Save goes straight to the base save and the fan-out does not
		/// recurse.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		#region CreateInstance - required by Entity Spaces
		public override esEntity CreateInstance()
		{
			return new AspNetRoles();
		}
		#endregion

		#region Clone

		/// <summary>
		/// Returns a clone of the current row, all columns but the Primary Key Column(s) will have been Cloned
		/// </summary>
		/// <returns>AspNetRoles</returns>
		public override T Clone<T>()
		{
			// Copies every current column except those whose lowercased name starts with "id". For
			// this table, Id stays unset on the new instance and Name is copied, so callers must
			// assign the key themselves.
			T entity = Activator.CreateInstance<T>();

			foreach (string columnName in base.GetCurrentListOfColumns())
			{
				if (!columnName.ToLower().StartsWith("id"))
				{
					object data = GetColumn(columnName);
					entity.SetColumn(columnName, data);
				}
			}

			return entity;
		}

		/// <summary>
		/// Clones only non-primary key, non auto increment and non-identity fields into the entity passed
		///<param name="entity">AspNetRoles entity</param>
		///<returns>void</returns>
		/// </summary>
		public void Clone(esEntity entity)
		{
			// Uses the same column filter as Clone<T>, but writes into an existing entity. This
			// lets Save overlay this row's values onto a copy loaded from another group while
			// keeping that copy's key.
			foreach (string columnName in base.GetCurrentListOfColumns())
			{
				if (!columnName.ToLower().StartsWith("id"))
				{
					object data = GetColumn(columnName);
					entity.SetColumn(columnName, data);
				}
			}
		}
		#endregion

		#region Save
		/// <summary>
		/// Save for the AspNetRoles entity
		///</summary>
		public override void Save()
		{

		// Load the correct connection using the SessionData helper class and if needed the ForceDataBaseGroup
		base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "AspNetRoles", "Save");


			// Captured before any save because the loop at the end of Save needs it, after this
			// row has been written, to decide whether to copy this row's Id into each group copy.
			bool addInsteadOfSave = this.RowState == esDataRowState.Added;

			//Process the common save needed for other database groups


			List<AspNetRoles> lookaheadList = new List<AspNetRoles>();

			if (lookForOtherTablesToSave)
			{
				// Each group number gets a copy built from this row's current state. A row that is
				// not Modified, Added or Deleted matches no branch, so nothing is queued for it.
				foreach (int groupNum in SessionData.IfCommonSavetoOtherGroupNumbers("AspNetRoles",forceDatabaseGroup))
				{
					if (this.RowState == esDataRowState.Modified)
					{

						//These are binary database, blobs and other non standard ADO.Net datatypes
						//are not updated or deleted in other databases automatically unless
						//the properties of the property class are EsSpecial.ByteArray or EsSpecial.Object Either using the DotNet
						//database providers coded by EntitySpaces or new providers.  The EntitySpaces hard
						//coded providers automatically handle upper and lower case Blob, Text, NText and Image data.

						AspNetRoles groupCopy = new AspNetRoles();
						// The copy is pointed at the target group before loading, so
						// LoadByPrimaryKey looks the key up in that group's database.
						groupCopy.ForceDataBaseGroup(groupNum);
						// Group 0 never gets an add fallback: if the key is missing there,
						// nothing is queued for it.
						if (!groupCopy.LoadByPrimaryKey(Id))
						{
							if (groupNum == 0)
							{
								continue;
							}
						// Need to ADD .. will only add where needed
										groupCopy = Clone<AspNetRoles>();
													// The clone leaves Id empty, so the key is copied
													// explicitly. Auto-increment is switched off for the
													// copy so it is inserted with this row's key rather
													// than a generated one.
													groupCopy.Id = Id;
							groupCopy.Meta.Columns.FindByColumnName("Id").IsAutoIncrement = false;

						// Clone<T> returns a fresh instance without the group setting, so the
						// group is forced again before the copy is marked Added.
						groupCopy.ForceDataBaseGroup(groupNum);
						groupCopy.RowState = esDataRowState.Added;
						}

						groupCopy.lookForOtherTablesToSave = false;
						// Overlays this row's non-key values onto the copy, whether it was loaded
						// from the group or freshly cloned, so the group's row ends up matching
						// this one.
						this.Clone(groupCopy);
						lookaheadList.Add(groupCopy);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// This copy carries no Id yet. It receives this row's Id in the loop at
						// the end of Save, after this row has been written.
						AspNetRoles groupCopy = this.Clone<AspNetRoles>();
						groupCopy.ForceDataBaseGroup(groupNum);
						groupCopy.lookForOtherTablesToSave = false;
						lookaheadList.Add(groupCopy);
					}
					else if (this.RowState == esDataRowState.Deleted)
					{
						AspNetRoles groupCopy = new AspNetRoles();
						groupCopy.ForceDataBaseGroup(groupNum);
						groupCopy.Id = Id;
						// Accepting changes before marking the row deleted makes the key-only copy
						// look like an existing row, so its save issues a delete for that key in
						// the target group.
						groupCopy.AcceptChanges();
						groupCopy.MarkAsDeleted();
						groupCopy.lookForOtherTablesToSave = false;
						lookaheadList.Add(groupCopy);
					}
				}
			}
			else
			{
				// Copies, and any entity with the fan-out turned off, skip change logging, search
				// text and timing, and just write the row.
				base.Save();
				return;
			}

			// The timing covers change logging, the save of this row and log processing, but not
			// the group copies saved afterwards.
			DateTime startQuery = DateTime.UtcNow;


			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			
			// DataLogging
			this.LogChanges(changeLogsList);

			this.SetSearchText();

			base.Save();
						// If we have some change logs, process them now
			if (changeLogsList.Count > 0)
			{
				// If base.Save throws, execution never reaches this point, so neither the change
				// logs nor the group copies are processed.
				DataLog.ProcessLog(changeLogsList);			
			}	


			DateTime endQuery = DateTime.UtcNow;
			// Reports a row count of one, together with the text of the last query this row's
			// query ran.
			LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);

			foreach (AspNetRoles s in lookaheadList)
			{
				// For a new row, each copy receives this row's Id after the save, and
				// auto-increment is disabled, so every group gets the same key.
				if (addInsteadOfSave)
				{
					s.Id = this.Id;
					s.Meta.Columns.FindByColumnName("Id").IsAutoIncrement = false;
				}
				s.Save();
			}

		}

        /// <summary>
		/// Sets search text when needed
		/// </summary>
		internal void SetSearchText()
		{
		 	if (base.RowState != esDataRowState.Added && base.RowState != esDataRowState.Modified)
			{
				return;
			}
		}
		#endregion
	
		#region Change Logging and Database Performance Logging


        /// <summary>
        /// Maps a column name to its .NET type name using a case-sensitive match. Any other name,
        /// including "id" in lowercase, returns an empty string.
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case "Id":
                   return "System.String";
                case "Name":
                   return "System.String";
                default:
                   return "";
            }
        }

		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
		}

        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange) 
		{
		}

        /// <summary>
		/// Logs Database Performance, i.e. How Long it takes to fetch data
		/// </summary>
		/// <returns>void</returns>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			// Database Performance logging
			try
			{
				// Nothing is built or sent unless DataLog has performance logging enabled. Any
				// exception raised while building or sending the record is swallowed, so
				// performance logging cannot make the calling save fail.
				if (DataLog.LogDatabasePerformanceLoggerEnabled)
				{
					queryStr = queryStr.IfNullOrEmpty(string.Empty);
					DataLog.ProcessLog(new DatabasePerformanceLogger("AspNetRoles", startQuery, endQuery, queryStr, rowCount, queryType));
				}
			}
			catch
			{
			}
		}
		#endregion

		#region Delete Methods


		public static void Delete(string id)
		{
			// Builds a key-only entity and accepts its changes so it looks like a loaded row.
			// After MarkAsDeleted, saving it through this class's Save also queues deletes for the
			// other database groups.
			AspNetRoles entity = new AspNetRoles();
			entity.Id= id;

			entity.AcceptChanges();	
			entity.MarkAsDeleted();
			entity.Save();
			}

		public static void Delete(string id, esSqlAccessType sqlAccessType)
		{
			// Builds the same key-only delete, but passes the access type to the Save overload
			// that takes one.
			AspNetRoles entity = new AspNetRoles();
			entity.Id= id;

			entity.AcceptChanges();	
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
			}


		#endregion

	#region Collections

	[XmlIgnore]
	public AspNetUsersCollection UpToAspNetUsersCollection
	{
		get
		{
			// Created once per entity and registered to save after this role. Loading runs only
			// when lazy loading is on and the role has an Id; otherwise the collection is returned
			// empty.
			if(_UpToAspNetUsersCollection == null)
			{
				_UpToAspNetUsersCollection = new AspNetUsersCollection();
				_UpToAspNetUsersCollection.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "AspNetRoles", "CollLoad");
				this.SetPostSave("UpToAspNetUsersCollection", _UpToAspNetUsersCollection);
				if(!this.es.IsLazyLoadDisabled && this.Id != null)
				{
					_UpToAspNetUsersCollection.ManyToManyAspNetRolesCollection(this.Id);
				}
			}
			return _UpToAspNetUsersCollection;
		}
		
		set 
		{ 
			// Only null may be assigned, and any other value throws. Null drops the cached
			// collection and its post-save registration, so the next get creates and reloads it.
			if(value != null)	throw new Exception("'value' Must be null");
			if(_UpToAspNetUsersCollection != null)	
				{
					RemovePostSave("UpToAspNetUsersCollection");
					_UpToAspNetUsersCollection = null;
					
				} 
		} 
	}	
	
	private AspNetUsersCollection _UpToAspNetUsersCollection;	
	
	public void AssociateAspNetUsersCollection(AspNetUsers entity)
	{
		// Association and dissociation share one pending join-row collection. It is created on
		// first use and registered to save after this role.
		if (_AspNetUserRolesCollection == null)
		{
		_AspNetUserRolesCollection = new AspNetUserRolesCollection();
		_AspNetUserRolesCollection.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "AspNetRoles", "CollLoad");
		this.SetPostSave("AspNetUserRolesCollection", _AspNetUserRolesCollection); 
		}
		// The new join row pairs this role's Id with the user's Id and is inserted when the role
		// is saved.
		AspNetUserRoles obj = _AspNetUserRolesCollection.AddNew();
		obj.RoleId = this.Id;
				
		obj.UserId = entity.Id;			
		
	}	
		
	private AspNetUserRolesCollection _AspNetUserRolesCollection;	

	public void DissociateAspNetUsersCollection(AspNetUsers entity)
	{
		if (_AspNetUserRolesCollection == null)
		{
		_AspNetUserRolesCollection = new AspNetUserRolesCollection();
		_AspNetUserRolesCollection.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "AspNetRoles", "CollLoad");
		this.SetPostSave("AspNetUserRolesCollection", _AspNetUserRolesCollection); 
		}
		// Adds a join row with the same key pair, accepts it and marks it deleted, so the
		// post-save removes the existing link instead of inserting one.
		AspNetUserRoles obj = _AspNetUserRolesCollection.AddNew();
		obj.RoleId = this.Id;
			
		obj.UserId = entity.Id;				
		obj.AcceptChanges();		
		obj.MarkAsDeleted();		

	}	
		
	
	#endregion

	#region Collection Related Properties

	/// <summary>
	/// Represents the collection AspNetRoles.AspNetUserRolesCollectionByRoleId
	/// </summary>
	public static esPrefetchMap Prefetch_AspNetUserRolesCollectionByRoleId
	{
		get
		{
			// Tells the prefetch engine that a child row's RoleId matches this entity's Id on a
			// single-column key, and names the delegate that builds the join.
			esPrefetchMap map = new esPrefetchMap();
			map.PrefetchDelegate = new esPrefetchDelegate(AspNetUserRolesCollectionByRoleId_Delegate);
			map.PropertyName = "AspNetUserRolesCollectionByRoleId";
			map.MyColumnName = "RoleId";
			map.ParentColumnName = "Id";
			map.IsMultiPartKey = false;
			return map;
		}
	}
	
	static private void AspNetUserRolesCollectionByRoleId_Delegate(esPrefetchParameters data)
	{
		// Chains joins. The child query becomes the root when none exists, the parent role query
		// is joined on Id = RoleId, and data.You is set to the parent so a further level joins
		// onto it.
		AspNetRolesQuery parent = new AspNetRolesQuery(data.NextAlias());
		AspNetUserRolesQuery me = data.You != null ? data.You as AspNetUserRolesQuery : new AspNetUserRolesQuery(data.NextAlias());

		if (data.Root == null)
		{
			data.Root = me;
		}		

		data.Root.InnerJoin(parent).On(parent.Id == me.RoleId);
		
		data.You = parent;
	}
	
	[XmlIgnore]
	public AspNetUserRolesCollection AspNetUserRolesCollectionByRoleId
	{
		get
		{
			// The collection is cached after first access. It loads join rows whose RoleId equals
			// this Id only when Id is set and lazy loading is on. Registering RoleId in fks gives
			// rows added later this role's Id.
			if(this._AspNetUserRolesCollectionByRoleId == null)
			{
				this._AspNetUserRolesCollectionByRoleId = new AspNetUserRolesCollection();
				this._AspNetUserRolesCollectionByRoleId.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "AspNetRoles", "CollLoad");
				this.SetPostSave("AspNetUserRolesCollectionByRoleId", this._AspNetUserRolesCollectionByRoleId);
			
			if(this.Id != null)
			{
					this._AspNetUserRolesCollectionByRoleId.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "AspNetRoles", "CollLoad");
				if(!this.es.IsLazyLoadDisabled)
				{
					this._AspNetUserRolesCollectionByRoleId.Query.Where(this._AspNetUserRolesCollectionByRoleId.Query.RoleId == this.Id);
					this._AspNetUserRolesCollectionByRoleId.Query.Load();
				}

				// Auto-hook up Foreign Keys
				this._AspNetUserRolesCollectionByRoleId.fks.Add(AspNetUserRolesMetadata.ColumnNames.RoleId, this.Id);
			}
			}

			return this._AspNetUserRolesCollectionByRoleId;
		}
		
		set 
		{ 
			// Only null may be assigned. It clears the cache and the post-save registration so the
			// next get reloads; any other value throws.
			if(value != null) throw new Exception("'value' Must be null");
			
			if(this._AspNetUserRolesCollectionByRoleId != null) 
			{ 
				this.RemovePostSave("AspNetUserRolesCollectionByRoleId"); 
				this._AspNetUserRolesCollectionByRoleId = null;
				
			} 
		} 			
	}
	
	private AspNetUserRolesCollection _AspNetUserRolesCollectionByRoleId;

	#endregion
		
	#region protected overrides

		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;

			// Only this one name resolves; any other prefetch name yields null.
			if (name == "AspNetUserRolesCollectionByRoleId")
			{
				coll = this.AspNetUserRolesCollectionByRoleId;
			}			
			
			return coll;
		}
		
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			// Lists the join-row collection as the entity's single child property for hierarchical
			// views.
			props.Add(new esPropertyDescriptor(this, "AspNetUserRolesCollectionByRoleId", typeof(AspNetUserRolesCollection), new AspNetUserRoles()));

			return props;
		}
	#endregion
	}
}
