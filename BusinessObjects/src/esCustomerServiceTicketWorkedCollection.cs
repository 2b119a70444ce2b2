using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.ComponentModel;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Generated base for a list of worked-time records; loads default to the read-only connection
	/// given by each new query.
	/// </summary>
	[Serializable]
	public abstract class esCustomerServiceTicketWorkedCollection : esEntityCollection<CustomerServiceTicketWorked>
	{
	    internal int forceDatabaseGroup = 0;
		private CustomerServiceTicketWorkedQuery query;
		
		public esCustomerServiceTicketWorkedCollection()
		{			
			// forceDatabaseGroup is still 0 here, so the collection starts on the SQL1 connection
			// of the default group.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CustomerServiceTicketWorked", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CustomerServiceTicketWorked", "ForceDataBaseGroup");
		}
		
		protected override IMetadata Meta
		{
			get { return CustomerServiceTicketWorkedMetadata.Meta(); }
		}


		protected override string GetCollectionName()
		{
			return "CustomerServiceTicketWorkedCollection";
		}

		#region LoadPageBy

		/// <summary>
		/// Load from page by.
		/// </summary>
		/// <remarks>
		/// The entity must be attached to an EntitySpaces esProviderFactory for loading to work, otherwise the load fails.
		/// Loading will use the esDefault esProviderFactory if available.
		/// </remarks>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// This query never gets forceDatabaseGroup, so Load takes group 0 from it and clears
			// any group set earlier on the collection.
			CustomerServiceTicketWorkedQuery query = new CustomerServiceTicketWorkedQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// With no order items the page order is left to the provider, so pages may overlap or
			// skip rows between calls.
			if (orderByItem.Length > 0)
			{
                query.OrderBy(orderByItem);
			}

			return this.Load(query);
		}
		
		/// <summary>
		/// Load from page by.
		/// </summary>
		/// <remarks>
		/// The entity must be attached to an EntitySpaces esProviderFactory for loading to work, otherwise the load fails.
		/// Loading will use the esDefault esProviderFactory if available.
		/// </remarks>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			CustomerServiceTicketWorkedQuery query = new CustomerServiceTicketWorkedQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// A null columnName passes this test and goes on to OrderBy.
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			return Load(query);
		}
		#endregion

		#region GetRecordCount

		public virtual int GetRecordCount()
		{
			System.DateTime start = System.DateTime.UtcNow;
			CustomerServiceTicketWorkedQuery query = new CustomerServiceTicketWorkedQuery();
			// Unlike the other counts here, this one honours the forced group.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			// The cast assumes the scalar comes back as an int; a count over int.MaxValue does not
			// fit.
			int count = (int)query.ExecuteScalar();
			System.DateTime end = System.DateTime.UtcNow;
            // The query text logged is this.Query's last query, not the count query just run.
            CustomerServiceTicketWorked.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}
		#endregion

        #region LoadPageByIdCustomerServiceTicket

		/// <summary>
		/// Load from page by.
		/// </summary>
		/// <remarks>
		/// The entity must be attached to an EntitySpaces esProviderFactory for loading to work, otherwise the load fails.
		/// Loading will use the esDefault esProviderFactory if available.
		/// </remarks>
        public virtual bool LoadPageByIdCustomerServiceTicket(System.Int64 idCustomerServiceTicket, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			CustomerServiceTicketWorkedQuery query = new CustomerServiceTicketWorkedQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
			{
                query.OrderBy(orderByItem);
			}

            // The filter applies before paging, so pageNumber counts pages within this ticket
            // only.
            query.Where(query.IdCustomerServiceTicket == idCustomerServiceTicket);

			return this.Load(query);
		}
		
		/// <summary>
		/// Gets the record count for an IdCustomerServiceTicket.
		/// </summary>
        public virtual int GetRecordCountByIdCustomerServiceTicket(System.Int64 idCustomerServiceTicket)
        {
        	System.DateTime start = System.DateTime.UtcNow;
            CustomerServiceTicketWorkedQuery query = new CustomerServiceTicketWorkedQuery();
            if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
            query.es.CountAll = true;
            query.Where(query.IdCustomerServiceTicket == idCustomerServiceTicket);
            int count = (int)query.ExecuteScalar();
            System.DateTime end = System.DateTime.UtcNow;
            CustomerServiceTicketWorked.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
            return count;
        }
        #endregion

        #region LoadPageByIdCustomerServiceTicket - By Column
		/// <summary>
		/// Load from page by.
		/// </summary>
		/// <remarks>
		/// The entity must be attached to an EntitySpaces esProviderFactory for loading to work, otherwise the load fails.
		/// Loading will use the esDefault esProviderFactory if available.
		/// </remarks>
        public virtual bool LoadPageByIdCustomerServiceTicket(System.Int64 idCustomerServiceTicket, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			CustomerServiceTicketWorkedQuery query = new CustomerServiceTicketWorkedQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}

            query.Where(query.IdCustomerServiceTicket == idCustomerServiceTicket);

			return Load(query);
		}
		#endregion

		#region LoadByIdCustomerServiceTicket

		/// <summary>
		/// Loads the collection by IdCustomerServiceTicket
		/// </summary>
		/// <remarks>
		/// The entity must be attached to an EntitySpaces esProviderFactory for loading to work, otherwise the load fails.
		/// Loading will use the esDefault esProviderFactory if available.
		/// </remarks>
        public virtual bool LoadByIdCustomerServiceTicket(System.Int64 idCustomerServiceTicket)
        {
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
                return LoadByIdCustomerServiceTicketDynamic(idCustomerServiceTicket);
			}
			else
			{
                return LoadByIdCustomerServiceTicketStoredProcedure(idCustomerServiceTicket);
			}
        }

        private bool LoadByIdCustomerServiceTicketDynamic(System.Int64 idCustomerServiceTicket)
        {
            CustomerServiceTicketWorkedQuery query = new CustomerServiceTicketWorkedQuery();
            query.Where(query.IdCustomerServiceTicket == idCustomerServiceTicket);
            return Load(query);
        }
		
		private bool LoadByIdCustomerServiceTicketStoredProcedure(System.Int64 idCustomerServiceTicket)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByIdCustomerServiceTicketDynamic(idCustomerServiceTicket);
		}
		#endregion
		
		#region Properties
		
		[BrowsableAttribute( false )]
		public CustomerServiceTicketWorkedQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new CustomerServiceTicketWorkedQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}
		
		public bool Load(CustomerServiceTicketWorkedQuery query)
		{
		    System.DateTime start = System.DateTime.UtcNow;
		    
		    this.query = query;
			// The group is taken from the query, so a query without a forced group resets the
			// collection to group 0.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool retVal = Query.Load();
			System.DateTime end = System.DateTime.UtcNow;
            CustomerServiceTicketWorked.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// Loaded entities are moved onto the forced group, so that saving them goes to the
			// database they were read from.
			if (this.forceDatabaseGroup > 0)
			{
                foreach(CustomerServiceTicketWorked entity in this)
                {
                    entity.ForceDataBaseGroup(forceDatabaseGroup);
                }
            }		   
			
			return retVal;
		}
		#endregion

		#region GetDynamicQuery

		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new CustomerServiceTicketWorkedQuery();
				this.InitQuery(query);
			}

			return this.query;
		}

		#endregion

		#region Query Logic
		protected void InitQuery(CustomerServiceTicketWorkedQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			if(!query.es2.HasConnection)
				query.es2.Connection = this.es.Connection;
		}

		/// <summary>
		/// The framework calls this for queries it builds itself, so they get the same load hook
		/// and connection.
		/// </summary>
		override protected void HookupQuery(esDynamicQuery query)
		{
			InitQuery((CustomerServiceTicketWorkedQuery)query);
		}
		#endregion
	}
}
