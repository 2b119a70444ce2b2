using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using BusinessObjects;
using DataAccess;


namespace BusinessObjects
{
	[Serializable]
	abstract public class esPublicHolidayCollection : esEntityCollection<PublicHoliday>
	{
		#region Constructors
		
		internal int forceDatabaseGroup = 0;
		
		/// <summary>
		/// Starts on the SQL1 connection for group 0.
		/// </summary>
		public esPublicHolidayCollection()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "PublicHoliday", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Resolves the name after storing the group, because GetSqlConnName reads
			// forceDatabaseGroup.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "PublicHoliday", "ForceDataBaseGroup");
		}
		#endregion


		#region Protected Properties
        protected override IMetadata Meta
        {
            get
            {
                return PublicHolidayMetadata.Meta();
            }
        }

		protected override string GetCollectionName()
		{
			return "PublicHolidayCollection";
		}	
		#endregion
		
		#region Query Logic
		protected void InitQuery(PublicHolidayQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((PublicHolidayQuery)query);
		}
		#endregion
		
						
		#region Paging
		
		/// <summary>
		/// Loads a collection of PublicHoliday 
		/// using paging but WITHOUT a Where clause.
		/// </summary>
		/// <param name="pageNumber">The page number.</param>
		/// <param name="pageSize">The size of the page.</param>
		/// <param name="orderByItem">One or more esOrderByItem objects.</param>			
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// The new query keeps its own SQL1RO connection, so InitQuery in Load does not replace
			// it with the collection's.
			PublicHolidayQuery query = new PublicHolidayQuery();			
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length != 0) //not empty
			{
				query.OrderBy(orderByItem);
			}
			
			return this.Load(query);
		}
	    		
		/// <summary>
		/// Loads a collection of PublicHoliday 
		/// using paging but WITHOUT a Where clause.
		/// </summary>
		/// <param name="pageNumber">The page number.</param>
		/// <param name="pageSize">The size of the page.</param>
		/// <param name="columnName">The name of the column to sort.</param>	
		/// <param name="direction">The sort direction (ASC or DESC)</param>		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			PublicHolidayQuery query = new PublicHolidayQuery();			
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// An empty column name loads the page without any ordering; null is not treated as
			// empty here.
			if (columnName != string.Empty) //not empty
			{
				query.OrderBy(columnName, direction);
			}
			
			return this.Load(query);
		}
	    		
		#endregion	

		#region Aggregate
		public virtual int GetRecordCount()
		{
	        DateTime start     = DateTime.UtcNow;
            PublicHolidayQuery query = new PublicHolidayQuery();
            // The count query runs on the group's SQL1 connection, not the collection's.
            query.ForceDataBaseGroup(this.forceDatabaseGroup);

            query.es.CountAll  = true;
            int count          = (int)query.ExecuteScalar();

	        DateTime end = DateTime.UtcNow;
	        // Logs the SQL from this.Query, not from the count query that just ran, so the logged
	        // SQL may not be the count.
	        PublicHoliday.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

            return count;
		}
		#endregion

		private PublicHolidayQuery query;
		
		#region Query Accessor
		
	    /// <summary>
	    /// Dynamic Query that is used internally
	    /// </summary>
		[Browsable(false)]
		public PublicHolidayQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new PublicHolidayQuery();
					this.InitQuery(this.query);					
				}
				
				return this.query;
			}
		}

		#endregion

	    /// <summary>
	    /// Shares the cached query with Query, so the framework and callers work on the same
	    /// instance.
	    /// </summary>
	    protected override esDynamicQuery GetDynamicQuery()
	    {
	        if (this.query == null)
	        {
	            this.query = new PublicHolidayQuery();
	            this.InitQuery(this.query);
	        }

	        return this.query;
	    }
		
	    #region Load by Query

		/// <summary>
		/// Loads the collection with the given query and logs the database performance.
		/// </summary>
		/// <param name="query"></param>
		/// <returns></returns>
		public bool Load(PublicHolidayQuery query)
		{
	        DateTime start     = DateTime.UtcNow;
			this.query = query;
			// The query's group replaces the collection's, so a later GetRecordCount uses it too.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool returnValue = this.Query.Load();
	        DateTime end = DateTime.UtcNow;
	        PublicHoliday.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// Entities are loaded with the default group 0, so each one is moved to the group
			// here; group 0 skips this.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (PublicHoliday entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			
			return returnValue;
		}
		#endregion		
    }
}
