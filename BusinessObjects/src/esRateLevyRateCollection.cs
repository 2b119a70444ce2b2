using System;
using System.Data;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Collection of RateLevyRate rows. Loads default to the query's read-only connection unless
	/// the query forces otherwise.
	/// </summary>
	[Serializable]
	abstract public class esRateLevyRateCollection : esEntityCollection<RateLevyRate>
	{
		internal int forceDatabaseGroup = 0;

		private RateLevyRateQuery query;

		public esRateLevyRateCollection()
		{
			// The group is always 0 here, so the collection starts on SQL1 until
			// ForceDataBaseGroup is called.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateLevyRate", "Constructor");
		}

		/// <summary>
		/// Force Data Base Group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateLevyRate", "ForceDataBaseGroup");
		}

		protected override IMetadata Meta
		{
			get
			{
				return RateLevyRateMetadata.Meta();
			}
		}		

		protected override string GetCollectionName()
		{
			return "RateLevyRateCollection";
		}		

		#region LoadByPrimaryKey
		/// <summary>
		/// Retrieve a single record Paged By PrimaryKey
		/// </summary>
		/// <param name="pageSize">pageSize of the data you want returned.</param>
		/// <param name="pageNumber">the pageNumber of data you want returned.</param>
		/// <param name="orderByItem">1 to many esOrderByItem objects. The ascending or descending settings must match the index you chose.</param>
		/// <returns>bool - True if the record is found in the database, False if it is not found in the database.</returns>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// The query gets forceDatabaseGroup when one is set; otherwise paging runs on the
			// default read-only group.
			RateLevyRateQuery query = new RateLevyRateQuery();
			if (forceDatabaseGroup > 0)
				query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// With no ordering given, the database chooses the row order, and that order may
			// differ from one page to the next.
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);
			
			return Load(query);
		}


		/// <summary>
		/// Retrieve a single record Paged By Index
		/// </summary>
		/// <param name="pageSize">pageSize of the data you want returned.</param>
		/// <param name="pageNumber">the pageNumber of data you want returned.</param>
		/// <param name="columnName">pass a valid columnName for the index you want</param>
		/// <param name="direction">the direction of the index; ascending of descending</param>
		/// <returns>bool - True if the record is found in the database, False if it is not found in the database.</returns>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			RateLevyRateQuery query = new RateLevyRateQuery();
			if (forceDatabaseGroup > 0)
				query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Only an exact empty string skips ordering. A null columnName is still passed to
			// OrderBy.
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);
			
			return Load(query);
		}

		#endregion


		virtual public int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;

			RateLevyRateQuery query = new RateLevyRateQuery();
			// ForceDataBaseGroup sets the read-write connection, so counts run on SQL1 rather than
			// the read-only database.
			query.ForceDataBaseGroup(forceDatabaseGroup);

			query.es.CountAll = true;
			// The cast assumes the scalar is a boxed Int32. A count larger than int.MaxValue
			// cannot be represented.
			int val = (int)query.ExecuteScalar();

			DateTime end = DateTime.UtcNow;
			// The logged SQL comes from the cached Query property, not from the count query just
			// run. If nothing is cached yet, this creates an empty query.
			RateLevyRate.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, val, ((EntitySpaces.DynamicQuery.esDynamicQuerySerializable)Query).es.LastQuery);

			return val;
		}

		#region LINQ Load Methods

		[BrowsableAttribute( false )]
		public RateLevyRateQuery Query
		{
			get
			{
				if (this.query == null)
				{				
					this.query = new RateLevyRateQuery();
					InitQuery(this.query);
				}
				return this.query;			
			}
		}		
		
		
		public  bool Load(RateLevyRateQuery query)
		{
			DateTime start = DateTime.UtcNow;

			this.query = query;
			// The collection takes its group from the query, so groups forced on the collection
			// itself are overwritten by the query's value.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			InitQuery(this.query);						
			bool val = this.query.Load();
			DateTime end = DateTime.UtcNow;
			RateLevyRate.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Load, this.Count, ((EntitySpaces.DynamicQuery.esDynamicQuerySerializable)Query).es.LastQuery);

			// Each loaded entity is given the group so that its later saves and loads use the same
			// database group. Entities keep the default group when the value is 0 or negative.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (RateLevyRate obj in this)
				{
					obj.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}

			return val;
		}
		
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new RateLevyRateQuery();
				InitQuery(this.query);
			}
			return this.query;
		}
		
		#endregion
		
		#region Code for LazyLoad support
		/// <summary>
		/// Used internally by Collections Architecture to support LazyLoad addressibility.
		/// </summary>
		/// <param name="query"></param>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((RateLevyRateQuery)query);
		}
		
		/// <summary>
		/// Use the Query object to initialize for LazyLoad addressibility.
		/// </summary>
		/// <param name="query">RateLevyRateQuery to load our Entity from.</param>
		protected void InitQuery(RateLevyRateQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		#endregion
		
	}
}
