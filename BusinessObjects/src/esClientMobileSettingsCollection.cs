using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;


namespace BusinessObjects
{
	[Serializable]
	abstract public class esClientMobileSettingsCollection : esEntityCollection<ClientMobileSettings>
	{
		#region Housekeeping methods
		
		internal int forceDatabaseGroup = (int)DataAccess.DatabaseGroup.None;
		
		private ClientMobileSettingsQuery query;
		
		/// <summary>
		/// Set default connection.
		/// </summary>
		public esClientMobileSettingsCollection()
		{
			// The collection starts on the read/write connection (SQL1), while a new query starts
			// on read-only (SQL1RO). forceDatabaseGroup is still None here because field
			// initializers run before the constructor body.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientMobileSettings", "Constructor");
		}
		
		/// <summary>
		/// Forcing the collection to use one database.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{						
			// Store the group before resolving the connection name, because GetSqlConnName reads
			// it. Load overwrites this value with the group of the query it is given.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientMobileSettings", "ForceDataBaseGroup");
		}	

		protected override IMetadata Meta
		{
			get
			{
				return ClientMobileSettingsMetadata.Meta();
			}
		}

		protected override string GetCollectionName()
		{
			return "ClientMobileSettingsCollection";
		}
		#endregion

		#region Query Logic

		/// <summary>
		/// Pass in the page size
		/// Pass in the page number
		/// You can one or more Column names and sort directions.
		/// </summary>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
            // A fresh query is built here, so any group forced on this collection is carried into
            // it before Load copies the query's group back.
            ClientMobileSettingsQuery query = new ClientMobileSettingsQuery();
            if (this.forceDatabaseGroup != (int)DataAccess.DatabaseGroup.None) query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            // With no order items the page is loaded without an ORDER BY, so the row order across
            // pages is not fixed.
            if (orderByItem.Length > 0) query.OrderBy(orderByItem);
			return this.Load(query);
		}

		/// <summary>
		/// Pass in the page size
		/// Pass in the page number
		/// Pass in the Column name to sort by.
		/// Pass in the direction to sort the column
		/// </summary>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, String columnName, esOrderByDirection direction)
		{
            ClientMobileSettingsQuery query = new ClientMobileSettingsQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (this.forceDatabaseGroup != (int)DataAccess.DatabaseGroup.None) query.ForceDataBaseGroup(this.forceDatabaseGroup);
            // Only String.Empty skips sorting. A null column name still reaches OrderBy.
            if (columnName != String.Empty) query.OrderBy( columnName, direction );
			return this.Load(query);
		}

		/// <summary>
		/// Gets the total number of records represented by the query.
		/// </summary>
		virtual public int GetRecordCount()
		{
			DateTime t1 = DateTime.UtcNow;
            ClientMobileSettingsQuery query = new ClientMobileSettingsQuery();
            // Carries the collection's forced group into the count query and moves it from its
            // read-only default to the SQL1 connection name.
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			object executeScalar = query.ExecuteScalar();
			// The cast needs ExecuteScalar to return a boxed Int32. A null or Int64 result throws
			// InvalidCastException.
			int count = (int)executeScalar;
			DateTime t2 = DateTime.UtcNow;
			// The count query is local, so this logs the Query property's LastQuery, which may
			// have been created just for this call.
			ClientMobileSettings.LogDatabasePerformance(t1, t2, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);
			return count;
		}

		[System.ComponentModel.Browsable(false)]
		public ClientMobileSettingsQuery Query
		{
			get
			{
				// Created lazily and reused, so filters added through Query stay on it until Load
				// replaces it.
				if (query == null)
				{
					query = new ClientMobileSettingsQuery();
					this.InitQuery(query);
				}
				
				return query;
			}
		}
		
		/// <summary>
		/// Loads the collection based upon the passed in query.
		/// If Query.ForceDataBase is set to non zero, all Entities 
		/// will also be set to this database
		/// </summary>
		/// <returns>True on success, false on failure</returns>
		public bool Load(ClientMobileSettingsQuery query)
		{
			DateTime t1 = DateTime.UtcNow;

		    // The passed query replaces any earlier one, and its forced group overwrites the
		    // collection's own.
		    this.query = query;
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;
		    // InitQuery runs before Load so the load callback is attached and a query without its
		    // own connection uses the collection's.
		    this.InitQuery(this.query);
			bool result = this.Query.Load();
 
			DateTime t2 = DateTime.UtcNow;
			ClientMobileSettings.LogDatabasePerformance(t1, t2, DataAccess.QueryTypes.Load, this.Count, Query.es.LastQuery);

			// Only positive groups are pushed down. With None (the default) the entities keep
			// their own connection settings.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (ClientMobileSettings entity in this) { entity.ForceDataBaseGroup(this.forceDatabaseGroup); }
			}
			return result;
		}		
        
        protected override esDynamicQuery GetDynamicQuery()
		{
			if (query == null)
			{
				query = new ClientMobileSettingsQuery();
				this.InitQuery(query);
			}
			
			return query;
		}
		
		protected void InitQuery(ClientMobileSettingsQuery query)
		{
			// The load callback is reassigned every time, so a query reused across collections
			// fills the last one that initialised it.
			query.OnLoadDelegate = this.OnQueryLoaded;

			// Set the connection on the query if it doesn't already have one
			if (query.es2.HasConnection == false)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException if the framework passes any other query type.
			this.InitQuery((ClientMobileSettingsQuery)query);
		}
		#endregion
	}
}
