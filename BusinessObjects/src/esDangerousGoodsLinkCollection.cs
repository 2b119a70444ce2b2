/*
 * Base collection of DangerousGoodsLink entities on EntitySpaces esEntityCollection. Convenience
 * methods build a fresh DangerousGoodsLinkQuery with paging, ordering and filters on IdClient, or
 * on IdClient plus CustomerIdClient, and pass it to Load. Load stores the query, takes its
 * database group, runs it through the shared Query property, logs timing, and passes a forced
 * group on to every loaded entity. Count methods run separate CountAll queries through
 * ExecuteScalar and log their timing. The base class reaches the same lazily created query through
 * GetDynamicQuery and HookupQuery.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;


namespace BusinessObjects
{		
	[Serializable]
	abstract public class esDangerousGoodsLinkCollection : esEntityCollection<DangerousGoodsLink>
	{
		/// <summary>
		/// Set by ForceDataBaseGroup, then replaced on each Load by the group of the query being
		/// loaded.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		public esDangerousGoodsLinkCollection()
		{
			// Runs after the field initializer, so the constructor always names the SQL1
			// connection with group 0.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "DangerousGoodsLink", "Constructor");
		}
		
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "DangerousGoodsLink", "ForceDataBaseGroup");
		}
		#region Protected Compatibility Methods

		protected override IMetadata Meta
		{
			get { return DangerousGoodsLinkMetadata.Meta(); }
		}
		
		protected override string GetCollectionName() 
		{ 
			return "DangerousGoodsLinkCollection"; 
		}
		#endregion
		
		#region Convenience Methods

		public virtual bool LoadPageBy
		(
            int pageSize, 
            int pageNumber, 
            params esOrderByItem[] orderByItem
		)
		{
			// This query is not given the collection's group. It keeps the read-only SQL1RO
			// connection its constructor chose with group 0, and Load then sets forceDatabaseGroup
			// to 0; the other paging and ByIdClient loaders behave the same way.
			DangerousGoodsLinkQuery query = new DangerousGoodsLinkQuery();
			
			// Paging is passed to EntitySpaces; e.g. size 20 and number 3 ask for page 3 of 20-row
			// pages.
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// An empty params array skips OrderBy, so rows come back in whatever order the
			// database returns.
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);
				
			return this.Load(query);
		}
		
		public virtual bool LoadPageBy
		(
            int pageSize, 
            int pageNumber, 
			string columnName, 
			esOrderByDirection direction
		)
		{
			DangerousGoodsLinkQuery query = new DangerousGoodsLinkQuery();
			
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// Only an exactly empty string skips ordering; a null columnName does not equal
			// string.Empty and is passed on to OrderBy.
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);

			return this.Load(query);
		}
		
		public virtual int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;     // Performance logging
			
			DangerousGoodsLinkQuery query = new DangerousGoodsLinkQuery();
			// Unlike the ByIdClient count methods, this count query is forced to the collection's
			// group, which also moves it to the SQL1 connection.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			
			// CountAll makes ExecuteScalar return a row count; unboxing with (int) throws
			// InvalidCastException unless the scalar is an Int32.
			int count = (int)query.ExecuteScalar();
			
			DateTime stop = DateTime.UtcNow;     // Performance logging
			// The logged text comes from this collection's Query, which is created here if absent,
			// not from the count query run above.
			DangerousGoodsLink.LogDatabasePerformance(start, stop, QueryTypes.RecordCount, count, this.Query.es.LastQuery);	
			
			return count;
		}
		
		
		public virtual bool LoadPageByIdClient(long idClient, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			DangerousGoodsLinkQuery query = new DangerousGoodsLinkQuery();
			
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);
			    
			query.Where(query.IdClient == idClient);
			
			return this.Load(query);
		}
		
		public virtual bool LoadPageByIdClient
		(
			long idClient, 
            int pageSize, 
            int pageNumber, 
			string columnName, 
			esOrderByDirection direction
		)
		{
			DangerousGoodsLinkQuery query = new DangerousGoodsLinkQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);

			query.Where(query.IdClient == idClient);
			
			return this.Load(query);
		}

		public virtual int GetRecordCountByIdClient(long idClient)
		{
			DateTime start = DateTime.UtcNow;     // Performance logging
			
			DangerousGoodsLinkQuery query = new DangerousGoodsLinkQuery();
			// No group is forced, so this count runs on the read-only connection chosen by the
			// query constructor.
			query.es.CountAll = true;
			query.Where(query.IdClient == idClient);
			
			int count = (int)query.ExecuteScalar();
			
			DateTime stop = DateTime.UtcNow;     // Performance logging
			DangerousGoodsLink.LogDatabasePerformance(start, stop, QueryTypes.RecordCount, count, this.Query.es.LastQuery);	
			
			return count;
		}
		
		public virtual bool LoadByIdClient(long idClient)
		{
			// SqlAccessType only chooses between two private methods, and both end in the same
			// dynamic query.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdClientDynamic(idClient);
			else
				return LoadByIdClientStoredProcedure(idClient);
		}
		
		private bool LoadByIdClientDynamic(long idClient)
		{
			DangerousGoodsLinkQuery query = new DangerousGoodsLinkQuery();
			query.Where(query.IdClient == idClient);
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads every row for IdClient through a query filtered on that client.
		/// </summary>
		private bool LoadByIdClientStoredProcedure(long idClient)
		{
			return LoadByIdClientDynamic(idClient);
		}
		
		public virtual bool LoadPageByIdClientCustomerIdClient
		(
			long idClient, 
			long customerIdClient, 
            int pageSize, 
            int pageNumber, 
            params esOrderByItem[] orderByItem
		)
		{
			DangerousGoodsLinkQuery query = new DangerousGoodsLinkQuery();
			
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);
			    
			// The two Where arguments are combined, so a row must match both the client and the
			// customer client.
			query.Where(query.IdClient == idClient,
							  	query.CustomerIdClient == customerIdClient);
			
			return this.Load(query);
		}
		
		public virtual bool LoadPageByIdClientCustomerIdClient
		(
			long idClient, 
			long customerIdClient, 
            int pageSize, 
            int pageNumber, 
			string columnName, 
			esOrderByDirection direction
		)
		{
			DangerousGoodsLinkQuery query = new DangerousGoodsLinkQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);

			query.Where(query.IdClient == idClient,
							  	query.CustomerIdClient == customerIdClient);
			
			return this.Load(query);
		}

		public virtual int GetRecordCountByIdClientCustomerIdClient(long idClient, long customerIdClient)
		{
			DateTime start = DateTime.UtcNow;     // Performance logging
			
			DangerousGoodsLinkQuery query = new DangerousGoodsLinkQuery();
			query.es.CountAll = true;
			query.Where(query.IdClient == idClient,
							  	query.CustomerIdClient == customerIdClient);
			
			int count = (int)query.ExecuteScalar();
			
			DateTime stop = DateTime.UtcNow;     // Performance logging
			DangerousGoodsLink.LogDatabasePerformance(start, stop, QueryTypes.RecordCount, count, this.Query.es.LastQuery);	
			
			return count;
		}
		
		public virtual bool LoadByIdClientCustomerIdClient(long idClient, long customerIdClient)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdClientCustomerIdClientDynamic(idClient, customerIdClient);
			else
				return LoadByIdClientCustomerIdClientStoredProcedure(idClient, customerIdClient);
		}
		
		private bool LoadByIdClientCustomerIdClientDynamic(long idClient, long customerIdClient)
		{
			DangerousGoodsLinkQuery query = new DangerousGoodsLinkQuery();
			
			query.Where(query.IdClient == idClient,
						query.CustomerIdClient == customerIdClient);
			
			return this.Load(query);
		}
		
		private bool LoadByIdClientCustomerIdClientStoredProcedure(long idClient, long customerIdClient)
		{
			return LoadByIdClientCustomerIdClientDynamic(idClient, customerIdClient);
		}
		#endregion
		

		#region Query Logic
		protected void InitQuery(DangerousGoodsLinkQuery query)
		{
			// Sets OnQueryLoaded as the query's load callback. The collection's connection is
			// given to the query only when the query reports none.
			query.OnLoadDelegate = OnQueryLoaded;
			
			if(!query.es2.HasConnection )
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}	

		// This is called by the base class
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((DangerousGoodsLinkQuery)query);
		}
		#endregion
		
		DangerousGoodsLinkQuery query;
		/// <summary>
		/// Shares the query field with Query and Load, so the base class sees whichever query was
		/// last loaded or lazily created.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{	
				this.query = new DangerousGoodsLinkQuery();
				this.InitQuery(query);
			}
			return this.query; 
		}
		
		[BrowsableAttribute( false )]
		public DangerousGoodsLinkQuery Query
		{
			get
			{
				if(this.query == null)
				{	
					this.query = new DangerousGoodsLinkQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		public bool Load(DangerousGoodsLinkQuery query)
		{
			DateTime start = DateTime.UtcNow;     // Performance logging
			
			this.query = query;
			// Taking the query's group here means the loaded rows get the query's group, not one
			// set earlier on the collection.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			
			this.InitQuery(this.query);
			
			// this.Query now returns the query just stored, so this line runs that query.
			bool retVal = this.Query.Load();
			
			DateTime stop = DateTime.UtcNow;     // Performance logging
			// Count is read after loading, so the log records the number of rows loaded.
			DangerousGoodsLink.LogDatabasePerformance(start, stop, QueryTypes.Load, this.Count, this.Query.es.LastQuery);	
			
			// Group 0 means none was forced. Above 0, each loaded entity is given the group, so
			// its own connection name and primary-key loads use that group.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (DangerousGoodsLink obj in this)
				{
					obj.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}			
			return retVal;
		}
	}
}
