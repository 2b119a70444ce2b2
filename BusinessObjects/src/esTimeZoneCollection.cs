using System;
using System.ComponentModel;
using System.Data.Common;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract base for a list of TimeZone rows. It starts on the SQL1 read-write name for group
	/// 0.
	/// </summary>
	[Serializable]
	abstract public class esTimeZoneCollection : esEntityCollection<TimeZone>
	{
		/// <summary>
		/// Used internally by EntitySpaces.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		public esTimeZoneCollection()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "TimeZone", "Constructor");
		}
		
		/// <summary>
		/// Call this method to force the database group for this object.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;			
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, databaseGroupEnumVal, "TimeZone", "ForceDataBaseGroup");
		}
		
		#region Protected Properties
		protected override IMetadata Meta
		{
			get
			{
				return TimeZoneMetadata.Meta();
			}
		}
		#endregion
		
		#region GetCollectionName
		protected override string GetCollectionName()
		{
			return "TimeZoneCollection";
		}

		#endregion

		/// <summary>
		/// Loads one page of TimeZone objects from the database.
		/// </summary>
		/// <param name="pageSize">The number of rows per page.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="orderByItem">Any number of esOrderByItem objects.</param>
		/// <returns>True if the TimeZone objects are successfully retrieved otherwise False.</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// Each call builds a fresh query, which runs in the collection's database group.
			TimeZoneQuery q = new TimeZoneQuery();
			if (this.forceDatabaseGroup > 0) q.ForceDataBaseGroup(this.forceDatabaseGroup);

			q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;

			// With no order items, no ORDER BY is added.
			if (orderByItem.Length > 0)
			    q.OrderBy(orderByItem);

			return this.Load(q); 
		}

		/// <summary>
		/// Loads one page of TimeZone objects from the database.
		/// </summary>
		/// <param name="pageSize">The number of rows per page.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="columnName">The name of the column to sort on.</param>
		/// <param name="direction">Tells whether to sort the column ascending or descending.</param>
		/// <returns>True if the TimeZone objects are successfully retrieved otherwise False.</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			TimeZoneQuery q = new TimeZoneQuery();
			if (this.forceDatabaseGroup > 0) q.ForceDataBaseGroup(this.forceDatabaseGroup);

			q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;

			// An empty column name skips ordering.
			if (columnName != string.Empty) 
				q.OrderBy(columnName, direction);

			return this.Load(q);
		}
		
		/// <summary>
		/// Gets the current row count from the TimeZone table in the database.
		/// This does not fetch any rows from the server, it just returns the count.
		/// </summary>
		/// <returns>The total row count as an int.</returns>
		public virtual int GetRecordCount()
		{
			DateTime dtStart = DateTime.UtcNow;
			TimeZoneQuery q = new TimeZoneQuery();
			// The collection's group is carried into the count query.
			q.ForceDataBaseGroup(this.forceDatabaseGroup);
			q.es.CountAll = true;

			// With CountAll set, ExecuteScalar returns the row count instead of rows.
			int count = (int)q.ExecuteScalar();

			DateTime dtEnd = DateTime.UtcNow;
			TimeZone.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.RecordCount, 
			    count, q.es.LastQuery);
			
			return count;
		}
		
		#region Query Logic
		protected void InitQuery(TimeZoneQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// EntitySpaces calls this hook for queries it creates internally, so they get the same
		/// callback and connection as explicit loads.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((TimeZoneQuery)query);
		}

		public bool Load(TimeZoneQuery query)
		{
		    // The collection takes on the query's group, so later queries and the loaded rows stay
		    // in that group.
		    forceDatabaseGroup = query.forceDatabaseGroup;
			DateTime dtStart = DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);
			bool val = this.Query.Load();
			DateTime dtEnd = DateTime.UtcNow;
			// After the load, Count equals the number of rows returned, and that number is logged.
			var rowsReturned = this.Count;
			TimeZone.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.Load,
			    rowsReturned, this.Query.es.LastQuery);

			// Group 0 is the default and is skipped. Any other group is pushed to every row, so
			// each row's own loads and saves use it too.
			if (this.forceDatabaseGroup > 0)
            {
                foreach (TimeZone obj in this)
                {
                    obj.ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }
            return val;
		}
		
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TimeZoneQuery();
				this.InitQuery(this.query);
			}

			return this.query;
		}
		
		[Browsable(false)]
		public TimeZoneQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TimeZoneQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}
		
		private TimeZoneQuery query;
		#endregion
	}
}
