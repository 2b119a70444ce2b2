/*
 * Loads sets of RateServiceTypeRow entities: a page at a time, optionally filtered by service
 * type, status and item type, or all matching rows at once, and counts rows without loading them.
 * Each loader builds a fresh query and hands it to Load. Load caches the query, takes over its
 * database group, wires it to the collection's callback and connection, times and logs the load,
 * and then pushes a nonzero group onto every loaded entity. The collection's connection name
 * starts on the SQL1 connection of group 0 and is recomputed by ForceDataBaseGroup.
 */
using System;
using System.Data;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esRateServiceTypeRowCollection : esEntityCollection<RateServiceTypeRow>
	{
		/// <summary>
		/// Group used for connection names. Load overwrites it with the loaded query's group, so
		/// loading a fresh, unforced query resets it to 0.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		#region Default Constructor

		public esRateServiceTypeRowCollection()
		{
			// forceDatabaseGroup is still 0 here, so the name is for group 0.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateServiceTypeRow", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,this.forceDatabaseGroup, "RateServiceTypeRow", "ForceDataBaseGroup");
		}

		#endregion
		
		#region Collection Loader Methods

		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// The fresh query starts on the SQL1RO connection of group 0 and does not receive the
			// collection's group. Load then copies that 0 into forceDatabaseGroup.
			RateServiceTypeRowQuery   query = new RateServiceTypeRowQuery();

			// Page size and number are passed through unchecked.
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// With no order items, no ordering is added to the query.
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);

			return this.Load(query);
			
		}
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			RateServiceTypeRowQuery   query = new RateServiceTypeRowQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// An empty column name skips ordering.
			if (columnName != String.Empty)
				query.OrderBy(columnName, direction);

			return this.Load(query);
						
		}
		
		/// <summary>
		/// Gets the record count of the table without loading the collection.
		/// </summary>
		public virtual int GetRecordCount()
		{
        	DateTime start = DateTime.UtcNow;

			RateServiceTypeRowQuery query = new RateServiceTypeRowQuery();
			// This counts on the read-write connection of the collection's group.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
            // CountAll makes ExecuteScalar return a row count instead of loading rows.
            query.es.CountAll = true;

			// The scalar is unboxed to int, so any other boxed type throws InvalidCastException.
			int count = (int)query.ExecuteScalar();

        	DateTime end = DateTime.UtcNow;
            // The count doubles as the logged row count.
            RateServiceTypeRow.LogDatabasePerformance(start, end, QueryTypes.RecordCount, count, ((esDynamicQuerySerializable)(query)).es.LastQuery);

			return count;
		}
		
		/// <summary>
		/// Same paging as LoadPageBy, plus a filter on the three columns.
		/// </summary>
		public virtual bool LoadPageByIdRateServiceTypeRateServiceTypeRowStatusIdItemType(System.Int64 idRateServiceType, System.Int32 rateServiceTypeRowStatus, System.Int64 idItemType, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			RateServiceTypeRowQuery   query = new RateServiceTypeRowQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
				if (orderByItem.Length > 0)
					query.OrderBy(orderByItem);

			// For example, (5, 1, 12) selects only rows with IdRateServiceType 5,
			// RateServiceTypeRowStatus 1 and IdItemType 12.
			query.Where(query.IdRateServiceType.Equal(idRateServiceType), query.RateServiceTypeRowStatus.Equal(rateServiceTypeRowStatus), query.IdItemType.Equal(idItemType));
			return this.Load(query);
		}
		
		/// <summary>
		/// Gets the record count for the given service type, status and item type without loading the collection.
		/// </summary>
		public virtual int GetRecordCountByIdRateServiceTypeRateServiceTypeRowStatusIdItemType(System.Int64 idRateServiceType, System.Int32 rateServiceTypeRowStatus, System.Int64 idItemType)
		{
        	DateTime start = DateTime.UtcNow;

			RateServiceTypeRowQuery query = new RateServiceTypeRowQuery();
			// Unlike GetRecordCount, group 0 is not forced here, so the count stays on the SQL1RO
			// connection set by the query constructor.
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);

            query.es.CountAll = true;

			query.Where(query.IdRateServiceType.Equal(idRateServiceType), query.RateServiceTypeRowStatus.Equal(rateServiceTypeRowStatus), query.IdItemType.Equal(idItemType));
			int count = (int)query.ExecuteScalar();

        	DateTime end = DateTime.UtcNow;
            RateServiceTypeRow.LogDatabasePerformance(start, end, QueryTypes.RecordCount, count, ((esDynamicQuerySerializable)(query)).es.LastQuery);

			return count;
		}
		
		/// <summary>
		/// Same filter and paging as the overload above, ordered by one named column.
		/// </summary>
		public virtual bool LoadPageByIdRateServiceTypeRateServiceTypeRowStatusIdItemType(System.Int64 idRateServiceType, System.Int32 rateServiceTypeRowStatus, System.Int64 idItemType, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			RateServiceTypeRowQuery   query = new RateServiceTypeRowQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
				
			if (columnName != String.Empty)
				query.OrderBy(columnName, direction);

			query.Where(query.IdRateServiceType.Equal(idRateServiceType), query.RateServiceTypeRowStatus.Equal(rateServiceTypeRowStatus), query.IdItemType.Equal(idItemType));
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads this Collection based on the FK Criteria
		/// </summary>
		public virtual bool LoadByIdRateServiceTypeRateServiceTypeRowStatusIdItemType(System.Int64 idRateServiceType, System.Int32 rateServiceTypeRowStatus, System.Int64 idItemType)
		{
			// Dispatches on the connection's access type; anything other than DynamicSQL uses the
			// stored procedure.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdRateServiceTypeRateServiceTypeRowStatusIdItemTypeDynamic(idRateServiceType, rateServiceTypeRowStatus, idItemType);
			else
				return this.LoadByIdRateServiceTypeRateServiceTypeRowStatusIdItemTypeStoredProcedure(idRateServiceType, rateServiceTypeRowStatus, idItemType);
		}
		
		/// <summary>
		/// Loads this Collection based on the FK Criteria
		/// with dynamic SQL.
		/// </summary>
		private bool LoadByIdRateServiceTypeRateServiceTypeRowStatusIdItemTypeDynamic(System.Int64 idRateServiceType, System.Int32 rateServiceTypeRowStatus, System.Int64 idItemType)
		{
			RateServiceTypeRowQuery query = new RateServiceTypeRowQuery();
			// The operator form builds the same three filters as the Equal calls in the paging
			// loaders.
			query.Where(query.IdRateServiceType == idRateServiceType, query.RateServiceTypeRowStatus == rateServiceTypeRowStatus, query.IdItemType == idItemType);
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads this Collection based on the FK Criteria
		/// with the LoadByPrimaryKey stored procedure.
		/// </summary>
		private bool LoadByIdRateServiceTypeRateServiceTypeRowStatusIdItemTypeStoredProcedure(System.Int64 idRateServiceType, System.Int32 rateServiceTypeRowStatus, System.Int64 idItemType)
		{		
			// Each value is passed as a parameter named after its column to the procedure named by
			// es.spLoadByPrimaryKey.
			esParameters parms = new esParameters();
			parms.Add("IdRateServiceType", idRateServiceType);
			parms.Add("RateServiceTypeRowStatus", rateServiceTypeRowStatus);
			parms.Add("IdItemType", idItemType);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		#region GetDynamicQuery
		
		override protected esDynamicQuery GetDynamicQuery()
		{
			// Lazily created, and shared with Query and Load through the query field.
			if (this.query == null)
			{
				this.query = new RateServiceTypeRowQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		#endregion
				
		#region Dynamic Query Methods

		/// <summary>
		/// Query object bound to this collection's connection.
		/// </summary>
		[BrowsableAttribute( false )]
		public RateServiceTypeRowQuery Query
		{
			get
			{
				if (this.query == null)
				{
					// Unlike the entity's Query, no connection name is copied here. InitQuery
					// supplies the collection's connection only when the query has none.
					this.query = new RateServiceTypeRowQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}
		
		/// <summary>
		/// Loads the collection with the given query and logs the database performance.
		/// </summary>
		public bool Load(RateServiceTypeRowQuery query)
		{
        	DateTime start = DateTime.UtcNow;
        	
			this.query = query;
        	// Takes the group from the query, so a query forced with ForceDataBaseGroup moves the
        	// collection to that group.
        	forceDatabaseGroup = this.query.forceDatabaseGroup;
        	
			this.InitQuery(this.query);

			bool retVal = Query.Load();
			
        	DateTime end = DateTime.UtcNow;
            // Logs Count, the number of entities in the collection after the load.
            RateServiceTypeRow.LogDatabasePerformance(start, end, QueryTypes.Load, this.Count, ((esDynamicQuerySerializable)(Query)).es.LastQuery);

			// With group 0, entities keep the connection from their constructor. With group 2, for
			// example, each loaded entity gets ForceDataBaseGroup(2) and names group 2's SQL1
			// connection.
			if (forceDatabaseGroup > 0)
			{
				foreach (RateServiceTypeRow entity in this)
					entity.ForceDataBaseGroup(forceDatabaseGroup);
			}

			return retVal;
		}

		/// <summary>
		/// 	Initializes the Query property with the ConnectionName; sets QueryLoadedHandler
		/// </summary>
		/// <remarks>
		///		Used internally by the Query property and the Load method to work with
		///		a Query class
		/// </remarks>
		/// <param name="query"> The Query</param>
		protected void InitQuery(RateServiceTypeRowQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = this.es.Connection;
			}
		}
		
		override protected void HookupQuery(esDynamicQuery query)
		{
			// The as cast yields null for any other query type, and InitQuery then throws
			// NullReferenceException.
			this.InitQuery(query as RateServiceTypeRowQuery);
		}
		
		#endregion
		
		#region Properties

		override protected IMetadata Meta
		{
			get
			{
				return RateServiceTypeRowMetadata.Meta();
			}
		}
		
		protected override string GetCollectionName()
		{
			return "RateServiceTypeRowCollection";
		}

		#endregion

		#region Query Logic
		/// <summary>
		/// The single cached query shared by GetDynamicQuery, Query and Load.
		/// </summary>
		private RateServiceTypeRowQuery query;
		#endregion
		
	}
}
