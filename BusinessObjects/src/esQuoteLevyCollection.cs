/*
 * Loads sets of QuoteLevy rows through EntitySpaces, with paging and counting, and keeps a lazily
 * created QuoteLevyQuery. Every query the collection uses passes through InitQuery, which attaches
 * the collection's load callback and lends the query the collection's connection if it has none.
 * forceDatabaseGroup carries a database-group override from ForceDataBaseGroup into new queries
 * and, after Load, into each loaded entity. SessionData resolves the connection name itself.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esQuoteLevyCollection : esEntityCollection<QuoteLevy>
	{
		/// <summary>
		/// Zero means no forced group; positive values are passed on to queries and loaded
		/// entities.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Cached query. Query or GetDynamicQuery creates it on first use, and Load replaces it.
		/// </summary>
		private QuoteLevyQuery query;
		public esQuoteLevyCollection()
		{
			// forceDatabaseGroup is still 0 here, so the read-write SQL1 name is resolved without
			// a forced group.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "QuoteLevy", "Constructor");
		}
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "QuoteLevy", "ForceDataBaseGroup");
		}

		protected override IMetadata Meta
		{
			get
			{
				return QuoteLevyMetadata.Meta();
			}
		}	

		protected override string GetCollectionName()
		{
			return "QuoteLevyCollection";
		}

		/// <summary>
		/// Builds a fresh query instead of reusing Query. pageSize and pageNumber go straight into
		/// the query's paging settings, and an empty orderByItem array means no OrderBy.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			QuoteLevyQuery query = new QuoteLevyQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);

			return this.Load(query);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			QuoteLevyQuery query = new QuoteLevyQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// An empty column name leaves the query unsorted.
			if(columnName != string.Empty)
				query.OrderBy(columnName , direction);

			return this.Load(query);
		}

		public virtual int GetRecordCount()
		{
			DateTime queryStarted = DateTime.UtcNow;

			QuoteLevyQuery query = new QuoteLevyQuery();
			// This is called even when the group is 0, which moves the count query to the SQL1
			// connection name instead of the read-only name its constructor picked.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			// With CountAll set, ExecuteScalar returns the row count, which is cast to int.
			int count = (int)query.ExecuteScalar();

			DateTime queryDone = DateTime.UtcNow;
			QuoteLevy.LogDatabasePerformance(queryStarted, queryDone, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}

		/// <summary>
		/// Gets an instance of the QuoteLevyQuery class that has already been
		/// seeded with any filter/sort	settings applied to this instance of the esQuoteLevyCollection.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public QuoteLevyQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new QuoteLevyQuery();
					InitQuery(query);
				}
			
				return query;
			}
		}
		
		public bool Load(QuoteLevyQuery query)
		{
			DateTime queryStarted = DateTime.UtcNow;
			// The given query replaces the cached one, and its forced group becomes the
			// collection's, so later reads of Query and the loaded entities follow it.
			this.query = query;
			forceDatabaseGroup = this.query.forceDatabaseGroup;
			//hookup the load completed event
			InitQuery(query);

			// Query now returns the query just stored, so this line loads it.
			bool result = this.Query.Load();			

			DateTime queryDone = DateTime.UtcNow;
			QuoteLevy.LogDatabasePerformance(queryStarted, queryDone, DataAccess.QueryTypes.Load, this.Count, Query.es.LastQuery);

			// Loaded entities receive the group through their own ForceDataBaseGroup, but only
			// when it is positive.
			if (forceDatabaseGroup > 0)
			{
				foreach (QuoteLevy entity in this)
					entity.ForceDataBaseGroup(forceDatabaseGroup);
			}

			return result;
		}
		
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(query == null)
			{
				query = new QuoteLevyQuery();
				InitQuery(query);
			}
				
			return query;
		}
		
		protected void InitQuery(QuoteLevyQuery query)
		{			
			// The load callback is how the query's results reach this collection.
			query.OnLoadDelegate = this.OnQueryLoaded;
			// The collection's connection is lent only when the query has none of its own.
			if(query.es2.HasConnection == false)
				query.es2.Connection = ((IEntityCollection)this).Connection;

		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException for any query that is not a QuoteLevyQuery.
			InitQuery((QuoteLevyQuery)query);
		}
	}
}
