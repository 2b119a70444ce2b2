using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Collection of GpsDailyBandwidth rows. Its connection is resolved the same way as the single
	/// entity's.
	/// </summary>
	[Serializable]
	abstract public class esGpsDailyBandwidthCollection : esEntityCollection<GpsDailyBandwidth>
	{
		#region Protected Abstract Properties
		internal int forceDatabaseGroup;
		private GpsDailyBandwidthQuery query;
		
		public esGpsDailyBandwidthCollection()
		{
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "GpsDailyBandwidth", "Constructor");
		}
        
		
		public void ForceDataBaseGroup( int databaseGroupEnumVal )
		{
			this.forceDatabaseGroup = databaseGroupEnumVal; 
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "GpsDailyBandwidth", "ForceDataBaseGroup");
		}
		
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return GpsDailyBandwidthMetadata.Meta();
			}
		}	
		
		override protected string GetCollectionName()
		{
			return "GpsDailyBandwidthCollection";
		}		
		#endregion
		
		#region Region LoadByPageByBy... Methods
		
		/// <summary>
		/// Loads a collection of GpsDailyBandwidth object which are paged.
		/// </summary>
		/// <param name="pageSize">The max number of objects the collection should contain.</param>
		/// <param name="pageNumber">The number which page (0 based) to grab.</param>
		/// <param name="orderByItems">An array of fields with associated order by directions.</param>
		/// <returns>True if the requested page has any data, false if no data in the Collection.</returns>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// The query is given the collection's forced group, if any, so it reads from the same
			// database group.
			GpsDailyBandwidthQuery query = new GpsDailyBandwidthQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(orderByItem.Length > 0){query.OrderBy(orderByItem);}

			return Load(query);	
		}
		
		/// <summary>
		/// Loads a collection of GpsDailyBandwidth object.
		/// </summary>
		/// <param name="pageSize">The max number of objects the collection should contain.</param>
		/// <param name="pageNumber">The number which page (0 based) to grab.</param>
		/// <param name="columnName">Column name.</param>
		/// <param name="direction">ASC | DESC</param>
		/// <returns>True if the requested page has any data, false if no data in the Collection.</returns>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			GpsDailyBandwidthQuery query = new GpsDailyBandwidthQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Only an empty string skips ordering. Null still reaches OrderBy.
			if(columnName != String.Empty){query.OrderBy(columnName, direction);}

			return Load(query);
		}
		
		public virtual int GetRecordCount()
		{
            DateTime before = DateTime.UtcNow;

			GpsDailyBandwidthQuery countQuery = new GpsDailyBandwidthQuery();
			countQuery.ForceDataBaseGroup(forceDatabaseGroup);
			// Turns the query into a row count. The scalar result is cast to int.
			countQuery.es.CountAll = true;
			int count = (int)countQuery.ExecuteScalar();
           
            DateTime after = DateTime.UtcNow;
            GpsDailyBandwidth.LogDatabasePerformance(before, after, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
	
			return count;
		}

		#endregion

		#region Housekeeping methods
		
		[BrowsableAttribute( false )]
		public GpsDailyBandwidthQuery Query
		{
			get
			{
				if(null == query)
				{
					query = new GpsDailyBandwidthQuery();
					this.InitQuery(query);
				}
				return query;
			}
		}
		
		
		
		public bool Load(GpsDailyBandwidthQuery query)
		{
            DateTime before = DateTime.UtcNow;
			this.query = query;
			// The query's group replaces the collection's own. A query built without
			// ForceDataBaseGroup resets it to 0.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup; 
			this.InitQuery(this.query);
			bool result = this.Query.Load();
            DateTime after = DateTime.UtcNow;
            GpsDailyBandwidth.LogDatabasePerformance(before, after, DataAccess.QueryTypes.Load, base.Count, this.Query.es.LastQuery);

			// Loaded entities are re-pointed only for a positive group, so their saves reach the
			// database group they were read from.
			if (!(this.forceDatabaseGroup <= 0)) 
			{ 
				foreach (GpsDailyBandwidth entity in this) 
				{ 
					entity.ForceDataBaseGroup(forceDatabaseGroup); 
				} 
			} 
			
			return result;
		}
		override protected esDynamicQuery GetDynamicQuery()
		{
			if(null == query)
			{
				query = new GpsDailyBandwidthQuery();
				this.InitQuery(query);
			}
			return query;
		}
		
		protected void InitQuery(GpsDailyBandwidthQuery query)	
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
			{			
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}		
		}
		
		/// <summary>
		/// The cast throws InvalidCastException if the framework hands over any other query type.
		/// </summary>
		override protected void HookupQuery(esDynamicQuery query)	
		{
			this.InitQuery((GpsDailyBandwidthQuery)query);
		}
		#endregion
	}
}
