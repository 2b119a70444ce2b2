/*
 * Loads many CustomerInstalledPackageLogin rows into a typed collection through
 * CustomerInstalledPackageLoginQuery. LoadPageBy and GetRecordCount each build a fresh query. Load
 * stores the given query, takes over its forced database group, hooks it to this collection, runs
 * it and logs the timing and row count. It then forces that group onto each loaded entity.
 * GetDynamicQuery and HookupQuery let the base collection reach the same stored query.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esCustomerInstalledPackageLoginCollection : esEntityCollection<CustomerInstalledPackageLogin>
	{
		/// <summary>
		/// Group for queries built here; Load overwrites it with the group of the query it runs.
		/// </summary>
		internal Int32 forceDatabaseGroup = 0;

		private CustomerInstalledPackageLoginQuery query;
		
		#region Constructor
		
		public esCustomerInstalledPackageLoginCollection()
		{
			// forceDatabaseGroup is still 0 when this runs, so the collection starts on the
			// ungrouped SQL1 name.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "CustomerInstalledPackageLogin", "Constructor");
		}
        
		
		#endregion

		public void ForceDataBaseGroup(Int32 databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "CustomerInstalledPackageLogin", "ForceDataBaseGroup");
		}

		protected override IMetadata Meta
		{
			get
			{
				return CustomerInstalledPackageLoginMetadata.Meta();
			}	
		}

		protected override string GetCollectionName()
		{
			return "CustomerInstalledPackageLoginCollection";
		}
		
		/// <summary>
		/// Paging uses the query's default read-only connection unless a database group is
		/// forced. Ordering is added only when items are given; without it, the page order is left
		/// to the database. For example, a page size of 20 and page number 3 ask for the third
		/// block of 20 rows.
		/// </summary>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			CustomerInstalledPackageLoginQuery query = new CustomerInstalledPackageLoginQuery();

			if (this.forceDatabaseGroup > 0)
				query.ForceDataBaseGroup(this.forceDatabaseGroup);

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

            if (orderByItem.Length != 0)
            {
                query.OrderBy(orderByItem);
            }
			
			return this.Load(query);
		}

		virtual public bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			CustomerInstalledPackageLoginQuery query = new CustomerInstalledPackageLoginQuery();

			if (this.forceDatabaseGroup > 0)
				query.ForceDataBaseGroup(this.forceDatabaseGroup);

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

            // Only an exact empty string skips ordering; any other name is passed to OrderBy with
            // the given direction.
            if (columnName != String.Empty)
            {
                query.OrderBy(columnName, direction);
            }

			return this.Load(query);
		}

		virtual public int GetRecordCount()
		{
			DateTime timeStart = DateTime.UtcNow;

			CustomerInstalledPackageLoginQuery query = new CustomerInstalledPackageLoginQuery();

			// Unlike LoadPageBy, the group is forced even when it is 0. That switches the count
			// from the query's constructor connection to the SQL1 name.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// CountAll turns the query into a count of all rows, returned as one scalar that is
			// also logged as the row count.
			query.es.CountAll = true;

			int recordCount = (int)query.ExecuteScalar();

			DateTime timeEnd = DateTime.UtcNow;
			CustomerInstalledPackageLogin.LogDatabasePerformance(timeStart, timeEnd, QueryTypes.RecordCount, recordCount, query.es.LastQuery);

			return recordCount;
		}
				
		#region Query Logic
		
		[BrowsableAttribute( false )]
		public CustomerInstalledPackageLoginQuery Query
		{
			get
			{			
				if(this.query == null)
				{
					this.query = new CustomerInstalledPackageLoginQuery();
					InitQuery(this.query);
				}					
				
				return this.query;
			}
		}
		
		public new bool Load(CustomerInstalledPackageLoginQuery query)
		{
			DateTime timeStart = DateTime.UtcNow;
			
			this.query = query;
			// Taking the group from the query keeps the collection and the per-entity forcing
			// below in step with whatever group the caller set on the query.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;

			this.InitQuery(this.query);

			bool success = this.Query.Load();
			
			DateTime timeEnd = DateTime.UtcNow;
			// Logs the number of items now held after the load.
			CustomerInstalledPackageLogin.LogDatabasePerformance(timeStart, timeEnd, QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// Each entity gets the group so its own later loads use it too; with group 0, entities
			// keep their constructor connection.
			if (forceDatabaseGroup > 0)
			{
				foreach (CustomerInstalledPackageLogin e in this)
				{
					e.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}

			return success;
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			// Shares the stored query with the Query property, creating and hooking it the same
			// way if none exists.
			if(this.query == null)
			{
				this.query = new CustomerInstalledPackageLoginQuery();
				InitQuery(this.query);
			}				
			
			return this.query;
		}
		
		protected void InitQuery(CustomerInstalledPackageLoginQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}	
			
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException if the base passes another query type.
			this.InitQuery((CustomerInstalledPackageLoginQuery)query);
		}	
		#endregion
	}
}
