/*
 * Holds the EntitySpaces base classes for ServicesSchedules rows: a single entity, a collection of
 * entities, a dynamic query, and the static half of the metadata. Entities and collections take a
 * connection name from DataAccess.SessionData by database group, while queries start on the SQL1RO
 * name and switch to SQL1 when ReadWriteDb or ForceDataBaseGroup is called. Every load runs
 * through a ServicesSchedulesQuery that InitQuery wires to its owner's OnQueryLoaded and
 * connection, and each load or count is timed in UTC and passed to
 * ServicesSchedules.LogDatabasePerformance. All column facts come from the single
 * ServicesSchedulesMetadata instance that is built during static initialization.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	#region esServicesSchedules Entity

	[Serializable]
	abstract public class esServicesSchedules : esEntity
	{
		
		/// <summary>
		/// Database group used to pick the connection name. It is 0 until ForceDataBaseGroup sets
		/// it.
		/// </summary>
		internal int forceDatabaseGroup;
		
		
		/// <summary>
		/// Cached related Services row. The IdServices setter clears it so a changed key does not
		/// keep a stale parent.
		/// </summary>
		[System.CLSCompliant(false)]
		protected internal Services _UpToServicesByIdServices;
		
		#region Constructor, Initialize, ForceDataBaseGroup
		public esServicesSchedules()
		{
			// The field is still 0 when the constructor runs, so the name is always resolved for
			// group 0. ForceDataBaseGroup must be called afterwards to use another group.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ServicesSchedules", "Constructor");
		}
		
		
		/// <summary>
		/// Stores the group and resolves the connection name again. Queries created later by
		/// LoadByPrimaryKeyDynamic copy this group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ServicesSchedules", "ForceDataBaseGroup");
		}
		
		public Object GetColumn(string columnName)
		{			
				// The raw base value is passed through GlobalMetadata.GetColumnCheck together with
				// the column name before it is returned.
				return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
			
		}
		/// <summary>
		/// Chooses the load path from the access type of the entity's own connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(long idServicesSchedules)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idServicesSchedules);
			else
				return LoadByPrimaryKeyStoredProcedure(idServicesSchedules);
		}
		
		/// <summary>
		/// Same as the other overload, but the caller picks the path instead of the connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, long idServicesSchedules)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idServicesSchedules);
			else
				return LoadByPrimaryKeyStoredProcedure(idServicesSchedules);
		}
		
		/// <summary>
		/// Builds a key filter on a query in the entity's group. The entity then adopts the query's
		/// connection name before loading.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(long idServicesSchedules)
		{
			ServicesSchedulesQuery query = new ServicesSchedulesQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// Moves the query off its default SQL1RO connection name onto SQL1, so a key load
			// reads from the read-write connection.
			query.ReadWriteDb();
			// Copies the query's name back onto the entity so the loaded row keeps using the same
			// connection.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdServicesSchedules.Equal(idServicesSchedules));
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(long idServicesSchedules)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			// The parameter name must match the key column, because it is bound to the procedure
			// named by es.spLoadByPrimaryKey.
			parms.Add("IdServicesSchedules", idServicesSchedules);
		
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
	
		#region SetProperties

		/// <summary>
		/// Applies each key/value pair in turn through SetProperty. An unknown key stops the loop
		/// with an exception, and pairs set before it stay applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}

		/// <summary>
		/// Sets one value by name. Null or string values go through the str wrappers, which parse
		/// text. Typed values go straight to the typed properties. Names that are not properties
		/// but are still columns fall back to SetColumn, and any other name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null lands here as well. Through str, null clears IdServices and
				// ServicesScheduleDay but leaves the non-nullable columns unchanged.
				if(value == null || value is string)
				{
					switch (name)
					{
						// For example, "42" becomes 42L through Convert.ToInt64. Text that is not
						// a number throws a FormatException.
						case "IdServicesSchedules": this.str.IdServicesSchedules = (string)value; break;							
						case "IdServices": this.str.IdServices = (string)value; break;							
						case "ServicesScheduleDay": this.str.ServicesScheduleDay = (string)value; break;							
						case "ServicesScheduleStartTime": this.str.ServicesScheduleStartTime = (string)value; break;							
						case "ServicesScheduleEndTime": this.str.ServicesScheduleEndTime = (string)value; break;							
						case "ServicesScheduleInterval": this.str.ServicesScheduleInterval = (string)value; break;							
						default: break;
					}
				}
				else
				{
					// Typed values are matched on their exact boxed type. An Int32 passed for
					// IdServices fails the Int64 test and is not assigned, but OnPropertyChanged
					// still fires. ServicesScheduleDay has no case here, so a non-string value for
					// it is ignored.
					switch (name)
					{
						case "IdServicesSchedules":
							if(value == null || value is System.Int64)
								this.IdServicesSchedules = (System.Int64)value;
							this.OnPropertyChanged("IdServicesSchedules");
							break; 		
						case "IdServices":
							if(value == null || value is System.Int64)
								this.IdServices = (System.Int64?)value;
							this.OnPropertyChanged("IdServices");
							break; 		
						case "ServicesScheduleStartTime":
							if(value == null || value is System.Int32)
								this.ServicesScheduleStartTime = (System.Int32)value;
							this.OnPropertyChanged("ServicesScheduleStartTime");
							break; 		
						case "ServicesScheduleEndTime":
							if(value == null || value is System.Int32)
								this.ServicesScheduleEndTime = (System.Int32)value;
							this.OnPropertyChanged("ServicesScheduleEndTime");
							break; 		
						case "ServicesScheduleInterval":
							if(value == null || value is System.Int32)
								this.ServicesScheduleInterval = (System.Int32)value;
							this.OnPropertyChanged("ServicesScheduleInterval");
							break; 		
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion

		#region Properties

        /// <summary>
        /// Reading this through .Value throws InvalidOperationException when the stored value is
        /// null, as it can be on a row that has not been saved yet.
        /// </summary>
        public virtual System.Int64 IdServicesSchedules
        {
            get
			{
				return base.GetSystemInt64(ServicesSchedulesMetadata.ColumnNames.IdServicesSchedules).Value;
			}

            set
			{
				// The change event fires only when the base setter reports that the stored value
				// actually changed.
				if(base.SetSystemInt64(ServicesSchedulesMetadata.ColumnNames.IdServicesSchedules, value))
					OnPropertyChanged("IdServicesSchedules");
			}
        }
		
		public virtual System.Int64? IdServices
		{
			get
			{
				return base.GetSystemInt64(ServicesSchedulesMetadata.ColumnNames.IdServices);
			}
			
			set
			{
				// When the key really changes, the cached parent is dropped and listeners are told
				// about both the parent and the key.
				if(base.SetSystemInt64(ServicesSchedulesMetadata.ColumnNames.IdServices, value))
				{
					this._UpToServicesByIdServices = null;
					this.OnPropertyChanged("UpToServicesByIdServices");
					OnPropertyChanged("IdServices");
				}
			}
		}
		
		public virtual System.String ServicesScheduleDay
		{
			get
			{
				// Null is returned as an empty string, so callers never see null from this getter.
				if( base.GetSystemString(ServicesSchedulesMetadata.ColumnNames.ServicesScheduleDay) == null )	
					return String.Empty;
				else
					return base.GetSystemString(ServicesSchedulesMetadata.ColumnNames.ServicesScheduleDay);
			}
			
			set
			{
			    EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ServicesSchedulesMetadata.PropertyNames.ServicesScheduleDay);				
				// Null and empty strings skip the length check and are stored as they are.
				if(col != null && value != null && value.Length > 0)
				{
				    // For example, a 60-character value becomes its first 50 characters, because
				    // the metadata gives a CharacterMaxLength of 50.
				    if (col.CharacterMaxLength > 0 && value.Length > col.CharacterMaxLength )
				        value = value.Substring(0, (int)col.CharacterMaxLength);
				}
				
				if(base.SetSystemString(ServicesSchedulesMetadata.ColumnNames.ServicesScheduleDay, value))
					OnPropertyChanged("ServicesScheduleDay");
			}		
		}
		
		public virtual System.Int32 ServicesScheduleStartTime
		{
			get
			{
				// These three int getters also use .Value, so they throw if the column holds null.
				return base.GetSystemInt32(ServicesSchedulesMetadata.ColumnNames.ServicesScheduleStartTime).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(ServicesSchedulesMetadata.ColumnNames.ServicesScheduleStartTime, value))
					OnPropertyChanged("ServicesScheduleStartTime");
			}
		}
		
		public virtual System.Int32 ServicesScheduleEndTime
		{
			get
			{
				return base.GetSystemInt32(ServicesSchedulesMetadata.ColumnNames.ServicesScheduleEndTime).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(ServicesSchedulesMetadata.ColumnNames.ServicesScheduleEndTime, value))
					OnPropertyChanged("ServicesScheduleEndTime");
			}
		}
		
		public virtual System.Int32 ServicesScheduleInterval
		{
			get
			{
				return base.GetSystemInt32(ServicesSchedulesMetadata.ColumnNames.ServicesScheduleInterval).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(ServicesSchedulesMetadata.ColumnNames.ServicesScheduleInterval, value))
					OnPropertyChanged("ServicesScheduleInterval");
			}
		}

		#endregion	

		/// <summary>
		/// Looks the name up as a property name and returns the column's CharacterMaxLength. It
		/// returns 0 when no column matches.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			if (col != null)
				return (int)col.CharacterMaxLength;
			return 0;
		}
		
		#region String Properties

		/// <summary>
		/// Not serialized. After deserialization the getter below builds a new wrapper on first
		/// use.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		/// <summary>
		/// Created lazily and reused, so every call after the first returns the same wrapper bound
		/// to this entity.
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		
		/// <summary>
		/// String views of each column for text-based binding. Getters format the typed value, and
		/// setters parse text back through Convert.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esServicesSchedules entity)
			{
				this.entity = entity;
			}
			
	
			public System.String IdServicesSchedules
			{
				get
				{
					System.Int64? data = entity.IdServicesSchedules;
					// The typed getter has already thrown on null, so in practice this only
					// formats the number, for example 7 becomes "7".
					return (data != null) ? System.Convert.ToString(data) : String.Empty;
				}
				
				set
				{
					// Null or empty text leaves the key unchanged, because the column cannot hold
					// null.
					if( !String.IsNullOrEmpty(value))				
						entity.IdServicesSchedules = System.Convert.ToInt64(value);
				}
			}
				
			public System.String IdServices
			{
				get
				{
					System.Int64? data = entity.IdServices;
					return (data != null) ? System.Convert.ToString(data) : String.Empty;
				}
				
				set
				{
					// For the nullable foreign key, empty text clears the value instead of being
					// ignored.
					if ((value == null) || (value.Length == 0))
					{
						entity.IdServices = null;
					}
					else
					{
						entity.IdServices = Convert.ToInt64(value);
					}
				}
			}
				
			public System.String ServicesScheduleDay
			{
				get
				{
					System.String data = entity.ServicesScheduleDay;
					return (data != null) ? System.Convert.ToString(data) : String.Empty;
				}
				
				set
				{
					// Empty text is stored as null, but the entity getter hands it back as an
					// empty string.
					if ((value == null) || (value.Length == 0))
					{
						entity.ServicesScheduleDay = null;
					}
					else
					{
						entity.ServicesScheduleDay = Convert.ToString(value);
					}
				}
			}
				
			public System.String ServicesScheduleStartTime
			{
				get
				{
					System.Int32? data = entity.ServicesScheduleStartTime;
					return (data != null) ? System.Convert.ToString(data) : String.Empty;
				}
				
				set
				{
					// Empty text is ignored, so these int columns keep their current value.
					if( !String.IsNullOrEmpty(value))				
						entity.ServicesScheduleStartTime = System.Convert.ToInt32(value);
				}
			}
				
			public System.String ServicesScheduleEndTime
			{
				get
				{
					System.Int32? data = entity.ServicesScheduleEndTime;
					return (data != null) ? System.Convert.ToString(data) : String.Empty;
				}
				
				set
				{
					if( !String.IsNullOrEmpty(value))				
						entity.ServicesScheduleEndTime = System.Convert.ToInt32(value);
				}
			}
				
			public System.String ServicesScheduleInterval
			{
				get
				{
					System.Int32? data = entity.ServicesScheduleInterval;
					return (data != null) ? System.Convert.ToString(data) : String.Empty;
				}
				
				set
				{
					if( !String.IsNullOrEmpty(value))				
						entity.ServicesScheduleInterval = System.Convert.ToInt32(value);
				}
			}
			

			private esServicesSchedules entity;
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Points the query's load callback at this entity. The entity's connection is given to the
		/// query only when the query has none, so a connection the query already has wins.
		/// </summary>
		protected void InitQuery(ServicesSchedulesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}		
		#endregion

		/// <summary>
		/// Query last used or created for this entity. Load replaces it.
		/// </summary>
		private ServicesSchedulesQuery query;

		#region Properties Collection

		/// <summary>
		/// Created lazily with the entity's connection name. Later reads return the same instance,
		/// including after Load has replaced it.
		/// </summary>
		public ServicesSchedulesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ServicesSchedulesQuery();
					query.es2.Connection.Name = this.es.Connection.Name;					
					this.InitQuery(this.query);
				}
				return this.query;
			}
		}
		
		/// <summary>
		/// Adopts the given query, wires it, and loads it. The log records a row count of 1 and the
		/// text of the query that ran.
		/// </summary>
		public bool Load(ServicesSchedulesQuery query)
		{	
			DateTime qStart = DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);
			bool retVal = this.Query.Load();
			DateTime qEnd = DateTime.UtcNow;
			ServicesSchedules.LogDatabasePerformance(qStart, qEnd, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			return retVal;
		}		
				
		#endregion
	

			
		protected override IMetadata Meta
		{
			// Every entity shares the single static metadata instance.
			get{ return ServicesSchedulesMetadata.Meta();	}
		}
		

	}
	#endregion

	#region esServicesSchedulesCollection
	/// <summary>
	/// The collection keeps its own database group and query. Load passes the group on to every
	/// loaded item.
	/// </summary>
	[Serializable]
	abstract public class esServicesSchedulesCollection : esEntityCollection<ServicesSchedules>
	{
		#region Constructor, Initialize, ForceDataBaseGroup
		public esServicesSchedulesCollection()
		{
			// As with the entity, the group is still 0 here, so ForceDataBaseGroup must follow to
			// use another group.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ServicesSchedules", "Constructor");
		}
		
		internal int forceDatabaseGroup;
		
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ServicesSchedules", "ForceDataBaseGroup");
		}
				
		#endregion
		
		#region Meta Data
		
		protected override IMetadata Meta
		{
			get {  return ServicesSchedulesMetadata.Meta(); }
		}

		#endregion
		
		#region GetCollectionName
		
		#region GetCollectionName Method
		
		/// <summary>
		/// Fixed collection name handed to the EntitySpaces base class.
		/// </summary>
		protected override string GetCollectionName()
		{
			return "ServicesSchedulesCollection";
		}	
		
		#endregion
		#endregion
		
		#region LoadPageBy
		
		///<summary>
		/// Loads a page of the collection from the database.
		///</summary>
		///<param name="pageSize">The amount of objects to load.</param>
		///<param name="pageNumber">The page number which to start getting collection objects.</param>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
        {
			// The paging query is not given the collection's group, so it runs on the query's
			// default SQL1RO connection name. Load then copies the query's group, 0, onto the
			// collection.
			ServicesSchedulesQuery query = new ServicesSchedulesQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;			
			// With no order items, only page size and number are set on the query.
			if(orderByItem.Length > 0) query.OrderBy(orderByItem);
            return this.Load(query);
        }
        
        public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
        {
			ServicesSchedulesQuery query = new ServicesSchedulesQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;			
			// An empty column name leaves the page unordered.
			if(columnName != string.Empty) query.OrderBy(columnName, direction);			
            return this.Load(query);
        }
        
		#endregion

		#region GetRecordCount
		
		/// <summary>
		/// Counts every row with a fresh CountAll query in the collection's group. The scalar
		/// result is cast to int, so a result that is not an int makes the cast throw.
		/// </summary>
		public virtual int GetRecordCount()
		{
			DateTime qStart = DateTime.UtcNow;
			ServicesSchedulesQuery query = new ServicesSchedulesQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			// ExecuteScalar runs the count on this new query. The cached Query is not used to run
			// it.
			int count = (int)query.ExecuteScalar();
			DateTime qEnd = DateTime.UtcNow;
			ServicesSchedules.LogDatabasePerformance(qStart, qEnd, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}
		
		#endregion
		
		#region LoadPageByIdServices
		
		///<summary>
		/// Loads a page of the collection filtered by IdServices.
		///</summary>
		///<param name="pageSize">The amount of objects to load.</param>
		///<param name="pageNumber">The page number which to start getting collection objects.</param>
		public virtual bool LoadPageByIdServices(System.Int64 idServices, int pageSize, int pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		{
			// Same as LoadPageBy, with the rows also filtered to those whose IdServices equals the
			// given value.
			ServicesSchedulesQuery query = new ServicesSchedulesQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(orderByItem.Length > 0) query.OrderBy(orderByItem);
			
			query.Where(query.IdServices.Equal(idServices));
	
			return this.Load(query);
		}
		
		public virtual int GetRecordCountByIdServices(System.Int64 idServices)
		{
			DateTime qStart = DateTime.UtcNow;
			ServicesSchedulesQuery query = new ServicesSchedulesQuery();
			// The count uses the query's default connection name, because no group is forced on
			// it.
			query.es.CountAll = true;
			query.Where(query.IdServices.Equal(idServices));
			int count = (int)query.ExecuteScalar();
			DateTime qEnd = DateTime.UtcNow;
			ServicesSchedules.LogDatabasePerformance(qStart, qEnd, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}	
				
		public virtual bool LoadPageByIdServices(System.Int64 idServices, int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
        {
			ServicesSchedulesQuery query = new ServicesSchedulesQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(columnName != string.Empty) query.OrderBy(columnName, direction);
			
			query.Where(query.IdServices.Equal(idServices));
			
            return this.Load(query);
        }
		#endregion
		
			

		#region LoadByIdServices - LoadsByIdServices

		///<summary>
		/// Loads the ServicesSchedules of the specified service.
		///</summary>
		public virtual bool LoadByIdServices(System.Int64 idServices)
		{
            if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
                return LoadByIdServicesDynamic(idServices);
			
			return  
            this.LoadByIdServicesStoredProcedure(idServices);
		}
		
			
		private bool LoadByIdServicesDynamic(System.Int64 idServices)
		{
			ServicesSchedulesQuery query = new ServicesSchedulesQuery();
			// The overloaded == on the query item builds the same equality condition as Equal.
			query.Where(query.IdServices == idServices);
			return Load(query);
		}
		#endregion

		#region LoadByIdServices - LoadsByIdServices Stored Procedure

		/// <summary>
		/// No procedure loads by IdServices, so the same filtered query as the dynamic path is run.
		/// </summary>
		private bool LoadByIdServicesStoredProcedure(System.Int64 idServices)
		{
			return LoadByIdServicesDynamic(idServices);
		}
		#endregion
								
		#region QueryCollection
	
		/// <summary>
		/// Query last used or created for the collection. Load and GetDynamicQuery reuse it.
		/// </summary>
		private ServicesSchedulesQuery query;
		
		[BrowsableAttribute( false )]
		public ServicesSchedulesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ServicesSchedulesQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}
		
		public bool Load(ServicesSchedulesQuery query)
		{
			// The order matters. The group is copied from the query before loading so that it can
			// be pushed onto each item after the load.
			DateTime qStart = DateTime.UtcNow;
			this.query = query;
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool retVal = this.Query.Load();
			DateTime qEnd = DateTime.UtcNow;
			ServicesSchedules.LogDatabasePerformance(qStart, qEnd, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			// Items are told the group only when it is non-zero, because a newly constructed
			// entity already resolves group 0.
			if (this.forceDatabaseGroup > 0)
			{
				foreach(ServicesSchedules obj in this)
					obj.ForceDataBaseGroup(this.forceDatabaseGroup);
			}
			return retVal;
		}
		
		
		/// <summary>
		/// Gets the current dynamic query object for the collection.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			// Same lazy creation as the Query getter, so both hand back one shared query.
			if (this.query == null)
			{
				this.query = new ServicesSchedulesQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}
		
		
		protected void InitQuery(ServicesSchedulesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A connection the query already has is kept. Only a query without one takes the
			// collection's connection.
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}		
		
		/// <summary>
		/// EntitySpaces calls this for queries it attaches to the collection, so they get the same
		/// wiring as queries made here.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((ServicesSchedulesQuery)query);
		}
		

		#endregion

	}
	#endregion

	#region ServicesSchedulesQuery

	/// <summary>
	/// Column accessors for building filters and ordering, plus helpers that switch the query
	/// between connection names.
	/// </summary>
	[Serializable]
	abstract public class esServicesSchedulesQuery : esDynamicQuery
	{
		
		
		/// <summary>
		/// Group used by the connection helpers. It is copied into a collection by Load.
		/// </summary>
		internal int forceDatabaseGroup;
		
		#region Constructor, Initialize, ForceDataBaseGroup
		public esServicesSchedulesQuery()
		{
			// New queries start on the SQL1RO name for group 0. Callers switch with ReadWriteDb,
			// ReadOnlyForceDb or ForceDataBaseGroup.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "ServicesSchedules", "Constructor");
		}
		
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ServicesSchedules", "ReadWriteDb");
		}
		
		public void ReadOnlyForceDb()
		{
			// Uses SQL1RO_Force with the current group.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "ServicesSchedules", "ReadOnlyForceDb");
		}
		
		/// <summary>
		/// Setting a group also moves the query to the SQL1 name, not the read-only one.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ServicesSchedules", "ForceDataBaseGroup");
		}
		
		
		public void ForceSQL1CAREWHENUSED()
		{
			// Unlike ReadOnlyForceDb, this always passes group 0 and ignores forceDatabaseGroup.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ServicesSchedules", "ForceSQL1CAREWHENUSED");
		}
				
		#endregion
		#region Meta Data
		protected override IMetadata Meta
		{
			get{ return ServicesSchedulesMetadata.Meta(); }
		}

		#endregion

		#region GetRecordCount
		
		/// <summary>
		/// Runs this same query as a count and then turns CountAll off again, so the query can
		/// still be used for a normal Load afterwards.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime qStart = DateTime.UtcNow;
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			DateTime qEnd = DateTime.UtcNow;
			ServicesSchedules.LogDatabasePerformance(qStart, qEnd, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
			return count;
		}
		#endregion
		
		/// <summary>
		/// Each access creates a new item bound to this query and typed to match the column. Used
		/// in Where and OrderBy.
		/// </summary>
		public esQueryItem IdServicesSchedules
		{
			get { return new esQueryItem(this, ServicesSchedulesMetadata.ColumnNames.IdServicesSchedules, esSystemType.Int64); }
		} 
		
		public esQueryItem IdServices
		{
			get { return new esQueryItem(this, ServicesSchedulesMetadata.ColumnNames.IdServices, esSystemType.Int64); }
		} 
		
		public esQueryItem ServicesScheduleDay
		{
			get { return new esQueryItem(this, ServicesSchedulesMetadata.ColumnNames.ServicesScheduleDay, esSystemType.String); }
		} 
		
		public esQueryItem ServicesScheduleStartTime
		{
			get { return new esQueryItem(this, ServicesSchedulesMetadata.ColumnNames.ServicesScheduleStartTime, esSystemType.Int32); }
		} 
		
		public esQueryItem ServicesScheduleEndTime
		{
			get { return new esQueryItem(this, ServicesSchedulesMetadata.ColumnNames.ServicesScheduleEndTime, esSystemType.Int32); }
		} 
		
		public esQueryItem ServicesScheduleInterval
		{
			get { return new esQueryItem(this, ServicesSchedulesMetadata.ColumnNames.ServicesScheduleInterval, esSystemType.Int32); }
		} 
		
	}
	


	#endregion
	
	[Serializable]
	public partial class ServicesSchedulesMetadata : esMetadata, IMetadata
	{
		#region Protected Static Fileds
		
		/// <summary>
		/// Singleton created by RegisterDelegateesDefault. Meta() returns it to every entity,
		/// collection and query.
		/// </summary>
		static private ServicesSchedulesMetadata meta;
		protected static Dictionary<string, MapToMeta> mapDelegates;

		#endregion
		
		#region Public Functions
		/// <summary>
		/// Returns whatever RegisterDelegateesDefault stored. Static initialization runs before any
		/// static member is used, so callers see it already set.
		/// </summary>
		static public ServicesSchedulesMetadata Meta()
		{
			return meta;
		}
		
		public Guid DataID { get { return m_dataID; } }
		
		/// <summary>
		/// Always false, so a single provider map is used.
		/// </summary>
		public bool MultiProviderMode
		{
			get
			{
				return false;
			}
		}
		
		public esColumnMetadataCollection Columns
		{
			get	{ return this.m_columns; }
		}
		
		public List<string> mergeFieldList = new List<string>();
		public List<string> MergeFieldList
		{
			get	{ return this.mergeFieldList; }
		}
		
		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for a name that was never registered.
		/// Only a registered but null delegate reaches the null return. "esDefault" is the only
		/// name registered here.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
				
		#endregion
		
		#region Private Functions
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ServicesSchedulesMetadata))
			{
                if(ServicesSchedulesMetadata.mapDelegates == null)
                {
                    ServicesSchedulesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
                
                if (ServicesSchedulesMetadata.meta == null)
                {
                    ServicesSchedulesMetadata.meta = new ServicesSchedulesMetadata();
                }
                
                // Dictionary.Add throws on a duplicate key, so this registration relies on running
                // once.
                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                ServicesSchedulesMetadata.mapDelegates.Add("esDefault", mapMethod);
               	// Calling the map right away fills m_providerMetadataMaps before any entity asks
               	// for it.
               	mapMethod("esDefault");
            }
			return 0;
		}			
		

		/// <summary>
		/// Builds the SQL type map, table name and stored procedure names, and caches the result
		/// under "esDefault". Later calls return the cached map.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

				// SQL types line up with the CLR types in the column metadata: bigint for the two
				// ids, varchar for the day, and int for the three times.
				meta.AddTypeMap("IdServicesSchedules", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdServices", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ServicesScheduleDay", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ServicesScheduleStartTime", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ServicesScheduleEndTime", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ServicesScheduleInterval", new esTypeMap("int", "System.Int32"));			
				
				
				
				// The same table is both read from and written to.
				meta.Source = "ServicesSchedules";
				meta.Destination = "ServicesSchedules";
				
				meta.spInsert = "proc_ServicesSchedulesInsert";				
				meta.spUpdate = "proc_ServicesSchedulesUpdate";		
				meta.spDelete = "proc_ServicesSchedulesDelete";
				meta.spLoadAll = "proc_ServicesSchedulesLoadAll";
				meta.spLoadByPrimaryKey = "proc_ServicesSchedulesLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		

		#endregion
		
		/// <summary>
		/// The static initializer runs registration once when the type is first used. This is what
		/// creates the singleton.
		/// </summary>
		static private int _esDefault = ServicesSchedulesMetadata.RegisterDelegateesDefault();
	}
}
