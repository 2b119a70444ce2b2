using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Base collection for ConsignmentItem rows. Reads go through a ConsignmentItemQuery, whose own
	/// constructor picks the read-only connection, so a query does not share the collection's
	/// read-write connection unless InitQuery supplies it.
	/// </summary>
	[Serializable]
	abstract public class esConsignmentItemCollection : esEntityCollection<ConsignmentItem>
	{
		/// <summary>
		/// Database group forced on this collection. It is still 0 when the constructor runs, so
		/// the initial connection name is always resolved with group 0 until ForceDataBaseGroup or
		/// Load changes it.
		/// </summary>
		internal int forceDatabaseGroup;
		private ConsignmentItemQuery query;

		public esConsignmentItemCollection()
		{

			// The collection starts on the SQL1 connection, while a new query starts on SQL1RO.
			// Which one a load uses depends on whether the query already has a connection when
			// InitQuery runs.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentItem", "Constructor");
		}
	
		/// <summary>
		/// Store the group before resolving the connection name, because GetSqlConnName reads
		/// this.forceDatabaseGroup. Swapping the two lines would resolve with the previous group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentItem", "ForceDataBaseGroup");
		}
		
		override protected IMetadata Meta
		{
			get{ return ConsignmentItemMetadata.Meta();}
		}	
		
		override protected string GetCollectionName()
		{
			return "ConsignmentItemCollection";
		}

		#region LoadPageBy

/// <param name="pageSize">number of records to load in the page.</param> 
/// <param name="pageNumber">Index (1 based) of the page to load.</param> 
/// <param name="orderByItem">One or more OrderByItem objects that defines the sort order of the results.</param> 
/// <returns>True if success, false if not (no records found).</returns>
virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
{
	// Each paged load builds a fresh query. It carries no forced group, so Load resets
	// this.forceDatabaseGroup to the query's value, which is 0 here.
	ConsignmentItemQuery query = new ConsignmentItemQuery();
	 
	query.es.PageSize = pageSize;
	query.es.PageNumber = pageNumber;
		
	// An empty params array leaves the query unordered, and the page contents then follow whatever
	// order the database returns.
	if(orderByItem.Length > 0)
	{
		// Append the orderBy based on the query.OrderByParameter
		query.OrderBy(orderByItem);
	}
		
	// Load replaces the cached Query with this one, so later reads of Query, including LastQuery,
	// refer to this page request.
	return Load(query);
}

/// <param name="pageSize">number of records to load in the page.</param> 
/// <param name="pageNumber">Index (1 based) of the page to load.</param> 
/// <param name="columnName">Column to use when sorting the results.</param>
/// <param name="direction">SortDirection.Ascending or SortDirection.Descending</param>
/// <returns>True if success, false if not (no records found).</returns>
virtual public bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
{
	ConsignmentItemQuery query = new ConsignmentItemQuery();
	 
	query.es.PageSize = pageSize;
	query.es.PageNumber = pageNumber;
		
	// Only string.Empty skips ordering. A null columnName is not equal to string.Empty, so it
	// still reaches OrderBy.
	if(columnName != string.Empty)
	{
		// Append the orderBy based on the query.OrderByParameter
		query.OrderBy(columnName, direction);
	}
		
	return Load(query);
}
#endregion	


#region GetRecordCount

/// <summary>
///
///   SELECT COUNT(IdConsignmentItem) FROM ConsignmentItem
///
/// </summary>
virtual public int GetRecordCount()
{
	// Timing covers only query construction and ExecuteScalar. The elapsed time and the SQL text
	// are passed to LogDatabasePerformance.
	DateTime _performanceLogStart = DateTime.UtcNow;
	
	ConsignmentItemQuery query = new ConsignmentItemQuery();
	// The count query is the only one in this class that copies the collection's forced group onto
	// the query. The other count methods run with the query's default read-only connection and
	// group 0.
	query.ForceDataBaseGroup(this.forceDatabaseGroup);
	query.es.CountAll = true;
	
	// The cast assumes ExecuteScalar returns a boxed int. A null or a wider numeric type would
	// throw InvalidCastException or NullReferenceException here.
	int count = (int)query.ExecuteScalar();
	DateTime _performanceLogFinish = DateTime.UtcNow;
	// This logs this.Query.es.LastQuery, which is the collection's cached query and not the local
	// count query just run. The logged SQL can therefore belong to an earlier load. If no query
	// exists yet, the getter creates one.
	ConsignmentItem.LogDatabasePerformance(_performanceLogStart, _performanceLogFinish, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);	
	return count;
}
#endregion

#region LoadPageByIdConsignment - Select(s) by type

/// <param name="idConsignment">column IdConsignment</param>
/// <param name="pageSize">number of records to load in the page.</param> 
/// <param name="pageNumber">Index (1 based) of the page to load.</param> 
/// <param name="orderByItem">One or more OrderByItem objects that defines the sort order of the results.</param> 
/// <returns>True if success, false if not (no records found).</returns>
virtual public bool LoadPageByIdConsignment(System.Int64 idConsignment, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
{
	ConsignmentItemQuery query = new ConsignmentItemQuery();
	 
	query.es.PageSize = pageSize;
	query.es.PageNumber = pageNumber;
		
	if(orderByItem.Length > 0)
	{	
		// Append the orderBy based on the query.OrderByParameter
		query.OrderBy(orderByItem);
	}
		
	// The filter is added after paging and ordering are set. Query construction order does not
	// change the generated SQL, since paging, ordering and WHERE are separate parts of the query.
	query.Where(query.IdConsignment == idConsignment);
	return Load(query);
}

/// <summary>
///
///   SELECT COUNT(IdConsignmentItem) FROM ConsignmentItem WHERE IdConsignment = @IdConsignment
///
/// </summary>
virtual public int GetRecordCountByIdConsignment(System.Int64 idConsignment)
{
	DateTime _performanceLogStart = DateTime.UtcNow;
	
	// No ForceDataBaseGroup call is made here, so this count runs on the read-only connection
	// chosen by the query constructor with group 0.
	ConsignmentItemQuery query = new ConsignmentItemQuery();	
	query.es.CountAll = true;
	query.Where(query.IdConsignment == idConsignment);
	
	int count = (int)query.ExecuteScalar();
	DateTime _performanceLogFinish = DateTime.UtcNow;
	// The same LastQuery caveat applies: the logged SQL is from the cached Query, not from this
	// count.
	ConsignmentItem.LogDatabasePerformance(_performanceLogStart, _performanceLogFinish, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);	
	return count;
}

/// <param name="idConsignment">column IdConsignment</param>
/// <param name="pageSize">number of records to load in the page.</param> 
/// <param name="pageNumber">Index (1 based) of the page to load.</param> 
/// <param name="columnName">Column to use when sorting the results.</param>
/// <param name="direction">SortDirection.Ascending or SortDirection.Descending</param>
/// <returns>True if success, false if not (no records found).</returns>
virtual public bool LoadPageByIdConsignment(System.Int64 idConsignment, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
{
	ConsignmentItemQuery query = new ConsignmentItemQuery();

	query.es.PageSize = pageSize;
	query.es.PageNumber = pageNumber;
		
	if(columnName != string.Empty)
	{
		// Append the orderBy based on the query.OrderByParameter
		query.OrderBy(columnName, direction);
	}

	query.Where(query.IdConsignment == idConsignment);	
	return Load(query);
}
	
	
	/// <returns>True if success, false if not (no record found).</returns>
	public virtual bool LoadByIdConsignment(System.Int64 idConsignment)
	{ 
		// The access type of the collection's connection chooses between a generated WHERE query
		// and a stored procedure call.
		if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			return this.LoadByIdConsignmentDynamic(idConsignment);
		else
			return this.LoadByIdConsignmentStoredProcedure(idConsignment);
	}
	
	private bool LoadByIdConsignmentDynamic(System.Int64 idConsignment)
	{
		ConsignmentItemQuery query = new ConsignmentItemQuery();
		query.Where(query.IdConsignment == idConsignment);
		return this.Load(query);
	}
	
	
	private bool LoadByIdConsignmentStoredProcedure(System.Int64 idConsignment)
	{
		esParameters parms = new esParameters();
		parms.Add("IdConsignment",idConsignment);
		// The stored procedure route passes IdConsignment to spLoadByPrimaryKey. Whatever that
		// procedure accepts decides how this parameter is matched.
		return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
	}

#endregion

#region LoadPageByConsignmentScanCode - Select(s) by type

/// <param name="consignmentScanCode">column ConsignmentScanCode</param>
/// <param name="pageSize">number of records to load in the page.</param> 
/// <param name="pageNumber">Index (1 based) of the page to load.</param> 
/// <param name="orderByItem">One or more OrderByItem objects that defines the sort order of the results.</param> 
/// <returns>True if success, false if not (no records found).</returns>
virtual public bool LoadPageByConsignmentScanCode(System.String consignmentScanCode, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
{
	ConsignmentItemQuery query = new ConsignmentItemQuery();
	 
	query.es.PageSize = pageSize;
	query.es.PageNumber = pageNumber;
		
	if(orderByItem.Length > 0)
	{	
		// Append the orderBy based on the query.OrderByParameter
		query.OrderBy(orderByItem);
	}
		
	// A string comparison with == builds an equality predicate. How a null value is treated
	// depends on how EntitySpaces translates it.
	query.Where(query.ConsignmentScanCode == consignmentScanCode);
	return Load(query);
}

/// <summary>
///
///   SELECT COUNT(IdConsignmentItem) FROM ConsignmentItem WHERE ConsignmentScanCode = @ConsignmentScanCode
///
/// </summary>
virtual public int GetRecordCountByConsignmentScanCode(System.String consignmentScanCode)
{
	DateTime _performanceLogStart = DateTime.UtcNow;
	
	ConsignmentItemQuery query = new ConsignmentItemQuery();	
	query.es.CountAll = true;
	query.Where(query.ConsignmentScanCode == consignmentScanCode);
	
	// Same cast assumption as the other counts: the scalar must be a boxed int.
	int count = (int)query.ExecuteScalar();
	DateTime _performanceLogFinish = DateTime.UtcNow;
	ConsignmentItem.LogDatabasePerformance(_performanceLogStart, _performanceLogFinish, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);	
	return count;
}

/// <param name="consignmentScanCode">column ConsignmentScanCode</param>
/// <param name="pageSize">number of records to load in the page.</param> 
/// <param name="pageNumber">Index (1 based) of the page to load.</param> 
/// <param name="columnName">Column to use when sorting the results.</param>
/// <param name="direction">SortDirection.Ascending or SortDirection.Descending</param>
/// <returns>True if success, false if not (no records found).</returns>
virtual public bool LoadPageByConsignmentScanCode(System.String consignmentScanCode, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
{
	ConsignmentItemQuery query = new ConsignmentItemQuery();

	query.es.PageSize = pageSize;
	query.es.PageNumber = pageNumber;
		
	if(columnName != string.Empty)
	{
		// Append the orderBy based on the query.OrderByParameter
		query.OrderBy(columnName, direction);
	}

	query.Where(query.ConsignmentScanCode == consignmentScanCode);	
	return Load(query);
}
	
	
	/// <returns>True if success, false if not (no record found).</returns>
	public virtual bool LoadByConsignmentScanCode(System.String consignmentScanCode)
	{ 
		if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			return this.LoadByConsignmentScanCodeDynamic(consignmentScanCode);
		else
			return this.LoadByConsignmentScanCodeStoredProcedure(consignmentScanCode);
	}
	
	private bool LoadByConsignmentScanCodeDynamic(System.String consignmentScanCode)
	{
		ConsignmentItemQuery query = new ConsignmentItemQuery();
		query.Where(query.ConsignmentScanCode == consignmentScanCode);
		return this.Load(query);
	}
	
	
	private bool LoadByConsignmentScanCodeStoredProcedure(System.String consignmentScanCode)
	{
		esParameters parms = new esParameters();
		parms.Add("ConsignmentScanCode",consignmentScanCode);
		// This stored procedure call is the same spLoadByPrimaryKey used for every lookup key,
		// with only the parameter name changing.
		return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
	}

#endregion

#region LoadPageByConsignmentAlternateScanCode - Select(s) by type

/// <param name="consignmentAlternateScanCode">column ConsignmentAlternateScanCode</param>
/// <param name="pageSize">number of records to load in the page.</param> 
/// <param name="pageNumber">Index (1 based) of the page to load.</param> 
/// <param name="orderByItem">One or more OrderByItem objects that defines the sort order of the results.</param> 
/// <returns>True if success, false if not (no records found).</returns>
virtual public bool LoadPageByConsignmentAlternateScanCode(System.String consignmentAlternateScanCode, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
{
	ConsignmentItemQuery query = new ConsignmentItemQuery();
	 
	query.es.PageSize = pageSize;
	query.es.PageNumber = pageNumber;
		
	if(orderByItem.Length > 0)
	{	
		// Append the orderBy based on the query.OrderByParameter
		query.OrderBy(orderByItem);
	}
		
	query.Where(query.ConsignmentAlternateScanCode == consignmentAlternateScanCode);
	return Load(query);
}

/// <summary>
///
///   SELECT COUNT(IdConsignmentItem) FROM ConsignmentItem WHERE ConsignmentAlternateScanCode = @ConsignmentAlternateScanCode
///
/// </summary>
virtual public int GetRecordCountByConsignmentAlternateScanCode(System.String consignmentAlternateScanCode)
{
	DateTime _performanceLogStart = DateTime.UtcNow;
	
	ConsignmentItemQuery query = new ConsignmentItemQuery();	
	query.es.CountAll = true;
	query.Where(query.ConsignmentAlternateScanCode == consignmentAlternateScanCode);
	
	int count = (int)query.ExecuteScalar();
	DateTime _performanceLogFinish = DateTime.UtcNow;
	ConsignmentItem.LogDatabasePerformance(_performanceLogStart, _performanceLogFinish, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);	
	return count;
}

/// <param name="consignmentAlternateScanCode">column ConsignmentAlternateScanCode</param>
/// <param name="pageSize">number of records to load in the page.</param> 
/// <param name="pageNumber">Index (1 based) of the page to load.</param> 
/// <param name="columnName">Column to use when sorting the results.</param>
/// <param name="direction">SortDirection.Ascending or SortDirection.Descending</param>
/// <returns>True if success, false if not (no records found).</returns>
virtual public bool LoadPageByConsignmentAlternateScanCode(System.String consignmentAlternateScanCode, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
{
	ConsignmentItemQuery query = new ConsignmentItemQuery();

	query.es.PageSize = pageSize;
	query.es.PageNumber = pageNumber;
		
	if(columnName != string.Empty)
	{
		// Append the orderBy based on the query.OrderByParameter
		query.OrderBy(columnName, direction);
	}

	query.Where(query.ConsignmentAlternateScanCode == consignmentAlternateScanCode);	
	return Load(query);
}
	
	
	/// <returns>True if success, false if not (no record found).</returns>
	public virtual bool LoadByConsignmentAlternateScanCode(System.String consignmentAlternateScanCode)
	{ 
		if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			return this.LoadByConsignmentAlternateScanCodeDynamic(consignmentAlternateScanCode);
		else
			return this.LoadByConsignmentAlternateScanCodeStoredProcedure(consignmentAlternateScanCode);
	}
	
	private bool LoadByConsignmentAlternateScanCodeDynamic(System.String consignmentAlternateScanCode)
	{
		ConsignmentItemQuery query = new ConsignmentItemQuery();
		query.Where(query.ConsignmentAlternateScanCode == consignmentAlternateScanCode);
		return this.Load(query);
	}
	
	
	private bool LoadByConsignmentAlternateScanCodeStoredProcedure(System.String consignmentAlternateScanCode)
	{
		esParameters parms = new esParameters();
		parms.Add("ConsignmentAlternateScanCode",consignmentAlternateScanCode);
		// The parameter is named ConsignmentAlternateScanCode, so spLoadByPrimaryKey must accept
		// that name for this path to run.
		return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
	}

#endregion

#region LoadPageByIdConsignmentRowSummaryConsignmentItemStatus - Select(s) by type

/// <param name="idConsignmentRowSummary">column IdConsignmentRowSummary</param>
/// <param name="consignmentItemStatus">column ConsignmentItemStatus</param>
/// <param name="pageSize">number of records to load in the page.</param> 
/// <param name="pageNumber">Index (1 based) of the page to load.</param> 
/// <param name="orderByItem">One or more OrderByItem objects that defines the sort order of the results.</param> 
/// <returns>True if success, false if not (no records found).</returns>
virtual public bool LoadPageByIdConsignmentRowSummaryConsignmentItemStatus(System.Int64 idConsignmentRowSummary, System.Int32 consignmentItemStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
{
	ConsignmentItemQuery query = new ConsignmentItemQuery();
	 
	query.es.PageSize = pageSize;
	query.es.PageNumber = pageNumber;
		
	if(orderByItem.Length > 0)
	{	
		// Append the orderBy based on the query.OrderByParameter
		query.OrderBy(orderByItem);
	}
		
	// The two conditions given to one Where call are combined with AND, matching the count SQL in
	// the summary below.
	query.Where(query.IdConsignmentRowSummary == idConsignmentRowSummary, query.ConsignmentItemStatus == consignmentItemStatus);
	return Load(query);
}

/// <summary>
///
///   SELECT COUNT(IdConsignmentItem) FROM ConsignmentItem WHERE IdConsignmentRowSummary = @IdConsignmentRowSummary AND ConsignmentItemStatus = @ConsignmentItemStatus
///
/// </summary>
virtual public int GetRecordCountByIdConsignmentRowSummaryConsignmentItemStatus(System.Int64 idConsignmentRowSummary, System.Int32 consignmentItemStatus)
{
	DateTime _performanceLogStart = DateTime.UtcNow;
	
	ConsignmentItemQuery query = new ConsignmentItemQuery();	
	query.es.CountAll = true;
	query.Where(query.IdConsignmentRowSummary == idConsignmentRowSummary, query.ConsignmentItemStatus == consignmentItemStatus);
	
	int count = (int)query.ExecuteScalar();
	DateTime _performanceLogFinish = DateTime.UtcNow;
	ConsignmentItem.LogDatabasePerformance(_performanceLogStart, _performanceLogFinish, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);	
	return count;
}

/// <param name="idConsignmentRowSummary">column IdConsignmentRowSummary</param>
/// <param name="consignmentItemStatus">column ConsignmentItemStatus</param>
/// <param name="pageSize">number of records to load in the page.</param> 
/// <param name="pageNumber">Index (1 based) of the page to load.</param> 
/// <param name="columnName">Column to use when sorting the results.</param>
/// <param name="direction">SortDirection.Ascending or SortDirection.Descending</param>
/// <returns>True if success, false if not (no records found).</returns>
virtual public bool LoadPageByIdConsignmentRowSummaryConsignmentItemStatus(System.Int64 idConsignmentRowSummary, System.Int32 consignmentItemStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
{
	ConsignmentItemQuery query = new ConsignmentItemQuery();

	query.es.PageSize = pageSize;
	query.es.PageNumber = pageNumber;
		
	if(columnName != string.Empty)
	{
		// Append the orderBy based on the query.OrderByParameter
		query.OrderBy(columnName, direction);
	}

	query.Where(query.IdConsignmentRowSummary == idConsignmentRowSummary, query.ConsignmentItemStatus == consignmentItemStatus);	
	return Load(query);
}
	
	
	/// <returns>True if success, false if not (no record found).</returns>
	public virtual bool LoadByIdConsignmentRowSummaryConsignmentItemStatus(System.Int64 idConsignmentRowSummary, System.Int32 consignmentItemStatus)
	{ 
		if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			return this.LoadByIdConsignmentRowSummaryConsignmentItemStatusDynamic(idConsignmentRowSummary, consignmentItemStatus);
		else
			return this.LoadByIdConsignmentRowSummaryConsignmentItemStatusStoredProcedure(idConsignmentRowSummary, consignmentItemStatus);
	}
	
	private bool LoadByIdConsignmentRowSummaryConsignmentItemStatusDynamic(System.Int64 idConsignmentRowSummary, System.Int32 consignmentItemStatus)
	{
		ConsignmentItemQuery query = new ConsignmentItemQuery();
		query.Where(query.IdConsignmentRowSummary == idConsignmentRowSummary, query.ConsignmentItemStatus == consignmentItemStatus);
		return this.Load(query);
	}
	
	
	private bool LoadByIdConsignmentRowSummaryConsignmentItemStatusStoredProcedure(System.Int64 idConsignmentRowSummary, System.Int32 consignmentItemStatus)
	{
		esParameters parms = new esParameters();
		// Two parameters are added on one line. Both names must match the parameters
		// spLoadByPrimaryKey declares.
		parms.Add("IdConsignmentRowSummary",idConsignmentRowSummary);		parms.Add("ConsignmentItemStatus",consignmentItemStatus);
		return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
	}

#endregion

	#region Dynamic Query

		// This property is used when you need access to the Query object because you need to build
		// a join dynamically and need to actually modify the query.
		[System.ComponentModel.Browsable(false)]
		public ConsignmentItemQuery Query
		{
			get
			{
				// The query is created lazily so that callers can add joins or conditions before
				// loading. InitQuery hooks it to this collection's OnQueryLoaded and connection.
				if(this.query == null)
				{
					this.query = new ConsignmentItemQuery();
					this.InitQuery(this.query);
				}
				
				return this.query;
			}
		}

		public bool Load(ConsignmentItemQuery query)
		{
			DateTime _performanceLogStart = DateTime.UtcNow;
				
			// The caller's query is adopted before it is initialised, so the Query getter below
			// returns it without building a new one.
			this.query = query;
			// The collection takes its group from the query, which clears any group set earlier
			// through the collection's ForceDataBaseGroup when the query carries 0.
			this.forceDatabaseGroup = (int)this.query.forceDatabaseGroup;
			// InitQuery gives the collection's connection only to a query without one. Queries
			// built by the query constructor already have one, so they keep their read-only or
			// forced connection.
			this.InitQuery(this.query);
			bool loadResult = this.Query.Load();
			DateTime _performanceLogFinish = DateTime.UtcNow;
			// Count is read after the load, so the log records the number of rows actually loaded.
			ConsignmentItem.LogDatabasePerformance(_performanceLogStart, _performanceLogFinish, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);	
			// Only a positive group is passed on to each loaded entity. With 0 the entities keep
			// their default connection.
			if(this.forceDatabaseGroup > 0)
			{
				foreach (ConsignmentItem entity in this)
					entity.ForceDataBaseGroup(forceDatabaseGroup);
			}
				
			return loadResult;
		}

		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ConsignmentItemQuery();
				this.InitQuery(this.query);
			}
		
			return this.query;
		}
	
		protected void InitQuery(ConsignmentItemQuery query)
		{
			// The query's load results are sent to OnQueryLoaded, which is how the rows end up in
			// this collection.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// EntitySpaces calls this for queries it attaches itself, so they get the same delegate
		/// and connection handling as queries passed to Load.
		/// </summary>
		override protected void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((ConsignmentItemQuery)query);
		}

			
	#endregion

}
}
