/*
 * Defines the abstract collection of OrderSignoff entities and how it loads from the database
 * through an OrderSignoffQuery. Every load or count stamps start and stop times and reports them,
 * with a query type, row count and SQL text, to OrderSignoff.LogDatabasePerformance. The
 * collection keeps one query in a private field, created lazily by Query or GetDynamicQuery, or
 * replaced by Load. InitQuery wires each query back to the collection and hands over the
 * collection's connection. The database group can be forced on the collection, on a query, or
 * both, and Load passes the query's group to the collection and its entities.
 */
namespace BusinessObjects
{
	using System;
	using System.Data;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Xml.Serialization;

	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;
	using EntitySpaces.DynamicQuery;

	/// <summary>
	/// Encapsulates a collection of OrderSignoff objects.
	/// </summary>
	[Serializable]
	abstract public class esOrderSignoffCollection : esEntityCollection<OrderSignoff>
	{
		/// <summary>
		/// Database group passed to GetSqlConnName; 0 means none is forced, and Load overwrites it
		/// with the group of the query it runs.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		override protected IMetadata Meta
		{
			get { return OrderSignoffMetadata.Meta(); }
		}
		
		override protected string GetCollectionName()
		{
			return "OrderSignoffCollection";
		}

		public esOrderSignoffCollection()
		{
			// The field initializer has already run, so the group here is always 0 and the default
			// SQL1 name is resolved.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "OrderSignoff", "Constructor");
		}
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The group is stored first because the name lookup and later loads and counts read
			// this field.
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "OrderSignoff", "ForceDataBaseGroup");
		}
		
		#region IEnumerable<OrderSignoff> Members
		#endregion
		
		#region Array Functions
		#endregion
		
		#region Misc Functions
		/// <summary>
		/// Builds a fresh query, so its group is 0, and Load then copies that 0 into this
		/// collection, replacing any group set earlier with ForceDataBaseGroup.
		/// </summary>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, 
			params esOrderByItem[] orderByItem)
		{
			OrderSignoffQuery query = new OrderSignoffQuery();
			
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			return this.Load(query);
		}
		virtual public bool LoadPageBy(int pageSize, int pageNumber, 
			string columnName, esOrderByDirection direction)
		{
			OrderSignoffQuery query = new OrderSignoffQuery();
			
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// Only an exact empty string skips ordering; for example, "" loads page 2 of size 50
			// in database order.
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			return this.Load(query);
		}
		#endregion		
			
		#region Overrides 
		#endregion	
		
		#region LoadTimeRangeByRowCreateTime Functions
		#endregion
		
		#region LoadTimeRangeByRowLastUpdateTime Functions
		#endregion
		
		#region GetRecordCount
        public virtual int GetRecordCount()
		{
            DateTime dtStart = System.DateTime.UtcNow;
			OrderSignoffQuery query = new OrderSignoffQuery();
			// The count query gets this collection's group, so a count and a later Load can reach
			// the same database.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.CountAll = true;

			int count = (int)query.ExecuteScalar();
            DateTime dtStop = System.DateTime.UtcNow;
            // The SQL text logged comes from this.Query, which the getter creates if no query
            // exists yet.
            OrderSignoff.LogDatabasePerformance(dtStart, dtStop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}	
		#endregion
		
		#region GetDynamicQuery

		[BrowsableAttribute(false)]
		public OrderSignoffQuery Query
		{
			get
			{
			    // Lazy creation, so callers can add conditions to Query before calling Load.
			    if(this.query == null)
			    {
				    this.query = new OrderSignoffQuery();
    				this.InitQuery(query);
			    }
				return this.query;
			}
		}

        public bool Load(OrderSignoffQuery query)
        {
            DateTime dtStart = System.DateTime.UtcNow;
            this.query = query;
            // The collection adopts the query's group so that the entities loaded below can be
            // given the same group.
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;
            this.InitQuery(this.query);
            bool r = this.Query.Load();
            DateTime dtStop = System.DateTime.UtcNow;
            OrderSignoff.LogDatabasePerformance(dtStart, dtStop, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// Entities are changed only when a group is forced, that is, when it is greater than
			// 0.
			if (this.forceDatabaseGroup > 0) 
			{
				foreach (OrderSignoff entity in this) 
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			return r;
        }
		
		// This is the collection in which the query was executed by
		// If this collection is just tacking on more results
		// it's also the collection tied to the query.
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
		    // Same lazy creation as Query, so the base collection and callers share the same query
		    // object.
		    if(this.query == null)
		    {
			    this.query = new OrderSignoffQuery();
				this.InitQuery(query);
		    }
			return this.query;
		}
		
		protected void InitQuery(OrderSignoffQuery query)
		{
			// The delegate lets the query fill this collection when it loads.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A connection the query already has is kept; otherwise it takes the collection's, so
			// both use the same target.
			if (!query.es2.HasConnection) 
			{
			    query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			// A query that is not an OrderSignoffQuery makes this cast throw InvalidCastException.
			this.InitQuery((OrderSignoffQuery)query);
		}
		#endregion
				
		private OrderSignoffQuery query;

		#region IEnumerable<OrderSignoff> Members

		#endregion

		#region IEnumerate<OrderSignoff> Members

		#endregion

	}
}
