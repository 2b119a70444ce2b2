using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esEquipmentTransactionConsignmentCollection : esEntityCollection<EquipmentTransactionConsignment>
	{
		/// <summary>
		/// As in the entity, the group is still 0 here, so the collection starts on the read-write
		/// connection of the default group.
		/// </summary>
		public esEquipmentTransactionConsignmentCollection()
		{
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "EquipmentTransactionConsignment", "Constructor");
		}

		internal int forceDatabaseGroup = 0;


		/// <summary>
		/// Stores the group and recomputes the collection's connection name. The next Load
		/// overwrites this group with the query's own group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "EquipmentTransactionConsignment", "ForceDataBaseGroup");
		}

		#region Query Logic

	    protected override IMetadata Meta
	    {
	        get { return EquipmentTransactionConsignmentMetadata.Meta(); }
	    }
		
		protected override string GetCollectionName()
		{
			return "EquipmentTransactionConsignmentCollection";
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((EquipmentTransactionConsignmentQuery)query);
		}

		#region LoadPageBy
		
		/// <summary>
        /// Loads a collection of EquipmentTransactionConsignment records from the datasource based on the paging parameters
		/// passed into the method.
        /// <seealso cref="es.PageSize"/>
        /// <seealso cref="es.PageNumber"/>
		/// </summary>
		/// <param name="pageSize">The size of the pages of results to retrieve with this method results.</param>
		/// <param name="pageNumber">The page number to retrieve, up to RecordCount/pageSize.</param>
		/// <param name="orderByItem">The list of OrderBy clauses in the form of esOrderByItems. Zero or more
		/// can be specified within the params list. You may also specify the string representation for each item.</param>
		/// <returns>Returns True upon success, False upon failure.  Check the BusinessEntity.es.LastQuery property for failure
		/// information which will be in the form of a valid SQL statement.</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// The new query keeps its default read-only connection and group 0. Load copies that 0
			// into the collection, so a group forced earlier is dropped for this load.
			EquipmentTransactionConsignmentQuery query = new EquipmentTransactionConsignmentQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// An empty params array leaves the query unordered, so the rows on each page are in
			// whatever order the database returns.
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			return this.Load(query);
		}

		/// <summary>
        /// Loads a collection of EquipmentTransactionConsignment records from the datasource based on the paging parameters
		/// passed into the method.
        /// <seealso cref="es.PageSize"/>
        /// <seealso cref="es.PageNumber"/>
		/// </summary>
		/// <param name="pageSize">The size of the pages of results to retrieve with this method results.</param>
		/// <param name="pageNumber">The page number to retrieve, up to RecordCount/pageSize.</param>
		/// <param name="columnName">The column name to sort on</param>
		/// <param name="direction">The direction of the sort</param>
		/// <returns>Returns True upon success, False upon failure.  Check the BusinessEntity.es.LastQuery property for failure
		/// information which will be in the form of a valid SQL statement.</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			EquipmentTransactionConsignmentQuery query = new EquipmentTransactionConsignmentQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// Only String.Empty skips ordering. Null is passed on to OrderBy.
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			return this.Load(query);
		}		

		#endregion

		/// <summary>
		/// Counts every row in the table. ForceDataBaseGroup puts the count on the read-write
		/// connection of the collection's group.
		/// </summary>
		public virtual int GetRecordCount()
		{
            System.DateTime dateTimeBefore = System.DateTime.UtcNow;

		    EquipmentTransactionConsignmentQuery query = new EquipmentTransactionConsignmentQuery();
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
            
            query.es.CountAll = true;
            // ExecuteScalar returns an object, and the cast assumes it is a boxed Int32.
            int count = (int)query.ExecuteScalar();

            System.DateTime dateTimeAfter = System.DateTime.UtcNow;
            EquipmentTransactionConsignment.LogDatabasePerformance(dateTimeBefore, dateTimeAfter, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

            return count;
		}

		#region LoadPageByIdEquipmentTransaction
		
		/// <summary>
        /// Loads a collection of EquipmentTransactionConsignment records from the datasource based on the paging parameters
		/// passed into the method.
        /// <seealso cref="es.PageSize"/>
        /// <seealso cref="es.PageNumber"/>
		/// </summary>
		/// <param name="idEquipmentTransaction">Equipment Transaction</param>
		/// <param name="pageSize">The size of the pages of results to retrieve with this method results.</param>
		/// <param name="pageNumber">The page number to retrieve, up to RecordCount/pageSize.</param>
		/// <param name="orderByItem">The list of OrderBy clauses in the form of esOrderByItems. Zero or more
		/// can be specified within the params list. You may also specify the string representation for each item.</param>
		/// <returns>Returns True upon success, False upon failure.  Check the BusinessEntity.es.LastQuery property for failure
		/// information which will be in the form of a valid SQL statement.</returns>
		public virtual bool LoadPageByIdEquipmentTransaction(System.Int64 idEquipmentTransaction, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			EquipmentTransactionConsignmentQuery query = new EquipmentTransactionConsignmentQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			// The filter is added after the ordering. The order of these query-building calls does
			// not change the SQL produced.
			query.Where(query.IdEquipmentTransaction.Equal(idEquipmentTransaction));
			
			return this.Load(query);
		}

        /// <summary>
        /// No group is forced here, so the count runs on the default read-only connection with
        /// group 0, whatever group the collection holds.
        /// </summary>
        public virtual int GetRecordCountByIdEquipmentTransaction(System.Int64 idEquipmentTransaction)
        {
            System.DateTime dateTimeBefore = System.DateTime.UtcNow;

            EquipmentTransactionConsignmentQuery query = new EquipmentTransactionConsignmentQuery();
            query.es.CountAll = true;
            query.Where(query.IdEquipmentTransaction.Equal(idEquipmentTransaction));
            int count = (int)query.ExecuteScalar();

            System.DateTime dateTimeAfter = System.DateTime.UtcNow;
            EquipmentTransactionConsignment.LogDatabasePerformance(dateTimeBefore, dateTimeAfter, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

            return count;
        }

		/// <summary>
        /// Loads a collection of EquipmentTransactionConsignment records from the datasource based on the paging parameters
		/// passed into the method.
        /// <seealso cref="es.PageSize"/>
        /// <seealso cref="es.PageNumber"/>
		/// </summary>
		/// <param name="idEquipmentTransaction">Equipment Transaction</param>
		/// <param name="pageSize">The size of the pages of results to retrieve with this method results.</param>
		/// <param name="pageNumber">The page number to retrieve, up to RecordCount/pageSize.</param>
		/// <param name="columnName">The column name to sort on</param>
		/// <param name="direction">The direction of the sort</param>
		/// <returns>Returns True upon success, False upon failure.  Check the BusinessEntity.es.LastQuery property for failure
		/// information which will be in the form of a valid SQL statement.</returns>
		public virtual bool LoadPageByIdEquipmentTransaction(System.Int64 idEquipmentTransaction, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			EquipmentTransactionConsignmentQuery query = new EquipmentTransactionConsignmentQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.IdEquipmentTransaction.Equal(idEquipmentTransaction));
			
			return this.Load(query);
		}

		#endregion
	    #region LoadByIdEquipmentTransaction
	
		/// <summary>
		/// Loads a collection of EquipmentTransactionConsignment objects from the database. 
		/// </summary>
		/// <remarks>Load from the datasource using the following column(s): IdEquipmentTransaction
		/// </remarks>
		/// <param name="idEquipmentTransaction"></param>

		public virtual bool LoadByIdEquipmentTransaction(System.Int64 idEquipmentTransaction)
		{
            // Either access type ends in the same dynamic query, as no stored procedure loads by
            // this column.
            if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
                return this.LoadByIdEquipmentTransactionDynamic(idEquipmentTransaction);
			else
				return this.LoadByIdEquipmentTransactionStoredProcedure(idEquipmentTransaction);
		}
		
		/// <summary>
		/// Loads a collection of EquipmentTransactionConsignment objects from the database. 
		/// </summary>
		/// <remarks>Load from the datasource using the following column(s): IdEquipmentTransaction</remarks>
		/// <param name="idEquipmentTransaction"></param>


		private bool LoadByIdEquipmentTransactionDynamic(System.Int64 idEquipmentTransaction)
		{
			// The query stays on its default read-only connection with group 0.
			EquipmentTransactionConsignmentQuery query = new EquipmentTransactionConsignmentQuery();
            query.Where(query.IdEquipmentTransaction==idEquipmentTransaction);

			return this.Load(query);
		}
		
		private bool LoadByIdEquipmentTransactionStoredProcedure(System.Int64 idEquipmentTransaction)
		{
			return this.LoadByIdEquipmentTransactionDynamic(idEquipmentTransaction);
		}		
		
		#endregion				
		
		#region LoadPageByIdConsignment
		
		/// <summary>
        /// Loads a collection of EquipmentTransactionConsignment records from the datasource based on the paging parameters
		/// passed into the method.
        /// <seealso cref="es.PageSize"/>
        /// <seealso cref="es.PageNumber"/>
		/// </summary>
		/// <param name="idConsignment">Consignment</param>
		/// <param name="pageSize">The size of the pages of results to retrieve with this method results.</param>
		/// <param name="pageNumber">The page number to retrieve, up to RecordCount/pageSize.</param>
		/// <param name="orderByItem">The list of OrderBy clauses in the form of esOrderByItems. Zero or more
		/// can be specified within the params list. You may also specify the string representation for each item.</param>
		/// <returns>Returns True upon success, False upon failure.  Check the BusinessEntity.es.LastQuery property for failure
		/// information which will be in the form of a valid SQL statement.</returns>
		public virtual bool LoadPageByIdConsignment(System.Int64 idConsignment, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			EquipmentTransactionConsignmentQuery query = new EquipmentTransactionConsignmentQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			query.Where(query.IdConsignment.Equal(idConsignment));
			
			return this.Load(query);
		}

        /// <summary>
        /// Like the equipment-transaction count, this uses the default read-only connection and
        /// group 0.
        /// </summary>
        public virtual int GetRecordCountByIdConsignment(System.Int64 idConsignment)
        {
            System.DateTime dateTimeBefore = System.DateTime.UtcNow;

            EquipmentTransactionConsignmentQuery query = new EquipmentTransactionConsignmentQuery();
            query.es.CountAll = true;
            query.Where(query.IdConsignment.Equal(idConsignment));
            int count = (int)query.ExecuteScalar();

            System.DateTime dateTimeAfter = System.DateTime.UtcNow;
            EquipmentTransactionConsignment.LogDatabasePerformance(dateTimeBefore, dateTimeAfter, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

            return count;
        }

		/// <summary>
        /// Loads a collection of EquipmentTransactionConsignment records from the datasource based on the paging parameters
		/// passed into the method.
        /// <seealso cref="es.PageSize"/>
        /// <seealso cref="es.PageNumber"/>
		/// </summary>
		/// <param name="idConsignment">Consignment</param>
		/// <param name="pageSize">The size of the pages of results to retrieve with this method results.</param>
		/// <param name="pageNumber">The page number to retrieve, up to RecordCount/pageSize.</param>
		/// <param name="columnName">The column name to sort on</param>
		/// <param name="direction">The direction of the sort</param>
		/// <returns>Returns True upon success, False upon failure.  Check the BusinessEntity.es.LastQuery property for failure
		/// information which will be in the form of a valid SQL statement.</returns>
		public virtual bool LoadPageByIdConsignment(System.Int64 idConsignment, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			EquipmentTransactionConsignmentQuery query = new EquipmentTransactionConsignmentQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.IdConsignment.Equal(idConsignment));
			
			return this.Load(query);
		}

		#endregion
	    #region LoadByIdConsignment
	
		/// <summary>
		/// Loads a collection of EquipmentTransactionConsignment objects from the database. 
		/// </summary>
		/// <remarks>Load from the datasource using the following column(s): IdConsignment
		/// </remarks>
		/// <param name="idConsignment"></param>

		public virtual bool LoadByIdConsignment(System.Int64 idConsignment)
		{
            if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
                return this.LoadByIdConsignmentDynamic(idConsignment);
			else
				return this.LoadByIdConsignmentStoredProcedure(idConsignment);
		}
		
		/// <summary>
		/// Loads a collection of EquipmentTransactionConsignment objects from the database. 
		/// </summary>
		/// <remarks>Load from the datasource using the following column(s): IdConsignment</remarks>
		/// <param name="idConsignment"></param>


		private bool LoadByIdConsignmentDynamic(System.Int64 idConsignment)
		{
			// The query stays on the default read-only connection with group 0.
			EquipmentTransactionConsignmentQuery query = new EquipmentTransactionConsignmentQuery();
            query.Where(query.IdConsignment==idConsignment);

			return this.Load(query);
		}
		
		private bool LoadByIdConsignmentStoredProcedure(System.Int64 idConsignment)
		{
			return this.LoadByIdConsignmentDynamic(idConsignment);
		}		
		
		#endregion				
		
		#endregion
		
		#region Properties	
		
		/// <summary>
		/// Shares its backing field with GetDynamicQuery and Load, so all three return the most
		/// recently stored query.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public EquipmentTransactionConsignmentQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new EquipmentTransactionConsignmentQuery();
					this.InitQuery(query);
				}
	
				return this.query;
			}
		}
			
		public bool Load(EquipmentTransactionConsignmentQuery query)
		{
            System.DateTime dateTimeBefore = System.DateTime.UtcNow;
		
			this.query = query;
		    // The collection takes the query's group, overwriting any earlier ForceDataBaseGroup
		    // call on the collection.
		    this.forceDatabaseGroup = query.forceDatabaseGroup;
				
			this.InitQuery(this.query);
			
			bool results = this.Query.Load();

            System.DateTime dateTimeAfter = System.DateTime.UtcNow;
            // this.Count is read after the load, so the logged number is the number of rows
            // loaded.
            EquipmentTransactionConsignment.LogDatabasePerformance(dateTimeBefore, dateTimeAfter, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

            // Loaded entities get the group so their own saves and reloads use it. Group 0 is
            // skipped because entities already start with it.
            if (this.forceDatabaseGroup > 0)
            {
                foreach (BusinessObjects.EquipmentTransactionConsignment entity in this)
                {
                    entity.ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }

			return results;
		}

        /// <summary>
        /// Used by the base class. It creates the same lazily initialised query as the Query
        /// property.
        /// </summary>
        protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
        {
            if (this.query == null)
            {
                this.query = new EquipmentTransactionConsignmentQuery();
                this.InitQuery(query);
            }

            return this.query;
		}
		
		protected void InitQuery(EquipmentTransactionConsignmentQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

            // A query with no connection yet inherits the collection's connection. An existing one
            // is left as it is.
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = ((EntitySpaces.Core.IEntityCollection)this).Connection;
            }
		}
		
		#endregion

	    #region Private Fields
	    private EquipmentTransactionConsignmentQuery query;
	    #endregion

	}
}
