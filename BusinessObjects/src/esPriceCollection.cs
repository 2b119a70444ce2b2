using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract base for Price collections. Every load resolves its connection by database group,
	/// and every load and count logs its timing through Price.LogDatabasePerformance.
	/// </summary>
	[Serializable]
	abstract public class esPriceCollection : esEntityCollection<Price>
	{
		/// <summary>
		/// Database group used to resolve the connection name. Zero is the default, and Load passes
		/// a group on to loaded entities only when this is above zero.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		private PriceQuery query;
		public esPriceCollection()
		{
			// This runs while forceDatabaseGroup still holds its initial 0, so the connection name
			// is always resolved for group 0 here. ForceDataBaseGroup resolves it again for
			// another group.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Price", "Constructor");
		}
		/// <summary>
		/// Stores the group and resolves the connection name again, so later loads through this
		/// collection use that group's connection.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
	
			// The last argument tags the caller for SessionData, just as "Constructor" does above.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Price", "ForceDataBaseGroup");

		}

		protected override IMetadata Meta
		{
			get
			{
				return PriceMetadata.Meta();
			}
		}

		#region Query Logic
		/// <summary>
		/// The collection name used by the EntitySpaces base class.
		/// </summary>
		protected override string GetCollectionName()
		{
			return "PriceCollection";
		}		
		
		#region Fill Methods
		/// <summary>
		/// Loads one page of all prices. For example, pageSize 10 with pageNumber 2 gives the
		/// second block of ten rows, following the 1-based use shown in the paging examples below.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			PriceQuery query = new PriceQuery();
			
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// An empty params array leaves the query unordered, so the rows on a page follow the
			// database's own order.
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}   

			return this.Load(query);
		}

		/// <summary>
		/// Only the empty string skips ordering; any other columnName, null included, goes to
		/// OrderBy unchanged.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			PriceQuery query = new PriceQuery();
			
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			return this.Load(query);
		}

		/// <summary>
		/// Counts every price row and logs the elapsed time. The timer starts before the query is
		/// built, so the logged span includes building it.
		/// </summary>
		public virtual int GetRecordCount()
		{
		    DateTime realQueryStartTime = DateTime.UtcNow;

			PriceQuery query = new PriceQuery();
			// Applies the collection's database group to the count query, so the count comes from
			// the same group this collection was set to.
			query.ForceDataBaseGroup( forceDatabaseGroup );

			// CountAll makes ExecuteScalar return a single row count instead of loading rows.
			query.es.CountAll = true;
		    
		    // The scalar is unboxed straight to int, so a result of any other type throws
		    // InvalidCastException.
		    int count = (int)query.ExecuteScalar();

		    DateTime realQueryEndTime = DateTime.UtcNow;
		    
			// Logged as a RecordCount query, with the count as the row figure and the generated
			// SQL from LastQuery.
			Price.LogDatabasePerformance(realQueryStartTime, realQueryEndTime, QueryTypes.RecordCount, count, query.es.LastQuery );

		    return count;
		}
		
		/// <summary>
		/// 'Loads' the collection with a PageSize and PageNumber to allow 'paging' support
		/// </summary>
		/// <param name="PriceForeignID"></param>
		/// <param name="PriceDataTable"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="orderByItem"></param>
		/// <remarks>Example: collection.LoadPage(10, 1, new esOrderBy(
		///				Employees.Columns.ContactName, esSystem.SortDirection.Ascending));
		///				collection.LoadPage(10, 1, Employees.Columns.ContactName, esSystem.SortDirection.Ascending);</remarks>
		/// <returns>bool</returns>
		public virtual bool LoadPageByPriceForeignIDPriceDataTable(long priceForeignID, int priceDataTable, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// Each call builds a new query, so no paging, order or filter from an earlier call
			// carries over.
			PriceQuery query = new PriceQuery();
					
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			    
			// Build the where clause
			query.Where(query.PriceForeignID.Equal(priceForeignID), query.PriceDataTable.Equal(priceDataTable));
			    
			return this.Load(query);
		}

		/// <summary>
		/// Same count pattern as GetRecordCount, filtered by both arguments. The conditions in one
		/// Where call are combined with AND.
		/// </summary>
		public virtual int GetRecordCountByPriceForeignIDPriceDataTable(long priceForeignID, int priceDataTable)
		{
		    DateTime realQueryStartTime = DateTime.UtcNow;

			PriceQuery query = new PriceQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup( forceDatabaseGroup );
			// Set before ExecuteScalar so the filtered query returns a count rather than rows.
			query.es.CountAll = true;

			// Build the where clause
			query.Where(query.PriceForeignID.Equal(priceForeignID), query.PriceDataTable.Equal(priceDataTable));
			
			// The elapsed time logged below covers this round trip and the query setup before it.
			int count = (int)query.ExecuteScalar();

		    DateTime realQueryEndTime = DateTime.UtcNow;
		    
			Price.LogDatabasePerformance(realQueryStartTime, realQueryEndTime, QueryTypes.RecordCount, count, query.es.LastQuery );

		    return count;
		}
		    
		/// <summary>
		/// 'Loads' the collection with a PageSize and PageNumber to allow 'paging' support
		/// </summary>
		/// <param name="PriceForeignID"></param>
		/// <param name="PriceDataTable"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="columnName"></param>
		/// <param name="direction"></param>
		/// <returns>bool</returns>
		public virtual bool LoadPageByPriceForeignIDPriceDataTable(long priceForeignID, int priceDataTable, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			// Overload that orders by a single named column in the given direction.
			PriceQuery query = new PriceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// The empty string means no ordering.
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			// Build the where clause
			query.Where(query.PriceForeignID.Equal(priceForeignID), query.PriceDataTable.Equal(priceDataTable));
			    
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads an entity collection from the persistent storage.
		/// </summary>
		/// <remarks>
		/// The loaded collection will contain all entities matching this statement.
		/// </remarks>
		/// <www.entityspaces.net>Example_15</www.entityspaces.net>
		/// <param name="PriceForeignID"></param>
		/// <param name="PriceDataTable"></param>
		/// <returns></returns>
		public virtual bool LoadByPriceForeignIDPriceDataTable(long priceForeignID, int priceDataTable)
		{
			// Loads every matching row with no paging. The connection's SqlAccessType decides
			// between a generated query and a stored procedure.
			bool retVal;

			// Any access type other than DynamicSQL takes the stored procedure path.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				retVal = LoadByPriceForeignIDPriceDataTableDynamic(priceForeignID, priceDataTable);
			else
				retVal = LoadByPriceForeignIDPriceDataTableStoredProcedure(priceForeignID, priceDataTable);
			return retVal;
		}
		
		/// <summary>
		/// Builds the filter with the == operator overloads. This gives the same conditions as the
		/// Equal calls used by the paged methods.
		/// </summary>
		private bool LoadByPriceForeignIDPriceDataTableDynamic(long priceForeignID, int priceDataTable)
		{
			PriceQuery query = new PriceQuery();
			// Build the where clause.
			query.Where(query.PriceForeignID == priceForeignID, query.PriceDataTable == priceDataTable);
			    
			return this.Load(query);
		}
		
		/// <summary>
		/// The parameter names must match the stored procedure's parameter names exactly, since
		/// they are bound by name.
		/// </summary>
		private bool LoadByPriceForeignIDPriceDataTableStoredProcedure(long priceForeignID, int priceDataTable)
		{
			esParameters parms = new esParameters();
			parms.Add("PriceForeignID",priceForeignID);
			parms.Add("PriceDataTable",priceDataTable);
			// Runs the procedure named by es.spLoadByPrimaryKey with these parameters; this Load
			// overload bypasses Load(PriceQuery), so the timing log and the group copy to entities
			// do not run.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		/// <summary>
		/// 'Loads' the collection with a PageSize and PageNumber to allow 'paging' support
		/// </summary>
		/// <param name="PriceInvoiceCheckRequired"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="orderByItem"></param>
		/// <remarks>Example: collection.LoadPage(10, 1, new esOrderBy(
		///				Employees.Columns.ContactName, esSystem.SortDirection.Ascending));
		///				collection.LoadPage(10, 1, Employees.Columns.ContactName, esSystem.SortDirection.Ascending);</remarks>
		/// <returns>bool</returns>
		public virtual bool LoadPageByPriceInvoiceCheckRequired(bool priceInvoiceCheckRequired, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// Pages prices by the invoice check flag. A bool filter splits the table into two
			// sets, so for large tables the paging arguments keep each load bounded.
			PriceQuery query = new PriceQuery();
					
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			    
			// Build the where clause
			query.Where(query.PriceInvoiceCheckRequired.Equal(priceInvoiceCheckRequired));
			    
			return this.Load(query);
		}

		/// <summary>
		/// Counts prices whose invoice check flag equals the argument. Pair it with the paged load
		/// to work out the page count: for example, a count of 45 with pageSize 10 gives 5 pages.
		/// </summary>
		public virtual int GetRecordCountByPriceInvoiceCheckRequired(bool priceInvoiceCheckRequired)
		{
		    DateTime realQueryStartTime = DateTime.UtcNow;

			PriceQuery query = new PriceQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup( forceDatabaseGroup );
			query.es.CountAll = true;

			// Build the where clause
			query.Where(query.PriceInvoiceCheckRequired.Equal(priceInvoiceCheckRequired));
			
			// A cast error here means the provider returned a count type other than int.
			int count = (int)query.ExecuteScalar();

		    DateTime realQueryEndTime = DateTime.UtcNow;
		    
			Price.LogDatabasePerformance(realQueryStartTime, realQueryEndTime, QueryTypes.RecordCount, count, query.es.LastQuery );

		    return count;
		}
		    
		/// <summary>
		/// 'Loads' the collection with a PageSize and PageNumber to allow 'paging' support
		/// </summary>
		/// <param name="PriceInvoiceCheckRequired"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="columnName"></param>
		/// <param name="direction"></param>
		/// <returns>bool</returns>
		public virtual bool LoadPageByPriceInvoiceCheckRequired(bool priceInvoiceCheckRequired, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			// Same filter as the params overload, but ordered by a single column name.
			PriceQuery query = new PriceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			// Build the where clause
			query.Where(query.PriceInvoiceCheckRequired.Equal(priceInvoiceCheckRequired));
			    
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads an entity collection from the persistent storage.
		/// </summary>
		/// <remarks>
		/// The loaded collection will contain all entities matching this statement.
		/// </remarks>
		/// <www.entityspaces.net>Example_15</www.entityspaces.net>
		/// <param name="PriceInvoiceCheckRequired"></param>
		/// <returns></returns>
		public virtual bool LoadByPriceInvoiceCheckRequired(bool priceInvoiceCheckRequired)
		{
			// Unpaged load of every row matching the flag, routed by access type.
			bool retVal;

			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				retVal = LoadByPriceInvoiceCheckRequiredDynamic(priceInvoiceCheckRequired);
			else
				retVal = LoadByPriceInvoiceCheckRequiredStoredProcedure(priceInvoiceCheckRequired);
			return retVal;
		}
		
		/// <summary>
		/// Dynamic path: one equality condition on the flag.
		/// </summary>
		private bool LoadByPriceInvoiceCheckRequiredDynamic(bool priceInvoiceCheckRequired)
		{
			PriceQuery query = new PriceQuery();
			// Build the where clause.
			query.Where(query.PriceInvoiceCheckRequired == priceInvoiceCheckRequired);
			    
			return this.Load(query);
		}
		
		/// <summary>
		/// Stored procedure path: the single parameter name must match the procedure's.
		/// </summary>
		private bool LoadByPriceInvoiceCheckRequiredStoredProcedure(bool priceInvoiceCheckRequired)
		{
			esParameters parms = new esParameters();
			parms.Add("PriceInvoiceCheckRequired",priceInvoiceCheckRequired);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		/// <summary>
		/// 'Loads' the collection with a PageSize and PageNumber to allow 'paging' support
		/// </summary>
		/// <param name="IdClient"></param>
		/// <param name="PriceReviewRequired"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="orderByItem"></param>
		/// <remarks>Example: collection.LoadPage(10, 1, new esOrderBy(
		///				Employees.Columns.ContactName, esSystem.SortDirection.Ascending));
		///				collection.LoadPage(10, 1, Employees.Columns.ContactName, esSystem.SortDirection.Ascending);</remarks>
		/// <returns>bool</returns>
		public virtual bool LoadPageByIdClientPriceReviewRequired(long idClient, bool priceReviewRequired, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// Pages one client's prices filtered by the review flag. Both conditions must hold.
			PriceQuery query = new PriceQuery();
					
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			    
			// Build the where clause
			query.Where(query.IdClient.Equal(idClient), query.PriceReviewRequired.Equal(priceReviewRequired));
			    
			return this.Load(query);
		}

		/// <summary>
		/// Counts one client's prices that have the given review flag.
		/// </summary>
		public virtual int GetRecordCountByIdClientPriceReviewRequired(long idClient, bool priceReviewRequired)
		{
		    DateTime realQueryStartTime = DateTime.UtcNow;

			PriceQuery query = new PriceQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup( forceDatabaseGroup );
			query.es.CountAll = true;

			// Build the where clause
			query.Where(query.IdClient.Equal(idClient), query.PriceReviewRequired.Equal(priceReviewRequired));
			
			// Counts over this filter can drift between the count and a later page load, since
			// nothing holds them in one transaction.
			int count = (int)query.ExecuteScalar();

		    DateTime realQueryEndTime = DateTime.UtcNow;
		    
			Price.LogDatabasePerformance(realQueryStartTime, realQueryEndTime, QueryTypes.RecordCount, count, query.es.LastQuery );

		    return count;
		}
		    
		/// <summary>
		/// 'Loads' the collection with a PageSize and PageNumber to allow 'paging' support
		/// </summary>
		/// <param name="IdClient"></param>
		/// <param name="PriceReviewRequired"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="columnName"></param>
		/// <param name="direction"></param>
		/// <returns>bool</returns>
		public virtual bool LoadPageByIdClientPriceReviewRequired(long idClient, bool priceReviewRequired, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			// Column-name ordering overload of the client and review flag page load.
			PriceQuery query = new PriceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			// Build the where clause
			query.Where(query.IdClient.Equal(idClient), query.PriceReviewRequired.Equal(priceReviewRequired));
			    
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads an entity collection from the persistent storage.
		/// </summary>
		/// <remarks>
		/// The loaded collection will contain all entities matching this statement.
		/// </remarks>
		/// <www.entityspaces.net>Example_15</www.entityspaces.net>
		/// <param name="IdClient"></param>
		/// <param name="PriceReviewRequired"></param>
		/// <returns></returns>
		public virtual bool LoadByIdClientPriceReviewRequired(long idClient, bool priceReviewRequired)
		{
			// Unpaged load for one client and review flag, routed by access type.
			bool retVal;

			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				retVal = LoadByIdClientPriceReviewRequiredDynamic(idClient, priceReviewRequired);
			else
				retVal = LoadByIdClientPriceReviewRequiredStoredProcedure(idClient, priceReviewRequired);
			return retVal;
		}
		
		/// <summary>
		/// Dynamic path: both equalities are ANDed.
		/// </summary>
		private bool LoadByIdClientPriceReviewRequiredDynamic(long idClient, bool priceReviewRequired)
		{
			PriceQuery query = new PriceQuery();
			// Build the where clause.
			query.Where(query.IdClient == idClient, query.PriceReviewRequired == priceReviewRequired);
			    
			return this.Load(query);
		}
		
		/// <summary>
		/// Stored procedure path: the parameter names IdClient and PriceReviewRequired must match
		/// the procedure.
		/// </summary>
		private bool LoadByIdClientPriceReviewRequiredStoredProcedure(long idClient, bool priceReviewRequired)
		{
			esParameters parms = new esParameters();
			parms.Add("IdClient",idClient);
			parms.Add("PriceReviewRequired",priceReviewRequired);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		/// <summary>
		/// 'Loads' the collection with a PageSize and PageNumber to allow 'paging' support
		/// </summary>
		/// <param name="IdInvoice"></param>
		/// <param name="PriceStatus"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="orderByItem"></param>
		/// <remarks>Example: collection.LoadPage(10, 1, new esOrderBy(
		///				Employees.Columns.ContactName, esSystem.SortDirection.Ascending));
		///				collection.LoadPage(10, 1, Employees.Columns.ContactName, esSystem.SortDirection.Ascending);</remarks>
		/// <returns>bool</returns>
		public virtual bool LoadPageByIdInvoicePriceStatus(long idInvoice, int priceStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// Pages the prices of one invoice that are in the given status.
			PriceQuery query = new PriceQuery();
					
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			    
			// Build the where clause
			query.Where(query.IdInvoice.Equal(idInvoice), query.PriceStatus.Equal(priceStatus));
			    
			return this.Load(query);
		}

		/// <summary>
		/// Counts the prices of one invoice that are in the given status.
		/// </summary>
		public virtual int GetRecordCountByIdInvoicePriceStatus(long idInvoice, int priceStatus)
		{
		    DateTime realQueryStartTime = DateTime.UtcNow;

			PriceQuery query = new PriceQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup( forceDatabaseGroup );
			query.es.CountAll = true;

			// Build the where clause
			query.Where(query.IdInvoice.Equal(idInvoice), query.PriceStatus.Equal(priceStatus));
			
			int count = (int)query.ExecuteScalar();

		    DateTime realQueryEndTime = DateTime.UtcNow;
		    
			Price.LogDatabasePerformance(realQueryStartTime, realQueryEndTime, QueryTypes.RecordCount, count, query.es.LastQuery );

		    return count;
		}
		    
		/// <summary>
		/// 'Loads' the collection with a PageSize and PageNumber to allow 'paging' support
		/// </summary>
		/// <param name="IdInvoice"></param>
		/// <param name="PriceStatus"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="columnName"></param>
		/// <param name="direction"></param>
		/// <returns>bool</returns>
		public virtual bool LoadPageByIdInvoicePriceStatus(long idInvoice, int priceStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			// Column-name ordering overload of the invoice and status page load.
			PriceQuery query = new PriceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			// Build the where clause
			query.Where(query.IdInvoice.Equal(idInvoice), query.PriceStatus.Equal(priceStatus));
			    
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads an entity collection from the persistent storage.
		/// </summary>
		/// <remarks>
		/// The loaded collection will contain all entities matching this statement.
		/// </remarks>
		/// <www.entityspaces.net>Example_15</www.entityspaces.net>
		/// <param name="IdInvoice"></param>
		/// <param name="PriceStatus"></param>
		/// <returns></returns>
		public virtual bool LoadByIdInvoicePriceStatus(long idInvoice, int priceStatus)
		{
			// Unpaged load for an invoice and status, routed by access type.
			bool retVal;

			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				retVal = LoadByIdInvoicePriceStatusDynamic(idInvoice, priceStatus);
			else
				retVal = LoadByIdInvoicePriceStatusStoredProcedure(idInvoice, priceStatus);
			return retVal;
		}
		
		/// <summary>
		/// Dynamic path: invoice and status equalities, ANDed.
		/// </summary>
		private bool LoadByIdInvoicePriceStatusDynamic(long idInvoice, int priceStatus)
		{
			PriceQuery query = new PriceQuery();
			// Build the where clause.
			query.Where(query.IdInvoice == idInvoice, query.PriceStatus == priceStatus);
			    
			return this.Load(query);
		}
		
		/// <summary>
		/// Stored procedure path: the parameter names IdInvoice and PriceStatus must match the
		/// procedure.
		/// </summary>
		private bool LoadByIdInvoicePriceStatusStoredProcedure(long idInvoice, int priceStatus)
		{
			esParameters parms = new esParameters();
			parms.Add("IdInvoice",idInvoice);
			parms.Add("PriceStatus",priceStatus);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		/// <summary>
		/// 'Loads' the collection with a PageSize and PageNumber to allow 'paging' support
		/// </summary>
		/// <param name="IdClient"></param>
		/// <param name="PriceReviewRequired"></param>
		/// <param name="PriceDataTable"></param>
		/// <param name="PriceStatus"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="orderByItem"></param>
		/// <remarks>Example: collection.LoadPage(10, 1, new esOrderBy(
		///				Employees.Columns.ContactName, esSystem.SortDirection.Ascending));
		///				collection.LoadPage(10, 1, Employees.Columns.ContactName, esSystem.SortDirection.Ascending);</remarks>
		/// <returns>bool</returns>
		public virtual bool LoadPageByIdClientPriceReviewRequiredPriceDataTablePriceStatus(long idClient, bool priceReviewRequired, int priceDataTable, int priceStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// Pages by four conditions at once, and all must match. With this many equalities an
			// empty page is the usual result when any one value is off.
			PriceQuery query = new PriceQuery();
					
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			    
			// Build the where clause
			query.Where(query.IdClient.Equal(idClient), query.PriceReviewRequired.Equal(priceReviewRequired), query.PriceDataTable.Equal(priceDataTable), query.PriceStatus.Equal(priceStatus));
			    
			return this.Load(query);
		}

		/// <summary>
		/// Count for the same four conditions as the paged load, so the two agree on the filter.
		/// </summary>
		public virtual int GetRecordCountByIdClientPriceReviewRequiredPriceDataTablePriceStatus(long idClient, bool priceReviewRequired, int priceDataTable, int priceStatus)
		{
		    DateTime realQueryStartTime = DateTime.UtcNow;

			PriceQuery query = new PriceQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup( forceDatabaseGroup );
			query.es.CountAll = true;

			// Build the where clause
			query.Where(query.IdClient.Equal(idClient), query.PriceReviewRequired.Equal(priceReviewRequired), query.PriceDataTable.Equal(priceDataTable), query.PriceStatus.Equal(priceStatus));
			
			int count = (int)query.ExecuteScalar();

		    DateTime realQueryEndTime = DateTime.UtcNow;
		    
			Price.LogDatabasePerformance(realQueryStartTime, realQueryEndTime, QueryTypes.RecordCount, count, query.es.LastQuery );

		    return count;
		}
		    
		/// <summary>
		/// 'Loads' the collection with a PageSize and PageNumber to allow 'paging' support
		/// </summary>
		/// <param name="IdClient"></param>
		/// <param name="PriceReviewRequired"></param>
		/// <param name="PriceDataTable"></param>
		/// <param name="PriceStatus"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="columnName"></param>
		/// <param name="direction"></param>
		/// <returns>bool</returns>
		public virtual bool LoadPageByIdClientPriceReviewRequiredPriceDataTablePriceStatus(long idClient, bool priceReviewRequired, int priceDataTable, int priceStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			// Column-name ordering overload of the four-condition page load.
			PriceQuery query = new PriceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			// Build the where clause
			query.Where(query.IdClient.Equal(idClient), query.PriceReviewRequired.Equal(priceReviewRequired), query.PriceDataTable.Equal(priceDataTable), query.PriceStatus.Equal(priceStatus));
			    
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads an entity collection from the persistent storage.
		/// </summary>
		/// <remarks>
		/// The loaded collection will contain all entities matching this statement.
		/// </remarks>
		/// <www.entityspaces.net>Example_15</www.entityspaces.net>
		/// <param name="IdClient"></param>
		/// <param name="PriceReviewRequired"></param>
		/// <param name="PriceDataTable"></param>
		/// <param name="PriceStatus"></param>
		/// <returns></returns>
		public virtual bool LoadByIdClientPriceReviewRequiredPriceDataTablePriceStatus(long idClient, bool priceReviewRequired, int priceDataTable, int priceStatus)
		{
			// Unpaged load for the four conditions, routed by access type.
			bool retVal;

			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				retVal = LoadByIdClientPriceReviewRequiredPriceDataTablePriceStatusDynamic(idClient, priceReviewRequired, priceDataTable, priceStatus);
			else
				retVal = LoadByIdClientPriceReviewRequiredPriceDataTablePriceStatusStoredProcedure(idClient, priceReviewRequired, priceDataTable, priceStatus);
			return retVal;
		}
		
		/// <summary>
		/// Dynamic path: all four equalities are ANDed.
		/// </summary>
		private bool LoadByIdClientPriceReviewRequiredPriceDataTablePriceStatusDynamic(long idClient, bool priceReviewRequired, int priceDataTable, int priceStatus)
		{
			PriceQuery query = new PriceQuery();
			// Build the where clause.
			query.Where(query.IdClient == idClient, query.PriceReviewRequired == priceReviewRequired, query.PriceDataTable == priceDataTable, query.PriceStatus == priceStatus);
			    
			return this.Load(query);
		}
		
		/// <summary>
		/// Stored procedure path: four named parameters. The names, not their order, must match the
		/// procedure.
		/// </summary>
		private bool LoadByIdClientPriceReviewRequiredPriceDataTablePriceStatusStoredProcedure(long idClient, bool priceReviewRequired, int priceDataTable, int priceStatus)
		{
			esParameters parms = new esParameters();
			parms.Add("IdClient",idClient);
			parms.Add("PriceReviewRequired",priceReviewRequired);
			parms.Add("PriceDataTable",priceDataTable);
			parms.Add("PriceStatus",priceStatus);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		/// <summary>
		/// 'Loads' the collection with a PageSize and PageNumber to allow 'paging' support
		/// </summary>
		/// <param name="IdPrice"></param>
		/// <param name="PriceType"></param>
		/// <param name="PriceStatus"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="orderByItem"></param>
		/// <remarks>Example: collection.LoadPage(10, 1, new esOrderBy(
		///				Employees.Columns.ContactName, esSystem.SortDirection.Ascending));
		///				collection.LoadPage(10, 1, Employees.Columns.ContactName, esSystem.SortDirection.Ascending);</remarks>
		/// <returns>bool</returns>
		public virtual bool LoadPageByIdPricePriceTypePriceStatus(long idPrice, int priceType, int priceStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// Pages by IdPrice together with type and status. The result is narrowed further by
			// type and status, so a price that exists can still yield an empty page.
			PriceQuery query = new PriceQuery();
					
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			    
			// Build the where clause
			query.Where(query.IdPrice.Equal(idPrice), query.PriceType.Equal(priceType), query.PriceStatus.Equal(priceStatus));
			    
			return this.Load(query);
		}

		/// <summary>
		/// Counts rows matching IdPrice, type and status. The result is 0 when the price exists but
		/// its type or status differs.
		/// </summary>
		public virtual int GetRecordCountByIdPricePriceTypePriceStatus(long idPrice, int priceType, int priceStatus)
		{
		    DateTime realQueryStartTime = DateTime.UtcNow;

			PriceQuery query = new PriceQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup( forceDatabaseGroup );
			query.es.CountAll = true;

			// Build the where clause
			query.Where(query.IdPrice.Equal(idPrice), query.PriceType.Equal(priceType), query.PriceStatus.Equal(priceStatus));
			
			int count = (int)query.ExecuteScalar();

		    DateTime realQueryEndTime = DateTime.UtcNow;
		    
			Price.LogDatabasePerformance(realQueryStartTime, realQueryEndTime, QueryTypes.RecordCount, count, query.es.LastQuery );

		    return count;
		}
		    
		/// <summary>
		/// 'Loads' the collection with a PageSize and PageNumber to allow 'paging' support
		/// </summary>
		/// <param name="IdPrice"></param>
		/// <param name="PriceType"></param>
		/// <param name="PriceStatus"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="columnName"></param>
		/// <param name="direction"></param>
		/// <returns>bool</returns>
		public virtual bool LoadPageByIdPricePriceTypePriceStatus(long idPrice, int priceType, int priceStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			// Column-name ordering overload of the IdPrice, type and status page load.
			PriceQuery query = new PriceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			// Build the where clause
			query.Where(query.IdPrice.Equal(idPrice), query.PriceType.Equal(priceType), query.PriceStatus.Equal(priceStatus));
			    
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads an entity collection from the persistent storage.
		/// </summary>
		/// <remarks>
		/// The loaded collection will contain all entities matching this statement.
		/// </remarks>
		/// <www.entityspaces.net>Example_15</www.entityspaces.net>
		/// <param name="IdPrice"></param>
		/// <param name="PriceType"></param>
		/// <param name="PriceStatus"></param>
		/// <returns></returns>
		public virtual bool LoadByIdPricePriceTypePriceStatus(long idPrice, int priceType, int priceStatus)
		{
			// Unpaged load for IdPrice, type and status, routed by access type.
			bool retVal;

			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				retVal = LoadByIdPricePriceTypePriceStatusDynamic(idPrice, priceType, priceStatus);
			else
				retVal = LoadByIdPricePriceTypePriceStatusStoredProcedure(idPrice, priceType, priceStatus);
			return retVal;
		}
		
		/// <summary>
		/// Dynamic path: three equalities, ANDed.
		/// </summary>
		private bool LoadByIdPricePriceTypePriceStatusDynamic(long idPrice, int priceType, int priceStatus)
		{
			PriceQuery query = new PriceQuery();
			// Build the where clause.
			query.Where(query.IdPrice == idPrice, query.PriceType == priceType, query.PriceStatus == priceStatus);
			    
			return this.Load(query);
		}
		
		/// <summary>
		/// Stored procedure path: the parameter names IdPrice, PriceType and PriceStatus must match
		/// the procedure.
		/// </summary>
		private bool LoadByIdPricePriceTypePriceStatusStoredProcedure(long idPrice, int priceType, int priceStatus)
		{
			esParameters parms = new esParameters();
			parms.Add("IdPrice",idPrice);
			parms.Add("PriceType",priceType);
			parms.Add("PriceStatus",priceStatus);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		/// <summary>
		/// 'Loads' the collection with a PageSize and PageNumber to allow 'paging' support
		/// </summary>
		/// <param name="PriceForeignID"></param>
		/// <param name="PriceType"></param>
		/// <param name="PriceStatus"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="orderByItem"></param>
		/// <remarks>Example: collection.LoadPage(10, 1, new esOrderBy(
		///				Employees.Columns.ContactName, esSystem.SortDirection.Ascending));
		///				collection.LoadPage(10, 1, Employees.Columns.ContactName, esSystem.SortDirection.Ascending);</remarks>
		/// <returns>bool</returns>
		public virtual bool LoadPageByPriceForeignIDPriceTypePriceStatus(long priceForeignID, int priceType, int priceStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// Pages the prices linked to one foreign reference with the given type and status.
			PriceQuery query = new PriceQuery();
					
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			    
			// Build the where clause
			query.Where(query.PriceForeignID.Equal(priceForeignID), query.PriceType.Equal(priceType), query.PriceStatus.Equal(priceStatus));
			    
			return this.Load(query);
		}

		/// <summary>
		/// Counts the prices for a foreign reference, type and status.
		/// </summary>
		public virtual int GetRecordCountByPriceForeignIDPriceTypePriceStatus(long priceForeignID, int priceType, int priceStatus)
		{
		    DateTime realQueryStartTime = DateTime.UtcNow;

			PriceQuery query = new PriceQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup( forceDatabaseGroup );
			query.es.CountAll = true;

			// Build the where clause
			query.Where(query.PriceForeignID.Equal(priceForeignID), query.PriceType.Equal(priceType), query.PriceStatus.Equal(priceStatus));
			
			int count = (int)query.ExecuteScalar();

		    DateTime realQueryEndTime = DateTime.UtcNow;
		    
			Price.LogDatabasePerformance(realQueryStartTime, realQueryEndTime, QueryTypes.RecordCount, count, query.es.LastQuery );

		    return count;
		}
		    
		/// <summary>
		/// 'Loads' the collection with a PageSize and PageNumber to allow 'paging' support
		/// </summary>
		/// <param name="PriceForeignID"></param>
		/// <param name="PriceType"></param>
		/// <param name="PriceStatus"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="columnName"></param>
		/// <param name="direction"></param>
		/// <returns>bool</returns>
		public virtual bool LoadPageByPriceForeignIDPriceTypePriceStatus(long priceForeignID, int priceType, int priceStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			// Column-name ordering overload of the foreign reference page load.
			PriceQuery query = new PriceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			// Build the where clause
			query.Where(query.PriceForeignID.Equal(priceForeignID), query.PriceType.Equal(priceType), query.PriceStatus.Equal(priceStatus));
			    
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads an entity collection from the persistent storage.
		/// </summary>
		/// <remarks>
		/// The loaded collection will contain all entities matching this statement.
		/// </remarks>
		/// <www.entityspaces.net>Example_15</www.entityspaces.net>
		/// <param name="PriceForeignID"></param>
		/// <param name="PriceType"></param>
		/// <param name="PriceStatus"></param>
		/// <returns></returns>
		public virtual bool LoadByPriceForeignIDPriceTypePriceStatus(long priceForeignID, int priceType, int priceStatus)
		{
			// Unpaged load for a foreign reference, type and status, routed by access type.
			bool retVal;

			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				retVal = LoadByPriceForeignIDPriceTypePriceStatusDynamic(priceForeignID, priceType, priceStatus);
			else
				retVal = LoadByPriceForeignIDPriceTypePriceStatusStoredProcedure(priceForeignID, priceType, priceStatus);
			return retVal;
		}
		
		/// <summary>
		/// Dynamic path: three equalities, ANDed.
		/// </summary>
		private bool LoadByPriceForeignIDPriceTypePriceStatusDynamic(long priceForeignID, int priceType, int priceStatus)
		{
			PriceQuery query = new PriceQuery();
			// Build the where clause.
			query.Where(query.PriceForeignID == priceForeignID, query.PriceType == priceType, query.PriceStatus == priceStatus);
			    
			return this.Load(query);
		}
		
		/// <summary>
		/// Stored procedure path: three named parameters that must match the procedure.
		/// </summary>
		private bool LoadByPriceForeignIDPriceTypePriceStatusStoredProcedure(long priceForeignID, int priceType, int priceStatus)
		{
			esParameters parms = new esParameters();
			parms.Add("PriceForeignID",priceForeignID);
			parms.Add("PriceType",priceType);
			parms.Add("PriceStatus",priceStatus);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		/// <summary>
		/// 'Loads' the collection with a PageSize and PageNumber to allow 'paging' support
		/// </summary>
		/// <param name="CustomerAgentLimit"></param>
		/// <param name="IdClient"></param>
		/// <param name="PriceType"></param>
		/// <param name="PriceCreatedDate"></param>
		/// <param name="PriceStatus"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="orderByItem"></param>
		/// <remarks>Example: collection.LoadPage(10, 1, new esOrderBy(
		///				Employees.Columns.ContactName, esSystem.SortDirection.Ascending));
		///				collection.LoadPage(10, 1, Employees.Columns.ContactName, esSystem.SortDirection.Ascending);</remarks>
		/// <returns>bool</returns>
		public virtual bool LoadPageByCustomerAgentLimitIdClientPriceTypePriceCreatedDatePriceStatus(int customerAgentLimit, long idClient, int priceType, System.DateTime priceCreatedDate, int priceStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// Pages by five conditions. PriceCreatedDate is matched by exact equality, time part
			// included, so a date-only value matches only rows stored at exactly that instant.
			PriceQuery query = new PriceQuery();
					
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			    
			// Build the where clause
			query.Where(query.CustomerAgentLimit.Equal(customerAgentLimit), query.IdClient.Equal(idClient), query.PriceType.Equal(priceType), query.PriceCreatedDate.Equal(priceCreatedDate), query.PriceStatus.Equal(priceStatus));
			    
			return this.Load(query);
		}

		/// <summary>
		/// Count for the same five conditions. The exact DateTime equality applies here too, so a
		/// midnight value counts only rows created at midnight.
		/// </summary>
		public virtual int GetRecordCountByCustomerAgentLimitIdClientPriceTypePriceCreatedDatePriceStatus(int customerAgentLimit, long idClient, int priceType, System.DateTime priceCreatedDate, int priceStatus)
		{
		    DateTime realQueryStartTime = DateTime.UtcNow;

			PriceQuery query = new PriceQuery();
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup( forceDatabaseGroup );
			query.es.CountAll = true;

			// Build the where clause
			query.Where(query.CustomerAgentLimit.Equal(customerAgentLimit), query.IdClient.Equal(idClient), query.PriceType.Equal(priceType), query.PriceCreatedDate.Equal(priceCreatedDate), query.PriceStatus.Equal(priceStatus));
			
			int count = (int)query.ExecuteScalar();

		    DateTime realQueryEndTime = DateTime.UtcNow;
		    
			Price.LogDatabasePerformance(realQueryStartTime, realQueryEndTime, QueryTypes.RecordCount, count, query.es.LastQuery );

		    return count;
		}
		    
		/// <summary>
		/// 'Loads' the collection with a PageSize and PageNumber to allow 'paging' support
		/// </summary>
		/// <param name="CustomerAgentLimit"></param>
		/// <param name="IdClient"></param>
		/// <param name="PriceType"></param>
		/// <param name="PriceCreatedDate"></param>
		/// <param name="PriceStatus"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="columnName"></param>
		/// <param name="direction"></param>
		/// <returns>bool</returns>
		public virtual bool LoadPageByCustomerAgentLimitIdClientPriceTypePriceCreatedDatePriceStatus(int customerAgentLimit, long idClient, int priceType, System.DateTime priceCreatedDate, int priceStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			// Column-name ordering overload of the five-condition page load.
			PriceQuery query = new PriceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			// Build the where clause
			query.Where(query.CustomerAgentLimit.Equal(customerAgentLimit), query.IdClient.Equal(idClient), query.PriceType.Equal(priceType), query.PriceCreatedDate.Equal(priceCreatedDate), query.PriceStatus.Equal(priceStatus));
			    
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads an entity collection from the persistent storage.
		/// </summary>
		/// <remarks>
		/// The loaded collection will contain all entities matching this statement.
		/// </remarks>
		/// <www.entityspaces.net>Example_15</www.entityspaces.net>
		/// <param name="CustomerAgentLimit"></param>
		/// <param name="IdClient"></param>
		/// <param name="PriceType"></param>
		/// <param name="PriceCreatedDate"></param>
		/// <param name="PriceStatus"></param>
		/// <returns></returns>
		public virtual bool LoadByCustomerAgentLimitIdClientPriceTypePriceCreatedDatePriceStatus(int customerAgentLimit, long idClient, int priceType, System.DateTime priceCreatedDate, int priceStatus)
		{
			// Unpaged load for the five conditions, routed by access type.
			bool retVal;

			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				retVal = LoadByCustomerAgentLimitIdClientPriceTypePriceCreatedDatePriceStatusDynamic(customerAgentLimit, idClient, priceType, priceCreatedDate, priceStatus);
			else
				retVal = LoadByCustomerAgentLimitIdClientPriceTypePriceCreatedDatePriceStatusStoredProcedure(customerAgentLimit, idClient, priceType, priceCreatedDate, priceStatus);
			return retVal;
		}
		
		/// <summary>
		/// Dynamic path: five equalities, ANDed, with the date compared exactly.
		/// </summary>
		private bool LoadByCustomerAgentLimitIdClientPriceTypePriceCreatedDatePriceStatusDynamic(int customerAgentLimit, long idClient, int priceType, System.DateTime priceCreatedDate, int priceStatus)
		{
			PriceQuery query = new PriceQuery();
			// Build the where clause.
			query.Where(query.CustomerAgentLimit == customerAgentLimit, query.IdClient == idClient, query.PriceType == priceType, query.PriceCreatedDate == priceCreatedDate, query.PriceStatus == priceStatus);
			    
			return this.Load(query);
		}
		
		/// <summary>
		/// Stored procedure path: the DateTime is passed as given, so the procedure receives the
		/// full time part.
		/// </summary>
		private bool LoadByCustomerAgentLimitIdClientPriceTypePriceCreatedDatePriceStatusStoredProcedure(int customerAgentLimit, long idClient, int priceType, System.DateTime priceCreatedDate, int priceStatus)
		{
			esParameters parms = new esParameters();
			parms.Add("CustomerAgentLimit",customerAgentLimit);
			parms.Add("IdClient",idClient);
			parms.Add("PriceType",priceType);
			parms.Add("PriceCreatedDate",priceCreatedDate);
			parms.Add("PriceStatus",priceStatus);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}		
		#endregion
		
		#endregion
	
		#region IEnumerable<Price> Members

		#region Query Logic
		
		/// <summary>
		/// Hidden from designers. This is the lazily created query that Load and GetDynamicQuery
		/// share.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public PriceQuery Query
		{
			get
			{
				// Created and hooked up only on first access. Later reads return the same instance
				// until Load replaces it.
				if(this.query == null)
				{
					this.query = new PriceQuery();
					this.InitQuery(query);
				}
					
				return this.query;
			}
		}
				
		/// <summary>
		/// Loads the collection from a caller-built query and logs the timing. When a database
		/// group is set, it also pushes that group to every loaded entity.
		/// </summary>
		public bool Load( PriceQuery query )
		{
		    DateTime realQueryStartTime = DateTime.UtcNow;

			// Must be stored before the Query getter below runs, so the getter returns this query
			// instead of building an empty one.
			this.query = query;

			// A query with no forced group first takes the group set earlier on the collection;
			// the collection then takes the query's group.
			if (this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
				this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			
			// Hooks up the load callback and connection before executing. Without this, the loaded
			// rows would not reach this collection.
			this.InitQuery(query);
			
			bool retVal = this.Query.Load();
			
		    DateTime realQueryEndTime = DateTime.UtcNow;

			// Logged as a Load query, with this.Count, the number of entities now in the
			// collection, as the row figure.
			Price.LogDatabasePerformance(realQueryStartTime, realQueryEndTime, QueryTypes.Load, this.Count, Query.es.LastQuery );

			// With the default group 0 the entities are left as loaded. Any positive group is
			// copied to each entity so its own later operations use that group's connection.
			if (forceDatabaseGroup > 0)
			{
				foreach (Price entityLoop in this)
				{
					entityLoop.ForceDataBaseGroup( forceDatabaseGroup );
				}
			}

			return retVal;
		}
		
		#endregion
		
		#region esDynamicQuery Members

		/// <summary>
		/// Supplies the base class with the same lazily created query that the Query property
		/// exposes.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new PriceQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		/// <summary>
		/// Routes query results into this collection through OnQueryLoaded. A query that already
		/// has a connection keeps it; otherwise it borrows this collection's connection.
		/// </summary>
		protected void InitQuery(PriceQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			// Keeping an existing connection means a query built for another group is not switched
			// back to the collection's connection.
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Called by the base class to hook up a query. The cast throws InvalidCastException for
		/// any query that is not a PriceQuery.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((PriceQuery)query);
		}		
		#endregion				

		#endregion

	}
	
}
