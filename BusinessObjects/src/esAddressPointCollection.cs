/*
 * Loads, pages and counts AddressPoint rows for an EntitySpaces collection, with one family of
 * methods for each set of lookup fields. Each load or page method builds a fresh
 * AddressPointQuery, sets paging, optional ordering and equality filters, then hands it to Load,
 * which stores it as the collection's query, wires it to the collection through InitQuery, runs it
 * and logs the timing. Each count method builds its own CountAll query, runs ExecuteScalar and
 * logs the timing the same way. The forceDatabaseGroup field is shared state: it picks the
 * connection name, is overwritten from each query passed to Load, and is pushed to every loaded
 * entity when above zero. The LoadBy methods choose between a dynamic query and a stored procedure
 * by the connection's access type.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esAddressPointCollection : esEntityCollection<AddressPoint>
	{		
		#region Database Group Specfic Methods
		
		/// <summary>
		/// Database group used to pick the connection name and passed on to count queries and
		/// loaded entities; 0 is the default, and the count and Load methods treat only values
		/// above 0 as a forced group.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		public esAddressPointCollection()
		{
			
		
        	// The field initializer has already run, so the group passed here is always 0 at
        	// construction; the last argument only records which caller asked for the name.
        	this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "AddressPoint", "Constructor");
			
			
		}
		
		/// <summary>
        /// Migth be useful in conditionally forcing a Database.
        /// </summary>
        /// <param name="databaseGroupEnumVal"></param>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            // The field is stored before the name is rebuilt because the call below reads it; it
            // also feeds later count queries and the entity propagation in Load.
            this.forceDatabaseGroup = databaseGroupEnumVal;
        	// Rebuilds the connection name with the new group so the next query uses it. Load
        	// overwrites the field from each query it runs, so a later Load can replace the group
        	// set here.
        	this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "AddressPoint", "ForceDataBaseGroup");
        }
		#endregion

		#region Query Logic

		/// <summary>
		/// Column and table metadata come from AddressPointMetadata rather than from this
		/// collection.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return AddressPointMetadata.Meta(); }
		}

		/// <summary>
		/// Fixed name the base collection uses to identify this collection type.
		/// </summary>
		protected override string GetCollectionName()
		{
			return "AddressPointCollection";
		}

		/// <summary>
		/// Opens the collection related to the specific ordereredItems;
		/// </summary>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="orderedItem"></param>
		/// <returns></returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// A new query per call, so paging and ordering never leak into the collection's
			// previous query. No database group is set on it, and Load copies whatever group the
			// query carries into the collection.
			AddressPointQuery query = new AddressPointQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// With no order items the params array is empty, not null, so the query runs
			// unordered. An explicit null argument would throw on Length.
			if (orderByItem.Length !=0)
			{
				query.OrderBy(orderByItem);
			}
			
			// Load replaces the collection's stored query with this one and runs it; the return
			// value is Load's success flag.
			return Load(query);
		}

		/// <summary>
		/// Opens the collection related to the specific ordereredItems;
		/// </summary>
		/// <param name="pageNumber"></param>
		/// <param name="orderedItem"></param>
		/// <returns></returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			// Same flow as the params overload, with one column name and direction in place of
			// order items.
			AddressPointQuery query = new AddressPointQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// Only the empty string skips ordering; any other value, including null, is passed to
			// OrderBy.
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}


			return Load(query);
		}

		/// <summary>
		/// Gets the record count based on the whereParameters
		/// </summary>
		/// <returns></returns>
		public virtual int GetRecordCount()
		{
			// Start time for the performance log below; UTC keeps the start and end readings
			// comparable.
			DateTime query_start = System.DateTime.UtcNow;
			
			
			AddressPointQuery query = new AddressPointQuery();
			// Unlike the filtered count methods, this one passes the group on even when it is 0.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			// CountAll turns the query into a row count, so ExecuteScalar returns one value
			// instead of rows.
			query.es.CountAll = true;
			
			// The scalar is unboxed straight to int, so the result must come back as a boxed int
			// for this cast to succeed.
			int count = (int)query.ExecuteScalar();
			DateTime query_end = System.DateTime.UtcNow;
			// The logged SQL text comes from the collection's Query property, not from the count
			// query just run; reading that property also creates and wires a query if the
			// collection has none yet.
			AddressPoint.LogDatabasePerformance(query_start, query_end, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}

		/// <summary>
		/// Opens the collection based on the specific fields provided, if unsucessful return false
		/// </summary>
		/// <returns></returns>
		/// <param name="whereParameters"></param>
		public virtual bool LoadPageByAddressPointAddressPoint2AddressPointNameIdClient(System.String addressPoint,System.String addressPoint2,System.String addressPointName,System.Int64 idClient, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			AddressPointQuery query = new AddressPointQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length !=0)
			{
				query.OrderBy(orderByItem);
			}
			
			// Four equality conditions, one per argument, are passed together to a single Where
			// call on the fresh query.
			query.Where(query.AddressPoint.Equal(addressPoint), query.AddressPoint2.Equal(addressPoint2), query.AddressPointName.Equal(addressPointName), query.IdClient.Equal(idClient));
			
			return Load(query);
		}
				
		/// <summary>
		/// Gets the record count based on the whereParameters
		/// </summary>
		/// <returns></returns>
		public virtual int GetRecordCountByAddressPointAddressPoint2AddressPointNameIdClient(System.String addressPoint,System.String addressPoint2,System.String addressPointName,System.Int64 idClient)
		{
			DateTime query_start = System.DateTime.UtcNow;

			AddressPointQuery query = new AddressPointQuery();
			// The group is passed on only when it is above 0, so a collection left at the default
			// sends no group to the count query.
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			
			// Same four conditions as the matching page loader, so the count and the pages
			// describe the same rows.
			query.Where(query.AddressPoint.Equal(addressPoint), query.AddressPoint2.Equal(addressPoint2), query.AddressPointName.Equal(addressPointName), query.IdClient.Equal(idClient));
			
			// Example: 23 matching rows with a page size of 10 means pages 1 to 3 of the matching
			// page loader hold data.
			int count = (int) query.ExecuteScalar();
			DateTime query_end = System.DateTime.UtcNow;
			AddressPoint.LogDatabasePerformance(query_start, query_end, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}
		
		/// <summary>
		/// Opens the collection based on the specific fields provided, if unsucessful return false
		/// </summary>
		/// <returns></returns>
		/// <param name="whereParameters"></param>
		public virtual bool LoadPageByAddressPointAddressPoint2AddressPointNameIdClient(System.String addressPoint,System.String addressPoint2,System.String addressPointName,System.Int64 idClient, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{	
			AddressPointQuery query = new AddressPointQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			// The filter is added after ordering; both end up on the same query before Load runs
			// it.
			query.Where(query.AddressPoint.Equal(addressPoint), query.AddressPoint2.Equal(addressPoint2), query.AddressPointName.Equal(addressPointName), query.IdClient.Equal(idClient));
			
			return Load(query);
		}
		
		/// <summary>
		/// Opens the collection based on the specific fields provided, if unsucessful return false
		/// </summary>
		/// <returns></returns>
		/// <param name="whereParameters"></param>
		public virtual bool LoadByAddressPointAddressPoint2AddressPointNameIdClient(System.String addressPoint, System.String addressPoint2, System.String addressPointName, System.Int64 idClient)
		{
			// Only DynamicSQL builds a query; every other access type goes to the stored procedure
			// path.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByAddressPointAddressPoint2AddressPointNameIdClientDynamic(addressPoint, addressPoint2, addressPointName, idClient);
			else
				return LoadByAddressPointAddressPoint2AddressPointNameIdClientStoredProcedure(addressPoint, addressPoint2, addressPointName, idClient);
		}
		
		private bool LoadByAddressPointAddressPoint2AddressPointNameIdClientDynamic(System.String addressPoint, System.String addressPoint2, System.String addressPointName, System.Int64 idClient)
		{
			AddressPointQuery query = new AddressPointQuery();
			// The == here is the query column's overloaded operator, which builds a condition for
			// Where rather than comparing values in C#.
			query.Where(query.AddressPoint == addressPoint, query.AddressPoint2 == addressPoint2, query.AddressPointName == addressPointName, query.IdClient == idClient);
			
			return Load(query);
		}
		
		/// <summary>
		/// The arguments are sent as named parameters matching the column names, and are run
		/// against the collection's spLoadByPrimaryKey procedure.
		/// </summary>
		private bool LoadByAddressPointAddressPoint2AddressPointNameIdClientStoredProcedure(System.String addressPoint, System.String addressPoint2, System.String addressPointName, System.Int64 idClient)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("AddressPoint", addressPoint);			parms.Add("AddressPoint2", addressPoint2);			parms.Add("AddressPointName", addressPointName);			parms.Add("IdClient", idClient);		    
			
			// This Load overload takes a query type, procedure name and parameters instead of an
			// AddressPointQuery, so it skips the timing and group handling in the query-based
			// Load.
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		/// <summary>
		/// Opens the collection based on the specific fields provided, if unsucessful return false
		/// </summary>
		/// <returns></returns>
		/// <param name="whereParameters"></param>
		public virtual bool LoadPageByIdClient(System.Int64 idClient, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// Paged load filtered on the single IdClient column; ordering is optional as in
			// LoadPageBy.
			AddressPointQuery query = new AddressPointQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length !=0)
			{
				query.OrderBy(orderByItem);
			}
			
			// One equality condition; every row with this IdClient belongs in the result set
			// before paging is applied.
			query.Where(query.IdClient.Equal(idClient));
			
			return Load(query);
		}
				
		/// <summary>
		/// Gets the record count based on the whereParameters
		/// </summary>
		/// <returns></returns>
		public virtual int GetRecordCountByIdClient(System.Int64 idClient)
		{
			DateTime query_start = System.DateTime.UtcNow;

			AddressPointQuery query = new AddressPointQuery();
			// As in the other filtered counts, a group of 0 is not passed to the count query.
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			
			query.Where(query.IdClient.Equal(idClient));
			
			// Counts every row for this IdClient, ignoring paging, so callers can work out how
			// many pages exist.
			int count = (int) query.ExecuteScalar();
			DateTime query_end = System.DateTime.UtcNow;
			AddressPoint.LogDatabasePerformance(query_start, query_end, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}
		
		/// <summary>
		/// Opens the collection based on the specific fields provided, if unsucessful return false
		/// </summary>
		/// <returns></returns>
		/// <param name="whereParameters"></param>
		public virtual bool LoadPageByIdClient(System.Int64 idClient, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{	
			AddressPointQuery query = new AddressPointQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Only the empty string skips ordering here as well.
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.IdClient.Equal(idClient));
			
			return Load(query);
		}
		
		/// <summary>
		/// Opens the collection based on the specific fields provided, if unsucessful return false
		/// </summary>
		/// <returns></returns>
		/// <param name="whereParameters"></param>
		public virtual bool LoadByIdClient(System.Int64 idClient)
		{
			// Same dispatch rule as the other LoadBy methods: DynamicSQL or stored procedure.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdClientDynamic(idClient);
			else
				return LoadByIdClientStoredProcedure(idClient);
		}
		
		private bool LoadByIdClientDynamic(System.Int64 idClient)
		{
			AddressPointQuery query = new AddressPointQuery();
			// Builds the single IdClient condition through the column's == overload.
			query.Where(query.IdClient == idClient);
			
			return Load(query);
		}
		
		private bool LoadByIdClientStoredProcedure(System.Int64 idClient)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			// One named parameter is sent to spLoadByPrimaryKey for this lookup.
			parms.Add("IdClient", idClient);		    
			
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		/// <summary>
		/// Opens the collection based on the specific fields provided, if unsucessful return false
		/// </summary>
		/// <returns></returns>
		/// <param name="whereParameters"></param>
		public virtual bool LoadPageByIdSuburbAddressPointNameIdClientAddressPointEnabled(System.Int64 idSuburb,System.String addressPointName,System.Int64 idClient,System.Boolean addressPointEnabled, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			AddressPointQuery query = new AddressPointQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length !=0)
			{
				query.OrderBy(orderByItem);
			}
			
			// Four conditions, including the enabled flag, are given to one Where call; a false
			// flag is filtered on like any other value.
			query.Where(query.IdSuburb.Equal(idSuburb), query.AddressPointName.Equal(addressPointName), query.IdClient.Equal(idClient), query.AddressPointEnabled.Equal(addressPointEnabled));
			
			return Load(query);
		}
				
		/// <summary>
		/// Gets the record count based on the whereParameters
		/// </summary>
		/// <returns></returns>
		public virtual int GetRecordCountByIdSuburbAddressPointNameIdClientAddressPointEnabled(System.Int64 idSuburb,System.String addressPointName,System.Int64 idClient,System.Boolean addressPointEnabled)
		{
			DateTime query_start = System.DateTime.UtcNow;

			AddressPointQuery query = new AddressPointQuery();
			// The group is only passed to the count query when it is above 0.
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			
			// Filters match the paged loaders of this field set, so counts and pages line up.
			query.Where(query.IdSuburb.Equal(idSuburb), query.AddressPointName.Equal(addressPointName), query.IdClient.Equal(idClient), query.AddressPointEnabled.Equal(addressPointEnabled));
			
			int count = (int) query.ExecuteScalar();
			DateTime query_end = System.DateTime.UtcNow;
			AddressPoint.LogDatabasePerformance(query_start, query_end, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}
		
		/// <summary>
		/// Opens the collection based on the specific fields provided, if unsucessful return false
		/// </summary>
		/// <returns></returns>
		/// <param name="whereParameters"></param>
		public virtual bool LoadPageByIdSuburbAddressPointNameIdClientAddressPointEnabled(System.Int64 idSuburb,System.String addressPointName,System.Int64 idClient,System.Boolean addressPointEnabled, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{	
			AddressPointQuery query = new AddressPointQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			// The filter is applied after the optional ordering, on the same fresh query.
			query.Where(query.IdSuburb.Equal(idSuburb), query.AddressPointName.Equal(addressPointName), query.IdClient.Equal(idClient), query.AddressPointEnabled.Equal(addressPointEnabled));
			
			return Load(query);
		}
		
		/// <summary>
		/// Opens the collection based on the specific fields provided, if unsucessful return false
		/// </summary>
		/// <returns></returns>
		/// <param name="whereParameters"></param>
		public virtual bool LoadByIdSuburbAddressPointNameIdClientAddressPointEnabled(System.Int64 idSuburb, System.String addressPointName, System.Int64 idClient, System.Boolean addressPointEnabled)
		{
			// Chooses the dynamic or stored procedure path for the four-field lookup.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdSuburbAddressPointNameIdClientAddressPointEnabledDynamic(idSuburb, addressPointName, idClient, addressPointEnabled);
			else
				return LoadByIdSuburbAddressPointNameIdClientAddressPointEnabledStoredProcedure(idSuburb, addressPointName, idClient, addressPointEnabled);
		}
		
		private bool LoadByIdSuburbAddressPointNameIdClientAddressPointEnabledDynamic(System.Int64 idSuburb, System.String addressPointName, System.Int64 idClient, System.Boolean addressPointEnabled)
		{
			AddressPointQuery query = new AddressPointQuery();
			// All four conditions are built with the overloaded == and passed to one Where call.
			query.Where(query.IdSuburb == idSuburb, query.AddressPointName == addressPointName, query.IdClient == idClient, query.AddressPointEnabled == addressPointEnabled);
			
			return Load(query);
		}
		
		private bool LoadByIdSuburbAddressPointNameIdClientAddressPointEnabledStoredProcedure(System.Int64 idSuburb, System.String addressPointName, System.Int64 idClient, System.Boolean addressPointEnabled)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			// The four values are sent as named parameters to spLoadByPrimaryKey.
			parms.Add("IdSuburb", idSuburb);			parms.Add("AddressPointName", addressPointName);			parms.Add("IdClient", idClient);			parms.Add("AddressPointEnabled", addressPointEnabled);		    
			
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		/// <summary>
		/// Opens the collection based on the specific fields provided, if unsucessful return false
		/// </summary>
		/// <returns></returns>
		/// <param name="whereParameters"></param>
		public virtual bool LoadPageByAddressPointReqParentCheck(System.Boolean addressPointReqParentCheck, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			AddressPointQuery query = new AddressPointQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length !=0)
			{
				query.OrderBy(orderByItem);
			}
			
			// Single boolean filter; passing false selects the rows whose flag is false.
			query.Where(query.AddressPointReqParentCheck.Equal(addressPointReqParentCheck));
			
			return Load(query);
		}
				
		/// <summary>
		/// Gets the record count based on the whereParameters
		/// </summary>
		/// <returns></returns>
		public virtual int GetRecordCountByAddressPointReqParentCheck(System.Boolean addressPointReqParentCheck)
		{
			DateTime query_start = System.DateTime.UtcNow;

			AddressPointQuery query = new AddressPointQuery();
			// A group of 0 is not passed to this count query.
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			
			query.Where(query.AddressPointReqParentCheck.Equal(addressPointReqParentCheck));
			
			// Returns the number of rows with this flag value, read as one scalar.
			int count = (int) query.ExecuteScalar();
			DateTime query_end = System.DateTime.UtcNow;
			AddressPoint.LogDatabasePerformance(query_start, query_end, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}
		
		/// <summary>
		/// Opens the collection based on the specific fields provided, if unsucessful return false
		/// </summary>
		/// <returns></returns>
		/// <param name="whereParameters"></param>
		public virtual bool LoadPageByAddressPointReqParentCheck(System.Boolean addressPointReqParentCheck, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{	
			AddressPointQuery query = new AddressPointQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			// The boolean filter is added after the optional ordering.
			query.Where(query.AddressPointReqParentCheck.Equal(addressPointReqParentCheck));
			
			return Load(query);
		}
		
		/// <summary>
		/// Opens the collection based on the specific fields provided, if unsucessful return false
		/// </summary>
		/// <returns></returns>
		/// <param name="whereParameters"></param>
		public virtual bool LoadByAddressPointReqParentCheck(System.Boolean addressPointReqParentCheck)
		{
			// Same dispatch rule between dynamic SQL and stored procedure.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByAddressPointReqParentCheckDynamic(addressPointReqParentCheck);
			else
				return LoadByAddressPointReqParentCheckStoredProcedure(addressPointReqParentCheck);
		}
		
		private bool LoadByAddressPointReqParentCheckDynamic(System.Boolean addressPointReqParentCheck)
		{
			AddressPointQuery query = new AddressPointQuery();
			// The boolean condition is built by the column's == overload.
			query.Where(query.AddressPointReqParentCheck == addressPointReqParentCheck);
			
			return Load(query);
		}
		
		private bool LoadByAddressPointReqParentCheckStoredProcedure(System.Boolean addressPointReqParentCheck)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			// One named parameter is sent to spLoadByPrimaryKey.
			parms.Add("AddressPointReqParentCheck", addressPointReqParentCheck);		    
			
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		/// <summary>
		/// Opens the collection based on the specific fields provided, if unsucessful return false
		/// </summary>
		/// <returns></returns>
		/// <param name="whereParameters"></param>
		public virtual bool LoadPageByAddressPointExtraStatus(System.Int32 addressPointExtraStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			AddressPointQuery query = new AddressPointQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (orderByItem.Length !=0)
			{
				query.OrderBy(orderByItem);
			}
			
			// Filters on one integer status column.
			query.Where(query.AddressPointExtraStatus.Equal(addressPointExtraStatus));
			
			return Load(query);
		}
				
		/// <summary>
		/// Gets the record count based on the whereParameters
		/// </summary>
		/// <returns></returns>
		public virtual int GetRecordCountByAddressPointExtraStatus(System.Int32 addressPointExtraStatus)
		{
			DateTime query_start = System.DateTime.UtcNow;

			AddressPointQuery query = new AddressPointQuery();
			// The group is only passed to the count query when it is above 0.
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			
			query.Where(query.AddressPointExtraStatus.Equal(addressPointExtraStatus));
			
			// Counts rows with this status value, ignoring paging.
			int count = (int) query.ExecuteScalar();
			DateTime query_end = System.DateTime.UtcNow;
			AddressPoint.LogDatabasePerformance(query_start, query_end, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}
		
		/// <summary>
		/// Opens the collection based on the specific fields provided, if unsucessful return false
		/// </summary>
		/// <returns></returns>
		/// <param name="whereParameters"></param>
		public virtual bool LoadPageByAddressPointExtraStatus(System.Int32 addressPointExtraStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{	
			AddressPointQuery query = new AddressPointQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			// The status filter is added after the optional ordering.
			query.Where(query.AddressPointExtraStatus.Equal(addressPointExtraStatus));
			
			return Load(query);
		}
		
		/// <summary>
		/// Opens the collection based on the specific fields provided, if unsucessful return false
		/// </summary>
		/// <returns></returns>
		/// <param name="whereParameters"></param>
		public virtual bool LoadByAddressPointExtraStatus(System.Int32 addressPointExtraStatus)
		{
			// Dispatches the status lookup to the dynamic or stored procedure path.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByAddressPointExtraStatusDynamic(addressPointExtraStatus);
			else
				return LoadByAddressPointExtraStatusStoredProcedure(addressPointExtraStatus);
		}
		
		private bool LoadByAddressPointExtraStatusDynamic(System.Int32 addressPointExtraStatus)
		{
			AddressPointQuery query = new AddressPointQuery();
			// The integer condition is built with the column's == overload.
			query.Where(query.AddressPointExtraStatus == addressPointExtraStatus);
			
			return Load(query);
		}
		
		private bool LoadByAddressPointExtraStatusStoredProcedure(System.Int32 addressPointExtraStatus)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			// One named parameter is sent to spLoadByPrimaryKey.
			parms.Add("AddressPointExtraStatus", addressPointExtraStatus);		    
			
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}


		#endregion
		
		#region Quick Find Methods
				
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Hidden from designer property grids.
		/// </summary>
		[BrowsableAttribute( false )]
		public AddressPointQuery Query
		{
			get
			{
				// Created on first access and wired through InitQuery so its results load into
				// this collection; Load replaces it with the query it is given.
				if(query == null)
				{
					query = new AddressPointQuery();
					InitQuery(query);
				}
				return query;
			}
		}
		
		/// <summary>
		/// Backing field shared by Query, Load and GetDynamicQuery; it is null until one of them
		/// fills it.
		/// </summary>
		private AddressPointQuery query;

	    /// <summary>
        /// Loads a collection of AddressPoint objects by a given <see cref="AddressPointQuery">AddressPointQuery</see> object.
        /// </summary>
        /// <param name="query">An instance of <see cref="AddressPointQuery">AddressPointQuery</see>.<br/><br/></param>
        /// <returns>True on Success, False on failure.</returns>
		public bool Load(AddressPointQuery query)
		{	
			DateTime query_start = System.DateTime.UtcNow;

			// Storing the query first is what lets this.Query below return it instead of creating
			// a new one.
			this.query = query;
			// The collection adopts the query's group, replacing any group set earlier with
			// ForceDataBaseGroup.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			// Wiring hooks the load callback to this collection and supplies a connection only if
			// the query has none.
			InitQuery(this.query);
			// Runs the stored query; its rows come back through the OnQueryLoaded callback set by
			// InitQuery.
			bool retval = this.Query.Load();

			DateTime query_end = System.DateTime.UtcNow;
			// Logs elapsed time, the number of entities now in the collection and the SQL text the
			// query last ran.
			AddressPoint.LogDatabasePerformance(query_start, query_end, QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// Only a group above 0 is pushed down, so each loaded entity uses the same database
			// group as the query that loaded it.
			if( this.forceDatabaseGroup > 0 )
        	{
        		foreach(AddressPoint obj in this)
        		{
        			obj.ForceDataBaseGroup(forceDatabaseGroup);
        		}
        	}
        	
			return retval;
		}
				
		/// <summary>
		/// Same lazy creation as the Query property, so the base class always gets a wired query.
		/// </summary>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new AddressPointQuery();
				InitQuery(this.query);
			}
			return this.query;
		}
				
		/// <summary>
		/// Initializes the collection by query
		/// </summary>
		/// <param name="query"></param>
		protected void InitQuery(AddressPointQuery query)
		{
			// Results of the query are delivered to this collection's OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			// A query that already has a connection keeps it; otherwise it takes the collection's
			// connection, which carries the name built from the group.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
			
		}
		
		/// <summary>
		/// The base class passes a general dynamic query; casting to AddressPointQuery throws
		/// InvalidCastException if any other query type is passed.
		/// </summary>
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			this.InitQuery((AddressPointQuery)query);
		}
		#endregion
		
		
	}
}
