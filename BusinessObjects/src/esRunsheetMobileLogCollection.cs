using System;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using DataAccess;

namespace BusinessObjects
{
	#region esRunsheetMobileLogCollection
	[Serializable]
	public abstract class esRunsheetMobileLogCollection : esEntityCollection<RunsheetMobileLog>
	{
		/// <summary>
		/// Copied from the query on Load, and passed on to every loaded entity when greater than
		/// zero.
		/// </summary>
		internal int forceDatabaseGroup;

		#region Constructors
		public esRunsheetMobileLogCollection()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName (DataAccess.SessionData.SQL1, forceDatabaseGroup, "RunsheetMobileLog", "Constructor");
		}
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName (DataAccess.SessionData.SQL1, forceDatabaseGroup, "RunsheetMobileLog", "ForceDataBaseGroup");
        }
		#endregion

		#region esDefault
		/// <summary>
		/// LoadPageBy from the current query by utilizing PageSize and PageNumber
		/// </summary>
		/// <param name="pageSize">How many records to include on a page</param>
		/// <param name="pageNumber">Which page of records is being requested</param>
		/// <param name="orderByItem">One or more <see cref="esOrderByItem"/> objects.</param>
		/// <returns>Returns true if rows are found.</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// This query keeps its read-only default connection and group 0; the collection's own
			// group is not applied here.
			RunsheetMobileLogQuery query = new RunsheetMobileLogQuery();
			
			query.es.PageSize = pageSize;

			query.es.PageNumber = pageNumber;
		
			// Without order items no ORDER BY is added, so page contents depend on the database's
			// ordering.
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			return this.Load(query);
		}

		/// <summary>
		/// LoadPageBy from the current query by utilizing PageSize and PageNumber
		/// </summary>
		/// <param name="pageSize">How many records to include on a page</param>
		/// <param name="pageNumber">Which page of records is being requested</param>
		/// <param name="columnName">A String containing the column to sort by.</param>
		/// <param name="direction"><see cref="esOrderByDirection"/></param>
		/// <returns>Returns true if rows are found</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, String columnName, esOrderByDirection direction)
		{
			RunsheetMobileLogQuery query = new RunsheetMobileLogQuery();
			
			query.es.PageSize = pageSize;

			query.es.PageNumber = pageNumber;
			
			// Only String.Empty skips the ordering; a null name is still passed to OrderBy.
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			return this.Load(query);
		}
		
		/// <summary>
		/// GetRecordCount with all columns being counted for the current query
		/// </summary>
		/// <returns>Returns an int of # or records.</returns>
		public virtual int GetRecordCount()
		{
			DateTime timeStart = DateTime.UtcNow;

			RunsheetMobileLogQuery query = new RunsheetMobileLogQuery();
			// Unlike the paging methods, the count uses the collection's group; ForceDataBaseGroup
			// also switches the query to SQL1.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			int case1 = (int)query.ExecuteScalar();

			DateTime timeEnd = DateTime.UtcNow;
			
			// LastQuery is taken from this.Query, not from the count query, so the logged SQL text
			// may not belong to this count.
			RunsheetMobileLog.LogDatabasePerformance(timeStart, timeEnd, DataAccess.QueryTypes.RecordCount, case1, this.Query.es.LastQuery);
			
			return case1;
		}

		/// <summary>
		/// LoadPageByIdClientIdUser from the current query by utilizing PageSize and PageNumber
		/// </summary>
		/// <param name="pageSize">How many records to include on a page</param>
		/// <param name="pageNumber">Which page of records is being requested</param>
		/// <param name="orderByItem">One or more <see cref="esOrderByItem"/> objects.</param>
		/// <returns>Returns true if rows are found.</returns>
		public virtual bool LoadPageByIdClientIdUser(System.Int64 idClient, System.Int64 idUser, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			RunsheetMobileLogQuery query = new RunsheetMobileLogQuery();
			
			query.es.PageSize = pageSize;

			query.es.PageNumber = pageNumber;
		
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			query.Where(query.IdClient == idClient,
						query.IdUser == idUser);

			return this.Load(query);
		}

		/// <summary>
		/// GetRecordCountByIdClientIdUser with all columns being counted for the current query
		/// </summary>
		/// <returns>Returns an int of # or records.</returns>
		public virtual int GetRecordCountByIdClientIdUser(System.Int64 idClient, System.Int64 idUser)
		{
			DateTime timeStart = DateTime.UtcNow;

			// No group is applied here, so the count runs on the read-only default connection with
			// group 0.
			RunsheetMobileLogQuery query = new RunsheetMobileLogQuery();
			query.es.CountAll = true;
			query.Where(query.IdClient == idClient,
						query.IdUser == idUser);
			int case1 = (int)query.ExecuteScalar();

			DateTime timeEnd = DateTime.UtcNow;
			
			RunsheetMobileLog.LogDatabasePerformance(timeStart, timeEnd, DataAccess.QueryTypes.RecordCount, case1, this.Query.es.LastQuery);
			
			return case1;
		}

		/// <summary>
		/// LoadPageByIdClientIdUser from the current query by utilizing PageSize and PageNumber
		/// </summary>
		/// <param name="pageSize">How many records to include on a page</param>
		/// <param name="pageNumber">Which page of records is being requested</param>
		/// <param name="columnName">A String containing the column to sort by.</param>
		/// <param name="direction"><see cref="esOrderByDirection"/></param>
		/// <returns>Returns true if rows are found</returns>
		public virtual bool LoadPageByIdClientIdUser(System.Int64 idClient, System.Int64 idUser, int pageSize, int pageNumber, String columnName, esOrderByDirection direction)
		{
			RunsheetMobileLogQuery query = new RunsheetMobileLogQuery();
			
			query.es.PageSize = pageSize;

			query.es.PageNumber = pageNumber;
			
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			query.Where(query.IdClient == idClient,
						query.IdUser == idUser);

			return this.Load(query);
		}
		
		/// <summary>
		/// LoadByIdClientIdUser from the current query by utilizing PageSize and PageNumber
		/// </summary>
		/// <returns>Returns true if rows are found.</returns>
		public virtual bool LoadByIdClientIdUser(System.Int64 idClient, System.Int64 idUser) 
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
			{
				return this.LoadByIdClientIdUserDynamic(idClient, idUser);
			}
			else
			{
				return this.LoadByIdClientIdUserStoredProcedure(idClient, idUser);
			}
		}

		private bool LoadByIdClientIdUserDynamic(System.Int64 idClient, System.Int64 idUser)
		{
			RunsheetMobileLogQuery query = new RunsheetMobileLogQuery();
						
			query.Where(query.IdClient == idClient,
						query.IdUser == idUser);

			return this.Load(query);
		}
		
		/// <summary>
		/// Loads by client and user through the dynamic query, as no stored procedure for these
		/// columns is available.
		/// </summary>
		private bool LoadByIdClientIdUserStoredProcedure(System.Int64 idClient, System.Int64 idUser)
		{
			return this.LoadByIdClientIdUserDynamic(idClient, idUser);
		}
		#endregion
		
		#region Dynamic Query Methods
		/// <summary>
		/// Loads a collection of RunsheetMobileLog using a RunsheetMobileLogQuery object
		/// </summary>
		/// <param name="query">Dynamic query object that has been properly initialized.</param>
		/// <returns>bool - true if the collection is loaded, false if not found.</returns>
        public bool Load(RunsheetMobileLogQuery query)
        {
            DateTime timeStart = DateTime.UtcNow;

            this.query = query;
            // The collection takes the query's group; a query built without ForceDataBaseGroup
            // resets it to zero.
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;

            InitQuery(this.query);

            bool retVal = this.Query.Load();

			DateTime timeEnd = DateTime.UtcNow;
			
			// The logged row count is the number of rows in the collection after loading.
			RunsheetMobileLog.LogDatabasePerformance(timeStart, timeEnd, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			
            // Passes the group down so each entity saves through the same database group; at zero
            // the entities keep the group they were constructed with.
            if (this.forceDatabaseGroup > 0)
            {
                foreach (RunsheetMobileLog obj in this)
                {
                    obj.ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }

            return retVal;
        }

		/// <summary>
        ///  Called by EntitySpaces to call LoadFromRawSql on a dynamic collection.
		/// </summary>
        /// <returns></returns>
        protected override esDynamicQuery GetDynamicQuery()
        {
            if (this.query == null)
            {
                this.query = new RunsheetMobileLogQuery();
                this.InitQuery(query);
            }

            return this.query;
        }

		/// <summary>
        ///  Called by EntitySpaces to call LoadFromRawSql on a dynamic collection.
		/// </summary>
        /// <param name="query"></param>
        protected override void HookupQuery(esDynamicQuery query)
        {
            this.InitQuery((RunsheetMobileLogQuery)query);
        }
		#endregion
		
		#region IMetadata Members

		protected override IMetadata Meta
		{
			get { return RunsheetMobileLogMetadata.Meta(); }
		}

		protected override string GetCollectionName()
		{
			return "RunsheetMobileLogCollection";
		}
		#endregion	
		
		#region Query Logic
		/// <summary>
		/// Keeps a connection the query already has and uses the collection's connection only when
		/// none is set.
		/// </summary>
		protected void InitQuery(RunsheetMobileLogQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		#endregion
		
		#region Properties - protected	
        [System.ComponentModel.Browsable(false)]
        public RunsheetMobileLogQuery Query
        {
            get
            {
                if (this.query == null)
                {
                    this.query = new RunsheetMobileLogQuery();
                    this.InitQuery(query);
                }

                return this.query;
            }
        }
		#endregion		

		private RunsheetMobileLogQuery query;
	}
	#endregion	
}
