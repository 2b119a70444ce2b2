using System;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'CustomerCreditBalance' table
	/// </summary>
	[Serializable]
	public abstract class esCustomerCreditBalanceCollection : esEntityCollection<CustomerCreditBalance>
	{
		// Define the internal custom DBGroup to use for this Collection object, 0 means no group was specifically
		// speficied using a ForceDataBaseGroup(enum) call.  The database group for this method will be selected from the 
		// number assigned in this objects constructor.
		internal int forceDatabaseGroup = 0;

		private CustomerCreditBalanceQuery query;

		/// <summary>
		/// The group field is always 0 here, so a new collection starts on the read/write SQL1
		/// connection with no group. Call ForceDataBaseGroup afterwards to change it.
		/// </summary>
		public esCustomerCreditBalanceCollection()
		{
			// Setup the Connection object for this connection
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "CustomerCreditBalance", "Constructor");
		}

		/// <summary> 
		/// Use this method to specify a custom DataBase database group.  This overrides the database group of this collection object.
		/// </summary>
		/// <param name="databaseGroupEnumVal">Database group to use.</param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal) 
		{
			// Set the database group
			forceDatabaseGroup = databaseGroupEnumVal;

			// Setup the Connection object for this connection
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "CustomerCreditBalance", "ForceDataBaseGroup");
		}

		protected override IMetadata Meta { get { return CustomerCreditBalanceMetadata.Meta(); } }

		protected override string GetCollectionName()
		{
			return "CustomerCreditBalanceCollection";
		}


		/// <summary>
		/// Returns one page of all rows. Load takes its database group from the query, and this
		/// query is new with group 0. So after this call the collection's forceDatabaseGroup is 0.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			CustomerCreditBalanceQuery query = new CustomerCreditBalanceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// With an empty array no ORDER BY is added, and the row order within a page is left to
			// the database.
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			return Load(query);
		}

		/// <summary>
		/// An empty columnName means no ORDER BY. A null columnName is not equal to String.Empty,
		/// so it still reaches OrderBy.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			CustomerCreditBalanceQuery query = new CustomerCreditBalanceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			return Load(query);
		}

		public virtual int GetRecordCount()
		{
			// Start the performance timer
			DateTime sqlstartPerfTime = DateTime.UtcNow;

			// The count query is given this collection's group, so the count comes from the same
			// database group the collection reads.
			CustomerCreditBalanceQuery query = new CustomerCreditBalanceQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			// The cast to int assumes ExecuteScalar returns a boxed Int32 count. Any other boxed
			// type makes the unboxing throw InvalidCastException.
			object obj = query.ExecuteScalar();

			// End the performance timer
			DateTime slstopPerfTime = DateTime.UtcNow;

			// The logged SQL text is read from the collection's Query property, not from the local
			// count query.
			CustomerCreditBalance.LogDatabasePerformance(sqlstartPerfTime, slstopPerfTime,
				QueryTypes.RecordCount, (int)obj, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return (int)obj;
		}



		/// <summary>
		/// Filters on both IdClient and CustomerIdClient. Both conditions passed to one Where call
		/// are combined with AND.
		/// </summary>
		public virtual bool LoadPageByIdClientCustomerIdClient
		(
			long idClient, long customerIdClient,
            int pageSize, int pageNumber, params esOrderByItem[] orderByItem
		)
		{
			CustomerCreditBalanceQuery query = new CustomerCreditBalanceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			query.Where
			(
				query.IdClient.Equal(idClient), query.CustomerIdClient.Equal(customerIdClient)
			);
			return Load(query);
		}

		public virtual int GetRecordCountByIdClientCustomerIdClient(long idClient, long customerIdClient)
		{
			// Start the performance timer
			DateTime sqlstartPerfTime = DateTime.UtcNow;


			// The count query is given this collection's forced group, so the count comes from
			// the same database group the collection reads.
			CustomerCreditBalanceQuery query = new CustomerCreditBalanceQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where
			(
				query.IdClient.Equal(idClient), query.CustomerIdClient.Equal(customerIdClient)
			);
			object obj = query.ExecuteScalar();

			// End the performance timer
			DateTime slstopPerfTime = DateTime.UtcNow;

			CustomerCreditBalance.LogDatabasePerformance(sqlstartPerfTime, slstopPerfTime,
				QueryTypes.RecordCount, (int)obj, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return (int)obj;
		}

		public virtual bool LoadPageByIdClientCustomerIdClient
		(
			long idClient, long customerIdClient, 
            int pageSize, int pageNumber, 
			string columnName, esOrderByDirection direction
		)
		{
			CustomerCreditBalanceQuery query = new CustomerCreditBalanceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where
			(
				query.IdClient.Equal(idClient), query.CustomerIdClient.Equal(customerIdClient)
			);
			return Load(query);
		}

		/// <summary>
		/// The connection's SqlAccessType decides the path. DynamicSQL builds a WHERE query; any
		/// other access type calls the spLoadByPrimaryKey stored procedure.
		/// </summary>
		public virtual bool LoadByIdClientCustomerIdClient
        (long idClient, long customerIdClient)
		{
			bool retVal;	
			if(es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				retVal = LoadByIdClientCustomerIdClientDynamic(idClient, customerIdClient);
			}
			else
			{
				retVal = LoadByIdClientCustomerIdClientStoredProcedure(idClient, customerIdClient);
			}
			return retVal;
		}

		private bool LoadByIdClientCustomerIdClientDynamic(long idClient, long customerIdClient)
		{
			CustomerCreditBalanceQuery query = new CustomerCreditBalanceQuery();
			query.Where(query.IdClient == idClient, query.CustomerIdClient == customerIdClient);
			return Load(query);
		}

		private bool LoadByIdClientCustomerIdClientStoredProcedure(long idClient, long customerIdClient)
		{
			// The parameter names must match the stored procedure's parameter names.
			esParameters parms = new esParameters();
			parms.Add("IdClient",idClient);
			parms.Add("CustomerIdClient",customerIdClient);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		[System.ComponentModel.Browsable(false)]
		public CustomerCreditBalanceQuery Query
		{
			get
			{
				// The query is created on first access and wired to this collection by InitQuery.
				if (this.query == null)
				{
					this.query = new CustomerCreditBalanceQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		public bool Load(CustomerCreditBalanceQuery query)
		{
			// Start the performance timer
			DateTime sqlstartPerfTime = DateTime.UtcNow;

			// The passed query is stored before InitQuery and Load run, so the Query property
			// below returns this same object.
			this.query = query;

			// See if there's a CustomerCreditBalanceDBGroup assignment in the query
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;

			this.InitQuery(this.query);

			// Preform the load
			bool success = this.Query.Load();
			
			// End the performance timer
			DateTime slstopPerfTime = DateTime.UtcNow;

			CustomerCreditBalance.LogDatabasePerformance(sqlstartPerfTime, slstopPerfTime,
				QueryTypes.Load, this.Count, ((esDynamicQuerySerializable)Query).es.LastQuery);


			// Entities get the group only when it is positive. With group 0 they keep the group
			// they were built with.
			if (this.forceDatabaseGroup > 0)
			{
				foreach(CustomerCreditBalance obj in this)
				{
					obj.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}

			return success;
		}

		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new CustomerCreditBalanceQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}

		protected void InitQuery(CustomerCreditBalanceQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			// A connection already set on the query, such as the read-only default or one chosen
			// through ReadWriteDb, is kept. The collection's connection is used only when the
			// query has none.
			if (query.es2.HasConnection == false)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}

		override protected void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((CustomerCreditBalanceQuery)query);
		}
	}
}
