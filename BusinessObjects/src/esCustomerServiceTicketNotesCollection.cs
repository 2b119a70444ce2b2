#region Using directives

using System;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

#endregion

namespace BusinessObjects
{
	/// <summary>
	/// Base collection for the CustomerServiceTicketNotes table. Every load is meant to pass
	/// through Load(query) so that it is timed and logged, and so that a forced database group
	/// reaches the loaded entities.
	/// </summary>
	[Serializable]
	abstract public class esCustomerServiceTicketNotesCollection : esEntityCollection<CustomerServiceTicketNotes>
	{
		public esCustomerServiceTicketNotesCollection()
		{
			// At construction forceDatabaseGroup is still 0, because the field initializer runs
			// before this body. The collection therefore starts on the default read-write SQL1
			// connection.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CustomerServiceTicketNotes", "Constructor");
		}
		
		/// <summary>
		/// Zero means no forced group. Load copies this value from the query, and only values above
		/// 0 are pushed down to each loaded entity.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The field must be set before the name is resolved, because GetSqlConnName reads it
			// to choose the group.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CustomerServiceTicketNotes", "ForceDataBaseGroup");
		}
		
		#region Query Logic
		/// <summary>
		/// The framework passes in its own query here. The cast assumes the query is always a
		/// CustomerServiceTicketNotesQuery.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((CustomerServiceTicketNotesQuery)query);
		}
		#endregion
		

		protected override IMetadata Meta
		{
			get { return CustomerServiceTicketNotesMetadata.Meta(); }
		}


		protected override string GetCollectionName()
		{
			return "CustomerServiceTicketNotesCollection";
		}


		#region LoadPage*

		/// <summary>
		/// Loads a 'page' of the the 'CustomerServiceTicketNotes' table
		/// </summary>
		/// <param name="orderByItem">An array of OrderByItem names to order the objects to select.</param>
        /// <param name="pageSize">Size of the rows to retrieve.</param>
        /// <param name="pageNumber">The page to retrieve starting at 1.</param>
		/// <returns>True on success, false on failure and check collection's Error property to see Exception encountered.</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// This query connects read-only (SQL1RO) through its constructor. If the query has no
			// connection yet, InitQuery inside Load gives it this collection's connection.
			CustomerServiceTicketNotesQuery query = new CustomerServiceTicketNotesQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
            // With an empty params array no OrderBy is added, and the row order of the page is
            // left to the database.
            if(orderByItem.Length > 0)
            {
                query.OrderBy(orderByItem);
            }

			return this.Load(query);
		}
		
		/// <summary>
		/// Loads a 'page' of the the 'CustomerServiceTicketNotes' table
		/// </summary>
		/// <param name="columnName">The name of the column to sort on.</param>
		/// <param name="direction">The direction to use when sorting either Ascending or Descending.</param>
        /// <param name="pageSize">Size of the rows to retrieve.</param>
        /// <param name="pageNumber">The page to retrieve starting at 1.</param>
		/// <returns>True on success, false on failure and check collection's Error property to see Exception encountered.</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			CustomerServiceTicketNotesQuery query = new CustomerServiceTicketNotesQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Only an exactly empty name skips sorting. A null columnName is not equal to
			// string.Empty, so it is passed on to OrderBy.
			if (columnName != string.Empty) query.OrderBy(columnName, direction);

			return this.Load(query);
		}
		#endregion

		#region GetRecordCount

		/// <summary>
		/// Returns the record count for the entire CustomerServiceTicketNotes table
		/// </summary>
		public virtual int GetRecordCount()
		{
			DateTime dbPerfStart = DateTime.UtcNow;
			CustomerServiceTicketNotesQuery query = new CustomerServiceTicketNotesQuery();

            // The count query takes the collection's forced group so that it counts on the same
            // database group that loads use.
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			// The cast assumes the scalar is boxed as an int. A different numeric type from the
			// provider would throw an InvalidCastException here.
			int val = (int)query.ExecuteScalar();
			DateTime dbPerfStop = DateTime.UtcNow;
            // The logged SQL is this.Query.es.LastQuery, not the SQL of the local count query. It
            // may therefore show the collection's last load instead of this count.
            CustomerServiceTicketNotes.LogDatabasePerformance(dbPerfStart, dbPerfStop, QueryTypes.RecordCount, val, this.Query.es.LastQuery);
			return val;
		}
		#endregion
		
		#region LoadPageByIdCustomerServiceTicketCustomerServiceTicketNoteStatus
		
		/// <summary>
		/// Loads a 'page' of the the 'CustomerServiceTicketNotes' table
		/// </summary>
		/// <param name="orderByItem">An array of OrderByItem names to order the objects to select.</param>
        /// <param name="pageSize">Size of the rows to retrieve.</param>
        /// <param name="pageNumber">The page to retrieve starting at 1.</param>
		/// <returns>True on success, false on failure and check collection's Error property to see Exception encountered.</returns>
		public virtual bool LoadPageByIdCustomerServiceTicketCustomerServiceTicketNoteStatus(System.Int64 idCustomerServiceTicket, System.Int32 customerServiceTicketNoteStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			CustomerServiceTicketNotesQuery query = new CustomerServiceTicketNotesQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
            if(orderByItem.Length > 0)
            {
                query.OrderBy(orderByItem);
            }
            // Both filters are joined with AND, so a row must match the ticket and the status. The
            // Int64/Int32 widths match the column metadata.
            query.Where(query.IdCustomerServiceTicket.Equal(idCustomerServiceTicket), query.CustomerServiceTicketNoteStatus.Equal(customerServiceTicketNoteStatus));

			return this.Load(query);
		}
		
		/// <summary>
		/// Returns the record count for the 'CustomerServiceTicketNotes' table with the
		/// following filter(s).
		/// IdCustomerServiceTicket
		/// CustomerServiceTicketNoteStatus
		/// </summary>
		public virtual int GetRecordCountByIdCustomerServiceTicketCustomerServiceTicketNoteStatus(System.Int64 idCustomerServiceTicket, System.Int32 customerServiceTicketNoteStatus)
		{
			DateTime dbPerfStart = DateTime.UtcNow;
			CustomerServiceTicketNotesQuery query = new CustomerServiceTicketNotesQuery();
			query.es.CountAll = true;
			// This overload does not copy forceDatabaseGroup, unlike GetRecordCount(). The count
			// runs on the query's default read-only connection.
			query.Where(query.IdCustomerServiceTicket.Equal(idCustomerServiceTicket), query.CustomerServiceTicketNoteStatus.Equal(customerServiceTicketNoteStatus));
			int val = (int)query.ExecuteScalar();
			DateTime dbPerfStop = DateTime.UtcNow;
			// As in GetRecordCount, the logged SQL comes from the collection's Query and not from
			// this count query.
			CustomerServiceTicketNotes.LogDatabasePerformance(dbPerfStart, dbPerfStop, QueryTypes.RecordCount, val, this.Query.es.LastQuery);
			return val;
		}
		#endregion
		
		#region LoadPageByIdCustomerServiceTicketCustomerServiceTicketNoteStatus
		
		/// <summary>
		/// Loads a 'page' of the the 'CustomerServiceTicketNotes' table
		/// </summary>
		/// <param name="columnName">The name of the column to sort on.</param>
		/// <param name="direction">The direction to use when sorting either Ascending or Descending.</param>
        /// <param name="pageSize">Size of the rows to retrieve.</param>
        /// <param name="pageNumber">The page to retrieve starting at 1.</param>
		/// <returns>True on success, false on failure and check collection's Error property to see Exception encountered.</returns>
		public virtual bool LoadPageByIdCustomerServiceTicketCustomerServiceTicketNoteStatus(System.Int64 idCustomerServiceTicket, System.Int32 customerServiceTicketNoteStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			CustomerServiceTicketNotesQuery query = new CustomerServiceTicketNotesQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != string.Empty) query.OrderBy(columnName, direction);
            query.Where(query.IdCustomerServiceTicket.Equal(idCustomerServiceTicket), query.CustomerServiceTicketNoteStatus.Equal(customerServiceTicketNoteStatus));

			return this.Load(query);
		}
		#endregion
		

		#region LoadByIdCustomerServiceTicketCustomerServiceTicketNoteStatus
		
		/// <summary>
		/// Loads an collection of CustomerServiceTicketNotes objects from the CustomerServiceTicketNotes table
		/// by IdCustomerServiceTicket and CustomerServiceTicketNoteStatus utilizing the provider's currently
		/// configured SqlAccessType.
		/// </summary>
		/// <param name="idCustomerServiceTicket">System.Int64</param>
		/// <param name="customerServiceTicketNoteStatus">System.Int32</param>
		/// <returns>True on success, false on failure. Also check the Error and es.Connection.Messages properties in the case
		/// of failures.</returns>
		public virtual bool LoadByIdCustomerServiceTicketCustomerServiceTicketNoteStatus(System.Int64 idCustomerServiceTicket, System.Int32 customerServiceTicketNoteStatus)
		{
			// Every SqlAccessType ends in the dynamic query; no procedure loads by these columns.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdCustomerServiceTicketCustomerServiceTicketNoteStatusDynamic(idCustomerServiceTicket, customerServiceTicketNoteStatus);
			else
				return this.LoadByIdCustomerServiceTicketCustomerServiceTicketNoteStatusStoredProcedure(idCustomerServiceTicket, customerServiceTicketNoteStatus);
		}
		
		/// <summary>
		/// Loads an collection of CustomerServiceTicketNotes objects from the CustomerServiceTicketNotes table by IdCustomerServiceTicket and CustomerServiceTicketNoteStatus using a dynamic query.
		/// </summary>
		/// <param name="idCustomerServiceTicket">System.Int64</param>
		/// <param name="customerServiceTicketNoteStatus">System.Int32</param>
		/// <returns>True on success, false on failure.</returns>
		private bool LoadByIdCustomerServiceTicketCustomerServiceTicketNoteStatusDynamic(System.Int64 idCustomerServiceTicket, System.Int32 customerServiceTicketNoteStatus)
		{
			CustomerServiceTicketNotesQuery query = new CustomerServiceTicketNotesQuery();
			query.Where(query.IdCustomerServiceTicket == idCustomerServiceTicket, query.CustomerServiceTicketNoteStatus == customerServiceTicketNoteStatus);
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads an collection of CustomerServiceTicketNotes objects from the CustomerServiceTicketNotes table by IdCustomerServiceTicket and CustomerServiceTicketNoteStatus for stored-procedure connections, through the same dynamic query.
		/// </summary>
		/// <param name="idCustomerServiceTicket">System.Int64</param>
		/// <param name="customerServiceTicketNoteStatus">System.Int32</param>
		/// <returns>True on success, false on failure.</returns>
		private bool LoadByIdCustomerServiceTicketCustomerServiceTicketNoteStatusStoredProcedure(System.Int64 idCustomerServiceTicket, System.Int32 customerServiceTicketNoteStatus)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByIdCustomerServiceTicketCustomerServiceTicketNoteStatusDynamic(idCustomerServiceTicket, customerServiceTicketNoteStatus);
		}
		#endregion

		#region Properties	
		
		/// <summary>
		/// Hidden from designer property grids.
		/// </summary>
		[BrowsableAttribute(false)]
		public CustomerServiceTicketNotesQuery Query
		{
			get
			{
				// Created on first access, so later reads return the query that the last Load
				// stored.
				if(this.query == null)
				{
					this.query = new CustomerServiceTicketNotesQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}

        /// <summary>
        /// All loads should be going through this method. It logs the load for
        /// database performance monitoring.
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public bool Load(CustomerServiceTicketNotesQuery query)
        {
            DateTime dbPerfStart = DateTime.UtcNow;
            // The passed query replaces the stored one. Query, GetDynamicQuery and the count
            // logging then all refer to this query.
            this.query = query;
            // The query's group overwrites the collection's group. A query without a forced group
            // first takes the collection's group.
            if (this.query.forceDatabaseGroup == 0 && this.forceDatabaseGroup > 0)
                this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;
            // InitQuery must run before Load so that the OnLoadDelegate is wired and the query has
            // a connection.
            this.InitQuery(this.query);
            bool success = this.Query.Load();
            DateTime dbPerfStop = DateTime.UtcNow;
            // The logged row count is this.Count after loading, which is 0 when the load fails.
            CustomerServiceTicketNotes.LogDatabasePerformance(dbPerfStart, dbPerfStop, QueryTypes.Load, this.Count, this.Query.es.LastQuery);
            // Loaded entities are sent to the forced group so that their own later saves or
            // reloads use the same database group.
            if (this.forceDatabaseGroup > 0)
            {
                foreach (CustomerServiceTicketNotes obj in this)
                {
                    obj.ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }
            return success;
        }
		#endregion
		
		#region Query Logic

		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new CustomerServiceTicketNotesQuery();
				this.InitQuery(this.query);
			}	
			return this.query;
		}
		
		protected void InitQuery(CustomerServiceTicketNotesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			// An existing connection, such as a read-only one set by the query constructor, is
			// kept. Only a query without any connection borrows the collection's connection.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		#endregion
		
		private CustomerServiceTicketNotesQuery query;
	}



}
