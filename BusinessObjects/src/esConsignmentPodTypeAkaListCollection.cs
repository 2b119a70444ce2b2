using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


namespace BusinessObjects
{
	/// <summary>
	/// Base collection for ConsignmentPodTypeAkaList rows. It starts on the SQL1 connection, while
	/// each new query starts on SQL1RO, so writes and reads go to different connections unless a
	/// query is switched.
	/// </summary>
	[Serializable]
	abstract public class esConsignmentPodTypeAkaListCollection : esEntityCollection<ConsignmentPodTypeAkaList>
	{
		#region Protected Constructors
		
		public esConsignmentPodTypeAkaListCollection()
		{
		   // forceDatabaseGroup is still 0 when this field initializer has run, so the connection
		   // name is always resolved for group 0 here. ForceDataBaseGroup re-resolves it
		   // afterwards.
		   this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentPodTypeAkaList", "Constructor");
		}
		
		/// <summary>
		///  Used to force this ConsignmentPodTypeAkaList object to execute against a specific database group.
		/// </summary>
		/// <param name="databaseGroupEnumVal">Enum value that identifies the target database group</param>	
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The group must be stored before the name is resolved, because GetSqlConnName reads
			// it. Load copies it to each loaded entity when it is greater than 0.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentPodTypeAkaList", "ForceDataBaseGroup");			
		}
		
		/// <summary>
		/// A value of 0 means no group is forced. Load treats only values above 0 as a pin worth
		/// pushing down to the entities.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		#endregion
		
		#region Protected Properties
		protected override IMetadata Meta
		{
			get
			{
				return ConsignmentPodTypeAkaListMetadata.Meta();
			}
		}
		#endregion
		
		#region Protected Methods

        protected override string GetCollectionName()
        {
            return "ConsignmentPodTypeAkaListCollection";
        }
		

		/// <summary>
		/// Loads a collection of ConsignmentPodTypeAkaList object with the records of the specified Page Number 'givenPageNumber' from 
		/// a database where the size of the page is determined by pageSize.
		/// </summary>		
		/// <remarks>		
		/// 	LoadPageBy uses dynamic query.
		/// </remarks>	
		/// <param name="pageSize">
		///		This defines the record set size, therefore it defines the actual page size.<br/>
		///		Example: pageSize = 10, this will define a page that contains 10 records.<br/>
		///		Example: pageSize = 99, this will define a page that contains 99 records.
		/// </param>
		/// <param name="pageNumber">
		///  		This defines the page number to retrieve.<br/><br/>
		///  		Example: 'givenPageNumber' = 1 and pageSize = 10, then records 1-10 are retrieved.<br/>
		///  		Example: 'givenPageNumber' = 2 and pageSize = 10, then records 11-20 are retrieved.<br/>
		///  		Example: 'givenPageNumber' = 3 and pageSize = 10, then records 21-30 are retrieved.
		/// </param>
		/// <param name="orderByItem">
		///  		This parameter accepts an array of esOrderByItem instances. The array allows you to specify 
		///  		multiple columns to sort by with a specific sort direction.
		/// </param>
		/// <returns>
		///  		Returns a boolean indicating whether or not the Load was successful.
		///  		
		///  		At the end of this method the collection should contain the records specified by pageSize and givenPageNumber.
		/// </returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// The new query keeps its own read-only connection and group 0. Load then takes the
			// query's group, which replaces any group forced on this collection.
			ConsignmentPodTypeAkaListQuery query = new ConsignmentPodTypeAkaListQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// A params array is never null when called with no items, so an empty call gives an
			// unordered page.
			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			// The Load call sets the query's callback and logs the timing. It also returns the
			// library's success flag, not a row count.
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads a collection of ConsignmentPodTypeAkaList object with the records of the specified Page Number 'givenPageNumber' from 
		/// a database where the size of the page is determined by pageSize.
		/// </summary>		
		/// <remarks>		
		/// 	LoadPageBy uses dynamic query.
		/// </remarks>	
		/// <param name="pageSize">
		///		This defines the record set size, therefore it defines the actual page size.<br/>
		///		Example: pageSize = 10, this will define a page that contains 10 records.<br/>
		///		Example: pageSize = 99, this will define a page that contains 99 records.
		///</param>
		/// <param name="pageNumber">
		///  		This defines the page number to retrieve.<br/><br/>
		///  		Example: 'givenPageNumber' = 1 and pageSize = 10, then records 1-10 are retrieved.<br/>
		///  		Example: 'givenPageNumber' = 2 and pageSize = 10, then records 11-20 are retrieved.<br/>
		///  		Example: 'givenPageNumber' = 3 and pageSize = 10, then records 21-30 are retrieved.
		///</param>
		/// <param name="columnName">
		///  		This parameter is used to specify the Column to sort on.<br/><br/>
		///  		It can currently only sort on one column at a time.
		///</param>
		/// <param name="direction">
		///  		This parameter is used to specify the sort direction.<br/><br/>
		///  		Options: esOrderByDirection.Ascending or esOrderByDirection.Descending
		///</param>
		/// <returns>
		///  		Returns a boolean indicating whether or not the Load was successful.
		///  		
		///  		At the end of this method the collection should contain the records specified by pageSize and givenPageNumber.
		///</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ConsignmentPodTypeAkaListQuery query = new ConsignmentPodTypeAkaListQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
						
			// A null columnName passes this check and reaches OrderBy. Only the exact empty string
			// skips ordering.
			if(columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			return this.Load(query);
		}
		
		/// <summary>
		/// Gets the total number of records in ConsignmentPodTypeAkaList.
		/// </summary>		
		/// <remarks>		
		/// 	GetRecordCount uses dynamic query to get the total row count.
		/// </remarks>
		/// <returns>
		/// Returns an int indicating the total rows in the table.
		/// </returns>
		public virtual int GetRecordCount()
		{
			DateTime dtStart = DateTime.UtcNow;

			ConsignmentPodTypeAkaListQuery query = new ConsignmentPodTypeAkaListQuery();
			// The pin is copied onto a fresh query, so the count runs on the SQL1 connection for
			// this collection's group and not on the read-only one.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			
			// The cast to int requires the scalar to come back as an Int32. A count that overflows
			// that type, or one returned as Int64, makes this cast throw.
			int count = (int)query.ExecuteScalar();

			DateTime dtEnd = DateTime.UtcNow;
			// The log text comes from Query.es.LastQuery, the collection's own query, and not from
			// the count query just run. The SQL logged may therefore belong to an earlier Load.
			ConsignmentPodTypeAkaList.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);
			
			return count;
		}
		

        
			
    	/// <summary> 
    	/// 	Used to load a collection based on the (ConsignmentPodTypeAka, IdClient) Index.
		/// 
    	/// </summary>
    	/// <remarks>
        ///     Loads a collection using a dynamic query looking up the collection based off of the (ConsignmentPodTypeAka, IdClient) Index.
		/// 
        /// </remarks>
		/// <returns>
		/// A successfully loaded collection returns a value of "<b>true</b>".
		/// An unsuccessfully loaded collection returns a value of "<b>false</b>".
		/// </returns>				
		
		/// <param name="consignmentPodTypeAka">The value to search for.</param> 
		/// <param name="idClient">The value to search for.</param> 
		/// <param name="pageSize">
		///		This defines the record set size, therefore it defines the actual page size.<br/>
		///		Example: pageSize = 10, this will define a page that contains 10 records.<br/>
		///		Example: pageSize = 99, this will define a page that contains 99 records.
		///</param>
		/// <param name="pageNumber">
		///  		This defines the page number to retrieve.<br/><br/>
		///  		Example: 'givenPageNumber' = 1 and pageSize = 10, then records 1-10 are retrieved.<br/>
		///  		Example: 'givenPageNumber' = 2 and pageSize = 10, then records 11-20 are retrieved.<br/>
		///  		Example: 'givenPageNumber' = 3 and pageSize = 10, then records 21-30 are retrieved.
		///</param>
		/// <param name="orderByItem"> This parameter accepts an array of esOrderByItem instances.
		/// 	The array allows you to specify multiple columns to sort by with a specific
		/// 	sort direction.
		/// </param>
		public virtual bool LoadPageByConsignmentPodTypeAkaIdClient(System.String consignmentPodTypeAka, System.Int64 idClient,int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ConsignmentPodTypeAkaListQuery query = new ConsignmentPodTypeAkaListQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			// Equal on a null idClient is not possible, since Int64 is a value type. Rows whose
			// IdClient is NULL (the column is nullable) never match this filter.
			query.Where(query.ConsignmentPodTypeAka.Equal(consignmentPodTypeAka), query.IdClient.Equal(idClient));
			return this.Load(query);
		}
		
		
		/// <summary> 
    	/// 	Counts the records matching the (ConsignmentPodTypeAka, IdClient) Index values.
		/// 
    	/// </summary>
    	/// <remarks>
        ///     Counts records using a dynamic query based off of the (ConsignmentPodTypeAka, IdClient) Index.
		/// 
        /// </remarks>
		/// <returns>
		/// Returns an int indicating the number of matching rows.
		/// </returns>				
		
		/// <param name="consignmentPodTypeAka">The value to search for.</param> 
		/// <param name="idClient">The value to search for.</param> 
		public virtual int GetRecordCountByConsignmentPodTypeAkaIdClient(System.String consignmentPodTypeAka, System.Int64 idClient)
		{
			// Unlike GetRecordCount, this count does not copy forceDatabaseGroup, so it runs on
			// the query's default read-only connection.
			DateTime dtStart = DateTime.UtcNow;

			ConsignmentPodTypeAkaListQuery query = new ConsignmentPodTypeAkaListQuery();
			query.es.CountAll = true;
			// Both conditions passed to one Where call are ANDed together, so a row must match on
			// both the alias and the client.
			query.Where(query.ConsignmentPodTypeAka.Equal(consignmentPodTypeAka), query.IdClient.Equal(idClient));
			
			int count = (int)query.ExecuteScalar();
			
			DateTime dtEnd = DateTime.UtcNow;
			// As in GetRecordCount, the SQL text logged is the collection query's LastQuery, not
			// the count query's.
			ConsignmentPodTypeAkaList.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);
			
			return count;
		}
				
			
		
		/// <summary> 
    	/// 	Used to load a collection based on the (ConsignmentPodTypeAka, IdClient) Index.
		/// 
    	/// </summary>
    	/// <remarks>
        ///     Loads a collection using dynamic queries to look up the collection based off of the (ConsignmentPodTypeAka, IdClient) Index.
		/// 
        /// </remarks>
		/// <returns>Returns a boolean indicating whether or not the Load was successful.</returns>				
		
		/// <param name="consignmentPodTypeAka">The value to search for.</param> 
		/// <param name="idClient">The value to search for.</param> 
		/// <param name="pageSize">
		///		This defines the record set size, therefore it defines the actual page size.<br/>
		///		Example: pageSize = 10, this will define a page that contains 10 records.<br/>
		///		Example: pageSize = 99, this will define a page that contains 99 records.
		///</param>
		/// <param name="pageNumber">
		///  		This defines the page number to retrieve.<br/><br/>
		///  		Example: 'givenPageNumber' = 1 and pageSize = 10, then records 1-10 are retrieved.<br/>
		///  		Example: 'givenPageNumber' = 2 and pageSize = 10, then records 11-20 are retrieved.<br/>
		///  		Example: 'givenPageNumber' = 3 and pageSize = 10, then records 21-30 are retrieved.
		///</param>
		/// <param name="columnName"> This parameter is used to specify the Column to sort on.<br/><br/>
		/// 	It can currently only sort on one column at a time.
		///</param>
		/// <param name="direction"> This parameter is used to specify the sort direction.<br/><br/>
		/// 	Options: esOrderByDirection.Ascending or esOrderByDirection.Descending
		///</param>		
		public virtual bool LoadPageByConsignmentPodTypeAkaIdClient(System.String consignmentPodTypeAka, System.Int64 idClient, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ConsignmentPodTypeAkaListQuery query = new ConsignmentPodTypeAkaListQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.ConsignmentPodTypeAka.Equal(consignmentPodTypeAka), query.IdClient.Equal(idClient));
			
			return this.Load(query);
		}

		
		/// <summary>
		/// Loads by (ConsignmentPodTypeAka, IdClient) using dynamic SQL or a stored procedure, depending on the connection's SqlAccessType.
		/// </summary>
		/// <remarks>For more information please see the Entity Spaces Online Documentation. http://www.entityspaces.net/portal/Documentation/EntitySpacesDataObjects.aspx</remarks>
		public virtual bool LoadByConsignmentPodTypeAkaIdClient(System.String consignmentPodTypeAka, System.Int64 idClient)
		{
			// Any access type other than DynamicSQL, including Default, takes the stored-procedure
			// path.
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByConsignmentPodTypeAkaIdClientDynamic(consignmentPodTypeAka,idClient);
			else
				return LoadByConsignmentPodTypeAkaIdClientStoredProcedure(consignmentPodTypeAka,idClient);
		}

		
		
		/// <summary>
		/// Used to LoadByPrimaryKey from a Dynamic SQL statement
		/// </summary>
		/// <remarks>For more information please see the Entity Spaces Online Documentation. http://www.entityspaces.net/portal/Documentation/EntitySpacesDataObjects.aspx</remarks>
		private bool LoadByConsignmentPodTypeAkaIdClientDynamic(System.String consignmentPodTypeAka, System.Int64 idClient)
		{
			ConsignmentPodTypeAkaListQuery query = new ConsignmentPodTypeAkaListQuery();

			// The == operators build the same equality filter as Equal in the paged methods. The
			// result may hold several rows, since the pair is not the primary key.
			query.Where(query.ConsignmentPodTypeAka == consignmentPodTypeAka, query.IdClient == idClient);

			return this.Load(query);
		}
					
			
		/// <summary>
		/// Used to LoadByPrimaryKey from a Stored Procedure using SqlAccessType.StoredProcedure or SqlAccessType.Default.
		/// </summary>
		/// <remarks>For more information please see the Entity Spaces Online Documentation. http://www.entityspaces.net/portal/Documentation/EntitySpacesDataObjects.aspx</remarks>
		private bool LoadByConsignmentPodTypeAkaIdClientStoredProcedure(System.String consignmentPodTypeAka, System.Int64 idClient)
		{
			esParameters parms = new esParameters();
			parms.Add("ConsignmentPodTypeAka", consignmentPodTypeAka);
			parms.Add("IdClient", idClient);

			// This calls the primary-key procedure named in the metadata with these two parameters
			// in place of the key. The procedure has to accept the parameter names
			// ConsignmentPodTypeAka and IdClient.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		
        
			
    	/// <summary> 
    	/// 	Used to load a collection based on the (ConsignmentPodType, IdClient) Index.
		/// 
    	/// </summary>
    	/// <remarks>
        ///     Loads a collection using a dynamic query looking up the collection based off of the (ConsignmentPodType, IdClient) Index.
		/// 
        /// </remarks>
		/// <returns>
		/// A successfully loaded collection returns a value of "<b>true</b>".
		/// An unsuccessfully loaded collection returns a value of "<b>false</b>".
		/// </returns>				
		
		/// <param name="consignmentPodType">The value to search for.</param> 
		/// <param name="idClient">The value to search for.</param> 
		/// <param name="pageSize">
		///		This defines the record set size, therefore it defines the actual page size.<br/>
		///		Example: pageSize = 10, this will define a page that contains 10 records.<br/>
		///		Example: pageSize = 99, this will define a page that contains 99 records.
		///</param>
		/// <param name="pageNumber">
		///  		This defines the page number to retrieve.<br/><br/>
		///  		Example: 'givenPageNumber' = 1 and pageSize = 10, then records 1-10 are retrieved.<br/>
		///  		Example: 'givenPageNumber' = 2 and pageSize = 10, then records 11-20 are retrieved.<br/>
		///  		Example: 'givenPageNumber' = 3 and pageSize = 10, then records 21-30 are retrieved.
		///</param>
		/// <param name="orderByItem"> This parameter accepts an array of esOrderByItem instances.
		/// 	The array allows you to specify multiple columns to sort by with a specific
		/// 	sort direction.
		/// </param>
		public virtual bool LoadPageByConsignmentPodTypeIdClient(System.String consignmentPodType, System.Int64 idClient,int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ConsignmentPodTypeAkaListQuery query = new ConsignmentPodTypeAkaListQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			query.Where(query.ConsignmentPodType.Equal(consignmentPodType), query.IdClient.Equal(idClient));
			return this.Load(query);
		}
		
		
		/// <summary> 
    	/// 	Counts the records matching the (ConsignmentPodType, IdClient) Index values.
		/// 
    	/// </summary>
    	/// <remarks>
        ///     Counts records using a dynamic query based off of the (ConsignmentPodType, IdClient) Index.
		/// 
        /// </remarks>
		/// <returns>
		/// Returns an int indicating the number of matching rows.
		/// </returns>				
		
		/// <param name="consignmentPodType">The value to search for.</param> 
		/// <param name="idClient">The value to search for.</param> 
		public virtual int GetRecordCountByConsignmentPodTypeIdClient(System.String consignmentPodType, System.Int64 idClient)
		{
			DateTime dtStart = DateTime.UtcNow;

			ConsignmentPodTypeAkaListQuery query = new ConsignmentPodTypeAkaListQuery();
			query.es.CountAll = true;
			// This filters on the base type name rather than the alias. It also runs on the
			// default read-only connection, with no group forced.
			query.Where(query.ConsignmentPodType.Equal(consignmentPodType), query.IdClient.Equal(idClient));
			
			int count = (int)query.ExecuteScalar();
			
			DateTime dtEnd = DateTime.UtcNow;
			ConsignmentPodTypeAkaList.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);
			
			return count;
		}
				
			
		
		/// <summary> 
    	/// 	Used to load a collection based on the (ConsignmentPodType, IdClient) Index.
		/// 
    	/// </summary>
    	/// <remarks>
        ///     Loads a collection using dynamic queries to look up the collection based off of the (ConsignmentPodType, IdClient) Index.
		/// 
        /// </remarks>
		/// <returns>Returns a boolean indicating whether or not the Load was successful.</returns>				
		
		/// <param name="consignmentPodType">The value to search for.</param> 
		/// <param name="idClient">The value to search for.</param> 
		/// <param name="pageSize">
		///		This defines the record set size, therefore it defines the actual page size.<br/>
		///		Example: pageSize = 10, this will define a page that contains 10 records.<br/>
		///		Example: pageSize = 99, this will define a page that contains 99 records.
		///</param>
		/// <param name="pageNumber">
		///  		This defines the page number to retrieve.<br/><br/>
		///  		Example: 'givenPageNumber' = 1 and pageSize = 10, then records 1-10 are retrieved.<br/>
		///  		Example: 'givenPageNumber' = 2 and pageSize = 10, then records 11-20 are retrieved.<br/>
		///  		Example: 'givenPageNumber' = 3 and pageSize = 10, then records 21-30 are retrieved.
		///</param>
		/// <param name="columnName"> This parameter is used to specify the Column to sort on.<br/><br/>
		/// 	It can currently only sort on one column at a time.
		///</param>
		/// <param name="direction"> This parameter is used to specify the sort direction.<br/><br/>
		/// 	Options: esOrderByDirection.Ascending or esOrderByDirection.Descending
		///</param>		
		public virtual bool LoadPageByConsignmentPodTypeIdClient(System.String consignmentPodType, System.Int64 idClient, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ConsignmentPodTypeAkaListQuery query = new ConsignmentPodTypeAkaListQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.ConsignmentPodType.Equal(consignmentPodType), query.IdClient.Equal(idClient));
			
			return this.Load(query);
		}

		
		/// <summary>
		/// Loads by (ConsignmentPodType, IdClient) using dynamic SQL or a stored procedure, depending on the connection's SqlAccessType.
		/// </summary>
		/// <remarks>For more information please see the Entity Spaces Online Documentation. http://www.entityspaces.net/portal/Documentation/EntitySpacesDataObjects.aspx</remarks>
		public virtual bool LoadByConsignmentPodTypeIdClient(System.String consignmentPodType, System.Int64 idClient)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByConsignmentPodTypeIdClientDynamic(consignmentPodType,idClient);
			else
				return LoadByConsignmentPodTypeIdClientStoredProcedure(consignmentPodType,idClient);
		}

		
		
		/// <summary>
		/// Used to LoadByPrimaryKey from a Dynamic SQL statement
		/// </summary>
		/// <remarks>For more information please see the Entity Spaces Online Documentation. http://www.entityspaces.net/portal/Documentation/EntitySpacesDataObjects.aspx</remarks>
		private bool LoadByConsignmentPodTypeIdClientDynamic(System.String consignmentPodType, System.Int64 idClient)
		{
			ConsignmentPodTypeAkaListQuery query = new ConsignmentPodTypeAkaListQuery();

			query.Where(query.ConsignmentPodType == consignmentPodType, query.IdClient == idClient);

			return this.Load(query);
		}
					
			
		/// <summary>
		/// Used to LoadByPrimaryKey from a Stored Procedure using SqlAccessType.StoredProcedure or SqlAccessType.Default.
		/// </summary>
		/// <remarks>For more information please see the Entity Spaces Online Documentation. http://www.entityspaces.net/portal/Documentation/EntitySpacesDataObjects.aspx</remarks>
		private bool LoadByConsignmentPodTypeIdClientStoredProcedure(System.String consignmentPodType, System.Int64 idClient)
		{
			esParameters parms = new esParameters();
			// The procedure is the same spLoadByPrimaryKey as in the alias lookup, but here it
			// receives a ConsignmentPodType parameter.
			parms.Add("ConsignmentPodType", consignmentPodType);
			parms.Add("IdClient", idClient);

			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		#region IEnumerable<ConsignmentPodTypeAkaList> Members

		#region Query Logic		
		/// <summary>
		/// Every query that loads into this collection needs this hookup. Without it, the loaded
		/// rows do not reach the collection through OnQueryLoaded.
		/// </summary>
		protected void InitQuery(ConsignmentPodTypeAkaListQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			
			// A connection already on the query is kept. That keeps the read-only, forced or group
			// connection the query picked, and only a query with no connection falls back to the
			// collection's one.
			if(!query.es2.HasConnection)
				query.es2.Connection = this.Connection;
		}
		
		[System.ComponentModel.Browsable(false)]
		public ConsignmentPodTypeAkaListQuery Query
		{
			get
			{
				// The query is created lazily on first use, so it runs on the default read-only
				// connection with group 0.
				if(this.query == null)
				{
					this.query = new ConsignmentPodTypeAkaListQuery();
					InitQuery(query);
				}
				
				return this.query;
			}
		}
		#endregion
		
        
        


		private ConsignmentPodTypeAkaListQuery query;
		#endregion
		
		
		#region Save Collection

        protected override void HookupQuery(esDynamicQuery query)
        {
			InitQuery((ConsignmentPodTypeAkaListQuery)query);
        }
		
		#endregion

		#region IEnumerable< ConsignmentPodTypeAkaList> Members

		public bool Load(ConsignmentPodTypeAkaListQuery query)
		{
			DateTime dtStart = DateTime.UtcNow;
 			// The given query replaces the stored one, so later calls to Query and GetDynamicQuery
 			// refer to it.
 			this.query = query;
			// The query's group wins over any group set earlier through ForceDataBaseGroup on this
			// collection. A query with group 0 takes the collection's pin.
			if(query.forceDatabaseGroup == 0 && this.forceDatabaseGroup > 0)
				query.ForceDataBaseGroup(this.forceDatabaseGroup);
			this.forceDatabaseGroup = query.forceDatabaseGroup;
			InitQuery(this.query);
			bool val = this.Query.Load();
			DateTime dtEnd = DateTime.UtcNow;
			// The row count passed to the log is the number of items now in this collection.
			ConsignmentPodTypeAkaList.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.Load, this.Count, Query.es.LastQuery);
			// Entities are pinned only after loading, so their own saves follow the same group as
			// the query that read them.
			if(this.forceDatabaseGroup > 0)
			{
				foreach(ConsignmentPodTypeAkaList obj in this)
				{
					obj.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			
			return val;
		}

		#region esDynamicQuery Members

		override protected esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new ConsignmentPodTypeAkaListQuery();
				InitQuery(query);
			}
			
			return query;
		}
		

		#endregion

		#endregion

	}
}
