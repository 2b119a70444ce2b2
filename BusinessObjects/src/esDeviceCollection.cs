using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

namespace BusinessObjects
{
	[Serializable]
	public abstract class esDeviceCollection : esEntityCollection<Device>
	{
		#region Private 全域設定頁
		internal int forceDatabaseGroup;
		private DeviceQuery query;
		#endregion

		public esDeviceCollection()
		{
// forceDatabaseGroup is still 0 here because field initializers and ForceDataBaseGroup run later,
// so the collection always starts on the read-write SQL1 connection of the default group.
this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Device", "Constructor"); 
		}

		

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			// The connection name is recomputed right after the field changes; setting only the
			// field would leave the collection on the old group's connection.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Device", "ForceDataBaseGroup"); 
		}

		protected override IMetadata Meta
		{
			get { return DeviceMetadata.Meta(); }
		}
		protected override string GetCollectionName()
		{
			return "DeviceCollection";
		}
		#region 查詢相關

		#region LoadPageBy
		
	    /// <summary>
	    /// Loads a set of objects from the database (Per page load). 
	    /// </summary>
	    /// <param name="pageSize">the size of the page</param>
	    /// <param name="pageNumber">the page number</param>
	    /// <param name="orderByItem">The order by columns and directions associated with this collection</param>
		/// <returns>true on success, false on failure</returns>	
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			DeviceQuery query = new DeviceQuery();
			
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			return this.Load(query);
		}
		
	    /// <summary>
	    /// Loads a set of objects from the database (Per page load). 
	    /// </summary>
	    /// <param name="pageSize">the size of the page</param>
	    /// <param name="pageNumber">the page number</param>
	    /// <param name="columnName">The order by column</param>
	    /// <param name="direction">The order by direction</param>
		/// <returns>true on success, false on failure</returns>	
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			DeviceQuery query = new DeviceQuery();
			
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			return this.Load(query);
		}
		#endregion

		#region 查詢 - CountAll
		
	    /// <summary>
	    /// Returns the number of Device objects on the database.
	    ///</summary>
		public virtual int GetRecordCount()
		{
			DateTime dtQueryStart = DateTime.UtcNow;
			DeviceQuery query = new DeviceQuery();
			{
				// The count query is moved to this collection's database group and the read-write
				// SQL1 connection, overriding the read-only name the query constructor sets.
				query.ForceDataBaseGroup(this.forceDatabaseGroup);
				query.es.CountAll = true;
				
				// The cast assumes ExecuteScalar returns a boxed int; a count returned as any
				// other type would throw InvalidCastException here.
				int val = (int) query.ExecuteScalar();
				DateTime dtQueryStop = DateTime.UtcNow;
				
				// The logged SQL text is taken from this.Query, the collection's own query, not
				// from the local count query, so it may describe an earlier load.
				Device.LogDatabasePerformance(dtQueryStart, dtQueryStop, DataAccess.QueryTypes.RecordCount, val, this.Query.es.LastQuery);
				return val;								
			}
		}
		#endregion

		#region LoadPageByDeviceCurrentIdClient - Select by PK

	    /// <summary>
	    /// Loads a set of objects from the database (Per page load). 
	    /// </summary>
	    /// <param name="deviceCurrentIdClient">Parameter for DeviceCurrentIdClient</param>
	    /// <param name="pageSize">the size of the page</param>
	    /// <param name="pageNumber">the page number</param>
	    /// <param name="orderByItem">The order by columns and directions associated with this collection</param>
		/// <returns>true on success, false on failure</returns>
		public virtual bool LoadPageByDeviceCurrentIdClient(long deviceCurrentIdClient, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			DeviceQuery query = new DeviceQuery();
			
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			query.Where(query.DeviceCurrentIdClient.Equal(deviceCurrentIdClient));
			
			return this.Load(query);
		}
		
	    /// <summary>
	    /// Returns the number of records matching the filter criteria.
	    /// </summary>
	    /// <param name="deviceCurrentIdClient">Parameter for DeviceCurrentIdClient</param>	
		public virtual int GetRecordCountByDeviceCurrentIdClient(long deviceCurrentIdClient)
		{
			DateTime dtQueryStart = DateTime.UtcNow;
			// A group forced on the collection is passed to this query, so it counts on that
			// group's SQL1 connection; with none it stays on the read-only connection of group 0.
			DeviceQuery query = new DeviceQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);

			query.es.CountAll = true;
			query.Where(query.DeviceCurrentIdClient.Equal(deviceCurrentIdClient));
			
			// The cast assumes ExecuteScalar returns a boxed int; a count returned as any other
			// type would throw InvalidCastException here.
			int val = (int) query.ExecuteScalar();
			DateTime dtQueryStop = DateTime.UtcNow;
			
			Device.LogDatabasePerformance(dtQueryStart, dtQueryStop, DataAccess.QueryTypes.RecordCount, val, this.Query.es.LastQuery);
			return val;
		}
	    /// <summary>
	    /// Loads a set of objects from the database (Per page load). 
	    /// </summary>
	    /// <param name="deviceCurrentIdClient">Parameter for DeviceCurrentIdClient</param>
	    /// <param name="pageSize">the size of the page</param>
	    /// <param name="pageNumber">the page number</param>
	    /// <param name="columnName">The order by column</param>
	    /// <param name="direction">The order by direction</param>
		/// <returns>true on success, false on failure</returns>
		public virtual bool LoadPageByDeviceCurrentIdClient(long deviceCurrentIdClient, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			DeviceQuery query = new DeviceQuery();
			
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			query.Where(query.DeviceCurrentIdClient.Equal(deviceCurrentIdClient));
			
			return this.Load(query);
		}
		
		
		/// <summary>
		/// Loads a collection of Device objects from the database. Can be filtered by parameters corresponding to the table fields.
		/// If all queried items are needed it may be more effiecient to load the entire table and do the filtering on the middle-tier if the table is small enough.
		/// </summary>
		/// /// <param name="deviceCurrentIdClient">Parameter for DeviceCurrentIdClient</param>
		/// <returns>true on success, false on failure</returns>
		public virtual bool LoadByDeviceCurrentIdClient(long deviceCurrentIdClient)
		{
			// Only DynamicSQL builds a query; every other access type falls through to the stored
			// procedure path.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByDeviceCurrentIdClientDynamic(deviceCurrentIdClient);
			else
				return LoadByDeviceCurrentIdClientStoredProcedure(deviceCurrentIdClient);
		}
		
		/// <summary>
		/// Loads a collection of Device objects from the database. Can be filtered by parameters corresponding to the table fields.
		/// If all queried items are needed it may be more effiecient to load the entire table and do the filtering on the middle-tier if the table is small enough.
	    /// This overload allows you to specify additional options such as Order By, Top, Transaction Isolation Level, etc.
	    /// </summary>
		/// /// <param name="deviceCurrentIdClient">Parameter for DeviceCurrentIdClient</param>
		/// <returns>true on success, false on failure</returns>	  
		private bool LoadByDeviceCurrentIdClientDynamic(long deviceCurrentIdClient)
		{
			DeviceQuery query = new DeviceQuery();
			query.Where(query.DeviceCurrentIdClient == deviceCurrentIdClient);
			
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads a collection of Device objects from the database using a stored procedure. Can be filtered by parameters corresponding to the table fields.
		/// </summary>
		/// /// <param name="deviceCurrentIdClient">Parameter for DeviceCurrentIdClient</param>
		/// <returns>true on success, false on failure</returns>
		private bool LoadByDeviceCurrentIdClientStoredProcedure(long deviceCurrentIdClient)
		{
			esParameters parms = new esParameters();
			parms.Add("DeviceCurrentIdClient",deviceCurrentIdClient);		
			// The procedure is spLoadByPrimaryKey, with DeviceCurrentIdClient as its only
			// parameter.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}	
		#endregion

		#endregion

		#region Query Logic

		/// <summary>
		/// A property that returns the query associated with this collection.
		/// The Query object is what is used to actually query a database and retrieve data in this collection.
		/// A user can override and extend this query as required.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public DeviceQuery Query
		{
			get
			{
				// The query is created lazily so InitQuery wires the load callback and connection
				// exactly once.
				if(query == null)
				{
					query = new DeviceQuery();
					this.InitQuery(query);
				}

				return query;
			}
		}
		
		/// <summary>
		/// Loads the query from the database related to this collection.
		/// </summary>
		/// <param name="query">A DeviceQuery object to load from.</param>
		/// <returns>Returns true upon success, false upon failure (use es.LastException to get more infomation).</returns>
		public bool Load(DeviceQuery query)
		{
			DateTime dtQueryStart = DateTime.UtcNow;

			// Assigning the field first matters: the this.Query calls below return this instance
			// rather than creating a new one.
			this.query = query;
			// The collection takes on the query's group, so a query routed with ForceDataBaseGroup
			// decides where loaded entities later save.
			forceDatabaseGroup = this.query.forceDatabaseGroup;
			
			// InitQuery keeps a connection the query already holds and adds the collection's only
			// when it has none.
			this.InitQuery(this.query);
			bool success = this.Query.Load();
			
			DateTime dtQueryStop = DateTime.UtcNow;
			// The row count logged is this.Count after the load; on failure it is whatever the
			// collection then holds.
			Device.LogDatabasePerformance(dtQueryStart, dtQueryStop, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			
			// Group 0 or below is the default, so entities are retargeted only when a group was
			// forced.
			if (forceDatabaseGroup > 0)
			{
				foreach (Device obj in this)
				{
					// Entities are moved to the group after loading, so their later saves use the
					// same database group the rows were read from.
					obj.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
			
			return success;
		}
		
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new DeviceQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}
		
		protected void InitQuery(DeviceQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			// A connection set on the query, such as read-only or a forced group, is kept rather
			// than replaced by the collection's.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((DeviceQuery)query);
		}

		#endregion

	}
}
