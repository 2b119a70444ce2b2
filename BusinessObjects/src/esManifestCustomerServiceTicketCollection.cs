using System;
using System.Data;
using System.Data.Common;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;
using BusinessObjects;
using System.ComponentModel;

namespace BusinessObjects
{
	/// <summary>
	/// Collection of ManifestCustomerServiceTicket entities; every load is timed and logged.
	/// </summary>
	[Serializable()]
	abstract public class esManifestCustomerServiceTicketCollection : esEntityCollection<ManifestCustomerServiceTicket>
	{
		internal int forceDatabaseGroup = 0;
		private ManifestCustomerServiceTicketQuery query;
		
		public esManifestCustomerServiceTicketCollection()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ManifestCustomerServiceTicket", "Constructor");
		}
		/// <summary>When you want to force Database usage</summary>
		/// <param name="databaseGroupEnumVal">database group enum value</param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ManifestCustomerServiceTicket", "ForceDataBaseGroup");
		}
		
		override protected IMetadata Meta
		{
			get { return ManifestCustomerServiceTicketMetadata.Meta(); }
		}
		
		#region LINQ Methods
		protected override string GetCollectionName()
		{
			return "ManifestCustomerServiceTicketCollection";
		}
		#endregion

		/// <summary>
		/// Loads a 'page' of records into the the collection one page at a time. Useful
		/// for binding to datagrids and other datasource bound controls.
		/// </summary>
		/// <param name="pageSize">The size of the page.</param>
		/// <param name="pageNumber">The page number.</param>
		/// <param name="orderByItem">a column name followed by asc or desc</param>
		/// <returns>True/False</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// The paging query is not given forceDatabaseGroup, so it uses whatever connection the
			// new query chooses, unless InitQuery fills it in from the collection.
			ManifestCustomerServiceTicketQuery query = new ManifestCustomerServiceTicketQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// An empty params array means no ORDER BY is added, so the page order is left to the
			// database.
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);

			return this.Load(query);
		}
		
		/// <summary>
		/// Loads a 'page' of records into the the collection one page at a time. Useful
		/// for binding to datagrids and other datasource bound controls.
		/// </summary>
		/// <param name="pageSize">The size of the page.</param>
		/// <param name="pageNumber">The page number.</param>
		/// <param name="columnName">The propertyName or ColumnName to sort by.</param>
		/// <param name="direction">Desc or Asc.</param>
		/// <returns>True/False</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ManifestCustomerServiceTicketQuery query = new ManifestCustomerServiceTicketQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// Only String.Empty skips the sort; a null column name still reaches OrderBy.
			if (columnName != String.Empty)
				query.OrderBy(columnName, direction);

			return this.Load(query);
		}

		/// <summary>
		/// Returns the number of records in the datasource.
		/// </summary>
		/// <returns>Integer.</returns>
		/// <remarks>
		/// <para>
		/// Example usage:
		/// <code>
		/// ManifestCustomerServiceTicketCollection coll = new ManifestCustomerServiceTicketCollection();
		/// int records = coll.GetRecordCount();
		/// </code>
		/// Which generates the following SQL:
		/// <code>
		/// SELECT COUNT(*) FROM ManifestCustomerServiceTicket
		/// </code>
		/// </para>
		/// </remarks>
		public virtual int GetRecordCount()
		{
			DateTime requestDate = DateTime.UtcNow;

			ManifestCustomerServiceTicketQuery query = new ManifestCustomerServiceTicketQuery();
			// This count follows the forced group, as GetRecordCountByIdManifest below does.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();
			
			DateTime responseDate = DateTime.UtcNow;
			// Logs this.Query's LastQuery, not the count query just executed, so the logged SQL
			// can be a different or empty statement. Reading Query also creates a cached query if
			// none exists yet.
			ManifestCustomerServiceTicket.LogDatabasePerformance(requestDate, responseDate, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
					
			// Return Value
			System.Int64 results = (System.Int64)count;
			
			// The round trip through Int64 leaves the value unchanged.
			return (int)results;
		}
		
		/// <summary>
		/// Loads a 'page' of records with the given manifest into the the collection one page at a time. Useful
		/// for binding to datagrids and other datasource bound controls.
		/// </summary>
		/// <param name="idManifest"></param>
		/// <param name="pageSize">The size of the page.</param>
		/// <param name="pageNumber">The page number.</param>
		/// <param name="orderByItem">a column name followed by asc or desc</param>
		/// <returns>True/False</returns>
		public virtual bool LoadPageByIdManifest(Int64 idManifest, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ManifestCustomerServiceTicketQuery query = new ManifestCustomerServiceTicketQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// The where clause is added before the ordering; paging is applied to rows filtered by
			// manifest.
			query.Where(query.IdManifest == idManifest);
			
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);

			return this.Load(query);
		}
		
		/// <summary>
		/// Returns the number of records in the datasource with the given manifest.
		/// </summary>
		/// <param name="idManifest">Query Parameter</param>
		/// <returns>Integer.</returns>
		public virtual int GetRecordCountByIdManifest(Int64 idManifest)
		{
			DateTime requestDate = DateTime.UtcNow;

			ManifestCustomerServiceTicketQuery query = new ManifestCustomerServiceTicketQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			
			query.Where(query.IdManifest == idManifest);
			
			int count = (int)query.ExecuteScalar();
			
			DateTime responseDate = DateTime.UtcNow;
			ManifestCustomerServiceTicket.LogDatabasePerformance(requestDate, responseDate, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
					
			// Return Value
			System.Int64 results = (System.Int64)count;
			
			return (int)results;
		}
		
		/// <summary>
		/// Loads a 'page' of records with the given manifest into the the collection one page at a time. Useful
		/// for binding to datagrids and other datasource bound controls.
		/// </summary>
		/// <param name="idManifest"></param>
		/// <param name="pageSize">The size of the page.</param>
		/// <param name="pageNumber">The page number.</param>
		/// <param name="columnName">The propertyName or ColumnName to sort by.</param>
		/// <param name="direction">Desc or Asc.</param>
		/// <returns>True/False</returns>
		public virtual bool LoadPageByIdManifest(Int64 idManifest, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ManifestCustomerServiceTicketQuery query = new ManifestCustomerServiceTicketQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (columnName != String.Empty)
				query.OrderBy(columnName, direction);
			
			query.Where(query.IdManifest == idManifest);
			
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads a collection of ManifestCustomerServiceTicket object that has been previously
		/// created. KeepConnectionAlive and all other Connection info properties
		/// are ignored for this method. This method will use the Default data provider.
		/// </summary>
		/// <param name="idManifest"></param>
		/// <returns>Returns false if the ManifestCustomerServiceTicket object does not exist in the database.</returns>	
		public virtual bool LoadByIdManifest(Int64 idManifest)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByIdManifestDynamic(idManifest);
            else
                return LoadByIdManifestStoredProcedure(idManifest);
		}
		
		/// <summary>
		/// Loads a collection of ManifestCustomerServiceTicket object that has been previously
		/// created. KeepConnectionAlive and all other Connection info properties
		/// are ignored for this method. This method will use the Default data provider.
		/// </summary>
		/// <param name="idManifest"></param>
		/// <returns>Returns false if the ManifestCustomerServiceTicket object does not exist in the database.</returns>	
		private bool LoadByIdManifestDynamic(Int64 idManifest)
		{
		    ManifestCustomerServiceTicketQuery query = new ManifestCustomerServiceTicketQuery();
		    query.Where(query.IdManifest == idManifest);
		    return Load(query);
		}

		/// <summary>
		/// Loads a collection of ManifestCustomerServiceTicket object that has been previously
		/// created. KeepConnectionAlive and all other Connection info properties
		/// are ignored for this method. This method will use the Default data provider.
		/// </summary>
		/// <param name="idManifest"></param>
		/// <returns>Returns false if the ManifestCustomerServiceTicket object does not exist in the database.</returns>	
		private bool LoadByIdManifestStoredProcedure(Int64 idManifest)
		{
		    esParameters parms = new esParameters();
		    parms.Add("IdManifest", idManifest);
		    // The parameter is IdManifest, but the procedure is the one named by
		    // spLoadByPrimaryKey; it must accept that parameter name.
		    return base.Load(esQueryType.StoredProcedure, base.es.spLoadByPrimaryKey , parms);
		}
		
		/// <summary>
		/// Returns a ManifestCustomerServiceTicketQuery object that can be used to requery the datasource
		/// when modifying data.
		/// </summary>
		/// <returns>esManifestCustomerServiceTicketQuery</returns>
		/// <seealso cref="ManifestCustomerServiceTicketQuery"/>
		[BrowsableAttribute( false )]
        public ManifestCustomerServiceTicketQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ManifestCustomerServiceTicketQuery();
					InitQuery(this.query);
				}
	
				return this.query;
			}
		}

		/// <summary>
		/// Loads a collection of ManifestCustomerServiceTicket objects using by
		/// passing in a pre-existing esManifestCustomerServiceTicketQuery object with its search properties set.
		/// </summary>
		/// <param name="query">
		/// A ManifestCustomerServiceTicketQuery object with the desired query options.
		/// </param>
		public bool Load(ManifestCustomerServiceTicketQuery query)
		{
			DateTime requestDate = DateTime.UtcNow;
			
			this.query = query;
			// The collection takes over the query's database group, so a later Load with a
			// different query resets it.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			InitQuery(this.query);
			bool val = this.Query.Load();
			
			DateTime responseDate = DateTime.UtcNow;
			// The row count logged is the size of the collection after the load.
			ManifestCustomerServiceTicket.LogDatabasePerformance(requestDate, responseDate, QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// Each loaded entity gets the same forced group so that its later saves go to the same
			// database. Group 0 is skipped because entities already start there.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (ManifestCustomerServiceTicket obj in this)
				{
					obj.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			
			return val;
		}
		
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ManifestCustomerServiceTicketQuery();
				InitQuery(this.query);
			}
			return this.query;
		}

        protected void InitQuery(ManifestCustomerServiceTicketQuery query)
        {
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = this.es.Connection;
			}
        }
        
        override protected void HookupQuery(esDynamicQuery query)
        {
            // The cast throws InvalidCastException if a query of another type is passed in.
            this.InitQuery((ManifestCustomerServiceTicketQuery)query);
        }
		
	}
}
