/*
 * Loads pages, counts and filtered sets of AddressLookup rows into a typed collection through
 * dynamically built queries. Every loader builds a fresh AddressLookupQuery, adds paging, ordering
 * and a two-column equality filter, and hands it to Load. Load stores it as the collection's
 * current query, wires it up through InitQuery, runs it and logs the elapsed time with the row
 * count. The collection and each query carry a database-group number that picks the connection
 * name through SessionData. Load copies the query's group onto the collection and, when it is
 * above zero, onto every loaded entity, while the count methods run a CountAll scalar and log the
 * same way.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using BusinessObjects;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esAddressLookupCollection : esEntityCollection<AddressLookup>
	{
		/// <summary>
		/// Database group used to choose connection names; zero means no group is forced, and Load
		/// overwrites this value with the group of whichever query it runs.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Current query, created lazily by Query or GetDynamicQuery and replaced by each Load
		/// call; its LastQuery text is what the timing logs record.
		/// </summary>
		private AddressLookupQuery query;

		/// <summary>
		/// Field initializers run before this body, so the connection name is resolved here with
		/// group 0; call ForceDataBaseGroup afterwards to resolve it with another group.
		/// </summary>
		public esAddressLookupCollection()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, this.forceDatabaseGroup, "AddressLookup", "Constructor");
		}

		/// <summary>
		/// Stores the group and re-resolves the collection's connection name with it. The loaders
		/// below never call ForceDataBaseGroup on the queries they build, and Load copies the
		/// query's group over this one, so running them sets the collection back to group 0.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, this.forceDatabaseGroup, "AddressLookup", "ForceDataBaseGroup");			
		}

		protected override IMetadata Meta
		{
			get { return AddressLookupMetadata.Meta(); }
		}

		protected override string GetCollectionName()
		{
			return "AddressLookupCollection";
		}

		/// <summary>
		/// Loads one page of all rows; order items are applied only when at least one is passed.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			AddressLookupQuery query = new AddressLookupQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(orderByItem.Length != 0)
				query.OrderBy(orderByItem);

			return this.Load(query);
		}
		
		/// <summary>
		/// An empty columnName skips ordering; any other value goes to OrderBy with the given
		/// direction.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			AddressLookupQuery query = new AddressLookupQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
					
			if(!string.Empty.Equals(columnName))
				query.OrderBy(columnName, direction);

			return this.Load(query);
		}

		/// <summary>
		/// Counts every row with a CountAll scalar on a fresh query that carries this collection's
		/// database group. Unlike Load it leaves the stored query and the loaded rows untouched.
		/// The logged SQL text is read through Query, which creates and wires a query first if none
		/// exists yet.
		/// </summary>
		public virtual Int32 GetRecordCount()
		{
			DateTime queryStartTime = DateTime.UtcNow;
			
			AddressLookupQuery query = new AddressLookupQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			Int32 count = (Int32)query.ExecuteScalar();
			DateTime queryEndTime = DateTime.UtcNow;
			
			AddressLookup.LogDatabasePerformance(queryStartTime, queryEndTime, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}

		/// <summary>
		/// Pages the rows whose country id and remote id both equal the given values, with optional
		/// multi-column ordering.
		/// </summary>
		public virtual bool LoadPageByIdCountryAddressRemoteId(System.Int64 idCountry, System.String addressRemoteId, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			AddressLookupQuery query = new AddressLookupQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(orderByItem.Length != 0)
				query.OrderBy(orderByItem);
			
			query.Where(query.IdCountry.Equal(idCountry), query.AddressRemoteId.Equal(addressRemoteId));
			return this.Load(query);
		}
		
		/// <summary>
		/// Counts rows matching both country id and remote id. This query is not given the
		/// collection's database group, so it runs on the connection name its constructor chose.
		/// </summary>
		public virtual Int32 GetRecordCountByIdCountryAddressRemoteId(System.Int64 idCountry, System.String addressRemoteId)
		{
			DateTime queryStartTime = DateTime.UtcNow;

			AddressLookupQuery query = new AddressLookupQuery();
			query.es.CountAll = true;
			query.Where(query.IdCountry.Equal(idCountry), query.AddressRemoteId.Equal(addressRemoteId));
			Int32 count = (Int32)query.ExecuteScalar();
			DateTime queryEndTime = DateTime.UtcNow;
			
			AddressLookup.LogDatabasePerformance(queryStartTime, queryEndTime, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}
		
		
		/// <summary>
		/// Same filter as the overload above, but with a single named sort column that is skipped
		/// when empty.
		/// </summary>
		public virtual bool LoadPageByIdCountryAddressRemoteId(System.Int64 idCountry, System.String addressRemoteId, int pageSize, int pageNumber, String columnName, esOrderByDirection direction)
		{
			AddressLookupQuery query = new AddressLookupQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
					
			if(!string.Empty.Equals(columnName))
				query.OrderBy(columnName, direction);
			
			query.Where(query.IdCountry.Equal(idCountry), query.AddressRemoteId.Equal(addressRemoteId));
			return this.Load(query);
		}

		/// <summary>
		/// Runs the dynamic WHERE query whatever the connection's SqlAccessType, as no stored
		/// procedure loads by these columns.
		/// </summary>
		public virtual bool LoadByIdCountryAddressRemoteId(System.Int64 idCountry, System.String addressRemoteId)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdCountryAddressRemoteIdDynamic(idCountry, addressRemoteId);
			else
				return LoadByIdCountryAddressRemoteIdStoredProcedure(idCountry, addressRemoteId);
		}
		
		private bool LoadByIdCountryAddressRemoteIdDynamic(System.Int64 idCountry, System.String addressRemoteId)
		{
			AddressLookupQuery query = new AddressLookupQuery();
			// The == operators on the query items build SQL comparison conditions rather than
			// comparing values in C#; both conditions go into the same Where call.
			query.Where(query.IdCountry == idCountry, query.AddressRemoteId == addressRemoteId);
			return this.Load(query);
		}
		
		/// <summary>
		/// The lookup runs as a dynamic query on the column pair chosen here, since
		/// spLoadByPrimaryKey takes only the primary key as input.
		/// </summary>
		private bool LoadByIdCountryAddressRemoteIdStoredProcedure(System.Int64 idCountry, System.String addressRemoteId)
		{
			return LoadByIdCountryAddressRemoteIdDynamic(idCountry, addressRemoteId);
		}
		
		/// <summary>
		/// Pages the rows matching both country id and Address1, with optional multi-column
		/// ordering.
		/// </summary>
		public virtual bool LoadPageByIdCountryAddress1(System.Int64 idCountry, System.String address1, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			AddressLookupQuery query = new AddressLookupQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(orderByItem.Length != 0)
				query.OrderBy(orderByItem);
			
			query.Where(query.IdCountry.Equal(idCountry), query.Address1.Equal(address1));
			return this.Load(query);
		}
		
		/// <summary>
		/// Counts rows matching country id and Address1 on the query's own connection, without the
		/// collection's database group.
		/// </summary>
		public virtual Int32 GetRecordCountByIdCountryAddress1(System.Int64 idCountry, System.String address1)
		{
			DateTime queryStartTime = DateTime.UtcNow;

			AddressLookupQuery query = new AddressLookupQuery();
			query.es.CountAll = true;
			query.Where(query.IdCountry.Equal(idCountry), query.Address1.Equal(address1));
			Int32 count = (Int32)query.ExecuteScalar();
			DateTime queryEndTime = DateTime.UtcNow;
			
			AddressLookup.LogDatabasePerformance(queryStartTime, queryEndTime, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}
		
		
		public virtual bool LoadPageByIdCountryAddress1(System.Int64 idCountry, System.String address1, int pageSize, int pageNumber, String columnName, esOrderByDirection direction)
		{
			AddressLookupQuery query = new AddressLookupQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
					
			if(!string.Empty.Equals(columnName))
				query.OrderBy(columnName, direction);
			
			query.Where(query.IdCountry.Equal(idCountry), query.Address1.Equal(address1));
			return this.Load(query);
		}

		/// <summary>
		/// Same dynamic WHERE query, keyed on country and Address1.
		/// </summary>
		public virtual bool LoadByIdCountryAddress1(System.Int64 idCountry, System.String address1)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdCountryAddress1Dynamic(idCountry, address1);
			else
				return LoadByIdCountryAddress1StoredProcedure(idCountry, address1);
		}
		
		private bool LoadByIdCountryAddress1Dynamic(System.Int64 idCountry, System.String address1)
		{
			AddressLookupQuery query = new AddressLookupQuery();
			// Filters on exact equality of Address1 within the given country.
			query.Where(query.IdCountry == idCountry, query.Address1 == address1);
			return this.Load(query);
		}
		
		private bool LoadByIdCountryAddress1StoredProcedure(System.Int64 idCountry, System.String address1)
		{
			return LoadByIdCountryAddress1Dynamic(idCountry, address1);
		}
		
		/// <summary>
		/// The Boolean becomes an equality condition on the flag column, so true and false each
		/// select a separate set of rows within the country.
		/// </summary>
		public virtual bool LoadPageByIdCountryAddressLatLongDiscovery(System.Int64 idCountry, System.Boolean addressLatLongDiscovery, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			AddressLookupQuery query = new AddressLookupQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(orderByItem.Length != 0)
				query.OrderBy(orderByItem);
			
			query.Where(query.IdCountry.Equal(idCountry), query.AddressLatLongDiscovery.Equal(addressLatLongDiscovery));
			return this.Load(query);
		}
		
		/// <summary>
		/// Counts the rows with the given flag value in the country, without applying the
		/// collection's database group.
		/// </summary>
		public virtual Int32 GetRecordCountByIdCountryAddressLatLongDiscovery(System.Int64 idCountry, System.Boolean addressLatLongDiscovery)
		{
			DateTime queryStartTime = DateTime.UtcNow;

			AddressLookupQuery query = new AddressLookupQuery();
			query.es.CountAll = true;
			query.Where(query.IdCountry.Equal(idCountry), query.AddressLatLongDiscovery.Equal(addressLatLongDiscovery));
			Int32 count = (Int32)query.ExecuteScalar();
			DateTime queryEndTime = DateTime.UtcNow;
			
			AddressLookup.LogDatabasePerformance(queryStartTime, queryEndTime, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}
		
		
		public virtual bool LoadPageByIdCountryAddressLatLongDiscovery(System.Int64 idCountry, System.Boolean addressLatLongDiscovery, int pageSize, int pageNumber, String columnName, esOrderByDirection direction)
		{
			AddressLookupQuery query = new AddressLookupQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
					
			if(!string.Empty.Equals(columnName))
				query.OrderBy(columnName, direction);
			
			query.Where(query.IdCountry.Equal(idCountry), query.AddressLatLongDiscovery.Equal(addressLatLongDiscovery));
			return this.Load(query);
		}

		/// <summary>
		/// Same dynamic WHERE query, keyed on country and the lat/long discovery flag; the flag may
		/// match many rows, so the result is a collection.
		/// </summary>
		public virtual bool LoadByIdCountryAddressLatLongDiscovery(System.Int64 idCountry, System.Boolean addressLatLongDiscovery)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdCountryAddressLatLongDiscoveryDynamic(idCountry, addressLatLongDiscovery);
			else
				return LoadByIdCountryAddressLatLongDiscoveryStoredProcedure(idCountry, addressLatLongDiscovery);
		}
		
		private bool LoadByIdCountryAddressLatLongDiscoveryDynamic(System.Int64 idCountry, System.Boolean addressLatLongDiscovery)
		{
			AddressLookupQuery query = new AddressLookupQuery();
			query.Where(query.IdCountry == idCountry, query.AddressLatLongDiscovery == addressLatLongDiscovery);
			return this.Load(query);
		}
		
		private bool LoadByIdCountryAddressLatLongDiscoveryStoredProcedure(System.Int64 idCountry, System.Boolean addressLatLongDiscovery)
		{
			return LoadByIdCountryAddressLatLongDiscoveryDynamic(idCountry, addressLatLongDiscovery);
		}

		/// <summary>
		/// Filters by suburb id instead of country; otherwise it matches the country and Address1
		/// pager.
		/// </summary>
		public virtual bool LoadPageByIdSuburbsAddress1(System.Int64 idSuburbs, System.String address1, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			AddressLookupQuery query = new AddressLookupQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(orderByItem.Length != 0)
				query.OrderBy(orderByItem);
			
			query.Where(query.IdSuburbs.Equal(idSuburbs), query.Address1.Equal(address1));
			return this.Load(query);
		}
		
		/// <summary>
		/// Counts rows matching suburb id and Address1, without applying the collection's database
		/// group.
		/// </summary>
		public virtual Int32 GetRecordCountByIdSuburbsAddress1(System.Int64 idSuburbs, System.String address1)
		{
			DateTime queryStartTime = DateTime.UtcNow;

			AddressLookupQuery query = new AddressLookupQuery();
			query.es.CountAll = true;
			query.Where(query.IdSuburbs.Equal(idSuburbs), query.Address1.Equal(address1));
			Int32 count = (Int32)query.ExecuteScalar();
			DateTime queryEndTime = DateTime.UtcNow;
			
			AddressLookup.LogDatabasePerformance(queryStartTime, queryEndTime, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}
		
		
		public virtual bool LoadPageByIdSuburbsAddress1(System.Int64 idSuburbs, System.String address1, int pageSize, int pageNumber, String columnName, esOrderByDirection direction)
		{
			AddressLookupQuery query = new AddressLookupQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
					
			if(!string.Empty.Equals(columnName))
				query.OrderBy(columnName, direction);
			
			query.Where(query.IdSuburbs.Equal(idSuburbs), query.Address1.Equal(address1));
			return this.Load(query);
		}

		/// <summary>
		/// Same dynamic WHERE query, keyed on suburb and Address1 instead of country.
		/// </summary>
		public virtual bool LoadByIdSuburbsAddress1(System.Int64 idSuburbs, System.String address1)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdSuburbsAddress1Dynamic(idSuburbs, address1);
			else
				return LoadByIdSuburbsAddress1StoredProcedure(idSuburbs, address1);
		}
		
		private bool LoadByIdSuburbsAddress1Dynamic(System.Int64 idSuburbs, System.String address1)
		{
			AddressLookupQuery query = new AddressLookupQuery();
			query.Where(query.IdSuburbs == idSuburbs, query.Address1 == address1);
			return this.Load(query);
		}
		
		private bool LoadByIdSuburbsAddress1StoredProcedure(System.Int64 idSuburbs, System.String address1)
		{
			return LoadByIdSuburbsAddress1Dynamic(idSuburbs, address1);
		}
		  
		/// <summary>
		/// On first read, creates the current query and wires it through InitQuery;
		/// Browsable(false) hides the property from designer property grids.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public AddressLookupQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new AddressLookupQuery();
					this.InitQuery(this.query);
				}
				
				return this.query;
			}
		}
		
		/// <summary>
		/// Runs the given query as this collection's current query. The order matters: the stored
		/// query is replaced first, so Query and the timing log see this one. The collection then
		/// takes over its database group, the query is hooked up and loaded, and the log records
		/// the time and this.Count after the load.
		/// </summary>
		public bool Load(AddressLookupQuery query)
		{
			DateTime queryStartTime = DateTime.UtcNow;

			this.query = query;
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;

			this.InitQuery(this.query);
			// Query now returns the query just stored, so this loads that one into the collection.
			bool loadSuccessful = this.Query.Load();
			DateTime queryEndTime = DateTime.UtcNow;
			
			AddressLookup.LogDatabasePerformance(queryStartTime, queryEndTime, QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			
			// if the data layer specified a Database Select, we have to reselect from specific database here
			if (this.forceDatabaseGroup > 0)
			{

				// Passes the group to each loaded entity through its own ForceDataBaseGroup; with
				// group 0 the entities are left as loaded.
				foreach(AddressLookup obj in this)
				{
					obj.ForceDataBaseGroup(this.forceDatabaseGroup);
				}

				
			}
			
			return loadSuccessful;
		}
		
		/// <summary>
		/// Base-class hook that returns the current query, creating and wiring one the same way as
		/// Query when none exists.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new AddressLookupQuery();
				this.InitQuery(this.query);
			}
			
			return this.query;
		}
		
		/// <summary>
		/// Routes the query's load callback to this collection's OnQueryLoaded. The query gets the
		/// collection's connection only when it has none, so a connection it already holds is kept.
		/// </summary>
		protected void InitQuery(AddressLookupQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// The base class hands queries in here; the cast requires an AddressLookupQuery and throws
		/// InvalidCastException for any other type.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((AddressLookupQuery)query);
		}
	}
}
