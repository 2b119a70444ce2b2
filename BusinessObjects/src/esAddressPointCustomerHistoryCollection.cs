/*
 * Loads pages, counts and filtered sets of address point customer history rows through
 * EntitySpaces dynamic queries, and sends each load to a chosen database group. The collection
 * keeps one current query: Load stores it, settles the database group between collection and
 * query, wires it through InitQuery, runs it, logs the timing, and then hands a positive group to
 * every loaded entity. Query and GetDynamicQuery create that query on first use, and HookupQuery
 * wires queries the base class builds in the same way. Count methods run a separate CountAll
 * scalar query and log its timing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.Text.RegularExpressions;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esAddressPointCustomerHistoryCollection : esEntityCollection<AddressPointCustomerHistory>
	{
		/// <summary>
		/// Group passed to GetSqlConnName; Load treats only values above 0 as a group to push into
		/// queries and loaded entities.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Current query, created lazily by Query or GetDynamicQuery and replaced by each call to
		/// Load.
		/// </summary>
		private AddressPointCustomerHistoryQuery query;

		public esAddressPointCustomerHistoryCollection()
		{
			// Field initializers run before this body, so forceDatabaseGroup is always 0 here; a
			// group comes later through ForceDataBaseGroup or Load.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "AddressPointCustomerHistory", "Constructor");
		}
		
		#region DataBase Group Stuff...
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The group is stored before the connection is renamed, so the rename uses it, and
			// Load later copies it into any query that has no group of its own.
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "AddressPointCustomerHistory", "ForceDataBaseGroup");
		}
		#endregion
		
		#region EntitySpacesMetadata
		
		override protected IMetadata Meta
		{
			get
			{
				return AddressPointCustomerHistoryMetadata.Meta();
			}
		}	
	
		override protected string GetCollectionName()
		{
			return "AddressPointCustomerHistoryCollection";
		}
		#endregion
		
		#region Dynamic Query
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			AddressPointCustomerHistoryQuery query = new AddressPointCustomerHistoryQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// With no order items passed, params yields an empty array and ordering is skipped.
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			// Going through Load lets the new query, which has group 0, take this collection's
			// group.
			return this.Load(query);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			AddressPointCustomerHistoryQuery query = new AddressPointCustomerHistoryQuery();		
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// An empty column name skips ordering, so the page comes back in whatever order the
			// database returns.
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			return this.Load(query);
		}
		
		/// <summary>
		/// This fresh query does not go through Load, so it is given the collection's group
		/// directly before the count runs.
		/// </summary>
		public virtual int GetRecordCount()
		{
			System.DateTime start = System.DateTime.UtcNow;
			AddressPointCustomerHistoryQuery query = new AddressPointCustomerHistoryQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			// The (int) cast unboxes the scalar and throws InvalidCastException if it is not an
			// Int32.
			int count = (int)query.ExecuteScalar();
			System.DateTime end = System.DateTime.UtcNow;
			AddressPointCustomerHistory.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);
			return count;
		}
		#endregion

		#region Query Logic
		public virtual bool LoadPageByIdAddressPointCustomerIdClient(Int64 idAddressPoint, Int64 customerIdClient, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			AddressPointCustomerHistoryQuery query = new AddressPointCustomerHistoryQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			// Both conditions go into one Where call, so a row must match the address point id and
			// the customer id.
			query.Where(query.IdAddressPoint == idAddressPoint, query.CustomerIdClient == customerIdClient);
			return this.Load(query);
		}

		public virtual int GetRecordCountByIdAddressPointCustomerIdClient(Int64 idAddressPoint, Int64 customerIdClient)
		{
			System.DateTime start = System.DateTime.UtcNow;
			AddressPointCustomerHistoryQuery query = new AddressPointCustomerHistoryQuery();
			// The count query is given no group and so keeps the connection chosen in its
			// constructor.
			query.es.CountAll = true;
			query.Where(query.IdAddressPoint == idAddressPoint, query.CustomerIdClient == customerIdClient);
			int count = (int)query.ExecuteScalar();
			System.DateTime end = System.DateTime.UtcNow;
			AddressPointCustomerHistory.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);
			return count;
		}

		public virtual bool LoadPageByIdAddressPointCustomerIdClient(Int64 idAddressPoint, Int64 customerIdClient, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			AddressPointCustomerHistoryQuery query = new AddressPointCustomerHistoryQuery();		
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.IdAddressPoint == idAddressPoint, query.CustomerIdClient == customerIdClient);
			return this.Load(query);
		}

		public virtual bool LoadByIdAddressPointCustomerIdClient(Int64 idAddressPoint, Int64 customerIdClient)
		{
			// Dynamic SQL builds a filtered query; any other access type calls the primary-key
			// stored procedure with the two ids.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByIdAddressPointCustomerIdClientDynamic(idAddressPoint, customerIdClient);
			}
			else
			{
				return LoadByIdAddressPointCustomerIdClientStoredProcedure(idAddressPoint, customerIdClient);
			}
		}
		
		private bool LoadByIdAddressPointCustomerIdClientDynamic(Int64 idAddressPoint, Int64 customerIdClient)
		{
			AddressPointCustomerHistoryQuery query = new AddressPointCustomerHistoryQuery();
			query.Where(query.IdAddressPoint == idAddressPoint, query.CustomerIdClient == customerIdClient);
			return Load(query);
		}
		
		private bool LoadByIdAddressPointCustomerIdClientStoredProcedure(Int64 idAddressPoint, Int64 customerIdClient)
		{
			esParameters parms = new esParameters();
			// The parameter names must match those of the procedure named by spLoadByPrimaryKey.
			parms.Add("IdAddressPoint", idAddressPoint);
			parms.Add("CustomerIdClient", customerIdClient);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);					
		}

		public virtual bool LoadPageByCustomerIdClientAddressPointStatusAddressPointLookupCodeCustomer(Int64 customerIdClient, int addressPointStatus, string addressPointLookupCodeCustomer, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			AddressPointCustomerHistoryQuery query = new AddressPointCustomerHistoryQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			// For example customerIdClient 7, status 1 and a lookup code return only rows where
			// all three columns equal those values, one page at a time.
			query.Where(query.CustomerIdClient == customerIdClient, query.AddressPointStatus == addressPointStatus, query.AddressPointLookupCodeCustomer == addressPointLookupCodeCustomer);
			return this.Load(query);
		}

		public virtual int GetRecordCountByCustomerIdClientAddressPointStatusAddressPointLookupCodeCustomer(Int64 customerIdClient, int addressPointStatus, string addressPointLookupCodeCustomer)
		{
			System.DateTime start = System.DateTime.UtcNow;
			AddressPointCustomerHistoryQuery query = new AddressPointCustomerHistoryQuery();
			query.es.CountAll = true;
			query.Where(query.CustomerIdClient == customerIdClient, query.AddressPointStatus == addressPointStatus, query.AddressPointLookupCodeCustomer == addressPointLookupCodeCustomer);
			int count = (int)query.ExecuteScalar();
			System.DateTime end = System.DateTime.UtcNow;
			AddressPointCustomerHistory.LogDatabasePerformance(start, end, DataAccess.QueryTypes.RecordCount, count, Query.es.LastQuery);
			return count;
		}

		public virtual bool LoadPageByCustomerIdClientAddressPointStatusAddressPointLookupCodeCustomer(Int64 customerIdClient, int addressPointStatus, string addressPointLookupCodeCustomer, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			AddressPointCustomerHistoryQuery query = new AddressPointCustomerHistoryQuery();		
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			query.Where(query.CustomerIdClient == customerIdClient, query.AddressPointStatus == addressPointStatus, query.AddressPointLookupCodeCustomer == addressPointLookupCodeCustomer);
			return this.Load(query);
		}

		public virtual bool LoadByCustomerIdClientAddressPointStatusAddressPointLookupCodeCustomer(Int64 customerIdClient, int addressPointStatus, string addressPointLookupCodeCustomer)
		{
			// Both branches end in the same dynamic query, because the stored-procedure path
			// forwards to it.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByCustomerIdClientAddressPointStatusAddressPointLookupCodeCustomerDynamic(customerIdClient, addressPointStatus, addressPointLookupCodeCustomer);
			}
			else
			{
				return LoadByCustomerIdClientAddressPointStatusAddressPointLookupCodeCustomerStoredProcedure(customerIdClient, addressPointStatus, addressPointLookupCodeCustomer);
			}
		}
		
		private bool LoadByCustomerIdClientAddressPointStatusAddressPointLookupCodeCustomerDynamic(Int64 customerIdClient, int addressPointStatus, string addressPointLookupCodeCustomer)
		{
			AddressPointCustomerHistoryQuery query = new AddressPointCustomerHistoryQuery();
			query.Where(query.CustomerIdClient == customerIdClient, query.AddressPointStatus == addressPointStatus, query.AddressPointLookupCodeCustomer == addressPointLookupCodeCustomer);
			return Load(query);
		}
		
		private bool LoadByCustomerIdClientAddressPointStatusAddressPointLookupCodeCustomerStoredProcedure(Int64 customerIdClient, int addressPointStatus, string addressPointLookupCodeCustomer)
		{
			// The primary-key procedure does not accept these parameters, so this lookup runs as a
			// dynamic query instead.
			return LoadByCustomerIdClientAddressPointStatusAddressPointLookupCodeCustomerDynamic(customerIdClient, addressPointStatus, addressPointLookupCodeCustomer);
		}

		/// <summary>
		/// Hidden from designer property grids; created on first read and wired through InitQuery,
		/// and after Load it returns the query that was loaded.
		/// </summary>
		[BrowsableAttribute( false )]
		public AddressPointCustomerHistoryQuery Query
		{
			get
			{
				if (null == query)
				{
					query = new AddressPointCustomerHistoryQuery();
					this.InitQuery(query);
				}

				return query;
			}
		}
		#endregion
		
		
		/// <summary>
		/// Order matters here. The query is stored first so that Query and GetDynamicQuery return
		/// it. A query without a group first takes this collection's group, so it reads from that
		/// group's database; the query's group is then adopted before InitQuery, which keeps the
		/// query's own connection if it already has one.
		/// </summary>
		public bool Load(AddressPointCustomerHistoryQuery query)
		{
			System.DateTime start = System.DateTime.UtcNow;
			this.query = query;
			// Example: with collection group 3, a query on group 0 is moved to group 3, while a
			// query already on group 5 keeps 5 and the next line switches the collection to 5.
			if (this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
				this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			// Query now returns the stored query, so this runs the one passed in, and its load
			// callback fills this collection.
			bool success = Query.Load();
			System.DateTime end = System.DateTime.UtcNow;
			// The logged row count is this collection's Count after the load.
			AddressPointCustomerHistory.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Load, this.Count, Query.es.LastQuery);
			// Each loaded entity is handed the group its rows came from; with group 0 the entities
			// are left untouched.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (AddressPointCustomerHistory entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			return success;
		}

		/// <summary>
		/// Shares the lazy creation with Query, so the base class and callers work on the same
		/// instance.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (null == query)
			{
				query = new AddressPointCustomerHistoryQuery();
				this.InitQuery(query);
			}
			return query;
		}
		
		protected void InitQuery(AddressPointCustomerHistoryQuery query)
		{
			// The load callback points at this collection, so the rows a query loads are placed
			// here.
			query.OnLoadDelegate = this.OnQueryLoaded;
			// A connection the query already has is kept, so one set on the query itself wins over
			// the collection's.
			if (!query.es2.HasConnection) query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		
		override protected void HookupQuery(esDynamicQuery query)
		{
			// The cast requires an AddressPointCustomerHistoryQuery and throws
			// InvalidCastException for any other query type.
			this.InitQuery((AddressPointCustomerHistoryQuery)query);
		}
	}
}
