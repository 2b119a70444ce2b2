/*
 * Loads and counts rows of the Runsheet table through EntitySpaces. esRunsheetCollection fills
 * itself from esRunsheetQuery objects, which are either built inside its paging, filtering and
 * counting helpers or passed in directly. Every load helper ends in Load. Load makes the given
 * query the collection's current query, wires it to the collection's connection and load callback,
 * runs it and logs the elapsed time and row count. It then hands a positive database group on to
 * each loaded Runsheet. A group number travels with both types and picks a named connection from
 * SessionData: queries start on the SQL1RO name and collections on SQL1.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'Runsheet' table
	/// </summary>
	[Serializable]
	abstract public class esRunsheetCollection : esEntityCollection<Runsheet>
	{
		#region Constructor
		
		/// <summary>
		/// Field initializers run before this body, so the group passed here is always 0. Call
		/// ForceDataBaseGroup afterwards to point the collection at another group's SQL1 connection
		/// name.
		/// </summary>
		public esRunsheetCollection() 
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName
						(SessionData.SQL1, forceDatabaseGroup, "Runsheet", "Constructor");
		}
		
		/// <summary>
		/// Stores the group and resolves the connection name again with it. GetRecordCount passes
		/// the stored group to its count query, and a later Load replaces it with the group held by
		/// the query it runs.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal) 
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName
						(SessionData.SQL1, forceDatabaseGroup, "Runsheet", "ForceDataBaseGroup");
		}
		
		#endregion
		
		#region Meta Properties
		
		
		/// <summary>
		/// Column metadata shared with esRunsheetQuery, which returns the same
		/// RunsheetMetadata.Meta() result.
		/// </summary>
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get 
			{
				return RunsheetMetadata.Meta();
			}
		}
		

		protected override string GetCollectionName()
		{
			return "RunsheetCollection";
		}		
		#endregion
		
		
		/// <summary>
		/// Database group used to choose connection names. It stays 0 until ForceDataBaseGroup runs
		/// or Load copies a group from its query, and only values above 0 are pushed down to loaded
		/// entities.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		
		//==================================================================
		/// <summary>
		///  Loads a collection of Runsheet 
		///		
		/// </summary>
		/// <returns>Returns true on success, false on failure.</returns> 
		/// <remarks>Useful for binding large collections to a grid</remarks>
		//==================================================================

		public virtual bool LoadPageBy(int pageSize, int pageNumber, 
									   params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		{
			// No group is set on this query here, so Load takes whatever group the new query holds
			// in place of the collection's.
			RunsheetQuery query = new RunsheetQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// An empty array (no order items passed) skips OrderBy and leaves row order to the
			// database, so the rows that fall on a given page are not pinned down.
			if( orderByItem.Length != 0 )
			{
				query.OrderBy(orderByItem);
			}
			
			return this.Load(query);
		}
		
		//==================================================================
		/// <summary>
		///  Loads a collection of Runsheet 
		///		
		/// </summary>
		/// <returns>Returns true on success, false on failure.</returns> 
		/// <remarks>Useful for binding large collections to a grid</remarks>
		//==================================================================
		public virtual bool LoadPageBy(int pageSize, int pageNumber, 
									   string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{
			RunsheetQuery query = new RunsheetQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// Only the exact empty string skips ordering; any other name is handed to OrderBy as
			// given.
			if( columnName != string.Empty )
			{
				query.OrderBy(columnName, direction);
			}
			return this.Load(query);

		}
		//==================================================================
		/// <summary>
		///  Returns the number of records in a table
		///</summary>
		//==================================================================
		public virtual int GetRecordCount()
		{
			// UTC timestamps keep the logged duration independent of local clock changes.
			DateTime queryStartTime = System.DateTime.UtcNow;
			RunsheetQuery query = new RunsheetQuery();
			// This count query is sent to the collection's stored group, which the filtered count
			// methods below do not set on their queries.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			// CountAll makes ExecuteScalar return the number of matching rows instead of the rows.
			// The cast needs that scalar to arrive boxed as an int.
			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();
			DateTime queryEndTime = System.DateTime.UtcNow;
			Runsheet.LogDatabasePerformance(queryStartTime, queryEndTime,
				DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}
		
		#region PageLoadsByRunsheetCreatedDateIdClient - 
		
		/// <summary>
		///  Loads a collection of Runsheet 
		///		
		/// </summary>
		/// <returns>Returns true on success, false on failure.</returns> 
		/// <remarks>Useful for binding large collections to a grid</remarks>
        //==================================================================

        public virtual bool LoadPageByRunsheetCreatedDateIdClient(System.DateTime runsheetCreatedDate, long idClient
                                                                  , int pageSize, int pageNumber,
									   params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		{
			// Paging and ordering work as in LoadPageBy; the Where call below then ANDs the two
			// equality tests.
			RunsheetQuery query = new RunsheetQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if( orderByItem.Length != 0 )
			{
				query.OrderBy(orderByItem);
			}
			
            // Both conditions must hold. With idClient 7, only runsheets of client 7 created at
            // exactly runsheetCreatedDate, time part included, are loaded.
            query.Where(query.RunsheetCreatedDate.Equal(runsheetCreatedDate),
                        query.IdClient.Equal(idClient));

            return this.Load(query);
		}
		
		//==================================================================
		/// <summary>
		///  Returns the number of records in a table within the search criteria
		///</summary>
		//==================================================================
        public virtual int GetRecordCountByRunsheetCreatedDateIdClient(System.DateTime runsheetCreatedDate, long idClient)
        {
			// Counts with the same filter as the paged loaders, so a caller can work out how many
			// pages that filter yields.
			DateTime queryStartTime = System.DateTime.UtcNow;
			RunsheetQuery query = new RunsheetQuery();
			// No paging is set on this query, so the count covers every matching row, not one
			// page.
			query.es.CountAll = true;
            query.Where(query.RunsheetCreatedDate.Equal(runsheetCreatedDate),
                        query.IdClient.Equal(idClient));

            int count = (int)query.ExecuteScalar();
			DateTime queryEndTime = System.DateTime.UtcNow;
			Runsheet.LogDatabasePerformance(queryStartTime, queryEndTime,
				DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}
		
		//==================================================================
		/// <summary>
		///  Loads a collection of Runsheet
		///		
		/// </summary>
		/// <returns>Returns true on success, false on failure.</returns> 
		/// <remarks>Useful for binding large collections to a grid filter</remarks>
		//==================================================================
        public virtual bool LoadPageByRunsheetCreatedDateIdClient(System.DateTime runsheetCreatedDate, long idClient
                                                     , int pageSize, int pageNumber,
									   string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{
			RunsheetQuery query = new RunsheetQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// As in the other overloads, only an exact empty string skips ordering.
			if( columnName != string.Empty )
			{
				query.OrderBy(columnName, direction);
			}
			
            query.Where(query.RunsheetCreatedDate.Equal(runsheetCreatedDate),
                        query.IdClient.Equal(idClient));

            return this.Load(query);
		}
		#endregion
		
		#region ByRunsheetCreatedDateIdClient - 
		
		///<summary>
		/// Loads a collection of Runsheet objects.
		///  
		///</summary>
		///<returns>Returns true on success, false on failure.</returns>
		public virtual bool LoadByRunsheetCreatedDateIdClient(System.DateTime runsheetCreatedDate, long idClient)
		{
			// The connection's access type picks the path: dynamic SQL builds a filtered query,
			// anything else goes through the stored-procedure loader, which runs the same filter.
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByRunsheetCreatedDateIdClientDynamic(runsheetCreatedDate, idClient);
			else
				return this.LoadByRunsheetCreatedDateIdClientStoredProcedure(runsheetCreatedDate, idClient);
		}
		
		/// <summary>
		/// The == overloads on query items build the same equality conditions as Equal does in the
		/// paged loaders.
		/// </summary>
		private bool LoadByRunsheetCreatedDateIdClientDynamic(System.DateTime runsheetCreatedDate, long idClient)
        {
			RunsheetQuery query = new RunsheetQuery();
            query.Where(query.RunsheetCreatedDate == runsheetCreatedDate, query.IdClient == idClient);

			return this.Load(query);
		}
	
		private bool LoadByRunsheetCreatedDateIdClientStoredProcedure(System.DateTime runsheetCreatedDate,  long idClient)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return this.LoadByRunsheetCreatedDateIdClientDynamic(runsheetCreatedDate, idClient);
		}
		#endregion
		
		#region PageLoadsByIdClientRunsheetNumber - 
		
		/// <summary>
		///  Loads a collection of Runsheet 
		///		
		/// </summary>
		/// <returns>Returns true on success, false on failure.</returns> 
		/// <remarks>Useful for binding large collections to a grid</remarks>
        //==================================================================

        public virtual bool LoadPageByIdClientRunsheetNumber(long idClient, string runsheetNumber
                                                                  , int pageSize, int pageNumber,
									   params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		{
			// Same pattern as LoadPageByRunsheetCreatedDateIdClient, filtering on client and
			// runsheet number instead of creation date.
			RunsheetQuery query = new RunsheetQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if( orderByItem.Length != 0 )
			{
				query.OrderBy(orderByItem);
			}
			
            // The RunsheetNumber test is a string equality done by the database, so case
            // sensitivity follows the column's collation.
            query.Where(query.IdClient.Equal(idClient),
                        query.RunsheetNumber.Equal(runsheetNumber));

            return this.Load(query);
		}
		
		//==================================================================
		/// <summary>
		///  Returns the number of records in a table within the search criteria
		///</summary>
		//==================================================================
        public virtual int GetRecordCountByIdClientRunsheetNumber(long idClient, string runsheetNumber)
        {
			// Uses the same client and runsheet-number filter as the paged loaders above.
			DateTime queryStartTime = System.DateTime.UtcNow;
			RunsheetQuery query = new RunsheetQuery();
			query.es.CountAll = true;
            query.Where(query.IdClient.Equal(idClient),
                        query.RunsheetNumber.Equal(runsheetNumber));

            int count = (int)query.ExecuteScalar();
			DateTime queryEndTime = System.DateTime.UtcNow;
			Runsheet.LogDatabasePerformance(queryStartTime, queryEndTime,
				DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}
		
		//==================================================================
		/// <summary>
		///  Loads a collection of Runsheet
		///		
		/// </summary>
		/// <returns>Returns true on success, false on failure.</returns> 
		/// <remarks>Useful for binding large collections to a grid filter</remarks>
		//==================================================================
        public virtual bool LoadPageByIdClientRunsheetNumber(long idClient, string runsheetNumber
                                                     , int pageSize, int pageNumber,
									   string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{
			RunsheetQuery query = new RunsheetQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if( columnName != string.Empty )
			{
				query.OrderBy(columnName, direction);
			}
			
            query.Where(query.IdClient.Equal(idClient),
                        query.RunsheetNumber.Equal(runsheetNumber));

            return this.Load(query);
		}
		#endregion
		
		#region ByIdClientRunsheetNumber - 
		
		///<summary>
		/// Loads a collection of Runsheet objects.
		///  
		///</summary>
		///<returns>Returns true on success, false on failure.</returns>
		public virtual bool LoadByIdClientRunsheetNumber(long idClient, string runsheetNumber)
		{
			// Either branch runs the same dynamic query, because the stored-procedure variant
			// below forwards to it.
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientRunsheetNumberDynamic(idClient, runsheetNumber);
			else
				return this.LoadByIdClientRunsheetNumberStoredProcedure(idClient, runsheetNumber);
		}
		
		private bool LoadByIdClientRunsheetNumberDynamic(long idClient, string runsheetNumber)
        {
			RunsheetQuery query = new RunsheetQuery();
            query.Where(query.IdClient == idClient, query.RunsheetNumber == runsheetNumber);

			return this.Load(query);
		}
	
		private bool LoadByIdClientRunsheetNumberStoredProcedure(long idClient,  string runsheetNumber)
		{
			return this.LoadByIdClientRunsheetNumberDynamic(idClient, runsheetNumber);
		}
		#endregion
		
		
		#region Dynamic Query Integration Methods
		
		/// <summary>
		/// Hidden from designer property grids. The getter creates and initialises a query on first
		/// use, so callers can add conditions to Query and then pass it to Load.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public RunsheetQuery Query
		{
			get
			{
				if(null == query)
				{
					query = new RunsheetQuery();
					this.InitQuery(query);
				}
				return query;						
			}
		}		

		//==================================================================
		/// <summary>
		///  Loads a collection of Runsheet
		///     from pregenerated queries such as LoadByPrimaryKey, LoadAll ...
		///</summary>
		//==================================================================
        public bool Load(RunsheetQuery query)
        {
			// Every load helper in this class ends here.
			DateTime queryStartTime = System.DateTime.UtcNow;
	        // Storing the query first makes it the current query. Query and GetDynamicQuery then
	        // return it, and the Query.Load() call below runs this same object.
	        this.query = query;
			// The collection adopts the query's group, replacing its own. A query prepared with
			// ForceDataBaseGroup therefore carries its group into the collection.
			forceDatabaseGroup = this.query.forceDatabaseGroup;;
	        // Wiring must happen before the load, so results arrive through OnQueryLoaded and a
	        // query without a connection gets the collection's.
	        this.InitQuery(this.query);

	        bool success = Query.Load();
			DateTime queryEndTime = System.DateTime.UtcNow;
			
			// this.Count is read after loading, so the log records how many rows the collection
			// now holds.
			Runsheet.LogDatabasePerformance(queryStartTime, queryEndTime, 
				DataAccess.QueryTypes.Load, this.Count, this.query.es.LastQuery);
			
			// Group 0 leaves loaded entities as they are; a positive group is given to each
			// Runsheet so it matches the collection.
			if (forceDatabaseGroup > 0)
			{
				foreach (Runsheet obj in this) 
				{
					obj.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
			
            return success;
        }		
		
		/// <summary>
		/// Framework hook that returns the current query, creating and initialising one on first
		/// use just as the Query getter does.
		/// </summary>
		override protected EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
        {
			if (this.query == null) 
			{
				query = new RunsheetQuery();
				this.InitQuery(query);
			}
		
            return (EntitySpaces.Interfaces.esDynamicQuery) this.query;
        }
		
		/// <summary>
		/// Called for every query the collection runs or hands out. A query that already has a
		/// connection keeps it; one without borrows the collection's connection.
		/// </summary>
		protected void InitQuery(RunsheetQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
						
			if(query.es2.HasConnection == false)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		/// <summary>
		/// The cast throws InvalidCastException if the framework passes a query of another type.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((RunsheetQuery)query);
		}
		
		#endregion
		
		/// <summary>
		/// The current query. It is null until Query, GetDynamicQuery or Load sets it, and each
		/// call to Load replaces it.
		/// </summary>
		private RunsheetQuery query;
	}	
	

	/// <summary>
	/// Encapsulates the 'Runsheet' table
	/// </summary>
	[Serializable]
	abstract public class esRunsheetQuery : esDynamicQuery
	{
		#region Constructor
		
		/// <summary>
		/// Field initializers run first, so the SQL1RO connection name is resolved with group 0.
		/// </summary>
		public esRunsheetQuery() 
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "Runsheet", "Constructor");
		}
		
		/// <summary>
		/// Recommended for insert, update, delete
        /// 
        /// Full db support including writable SELECT queries
		/// </summary>
		public void ReadWriteDb()
		{	
			// The name is resolved from the group stored at call time. ForceDataBaseGroup already
			// selects SQL1 itself.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Runsheet", "ReadWriteDb");
		}

		/// <summary>
		/// Slight performance increase use when Select Queries (read only) db is desireable.
		/// </summary>
		public void ReadOnlyForceDb()
		{	
			// Resolves the SQL1RO_Force name with the current group. Calling ForceDataBaseGroup
			// afterwards replaces it with the SQL1 name.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "Runsheet", "ReadOnlyForceDb");
		}
		
		/// <summary>
		/// Stores the group, which a collection's Load later copies, and moves the query to the
		/// SQL1 name for that group. This overrides any read-only choice made earlier.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal) 
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Runsheet", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// Forces the read only connection with database group 0
        /// USE WITH CARE!!
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{	
			// Always resolves with group 0 but leaves forceDatabaseGroup unchanged. A collection
			// loading this query still takes and hands on the stored group.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "Runsheet", "ForceSQL1CAREWHENUSED");
		}

		
		#endregion
		
		#region Meta Properties
		
		
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get 
			{
				return RunsheetMetadata.Meta();
			}
		}
		#endregion
		
		
		/// <summary>
		/// Group used to resolve this query's connection names. A collection's Load copies it into
		/// the collection.
		/// </summary>
		internal int forceDatabaseGroup = 0;


		//==================================================================
		/// <summary>
		///  Returns the number of records in a table within the search criteria
		///</summary>
		//==================================================================
		public int GetRecordCount()
		{
			DateTime queryStartTime = System.DateTime.UtcNow;
			// CountAll is switched on only around ExecuteScalar and reset afterwards, so the same
			// query can still load rows with its filters intact.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			DateTime queryEndTime = System.DateTime.UtcNow;
			Runsheet.LogDatabasePerformance(queryStartTime, queryEndTime,
				  DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
			return count;
		}
		
		#region IdRunsheet
		
		/// <summary>
		/// Each column property returns a new item bound to this query, carrying the column name
		/// and its esSystemType for use in Where and OrderBy. Id and time zone id columns are
		/// Int64.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem IdRunsheet
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdRunsheet", EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		}	
		#endregion
		
		#region RunsheetCreatedDate
		
		public EntitySpaces.DynamicQuery.esQueryItem RunsheetCreatedDate
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "RunsheetCreatedDate", EntitySpaces.DynamicQuery.esSystemType.DateTime);
			}
		}	
		#endregion
		
		#region RunsheetCreatedIdUser
		
		public EntitySpaces.DynamicQuery.esQueryItem RunsheetCreatedIdUser
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "RunsheetCreatedIdUser", EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		}	
		#endregion
		
		#region IdClient
		
		public EntitySpaces.DynamicQuery.esQueryItem IdClient
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdClient", EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		}	
		#endregion
		
		#region RunsheetStatus
		
		public EntitySpaces.DynamicQuery.esQueryItem RunsheetStatus
		{
			get
			{
				// Status is Int32, unlike the Int64 id columns.
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "RunsheetStatus", EntitySpaces.DynamicQuery.esSystemType.Int32);
			}
		}	
		#endregion
		
		#region IdUser
		
		public EntitySpaces.DynamicQuery.esQueryItem IdUser
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdUser", EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		}	
		#endregion
		
		#region RunsheetNumber
		
		public EntitySpaces.DynamicQuery.esQueryItem RunsheetNumber
		{
			get
			{
				// RunsheetNumber and RunsheetMemo are the only string columns.
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "RunsheetNumber", EntitySpaces.DynamicQuery.esSystemType.String);
			}
		}	
		#endregion
		
		#region AgentIdClient
		
		public EntitySpaces.DynamicQuery.esQueryItem AgentIdClient
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "AgentIdClient", EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		}	
		#endregion
		
		#region RunsheetMarkedNoPrint
		
		public EntitySpaces.DynamicQuery.esQueryItem RunsheetMarkedNoPrint
		{
			get
			{
				// The only Boolean column.
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "RunsheetMarkedNoPrint", EntitySpaces.DynamicQuery.esSystemType.Boolean);
			}
		}	
		#endregion
		
		#region RunsheetDepartDate
		
		public EntitySpaces.DynamicQuery.esQueryItem RunsheetDepartDate
		{
			get
			{
				// The depart, first drop, last drop and return dates each have a matching
				// IdTimeZone column; RunsheetCreatedDate has none.
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "RunsheetDepartDate", EntitySpaces.DynamicQuery.esSystemType.DateTime);
			}
		}	
		#endregion
		
		#region RunsheetDepartDateIdTimeZone
		
		public EntitySpaces.DynamicQuery.esQueryItem RunsheetDepartDateIdTimeZone
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "RunsheetDepartDateIdTimeZone", EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		}	
		#endregion
		
		#region RunsheetFirstDropDate
		
		public EntitySpaces.DynamicQuery.esQueryItem RunsheetFirstDropDate
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "RunsheetFirstDropDate", EntitySpaces.DynamicQuery.esSystemType.DateTime);
			}
		}	
		#endregion
		
		#region RunsheetFirstDropDateIdTimeZone
		
		public EntitySpaces.DynamicQuery.esQueryItem RunsheetFirstDropDateIdTimeZone
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "RunsheetFirstDropDateIdTimeZone", EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		}	
		#endregion
		
		#region RunsheetLastDropDateIdTimeZone
		
		public EntitySpaces.DynamicQuery.esQueryItem RunsheetLastDropDateIdTimeZone
		{
			get
			{
				// Pairs with RunsheetLastDropDate below; the order of these properties does not
				// change the queries they build.
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "RunsheetLastDropDateIdTimeZone", EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		}	
		#endregion
		
		#region RunsheetReturnDate
		
		public EntitySpaces.DynamicQuery.esQueryItem RunsheetReturnDate
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "RunsheetReturnDate", EntitySpaces.DynamicQuery.esSystemType.DateTime);
			}
		}	
		#endregion
		
		#region RunsheetReturnDateIdTimeZone
		
		public EntitySpaces.DynamicQuery.esQueryItem RunsheetReturnDateIdTimeZone
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "RunsheetReturnDateIdTimeZone", EntitySpaces.DynamicQuery.esSystemType.Int64);
			}
		}	
		#endregion
		
		#region RunsheetLastDropDate
		
		public EntitySpaces.DynamicQuery.esQueryItem RunsheetLastDropDate
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "RunsheetLastDropDate", EntitySpaces.DynamicQuery.esSystemType.DateTime);
			}
		}	
		#endregion
		
		#region RunsheetMemo
		
		public EntitySpaces.DynamicQuery.esQueryItem RunsheetMemo
		{
			get
			{
				// String column, compared in the same way as RunsheetNumber.
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "RunsheetMemo", EntitySpaces.DynamicQuery.esSystemType.String);
			}
		}	
		#endregion
		
		#region RunsheetCreatedType
		
		public EntitySpaces.DynamicQuery.esQueryItem RunsheetCreatedType
		{
			get
			{
				// Int32, like RunsheetStatus.
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "RunsheetCreatedType", EntitySpaces.DynamicQuery.esSystemType.Int32);
			}
		}	
		#endregion
		
	}

}
