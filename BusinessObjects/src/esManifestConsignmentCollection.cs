#region Using directives


using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;

using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


#endregion

namespace BusinessObjects
{
	/// <summary>
	/// Abstract base for a list of ManifestConsignment rows. Every loader here builds a new query
	/// and runs it through Load, which logs timing and applies the collection's database group to
	/// each loaded entity.
	/// </summary>
	[Serializable]
	abstract public class esManifestConsignmentCollection : esEntityCollection<ManifestConsignment>
	{
		internal int forceDatabaseGroup = 0;

		public esManifestConsignmentCollection()
		{
			// The connection name uses group 0 until ForceDataBaseGroup is called.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ManifestConsignment",
					 "Constructor");	
		}

		/// <summary>
		/// Selects the database group used for the connection.
		/// </summary>
		/// <param name="databaseGroupEnumVal">
		/// Numeric value of the database group.
		/// </param>
		////////////////////////////////////////////////////////////////
	  	public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The group is stored so that Load can push it to every entity it loads.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ManifestConsignment",
					 "ForceDataBaseGroup");
    	}

		#region Static Query shortcuts
		
		/// <summary>
		/// Permanently adds paging to the query.  Returns the specified page, the
		/// PageNumber is set to zero based.
		/// </summary>
		/// <param name="pageSize">Number of rows to return</param>
		/// <param name="pageNumber">Page number to return, zero based</param>
		/// <returns>bool - true on success, false on failure</returns>
		virtual public bool LoadPageBy(int pageSize,
			int pageNumber, params esOrderByItem[] orderByItem)
		{
			ManifestConsignmentQuery query = new ManifestConsignmentQuery();
	  		// The page number is zero based. For example, a page size of 50 with page number 2
	  		// returns rows 100 to 149 in the chosen order.
	  		query.es.PageSize = pageSize;
	  		query.es.PageNumber = pageNumber;
			
			// With no order items, the order of rows across pages depends on the database.
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
      		return this.Load(query);
		}

		/// <summary>
		/// Permanently adds paging to the query.  Returns the specified page, the
		/// PageNumber is set to zero based.
		/// </summary>
		/// <param name="pageSize">Number of rows to return</param>
		/// <param name="pageNumber">Page number to return, zero based</param>
		/// <param name="columnName">Column/Property name to sort on</param>
		/// <param name="direction">Order By Direction (i.e. esOrderByDirection.Asc or esOrderByDirection.Desc)</param>
		/// <returns>bool - true on success, false on failure</returns>
		virtual public bool LoadPageBy(int pageSize,
			int pageNumber, string columnName, esOrderByDirection direction)
		{
			ManifestConsignmentQuery query = new ManifestConsignmentQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// Only an empty string skips sorting. A null column name is passed to OrderBy.
			if ( columnName != string.Empty )
				query.OrderBy(columnName, direction );
			
      		return this.Load(query);
		}

		/// <summary>
		/// Retrieves a count of entities as an alternative to getting a collection.
		/// </summary>
		/// <returns>The number of rows.</returns>
		virtual public int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;
			
			ManifestConsignmentQuery query = new ManifestConsignmentQuery();
	  		// The count runs against this collection's database group.
	  		query.ForceDataBaseGroup(this.forceDatabaseGroup);

      		// CountAll makes ExecuteScalar return the row count. The cast to int assumes the
      		// scalar is a boxed Int32.
      		query.es.CountAll = true;
      		
			int count = (int)query.ExecuteScalar();
			DateTime end = DateTime.UtcNow;
			ManifestConsignment.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, count, (this.Query as esDynamicQuerySerializable).es.LastQuery);
			
			return  count;;
		}

		/// <summary>
		/// Permanently adds paging to the query.  Returns the specified page, the
		/// PageNumber is set to zero based.
		/// </summary>
		/// <param name="idManifest">Load into this collection by ManifestConsignment, using DB Column 'IdManifest == @IdManifest'.</param>
		/// <param name="pageSize">Number of rows to return</param>
		/// <param name="pageNumber">Page number to return, zero based</param>
		/// <returns>bool - true on success, false on failure</returns>
		virtual public bool LoadPageByIdManifest(System.Int64 idManifest, int pageSize,
			int pageNumber, params esOrderByItem[] orderByItem)
		{
			ManifestConsignmentQuery query = new ManifestConsignmentQuery();
	  		query.es.PageSize = pageSize;
	  		query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			// The filter is added after ordering. Both are part of the same query, so the order of
			// these calls does not change the SQL.
			query.Where(query.IdManifest.Equal(idManifest));

      		return this.Load(query);
		}

		/// <summary>
		/// Retrieves a count of entities as an alternative to getting a collection.
		/// </summary>
		/// <param name="idManifest">Count by ManifestConsignment, using DB Column 'IdManifest == @IdManifest'.</param>
		/// <returns>The number of matching rows.</returns>
		virtual public int GetRecordCountByIdManifest(System.Int64 idManifest)
		{
			DateTime start = DateTime.UtcNow;
			
			ManifestConsignmentQuery query = new ManifestConsignmentQuery();
      		// The count runs against this collection's database group.
      		if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
      		query.es.CountAll = true;

			query.Where(query.IdManifest.Equal(idManifest));      		
			
			int count = (int)query.ExecuteScalar();
			DateTime end = DateTime.UtcNow;
			ManifestConsignment.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, count, (this.Query as esDynamicQuerySerializable).es.LastQuery);
			
			return  count;;
		}

		/// <summary>
		/// Permanently adds paging to the query.  Returns the specified page, the
		/// PageNumber is set to zero based.
		/// </summary>
		/// <param name="idManifest">Load into this collection by ManifestConsignment, using DB Column 'IdManifest == @IdManifest'.</param>
		/// <param name="pageSize">Number of rows to return</param>
		/// <param name="pageNumber">Page number to return, zero based</param>
		/// <param name="columnName">Column/Property name to sort on</param>
		/// <param name="direction">Order By Direction (i.e. esOrderByDirection.Asc or esOrderByDirection.Desc)</param>
		/// <returns>bool - true on success, false on failure</returns>
		virtual public bool LoadPageByIdManifest(System.Int64 idManifest, int pageSize,
			int pageNumber, string columnName, esOrderByDirection direction)
		{
			ManifestConsignmentQuery query = new ManifestConsignmentQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if ( columnName != string.Empty )
				query.OrderBy(columnName, direction );
			
			query.Where(query.IdManifest.Equal(idManifest));

      		return this.Load(query);
		}

		/// <summary>
		/// Loads a collection of ManifestConsignment filtered by IdManifest.
		/// </summary>
		/// <param name="idManifest">Load into this collection by ManifestConsignment, using DB Column 'IdManifest == @IdManifest'.</param>
		/// <returns>bool - true on success, false on failure</returns>
		virtual public bool LoadByIdManifest(System.Int64 idManifest)
		{
			// Use the sqlAccessType to switch code paths
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdManifestDynamic(idManifest);
			else
				return LoadByIdManifestStoredProcedure(idManifest);
		}
			
		/// <summary>
		/// Loads a collection of ManifestConsignment using a dynamically generated esDynamicQuerySerializable object.
		/// </summary>
		/// <remarks>PRIVATE USE ONLY</remarks>
		/// <param name="idManifest">Load into this collection by ManifestConsignment, using DB Column 'IdManifest == @IdManifest'.</param>
		/// <returns>bool - true on success, false on failure</returns>
		private bool LoadByIdManifestDynamic(System.Int64 idManifest)
		{
			ManifestConsignmentQuery query = new ManifestConsignmentQuery();

			// No paging is applied, so every row for the manifest is loaded.
			query.Where(query.IdManifest == idManifest);
			
			return Load(query);
		}
		
		/// <summary>
		/// Loads a collection of ManifestConsignment using a stored procedure.
		/// </summary>
		/// <remarks>PRIVATE USE ONLY</remarks>
		/// <returns>bool - true on success, false on failure</returns>
		private bool LoadByIdManifestStoredProcedure(System.Int64 idManifest)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's parameter.
			parms.Add("IdManifest",idManifest);

			return Load(esQueryType.StoredProcedure, es.spLoadByPrimaryKey, parms);					
		}
			
		/// <summary>
		/// Permanently adds paging to the query.  Returns the specified page, the
		/// PageNumber is set to zero based.
		/// </summary>
		/// <param name="idConsignment">Load into this collection by ManifestConsignment, using DB Column 'IdConsignment == @IdConsignment'.</param>
		/// <param name="pageSize">Number of rows to return</param>
		/// <param name="pageNumber">Page number to return, zero based</param>
		/// <returns>bool - true on success, false on failure</returns>
		virtual public bool LoadPageByIdConsignment(System.Int64 idConsignment, int pageSize,
			int pageNumber, params esOrderByItem[] orderByItem)
		{
			ManifestConsignmentQuery query = new ManifestConsignmentQuery();
	  		query.es.PageSize = pageSize;
	  		query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			query.Where(query.IdConsignment.Equal(idConsignment));

      		return this.Load(query);
		}

		/// <summary>
		/// Retrieves a count of entities as an alternative to getting a collection.
		/// </summary>
		/// <param name="idConsignment">Count by ManifestConsignment, using DB Column 'IdConsignment == @IdConsignment'.</param>
		/// <returns>The number of matching rows.</returns>
		virtual public int GetRecordCountByIdConsignment(System.Int64 idConsignment)
		{
			DateTime start = DateTime.UtcNow;
			
			// The count runs against this collection's database group.
			ManifestConsignmentQuery query = new ManifestConsignmentQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
      		query.es.CountAll = true;

			query.Where(query.IdConsignment.Equal(idConsignment));      		
			
			int count = (int)query.ExecuteScalar();
			DateTime end = DateTime.UtcNow;
			ManifestConsignment.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, count, (this.Query as esDynamicQuerySerializable).es.LastQuery);
			
			return  count;;
		}

		/// <summary>
		/// Permanently adds paging to the query.  Returns the specified page, the
		/// PageNumber is set to zero based.
		/// </summary>
		/// <param name="idConsignment">Load into this collection by ManifestConsignment, using DB Column 'IdConsignment == @IdConsignment'.</param>
		/// <param name="pageSize">Number of rows to return</param>
		/// <param name="pageNumber">Page number to return, zero based</param>
		/// <param name="columnName">Column/Property name to sort on</param>
		/// <param name="direction">Order By Direction (i.e. esOrderByDirection.Asc or esOrderByDirection.Desc)</param>
		/// <returns>bool - true on success, false on failure</returns>
		virtual public bool LoadPageByIdConsignment(System.Int64 idConsignment, int pageSize,
			int pageNumber, string columnName, esOrderByDirection direction)
		{
			ManifestConsignmentQuery query = new ManifestConsignmentQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if ( columnName != string.Empty )
				query.OrderBy(columnName, direction );
			
			query.Where(query.IdConsignment.Equal(idConsignment));

      		return this.Load(query);
		}

		/// <summary>
		/// Loads a collection of ManifestConsignment filtered by IdConsignment.
		/// </summary>
		/// <param name="idConsignment">Load into this collection by ManifestConsignment, using DB Column 'IdConsignment == @IdConsignment'.</param>
		/// <returns>bool - true on success, false on failure</returns>
		virtual public bool LoadByIdConsignment(System.Int64 idConsignment)
		{
			// Use the sqlAccessType to switch code paths
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdConsignmentDynamic(idConsignment);
			else
				return LoadByIdConsignmentStoredProcedure(idConsignment);
		}
			
		/// <summary>
		/// Loads a collection of ManifestConsignment using a dynamically generated esDynamicQuerySerializable object.
		/// </summary>
		/// <remarks>PRIVATE USE ONLY</remarks>
		/// <param name="idConsignment">Load into this collection by ManifestConsignment, using DB Column 'IdConsignment == @IdConsignment'.</param>
		/// <returns>bool - true on success, false on failure</returns>
		private bool LoadByIdConsignmentDynamic(System.Int64 idConsignment)
		{
			ManifestConsignmentQuery query = new ManifestConsignmentQuery();

			// Loads every row for the consignment, with no paging.
			query.Where(query.IdConsignment == idConsignment);
			
			return Load(query);
		}
		
		/// <summary>
		/// Loads a collection of ManifestConsignment using a stored procedure.
		/// </summary>
		/// <remarks>PRIVATE USE ONLY</remarks>
		/// <returns>bool - true on success, false on failure</returns>
		private bool LoadByIdConsignmentStoredProcedure(System.Int64 idConsignment)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's parameter.
			parms.Add("IdConsignment",idConsignment);

			return Load(esQueryType.StoredProcedure, es.spLoadByPrimaryKey, parms);					
		}
			
		/// <summary>
		/// Permanently adds paging to the query.  Returns the specified page, the
		/// PageNumber is set to zero based.
		/// </summary>
		/// <param name="idConsignment">Load into this collection by ManifestConsignment, using DB Column 'IdConsignment == @IdConsignment'.</param>
		/// <param name="manifestConsignmentStatus">Load into this collection by ManifestConsignment, using DB Column 'ManifestConsignmentStatus == @ManifestConsignmentStatus'.</param>
		/// <param name="pageSize">Number of rows to return</param>
		/// <param name="pageNumber">Page number to return, zero based</param>
		/// <returns>bool - true on success, false on failure</returns>
		virtual public bool LoadPageByIdConsignmentManifestConsignmentStatus(System.Int64 idConsignment, System.Int32 manifestConsignmentStatus, int pageSize,
			int pageNumber, params esOrderByItem[] orderByItem)
		{
			ManifestConsignmentQuery query = new ManifestConsignmentQuery();
	  		query.es.PageSize = pageSize;
	  		query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			// Both conditions passed to one Where call are combined with AND.
			query.Where(query.IdConsignment.Equal(idConsignment), query.ManifestConsignmentStatus.Equal(manifestConsignmentStatus));

      		return this.Load(query);
		}

		/// <summary>
		/// Retrieves a count of entities as an alternative to getting a collection.
		/// </summary>
		/// <param name="idConsignment">Count by ManifestConsignment, using DB Column 'IdConsignment == @IdConsignment'.</param>
		/// <param name="manifestConsignmentStatus">Count by ManifestConsignment, using DB Column 'ManifestConsignmentStatus == @ManifestConsignmentStatus'.</param>
		/// <returns>The number of matching rows.</returns>
		virtual public int GetRecordCountByIdConsignmentManifestConsignmentStatus(System.Int64 idConsignment, System.Int32 manifestConsignmentStatus)
		{
			DateTime start = DateTime.UtcNow;
			
			ManifestConsignmentQuery query = new ManifestConsignmentQuery();
      		// The count runs against this collection's database group.
      		if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
      		query.es.CountAll = true;

			query.Where(query.IdConsignment.Equal(idConsignment), query.ManifestConsignmentStatus.Equal(manifestConsignmentStatus));      		
			
			int count = (int)query.ExecuteScalar();
			DateTime end = DateTime.UtcNow;
			ManifestConsignment.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, count, (this.Query as esDynamicQuerySerializable).es.LastQuery);
			
			return  count;;
		}

		/// <summary>
		/// Permanently adds paging to the query.  Returns the specified page, the
		/// PageNumber is set to zero based.
		/// </summary>
		/// <param name="idConsignment">Load into this collection by ManifestConsignment, using DB Column 'IdConsignment == @IdConsignment'.</param>
		/// <param name="manifestConsignmentStatus">Load into this collection by ManifestConsignment, using DB Column 'ManifestConsignmentStatus == @ManifestConsignmentStatus'.</param>
		/// <param name="pageSize">Number of rows to return</param>
		/// <param name="pageNumber">Page number to return, zero based</param>
		/// <param name="columnName">Column/Property name to sort on</param>
		/// <param name="direction">Order By Direction (i.e. esOrderByDirection.Asc or esOrderByDirection.Desc)</param>
		/// <returns>bool - true on success, false on failure</returns>
		virtual public bool LoadPageByIdConsignmentManifestConsignmentStatus(System.Int64 idConsignment, System.Int32 manifestConsignmentStatus, int pageSize,
			int pageNumber, string columnName, esOrderByDirection direction)
		{
			ManifestConsignmentQuery query = new ManifestConsignmentQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if ( columnName != string.Empty )
				query.OrderBy(columnName, direction );
			
			query.Where(query.IdConsignment.Equal(idConsignment), query.ManifestConsignmentStatus.Equal(manifestConsignmentStatus));

      		return this.Load(query);
		}

		/// <summary>
		/// Loads a collection of ManifestConsignment filtered by IdConsignment and ManifestConsignmentStatus.
		/// </summary>
		/// <param name="idConsignment">Load into this collection by ManifestConsignment, using DB Column 'IdConsignment == @IdConsignment'.</param>
		/// <param name="manifestConsignmentStatus">Load into this collection by ManifestConsignment, using DB Column 'ManifestConsignmentStatus == @ManifestConsignmentStatus'.</param>
		/// <returns>bool - true on success, false on failure</returns>
		virtual public bool LoadByIdConsignmentManifestConsignmentStatus(System.Int64 idConsignment, System.Int32 manifestConsignmentStatus)
		{
			// Use the sqlAccessType to switch code paths
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdConsignmentManifestConsignmentStatusDynamic(idConsignment, manifestConsignmentStatus);
			else
				return LoadByIdConsignmentManifestConsignmentStatusStoredProcedure(idConsignment, manifestConsignmentStatus);
		}
			
		/// <summary>
		/// Loads a collection of ManifestConsignment using a dynamically generated esDynamicQuerySerializable object.
		/// </summary>
		/// <remarks>PRIVATE USE ONLY</remarks>
		/// <param name="idConsignment">Load into this collection by ManifestConsignment, using DB Column 'IdConsignment == @IdConsignment'.</param>
		/// <param name="manifestConsignmentStatus">Load into this collection by ManifestConsignment, using DB Column 'ManifestConsignmentStatus == @ManifestConsignmentStatus'.</param>
		/// <returns>bool - true on success, false on failure</returns>
		private bool LoadByIdConsignmentManifestConsignmentStatusDynamic(System.Int64 idConsignment, System.Int32 manifestConsignmentStatus)
		{
			ManifestConsignmentQuery query = new ManifestConsignmentQuery();

			// A row must match both the consignment and the status.
			query.Where(query.IdConsignment == idConsignment, query.ManifestConsignmentStatus == manifestConsignmentStatus);
			
			return Load(query);
		}
		
		/// <summary>
		/// Loads a collection of ManifestConsignment using a stored procedure.
		/// </summary>
		/// <remarks>PRIVATE USE ONLY</remarks>
		/// <returns>bool - true on success, false on failure</returns>
		private bool LoadByIdConsignmentManifestConsignmentStatusStoredProcedure(System.Int64 idConsignment, System.Int32 manifestConsignmentStatus)
		{
			esParameters parms = new esParameters();
			// Both parameters are named to match the stored procedure's parameter names.
			parms.Add("IdConsignment",idConsignment);
			parms.Add("ManifestConsignmentStatus",manifestConsignmentStatus);

			return Load(esQueryType.StoredProcedure, es.spLoadByPrimaryKey, parms);					
		}
			

		#endregion
		
		#region esMetadata Members
		////////////////////////////////////////////////////////////////
		override protected EntitySpaces.Interfaces.IMetadata Meta	
		{ 
			get	{ return ManifestConsignmentMetadata.Meta();}
		}

		/// <summary>
		/// Name the framework uses for this collection.
		/// </summary>
		override protected string GetCollectionName() { return "ManifestConsignmentCollection"; } 
		

		#endregion	

		#region Query Logic

		private ManifestConsignmentQuery query;

        protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
        {
            // Created lazily, so that GetDynamicQuery and Query share one instance.
            if (this.query == null)
            {
                this.query = new ManifestConsignmentQuery();
                this.InitQuery(this.query);
            }
            return this.query;
        }

		[BrowsableAttribute( false )]
		public ManifestConsignmentQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ManifestConsignmentQuery();
					this.InitQuery(this.query);
				}
				
				return this.query;
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="query"></param>
		/// <returns>bool - true on success, false on failure</returns>
		public bool Load(ManifestConsignmentQuery query)
		{
			// A positive group on the query takes over from the collection's group. Zero leaves
			// the collection's current group in place.
			if (query.forceDatabaseGroup > 0)
				this.forceDatabaseGroup = query.forceDatabaseGroup;
				
			DateTime start = DateTime.UtcNow;

			// The query passed in replaces the cached one.
			this.query = query;

			InitQuery(this.query);
			bool ret = this.Query.Load();
			
			DateTime end = DateTime.UtcNow;
			// The logged row count is the number of entities in the collection after the load.
			ManifestConsignment.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Load, this.Count, (this.Query as esDynamicQuerySerializable).es.LastQuery);
			
			// Each loaded entity is moved to the same group, so saves or lookups made through it
			// use the database it was loaded from. With group 0 the entities keep the connection
			// chosen in their constructors.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (ManifestConsignment entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			
			return ret;
		}

        protected void InitQuery(ManifestConsignmentQuery query)
        {
            query.OnLoadDelegate = OnQueryLoaded;
            // A connection already set on the query is kept. Only a query without one gets the
            // collection's connection.
            if (!query.es2.HasConnection)
                query.es2.Connection = ((IEntityCollection)this).Connection;
        }
        /// <summary>
        /// The framework calls this to attach queries it creates. The cast means the query must be
        /// a ManifestConsignmentQuery.
        /// </summary>
        protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
        {
            this.InitQuery((ManifestConsignmentQuery)query);
        }
		
		#endregion			
				
		

	}



}
