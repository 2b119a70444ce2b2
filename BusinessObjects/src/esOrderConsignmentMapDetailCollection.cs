/*
 * Loads OrderConsignmentMapDetail rows into an EntitySpaces collection, either paged or filtered
 * by IdConsignment or IdOrder, and counts matching rows. Each loader builds an
 * OrderConsignmentMapDetailQuery and passes it to Load. Load stores it as the collection's query,
 * wires it to the collection through InitQuery, runs it, logs the elapsed time, and pushes any
 * forced database group onto each loaded entity. The constructor and ForceDataBaseGroup resolve
 * the collection's connection name from SQL1 and the forceDatabaseGroup field, and Load overwrites
 * that field with the query's own group.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Data.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esOrderConsignmentMapDetailCollection : esEntityCollection<OrderConsignmentMapDetail>
	{
        /// <summary>
        /// Database group used to resolve connection names. It stays 0 until ForceDataBaseGroup is
        /// called or a loaded query carries another value, and only values above 0 are pushed onto
        /// loaded entities.
        /// </summary>
        internal Int32 forceDatabaseGroup = 0;
		/// <summary>
		/// Holds the query last passed to Load, or one created lazily by Query or GetDynamicQuery;
		/// later LastQuery logging reads from it.
		/// </summary>
		private OrderConsignmentMapDetailQuery query;

		public esOrderConsignmentMapDetailCollection()
		{
		    // The field initializer has already run at this point, so the constructor always
		    // resolves the connection name for group 0.
		    this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "OrderConsignmentMapDetail", "Constructor");
		}

        public void ForceDataBaseGroup(Int32 databaseGroupEnumVal)
        {
            // The group is stored before the name is resolved so that GetRecordCount, which passes
            // the stored group to its count query, uses the same group.
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "OrderConsignmentMapDetail", "ForceDataBaseGroup");
        }

		protected override IMetadata Meta
		{
			get
			{
				return OrderConsignmentMapDetailMetadata.Meta();
			}
		}

		protected override string GetCollectionName()
		{
			return "OrderConsignmentMapDetailCollection";
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			OrderConsignmentMapDetailQuery query = new OrderConsignmentMapDetailQuery();
		    query.es.PageSize = pageSize;
		    query.es.PageNumber = pageNumber;
			// When the params array is empty, this method requests the page without adding any
			// ordering.
			if (orderByItem.Length != 0) {
				query.OrderBy(orderByItem);
			}
			return this.Load(query);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			OrderConsignmentMapDetailQuery query = new OrderConsignmentMapDetailQuery();
		    query.es.PageSize = pageSize;
		    query.es.PageNumber = pageNumber;
			// Only the exact empty string skips ordering; any other value, including whitespace,
			// is passed to OrderBy.
			if (columnName != String.Empty) {
				query.OrderBy(columnName, direction);
			}
			return this.Load(query);
		}

		public virtual int GetRecordCount()
		{
            DateTime dtBefore = DateTime.UtcNow;

            OrderConsignmentMapDetailQuery query = new OrderConsignmentMapDetailQuery();
            // This count query is never passed through InitQuery, so it runs on its own
            // connection, which this call resolves from SQL1 and the collection's group.
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			// With CountAll set, the query returns a single count, which is cast to int.
			int count = (int)query.ExecuteScalar();

            DateTime dtAfter = DateTime.UtcNow;
            // Logging reads LastQuery from the collection's Query property, which creates and
            // wires an empty query on first access.
            OrderConsignmentMapDetail.LogDatabasePerformance(dtBefore, dtAfter, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
            return count;
		}
		
	 
		public virtual bool LoadPageByIdConsignment(long idConsignment, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			OrderConsignmentMapDetailQuery query = new OrderConsignmentMapDetailQuery();
		    query.es.PageSize = pageSize;
		    query.es.PageNumber = pageNumber;
			if (orderByItem.Length != 0) {
				query.OrderBy(orderByItem);
			}
			// Equal restricts the rows to the given IdConsignment, and the page size and page
			// number then apply to those filtered rows.
			query.Where(query.IdConsignment.Equal(idConsignment));
			return this.Load(query);
		}

		public virtual int GetRecordCountByIdConsignment(long idConsignment)
		{
            DateTime dtBefore = DateTime.UtcNow;

			OrderConsignmentMapDetailQuery query = new OrderConsignmentMapDetailQuery();
			// Unlike GetRecordCount, this count query does not call ForceDataBaseGroup, so it
			// keeps the connection name its constructor resolved.
			query.es.CountAll = true;
			query.Where(query.IdConsignment.Equal(idConsignment));
			int count = (int)query.ExecuteScalar();

            DateTime dtAfter = DateTime.UtcNow;
            OrderConsignmentMapDetail.LogDatabasePerformance(dtBefore, dtAfter, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
            return count;
		}

		public virtual bool LoadPageByIdConsignment(long idConsignment, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			OrderConsignmentMapDetailQuery query = new OrderConsignmentMapDetailQuery();
		    query.es.PageSize = pageSize;
		    query.es.PageNumber = pageNumber;
			if (columnName != String.Empty) {
				query.OrderBy(columnName, direction);
			}
			query.Where(query.IdConsignment.Equal(idConsignment));
			return this.Load(query);
		}
	 
		/// <summary>
		/// Dynamic SQL filters on IdConsignment. Any other access type runs the same IdConsignment
		/// filter as a query.
		/// </summary>
		public virtual bool LoadByIdConsignment(long idConsignment)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL) {
				return LoadByIdConsignmentDynamic(idConsignment);
			} else {
				return LoadByIdConsignmentStoredProcedure(idConsignment);
			}
		}
		
		private bool LoadByIdConsignmentDynamic(long idConsignment)
		{
			OrderConsignmentMapDetailQuery query = new OrderConsignmentMapDetailQuery();
			// The == operator on the query item builds the same equality condition as Equal does
			// in the paged loaders.
			query.Where(query.IdConsignment == idConsignment);
			return this.Load(query);
		}
		
		private bool LoadByIdConsignmentStoredProcedure(long idConsignment)
		{
			return LoadByIdConsignmentDynamic(idConsignment);
		}
		
	 
		public virtual bool LoadPageByIdOrder(long idOrder, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			OrderConsignmentMapDetailQuery query = new OrderConsignmentMapDetailQuery();
		    query.es.PageSize = pageSize;
		    query.es.PageNumber = pageNumber;
			if (orderByItem.Length != 0) {
				query.OrderBy(orderByItem);
			}
			query.Where(query.IdOrder.Equal(idOrder));
			return this.Load(query);
		}

		public virtual int GetRecordCountByIdOrder(long idOrder)
		{
            DateTime dtBefore = DateTime.UtcNow;

			OrderConsignmentMapDetailQuery query = new OrderConsignmentMapDetailQuery();
			query.es.CountAll = true;
			// The count is built the same way as GetRecordCountByIdConsignment, with the filter on
			// IdOrder instead.
			query.Where(query.IdOrder.Equal(idOrder));
			int count = (int)query.ExecuteScalar();

            DateTime dtAfter = DateTime.UtcNow;
            OrderConsignmentMapDetail.LogDatabasePerformance(dtBefore, dtAfter, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
            return count;
		}

		public virtual bool LoadPageByIdOrder(long idOrder, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			OrderConsignmentMapDetailQuery query = new OrderConsignmentMapDetailQuery();
		    query.es.PageSize = pageSize;
		    query.es.PageNumber = pageNumber;
			if (columnName != String.Empty) {
				query.OrderBy(columnName, direction);
			}
			query.Where(query.IdOrder.Equal(idOrder));
			return this.Load(query);
		}
	 
		/// <summary>
		/// Dynamic SQL filters on IdOrder. Any other access type runs the same IdOrder filter as
		/// a query.
		/// </summary>
		public virtual bool LoadByIdOrder(long idOrder)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL) {
				return LoadByIdOrderDynamic(idOrder);
			} else {
				return LoadByIdOrderStoredProcedure(idOrder);
			}
		}
		
		private bool LoadByIdOrderDynamic(long idOrder)
		{
			OrderConsignmentMapDetailQuery query = new OrderConsignmentMapDetailQuery();
			query.Where(query.IdOrder == idOrder);
			return this.Load(query);
		}
		
		private bool LoadByIdOrderStoredProcedure(long idOrder)
		{
			return LoadByIdOrderDynamic(idOrder);
		}
		
		#region Query Logic
		[BrowsableAttribute( false )]
		public OrderConsignmentMapDetailQuery Query
		{
			get
			{
				// Creates and wires a query on first access, so filters can be set through Query
				// before the collection loads it.
				if (this.query == null)
				{
					this.query = new OrderConsignmentMapDetailQuery();
					InitQuery(this.query);
				}
				return this.query;
			}
		}
		
		public bool Load(OrderConsignmentMapDetailQuery query)
		{
            DateTime dtBefore = DateTime.UtcNow;

			// Replacing the stored query and copying its group makes the collection follow the
			// group that the query was built for. A query created with new carries group 0, which
			// turns off the per-entity push below.
			this.query = query;
		    this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			// Sets the load callback and gives the query the collection's connection only when the
			// query has none of its own.
			InitQuery(this.query);
            // this.Query now returns the query stored just above, so no new query is created here.
            bool retVal = this.Query.Load();

            DateTime dtAfter = DateTime.UtcNow;
            // this.Count is the number of entities the load placed in the collection.
            OrderConsignmentMapDetail.LogDatabasePerformance(dtBefore, dtAfter, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

            // Only a positive group is copied onto each loaded entity through the entity's own
            // ForceDataBaseGroup; group 0 leaves the entities as they were loaded.
            if (this.forceDatabaseGroup > 0)
            {
                foreach (OrderConsignmentMapDetail obj in this)
                {
                    obj.ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }

			return retVal;
		}		
		
		protected override esDynamicQuery GetDynamicQuery()
		{
			// Follows the same lazy pattern as the Query property, so the collection's base class
			// always receives a wired query.
			if (this.query == null)
			{
				this.query = new OrderConsignmentMapDetailQuery();
				InitQuery(this.query);
			}
			return this.query;
		}		
		
		protected void InitQuery(OrderConsignmentMapDetailQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection) 
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException if the base class passes any other
			// esDynamicQuery type.
			InitQuery((OrderConsignmentMapDetailQuery)query);
		}		
		#endregion
	}
}
