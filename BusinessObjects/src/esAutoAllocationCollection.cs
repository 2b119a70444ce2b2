/*
 * Base collection of AutoAllocation entities that loads rows through AutoAllocationQuery objects.
 * Each load or count is reported to AutoAllocation.LogDatabasePerformance with its start and end
 * times. The collection's connection name comes from SessionData for the SQL1 setting and the
 * current forced database group, and ForceDataBaseGroup recomputes it. Every query-based load
 * funnels into Load(AutoAllocationQuery), which replaces the stored query, settles the database
 * group between query and collection, hooks the query to this collection through InitQuery and
 * passes the group on to each loaded entity. Paging and filtered loads build a fresh query per
 * call.
 */
using System;
using System.Data;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;
using System.Linq;

namespace BusinessObjects
{
	[Serializable]
	public abstract class esAutoAllocationCollection : esEntityCollection<AutoAllocation>
	{                  
		/// <summary>
		/// Database group used for connection names; 0 means none is forced, which is how the &gt;
		/// 0 checks below treat it.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esAutoAllocationCollection()
		{
			// Runs after the field initializer, so the group passed here is always 0; the last two
			// arguments pass the entity name and this member's name.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "AutoAllocation", "Constructor");
		}

		/// <summary>
		/// Changes the group and rebuilds the connection name; the queries that GetRecordCount and
		/// Load work with read the group from this field later.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "AutoAllocation", "ForceDataBaseGroup");
		}

		#region Protected Members

		protected override IMetadata Meta
		{
			get { return AutoAllocationMetadata.Meta(); }
		}
		
		protected override string GetCollectionName()
		{
			return "AutoAllocationCollection";
		}
	
		#endregion

		#region Static Quick Access Methods
		
		/// <summary>
		/// Builds a new paged query and adds ordering only when at least one item is given. It
		/// loads through Load, which also replaces this collection's stored query.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			AutoAllocationQuery query = new AutoAllocationQuery();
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
			AutoAllocationQuery query = new AutoAllocationQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
			
			// Only an empty string skips ordering; any other value, null included, goes to
			// OrderBy.
			if(columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			return this.Load(query);              			
		}

		/// <summary>
		/// Does not replace the stored query. ForceDataBaseGroup is called even when the group is
		/// 0, so the count always runs on the SQL1 connection name rather than the SQL1RO name a
		/// new query starts with.
		/// </summary>
		public virtual int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;
			
			AutoAllocationQuery query = new AutoAllocationQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
            // CountAll makes ExecuteScalar return the row count, which is then cast to int.
            int count = (int)query.ExecuteScalar();

			DateTime end = DateTime.UtcNow;

			AutoAllocation.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;                  			
		}
		
		/// <summary>
		/// Loads only rows whose AutoAllocationStatus and DeliveryTriggerEvent equal the two
		/// arguments, paged and optionally ordered as in LoadPageBy.
		/// </summary>
		public virtual bool LoadPageByAutoAllocationStatusDeliveryTriggerEvent(int @autoAllocationStatus, int @deliveryTriggerEvent, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			AutoAllocationQuery query = new AutoAllocationQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			

			query.Where(query.AutoAllocationStatus.Equal(@autoAllocationStatus), query.DeliveryTriggerEvent.Equal(@deliveryTriggerEvent));

			return this.Load(query);
		}  
		

		/// <summary>
		/// As in GetRecordCount, this query reads from the forced database group of this collection.
		/// </summary>
		public virtual int GetRecordCountByAutoAllocationStatusDeliveryTriggerEvent(int @autoAllocationStatus, int @deliveryTriggerEvent)
		{
			DateTime start = DateTime.UtcNow;
			
			AutoAllocationQuery query = new AutoAllocationQuery();
			// Unlike GetRecordCount, a group of 0 leaves the query on the SQL1RO connection name
			// its constructor chose.
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			

			query.Where(query.AutoAllocationStatus.Equal(@autoAllocationStatus), query.DeliveryTriggerEvent.Equal(@deliveryTriggerEvent));

			int count = (int)query.ExecuteScalar();

			DateTime end = DateTime.UtcNow;

			AutoAllocation.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, count, query.es.LastQuery);

			return count;
		}  
		
		public virtual bool LoadPageByAutoAllocationStatusDeliveryTriggerEvent(int @autoAllocationStatus, int @deliveryTriggerEvent, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			AutoAllocationQuery query = new AutoAllocationQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;

			if(columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			query.Where(query.AutoAllocationStatus.Equal(@autoAllocationStatus), query.DeliveryTriggerEvent.Equal(@deliveryTriggerEvent));

			return this.Load(query);     
		}

		/// <summary>
		/// Chooses the path from the collection connection's SqlAccessType: DynamicSQL builds a
		/// query, and any other value calls a stored procedure.
		/// </summary>
		public virtual bool LoadByAutoAllocationStatusDeliveryTriggerEvent(int @autoAllocationStatus, int @deliveryTriggerEvent)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByAutoAllocationStatusDeliveryTriggerEventDynamic(@autoAllocationStatus, @deliveryTriggerEvent);
			else
				return LoadByAutoAllocationStatusDeliveryTriggerEventStoredProcedure(@autoAllocationStatus, @deliveryTriggerEvent);
		}
        
        private bool LoadByAutoAllocationStatusDeliveryTriggerEventDynamic(int @autoAllocationStatus, int @deliveryTriggerEvent)
        {
            AutoAllocationQuery query = new AutoAllocationQuery();
				
				// The == operators on query items build the same equality filters as Equal does in
				// the paging methods.
				query.Where(query.AutoAllocationStatus == @autoAllocationStatus, query.DeliveryTriggerEvent == @deliveryTriggerEvent);

				return this.Load(query);
        }
        
        /// <summary>
        /// Loads through the stored procedure named by es.spLoadByPrimaryKey, with two parameters
        /// named after the columns. This path does not go through Load(AutoAllocationQuery), so it
        /// logs no timing and passes no database group to the loaded entities.
        /// </summary>
        private bool LoadByAutoAllocationStatusDeliveryTriggerEventStoredProcedure(int @autoAllocationStatus, int @deliveryTriggerEvent)
        {
            esParameters parms = new esParameters();
                parms.Add("AutoAllocationStatus", @autoAllocationStatus);
                    parms.Add("DeliveryTriggerEvent", @deliveryTriggerEvent);
                    return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
        
		#endregion
		
		#region esDynamicQuerySlim Members

		[BrowsableAttribute( false )]
		public AutoAllocationQuery Query
		{
			// Created on first read and hooked to this collection; Load replaces it with the query
			// it is given.
			get
			{
				if (this.query == null)
				{
					this.query = new AutoAllocationQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}
		
		/// <summary>
		/// Replaces any earlier query; a query's own database group wins, otherwise the
		/// collection's forced group is given to the query.
		/// </summary>
		public bool Load(AutoAllocationQuery query)
		{
			DateTime start = DateTime.UtcNow;

			this.query = query;
			// For example, a query group of 3 with a collection group of 0 sets the collection to
			// 3, and a query group of 0 with a collection group of 2 forces the query to 2. With
			// both at 0 nothing changes and no entity is touched.
			if (this.query.forceDatabaseGroup > 0)
				this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			else if (this.forceDatabaseGroup > 0)
				this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// Hooks the load callback to this collection; the collection's connection is only
			// given to a query that has none of its own.
			this.InitQuery(this.query);
			
			// this.Query now returns the query just stored above.
			bool success = this.Query.Load();
			
			DateTime end = DateTime.UtcNow;

			// Logs the number of entities now in the collection.
			AutoAllocation.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// Each loaded entity is handed the same group through its own ForceDataBaseGroup.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (AutoAllocation entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}

			return success;
		}

		/// <summary>
		/// Framework access to the current query; when none is stored, it creates and hooks one the
		/// same way the Query property does.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new AutoAllocationQuery();
				this.InitQuery(this.query);
			}

			return this.query;
		}

		protected void InitQuery(AutoAllocationQuery query)
		{
			// The query's load callback points at this collection's OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;

			if(!query.es2.HasConnection)
			{
			   query.es2.Connection = ((IEntityCollection)this).Connection;
			}

		}
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException for a query that is not an AutoAllocationQuery.
			this.InitQuery((AutoAllocationQuery)query);
		}		
		#endregion
		
		/// <summary>
		/// Backing field for Query, GetDynamicQuery and Load; it stays null until one of them sets
		/// it.
		/// </summary>
		private AutoAllocationQuery query;
	}
}
