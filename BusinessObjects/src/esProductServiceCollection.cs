/*
 * Base collection for ProductService entities. It picks its connection through SessionData, loads
 * pages or caller-built queries, counts rows and logs the timing of each database call. A database
 * group set with ForceDataBaseGroup is kept in forceDatabaseGroup and is replaced by the group of
 * any query passed to Load. When that group is above zero, Load pushes it onto every loaded
 * entity. InitQuery wires each query to this collection's load callback and connection.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esProductServiceCollection : esEntityCollection<ProductService>
	{
		/// <summary>
		/// Database group used to pick the connection; 0 means none is forced, and LoadPageBy and
		/// Load pass it on only when it is above 0.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		private ProductServiceQuery query;

		public esProductServiceCollection()
		{
			// Uses SQL1 with group 0, because the field initializer runs before this body.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ProductService", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ProductService", "ForceDataBaseGroup");
		}

		
		protected override IMetadata Meta
		{
			get
			{
				return ProductServiceMetadata.Meta();
			}
		}

		protected override string GetCollectionName()
		{
			return "ProductServiceCollection";
		}
			
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ProductServiceQuery query = new ProductServiceQuery();
			// With group 0, the new query keeps the connection its own constructor chose.
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// An empty params array skips OrderBy.
			if(orderByItem.Length > 0)
				query.OrderBy(orderByItem);

			return Load(query);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber,
			string columnName, esOrderByDirection direction)
		{
			ProductServiceQuery query = new ProductServiceQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// Ordering is skipped only for an empty string.
			if(columnName != String.Empty)
				query.OrderBy(columnName, direction);

			return Load(query);
		}

		public virtual int GetRecordCount()
		{
			System.DateTime start = System.DateTime.UtcNow;
			ProductServiceQuery query = new ProductServiceQuery();
			// Called even for group 0, so the count runs on the SQL1 connection rather than the
			// query constructor's default.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			
			// With CountAll set, the scalar result is the row count, unboxed as int.
			int count = (int)query.ExecuteScalar();

			System.DateTime stop = System.DateTime.UtcNow;
			ProductService.LogDatabasePerformance(start, stop, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}

		[BrowsableAttribute( false )]
		public ProductServiceQuery Query
		{
			get
			{
				// Created lazily and wired by InitQuery; GetDynamicQuery shares the same field.
				if (this.query == null)
				{
					this.query = new ProductServiceQuery();
					InitQuery(this.query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// <para>Loads a collection of ProductService</para>
		/// </summary>
		/// <param name="query">Contains the join and filter query information.</param>
		/// <returns>bool - Indicates if the load was successful.</returns>
		public bool Load(ProductServiceQuery query)
		{
			System.DateTime start = System.DateTime.UtcNow;
			// Replaces any earlier query, so later reads of Query return this one. A null argument
			// fails at the next line.
			this.query = (ProductServiceQuery)query;

			// In case user doesn't call ForceDataBase
			// we'll use the DB used last time on this object
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;

			InitQuery(this.query);

			bool retVal = Query.Load();

			System.DateTime stop = System.DateTime.UtcNow;
			ProductService.LogDatabasePerformance(start, stop, QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// Loaded entities get the same group so that their own operations use that database
			// group.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (ProductService obj in this)
				{
					obj.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}

			return retVal;
		}
	
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ProductServiceQuery();
				InitQuery(this.query);
			}

			return this.query;
		}

		protected void InitQuery(ProductServiceQuery query)
		{
			// Loaded rows come back through this collection's OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;

			// A query that already has a connection keeps it; otherwise it takes the collection's
			// connection.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// Throws InvalidCastException for any query that is not a ProductServiceQuery.
			this.InitQuery((ProductServiceQuery)query);
		}

	}
}
