/*
 * Defines the abstract collection of PbxCallToEndpoint entities, loaded through a
 * `PbxCallToEndpointQuery` on the read-write SQL1 connection of the collection's database group.
 * Paging and counting build fresh queries. `Load` adopts the query's database group and passes a
 * non-zero group down to each loaded entity, so the entities later use the same group. Loads and
 * counts are timed and logged through `PbxCallToEndpoint.LogDatabasePerformance`.
 */
using System;

namespace BusinessObjects
{

	[Serializable]
	abstract public class esPbxCallToEndpointCollection : EntitySpaces.Core.esEntityCollection<PbxCallToEndpoint>
	{ 
		internal int forceDatabaseGroup;
		
		public esPbxCallToEndpointCollection()
		{

            // `forceDatabaseGroup` is still 0 here, so the collection starts on group 0.
            base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "PbxCallToEndpoint", "Constructor");
		}

        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "PbxCallToEndpoint", "ForceDataBaseGroup");
        }
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return PbxCallToEndpointMetadata.Meta();
			}
		}
		

        /// <summary>
        /// Name the base collection reports for this collection type.
        /// </summary>
        protected override string GetCollectionName()
        {
            return "PbxCallToEndpointCollection";
        }	
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		{
			// A forced group is passed to this new query, and Load copies it into the collection;
			// otherwise the query keeps its default read-only connection of group 0.
			PbxCallToEndpointQuery query = new PbxCallToEndpointQuery();
			if (this.forceDatabaseGroup > 0)
				query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = (pageSize);
			query.es.PageNumber = (pageNumber);
			
			if (orderByItem != null && orderByItem.Length > 0)
				query.OrderBy(orderByItem);
			
			return this.Load(query);
		}
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{
			PbxCallToEndpointQuery query = new PbxCallToEndpointQuery();
			if (this.forceDatabaseGroup > 0)
				query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = (pageSize);
			query.es.PageNumber = (pageNumber);
			
			// Only an empty column name skips ordering. Page size and number pass to the query
			// unchecked.
			if (columnName != String.Empty)
				query.OrderBy(columnName, direction);
			
			return this.Load(query);
		}

        /// <summary>
        /// Counts every row of the table with a new query. That query is always given the
        /// collection's group, even 0, and so runs on the read-write connection rather than the
        /// read-only default. The scalar result is cast to int.
        /// </summary>
        public virtual int GetRecordCount()
        {
            var m_utcStart = DateTime.UtcNow;
            BusinessObjects.PbxCallToEndpointQuery query = new BusinessObjects.PbxCallToEndpointQuery();
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.CountAll = true;
            int count = (int) query.ExecuteScalar();
            var m_utcStop = DateTime.UtcNow;
            PbxCallToEndpoint.LogDatabasePerformance(m_utcStart, m_utcStop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
            return count;
        }		
		
		#region Querying
		[System.ComponentModel.Browsable(false)]
		public PbxCallToEndpointQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new PbxCallToEndpointQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}
		
		/// <summary>
		/// The query's group overwrites the collection's own group. A query that was never forced
		/// therefore resets a previously forced collection to 0.
		/// </summary>
		public bool Load(PbxCallToEndpointQuery query)
		{
			var m_utcStart = DateTime.UtcNow;
			this.query = query;
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			var result = Query.Load();
			var m_utcStop = DateTime.UtcNow;
			PbxCallToEndpoint.LogDatabasePerformance(m_utcStart, m_utcStop, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);
            // Only a non-zero group is pushed down. Entities otherwise keep the group-0 connection
            // chosen in their constructor.
            if (this.forceDatabaseGroup > 0)
            {
                foreach (var entity in this)
                {
                    ((PbxCallToEndpoint)entity).ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }
			return result;
		}

		
		/// <summary>
		/// The base collection uses this query when it needs a dynamic query. It is created lazily,
		/// like `Query`.
		/// </summary>
		override protected EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new PbxCallToEndpointQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		protected void InitQuery(PbxCallToEndpointQuery query)
		{
			query.OnLoadDelegate =  base.OnQueryLoaded;
			
			if (!this.query.es2.HasConnection)
				this.query.es2.Connection = ((EntitySpaces.Core.IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// The cast throws InvalidCastException if the base passes a query of another type.
		/// </summary>
		override protected void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			this.InitQuery((PbxCallToEndpointQuery)query);
		}		
		#endregion
		
		private PbxCallToEndpointQuery query;
	}
}
