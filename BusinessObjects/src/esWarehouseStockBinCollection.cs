/*
 * Holds a list of WarehouseStockBin entities loaded through a WarehouseStockBinQuery, with paging
 * helpers and a row count. The connection name is resolved from a database-group number in the
 * same way as for a single entity. Load takes the group from the query it receives and, when that
 * group is positive, pushes it onto every loaded entity so later work on them uses the same group.
 * Each load is timed and reported with its row count to WarehouseStockBin.LogDatabasePerformance.
 */
using System;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esWarehouseStockBinCollection : EntitySpaces.Core.esEntityCollection<WarehouseStockBin>
	{
		public esWarehouseStockBinCollection()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,forceDatabaseGroup,"WarehouseStockBin","Constructor");
		}
	
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = (int)databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,forceDatabaseGroup,"WarehouseStockBin","ForceDataBaseGroup");
		}
		
		internal int forceDatabaseGroup = 0;

		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return WarehouseStockBinMetadata.Meta();
			}
		}
		
		#region Querying Logic

		/// <summary>
		/// The group is forced only when positive, so with the default 0 the query keeps the
		/// read-only name its constructor chose. Ordering is applied only when at least one item is
		/// given.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem) 
		{
			WarehouseStockBinQuery query = new WarehouseStockBinQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			return Load(query);
		}  
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction) 
		{
			WarehouseStockBinQuery query = new WarehouseStockBinQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// An empty column name skips ordering and leaves the database's order.
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			return Load(query);
		}

        /// <summary>
        /// Counts every row with a fresh query. ForceDataBaseGroup is called unconditionally here,
        /// so even group 0 moves the count query onto the SQL1 connection name.
        /// </summary>
        public virtual int GetRecordCount()
        {
			DateTime start = DateTime.UtcNow;
			WarehouseStockBinQuery query = new WarehouseStockBinQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			int val = (int)query.ExecuteScalar();
			DateTime end = DateTime.UtcNow;
			WarehouseStockBin.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, val, this.Query.es.LastQuery);
			return val;
        }
		        	
		#endregion
		
		#region Query Logic
		protected void InitQuery(WarehouseStockBinQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
		
			if (!query.es2.HasConnection)
				query.es2.Connection = ((EntitySpaces.Core.IEntityCollection)this).Connection;		
		}		
		#endregion
		
		#region DropDown Methods

		#endregion	
		
		#region Delete Methods

		#endregion		
		
		#region Save and Deep Save

		#endregion
		
		
		#region Query Logic	
		private WarehouseStockBinQuery query;

		public bool Load(WarehouseStockBinQuery query)
		{
			DateTime start = DateTime.UtcNow;
			
			this.query = query;
			// Copies the query's group before the loop below, which re-points the loaded entities.
			forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool val = this.Query.Load();
			DateTime end = DateTime.UtcNow;
			WarehouseStockBin.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			
			// Entities are re-pointed only for a positive group; at 0 they keep the connection
			// name from their own constructors.
			if (forceDatabaseGroup > 0)
			{
				foreach (WarehouseStockBin obj in this)
				{
					obj.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}		
			return val;
		}
			
		/// <summary>
		/// Supplies the base class with the stored query, creating and wiring one on first use.
		/// </summary>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new WarehouseStockBinQuery();
				this.InitQuery(query);
			}
			return this.query;
		}	
		
		[BrowsableAttribute( false)]
		public WarehouseStockBinQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new WarehouseStockBinQuery();
					InitQuery(query);
				}
			
				return this.query;		
			}
		}	
	
		/// <summary>
		/// Attaches a query handed over by the base class. Any query type other than
		/// WarehouseStockBinQuery makes the cast throw InvalidCastException.
		/// </summary>
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			this.InitQuery((WarehouseStockBinQuery)query);
		}

		#endregion	
		
		/// <summary>
		/// Collection name reported to the EntitySpaces base.
		/// </summary>
		override protected string GetCollectionName()
		{
			return "WarehouseStockBinCollection";
		} 
	}
}
