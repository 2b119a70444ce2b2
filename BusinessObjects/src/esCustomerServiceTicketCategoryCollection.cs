using System;
using System.Data;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

using DataAccess;
using BusinessObjects;

namespace BusinessObjects
{
	/// <summary>
	/// Base for the generated ticket-category collection. It opens on the read-write connection
	/// (SQL1), unlike the query class, which opens read-only. A database group chosen here passes
	/// down to every loaded entity.
	/// </summary>
	[Serializable]
	abstract public class esCustomerServiceTicketCategoryCollection : esEntityCollection<CustomerServiceTicketCategory>
	{
		public esCustomerServiceTicketCategoryCollection()
		{
			// Field initializers run before this body, so forceDatabaseGroup is always 0 here. The
			// group is only applied later, through ForceDataBaseGroup or Load.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
                    DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "CustomerServiceTicketCategory", "Constructor");
		}
		
		/// <summary>
		/// A value of 0 means no group is forced. Load copies this value from the query it runs, so
		/// each Load overwrites it.
		/// </summary>
		internal Int32 forceDatabaseGroup = 0;
		
		private CustomerServiceTicketCategoryQuery query;
		
		/// <summary>
		/// This re-resolves the connection name on the read-write connection (SQL1) for the given
		/// group. It affects this collection's own connection, not any query built afterwards.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
                    DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "CustomerServiceTicketCategory", "ForceDataBaseGroup");
        }

		protected override IMetadata Meta
		{
			get
			{
				return CustomerServiceTicketCategoryMetadata.Meta();
			}
		}	
		
		override protected string GetCollectionName()
		{
			return "CustomerServiceTicketCategoryCollection";
		}	
			
		/// <summary>
		/// Loads all of the records in the database, and sets the currentPage to the specified pageNumber
		/// </summary>
		/// <param name="pageNumber">requested page to view</param>
		/// <param name="pageSize">the size of the page</param>
		/// <param name="orderByItem">key to sort by</param>
		/// <returns>true if successful, false if failed</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			CustomerServiceTicketCategoryQuery query = new CustomerServiceTicketCategoryQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// With no sort items, OrderBy is skipped, so the row order within pages is not fixed.
			if (orderByItem.Length != 0)
				query.OrderBy(orderByItem);

			return this.Load(query);
		}
		
		/// <summary>
		/// Loads all of the records in the database, and sets the currentPage to the specified pageNumber
		/// </summary>
		/// <param name="pageNumber">requested page to view</param>
		/// <param name="pageSize">the size of the page</param>
		/// <param name="columnName">column name to sort by</param>
		/// <param name="direction">the direction to sort by: esOrderByDirection.Ascending or esOrderByDirection.Descending</param>
		/// <returns>true if successful, false if failed</returns>		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			CustomerServiceTicketCategoryQuery query = new CustomerServiceTicketCategoryQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);

			return this.Load(query);
		}
		
		/// <summary>
		/// Counts every row in the table. Unlike the filtered counts below, this one applies the
		/// collection's forced database group to the count query.
		/// </summary>
		public virtual int GetRecordCount()
		{
            DateTime beginTime = System.DateTime.UtcNow;

			CustomerServiceTicketCategoryQuery query = new CustomerServiceTicketCategoryQuery();
			// This keeps the count on the same database group as the rows this collection loaded.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			// The cast assumes the scalar comes back as an Int32. Any other boxed type makes the
			// cast throw.
			int count = (int)query.ExecuteScalar();

            DateTime endTime = System.DateTime.UtcNow;
            // Timing spans only building the query and the scalar call. The logged SQL text comes
            // from the collection's Query property, not from the local count query.
            CustomerServiceTicketCategory.LogDatabasePerformance(beginTime, endTime, 
                QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}	

		  		
		/// <summary>
		/// Loads the matching records in the database, and sets the currentPage to the specified pageNumber
		/// </summary>
		/// <param name="pageNumber">requested page to view</param>
		/// <param name="pageSize">the size of the page</param>
		/// <param name="idClient">IdClient's type is bigint.</param>
		/// <param name="customerServiceTicketCategoryStatus">CustomerServiceTicketCategoryStatus's type is int.</param>
		/// <param name="orderByItem">key to sort by</param>
		/// <returns>true if successful, false if failed</returns>
		public virtual bool LoadPageByIdClientCustomerServiceTicketCategoryStatus(System.Int64 idClient, System.Int32 customerServiceTicketCategoryStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			CustomerServiceTicketCategoryQuery query = new CustomerServiceTicketCategoryQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length != 0)
				query.OrderBy(orderByItem);

			query.Where(query.IdClient == idClient, query.CustomerServiceTicketCategoryStatus == customerServiceTicketCategoryStatus);

			return this.Load(query);
		}
		
		/// <summary>
        /// Gets the total records affected by LoadPageByIdClientCustomerServiceTicketCategoryStatus(....)
        /// </summary>
        /// <param name="idClient">IdClient's type is bigint.</param>
        /// <param name="customerServiceTicketCategoryStatus">CustomerServiceTicketCategoryStatus's type is int.</param>
        /// <returns>the number of matching records</returns>
		public virtual int GetRecordCountByIdClientCustomerServiceTicketCategoryStatus(System.Int64 idClient, System.Int32 customerServiceTicketCategoryStatus)
		{
            DateTime beginTime = System.DateTime.UtcNow;
            CustomerServiceTicketCategoryQuery query = new CustomerServiceTicketCategoryQuery();
			// CountAll turns the select into a row count, so the Where filters still apply. For
			// example, 37 matching rows with pageSize 10 gives 4 pages.
			query.es.CountAll = true;
			query.Where(query.IdClient == idClient, query.CustomerServiceTicketCategoryStatus == customerServiceTicketCategoryStatus);
			int count = (int)query.ExecuteScalar();
			
            DateTime endTime = System.DateTime.UtcNow;
            CustomerServiceTicketCategory.LogDatabasePerformance(beginTime, endTime, 
                QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}
		
		/// <summary>
		/// Loads the matching records in the database, and sets the currentPage to the specified pageNumber
		/// </summary>
		/// <param name="pageNumber">requested page to view</param>
		/// <param name="pageSize">the size of the page</param>
		/// <param name="idClient">IdClient's type is bigint.</param>
		/// <param name="customerServiceTicketCategoryStatus">CustomerServiceTicketCategoryStatus's type is int.</param>
		/// <param name="columnName">column name to sort by</param>
		/// <param name="direction">the direction to sort by: esOrderByDirection.Ascending or esOrderByDirection.Descending</param>
		/// <returns>true if successful, false if failed</returns>	
		public virtual bool LoadPageByIdClientCustomerServiceTicketCategoryStatus(System.Int64 idClient, System.Int32 customerServiceTicketCategoryStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			CustomerServiceTicketCategoryQuery query = new CustomerServiceTicketCategoryQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != String.Empty)
				query.OrderBy(columnName, direction);
			
			query.Where(query.IdClient == idClient, query.CustomerServiceTicketCategoryStatus == customerServiceTicketCategoryStatus);

			return this.Load(query);
		}
		
		/// <summary>
		/// Loads the records matching idClient and customerServiceTicketCategoryStatus
		/// </summary>
		/// <param name="idClient">IdClient's type is bigint.</param>
		/// <param name="customerServiceTicketCategoryStatus">CustomerServiceTicketCategoryStatus's type is int.</param>
		/// <returns>true if successful, false if failed</returns>
		public virtual bool LoadByIdClientCustomerServiceTicketCategoryStatus(System.Int64 idClient, System.Int32 customerServiceTicketCategoryStatus)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientCustomerServiceTicketCategoryStatusDynamic(idClient, customerServiceTicketCategoryStatus);
			else
				return this.LoadByIdClientCustomerServiceTicketCategoryStatusStoredProcedure(idClient, customerServiceTicketCategoryStatus);
		}
		
		/// <summary>
        /// Loads the records matching idClient and customerServiceTicketCategoryStatus
        /// </summary>
        /// <param name="idClient">IdClient's type is bigint.</param>
        /// <param name="customerServiceTicketCategoryStatus">CustomerServiceTicketCategoryStatus's type is int.</param>
        /// <returns>true if successful, false if failed</returns>
		private bool LoadByIdClientCustomerServiceTicketCategoryStatusDynamic(System.Int64 idClient, System.Int32 customerServiceTicketCategoryStatus)
		{
			CustomerServiceTicketCategoryQuery query = new CustomerServiceTicketCategoryQuery();
			query.Where(query.IdClient == idClient, query.CustomerServiceTicketCategoryStatus == customerServiceTicketCategoryStatus);
			return this.Load(query);
		}


		/// <summary>
        /// Loads the records matching idClient and customerServiceTicketCategoryStatus
        /// </summary>
        /// <param name="idClient">IdClient's type is bigint.</param>
        /// <param name="customerServiceTicketCategoryStatus">CustomerServiceTicketCategoryStatus's type is int.</param>
        /// <returns>true if successful, false if failed</returns>
		private bool LoadByIdClientCustomerServiceTicketCategoryStatusStoredProcedure(System.Int64 idClient, System.Int32 customerServiceTicketCategoryStatus)
		{
			// No stored procedure filters on these columns, so the load runs as a dynamic query
			// with the same filter.
			return this.LoadByIdClientCustomerServiceTicketCategoryStatusDynamic(idClient, customerServiceTicketCategoryStatus);
		}

		/// <summary>
		/// Loads the matching records in the database, and sets the currentPage to the specified pageNumber
		/// </summary>
		/// <param name="pageNumber">requested page to view</param>
		/// <param name="pageSize">the size of the page</param>
		/// <param name="idClient">IdClient's type is bigint.</param>
		/// <param name="customerServiceTicketCategoryTitle">CustomerServiceTicketCategoryTitle's type is varchar.</param>
		/// <param name="customerServiceTicketCategoryStatus">CustomerServiceTicketCategoryStatus's type is int.</param>
		/// <param name="customerServiceTicketCategoryAka">CustomerServiceTicketCategoryAka's type is varchar.</param>
		/// <param name="orderByItem">key to sort by</param>
		/// <returns>true if successful, false if failed</returns>
		public virtual bool LoadPageByIdClientCustomerServiceTicketCategoryTitleCustomerServiceTicketCategoryStatusCustomerServiceTicketCategoryAka(System.Int64 idClient, System.String customerServiceTicketCategoryTitle, System.Int32 customerServiceTicketCategoryStatus, System.String customerServiceTicketCategoryAka, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			CustomerServiceTicketCategoryQuery query = new CustomerServiceTicketCategoryQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length != 0)
				query.OrderBy(orderByItem);

			query.Where(query.IdClient == idClient, query.CustomerServiceTicketCategoryTitle == customerServiceTicketCategoryTitle, query.CustomerServiceTicketCategoryStatus == customerServiceTicketCategoryStatus, query.CustomerServiceTicketCategoryAka == customerServiceTicketCategoryAka);

			return this.Load(query);
		}
		
		/// <summary>
        /// Gets the total records affected by LoadPageByIdClientCustomerServiceTicketCategoryTitleCustomerServiceTicketCategoryStatusCustomerServiceTicketCategoryAka(....)
        /// </summary>
        /// <param name="idClient">IdClient's type is bigint.</param>
        /// <param name="customerServiceTicketCategoryTitle">CustomerServiceTicketCategoryTitle's type is varchar.</param>
        /// <param name="customerServiceTicketCategoryStatus">CustomerServiceTicketCategoryStatus's type is int.</param>
        /// <param name="customerServiceTicketCategoryAka">CustomerServiceTicketCategoryAka's type is varchar.</param>
        /// <returns>the number of matching records</returns>
		public virtual int GetRecordCountByIdClientCustomerServiceTicketCategoryTitleCustomerServiceTicketCategoryStatusCustomerServiceTicketCategoryAka(System.Int64 idClient, System.String customerServiceTicketCategoryTitle, System.Int32 customerServiceTicketCategoryStatus, System.String customerServiceTicketCategoryAka)
		{
            DateTime beginTime = System.DateTime.UtcNow;
            CustomerServiceTicketCategoryQuery query = new CustomerServiceTicketCategoryQuery();
			query.es.CountAll = true;
			query.Where(query.IdClient == idClient, query.CustomerServiceTicketCategoryTitle == customerServiceTicketCategoryTitle, query.CustomerServiceTicketCategoryStatus == customerServiceTicketCategoryStatus, query.CustomerServiceTicketCategoryAka == customerServiceTicketCategoryAka);
			int count = (int)query.ExecuteScalar();
			DateTime endTime = System.DateTime.UtcNow;
			CustomerServiceTicketCategory.LogDatabasePerformance(beginTime, endTime, 
                QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}
		
		/// <summary>
		/// Loads the matching records in the database, and sets the currentPage to the specified pageNumber
		/// </summary>
		/// <param name="pageNumber">requested page to view</param>
		/// <param name="pageSize">the size of the page</param>
		/// <param name="idClient">IdClient's type is bigint.</param>
		/// <param name="customerServiceTicketCategoryTitle">CustomerServiceTicketCategoryTitle's type is varchar.</param>
		/// <param name="customerServiceTicketCategoryStatus">CustomerServiceTicketCategoryStatus's type is int.</param>
		/// <param name="customerServiceTicketCategoryAka">CustomerServiceTicketCategoryAka's type is varchar.</param>
		/// <param name="columnName">column name to sort by</param>
		/// <param name="direction">the direction to sort by: esOrderByDirection.Ascending or esOrderByDirection.Descending</param>
		/// <returns>true if successful, false if failed</returns>	
		public virtual bool LoadPageByIdClientCustomerServiceTicketCategoryTitleCustomerServiceTicketCategoryStatusCustomerServiceTicketCategoryAka(System.Int64 idClient, System.String customerServiceTicketCategoryTitle, System.Int32 customerServiceTicketCategoryStatus, System.String customerServiceTicketCategoryAka, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			CustomerServiceTicketCategoryQuery query = new CustomerServiceTicketCategoryQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != String.Empty)
				query.OrderBy(columnName, direction);
			
			query.Where(query.IdClient == idClient, query.CustomerServiceTicketCategoryTitle == customerServiceTicketCategoryTitle, query.CustomerServiceTicketCategoryStatus == customerServiceTicketCategoryStatus, query.CustomerServiceTicketCategoryAka == customerServiceTicketCategoryAka);

			return this.Load(query);
		}
		
		/// <summary>
		/// Loads the records matching idClient, title, status and aka
		/// </summary>
		/// <param name="idClient">IdClient's type is bigint.</param>
		/// <param name="customerServiceTicketCategoryTitle">CustomerServiceTicketCategoryTitle's type is varchar.</param>
		/// <param name="customerServiceTicketCategoryStatus">CustomerServiceTicketCategoryStatus's type is int.</param>
		/// <param name="customerServiceTicketCategoryAka">CustomerServiceTicketCategoryAka's type is varchar.</param>
		/// <returns>true if successful, false if failed</returns>
		public virtual bool LoadByIdClientCustomerServiceTicketCategoryTitleCustomerServiceTicketCategoryStatusCustomerServiceTicketCategoryAka(System.Int64 idClient, System.String customerServiceTicketCategoryTitle, System.Int32 customerServiceTicketCategoryStatus, System.String customerServiceTicketCategoryAka)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientCustomerServiceTicketCategoryTitleCustomerServiceTicketCategoryStatusCustomerServiceTicketCategoryAkaDynamic(idClient, customerServiceTicketCategoryTitle, customerServiceTicketCategoryStatus, customerServiceTicketCategoryAka);
			else
				return this.LoadByIdClientCustomerServiceTicketCategoryTitleCustomerServiceTicketCategoryStatusCustomerServiceTicketCategoryAkaStoredProcedure(idClient, customerServiceTicketCategoryTitle, customerServiceTicketCategoryStatus, customerServiceTicketCategoryAka);
		}
		
		/// <summary>
        /// Loads the records matching idClient, title, status and aka
        /// </summary>
        /// <param name="idClient">IdClient's type is bigint.</param>
        /// <param name="customerServiceTicketCategoryTitle">CustomerServiceTicketCategoryTitle's type is varchar.</param>
        /// <param name="customerServiceTicketCategoryStatus">CustomerServiceTicketCategoryStatus's type is int.</param>
        /// <param name="customerServiceTicketCategoryAka">CustomerServiceTicketCategoryAka's type is varchar.</param>
        /// <returns>true if successful, false if failed</returns>
		private bool LoadByIdClientCustomerServiceTicketCategoryTitleCustomerServiceTicketCategoryStatusCustomerServiceTicketCategoryAkaDynamic(System.Int64 idClient, System.String customerServiceTicketCategoryTitle, System.Int32 customerServiceTicketCategoryStatus, System.String customerServiceTicketCategoryAka)
		{
			CustomerServiceTicketCategoryQuery query = new CustomerServiceTicketCategoryQuery();
			query.Where(query.IdClient == idClient, query.CustomerServiceTicketCategoryTitle == customerServiceTicketCategoryTitle, query.CustomerServiceTicketCategoryStatus == customerServiceTicketCategoryStatus, query.CustomerServiceTicketCategoryAka == customerServiceTicketCategoryAka);
			return this.Load(query);
		}


		/// <summary>
        /// Loads the records matching idClient, title, status and aka
        /// </summary>
        /// <param name="idClient">IdClient's type is bigint.</param>
        /// <param name="customerServiceTicketCategoryTitle">CustomerServiceTicketCategoryTitle's type is varchar.</param>
        /// <param name="customerServiceTicketCategoryStatus">CustomerServiceTicketCategoryStatus's type is int.</param>
        /// <param name="customerServiceTicketCategoryAka">CustomerServiceTicketCategoryAka's type is varchar.</param>
        /// <returns>true if successful, false if failed</returns>
		private bool LoadByIdClientCustomerServiceTicketCategoryTitleCustomerServiceTicketCategoryStatusCustomerServiceTicketCategoryAkaStoredProcedure(System.Int64 idClient, System.String customerServiceTicketCategoryTitle, System.Int32 customerServiceTicketCategoryStatus, System.String customerServiceTicketCategoryAka)
		{
			// No stored procedure filters on these four columns, so the load runs as a dynamic
			// query with the same filter.
			return this.LoadByIdClientCustomerServiceTicketCategoryTitleCustomerServiceTicketCategoryStatusCustomerServiceTicketCategoryAkaDynamic(idClient, customerServiceTicketCategoryTitle, customerServiceTicketCategoryStatus, customerServiceTicketCategoryAka);
		}

		/// <summary>
		/// Loads the matching records in the database, and sets the currentPage to the specified pageNumber
		/// </summary>
		/// <param name="pageNumber">requested page to view</param>
		/// <param name="pageSize">the size of the page</param>
		/// <param name="idClient">IdClient's type is bigint.</param>
		/// <param name="idCustomerServiceTicketCategory">IdCustomerServiceTicketCategory's type is bigint.</param>
		/// <param name="orderByItem">key to sort by</param>
		/// <returns>true if successful, false if failed</returns>
		public virtual bool LoadPageByIdClientIdCustomerServiceTicketCategory(System.Int64 idClient, System.Int64 idCustomerServiceTicketCategory, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			CustomerServiceTicketCategoryQuery query = new CustomerServiceTicketCategoryQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length != 0)
				query.OrderBy(orderByItem);

			query.Where(query.IdClient == idClient, query.IdCustomerServiceTicketCategory == idCustomerServiceTicketCategory);

			return this.Load(query);
		}
		
		/// <summary>
        /// Gets the total records affected by LoadPageByIdClientIdCustomerServiceTicketCategory(....)
        /// </summary>
        /// <param name="idClient">IdClient's type is bigint.</param>
        /// <param name="idCustomerServiceTicketCategory">IdCustomerServiceTicketCategory's type is bigint.</param>
        /// <returns>the number of matching records</returns>
		public virtual int GetRecordCountByIdClientIdCustomerServiceTicketCategory(System.Int64 idClient, System.Int64 idCustomerServiceTicketCategory)
		{
            DateTime beginTime = System.DateTime.UtcNow;
            CustomerServiceTicketCategoryQuery query = new CustomerServiceTicketCategoryQuery();
			query.es.CountAll = true;
			query.Where(query.IdClient == idClient, query.IdCustomerServiceTicketCategory == idCustomerServiceTicketCategory);
			int count = (int)query.ExecuteScalar();
			DateTime endTime = System.DateTime.UtcNow;
			CustomerServiceTicketCategory.LogDatabasePerformance(beginTime, endTime, 
                QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}
		
		/// <summary>
		/// Loads the matching records in the database, and sets the currentPage to the specified pageNumber
		/// </summary>
		/// <param name="pageNumber">requested page to view</param>
		/// <param name="pageSize">the size of the page</param>
		/// <param name="idClient">IdClient's type is bigint.</param>
		/// <param name="idCustomerServiceTicketCategory">IdCustomerServiceTicketCategory's type is bigint.</param>
		/// <param name="columnName">column name to sort by</param>
		/// <param name="direction">the direction to sort by: esOrderByDirection.Ascending or esOrderByDirection.Descending</param>
		/// <returns>true if successful, false if failed</returns>	
		public virtual bool LoadPageByIdClientIdCustomerServiceTicketCategory(System.Int64 idClient, System.Int64 idCustomerServiceTicketCategory, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			CustomerServiceTicketCategoryQuery query = new CustomerServiceTicketCategoryQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != String.Empty)
				query.OrderBy(columnName, direction);
			
			query.Where(query.IdClient == idClient, query.IdCustomerServiceTicketCategory == idCustomerServiceTicketCategory);

			return this.Load(query);
		}
		
		/// <summary>
		/// Loads the records matching idClient and idCustomerServiceTicketCategory
		/// </summary>
		/// <param name="idClient">IdClient's type is bigint.</param>
		/// <param name="idCustomerServiceTicketCategory">IdCustomerServiceTicketCategory's type is bigint.</param>
		/// <returns>true if successful, false if failed</returns>
		public virtual bool LoadByIdClientIdCustomerServiceTicketCategory(System.Int64 idClient, System.Int64 idCustomerServiceTicketCategory)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientIdCustomerServiceTicketCategoryDynamic(idClient, idCustomerServiceTicketCategory);
			else
				return this.LoadByIdClientIdCustomerServiceTicketCategoryStoredProcedure(idClient, idCustomerServiceTicketCategory);
		}
		
		/// <summary>
        /// Loads the records matching idClient and idCustomerServiceTicketCategory
        /// </summary>
        /// <param name="idClient">IdClient's type is bigint.</param>
        /// <param name="idCustomerServiceTicketCategory">IdCustomerServiceTicketCategory's type is bigint.</param>
        /// <returns>true if successful, false if failed</returns>
		private bool LoadByIdClientIdCustomerServiceTicketCategoryDynamic(System.Int64 idClient, System.Int64 idCustomerServiceTicketCategory)
		{
			CustomerServiceTicketCategoryQuery query = new CustomerServiceTicketCategoryQuery();
			query.Where(query.IdClient == idClient, query.IdCustomerServiceTicketCategory == idCustomerServiceTicketCategory);
			return this.Load(query);
		}


		/// <summary>
        /// Loads the records matching idClient and idCustomerServiceTicketCategory
        /// </summary>
        /// <param name="idClient">IdClient's type is bigint.</param>
        /// <param name="idCustomerServiceTicketCategory">IdCustomerServiceTicketCategory's type is bigint.</param>
        /// <returns>true if successful, false if failed</returns>
		private bool LoadByIdClientIdCustomerServiceTicketCategoryStoredProcedure(System.Int64 idClient, System.Int64 idCustomerServiceTicketCategory)
		{
			// The primary-key procedure takes no client, so the load runs as a dynamic query
			// with the same filter.
			return this.LoadByIdClientIdCustomerServiceTicketCategoryDynamic(idClient, idCustomerServiceTicketCategory);
		}

		/// <summary>
		/// Created lazily and wired to this collection's connection on first use. Load replaces it
		/// with the query it is given.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public CustomerServiceTicketCategoryQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new CustomerServiceTicketCategoryQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}

		
		/// <summary>
		/// Provides a query where the loaded collection can be filtered, sorted and pageSize.
		/// </summary>
		/// <param name="query">Query.</param>
		public bool Load(CustomerServiceTicketCategoryQuery query)
		{		
            DateTime beginTime = System.DateTime.UtcNow;
				
			// The query must be stored before InitQuery and this.Query.Load(), because both act on
			// the stored field.
			this.query = query;
			
			// Forced DB added because the nested Get()'s for each collection item
			// must use the same DB
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			// This hooks the load callback so that rows fill this collection. The collection's
			// connection is attached only if the query has none.
			this.InitQuery(this.query);
			bool result = this.Query.Load();
			
            DateTime endTime = System.DateTime.UtcNow;
            // The count logged is the collection's row count after the load, for example the rows
            // of one page rather than the total number of matches.
            CustomerServiceTicketCategory.LogDatabasePerformance(beginTime, endTime, 
                QueryTypes.Load, this.Count, this.Query.es.LastQuery);
         
            // Group 0 means nothing is forced, so the entities keep their default connection.
            if (this.forceDatabaseGroup > 0)
			{
                foreach (CustomerServiceTicketCategory obj in this)
                   obj.ForceDataBaseGroup(this.forceDatabaseGroup);
            }

			return result;
		}
		
		/// <summary>
		/// A useful method for accessing the encapsulating query object
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new CustomerServiceTicketCategoryQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
			
		/// <summary>
		/// OnLoadDelegate must point at this collection, otherwise loaded rows would not reach it.
		/// An existing connection on the query takes priority over the collection's connection.
		/// </summary>
		protected void InitQuery(CustomerServiceTicketCategoryQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
	
		/// <summary>
		/// The framework calls this for queries it creates itself. The cast assumes the query is a
		/// CustomerServiceTicketCategoryQuery.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((CustomerServiceTicketCategoryQuery)query);
		}

	}
}
