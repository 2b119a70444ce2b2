/*
 * Loads sets of zone mapping group rows. Each LoadPageBy and LoadBy method builds a fresh
 * ZoneMappingGroupQuery with paging, ordering or a status-and-client filter and hands it to Load.
 * Load runs the query, logs timing and row count, and passes a forced database group on to every
 * loaded entity. The count methods run the same kind of query with CountAll set and return
 * ExecuteScalar's result as an int. The collection's connection name comes from SessionData and
 * the database group, and Load replaces that group with the one on the query it receives.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.ComponentModel;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esZoneMappingGroupCollection : esEntityCollection<ZoneMappingGroup>
	{
		public esZoneMappingGroupCollection()
		{
			// forceDatabaseGroup is still 0 when this runs, so the name is built for the default
			// group.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ZoneMappingGroup", "Constructor");
		}
		
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Load overwrites the stored group with the query's, so a group forced here lasts only
		/// until the next Load.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
		    this.forceDatabaseGroup = databaseGroupEnumVal;
		    this.es.Connection.Name = 
		        SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ZoneMappingGroup", "ForceDataBaseGroup");
		}
		
		protected override IMetadata Meta
		{
			get
			{
				return ZoneMappingGroupMetadata.Meta();	
			}
		}
				
		protected override string GetCollectionName()
		{
			return "ZoneMappingGroupCollection";
		}	
		
		#region LoadPageBy functions

		/// <summary>
		/// Builds a new query without a forced group, so Load resets the collection's group to 0,
		/// and the query keeps the connection name its constructor chose. Ordering is added only
		/// when at least one item is passed.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ZoneMappingGroupQuery query = new ZoneMappingGroupQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			return this.Load(query);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ZoneMappingGroupQuery query = new ZoneMappingGroupQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// Only an empty string skips ordering.
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			return this.Load(query);
		}
		
		/// <summary>
		/// Unlike the loaders, this forces the collection's group onto the query, which also
		/// switches it to the SessionData.SQL1 name. The scalar is unboxed as int, so a result of
		/// another type throws InvalidCastException.
		/// </summary>
		public virtual int GetRecordCount()
		{
		    DateTime dtStart = DateTime.UtcNow;

		    ZoneMappingGroupQuery query = new ZoneMappingGroupQuery();
		    query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();
            
		    DateTime dtDone = DateTime.UtcNow;
            ZoneMappingGroup.LogDatabasePerformance(dtStart, dtDone, QueryTypes.RecordCount, count, query.es.LastQuery);
            
			return count;
		}
		
		#endregion

		#region LoadPageByZoneMappingGroupStatusIdClient functions
		
		public virtual bool LoadPageByZoneMappingGroupStatusIdClient(int zoneMappingGroupStatus, System.Int64 idClient, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ZoneMappingGroupQuery query = new ZoneMappingGroupQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			// Both conditions go into one Where call, so only rows matching both the status and
			// the client are paged.
			query.Where(query.ZoneMappingGroupStatus.Equal(zoneMappingGroupStatus), query.IdClient.Equal(idClient));
			
			return this.Load(query);
		}
		
		/// <summary>
		/// No group is forced here, so the count runs on the name from the query constructor, while
		/// GetRecordCount uses the collection's group.
		/// </summary>
		public virtual int GetRecordCountByZoneMappingGroupStatusIdClient(int zoneMappingGroupStatus, System.Int64 idClient)
		{
		    DateTime dtStart = DateTime.UtcNow;

		    ZoneMappingGroupQuery query = new ZoneMappingGroupQuery();
			query.es.CountAll = true;
			query.Where(query.ZoneMappingGroupStatus.Equal(zoneMappingGroupStatus), query.IdClient.Equal(idClient));			
			int count = (int)query.ExecuteScalar();
            
		    DateTime dtDone = DateTime.UtcNow;
            ZoneMappingGroup.LogDatabasePerformance(dtStart, dtDone, QueryTypes.RecordCount, count, query.es.LastQuery);
            
			return count;
		}

		public virtual bool LoadPageByZoneMappingGroupStatusIdClient(int zoneMappingGroupStatus, System.Int64 idClient, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ZoneMappingGroupQuery query = new ZoneMappingGroupQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.ZoneMappingGroupStatus.Equal(zoneMappingGroupStatus), query.IdClient.Equal(idClient));
			
			return this.Load(query);
		}		
		
		public virtual bool LoadByZoneMappingGroupStatusIdClient(int zoneMappingGroupStatus, System.Int64 idClient)
		{
			// Picks the path from the collection's SqlAccessType; both paths end in the dynamic
			// query.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByZoneMappingGroupStatusIdClientDynamic(zoneMappingGroupStatus, idClient);
			else
				return this.LoadByZoneMappingGroupStatusIdClientStoredProcedure(zoneMappingGroupStatus, idClient);
		}
		
		private bool LoadByZoneMappingGroupStatusIdClientDynamic(int zoneMappingGroupStatus, System.Int64 idClient)
		{
			ZoneMappingGroupQuery query = new ZoneMappingGroupQuery();			
			query.Where(query.ZoneMappingGroupStatus == zoneMappingGroupStatus, query.IdClient == idClient);
			return this.Load(query);
		}
		
		private bool LoadByZoneMappingGroupStatusIdClientStoredProcedure(int zoneMappingGroupStatus, System.Int64 idClient)
		{
			// No procedure loads by status and client, so the dynamic query is used.
			return this.LoadByZoneMappingGroupStatusIdClientDynamic(zoneMappingGroupStatus, idClient);
		}
		
		#endregion
		
        private ZoneMappingGroupQuery query;
        
        #region esLoadAll
        
        /// <summary>
        /// Loads the records matched by the query.
        /// </summary>
        /// <returns>Returns true if successful, false if not.</returns>
		public bool Load(ZoneMappingGroupQuery query)
		{
		    DateTime dtStart = DateTime.UtcNow;

		    this.query = query;
		    // The group is copied from the query first so the loop below uses it. With a forced
		    // group of 2, every loaded ZoneMappingGroup gets ForceDataBaseGroup(2) and its own
		    // connection name for that group.
		    this.forceDatabaseGroup = this.query.forceDatabaseGroup;
            this.InitQuery(query);
	
			bool success = Query.Load();

            DateTime dtDone = DateTime.UtcNow;
            // The logged row count is this.Count, the number of entities after the load.
            ZoneMappingGroup.LogDatabasePerformance(dtStart, dtDone, QueryTypes.Load, this.Count, this.Query.es.LastQuery);            
            
            // Group 0 means no forcing, so the loaded entities are left untouched.
            if (this.forceDatabaseGroup > 0)
            {
                IEnumerator<ZoneMappingGroup> en = this.GetEnumerator();
                ZoneMappingGroup obj;
                while (en.MoveNext())
                {
                    obj = (ZoneMappingGroup)en.Current;
                    obj.ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }
		    
            return success;
		}

		#endregion
		
		#region IZoneMappingGroupCollection Members

		/// <summary>
		/// Created on first read. Unlike the entity's Query, no connection name is copied, so
		/// InitQuery lends the collection's connection only when the query has none.
		/// </summary>
		[BrowsableAttribute( false )]
		public ZoneMappingGroupQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ZoneMappingGroupQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}

		#endregion

		#region Query Logic

        /// <summary>
        /// The base collection asks for its query here. It shares the lazy field with Query, so
        /// both return the same instance.
        /// </summary>
        protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ZoneMappingGroupQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}

		protected void InitQuery(ZoneMappingGroupQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
		
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException for a query of any other type.
			this.InitQuery((ZoneMappingGroupQuery)query);
		}
		#endregion
		
	
	}
}
