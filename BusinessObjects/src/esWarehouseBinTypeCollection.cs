/*
 * Base collection of WarehouseBinType entities on EntitySpaces esEntityCollection, which picks its
 * SQL connection by database group and loads rows through a cached WarehouseBinTypeQuery. Load
 * takes the group carried by the query and passes it to each loaded entity. Paged loads and record
 * counts build fresh queries that carry the collection's group.
 */
namespace BusinessObjects
{
	using DataAccess;
	using System;
	[Serializable]
	abstract public class esWarehouseBinTypeCollection : EntitySpaces.Core.esEntityCollection<WarehouseBinType>
	{
		/// <summary>
		/// Group held by the collection. Load overwrites it with the group carried by the query it
		/// is given.
		/// </summary>
		internal int forceDatabaseGroup = 0; /* 0 - No Group, 1, 2, 3 etc.. */

		public esWarehouseBinTypeCollection()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "WarehouseBinType", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;    
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "WarehouseBinType", "ForceDataBaseGroup");
		}

		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return WarehouseBinTypeMetadata.Meta();
			}
		}

		protected override string GetCollectionName()
		{
			return "WarehouseBinTypeCollection";
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		{
			// Paged queries carry the collection's forced group, if any, so Load keeps the
			// collection's group.
			WarehouseBinTypeQuery query = new WarehouseBinTypeQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Ordering is added only when at least one order item is passed.
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);
			return this.Load(query);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{
			WarehouseBinTypeQuery query = new WarehouseBinTypeQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// An empty column name skips ordering.
			if(columnName != System.String.Empty)
				query.OrderBy(columnName, direction);
			return this.Load(query);
		}
		
		public virtual int GetRecordCount()
		{
			DateTime before = System.DateTime.UtcNow;
			WarehouseBinTypeQuery query = new WarehouseBinTypeQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// CountAll makes ExecuteScalar return the row count, which is cast to int and logged
			// with the timing and the SQL text.
			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();
			DateTime after = System.DateTime.UtcNow;
			WarehouseBinType.LogDatabasePerformance(before, after, QueryTypes.RecordCount, count, query.es.LastQuery);
			return count;
		}
		
		#region Class Properties
		
		[System.ComponentModel.Browsable(false)]
		public WarehouseBinTypeQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new WarehouseBinTypeQuery();
					this.InitQuery(query);				
				}
				return this.query;
			}
		}
		#endregion
		
		WarehouseBinTypeQuery query;

		public bool Load(WarehouseBinTypeQuery query)
		{
			DateTime before = System.DateTime.UtcNow;
			this.query = query;
			// The collection takes the query's group, so a query with no forced group also clears
			// a group the collection held before.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool success = this.Query.Load();
			DateTime after = System.DateTime.UtcNow;
			// The number of entities now in the collection is logged as the row count.
			WarehouseBinType.LogDatabasePerformance(before, after, QueryTypes.Load, this.Count, Query.es.LastQuery);

			// When a group is set, each loaded entity is switched to it, so the entity's own
			// connection name follows the collection's group.
			if (forceDatabaseGroup > 0)
			{
				foreach (WarehouseBinType obj in this)
				{
					obj.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}

			return success;
		}
		
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			// Creates and wires the query on first use, in the same cached field that Query and
			// Load use.
			if (this.query == null)
			{
				this.query = new WarehouseBinTypeQuery();
				this.InitQuery(query);				
			}
			return this.query;
		}
		
		protected void InitQuery(WarehouseBinTypeQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			// The collection's connection is assigned only when the query has none.
			if (!query.es2.HasConnection)
			    query.es2.Connection = ((EntitySpaces.Core.IEntityCollection)this).Connection;
		}
		
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			// The cast throws InvalidCastException if a query of any other type is passed.
			this.InitQuery((WarehouseBinTypeQuery)query);
		}
	}
}
