/*
 * Base collection for snapshot rows, bound to the shared metadata. It keeps one current query in a
 * field. Load replaces that query, copies its forced database group, wires it to the collection,
 * runs it and logs the timing. The Query property and GetDynamicQuery create and wire a query
 * lazily when none exists. Paging and counting build fresh queries, and Load passes a forced group
 * above zero on to every entity it returns.
 */
using System;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using DataAccess;
using EntitySpaces.DynamicQuery;
namespace BusinessObjects
{
	[Serializable]
	public abstract class esWarehouseStockBinSnapShotCollection : esEntityCollection<WarehouseStockBinSnapShot>
	{
        /// <summary>
        /// Zero means no forced group; it is set by ForceDataBaseGroup or copied from the query in
        /// Load.
        /// </summary>
        internal int forceDatabaseGroup;
		private WarehouseStockBinSnapShotQuery query;

		public esWarehouseStockBinSnapShotCollection()
		{
			// This runs before any ForceDataBaseGroup call, so the group passed here is 0.
			base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "WarehouseStockBinSnapShot", "Constructor");
		}

        public void ForceDataBaseGroup(int databaseGroupEnumVal) 
        {
			this.forceDatabaseGroup = databaseGroupEnumVal;
			base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "WarehouseStockBinSnapShot", "ForceDataBaseGroup");
        }
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return WarehouseStockBinSnapShotMetadata.Meta(); }
		}

		protected override string GetCollectionName()
		{
			return "WarehouseStockBinSnapShotCollection";
		}
	
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			WarehouseStockBinSnapShotQuery query = new WarehouseStockBinSnapShotQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// An empty order list leaves the query unordered; because a freshly built query has
			// group 0, Load also resets this collection's forced group to 0.
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
	
			return Load(query);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			WarehouseStockBinSnapShotQuery query = new WarehouseStockBinSnapShotQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			return Load(query);
		}
	
		public virtual int GetRecordCount()
		{
            DateTime start = DateTime.UtcNow;

			WarehouseStockBinSnapShotQuery q = new WarehouseStockBinSnapShotQuery();
            // A separate query carrying the collection's group does the counting, so the current
            // query is left as it was.
            q.ForceDataBaseGroup(this.forceDatabaseGroup);
			q.es.CountAll = true;
			int count = (int)q.ExecuteScalar();

            DateTime stop = DateTime.UtcNow;

            WarehouseStockBinSnapShot.LogDatabasePerformance(start, stop, QueryTypes.RecordCount, count, Query.es.LastQuery);

            return count;
		}

		[BrowsableAttribute( false )]
		public WarehouseStockBinSnapShotQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new WarehouseStockBinSnapShotQuery();
					this.InitQuery(this.query);
				}
	
				return this.query;
			}
		}
		public bool Load(WarehouseStockBinSnapShotQuery query)
		{
            DateTime start = DateTime.UtcNow;

			// Replaces the current query, so Query and its LastQuery refer to this one afterwards.
			this.query = query;
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool value = Query.Load();

            DateTime stop = DateTime.UtcNow;

            WarehouseStockBinSnapShot.LogDatabasePerformance(start, stop, QueryTypes.Load, this.Count, Query.es.LastQuery);

            // Hook up to ForceDatabaseGroup if any on the query:
            if (this.forceDatabaseGroup > 0)
            {
                // With a group of 3, for example, every loaded entity gets ForceDataBaseGroup(3).
                foreach (WarehouseStockBinSnapShot eChild in this)
                {
                    eChild.ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }
            return value;
		}

		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new WarehouseStockBinSnapShotQuery();
				this.InitQuery(this.query);
			}

			return this.query;
		}

		protected void InitQuery(WarehouseStockBinSnapShotQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
	
			// A query that already has a connection keeps it, so a name set by its own
			// ForceDataBaseGroup or ReadOnlyForceDb survives; otherwise it takes the collection's.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
	
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			// The cast throws InvalidCastException for any other query type.
			this.InitQuery((WarehouseStockBinSnapShotQuery)query);
		}
	}
}
