using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using BusinessObjects;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract base for the audit-link collection. The connection name is picked per instance
	/// through SessionData, so the collection and each query it loads can point at different
	/// connections.
	/// </summary>
	[Serializable]
	abstract public class esDortanixInvoiceDetailAuditConCollection : esEntityCollection<DortanixInvoiceDetailAuditCon>
	{
		/// <summary>
		/// Zero means no database group is forced. Load copies the query's value here, and only a
		/// value above zero is pushed on to the loaded entities.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		private DortanixInvoiceDetailAuditConQuery query;
		
		/// <summary>
		/// The collection starts on the read-write SQL2 connection, while a new query starts on the
		/// read-only SQL2RO one. forceDatabaseGroup is still 0 at this point.
		/// </summary>
		public esDortanixInvoiceDetailAuditConCollection()
		{
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "DortanixInvoiceDetailAuditCon", "Constructor");
		}
				/// <summary>
				/// Renames the connection at once. Queries that the LoadPageBy and LoadBy methods
				/// build later are created fresh and do not take this group. GetRecordCount does
				/// pass it on.
				/// </summary>
				public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "DortanixInvoiceDetailAuditCon", "ForceDataBaseGroup");
		}
		#region Overridden protected(internal) methods used by friend class *Query

		protected override IMetadata Meta
		{
			get { return DortanixInvoiceDetailAuditConMetadata.Meta(); }
		}

		protected override string GetCollectionName()
		{
			return "DortanixInvoiceDetailAuditConCollection";
		}

		#endregion

		#region LoadPageBy methods

		/// <summary>
		/// Loads a subset of entities that are in the database based on the Page and PageSize.
		/// </summary>
		/// <param name="pageSize">The size of the Page.</param>
		/// <param name="pageNumber">The number associated to the Page.</param>
		/// <param name="orderByItem">esOrderByItem object with the name of the field and the direction that you want to sort the collection object by.</param>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// A new query is built on every call rather than reusing Query, so page settings from
			// an earlier call cannot carry over.
			DortanixInvoiceDetailAuditConQuery query = new DortanixInvoiceDetailAuditConQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// An empty params array leaves row order to the database, so rows may fall on
			// different pages between calls.
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			return this.Load(query); 
		}

		/// <summary>
		/// Loads a subset of entities that are in the database based on the Page and PageSize.
		/// </summary>
		/// <param name="pageSize">The size of the Page.</param>
		/// <param name="pageNumber">The number associated to the Page.</param>
		/// <param name="columnName">A string sort expression.</param>
		/// <param name="direction">A esOrderByDirection enum value for Ascending or Descending sort.</param>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			DortanixInvoiceDetailAuditConQuery query = new DortanixInvoiceDetailAuditConQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// Only an exact empty string skips sorting. Null is not equal to String.Empty and is
			// passed to OrderBy.
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			return this.Load(query); 
		}

		/// <summary>
		/// Returns how many records are in the database.
		/// </summary>
		virtual public int GetRecordCount()
		{
			// UTC timing keeps local clock changes out of the logged duration. The span covers
			// building and running the count.
			DateTime timerStart = DateTime.UtcNow;

			DortanixInvoiceDetailAuditConQuery query = new DortanixInvoiceDetailAuditConQuery();
			// The filtered count methods do not make this call; this one carries the forced group
			// onto the count query.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			// CountAll makes ExecuteScalar return one count value, and the cast to int expects it
			// to fit.
			int cnt = (int)query.ExecuteScalar();
			
			DateTime timerStop = DateTime.UtcNow;

			BusinessObjects.DortanixInvoiceDetailAuditCon.LogDatabasePerformance(timerStart, timerStop, DataAccess.QueryTypes.RecordCount, cnt, Query.es.LastQuery);

			return cnt;
		}

		#endregion
		

		#region LoadPageByIdClient

		/// <summary>
		/// Loads a subset of entities from the database based on the Page and PageSize.
		/// </summary>
		/// <param name="IdClient">The owner of the collection.</param>
		/// <param name="pageSize">The size of the Page.</param>
		/// <param name="pageNumber">The number associated to the Page.</param>
		/// <param name="orderByItem">esOrderByItem object with the name of the field and the direction that you want to sort the collection object by.</param>
		public virtual bool LoadPageByIdClient(System.Int64 idClient, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			DortanixInvoiceDetailAuditConQuery query = new DortanixInvoiceDetailAuditConQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			// The filter is added after the order; both only build the query, so swapping these
			// calls does not change it.
			query.Where(query.IdClient.Equal(idClient));
			
			return this.Load(query); 		
		}

		/// <summary>
		/// Returns how many records are in the database with the owner of the collection specified.
		/// </summary>
		/// <param name="IdClient">The owner of the collection.</param>
		public virtual int GetRecordCountByIdClient(System.Int64 idClient)
		{
			DateTime timerStart = DateTime.UtcNow;

			DortanixInvoiceDetailAuditConQuery query = new DortanixInvoiceDetailAuditConQuery();

			query.es.CountAll = true;

			query.Where(query.IdClient.Equal(idClient));
			
			int cnt  = (int)query.ExecuteScalar();
			
			DateTime timerStop = DateTime.UtcNow;
			
			BusinessObjects.DortanixInvoiceDetailAuditCon.LogDatabasePerformance(timerStart, timerStop, DataAccess.QueryTypes.RecordCount, cnt, Query.es.LastQuery);

			return cnt;
		}

		/// <summary>
		/// Loads a subset of entities from the database based on the Page and PageSize.
		/// </summary>
		/// <param name="IdClient">The owner of the collection.</param>
		/// <param name="pageSize">The size of the Page.</param>
		/// <param name="pageNumber">The number associated to the Page.</param>
		/// <param name="columnName">A string sort expression.</param>
		/// <param name="direction">A esOrderByDirection enum value for Ascending or Descending sort.</param>
		public virtual bool LoadPageByIdClient(System.Int64 idClient, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			DortanixInvoiceDetailAuditConQuery query = new DortanixInvoiceDetailAuditConQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.IdClient.Equal(idClient));
			
			return this.Load(query); 		
		}
			
		/// <summary>
		/// Loads an entire collection of entities that are in the database based on a where clause.		
		/// 	Filter: IdClient
		/// </summary>
		/// <param name="IdClient"></param>
		public virtual bool LoadByIdClient(System.Int64 idClient)
		{
			// Dynamic SQL builds a WHERE query. Any other access type calls the procedure named in
			// spLoadByPrimaryKey with the id as a named parameter.
			if (base.es.Connection.SqlAccessType  ==  esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientDynamic(idClient);
			else
				return this.LoadByIdClientStoredProcedure(idClient);
		}
		
		private bool LoadByIdClientDynamic(System.Int64 idClient)
		{
			DortanixInvoiceDetailAuditConQuery query = new DortanixInvoiceDetailAuditConQuery();
			query.Where(query.IdClient == idClient);
			
			return this.Load(query);
		}

		private bool LoadByIdClientStoredProcedure(System.Int64 idClient)
		{
			esParameters parms = new esParameters();
			// This name must match the stored procedure's parameter name.
			parms.Add("IdClient", idClient);
			
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		

		#region LoadPageByIdConsignment

		/// <summary>
		/// Loads a subset of entities from the database based on the Page and PageSize.
		/// </summary>
		/// <param name="IdConsignment">The owner of the collection.</param>
		/// <param name="pageSize">The size of the Page.</param>
		/// <param name="pageNumber">The number associated to the Page.</param>
		/// <param name="orderByItem">esOrderByItem object with the name of the field and the direction that you want to sort the collection object by.</param>
		public virtual bool LoadPageByIdConsignment(System.Int64 idConsignment, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			DortanixInvoiceDetailAuditConQuery query = new DortanixInvoiceDetailAuditConQuery();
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
		/// Returns how many records are in the database with the owner of the collection specified.
		/// </summary>
		/// <param name="IdConsignment">The owner of the collection.</param>
		public virtual int GetRecordCountByIdConsignment(System.Int64 idConsignment)
		{
			DateTime timerStart = DateTime.UtcNow;

			DortanixInvoiceDetailAuditConQuery query = new DortanixInvoiceDetailAuditConQuery();

			query.es.CountAll = true;

			query.Where(query.IdConsignment.Equal(idConsignment));
			
			int cnt  = (int)query.ExecuteScalar();
			
			DateTime timerStop = DateTime.UtcNow;
			
			BusinessObjects.DortanixInvoiceDetailAuditCon.LogDatabasePerformance(timerStart, timerStop, DataAccess.QueryTypes.RecordCount, cnt, Query.es.LastQuery);

			return cnt;
		}

		/// <summary>
		/// Loads a subset of entities from the database based on the Page and PageSize.
		/// </summary>
		/// <param name="IdConsignment">The owner of the collection.</param>
		/// <param name="pageSize">The size of the Page.</param>
		/// <param name="pageNumber">The number associated to the Page.</param>
		/// <param name="columnName">A string sort expression.</param>
		/// <param name="direction">A esOrderByDirection enum value for Ascending or Descending sort.</param>
		public virtual bool LoadPageByIdConsignment(System.Int64 idConsignment, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			DortanixInvoiceDetailAuditConQuery query = new DortanixInvoiceDetailAuditConQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.IdConsignment.Equal(idConsignment));
			
			return this.Load(query); 		
		}
			
		/// <summary>
		/// Loads an entire collection of entities that are in the database based on a where clause.		
		/// 	Filter: IdConsignment
		/// </summary>
		/// <param name="IdConsignment"></param>
		public virtual bool LoadByIdConsignment(System.Int64 idConsignment)
		{
			// Same split as LoadByIdClient: a WHERE query for dynamic SQL, otherwise the
			// spLoadByPrimaryKey procedure with IdConsignment.
			if (base.es.Connection.SqlAccessType  ==  esSqlAccessType.DynamicSQL)
				return this.LoadByIdConsignmentDynamic(idConsignment);
			else
				return this.LoadByIdConsignmentStoredProcedure(idConsignment);
		}
		
		private bool LoadByIdConsignmentDynamic(System.Int64 idConsignment)
		{
			DortanixInvoiceDetailAuditConQuery query = new DortanixInvoiceDetailAuditConQuery();
			query.Where(query.IdConsignment == idConsignment);
			
			return this.Load(query);
		}

		private bool LoadByIdConsignmentStoredProcedure(System.Int64 idConsignment)
		{
			esParameters parms = new esParameters();
			parms.Add("IdConsignment", idConsignment);
			
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		

		#region LoadPageByIdDortanixInvoiceDetail

		/// <summary>
		/// Loads a subset of entities from the database based on the Page and PageSize.
		/// </summary>
		/// <param name="IdDortanixInvoiceDetail">The owner of the collection.</param>
		/// <param name="pageSize">The size of the Page.</param>
		/// <param name="pageNumber">The number associated to the Page.</param>
		/// <param name="orderByItem">esOrderByItem object with the name of the field and the direction that you want to sort the collection object by.</param>
		public virtual bool LoadPageByIdDortanixInvoiceDetail(System.Int64 idDortanixInvoiceDetail, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			DortanixInvoiceDetailAuditConQuery query = new DortanixInvoiceDetailAuditConQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			query.Where(query.IdDortanixInvoiceDetail.Equal(idDortanixInvoiceDetail));
			
			return this.Load(query); 		
		}

		/// <summary>
		/// Returns how many records are in the database with the owner of the collection specified.
		/// </summary>
		/// <param name="IdDortanixInvoiceDetail">The owner of the collection.</param>
		public virtual int GetRecordCountByIdDortanixInvoiceDetail(System.Int64 idDortanixInvoiceDetail)
		{
			DateTime timerStart = DateTime.UtcNow;

			DortanixInvoiceDetailAuditConQuery query = new DortanixInvoiceDetailAuditConQuery();

			query.es.CountAll = true;

			query.Where(query.IdDortanixInvoiceDetail.Equal(idDortanixInvoiceDetail));
			
			int cnt  = (int)query.ExecuteScalar();
			
			DateTime timerStop = DateTime.UtcNow;
			
			BusinessObjects.DortanixInvoiceDetailAuditCon.LogDatabasePerformance(timerStart, timerStop, DataAccess.QueryTypes.RecordCount, cnt, Query.es.LastQuery);

			return cnt;
		}

		/// <summary>
		/// Loads a subset of entities from the database based on the Page and PageSize.
		/// </summary>
		/// <param name="IdDortanixInvoiceDetail">The owner of the collection.</param>
		/// <param name="pageSize">The size of the Page.</param>
		/// <param name="pageNumber">The number associated to the Page.</param>
		/// <param name="columnName">A string sort expression.</param>
		/// <param name="direction">A esOrderByDirection enum value for Ascending or Descending sort.</param>
		public virtual bool LoadPageByIdDortanixInvoiceDetail(System.Int64 idDortanixInvoiceDetail, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			DortanixInvoiceDetailAuditConQuery query = new DortanixInvoiceDetailAuditConQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.IdDortanixInvoiceDetail.Equal(idDortanixInvoiceDetail));
			
			return this.Load(query); 		
		}
			
		/// <summary>
		/// Loads an entire collection of entities that are in the database based on a where clause.		
		/// 	Filter: IdDortanixInvoiceDetail
		/// </summary>
		/// <param name="IdDortanixInvoiceDetail"></param>
		public virtual bool LoadByIdDortanixInvoiceDetail(System.Int64 idDortanixInvoiceDetail)
		{
			// Same split again, here passing IdDortanixInvoiceDetail to the spLoadByPrimaryKey
			// procedure.
			if (base.es.Connection.SqlAccessType  ==  esSqlAccessType.DynamicSQL)
				return this.LoadByIdDortanixInvoiceDetailDynamic(idDortanixInvoiceDetail);
			else
				return this.LoadByIdDortanixInvoiceDetailStoredProcedure(idDortanixInvoiceDetail);
		}
		
		private bool LoadByIdDortanixInvoiceDetailDynamic(System.Int64 idDortanixInvoiceDetail)
		{
			DortanixInvoiceDetailAuditConQuery query = new DortanixInvoiceDetailAuditConQuery();
			query.Where(query.IdDortanixInvoiceDetail == idDortanixInvoiceDetail);
			
			return this.Load(query);
		}

		private bool LoadByIdDortanixInvoiceDetailStoredProcedure(System.Int64 idDortanixInvoiceDetail)
		{
			esParameters parms = new esParameters();
			parms.Add("IdDortanixInvoiceDetail", idDortanixInvoiceDetail);
			
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		

		#region Query Logic

		/// <summary>
		/// Kept out of designer property grids.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public DortanixInvoiceDetailAuditConQuery Query
		{
			get
			{
				// Created on first use and wired through InitQuery, so it runs on this
				// collection's connection and loads through OnQueryLoaded.
				if(null == query)
				{						
					query = new DortanixInvoiceDetailAuditConQuery();
					InitQuery(query);
				}					
				return query;			
			}
			
		}

        #region Load

        /// <summary>
        /// Replaces the collection's current query with the one given, so Query and LastQuery refer
        /// to it afterwards.
        /// </summary>
        public bool Load(DortanixInvoiceDetailAuditConQuery query)
		{
			DateTime timerStart = DateTime.UtcNow;

			this.query  = query;
			// Adopts the query's forced group. A query without one resets this to 0.
			forceDatabaseGroup = this.query.forceDatabaseGroup;
			// Must run before Load so that the rows reach this collection through OnQueryLoaded.
			InitQuery(this.query);

	        bool val = Query.Load();
			
			DateTime timerStop = DateTime.UtcNow;

			// this.Count is the number of entities in the collection after the load.
			BusinessObjects.DortanixInvoiceDetailAuditCon.LogDatabasePerformance(timerStart, timerStop, DataAccess.QueryTypes.Load, this.Count, Query.es.LastQuery);
			
			// Only a positive group is copied onto each loaded entity, so each one keeps working
			// against that group.
			if (forceDatabaseGroup > 0)
			{
				foreach (DortanixInvoiceDetailAuditCon obj in this)
				{
					obj.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
			
			return val;
		}

        #endregion

		protected override esDynamicQuery GetDynamicQuery()
		{
			if (null == query)
			{
				query = new DortanixInvoiceDetailAuditConQuery();
				InitQuery(query);
			}
			return query;
		}
		
		protected void InitQuery(DortanixInvoiceDetailAuditConQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			
			// A connection already on the query, such as one set by ReadOnlyForceDb, is kept. Only
			// a query without one takes the collection's connection.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}			
		}
		
		/// <summary>
		/// Called for queries the framework itself creates; it expects a
		/// DortanixInvoiceDetailAuditConQuery.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as DortanixInvoiceDetailAuditConQuery);
		}
		#endregion
			
		
	}
}
