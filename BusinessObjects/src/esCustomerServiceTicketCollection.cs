using System;
using System.Data;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Serializable lets the collection be serialized as a whole. Fields such as forceDatabaseGroup
	/// and the current query travel with it.
	/// </summary>
	[Serializable]
	abstract public class esCustomerServiceTicketCollection : esEntityCollection<CustomerServiceTicket>
	{
		#region Constructors
		
		/// <summary>
		/// A field initializer runs before the constructor body, so the constructor always sees
		/// zero here. Any other group only takes effect through ForceDataBaseGroup, or when Load
		/// copies it from a query.
		/// </summary>
		internal int forceDatabaseGroup = 0; 
		
		private CustomerServiceTicketQuery query;
		
		public esCustomerServiceTicketCollection()
		{
			// The connection name is fixed at construction using group zero. The trailing strings
			// identify the entity and the calling member to GetSqlConnName.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "CustomerServiceTicket", "Constructor");
		}

		/// <summary>
		/// Sets the database group used for this collection's connection.
		/// </summary>
		/// <param name="databaseGroupEnumVal">An int value between 1 and the number of database groups (dependant upon your environment).</param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal) 
		{ 
			// The field is set first because the next line reads forceDatabaseGroup rather than
			// the parameter. Reversing the two lines would resolve the connection for the old
			// group.
			this.forceDatabaseGroup = databaseGroupEnumVal; 
			// The connection name is recomputed so that later loads on this collection use the new
			// group. The value is passed on without range checking.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "CustomerServiceTicket", "ForceDataBaseGroup"); 
		}

		#endregion
		
		#region Query Logic
		
		/// <summary>
		/// The metadata describes the CustomerServiceTicket columns that EntitySpaces uses when
		/// mapping rows into entities.
		/// </summary>
		protected override IMetadata Meta
		{
			get 
			{
				return CustomerServiceTicketMetadata.Meta();
			}
		}
		
		#region Overides
		protected override string GetCollectionName()
		{
			// The string returned here is the name this collection reports to the EntitySpaces
			// base class.
			return "CustomerServiceTicketCollection";
		}			
		#endregion

		#region esPageLoad

		/// <summary>
		/// Loads a page of data into the collection dependant upon the page size and 
		/// page number parameters.
		/// </summary>
		/// <param name="pageSize">The number of records to return on a page.</param>
		/// <param name="pageNumber">Which page to return.</param>
		/// <param name="orderByItem">Column to sort by</param>
		/// <returns>Returns true upon success, otherwise false.</returns>
		public virtual bool LoadPageBy(System.Int32 pageSize, System.Int32 pageNumber, params esOrderByItem[] orderByItem)
		{ 
			// A new query is built for each call, so paging, sorting and filters from earlier
			// loads never carry over.
			CustomerServiceTicketQuery query = new CustomerServiceTicketQuery();
	 		// Page size and page number are handed to the query unvalidated. Their meaning,
	 		// including whether numbering starts at one, is left to EntitySpaces.
	 		query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// An empty orderByItem array adds no ORDER BY clause, and the database then decides
			// the row order inside each page. A null array passed explicitly throws on Length.
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			// Load swaps this query into the collection, copies its group and times the call.
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads a page of data into the collection dependant upon the page size and 
		/// page number parameters.
		/// </summary>
		/// <param name="pageSize">The number of records to return on a page.</param>
		/// <param name="pageNumber">Which page to return.</param>
		/// <param name="columnName">Name of column as a string.</param>
		/// <param name="direction">Database.esOrderByDirection enum.</param>
		/// <returns>Returns true upon success, otherwise false.</returns>
		public virtual bool LoadPageBy(System.Int32 pageSize, System.Int32 pageNumber, string columnName, esOrderByDirection direction)
		{ 
			CustomerServiceTicketQuery query = new CustomerServiceTicketQuery();
	 		query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// Only string.Empty skips the sort. A null columnName is not equal to string.Empty, so
			// it is passed on to OrderBy.
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			return this.Load(query);
		}		
		#endregion

		public virtual System.Int32 GetRecordCount()
		{
			// The start and end times are both taken in UTC, so the logged duration is not skewed
			// by local clock changes. The span covers building the query, running it, and nothing
			// else.
			DateTime dt1 = DateTime.UtcNow;
			CustomerServiceTicketQuery query = new CustomerServiceTicketQuery();
			// This count query carries the collection's group, so it runs against the same
			// database group as this collection.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			
			System.Int32 count;

			// CountAll turns the query into a row count, so ExecuteScalar yields one number
			// instead of rows.
			query.es.CountAll = true;
			// ExecuteScalar returns an object, and the cast unboxes it. A result that is not a
			// boxed Int32 throws InvalidCastException, and a null result throws
			// NullReferenceException.
			count = (int)query.ExecuteScalar();

			DateTime dt2 = DateTime.UtcNow;
			// Timing is logged after the count is known, so the log entry carries both the
			// duration and the count. The SQL text is read from this collection's Query property.
			CustomerServiceTicket.LogDatabasePerformance(dt1, dt2, QueryTypes.RecordCount, count,
				((esDynamicQuerySerializable)this.Query).es.LastQuery);

			return count;
		}	
              
		#region esLoadByPrimaryKey

		/// <summary>
		/// 	Loads a collection of CustomerServiceTicket object(s) from the DataSource. 
		///  	Use this overload if you want to limit the records returned.
		/// </summary>
		/// <param name="idClient"> Foreign key Client.IdClient FK_CustomerServiceTicket_Client </param>
		/// <param name="customerServiceTicketAssignedIdUser"> Foreign Key User.IdUser FK_CustomerServiceTicket_UserAssigned </param>
		/// <param name="customerServiceTicketStatus"> CustomerServiceTicket.CustomerServiceTicketStatus</param>
		/// <param name="pageSize"> Specifies the page size.</param>
		/// <param name="pageNumber"> Specifies the page number.</param>
		/// <param name="orderByItem">Column to sort by</param>
		public virtual bool LoadPageByIdClientCustomerServiceTicketAssignedIdUserCustomerServiceTicketStatus(System.Int64 idClient, System.Int64 customerServiceTicketAssignedIdUser, System.Int32 customerServiceTicketStatus, System.Int32 pageSize, System.Int32 pageNumber, params esOrderByItem[] orderByItem)
		{ 
            CustomerServiceTicketQuery query = new CustomerServiceTicketQuery();
	 		query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
		
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			// All three conditions are combined in one Where call. The page is taken from the rows
			// that match client, assignee and status together.
			query.Where(query.IdClient.Equal(idClient), query.CustomerServiceTicketAssignedIdUser.Equal(customerServiceTicketAssignedIdUser), query.CustomerServiceTicketStatus.Equal(customerServiceTicketStatus));			
				
			return this.Load(query);
		}
		
		
		/// <summary>	
		/// Gets the record count for esLoadByPrimaryKey in CustomerServiceTicket object(s).
		/// </summary>
		/// <param name="idClient"> Foreign key Client.IdClient FK_CustomerServiceTicket_Client </param>
		/// <param name="customerServiceTicketAssignedIdUser"> Foreign Key User.IdUser FK_CustomerServiceTicket_UserAssigned </param>
		/// <param name="customerServiceTicketStatus"> CustomerServiceTicket.CustomerServiceTicketStatus</param>
		public virtual System.Int32 GetRecordCountByIdClientCustomerServiceTicketAssignedIdUserCustomerServiceTicketStatus(System.Int64 idClient, System.Int64 customerServiceTicketAssignedIdUser, System.Int32 customerServiceTicketStatus)
		{
			// The timer starts before the query is built, so the logged time includes query
			// construction as well as execution.
			DateTime dt1 = DateTime.UtcNow;
		 	
			CustomerServiceTicketQuery query = new CustomerServiceTicketQuery();
			System.Int32 count;

			query.es.CountAll = true;
			// All three filters are combined, so a row is counted only when client, assignee and
			// status all equal the given values.
			query.Where(query.IdClient.Equal(idClient), query.CustomerServiceTicketAssignedIdUser.Equal(customerServiceTicketAssignedIdUser), query.CustomerServiceTicketStatus.Equal(customerServiceTicketStatus));			
			// The count goes through the same unboxing cast as GetRecordCount and fails the same
			// way on a null or non-Int32 result.
			count = (int)query.ExecuteScalar();
		
			DateTime dt2 = DateTime.UtcNow;
			CustomerServiceTicket.LogDatabasePerformance(dt1, dt2, QueryTypes.RecordCount, count,
				((esDynamicQuerySerializable)this.Query).es.LastQuery);		

		    return count;
		} 

		/// <summary>
		/// 	Loads a collection of CustomerServiceTicket object(s) from the DataSource. 
		///  	Use this overload if you want to limit the records returned.
		/// </summary>
		/// <param name="idClient"> Foreign key Client.IdClient FK_CustomerServiceTicket_Client </param>
		/// <param name="customerServiceTicketAssignedIdUser"> Foreign Key User.IdUser FK_CustomerServiceTicket_UserAssigned </param>
		/// <param name="customerServiceTicketStatus"> CustomerServiceTicket.CustomerServiceTicketStatus</param>
		/// <param name="pageSize"> Specifies the page size.</param>
		/// <param name="pageNumber"> Specifies the page number.</param>
		/// <param name="columnName">Name of column as a string.</param>
		/// <param name="direction">Database.esOrderByDirection enum.</param>
		public virtual bool LoadPageByIdClientCustomerServiceTicketAssignedIdUserCustomerServiceTicketStatus(System.Int64 idClient, System.Int64 customerServiceTicketAssignedIdUser, System.Int32 customerServiceTicketStatus, System.Int32 pageSize, System.Int32 pageNumber, string columnName, esOrderByDirection direction)
		{ 
            CustomerServiceTicketQuery query = new CustomerServiceTicketQuery();
	 		query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// When columnName is empty, no sort is added and the database picks the order within
			// each page.
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.IdClient.Equal(idClient), query.CustomerServiceTicketAssignedIdUser.Equal(customerServiceTicketAssignedIdUser), query.CustomerServiceTicketStatus.Equal(customerServiceTicketStatus));			
				
			return this.Load(query);
		}
		
		#region esLoadByPrimaryKey

		/// <summary>
		/// 	Loads a collection of CustomerServiceTicket object(s) from the DataSource. 
		///  	Uses a dynamic query when the connection is set to DynamicSQL, otherwise a stored procedure.
		/// </summary>
		/// <param name="idClient"> Foreign key Client.IdClient FK_CustomerServiceTicket_Client </param>
		/// <param name="customerServiceTicketAssignedIdUser"> Foreign Key User.IdUser FK_CustomerServiceTicket_UserAssigned </param>
		/// <param name="customerServiceTicketStatus"> CustomerServiceTicket.CustomerServiceTicketStatus</param>
		public virtual bool LoadByIdClientCustomerServiceTicketAssignedIdUserCustomerServiceTicketStatus(System.Int64 idClient, System.Int64 customerServiceTicketAssignedIdUser, System.Int32 customerServiceTicketStatus)
		{
			// This gives us the ability to Load from stored procedures
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByIdClientCustomerServiceTicketAssignedIdUserCustomerServiceTicketStatusDynamic(idClient, customerServiceTicketAssignedIdUser, customerServiceTicketStatus);
			}
			else
			{
				// The stored procedure path ignores paging and sorting and sends only the three
				// filter values.
				return LoadByIdClientCustomerServiceTicketAssignedIdUserCustomerServiceTicketStatusStoredProcedure(idClient, customerServiceTicketAssignedIdUser, customerServiceTicketStatus);
			}
			
		}

		#endregion
		
		#region LoadByIdClientCustomerServiceTicketAssignedIdUserCustomerServiceTicketStatusDynamic

		/// <summary>
		/// 	Loads a collection of CustomerServiceTicket object(s) from the DataSource with using
		/// 	a Dynamic Query. This function is called by LoadByIdClientCustomerServiceTicketAssignedIdUserCustomerServiceTicketStatus()
		/// 	when the SqlAccessType is set to DynamicSQL.
		/// </summary>
		/// <param name="idClient"> Foreign key Client.IdClient FK_CustomerServiceTicket_Client </param>
		/// <param name="customerServiceTicketAssignedIdUser"> Foreign Key User.IdUser FK_CustomerServiceTicket_UserAssigned </param>
		/// <param name="customerServiceTicketStatus"> CustomerServiceTicket.CustomerServiceTicketStatus</param>
		private bool LoadByIdClientCustomerServiceTicketAssignedIdUserCustomerServiceTicketStatusDynamic(System.Int64 idClient, System.Int64 customerServiceTicketAssignedIdUser, System.Int32 customerServiceTicketStatus)
		{
		    CustomerServiceTicketQuery query = new CustomerServiceTicketQuery();
			// On query columns the == operator builds a comparison expression, not a C# bool.
			// These three expressions become the WHERE conditions.
			query.Where(query.IdClient == idClient, query.CustomerServiceTicketAssignedIdUser == customerServiceTicketAssignedIdUser, query.CustomerServiceTicketStatus == customerServiceTicketStatus);
					
            return this.Load(query);
		}

		
		#endregion
		
		#region LoadByIdClientCustomerServiceTicketAssignedIdUserCustomerServiceTicketStatusStoredProcedure

		/// <summary>
		/// 	Loads a collection of CustomerServiceTicket object(s) from the DataSource using a stored procedure. 
		/// 	This function is called by LoadByIdClientCustomerServiceTicketAssignedIdUserCustomerServiceTicketStatus()
		/// 	when the SqlAccessType is not set to DynamicSQL.
		/// </summary>
		/// <param name="idClient"> Foreign key Client.IdClient FK_CustomerServiceTicket_Client </param>
		/// <param name="customerServiceTicketAssignedIdUser"> Foreign Key User.IdUser FK_CustomerServiceTicket_UserAssigned </param>
		/// <param name="customerServiceTicketStatus"> CustomerServiceTicket.CustomerServiceTicketStatus</param>
		private bool LoadByIdClientCustomerServiceTicketAssignedIdUserCustomerServiceTicketStatusStoredProcedure(System.Int64 idClient, System.Int64 customerServiceTicketAssignedIdUser, System.Int32 customerServiceTicketStatus)
		{
			esParameters parms = new esParameters();
			// The parameter names must match the stored procedure's parameter names. Every
			// overload uses the same spLoadByPrimaryKey and differs only in the parameter set it
			// sends.
			parms.Add("IdClient", idClient);			parms.Add("CustomerServiceTicketAssignedIdUser", customerServiceTicketAssignedIdUser);			parms.Add("CustomerServiceTicketStatus", customerServiceTicketStatus);						return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey,  parms);
		}
		
		#endregion
		#endregion

					
		#region esLoadByPrimaryKey

		/// <summary>
		/// 	Loads a collection of CustomerServiceTicket object(s) from the DataSource. 
		///  	Use this overload if you want to limit the records returned.
		/// </summary>
		/// <param name="idClient"> CustomerServiceTicket.IdClient</param>
		/// <param name="customerServiceTicketStatus"> CustomerServiceTicket.CustomerServiceTicketStatus</param>
		/// <param name="pageSize"> Specifies the page size.</param>
		/// <param name="pageNumber"> Specifies the page number.</param>
		/// <param name="orderByItem">Column to sort by</param>
		public virtual bool LoadPageByIdClientCustomerServiceTicketStatus(System.Int64 idClient, System.Int32 customerServiceTicketStatus, System.Int32 pageSize, System.Int32 pageNumber, params esOrderByItem[] orderByItem)
		{ 
            CustomerServiceTicketQuery query = new CustomerServiceTicketQuery();
	 		query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
		
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			// Both conditions apply together: the client and the status must both match.
			query.Where(query.IdClient.Equal(idClient), query.CustomerServiceTicketStatus.Equal(customerServiceTicketStatus));			
				
			return this.Load(query);
		}
		
		
		/// <summary>	
		/// Gets the record count for esLoadByPrimaryKey in CustomerServiceTicket object(s).
		/// </summary>
		/// <param name="idClient"> CustomerServiceTicket.IdClient</param>
		/// <param name="customerServiceTicketStatus"> CustomerServiceTicket.CustomerServiceTicketStatus</param>
		public virtual System.Int32 GetRecordCountByIdClientCustomerServiceTicketStatus(System.Int64 idClient, System.Int32 customerServiceTicketStatus)
		{
			// Timing and logging follow the same pattern as GetRecordCount, with the count logged
			// as the row figure.
			DateTime dt1 = DateTime.UtcNow;
		 	
			CustomerServiceTicketQuery query = new CustomerServiceTicketQuery();
			System.Int32 count;

			query.es.CountAll = true;
			// The count uses the same two filters as
			// LoadPageByIdClientCustomerServiceTicketStatus, so the total matches those pages.
			query.Where(query.IdClient.Equal(idClient), query.CustomerServiceTicketStatus.Equal(customerServiceTicketStatus));			
			count = (int)query.ExecuteScalar();
		
			DateTime dt2 = DateTime.UtcNow;
			CustomerServiceTicket.LogDatabasePerformance(dt1, dt2, QueryTypes.RecordCount, count,
				((esDynamicQuerySerializable)this.Query).es.LastQuery);		

		    return count;
		} 

		/// <summary>
		/// 	Loads a collection of CustomerServiceTicket object(s) from the DataSource. 
		///  	Use this overload if you want to limit the records returned.
		/// </summary>
		/// <param name="idClient"> CustomerServiceTicket.IdClient</param>
		/// <param name="customerServiceTicketStatus"> CustomerServiceTicket.CustomerServiceTicketStatus</param>
		/// <param name="pageSize"> Specifies the page size.</param>
		/// <param name="pageNumber"> Specifies the page number.</param>
		/// <param name="columnName">Name of column as a string.</param>
		/// <param name="direction">Database.esOrderByDirection enum.</param>
		public virtual bool LoadPageByIdClientCustomerServiceTicketStatus(System.Int64 idClient, System.Int32 customerServiceTicketStatus, System.Int32 pageSize, System.Int32 pageNumber, string columnName, esOrderByDirection direction)
		{ 
            CustomerServiceTicketQuery query = new CustomerServiceTicketQuery();
	 		query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// Only an empty string skips ordering here, and a direction is required even when no
			// column is given.
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.IdClient.Equal(idClient), query.CustomerServiceTicketStatus.Equal(customerServiceTicketStatus));			
				
			return this.Load(query);
		}
		
		#region esLoadByPrimaryKey

		/// <summary>
		/// 	Loads a collection of CustomerServiceTicket object(s) from the DataSource. 
		///  	Uses a dynamic query when the connection is set to DynamicSQL, otherwise a stored procedure.
		/// </summary>
		/// <param name="idClient"> CustomerServiceTicket.IdClient</param>
		/// <param name="customerServiceTicketStatus"> CustomerServiceTicket.CustomerServiceTicketStatus</param>
		public virtual bool LoadByIdClientCustomerServiceTicketStatus(System.Int64 idClient, System.Int32 customerServiceTicketStatus)
		{
			// This gives us the ability to Load from stored procedures
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				// The dynamic path loads all rows for the client and status with no page limit.
				return LoadByIdClientCustomerServiceTicketStatusDynamic(idClient, customerServiceTicketStatus);
			}
			else
			{
				return LoadByIdClientCustomerServiceTicketStatusStoredProcedure(idClient, customerServiceTicketStatus);
			}
			
		}

		#endregion
		
		#region LoadByIdClientCustomerServiceTicketStatusDynamic

		/// <summary>
		/// 	Loads a collection of CustomerServiceTicket object(s) from the DataSource with using
		/// 	a Dynamic Query. This function is called by LoadByIdClientCustomerServiceTicketStatus()
		/// 	when the SqlAccessType is set to DynamicSQL.
		/// </summary>
		/// <param name="idClient"> CustomerServiceTicket.IdClient</param>
		/// <param name="customerServiceTicketStatus"> CustomerServiceTicket.CustomerServiceTicketStatus</param>
		private bool LoadByIdClientCustomerServiceTicketStatusDynamic(System.Int64 idClient, System.Int32 customerServiceTicketStatus)
		{
		    CustomerServiceTicketQuery query = new CustomerServiceTicketQuery();
			// The two equality expressions become the WHERE clause, and all rows matching both are
			// loaded with no paging.
			query.Where(query.IdClient == idClient, query.CustomerServiceTicketStatus == customerServiceTicketStatus);
					
            return this.Load(query);
		}

		
		#endregion
		
		#region LoadByIdClientCustomerServiceTicketStatusStoredProcedure

		/// <summary>
		/// 	Loads a collection of CustomerServiceTicket object(s) from the DataSource using a stored procedure. 
		/// 	This function is called by LoadByIdClientCustomerServiceTicketStatus()
		/// 	when the SqlAccessType is not set to DynamicSQL.
		/// </summary>
		/// <param name="idClient"> CustomerServiceTicket.IdClient</param>
		/// <param name="customerServiceTicketStatus"> CustomerServiceTicket.CustomerServiceTicketStatus</param>
		private bool LoadByIdClientCustomerServiceTicketStatusStoredProcedure(System.Int64 idClient, System.Int32 customerServiceTicketStatus)
		{
			esParameters parms = new esParameters();
			// Only client and status are sent here. The procedure named by spLoadByPrimaryKey must
			// accept this two-parameter set.
			parms.Add("IdClient", idClient);			parms.Add("CustomerServiceTicketStatus", customerServiceTicketStatus);						return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion
		#endregion

					
		#region esLoadByPrimaryKey

		/// <summary>
		/// 	Loads a collection of CustomerServiceTicket object(s) from the DataSource. 
		///  	Use this overload if you want to limit the records returned.
		/// </summary>
		/// <param name="idClient"> Foreign key Client.IdClient FK_CustomerServiceTicket_Client </param>
		/// <param name="customerServiceTicketTable"> CustomerServiceTicket.CustomerServiceTicketTable</param>
		/// <param name="customerServiceTicketFK"> CustomerServiceTicket.CustomerServiceTicketFK</param>
		/// <param name="pageSize"> Specifies the page size.</param>
		/// <param name="pageNumber"> Specifies the page number.</param>
		/// <param name="orderByItem">Column to sort by</param>
		public virtual bool LoadPageByIdClientCustomerServiceTicketTableCustomerServiceTicketFK(System.Int64 idClient, System.Int32 customerServiceTicketTable, System.Int64 customerServiceTicketFK, System.Int32 pageSize, System.Int32 pageNumber, params esOrderByItem[] orderByItem)
		{ 
            CustomerServiceTicketQuery query = new CustomerServiceTicketQuery();
	 		query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
		
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			// The Table and FK columns are filtered together with the client. A row is returned
			// only when all three values match.
			query.Where(query.IdClient.Equal(idClient), query.CustomerServiceTicketTable.Equal(customerServiceTicketTable), query.CustomerServiceTicketFK.Equal(customerServiceTicketFK));			
				
			return this.Load(query);
		}
		
		
		/// <summary>	
		/// Gets the record count for esLoadByPrimaryKey in CustomerServiceTicket object(s).
		/// </summary>
		/// <param name="idClient"> Foreign key Client.IdClient FK_CustomerServiceTicket_Client </param>
		/// <param name="customerServiceTicketTable"> CustomerServiceTicket.CustomerServiceTicketTable</param>
		/// <param name="customerServiceTicketFK"> CustomerServiceTicket.CustomerServiceTicketFK</param>
		public virtual System.Int32 GetRecordCountByIdClientCustomerServiceTicketTableCustomerServiceTicketFK(System.Int64 idClient, System.Int32 customerServiceTicketTable, System.Int64 customerServiceTicketFK)
		{
			DateTime dt1 = DateTime.UtcNow;
		 	
			CustomerServiceTicketQuery query = new CustomerServiceTicketQuery();
			System.Int32 count;

			query.es.CountAll = true;
			// The same three filters as the paged load, counted in one scalar query.
			query.Where(query.IdClient.Equal(idClient), query.CustomerServiceTicketTable.Equal(customerServiceTicketTable), query.CustomerServiceTicketFK.Equal(customerServiceTicketFK));			
			count = (int)query.ExecuteScalar();
		
			DateTime dt2 = DateTime.UtcNow;
			CustomerServiceTicket.LogDatabasePerformance(dt1, dt2, QueryTypes.RecordCount, count,
				((esDynamicQuerySerializable)this.Query).es.LastQuery);		

		    return count;
		} 

		/// <summary>
		/// 	Loads a collection of CustomerServiceTicket object(s) from the DataSource. 
		///  	Use this overload if you want to limit the records returned.
		/// </summary>
		/// <param name="idClient"> Foreign key Client.IdClient FK_CustomerServiceTicket_Client </param>
		/// <param name="customerServiceTicketTable"> CustomerServiceTicket.CustomerServiceTicketTable</param>
		/// <param name="customerServiceTicketFK"> CustomerServiceTicket.CustomerServiceTicketFK</param>
		/// <param name="pageSize"> Specifies the page size.</param>
		/// <param name="pageNumber"> Specifies the page number.</param>
		/// <param name="columnName">Name of column as a string.</param>
		/// <param name="direction">Database.esOrderByDirection enum.</param>
		public virtual bool LoadPageByIdClientCustomerServiceTicketTableCustomerServiceTicketFK(System.Int64 idClient, System.Int32 customerServiceTicketTable, System.Int64 customerServiceTicketFK, System.Int32 pageSize, System.Int32 pageNumber, string columnName, esOrderByDirection direction)
		{ 
            CustomerServiceTicketQuery query = new CustomerServiceTicketQuery();
	 		query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// The sort is added before the Where call, but EntitySpaces places each clause in its
			// own part of the statement, so this call order does not change the SQL.
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.IdClient.Equal(idClient), query.CustomerServiceTicketTable.Equal(customerServiceTicketTable), query.CustomerServiceTicketFK.Equal(customerServiceTicketFK));			
				
			return this.Load(query);
		}
		
		#region esLoadByPrimaryKey

		/// <summary>
		/// 	Loads a collection of CustomerServiceTicket object(s) from the DataSource. 
		///  	Uses a dynamic query when the connection is set to DynamicSQL, otherwise a stored procedure.
		/// </summary>
		/// <param name="idClient"> Foreign key Client.IdClient FK_CustomerServiceTicket_Client </param>
		/// <param name="customerServiceTicketTable"> CustomerServiceTicket.CustomerServiceTicketTable</param>
		/// <param name="customerServiceTicketFK"> CustomerServiceTicket.CustomerServiceTicketFK</param>
		public virtual bool LoadByIdClientCustomerServiceTicketTableCustomerServiceTicketFK(System.Int64 idClient, System.Int32 customerServiceTicketTable, System.Int64 customerServiceTicketFK)
		{
			// This gives us the ability to Load from stored procedures
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				// The choice between dynamic SQL and the stored procedure is made on each call, so
				// changing the connection's access type takes effect on the next load.
				return LoadByIdClientCustomerServiceTicketTableCustomerServiceTicketFKDynamic(idClient, customerServiceTicketTable, customerServiceTicketFK);
			}
			else
			{
				return LoadByIdClientCustomerServiceTicketTableCustomerServiceTicketFKStoredProcedure(idClient, customerServiceTicketTable, customerServiceTicketFK);
			}
			
		}

		#endregion
		
		#region LoadByIdClientCustomerServiceTicketTableCustomerServiceTicketFKDynamic

		/// <summary>
		/// 	Loads a collection of CustomerServiceTicket object(s) from the DataSource with using
		/// 	a Dynamic Query. This function is called by LoadByIdClientCustomerServiceTicketTableCustomerServiceTicketFK()
		/// 	when the SqlAccessType is set to DynamicSQL.
		/// </summary>
		/// <param name="idClient"> Foreign key Client.IdClient FK_CustomerServiceTicket_Client </param>
		/// <param name="customerServiceTicketTable"> CustomerServiceTicket.CustomerServiceTicketTable</param>
		/// <param name="customerServiceTicketFK"> CustomerServiceTicket.CustomerServiceTicketFK</param>
		private bool LoadByIdClientCustomerServiceTicketTableCustomerServiceTicketFKDynamic(System.Int64 idClient, System.Int32 customerServiceTicketTable, System.Int64 customerServiceTicketFK)
		{
		    CustomerServiceTicketQuery query = new CustomerServiceTicketQuery();
			// The dynamic form matches the stored procedure path by filtering on the same three
			// columns.
			query.Where(query.IdClient == idClient, query.CustomerServiceTicketTable == customerServiceTicketTable, query.CustomerServiceTicketFK == customerServiceTicketFK);
					
            return this.Load(query);
		}

		
		#endregion
		
		#region LoadByIdClientCustomerServiceTicketTableCustomerServiceTicketFKStoredProcedure

		/// <summary>
		/// 	Loads a collection of CustomerServiceTicket object(s) from the DataSource using a stored procedure. 
		/// 	This function is called by LoadByIdClientCustomerServiceTicketTableCustomerServiceTicketFK()
		/// 	when the SqlAccessType is not set to DynamicSQL.
		/// </summary>
		/// <param name="idClient"> Foreign key Client.IdClient FK_CustomerServiceTicket_Client </param>
		/// <param name="customerServiceTicketTable"> CustomerServiceTicket.CustomerServiceTicketTable</param>
		/// <param name="customerServiceTicketFK"> CustomerServiceTicket.CustomerServiceTicketFK</param>
		private bool LoadByIdClientCustomerServiceTicketTableCustomerServiceTicketFKStoredProcedure(System.Int64 idClient, System.Int32 customerServiceTicketTable, System.Int64 customerServiceTicketFK)
		{
			esParameters parms = new esParameters();
			// Table and FK are sent beside the client. The table value is an Int32 and the FK an
			// Int64, matching the column types used in the dynamic path.
			parms.Add("IdClient", idClient);			parms.Add("CustomerServiceTicketTable", customerServiceTicketTable);			parms.Add("CustomerServiceTicketFK", customerServiceTicketFK);						return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion
		#endregion

				#region esLoadByPrimaryKey

		/// <summary>
		/// 	Loads a collection of CustomerServiceTicket object(s) from the DataSource. 
		///  	Use this overload if you want to limit the records returned.
		/// </summary>
		/// <param name="idClient"> CustomerServiceTicket.IdClient</param>
		/// <param name="customerServiceTicketAssignedTime"> CustomerServiceTicket.CustomerServiceTicketAssignedTime</param>
		/// <param name="pageSize"> Specifies the page size.</param>
		/// <param name="pageNumber"> Specifies the page number.</param>
		/// <param name="orderByItem">Column to sort by</param>
		public virtual bool LoadPageByIdClientCustomerServiceTicketAssignedTime(System.Int64 idClient, System.DateTime customerServiceTicketAssignedTime, System.Int32 pageSize, System.Int32 pageNumber, params esOrderByItem[] orderByItem)
		{ 
            CustomerServiceTicketQuery query = new CustomerServiceTicketQuery();
	 		query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
		
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			// DateTime equality matches only rows whose assigned time is exactly this value, down
			// to the stored precision. A value that differs by any fraction finds no rows.
			query.Where(query.IdClient.Equal(idClient), query.CustomerServiceTicketAssignedTime.Equal(customerServiceTicketAssignedTime));			
				
			return this.Load(query);
		}
		
		
		/// <summary>	
		/// Gets the record count for esLoadByPrimaryKey in CustomerServiceTicket object(s).
		/// </summary>
		/// <param name="idClient"> CustomerServiceTicket.IdClient</param>
		/// <param name="customerServiceTicketAssignedTime"> CustomerServiceTicket.CustomerServiceTicketAssignedTime</param>
		public virtual System.Int32 GetRecordCountByIdClientCustomerServiceTicketAssignedTime(System.Int64 idClient, System.DateTime customerServiceTicketAssignedTime)
		{
			DateTime dt1 = DateTime.UtcNow;
		 	
			CustomerServiceTicketQuery query = new CustomerServiceTicketQuery();
			System.Int32 count;

			query.es.CountAll = true;
			// Counting by an exact assigned time has the same precision rule as the paged load. A
			// time that is off by any fraction counts zero.
			query.Where(query.IdClient.Equal(idClient), query.CustomerServiceTicketAssignedTime.Equal(customerServiceTicketAssignedTime));			
			count = (int)query.ExecuteScalar();
		
			DateTime dt2 = DateTime.UtcNow;
			CustomerServiceTicket.LogDatabasePerformance(dt1, dt2, QueryTypes.RecordCount, count,
				((esDynamicQuerySerializable)this.Query).es.LastQuery);		

		    return count;
		} 

		/// <summary>
		/// 	Loads a collection of CustomerServiceTicket object(s) from the DataSource. 
		///  	Use this overload if you want to limit the records returned.
		/// </summary>
		/// <param name="idClient"> CustomerServiceTicket.IdClient</param>
		/// <param name="customerServiceTicketAssignedTime"> CustomerServiceTicket.CustomerServiceTicketAssignedTime</param>
		/// <param name="pageSize"> Specifies the page size.</param>
		/// <param name="pageNumber"> Specifies the page number.</param>
		/// <param name="columnName">Name of column as a string.</param>
		/// <param name="direction">Database.esOrderByDirection enum.</param>
		public virtual bool LoadPageByIdClientCustomerServiceTicketAssignedTime(System.Int64 idClient, System.DateTime customerServiceTicketAssignedTime, System.Int32 pageSize, System.Int32 pageNumber, string columnName, esOrderByDirection direction)
		{ 
            CustomerServiceTicketQuery query = new CustomerServiceTicketQuery();
	 		query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.IdClient.Equal(idClient), query.CustomerServiceTicketAssignedTime.Equal(customerServiceTicketAssignedTime));			
				
			return this.Load(query);
		}
		
		#region esLoadByPrimaryKey

		/// <summary>
		/// 	Loads a collection of CustomerServiceTicket object(s) from the DataSource. 
		///  	Uses a dynamic query when the connection is set to DynamicSQL, otherwise a stored procedure.
		/// </summary>
		/// <param name="idClient"> CustomerServiceTicket.IdClient</param>
		/// <param name="customerServiceTicketAssignedTime"> CustomerServiceTicket.CustomerServiceTicketAssignedTime</param>
		public virtual bool LoadByIdClientCustomerServiceTicketAssignedTime(System.Int64 idClient, System.DateTime customerServiceTicketAssignedTime)
		{
			// This gives us the ability to Load from stored procedures
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				// In either path the assigned time is compared for exact equality.
				return LoadByIdClientCustomerServiceTicketAssignedTimeDynamic(idClient, customerServiceTicketAssignedTime);
			}
			else
			{
				return LoadByIdClientCustomerServiceTicketAssignedTimeStoredProcedure(idClient, customerServiceTicketAssignedTime);
			}
			
		}

		#endregion
		
		#region LoadByIdClientCustomerServiceTicketAssignedTimeDynamic

		/// <summary>
		/// 	Loads a collection of CustomerServiceTicket object(s) from the DataSource with using
		/// 	a Dynamic Query. This function is called by LoadByIdClientCustomerServiceTicketAssignedTime()
		/// 	when the SqlAccessType is set to DynamicSQL.
		/// </summary>
		/// <param name="idClient"> CustomerServiceTicket.IdClient</param>
		/// <param name="customerServiceTicketAssignedTime"> CustomerServiceTicket.CustomerServiceTicketAssignedTime</param>
		private bool LoadByIdClientCustomerServiceTicketAssignedTimeDynamic(System.Int64 idClient, System.DateTime customerServiceTicketAssignedTime)
		{
		    CustomerServiceTicketQuery query = new CustomerServiceTicketQuery();
			// An exact DateTime match applies here too. The query asks for equality, not a range.
			query.Where(query.IdClient == idClient, query.CustomerServiceTicketAssignedTime == customerServiceTicketAssignedTime);
					
            return this.Load(query);
		}

		
		#endregion
		
		#region LoadByIdClientCustomerServiceTicketAssignedTimeStoredProcedure

		/// <summary>
		/// 	Loads a collection of CustomerServiceTicket object(s) from the DataSource using a stored procedure. 
		/// 	This function is called by LoadByIdClientCustomerServiceTicketAssignedTime()
		/// 	when the SqlAccessType is not set to DynamicSQL.
		/// </summary>
		/// <param name="idClient"> CustomerServiceTicket.IdClient</param>
		/// <param name="customerServiceTicketAssignedTime"> CustomerServiceTicket.CustomerServiceTicketAssignedTime</param>
		private bool LoadByIdClientCustomerServiceTicketAssignedTimeStoredProcedure(System.Int64 idClient, System.DateTime customerServiceTicketAssignedTime)
		{
			esParameters parms = new esParameters();
			// The DateTime is passed as is. Any rounding to the column's precision happens in the
			// database.
			parms.Add("IdClient", idClient);			parms.Add("CustomerServiceTicketAssignedTime", customerServiceTicketAssignedTime);						return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion
		#endregion

					
		#region esLoadByPrimaryKey

		/// <summary>
		/// 	Loads a collection of CustomerServiceTicket object(s) from the DataSource. 
		///  	Use this overload if you want to limit the records returned.
		/// </summary>
		/// <param name="idClient"> Foreign key Client.IdClient FK_CustomerServiceTicket_Client </param>
		/// <param name="customerServiceTicketCreatedDate"> CustomerServiceTicket.CustomerServiceTicketCreatedDate</param>
		/// <param name="customerServiceTicketType"> CustomerServiceTicket.CustomerServiceTicketType</param>
		/// <param name="pageSize"> Specifies the page size.</param>
		/// <param name="pageNumber"> Specifies the page number.</param>
		/// <param name="orderByItem">Column to sort by</param>
		public virtual bool LoadPageByIdClientCustomerServiceTicketCreatedDateCustomerServiceTicketType(System.Int64 idClient, System.DateTime customerServiceTicketCreatedDate, System.Int32 customerServiceTicketType, System.Int32 pageSize, System.Int32 pageNumber, params esOrderByItem[] orderByItem)
		{ 
            CustomerServiceTicketQuery query = new CustomerServiceTicketQuery();
	 		query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
		
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			// CreatedDate is matched with plain equality, so a value that carries a time part only
			// matches rows stored with that same time.
			query.Where(query.IdClient.Equal(idClient), query.CustomerServiceTicketCreatedDate.Equal(customerServiceTicketCreatedDate), query.CustomerServiceTicketType.Equal(customerServiceTicketType));			
				
			return this.Load(query);
		}
		
		
		/// <summary>	
		/// Gets the record count for esLoadByPrimaryKey in CustomerServiceTicket object(s).
		/// </summary>
		/// <param name="idClient"> Foreign key Client.IdClient FK_CustomerServiceTicket_Client </param>
		/// <param name="customerServiceTicketCreatedDate"> CustomerServiceTicket.CustomerServiceTicketCreatedDate</param>
		/// <param name="customerServiceTicketType"> CustomerServiceTicket.CustomerServiceTicketType</param>
		public virtual System.Int32 GetRecordCountByIdClientCustomerServiceTicketCreatedDateCustomerServiceTicketType(System.Int64 idClient, System.DateTime customerServiceTicketCreatedDate, System.Int32 customerServiceTicketType)
		{
			DateTime dt1 = DateTime.UtcNow;
		 	
			CustomerServiceTicketQuery query = new CustomerServiceTicketQuery();
			System.Int32 count;

			query.es.CountAll = true;
			// The count uses the same three equality filters as the paged load, so the count and
			// the pages describe the same set of rows.
			query.Where(query.IdClient.Equal(idClient), query.CustomerServiceTicketCreatedDate.Equal(customerServiceTicketCreatedDate), query.CustomerServiceTicketType.Equal(customerServiceTicketType));			
			count = (int)query.ExecuteScalar();
		
			DateTime dt2 = DateTime.UtcNow;
			CustomerServiceTicket.LogDatabasePerformance(dt1, dt2, QueryTypes.RecordCount, count,
				((esDynamicQuerySerializable)this.Query).es.LastQuery);		

		    return count;
		} 

		/// <summary>
		/// 	Loads a collection of CustomerServiceTicket object(s) from the DataSource. 
		///  	Use this overload if you want to limit the records returned.
		/// </summary>
		/// <param name="idClient"> Foreign key Client.IdClient FK_CustomerServiceTicket_Client </param>
		/// <param name="customerServiceTicketCreatedDate"> CustomerServiceTicket.CustomerServiceTicketCreatedDate</param>
		/// <param name="customerServiceTicketType"> CustomerServiceTicket.CustomerServiceTicketType</param>
		/// <param name="pageSize"> Specifies the page size.</param>
		/// <param name="pageNumber"> Specifies the page number.</param>
		/// <param name="columnName">Name of column as a string.</param>
		/// <param name="direction">Database.esOrderByDirection enum.</param>
		public virtual bool LoadPageByIdClientCustomerServiceTicketCreatedDateCustomerServiceTicketType(System.Int64 idClient, System.DateTime customerServiceTicketCreatedDate, System.Int32 customerServiceTicketType, System.Int32 pageSize, System.Int32 pageNumber, string columnName, esOrderByDirection direction)
		{ 
            CustomerServiceTicketQuery query = new CustomerServiceTicketQuery();
	 		query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.IdClient.Equal(idClient), query.CustomerServiceTicketCreatedDate.Equal(customerServiceTicketCreatedDate), query.CustomerServiceTicketType.Equal(customerServiceTicketType));			
				
			return this.Load(query);
		}
		
		#region esLoadByPrimaryKey

		/// <summary>
		/// 	Loads a collection of CustomerServiceTicket object(s) from the DataSource. 
		///  	Uses a dynamic query when the connection is set to DynamicSQL, otherwise a stored procedure.
		/// </summary>
		/// <param name="idClient"> Foreign key Client.IdClient FK_CustomerServiceTicket_Client </param>
		/// <param name="customerServiceTicketCreatedDate"> CustomerServiceTicket.CustomerServiceTicketCreatedDate</param>
		/// <param name="customerServiceTicketType"> CustomerServiceTicket.CustomerServiceTicketType</param>
		public virtual bool LoadByIdClientCustomerServiceTicketCreatedDateCustomerServiceTicketType(System.Int64 idClient, System.DateTime customerServiceTicketCreatedDate, System.Int32 customerServiceTicketType)
		{
			// This gives us the ability to Load from stored procedures
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				// The same dispatch rule applies: DynamicSQL uses the query builder, and any other
				// access type uses the stored procedure.
				return LoadByIdClientCustomerServiceTicketCreatedDateCustomerServiceTicketTypeDynamic(idClient, customerServiceTicketCreatedDate, customerServiceTicketType);
			}
			else
			{
				return LoadByIdClientCustomerServiceTicketCreatedDateCustomerServiceTicketTypeStoredProcedure(idClient, customerServiceTicketCreatedDate, customerServiceTicketType);
			}
			
		}

		#endregion
		
		#region LoadByIdClientCustomerServiceTicketCreatedDateCustomerServiceTicketTypeDynamic

		/// <summary>
		/// 	Loads a collection of CustomerServiceTicket object(s) from the DataSource with using
		/// 	a Dynamic Query. This function is called by LoadByIdClientCustomerServiceTicketCreatedDateCustomerServiceTicketType()
		/// 	when the SqlAccessType is set to DynamicSQL.
		/// </summary>
		/// <param name="idClient"> Foreign key Client.IdClient FK_CustomerServiceTicket_Client </param>
		/// <param name="customerServiceTicketCreatedDate"> CustomerServiceTicket.CustomerServiceTicketCreatedDate</param>
		/// <param name="customerServiceTicketType"> CustomerServiceTicket.CustomerServiceTicketType</param>
		private bool LoadByIdClientCustomerServiceTicketCreatedDateCustomerServiceTicketTypeDynamic(System.Int64 idClient, System.DateTime customerServiceTicketCreatedDate, System.Int32 customerServiceTicketType)
		{
		    CustomerServiceTicketQuery query = new CustomerServiceTicketQuery();
			// Client, created date and type must all match exactly for a row to load.
			query.Where(query.IdClient == idClient, query.CustomerServiceTicketCreatedDate == customerServiceTicketCreatedDate, query.CustomerServiceTicketType == customerServiceTicketType);
					
            return this.Load(query);
		}

		
		#endregion
		
		#region LoadByIdClientCustomerServiceTicketCreatedDateCustomerServiceTicketTypeStoredProcedure

		/// <summary>
		/// 	Loads a collection of CustomerServiceTicket object(s) from the DataSource using a stored procedure. 
		/// 	This function is called by LoadByIdClientCustomerServiceTicketCreatedDateCustomerServiceTicketType()
		/// 	when the SqlAccessType is not set to DynamicSQL.
		/// </summary>
		/// <param name="idClient"> Foreign key Client.IdClient FK_CustomerServiceTicket_Client </param>
		/// <param name="customerServiceTicketCreatedDate"> CustomerServiceTicket.CustomerServiceTicketCreatedDate</param>
		/// <param name="customerServiceTicketType"> CustomerServiceTicket.CustomerServiceTicketType</param>
		private bool LoadByIdClientCustomerServiceTicketCreatedDateCustomerServiceTicketTypeStoredProcedure(System.Int64 idClient, System.DateTime customerServiceTicketCreatedDate, System.Int32 customerServiceTicketType)
		{
			esParameters parms = new esParameters();
			// The three parameters go to the same spLoadByPrimaryKey name used by the other
			// overloads.
			parms.Add("IdClient", idClient);			parms.Add("CustomerServiceTicketCreatedDate", customerServiceTicketCreatedDate);			parms.Add("CustomerServiceTicketType", customerServiceTicketType);						return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion
		#endregion

		#endregion
		
		#region Query Logic		
		protected void InitQuery(CustomerServiceTicketQuery query)
		{
			// Without this delegate the query would run but its rows would not be placed into this
			// collection.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				// The connection is read through the IEntityCollection interface so the query
				// shares this collection's connection settings, including the name chosen from the
				// database group.
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		#region QueryLoaded

		protected override void HookupQuery(esDynamicQuery query)
		{
			// The base class passes a general esDynamicQuery. The cast throws InvalidCastException
			// if any other query type reaches this collection.
			this.InitQuery((CustomerServiceTicketQuery)query);
		}

		#endregion
		
		/// <summary>
		/// If there was a query specified when the collection was loaded, the
		/// query will be returned. If no query was provided, a default query
		/// accessor is returned.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public CustomerServiceTicketQuery Query
		{
			get
			{
				// The query is created on first access and then reused. Load replaces it with the
				// caller's query, so afterwards this property returns the last query loaded.
				if (this.query == null)
				{
					this.query = new CustomerServiceTicketQuery();
					// A lazily created query is initialized the same way as one passed to Load, so
					// both share the load hook and connection.
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		/// <summary>
		/// 	Loads the collection using a query.
		/// </summary>
		/// <param name="query"> CustomerServiceTicketQuery accessor class used to load the collection.</param>
		public bool Load(CustomerServiceTicketQuery query)
		{
			DateTime dt1 = DateTime.UtcNow;
			
			// This assignment must come before the Query getter is read below. The getter returns
			// this.query, so reading it first would build a fresh default query, and that query,
			// not the caller's, would run.
			this.query = query;
			
			// The group stored on the query replaces whatever this collection held before,
			// including a value set through ForceDataBaseGroup. The group that counts for this
			// load, and for the entities it returns, is the one carried by the query.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
											
			// InitQuery hooks the load delegate so the results fill this collection. It attaches
			// this collection's connection only when the query has none of its own, so a
			// connection the caller set on the query is kept.
			this.InitQuery(query);
			
			// The result comes from the query now held in this.query, which is the argument passed
			// in.
			bool retval = this.Query.Load();

			DateTime dt2 = DateTime.UtcNow;
			// The logged row count is this.Count after the load. For a paged query that is the
			// size of the returned page, not the total that matches the filter.
			CustomerServiceTicket.LogDatabasePerformance(dt1, dt2, QueryTypes.Load, this.Count,
				((esDynamicQuerySerializable)this.Query).es.LastQuery);
			
			// Only a positive group is pushed down to the loaded entities. With zero or a negative
			// value, each entity keeps the connection it chose for itself. This step runs after
			// the load, so it covers exactly the rows now in the collection.
			if (this.forceDatabaseGroup > 0)
			{
				foreach(CustomerServiceTicket entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			return retval;	
		}

		/// <summary>
		/// This is a hook into the Dynamic Query Engine.
		/// </summary>		
		protected override esDynamicQuery GetDynamicQuery()
		{
			// This follows the same lazy rule as the Query property. Both return the same
			// instance, so the dynamic query engine and callers see one query.
			if (this.query == null)
			{
				this.query = new CustomerServiceTicketQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}
		
		#endregion	
	}
}
