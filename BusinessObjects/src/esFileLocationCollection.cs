using System;

namespace BusinessObjects
{
	[System.Serializable]
	abstract public class esFileLocationCollection : EntitySpaces.Core.esEntityCollection<FileLocation>
	{
		#region Constructors
			
		/// <summary>
		/// The collection starts on the read-write connection (SQL1), while a new query starts on
		/// the read-only one (SQL1RO). The field initializer has already run here, so the group
		/// passed is always 0.
		/// </summary>
		public esFileLocationCollection()
		{
		   this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "FileLocation", "Constructor");
		}
		
		#endregion
		
		#region Group By Methods

		/// <summary>
		/// Zero means no forced group. Load copies this value from the query it runs, and only
		/// values above zero are pushed down to the loaded entities.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// This always switches to the read-write connection (SQL1) for the given group, whatever
		/// connection was chosen before.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
            forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "FileLocation", "ForceDataBaseGroup");
		}
		
		#endregion
		
		#region Protected Properties
		
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return FileLocationMetadata.Meta(); }
		}
		
		#endregion		

		protected override string GetCollectionName() { return "FileLocationCollection"; }

		#region Housekeeping methods		

		/// <summary>
		/// Loads a collection of FileLocation 
		/// from the current DataStore.
		/// </summary>
		/// <param name="pageSize">Retrieves the specified number of rows per page at the specified pageNumber.</param>
		/// <param name="pageNumber">Retrieves the specified number of rows to skip that calculation is perfomed on the pageSize.</param>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		{
						
			FileLocationQuery query = new FileLocationQuery();
	
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
				
			if (orderByItem.Length > 0)
			{
			    query.OrderBy(orderByItem);				
			}
			
			return this.Load(query);
		}

		/// <summary>
		/// Loads a collection of FileLocation 
		/// from the current DataStore.
		/// </summary>
		/// <param name="pageSize">Retrieves the specified number of rows per page at the specified pageNumber.</param>
		/// <param name="pageNumber">Retrieves the specified number of rows to skip that calculation is perfomed on the pageSize.</param>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{
						
			FileLocationQuery query = new FileLocationQuery();
	
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
				
			if (columnName != string.Empty) 
			{
				query.OrderBy(columnName, direction);
			}
			
			return this.Load(query);
		}

		/// <summary>
		/// Gets back the record count of rows in FileLocation using a Select Count(*)
		/// from the current datastore.
		/// </summary>
		/// <returns>int</returns>
		public virtual int GetRecordCount()
		{
			System.DateTime dt = System.DateTime.UtcNow;
			FileLocationQuery query = new FileLocationQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
	
            query.es.CountAll = true;
            // The cast below needs the scalar to come back as a boxed int. A null or a value of
            // another numeric type throws InvalidCastException instead of returning a count.
            Object obj = query.ExecuteScalar();
            int count = (int)obj;
            System.DateTime dt1 = System.DateTime.UtcNow;
	        // The logged query text is read from this collection's Query, not from the count query
	        // built above.
	        FileLocation.LogDatabasePerformance(dt, dt1, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}
		#endregion
		
		#region esLoadBy - PK - FileLocationTag
		
		/// <param name="pageSize">Retrieves the specified number of rows per page at the specified pageNumber.</param>
		/// <param name="pageNumber">Retrieves the specified number of rows to skip that calculation is perfomed on the pageSize.</param>
		public virtual bool LoadPageByFileLocationTag(Int32 fileLocationTag, int pageSize, int pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		{

			FileLocationQuery query = new FileLocationQuery();
	
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
				
			if (orderByItem.Length > 0)
			{
			    query.OrderBy(orderByItem);				
			}
			
			query.Where(query.FileLocationTag.Equal(fileLocationTag));
			
			return this.Load(query);
		}

		/// <summary>
		/// Gets back the record count of rows in FileLocation using a Select Count(*)
		/// from the current datastore.
		/// </summary>
		/// <returns>int</returns>
		public virtual int GetRecordCountByFileLocationTag(Int32 fileLocationTag)
		{
			System.DateTime dt = System.DateTime.UtcNow;
			FileLocationQuery query = new FileLocationQuery();
	
			query.es.CountAll = true;
	        // Unlike GetRecordCount, this count query is not given the collection's forced group,
	        // so it runs on the query's own read-only connection.
	        query.Where(query.FileLocationTag.Equal(fileLocationTag));
	        Object obj = query.ExecuteScalar();
            int count = (int)obj;
            System.DateTime dt1 = System.DateTime.UtcNow;
			FileLocation.LogDatabasePerformance(dt, dt1, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}

		/// <param name="pageSize">Retrieves the specified number of rows per page at the specified pageNumber.</param>
		/// <param name="pageNumber">Retrieves the specified number of rows to skip that calculation is perfomed on the pageSize.</param>
		public virtual bool LoadPageByFileLocationTag(Int32 fileLocationTag, int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{

			FileLocationQuery query = new FileLocationQuery();
	
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
				
			if (columnName != string.Empty) 
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.FileLocationTag.Equal(fileLocationTag));
			
			return this.Load(query);
		}

	#region esLoad By Primary Key

		/// <summary>
		/// The access type of the connection decides the path. DynamicSQL builds a WHERE clause,
		/// and every other type calls the stored procedure named by spLoadByPrimaryKey.
		/// </summary>
		public virtual bool LoadByFileLocationTag(System.Int32 fileLocationTag) 
		{
            if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
                return this.LoadByFileLocationTagDynamic(fileLocationTag); 
            else
                return LoadByFileLocationTagStoredProcedure( fileLocationTag);
		}
		
		private bool LoadByFileLocationTagDynamic(System.Int32 fileLocationTag)
		{
			FileLocationQuery query = new FileLocationQuery();
	        query.Where(query.FileLocationTag == fileLocationTag);
	        return this.Load(query);
		}

		private bool LoadByFileLocationTagStoredProcedure(System.Int32 fileLocationTag)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			// The parameter name must match the one the stored procedure expects, or the call
			// fails at the database.
			parms.Add("FileLocationTag", fileLocationTag);
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion
		#endregion
		
		#region esLoadBy - PK - FileLocationCreatedDateIdClientFileLocationName
		
		/// <param name="pageSize">Retrieves the specified number of rows per page at the specified pageNumber.</param>
		/// <param name="pageNumber">Retrieves the specified number of rows to skip that calculation is perfomed on the pageSize.</param>
		public virtual bool LoadPageByFileLocationCreatedDateIdClientFileLocationName(System.DateTime fileLocationCreatedDate, System.Int64 idClient, System.String fileLocationName, int pageSize, int pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		{

			FileLocationQuery query = new FileLocationQuery();
	
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
				
			if (orderByItem.Length > 0)
			{
			    query.OrderBy(orderByItem);				
			}
			
			// All three conditions must match, so one call loads the rows for a single creation
			// date, client and name together.
			query.Where(query.FileLocationCreatedDate.Equal(fileLocationCreatedDate),
                        query.IdClient.Equal(idClient),
                        query.FileLocationName.Equal(fileLocationName));
			
			return this.Load(query);
		}

		/// <summary>
		/// Gets back the record count of rows in FileLocation using a Select Count(*)
		/// from the current datastore.
		/// </summary>
		/// <returns>int</returns>
		public virtual int GetRecordCountByFileLocationCreatedDateIdClientFileLocationName(System.DateTime fileLocationCreatedDate, System.Int64 idClient, System.String fileLocationName)
		{
			System.DateTime dt = System.DateTime.UtcNow;
			FileLocationQuery query = new FileLocationQuery();
	
			query.es.CountAll = true;
	        query.Where(query.FileLocationCreatedDate.Equal(fileLocationCreatedDate),
                        query.IdClient.Equal(idClient),
                        query.FileLocationName.Equal(fileLocationName));
	        Object obj = query.ExecuteScalar();
            int count = (int)obj;
            System.DateTime dt1 = System.DateTime.UtcNow;
			FileLocation.LogDatabasePerformance(dt, dt1, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}

		/// <param name="pageSize">Retrieves the specified number of rows per page at the specified pageNumber.</param>
		/// <param name="pageNumber">Retrieves the specified number of rows to skip that calculation is perfomed on the pageSize.</param>
		public virtual bool LoadPageByFileLocationCreatedDateIdClientFileLocationName(System.DateTime fileLocationCreatedDate, System.Int64 idClient, System.String fileLocationName, int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{

			FileLocationQuery query = new FileLocationQuery();
	
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
				
			if (columnName != string.Empty) 
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.FileLocationCreatedDate.Equal(fileLocationCreatedDate),
                        query.IdClient.Equal(idClient),
                        query.FileLocationName.Equal(fileLocationName));
			
			return this.Load(query);
		}
		
	#region esLoad By Primary Key

		public virtual bool LoadByFileLocationCreatedDateIdClientFileLocationName(System.DateTime fileLocationCreatedDate, System.Int64 idClient, System.String fileLocationName) 
		{
            if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
                return this.LoadByFileLocationCreatedDateIdClientFileLocationNameDynamic(fileLocationCreatedDate, idClient, fileLocationName); 
            else
                return LoadByFileLocationCreatedDateIdClientFileLocationNameStoredProcedure( fileLocationCreatedDate, idClient, fileLocationName);
		}
		
		private bool LoadByFileLocationCreatedDateIdClientFileLocationNameDynamic(System.DateTime fileLocationCreatedDate, System.Int64 idClient, System.String fileLocationName)
		{
			FileLocationQuery query = new FileLocationQuery();
	        // The equality operators here build the same filter as the Equal calls in the paged
	        // loads.
	        query.Where(query.FileLocationCreatedDate == fileLocationCreatedDate, query.IdClient == idClient, query.FileLocationName == fileLocationName);
	        return this.Load(query);
		}

		private bool LoadByFileLocationCreatedDateIdClientFileLocationNameStoredProcedure(System.DateTime fileLocationCreatedDate, System.Int64 idClient, System.String fileLocationName)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			// Three parameters are added, one per key column, and each name must match the stored
			// procedure.
			parms.Add("FileLocationCreatedDate", fileLocationCreatedDate);
			parms.Add("IdClient", idClient);
			parms.Add("FileLocationName", fileLocationName);
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion
		#endregion
		
		#region esLoadBy - PK - FileLocationSubPath
		
		/// <param name="pageSize">Retrieves the specified number of rows per page at the specified pageNumber.</param>
		/// <param name="pageNumber">Retrieves the specified number of rows to skip that calculation is perfomed on the pageSize.</param>
		public virtual bool LoadPageByFileLocationSubPath(string fileLocationSubPath, int pageSize, int pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		{

			FileLocationQuery query = new FileLocationQuery();
	
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
				
			if (orderByItem.Length > 0)
			{
			    query.OrderBy(orderByItem);				
			}
			
			query.Where(query.FileLocationSubPath.Equal(fileLocationSubPath));
			
			return this.Load(query);
		}

		/// <summary>
		/// Gets back the record count of rows in FileLocation using a Select Count(*)
		/// from the current datastore.
		/// </summary>
		/// <returns>int</returns>
		public virtual int GetRecordCountByFileLocationSubPath(string fileLocationSubPath)
		{
			System.DateTime dt = System.DateTime.UtcNow;
			FileLocationQuery query = new FileLocationQuery();
	
			query.es.CountAll = true;
	        query.Where(query.FileLocationSubPath.Equal(fileLocationSubPath));
	        Object obj = query.ExecuteScalar();
            int count = (int)obj;
            System.DateTime dt1 = System.DateTime.UtcNow;
			FileLocation.LogDatabasePerformance(dt, dt1, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}

		/// <param name="pageSize">Retrieves the specified number of rows per page at the specified pageNumber.</param>
		/// <param name="pageNumber">Retrieves the specified number of rows to skip that calculation is perfomed on the pageSize.</param>
		public virtual bool LoadPageByFileLocationSubPath(string fileLocationSubPath, int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{

			FileLocationQuery query = new FileLocationQuery();
	
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
				
			if (columnName != string.Empty) 
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.FileLocationSubPath.Equal(fileLocationSubPath));
			
			return this.Load(query);
		}
		
	#region esLoad By Primary Key

		/// <summary>
		/// A null path is passed through as the filter value and is not rejected here.
		/// </summary>
		public virtual bool LoadByFileLocationSubPath(System.String fileLocationSubPath) 
		{
            if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
                return this.LoadByFileLocationSubPathDynamic(fileLocationSubPath); 
            else
                return LoadByFileLocationSubPathStoredProcedure( fileLocationSubPath);
		}
		
		private bool LoadByFileLocationSubPathDynamic(System.String fileLocationSubPath)
		{
			FileLocationQuery query = new FileLocationQuery();
	        query.Where(query.FileLocationSubPath == fileLocationSubPath);
	        return this.Load(query);
		}

		private bool LoadByFileLocationSubPathStoredProcedure(System.String fileLocationSubPath)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("FileLocationSubPath", fileLocationSubPath);
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion
		#endregion
		
		#region esLoadBy - PK - FileLocationBackupCopyComplete
		
		/// <param name="pageSize">Retrieves the specified number of rows per page at the specified pageNumber.</param>
		/// <param name="pageNumber">Retrieves the specified number of rows to skip that calculation is perfomed on the pageSize.</param>
		public virtual bool LoadPageByFileLocationBackupCopyComplete(System.Boolean fileLocationBackupCopyComplete, int pageSize, int pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		{

			FileLocationQuery query = new FileLocationQuery();
	
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
				
			if (orderByItem.Length > 0)
			{
			    query.OrderBy(orderByItem);				
			}
			
			query.Where(query.FileLocationBackupCopyComplete.Equal(fileLocationBackupCopyComplete));
			
			return this.Load(query);
		}

		/// <summary>
		/// Gets back the record count of rows in FileLocation using a Select Count(*)
		/// from the current datastore.
		/// </summary>
		/// <returns>int</returns>
		public virtual int GetRecordCountByFileLocationBackupCopyComplete(System.Boolean fileLocationBackupCopyComplete)
		{
			System.DateTime dt = System.DateTime.UtcNow;
			FileLocationQuery query = new FileLocationQuery();
	
			query.es.CountAll = true;
	        query.Where(query.FileLocationBackupCopyComplete.Equal(fileLocationBackupCopyComplete));
	        Object obj = query.ExecuteScalar();
            int count = (int)obj;
            System.DateTime dt1 = System.DateTime.UtcNow;
			FileLocation.LogDatabasePerformance(dt, dt1, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}

		/// <param name="pageSize">Retrieves the specified number of rows per page at the specified pageNumber.</param>
		/// <param name="pageNumber">Retrieves the specified number of rows to skip that calculation is perfomed on the pageSize.</param>
		public virtual bool LoadPageByFileLocationBackupCopyComplete(System.Boolean fileLocationBackupCopyComplete, int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{

			FileLocationQuery query = new FileLocationQuery();
	
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
				
			if (columnName != string.Empty) 
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.FileLocationBackupCopyComplete.Equal(fileLocationBackupCopyComplete));
			
			return this.Load(query);
		}
		
	#region esLoad By Primary Key

		/// <summary>
		/// The flag matches many rows, so this load can return far more than one record even though
		/// the region is named as a key.
		/// </summary>
		public virtual bool LoadByFileLocationBackupCopyComplete(System.Boolean fileLocationBackupCopyComplete) 
		{
            if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
                return this.LoadByFileLocationBackupCopyCompleteDynamic(fileLocationBackupCopyComplete); 
            else
                return LoadByFileLocationBackupCopyCompleteStoredProcedure( fileLocationBackupCopyComplete);
		}
		
		private bool LoadByFileLocationBackupCopyCompleteDynamic(System.Boolean fileLocationBackupCopyComplete)
		{
			FileLocationQuery query = new FileLocationQuery();
	        query.Where(query.FileLocationBackupCopyComplete == fileLocationBackupCopyComplete);
	        return this.Load(query);
		}

		private bool LoadByFileLocationBackupCopyCompleteStoredProcedure(System.Boolean fileLocationBackupCopyComplete)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("FileLocationBackupCopyComplete", fileLocationBackupCopyComplete);
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion
		#endregion
		
		#region Dynamic Query Load Methods

		/// <summary>
		/// This is the last query this collection ran or will run. Load replaces it, and the Query
		/// getter creates it on first use.
		/// </summary>
		private FileLocationQuery query;

		[System.ComponentModel.Browsable(false)]
		public FileLocationQuery Query
		{ 
			get
			{ 
				// The query is created lazily and wired to this collection once, so repeated reads
				// of Query return the same instance.
				if (this.query == null) 
				{
					this.query = new FileLocationQuery();
					this.InitQuery(query);
				}
				return this.query; 
			}
		}

		/// <summary>
		/// The steps must run in this order. The group is copied from the query first, the query is
		/// then wired to this collection, and the entities receive the group only after the rows
		/// exist.
		/// </summary>
		public bool Load(FileLocationQuery query)
		{
		   System.DateTime dt = System.DateTime.UtcNow;
            this.query = query;
            // The collection takes over the query's group, so a group forced on the query carries
            // through to the entities it loads.
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool success = Query.Load();
		    System.DateTime dt1 = System.DateTime.UtcNow;
			// The row count is logged after Load, so it reflects the rows actually loaded.
			FileLocation.LogDatabasePerformance(dt, dt1, DataAccess.QueryTypes.Load, this.Count, Query.es.LastQuery);			
			// Each loaded entity gets the same forced group, so later saves or reloads through it
			// stay on that group.
			if (this.forceDatabaseGroup > 0)
            {
                foreach (FileLocation obj in this)
			    {
                    obj.ForceDataBaseGroup(this.forceDatabaseGroup);
			    }
			}
			return success;
		}

		/// <summary>
		/// The base class calls this to obtain the query, and it shares the lazily created instance
		/// with the Query property.
		/// </summary>
		override protected EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null) 
			{
				this.query = new FileLocationQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		protected void InitQuery(FileLocationQuery query)
		{
            // This routes the query's results back into this collection when it loads.
            query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A connection already set on the query, such as the read-only one set by its
			// constructor, is kept. Only a query without one takes the collection's connection.
			if (!query.es2.HasConnection)
			    query.es2.Connection = ((EntitySpaces.Core.IEntityCollection)this).Connection;
		}
        /// <summary>
        /// The cast requires a FileLocationQuery. Any other query type throws InvalidCastException.
        /// </summary>
        protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
        {
            this.InitQuery((FileLocationQuery)query);
        }
        #endregion	
  
	}
}
