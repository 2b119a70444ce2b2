using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esManifestScanEventCollection : esEntityCollection<ManifestScanEvent>
	{				
		/// <summary>
		/// Database group used when naming connections. It stays 0 until ForceDataBaseGroup or Load
		/// assigns it, so the constructor always names its connection with group 0.
		/// </summary>
		internal int forceDatabaseGroup;

		#region Convenience Methods
		/// <summary>
		/// Starts every collection on the read-write SQL1 connection. A query later passed to Load
		/// can bring its own connection instead, because InitQuery keeps a connection the query
		/// already has.
		/// </summary>
		public esManifestScanEventCollection()
		{
			// This is used to handle 'empty' collections and still respect their Transaction and CommandTimeout properties
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1, forceDatabaseGroup, "ManifestScanEvent", "Constructor" );
		}
		
		/// <summary>
		/// The field must be set before GetSqlConnName runs, because that call reads
		/// forceDatabaseGroup.
		/// </summary>
		public void ForceDataBaseGroup( int databaseGroupEnumVal)
		{		
			this.forceDatabaseGroup = databaseGroupEnumVal;
		
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1, forceDatabaseGroup, "ManifestScanEvent", "ForceDataBaseGroup"  );
		}
		
		#endregion

		protected override IMetadata Meta
		{
			get { return ManifestScanEventMetadata.Meta(); }
		}
		
		protected override string GetCollectionName()
		{
			return "ManifestScanEventCollection";
		}	
			
		#region LoadPageBy
		/// <param name="pageSize">Number of records you want returned.</param>
		/// <param name="pageNumber">0 based page number.</param>
		/// <param name="orderByItem">The columns and directions to order the query by. Example: columnName1, esOrderByDirection.Descending, columnName2, esOrderByDirection.Ascending</param>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{								
			// A new query names a read-only connection. Load gives it this collection's forced
			// group before copying the query's group into this collection.
			ManifestScanEventQuery query = new ManifestScanEventQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// An empty params array adds no ORDER BY, and paging then relies on whatever row order
			// the database returns.
			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			return this.Load(query);
		}
		
		/// <param name="pageSize">Number of records you want returned.</param>
		/// <param name="pageNumber">0 based page number.</param>
		/// <param name="columnName">The column to order the query by.</param>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{								
			ManifestScanEventQuery query = new ManifestScanEventQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// Only an empty string skips ordering. A null columnName still reaches OrderBy.
			if(columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			return this.Load(query);			
		}
		#endregion
		
		virtual public int GetRecordCount()
		{
			System.DateTime querytime = System.DateTime.UtcNow;
			ManifestScanEventQuery query = new ManifestScanEventQuery();
			// The count runs in the same database group as this collection.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			// ExecuteScalar returns object. The cast throws if the scalar is not a boxed int, such
			// as DBNull or a long.
			int count = (int)query.ExecuteScalar();
			System.DateTime querytime2 = System.DateTime.UtcNow;
			// The logged time covers only query construction and execution, not the caller's work.
			ManifestScanEvent.LogDatabasePerformance(querytime, querytime2, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}					
				
		#region LoadPageByIdScanEvent
		
		/// <param name="pageSize">Number of records you want returned.</param>
		/// <param name="pageNumber">0 based page number.</param>
		/// <param name="orderByItem">The columns and directions to order the query by. Example: columnName1, esOrderByDirection.Descending, columnName2, esOrderByDirection.Ascending</param>
		virtual public bool LoadPageByIdScanEvent(System.Int64 idScanEvent, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{				
			ManifestScanEventQuery query = new ManifestScanEventQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			query.Where(query.IdScanEvent == idScanEvent);

			return this.Load(query);
		}

		/// <param name="pageSize">Number of records you want returned.</param>
		/// <param name="pageNumber">0 based page number.</param>
		/// <param name="columnName">The column to order the query by.</param>
		virtual public bool LoadPageByIdScanEvent(System.Int64 idScanEvent, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{				
			ManifestScanEventQuery query = new ManifestScanEventQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			query.Where(query.IdScanEvent == idScanEvent);

			return this.Load(query);
		}
		
		/// <summary>
		/// Builds a new query, so it uses that query's default read-only connection and group 0.
		/// </summary>
		virtual public int GetRecordCountByIdScanEvent(System.Int64 idScanEvent)
		{
			System.DateTime querytime = System.DateTime.UtcNow;

			ManifestScanEventQuery query = new ManifestScanEventQuery();
			
			query.es.CountAll = true;

			query.Where(query.IdScanEvent == idScanEvent);
			
			int count = (int)query.ExecuteScalar();

			System.DateTime querytime2 = System.DateTime.UtcNow;
			ManifestScanEvent.LogDatabasePerformance(querytime, querytime2, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}

		virtual public bool LoadByIdScanEvent(System.Int64 idScanEvent)
		{
			// Every access type other than DynamicSQL takes the stored procedure path, which runs the
			// same dynamic query.
			if( this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL) 
			{
				return this.LoadByIdScanEventDynamic(idScanEvent);					
			}
			else 
			{
				return this.LoadByIdScanEventStoredProcedure(idScanEvent);
			}
		}
		
		private bool LoadByIdScanEventDynamic(System.Int64 idScanEvent)
		{									
			ManifestScanEventQuery query = new ManifestScanEventQuery();
			query.Where(query.IdScanEvent == idScanEvent );			
			return this.Load(query);
		}
		
		private bool LoadByIdScanEventStoredProcedure(System.Int64 idScanEvent)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return this.LoadByIdScanEventDynamic(idScanEvent);
		}		
		#endregion
		 	
		#region LoadPageByIdManifestManifestScanEventStatus
		
		/// <param name="pageSize">Number of records you want returned.</param>
		/// <param name="pageNumber">0 based page number.</param>
		/// <param name="orderByItem">The columns and directions to order the query by. Example: columnName1, esOrderByDirection.Descending, columnName2, esOrderByDirection.Ascending</param>
		virtual public bool LoadPageByIdManifestManifestScanEventStatus(System.Int64 idManifest, System.Int32 manifestScanEventStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{				
			ManifestScanEventQuery query = new ManifestScanEventQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			query.Where(query.IdManifest == idManifest, query.ManifestScanEventStatus == manifestScanEventStatus);

			return this.Load(query);
		}

		/// <param name="pageSize">Number of records you want returned.</param>
		/// <param name="pageNumber">0 based page number.</param>
		/// <param name="columnName">The column to order the query by.</param>
		virtual public bool LoadPageByIdManifestManifestScanEventStatus(System.Int64 idManifest, System.Int32 manifestScanEventStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{				
			ManifestScanEventQuery query = new ManifestScanEventQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			query.Where(query.IdManifest == idManifest, query.ManifestScanEventStatus == manifestScanEventStatus);

			return this.Load(query);
		}
		
		virtual public int GetRecordCountByIdManifestManifestScanEventStatus(System.Int64 idManifest, System.Int32 manifestScanEventStatus)
		{
			System.DateTime querytime = System.DateTime.UtcNow;

			ManifestScanEventQuery query = new ManifestScanEventQuery();
			
			query.es.CountAll = true;

			query.Where(query.IdManifest == idManifest, query.ManifestScanEventStatus == manifestScanEventStatus);
			
			int count = (int)query.ExecuteScalar();

			System.DateTime querytime2 = System.DateTime.UtcNow;
			ManifestScanEvent.LogDatabasePerformance(querytime, querytime2, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}

		virtual public bool LoadByIdManifestManifestScanEventStatus(System.Int64 idManifest, System.Int32 manifestScanEventStatus)
		{
			if( this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL) 
			{
				return this.LoadByIdManifestManifestScanEventStatusDynamic(idManifest, manifestScanEventStatus);					
			}
			else 
			{
				return this.LoadByIdManifestManifestScanEventStatusStoredProcedure(idManifest, manifestScanEventStatus);
			}
		}
		
		private bool LoadByIdManifestManifestScanEventStatusDynamic(System.Int64 idManifest, System.Int32 manifestScanEventStatus)
		{									
			ManifestScanEventQuery query = new ManifestScanEventQuery();
			query.Where(query.IdManifest == idManifest, query.ManifestScanEventStatus == manifestScanEventStatus );			
			return this.Load(query);
		}
		
		private bool LoadByIdManifestManifestScanEventStatusStoredProcedure(System.Int64 idManifest, System.Int32 manifestScanEventStatus)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return this.LoadByIdManifestManifestScanEventStatusDynamic(idManifest, manifestScanEventStatus);
		}		
		#endregion
					
		
		#region IEnumerable<ManifestScanEvent> Members

		#region IEnumerable<ManifestScanEvent> Members

		[System.ComponentModel.Browsable(false)]
		public ManifestScanEventQuery Query
		{
			get
			{
				// The query is created lazily and wired through InitQuery, so Query never returns
				// null.
				if(this.query == null)
				{
					this.query = new ManifestScanEventQuery();
					this.InitQuery(query);
				}
					
				return this.query;
			}
		}
		
		public bool Load(ManifestScanEventQuery query)
		{
			System.DateTime querytime = System.DateTime.UtcNow;
			// The query passed in replaces the stored one, so Query and LastQuery afterwards refer
			// to it.
			this.query = query;
			// A query with no forced group first takes the group set earlier on the collection;
			// the collection then takes the query's group.
			if (this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
				this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);

			bool retVal = this.Query.Load();
			System.DateTime querytime2 = System.DateTime.UtcNow;
			ManifestScanEvent.LogDatabasePerformance(querytime, querytime2, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			
			// SET THE DataBase GROUP
			if (this.forceDatabaseGroup > 0)
			{
				foreach( ManifestScanEvent entity in this )
				{
					// Each loaded entity gets the group so its later saves and reloads go to the
					// same database group.
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			return retVal;
		}

		#endregion
        
		#endregion
		
		#region IEnumerable<IEntity> Members

		override protected EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			// Same lazy creation as Query, so framework callers and user code share one query
			// instance.
			if (this.query == null)
			{
				this.query = new ManifestScanEventQuery();
				this.InitQuery(this.query);
			}
			
			return this.query;
		}
		
		#endregion
		
		#region Private Methods

		protected void InitQuery(ManifestScanEventQuery query)
		{
			// Results loaded by the query come back into this collection through this delegate.
			query.OnLoadDelegate = this.OnQueryLoaded;
			// A connection is assigned only when the query has none, so a connection chosen on the
			// query wins.
			if (!query.es2.HasConnection)
			    query.es2.Connection = this.Connection;
		}
		
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			// The cast throws if the framework passes a query of another type.
			this.InitQuery((ManifestScanEventQuery)query);
		}

		#endregion
				
		private ManifestScanEventQuery query;
	}
}
