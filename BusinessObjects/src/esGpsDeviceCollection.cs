/*
 * Holds many GpsDevice rows and loads them through one cached GpsDeviceQuery that is hooked to
 * this collection's connection and load callback. It can also build paged or count queries. Each
 * Load is timed and logged, and takes its database group from the query. A positive group is
 * passed on to every loaded entity so that each entity resolves its own connection for the same
 * group.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;
using EntitySpaces.Core;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esGpsDeviceCollection : esEntityCollection<GpsDevice>
	{
    	public esGpsDeviceCollection()
		{
			// forceDatabaseGroup is still 0 here, so the SQL1 name is resolved for group 0.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "GpsDevice", "Constructor");
		}
		internal int forceDatabaseGroup;
		private GpsDeviceQuery query;
	
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "GpsDevice", "ForceDataBaseGroup");   
		}
		
		#region Protected overriden functions
		
		protected override IMetadata Meta
		{
			get
			{
				return GpsDeviceMetadata.Meta();
			}
		}
		
		protected override string GetCollectionName()
		{
			return "GpsDeviceCollection";
		} 
		#endregion				
		
		#region LoadPageBy from params array
		/// <summary>
		/// The fresh query keeps its constructor's SQL1RO name and group 0, and Load then copies
		/// that 0 into this collection; an empty order list adds no ORDER BY.
		/// </summary>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, params EntitySpaces.DynamicQuery.esOrderByItem[] orderByItem)
		{
			GpsDeviceQuery query = new GpsDeviceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			return this.Load(query);
		}
		
		virtual public bool LoadPageBy(int pageSize, int pageNumber, string columnName, EntitySpaces.DynamicQuery.esOrderByDirection direction)
		{
			GpsDeviceQuery query = new GpsDeviceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Only the empty string skips ordering; any other value is passed to OrderBy.
			if(columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			return this.Load(query);
		}		
		#endregion
		
		#region GetRecordCount
		/// <summary>
		/// Counts all rows on a fresh query moved to SQL1 with this collection's group, then logs
		/// the count and the SQL text.
		/// </summary>
		public virtual int GetRecordCount()
		{
			DateTime t1 = DateTime.UtcNow;
			GpsDeviceQuery query = new GpsDeviceQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();
	
			DateTime t2 = DateTime.UtcNow;
			GpsDevice.LogDatabasePerformance(t1, t2, QueryTypes.RecordCount, count, query.es.LastQuery);

			return count;
		}
		#endregion

		#region Query Logic

		[System.ComponentModel.Browsable(false)]
		public GpsDeviceQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new GpsDeviceQuery();
					this.InitQuery(query);
				}
				return query;
			}
		}
		
		public bool Load(GpsDeviceQuery query)
		{
			DateTime t1 = DateTime.UtcNow;
			this.query = query;
			// The query's group replaces the collection's own, but the collection's connection
			// name is not recomputed.
			forceDatabaseGroup = this.query.forceDatabaseGroup;
            this.InitQuery(this.query); 
			bool success = Query.Load();
			DateTime t2 = DateTime.UtcNow;
			
			// The logged row count is the number of entities now in the collection.
			GpsDevice.LogDatabasePerformance(t1, t2, QueryTypes.Load, this.Count, Query.es.LastQuery);

			// Group 0 is the default and is not pushed; a positive group makes each entity
			// recompute its connection name.
			if (forceDatabaseGroup > 0) {
				foreach (GpsDevice ug in this) {
					ug.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
			return success;
		}
		/// <summary>
		/// Shares the same cached query that Query returns, creating and hooking it if needed.
		/// </summary>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new GpsDeviceQuery();
				this.InitQuery(this.query);			
			}
			return this.query;
		}
		protected void InitQuery(GpsDeviceQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		/// <summary>
		/// The cast throws if the base passes a query that is not a GpsDeviceQuery.
		/// </summary>
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			this.InitQuery((GpsDeviceQuery)query);
		}	
		#endregion
	}
}
