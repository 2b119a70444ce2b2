/*
 * Loads sets of WarehouseInboundBatchSub rows through a typed dynamic query, times each load or
 * count and reports it through WarehouseInboundBatchSub.LogDatabasePerformance. The connection
 * name comes from DataAccess.SessionData using the forceDatabaseGroup value. Load takes that value
 * from the query it is given and, when it is positive, pushes it onto every loaded entity.
 * InitQuery wires the query's load callback back into the collection and lends the query the
 * collection's connection when it has none.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	public abstract class esWarehouseInboundBatchSubCollection : esEntityCollection<WarehouseInboundBatchSub>
	{
		/// <summary>
		/// Database group passed to GetSqlConnName. It is 0 at construction and is replaced by
		/// ForceDataBaseGroup or by each Load.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		public esWarehouseInboundBatchSubCollection()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "WarehouseInboundBatchSub", "Constructor");
		}
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "WarehouseInboundBatchSub", "ForceDataBaseGroup");
		}

		#region Protected Read-Only Properties
		
		protected override IMetadata Meta
		{
			get
			{
				return WarehouseInboundBatchSubMetadata.Meta();
			}
		}

		#endregion
		
		#region Protected Abstract Properties/Methods

		protected override string GetCollectionName()
		{
			return "WarehouseInboundBatchSubCollection";
		}

		#endregion

		#region Load By Paging
		/// <summary>
		/// Builds a fresh query with no forced group, so after Load the collection's group becomes
		/// that query's value of 0.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
            WarehouseInboundBatchSubQuery query = new WarehouseInboundBatchSubQuery();
            
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
            // With no order items, the page is requested without an OrderBy.
            if (orderByItem.Length > 0)
            {
                query.OrderBy(orderByItem);
            }
                
			return this.Load(query);
		}
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			WarehouseInboundBatchSubQuery query = new WarehouseInboundBatchSubQuery();
			
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// An empty column name skips ordering, and any other name is passed to OrderBy as
			// given.
			if(columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			return this.Load(query);
		}
		#endregion

		#region GetRecordCount
		public virtual int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;
			
			WarehouseInboundBatchSubQuery query = new WarehouseInboundBatchSubQuery();
			// Counts against the same database group this collection uses.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);

			query.es.CountAll = true;
			// With CountAll set, ExecuteScalar returns the row count, which is cast here to int.
			int count = (int)query.ExecuteScalar();
			
			DateTime stop = DateTime.UtcNow;
			WarehouseInboundBatchSub.LogDatabasePerformance(start, stop, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}
		#endregion

		#region Dynamic Query Object
		
		private WarehouseInboundBatchSubQuery query = null;
		
		[BrowsableAttribute( false )]
		public WarehouseInboundBatchSubQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new WarehouseInboundBatchSubQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}
		
		public bool Load(WarehouseInboundBatchSubQuery query)
		{
			DateTime start = DateTime.UtcNow;

			// The given query replaces any earlier one, so Query afterwards returns this query and
			// its results.
			this.query = query;
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool retval = this.Query.Load();
			
			DateTime stop = DateTime.UtcNow;
			WarehouseInboundBatchSub.LogDatabasePerformance(start, stop, QueryTypes.Load, Count, this.Query.es.LastQuery);

            // Entities get the group only when it is positive, so a group of 0 leaves each
            // entity's own connection name in place.
            if (this.forceDatabaseGroup > 0)
            {
                foreach(WarehouseInboundBatchSub entity in this)
                {
                    entity.ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }
            
			return retval;
		}
		
		/// <summary>
		/// Lazily creates the query the base class uses, sharing the same field as Query.
		/// </summary>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new WarehouseInboundBatchSubQuery();
				this.InitQuery(query);
			}

			return this.query;
		}		
		
		protected void InitQuery(WarehouseInboundBatchSubQuery query)
		{		
			query.OnLoadDelegate = this.OnQueryLoaded;

            if (!query.es2.HasConnection)
                query.es2.Connection = this.es.Connection;
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// Throws InvalidCastException if handed a query of another type.
			this.InitQuery((WarehouseInboundBatchSubQuery)query);
		}
		
		#endregion
	}
}
