/*
 * Abstract EntitySpaces collection of RouteTable entities that uses the same RouteTableMetadata as
 * the entity. Every query-based loader ends in Load(RouteTableQuery), which settles the database
 * group between collection and query, wires the query, logs timing with the row count, and applies
 * a nonzero group to each loaded entity. The paged and filtered loaders build fresh queries,
 * filtered on IdClient and RouteTableStatus where the method says so. The count methods run
 * CountAll scalar queries outside Load and log them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public abstract class esRouteTableCollection : esEntityCollection<RouteTable>
	{
		#region ##ESMETADATA
        
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return RouteTableMetadata.Meta(); }
		}
		#endregion
		
		#region Array Element Creation Logic
		protected override string GetCollectionName()
		{
			return "RouteTableCollection";
		}
		#endregion
		#region Query Logic
		
		/// <summary>
		/// Field initializers run first, so the group passed here is 0.
		/// </summary>
		public esRouteTableCollection()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RouteTable", "Constructor");
		}

		/// <summary>
		/// Group the collection loads with; Load can overwrite it with a query's group.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		/// <summary>
		/// Affects later loads only; entities already in the collection keep their connection names
		/// until the next Load.
		/// </summary>
		public void ForceDataBaseGroup (int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RouteTable", "ForceDataBaseGroup");
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		{
			// Paged queries are built without the forced database group; Load gives them the
			// collection's.
			RouteTableQuery query = new RouteTableQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// An empty params array means the page is returned unordered.
			if (orderByItem.Length > 0) query.OrderBy(orderByItem);
			return this.Load(query);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{
			RouteTableQuery query = new RouteTableQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Only an empty string skips ordering; a null name is still passed to OrderBy.
			if (columnName != string.Empty) query.OrderBy(columnName, direction);
			return this.Load(query);
		}

		/// <summary>
		/// Runs a CountAll scalar query under the collection's group; it does not go through Load,
		/// so the cached query is not replaced.
		/// </summary>
		public virtual int GetRecordCount()
		{
            var s = DateTime.UtcNow;
			RouteTableQuery query = new RouteTableQuery();
            query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			int recordCount = (int)query.ExecuteScalar();
			var e = DateTime.UtcNow;
            RouteTable.LogDatabasePerformance(s, e, DataAccess.QueryTypes.RecordCount, recordCount, this.Query.es.LastQuery);
            return recordCount;
		}
		
		public virtual bool LoadPageByIdClientRouteTableStatus(long idClient, int routeTableStatus, int pageSize, int pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		{
			RouteTableQuery query = new RouteTableQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0) query.OrderBy(orderByItem);
			
			// Both conditions go into one Where call, so a row must match the client and the
			// status.
			query.Where(query.IdClient.Equal(idClient), query.RouteTableStatus.Equal(routeTableStatus));
			
			return this.Load(query);
		}
		
		public virtual int GetRecordCountByIdClientRouteTableStatus(long idClient, int routeTableStatus)
		{
			var s = DateTime.UtcNow;
			RouteTableQuery query = new RouteTableQuery();
            // The group is applied only when it is positive; 0 leaves the query's own default.
            if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.IdClient.Equal(idClient), query.RouteTableStatus.Equal(routeTableStatus));
			int recordCount = (int)query.ExecuteScalar();
			var e = DateTime.UtcNow;
            RouteTable.LogDatabasePerformance(s, e, DataAccess.QueryTypes.RecordCount, recordCount, this.Query.es.LastQuery);
            return recordCount;
		}
		
		public virtual bool LoadPageByIdClientRouteTableStatus(long idClient, int routeTableStatus, int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{
			RouteTableQuery query = new RouteTableQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != string.Empty) query.OrderBy(columnName, direction);
			
			query.Where(query.IdClient.Equal(idClient), query.RouteTableStatus.Equal(routeTableStatus));
			
			return this.Load(query);
		}
		
		/// <summary>
		/// Chooses the load path from the connection's access type, the same way the entity does.
		/// </summary>
		public virtual bool LoadByIdClientRouteTableStatus(long idClient, int routeTableStatus)
		{
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			    return LoadByIdClientRouteTableStatusDynamic(idClient, routeTableStatus); 
			else
			    return LoadByIdClientRouteTableStatusStoredProcedure(idClient, routeTableStatus); 
		}

		private bool LoadByIdClientRouteTableStatusDynamic(long idClient, int routeTableStatus)
		{
			RouteTableQuery query = new RouteTableQuery();
			query.Where(query.IdClient == idClient, query.RouteTableStatus == routeTableStatus);
			
			return this.Load(query);
		}
		
		/// <summary>
		/// Calls the base Load overload, so neither the group handling nor the timing log of
		/// Load(RouteTableQuery) takes place.
		/// </summary>
		private bool LoadByIdClientRouteTableStatusStoredProcedure(long idClient, int routeTableStatus)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("IdClient",idClient);
			parms.Add("RouteTableStatus",routeTableStatus);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		private RouteTableQuery query;
		
		#region QueryLoadLogic
		
		[System.ComponentModel.Browsable(false)]
		public RouteTableQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new RouteTableQuery();
					this.InitQuery(query);
				}

				return query;
			}
		}
		
		/// <summary>
		/// Returns the query's Load result. The count that gets logged is the number of rows now in
		/// the collection.
		/// </summary>
		public bool Load(RouteTableQuery query)
		{
			var s = DateTime.UtcNow;
			this.query = query;
			// A query with no forced group first takes the group set earlier on the collection;
			// the collection then takes the query's group, so the loaded rows can be tagged with it below.
			if (this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
				this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// For example, a collection at group 2 given a query at 0 forces the query to 2 and
			// stays at 2. A collection at 0 given a query at 3 becomes 3, and its later loads
			// carry 3.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;

			this.InitQuery(this.query);
			bool ret = this.Query.Load();
			var e = DateTime.UtcNow;
            RouteTable.LogDatabasePerformance(s, e, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

            // With a positive group, each loaded entity resolves its connection name again, so its
            // own later loads use the same group. With 0, entities keep the names from their
            // constructors.
            if (this.forceDatabaseGroup > 0)
			{
				foreach (RouteTable rt in this)
					rt.ForceDataBaseGroup(forceDatabaseGroup);
			}

            return ret;
		}
		
		/// <summary>
		/// The base class asks for the dynamic query here; one is created lazily and wired on the
		/// first request.
		/// </summary>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (query == null)
			{
				query = new RouteTableQuery();
				this.InitQuery(query);
			}
			return query;
		}
		
		/// <summary>
		/// Routes loaded data back into the collection and keeps any connection the query already
		/// has.
		/// </summary>
		protected void InitQuery(RouteTableQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if(!query.es2.HasConnection)
				query.es2.Connection = this.Connection;
		}
		#endregion
		
		/// <summary>
		/// The cast throws InvalidCastException if the base hands over a query that is not a
		/// RouteTableQuery.
		/// </summary>
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			this.InitQuery((RouteTableQuery)query);
		}

	}
}
