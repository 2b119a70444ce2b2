/*
 * Loads SmsSentLog rows into a collection and counts matching rows. Rows can be loaded a page at a
 * time, filtered by IdSmsSent or by created date plus IP address, or through a caller-built query.
 * Each helper builds a fresh SmsSentLogQuery. The count methods and Load(SmsSentLogQuery) time the
 * call and pass the duration, row count and last SQL to SmsSentLog.LogDatabasePerformance. The
 * collection keeps one query object, created lazily or replaced by Load, which InitQuery wires to
 * the collection's load callback and connection. A database group picks the collection's
 * connection, and after Load it is pushed onto every loaded entity.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;


using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;


namespace BusinessObjects
{
	[Serializable]
	abstract public class esSmsSentLogCollection : esEntityCollection<SmsSentLog>
	{
        public esSmsSentLogCollection()
		{
            // Field initializers run before this body, so the group is always 0 here; the
            // collection starts on SQL1, while new queries start read-only on SQL1RO.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,forceDatabaseGroup,"SmsSentLog","Constructor");
        }

		
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Backing field for Query; null until Query, GetDynamicQuery or Load sets it.
		/// </summary>
		private SmsSentLogQuery query;
		/// <summary>
		/// Re-resolves the connection name with the new group; a later Load(SmsSentLogQuery)
		/// replaces the group with the query's own.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,forceDatabaseGroup,"SmsSentLog","ForceDataBaseGroup");
		}
		
		protected override IMetadata Meta
		{
			get
			{
				return SmsSentLogMetadata.Meta();
			}
		}	
		
		protected override string GetCollectionName()
		{
			return "SmsSentLogCollection";
		}			
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			SmsSentLogQuery query = new SmsSentLogQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// An empty orderByItem leaves the page unordered; the query goes to the base class
			// Load, not to Load(SmsSentLogQuery) below.
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			return base.Load(query);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{
			SmsSentLogQuery query = new SmsSentLogQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Only an empty string skips ordering; a null columnName still reaches OrderBy.
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			return base.Load(query);
		}

		public virtual int GetRecordCount()
		{
			DateTime memoryLog1 = DateTime.UtcNow;
			SmsSentLogQuery  query = new SmsSentLogQuery();
			// Applying the collection's group moves this count query from its read-only default
			// onto SQL1 for that group, even when the group is 0.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			// CountAll turns the query into a row count, so ExecuteScalar returns that single
			// number.
			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();
			DateTime memoryLog2 = DateTime.UtcNow;
			SmsSentLog.LogDatabasePerformance(memoryLog1, memoryLog2, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);
			return count;
		}

		/// <summary>
		/// Same paging as LoadPageBy, restricted to rows whose IdSmsSent equals the given value.
		/// </summary>
		public virtual bool LoadPageByIdSmsSent(System.Int64 idSmsSent, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			SmsSentLogQuery query = new SmsSentLogQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			query.Where(query.IdSmsSent.Equal(idSmsSent));

			return base.Load(query);
		}
	
		public virtual int GetRecordCountByIdSmsSent(System.Int64 idSmsSent)
		{
			DateTime memoryLog1 = DateTime.UtcNow;
			SmsSentLogQuery  query = new SmsSentLogQuery();
			// No group is applied here, so unlike GetRecordCount this count runs on the query's
			// default read-only connection.
			query.es.CountAll = true;
					
			query.Where(query.IdSmsSent.Equal(idSmsSent));

			int count = (int)query.ExecuteScalar();
			DateTime memoryLog2 = DateTime.UtcNow;
			SmsSentLog.LogDatabasePerformance(memoryLog1, memoryLog2, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);
			return count;
		}

		public virtual bool LoadPageByIdSmsSent(System.Int64 idSmsSent, int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{
			SmsSentLogQuery query = new SmsSentLogQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.IdSmsSent.Equal(idSmsSent));

			return base.Load(query);
		}

		/// <summary>
		/// Dynamic SQL builds a Where on IdSmsSent; any other access type calls a stored procedure.
		/// </summary>
		public virtual bool LoadByIdSmsSent(System.Int64 idSmsSent)
		{
			if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
			{
				return this.LoadByIdSmsSentDynamic(idSmsSent);
			}
			else
			{
				return this.LoadByIdSmsSentStoredProcedure(idSmsSent);
			}
		}
		
		private bool LoadByIdSmsSentDynamic(System.Int64 idSmsSent)
		{
			
			SmsSentLogQuery query = new SmsSentLogQuery();

		
			query.Where(query.IdSmsSent == idSmsSent);


			return base.Load(query);
		}
		
		private bool LoadByIdSmsSentStoredProcedure(System.Int64 idSmsSent)
		{	
			esParameters parms = new esParameters();
			parms.Add("IdSmsSent",idSmsSent);

			// Calls the procedure named by es.spLoadByPrimaryKey with a single IdSmsSent
			// parameter.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		public virtual bool LoadPageBySmsSentLogCreatedDateSmsSentLogIpAddress(System.DateTime smsSentLogCreatedDate, System.String smsSentLogIpAddress, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			SmsSentLogQuery query = new SmsSentLogQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			// Filters on both the created date and the IP address, each by equality.
			query.Where(query.SmsSentLogCreatedDate.Equal(smsSentLogCreatedDate), 
					query.SmsSentLogIpAddress.Equal(smsSentLogIpAddress));

			return base.Load(query);
		}
	
		public virtual int GetRecordCountBySmsSentLogCreatedDateSmsSentLogIpAddress(System.DateTime smsSentLogCreatedDate, System.String smsSentLogIpAddress)
		{
			DateTime memoryLog1 = DateTime.UtcNow;
			SmsSentLogQuery  query = new SmsSentLogQuery();
			query.es.CountAll = true;
					
			query.Where(query.SmsSentLogCreatedDate.Equal(smsSentLogCreatedDate), 
					query.SmsSentLogIpAddress.Equal(smsSentLogIpAddress));

			int count = (int)query.ExecuteScalar();
			DateTime memoryLog2 = DateTime.UtcNow;
			SmsSentLog.LogDatabasePerformance(memoryLog1, memoryLog2, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);
			return count;
		}

		public virtual bool LoadPageBySmsSentLogCreatedDateSmsSentLogIpAddress(System.DateTime smsSentLogCreatedDate, System.String smsSentLogIpAddress, int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{
			SmsSentLogQuery query = new SmsSentLogQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.SmsSentLogCreatedDate.Equal(smsSentLogCreatedDate), 
					query.SmsSentLogIpAddress.Equal(smsSentLogIpAddress));

			return base.Load(query);
		}

		/// <summary>
		/// Same dispatch as LoadByIdSmsSent, on the date and IP address pair.
		/// </summary>
		public virtual bool LoadBySmsSentLogCreatedDateSmsSentLogIpAddress(System.DateTime smsSentLogCreatedDate, System.String smsSentLogIpAddress)
		{
			if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
			{
				return this.LoadBySmsSentLogCreatedDateSmsSentLogIpAddressDynamic(smsSentLogCreatedDate, smsSentLogIpAddress);
			}
			else
			{
				return this.LoadBySmsSentLogCreatedDateSmsSentLogIpAddressStoredProcedure(smsSentLogCreatedDate, smsSentLogIpAddress);
			}
		}
		
		private bool LoadBySmsSentLogCreatedDateSmsSentLogIpAddressDynamic(System.DateTime smsSentLogCreatedDate, System.String smsSentLogIpAddress)
		{
			
			SmsSentLogQuery query = new SmsSentLogQuery();

		
			query.Where(query.SmsSentLogCreatedDate == smsSentLogCreatedDate, 
					     query.SmsSentLogIpAddress == smsSentLogIpAddress);


			return base.Load(query);
		}
		
		private bool LoadBySmsSentLogCreatedDateSmsSentLogIpAddressStoredProcedure(System.DateTime smsSentLogCreatedDate, System.String smsSentLogIpAddress)
		{	
			esParameters parms = new esParameters();
			// Sends two named parameters to the procedure named by es.spLoadByPrimaryKey.
			parms.Add("SmsSentLogCreatedDate",smsSentLogCreatedDate); parms.Add("SmsSentLogIpAddress",smsSentLogIpAddress);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		/// <summary>
		/// Returns the collection's SmsSentLogQuery object, creating it on first use,
		/// that can be customized by setting its Where, OrderBy, etc. properties.
		/// </summary>
		[BrowsableAttribute( false )]
		public SmsSentLogQuery Query 
		{
			get
			{
				// Created and wired on first access, so callers can add Where or OrderBy before
				// loading.
				if (this.query == null)
				{
					this.query = new SmsSentLogQuery();
					InitQuery(this.query);
				}

				return this.query;
			}
		}
		
		/// <summary>
		/// Load entities from the database.
		/// </summary>
		/// <param name="query">An SmsSentLogQuery object that can be customized with Where clauses, Order By, etc..</param>
		/// <returns>true if successful, false if the query returned no rows.</returns>
		public bool Load(SmsSentLogQuery query)
		{
			DateTime memoryLog1 = DateTime.UtcNow;
			// The caller's query replaces the stored one, so Query afterwards returns it without
			// creating a new one.
			this.query = query;
			// Takes the group from the query, replacing any set on the collection: a collection
			// group of 3 with a query group of 0 leaves 0.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			InitQuery(this.query);
			bool success = this.Query.Load();
			DateTime memoryLog2 = DateTime.UtcNow;
			// The logged row count is this.Count after the load, and the timing covers InitQuery
			// and the load.
			SmsSentLog.LogDatabasePerformance(memoryLog1, memoryLog2, DataAccess.QueryTypes.Load, this.Count, Query.es.LastQuery);
			// Group 0 means none; a positive group such as 2 is set on each loaded entity through
			// its own ForceDataBaseGroup.
			if (forceDatabaseGroup > 0)
			{
				foreach(SmsSentLog entity in this)
				{
				    entity.ForceDataBaseGroup	(forceDatabaseGroup);
				}
			}

			return success; 
		}
		
		/// <summary>
		/// Same lazy creation and wiring as Query, for the base class.
		/// </summary>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new SmsSentLogQuery();
				InitQuery(this.query);
			}
			return this.query;
		}
		
		protected void InitQuery(SmsSentLogQuery query)
		{
			// Points the query's load callback at this collection's OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			
			// Keeps a connection the query already has; only a query without one takes the
			// collection's.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException if a query of another type is passed.
			this.InitQuery((SmsSentLogQuery)query);
		}
	}
}
