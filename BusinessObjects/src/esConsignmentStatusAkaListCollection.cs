/*
 * Holds a list of ConsignmentStatusAkaList entities and fills it through
 * ConsignmentStatusAkaListQuery objects. Each load, paged load and count method builds a fresh
 * query and adds paging, ordering, or equality filters on status or alias plus client. Loads hand
 * the query to Load, which adopts it, wires it to this collection's connection and load callback,
 * runs it and logs the timing. The database group is shared state: ForceDataBaseGroup sets it,
 * Load replaces it with the query's group and, when it is positive, pushes it to each loaded
 * entity.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esConsignmentStatusAkaListCollection : esEntityCollection<ConsignmentStatusAkaList>
	{
		/// <summary>
		/// Defaults to 0. Load overwrites it with the loaded query's group, so a group set through
		/// ForceDataBaseGroup lasts only until the next Load unless that query carries the same
		/// value.
		/// </summary>
		internal int forceDatabaseGroup;

		public esConsignmentStatusAkaListCollection()
		{
            // Unlike the query, the collection starts on the read-write connection kind. It uses
            // group 0 because the field is not yet set.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentStatusAkaList", "Constructor");
		}

        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            // Changes only the collection's connection name and group. GetRecordCount passes this
            // group to its query, while the paging and filter methods build queries without it.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentStatusAkaList", "ForceDataBaseGroup");
        }
        
		override protected IMetadata Meta
		{
			get
			{
				return ConsignmentStatusAkaListMetadata.Meta();
			}
		}

		override protected string GetCollectionName()
		{
			return "ConsignmentStatusAkaListCollection";
		}	

		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
            // A new query is built on each call, so paging and ordering never carry over between
            // calls. The page size and number are copied as given.
            ConsignmentStatusAkaListQuery query = new ConsignmentStatusAkaListQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            // An empty params array skips OrderBy, so this method adds no ordering.
            if(orderByItem.Length > 0)
            {
                query.OrderBy(orderByItem);
            }
            return this.Load(query);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
            ConsignmentStatusAkaListQuery query = new ConsignmentStatusAkaListQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            // Only an exact empty string skips ordering. Any other value, including null or a name
            // not in ColumnNames, is passed to OrderBy.
            if(columnName != string.Empty)
            {
                query.OrderBy(columnName, direction);
            }
            return this.Load(query);
		}

		
		public virtual int GetRecordCount()
		{
            DateTime tsProfileBegin = System.DateTime.UtcNow;
			// Counts the whole table with a fresh query that carries this collection's group. The
			// collection's own entities and current query are not changed.
			ConsignmentStatusAkaListQuery q = new ConsignmentStatusAkaListQuery();
            q.ForceDataBaseGroup(this.forceDatabaseGroup);
			q.es.CountAll = true;
			int count = (int)q.ExecuteScalar();
            DateTime tsProfileEnd = System.DateTime.UtcNow;
            ConsignmentStatusAkaList.LogDatabasePerformance(tsProfileBegin, tsProfileEnd, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

            return count;
		}

        #region LoadPageByConsignmentStatusAkaIdClient
		
		public virtual bool LoadPageByConsignmentStatusAkaIdClient(System.String consignmentStatusAka, System.Int64 idClient, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
            ConsignmentStatusAkaListQuery query = new ConsignmentStatusAkaListQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if(orderByItem.Length > 0)
            {
                query.OrderBy(orderByItem);
            }
			// Both equality conditions go into one Where call, so only rows matching both the
			// alias and the client are paged.
			query.Where(query.ConsignmentStatusAka.Equal(consignmentStatusAka), query.IdClient.Equal(idClient));
            return this.Load(query);
		}
		
		public virtual int GetRecordCountByConsignmentStatusAkaIdClient(System.String consignmentStatusAka, System.Int64 idClient)
		{
            DateTime tsProfileBegin = System.DateTime.UtcNow;
			ConsignmentStatusAkaListQuery q = new ConsignmentStatusAkaListQuery();
 			// CountAll only turns ExecuteScalar's result into a count, so the Where filters added
 			// after it still apply.
 			q.es.CountAll = true;
			q.Where(q.ConsignmentStatusAka.Equal(consignmentStatusAka), q.IdClient.Equal(idClient));
            
			int count = (int)q.ExecuteScalar();
            DateTime tsProfileEnd = System.DateTime.UtcNow;
            ConsignmentStatusAkaList.LogDatabasePerformance(tsProfileBegin, tsProfileEnd, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
            
			return count;
		}
		
		public virtual bool LoadPageByConsignmentStatusAkaIdClient(System.String consignmentStatusAka, System.Int64 idClient, int pageSize, int pageNumber, String columnName, esOrderByDirection direction)
		{
            ConsignmentStatusAkaListQuery query = new ConsignmentStatusAkaListQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if(columnName != string.Empty)
            {
                query.OrderBy(columnName, direction);
            }
			query.Where(query.ConsignmentStatusAka.Equal(consignmentStatusAka), query.IdClient.Equal(idClient));
            return this.Load(query);
		}
		#endregion
		
		#region LoadByConsignmentStatusAkaIdClient

		public virtual bool LoadByConsignmentStatusAkaIdClient(System.String consignmentStatusAka, System.Int64 idClient) 
		{
			// Either access type ends in the same dynamic query, as no stored procedure loads by
			// these columns.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return this.LoadByConsignmentStatusAkaIdClientDynamic(consignmentStatusAka, idClient);
			}
			else
			{
				return this.LoadByConsignmentStatusAkaIdClientStoredProcedure(consignmentStatusAka, idClient);
			}
		}
		
		private bool LoadByConsignmentStatusAkaIdClientDynamic(System.String consignmentStatusAka, System.Int64 idClient)
		{
			ConsignmentStatusAkaListQuery query = new ConsignmentStatusAkaListQuery();
			// The == operators on the query items build the same equality conditions as Equal. No
			// paging is set, so every matching row is loaded.
			query.Where(query.ConsignmentStatusAka == consignmentStatusAka, query.IdClient == idClient);
			return this.Load(query);
		}	
		
		private bool LoadByConsignmentStatusAkaIdClientStoredProcedure(System.String consignmentStatusAka, System.Int64 idClient)
		{
			// The stored procedure set has no loader for the status alias and client, so the load
			// is run as a dynamic query.
			return this.LoadByConsignmentStatusAkaIdClientDynamic(consignmentStatusAka, idClient);
		}
		
		#endregion

        #region LoadPageByConsignmentStatusIdClient
		
		/// <summary>
		/// Same shape as the alias methods, but it filters on ConsignmentStatus instead of
		/// ConsignmentStatusAka.
		/// </summary>
		public virtual bool LoadPageByConsignmentStatusIdClient(System.String consignmentStatus, System.Int64 idClient, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
            ConsignmentStatusAkaListQuery query = new ConsignmentStatusAkaListQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if(orderByItem.Length > 0)
            {
                query.OrderBy(orderByItem);
            }
			query.Where(query.ConsignmentStatus.Equal(consignmentStatus), query.IdClient.Equal(idClient));
            return this.Load(query);
		}
		
		public virtual int GetRecordCountByConsignmentStatusIdClient(System.String consignmentStatus, System.Int64 idClient)
		{
            DateTime tsProfileBegin = System.DateTime.UtcNow;
			ConsignmentStatusAkaListQuery q = new ConsignmentStatusAkaListQuery();
 			q.es.CountAll = true;
			q.Where(q.ConsignmentStatus.Equal(consignmentStatus), q.IdClient.Equal(idClient));
            
			int count = (int)q.ExecuteScalar();
            DateTime tsProfileEnd = System.DateTime.UtcNow;
            ConsignmentStatusAkaList.LogDatabasePerformance(tsProfileBegin, tsProfileEnd, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
            
			return count;
		}
		
		public virtual bool LoadPageByConsignmentStatusIdClient(System.String consignmentStatus, System.Int64 idClient, int pageSize, int pageNumber, String columnName, esOrderByDirection direction)
		{
            ConsignmentStatusAkaListQuery query = new ConsignmentStatusAkaListQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if(columnName != string.Empty)
            {
                query.OrderBy(columnName, direction);
            }
			query.Where(query.ConsignmentStatus.Equal(consignmentStatus), query.IdClient.Equal(idClient));
            return this.Load(query);
		}
		#endregion
		
		#region LoadByConsignmentStatusIdClient

		/// <summary>
		/// Dispatches on access type just like the alias lookup, and both paths end in the same
		/// dynamic query.
		/// </summary>
		public virtual bool LoadByConsignmentStatusIdClient(System.String consignmentStatus, System.Int64 idClient) 
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return this.LoadByConsignmentStatusIdClientDynamic(consignmentStatus, idClient);
			}
			else
			{
				return this.LoadByConsignmentStatusIdClientStoredProcedure(consignmentStatus, idClient);
			}
		}
		
		private bool LoadByConsignmentStatusIdClientDynamic(System.String consignmentStatus, System.Int64 idClient)
		{
			ConsignmentStatusAkaListQuery query = new ConsignmentStatusAkaListQuery();
			query.Where(query.ConsignmentStatus == consignmentStatus, query.IdClient == idClient);
			return this.Load(query);
		}	
		
		private bool LoadByConsignmentStatusIdClientStoredProcedure(System.String consignmentStatus, System.Int64 idClient)
		{
			// As with the alias lookup, no stored procedure loads by ConsignmentStatus and client,
			// so the load is run as a dynamic query.
			return this.LoadByConsignmentStatusIdClientDynamic(consignmentStatus, idClient);
		}
		
		#endregion

	    #region Dynamic Query Related
        [BrowsableAttribute( false )]
		public ConsignmentStatusAkaListQuery Query
		{
			get
			{
				// The query is created lazily and wired through InitQuery, so it shares this
				// collection's connection and load callback. Load replaces it with whatever query
				// it is given.
				if (this.query == null)			
				{
					this.query = new ConsignmentStatusAkaListQuery();
					InitQuery(this.query);
				}
                return this.query;
			}
		}

		public bool Load(ConsignmentStatusAkaListQuery query)
		{
            DateTime tsProfileBegin = System.DateTime.UtcNow;
			// The given query becomes the collection's current query before loading, so Query and
			// GetDynamicQuery return it afterwards. Its group replaces the collection's group.
			this.query = query;
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;
 			InitQuery(this.query);
			// this.Query returns the query just stored, because the field is now non-null.
			bool result = this.Query.Load();
            DateTime tsProfileEnd = System.DateTime.UtcNow;
            // Logs this.Count, the number of entities in the collection after the load, together
            // with the load timing.
            ConsignmentStatusAkaList.LogDatabasePerformance(tsProfileBegin, tsProfileEnd, QueryTypes.Load, this.Count, this.Query.es.LastQuery);

            // Group 0 leaves the loaded entities alone. A positive group, for example 2, is passed
            // to ForceDataBaseGroup on each loaded entity.
            if(this.forceDatabaseGroup > 0)
            {
                foreach (ConsignmentStatusAkaList entity in this)
                {
                    entity.ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }

            return result;
        }

        override protected esDynamicQuery GetDynamicQuery()
        {
            // Same lazy creation as the Query property, for use by the base class.
            if (this.query == null)			
            {
                this.query = new ConsignmentStatusAkaListQuery();
                InitQuery(this.query);
            }
            return this.query;
        }

        protected void InitQuery(ConsignmentStatusAkaListQuery query)
        {
			// Routes the query's loaded data back to this collection through OnQueryLoaded.
			query.OnLoadDelegate = OnQueryLoaded;
            // A query that already has a connection keeps it. Otherwise it borrows this
            // collection's connection.
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = this.Connection;											
            }			
        }

		/// <summary>
		/// The cast throws InvalidCastException if the base class passes any other query type.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query) { InitQuery((ConsignmentStatusAkaListQuery)query); }

        #endregion

		/// <summary>
		/// The current query shared by Query, GetDynamicQuery and Load. It is null until one of
		/// them sets it.
		/// </summary>
		private ConsignmentStatusAkaListQuery query;
	}
}
