/*
 * Loads many SystemWideSettings rows as a collection, routed by database group in the same way as
 * the single entity. `LoadPageBy` and callers build a `SystemWideSettingsQuery` and pass it to
 * `Load`. `Load` reconciles the group between the collection and the query, times and logs the
 * load, and then pushes the group onto every loaded entity. `GetRecordCount` runs a separate count
 * query and logs it as well.
 */
using System;
using System.Data;
using System.ComponentModel;
using EntitySpaces.Core;
using DataAccess;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esSystemWideSettingsCollection : esEntityCollection<SystemWideSettings>
	{
        /// <summary>
        /// A group of 0 means no group is forced. `Load` both reads and overwrites this value.
        /// </summary>
        internal int forceDatabaseGroup = 0;
	
		public esSystemWideSettingsCollection()
		{
			// The field initializer has already run, so the group is 0 and the collection starts
			// on SQL1.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(
										SessionData.SQL1, 
										this.forceDatabaseGroup,
										"SystemWideSettings",
										"Constructor");
		}
	
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(
									SessionData.SQL1,
									this.forceDatabaseGroup,
									"SystemWideSettings",
									"ForceDataBaseGroup");
		}
		
		override protected IMetadata Meta
		{
			get
			{
				return SystemWideSettingsMetadata.Meta();
			}
		}

		override protected string GetCollectionName()
		{
			return "SystemWideSettingsCollection";
		}
		
			/// <summary>
			/// Loads one page of records of the given size and page number
			/// </summary>
			public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
			{
				// The new query carries no group of its own; `Load` applies the collection's group
				// to it.
				SystemWideSettingsQuery query = new SystemWideSettingsQuery();
				query.es.PageSize = pageSize;
				query.es.PageNumber = pageNumber;
				// An empty `orderByItem` array leaves the page unordered.
				if(orderByItem.Length > 0)
				{
					query.OrderBy(orderByItem);
				}
				return Load(query);
			}
			
			public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
			{
				SystemWideSettingsQuery query = new SystemWideSettingsQuery();
				query.es.PageSize = pageSize;
				query.es.PageNumber = pageNumber;
				// An empty column name skips ordering.
				if(columnName != String.Empty)
				{
					query.OrderBy(columnName, direction);
				}
				return Load(query);
			}
		
		public virtual int GetRecordCount()
		{
			DateTime tStart = DateTime.UtcNow;

		    // A fresh query with no filters, so this counts every row in the table for the
		    // collection's group.
		    SystemWideSettingsQuery _query = new SystemWideSettingsQuery();
            _query.ForceDataBaseGroup(this.forceDatabaseGroup);
			_query.es.CountAll = true;
			int rowCount = (int)_query.ExecuteScalar();

			DateTime tEnd = DateTime.UtcNow;
			BusinessObjects.SystemWideSettings.LogDatabasePerformance(
				tStart,
				tEnd,
				QueryTypes.RecordCount,
				rowCount,
                this.Query.es.LastQuery);
            return rowCount;
		}
		
		[BrowsableAttribute( false )]
		public SystemWideSettingsQuery Query 
		{
			get 
			{
                if (this.query == null)
                {
                    this.query = new SystemWideSettingsQuery();
			        InitQuery(this.query);
                }

                return this.query;

			}
		}

		public bool Load(SystemWideSettingsQuery query)
		{
			DateTime tStart = DateTime.UtcNow;
			// The query replaces any cached `Query`, so later `Query` reads return it.
			this.query = query;

			// A query without a group takes the collection's group; the collection then takes over
			// the query's group, so the rows loaded below can be re-routed.
			if (this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0) this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;

			this.InitQuery(this.query);
			bool ret = this.Query.Load();
			DateTime tEnd = DateTime.UtcNow;
			BusinessObjects.SystemWideSettings.LogDatabasePerformance(
				tStart,
				tEnd,
				QueryTypes.Load,
				this.Count,
				this.Query.es.LastQuery);

			// Each loaded entity re-resolves its SQL1 connection name for the group. With group 0,
			// entities keep their constructor name.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (SystemWideSettings obj in this)
				{
					obj.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}

			return ret;
		}

		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				// Created the same way as in `Query`, so both return one shared query object.
				this.query = new SystemWideSettingsQuery();
				this.InitQuery(query);
			}

			return this.query;
		}

		protected void InitQuery(SystemWideSettingsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			// A query that already has a connection keeps it. Only a bare query takes the
			// collection's connection.
			if (!query.es2.HasConnection)
            {
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		override protected void HookupQuery(esDynamicQuery query)
		{
			// The cast throws `InvalidCastException` for any query type other than
			// `SystemWideSettingsQuery`.
			this.InitQuery((SystemWideSettingsQuery)query);
		}
		
		private SystemWideSettingsQuery query;
	}
}
