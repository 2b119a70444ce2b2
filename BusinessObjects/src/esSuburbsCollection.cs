/*
 * Loads Suburbs entities into a collection, either by page or filtered by Suburb and IdCountry, by
 * Postcode and IdCountry or by IdCountry alone, and counts matching rows. Every load builds a
 * SuburbsQuery and passes through Load(SuburbsQuery). That method keeps the query as the
 * collection's current query, takes over its database group, hooks the query to this collection,
 * then times the load and logs it through Suburbs.LogDatabasePerformance. The group in
 * forceDatabaseGroup picks the connection name through SessionData, and after a load with a group
 * above zero each entity is given the same group. Count methods run a query with CountAll and
 * ExecuteScalar instead of loading rows.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using BusinessObjects;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esSuburbsCollection : esEntityCollection<BusinessObjects.Suburbs>
	{
		/// <summary>
		/// Database group used to resolve connection names; it is 0 until ForceDataBaseGroup or
		/// Load sets it.
		/// </summary>
		internal int	forceDatabaseGroup;
		
		#region Constructor

		public esSuburbsCollection()
		{
			// forceDatabaseGroup is still 0 here, so the name is resolved for SQL1 with group 0,
			// and ForceDataBaseGroup resolves it again later.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Suburbs", "Constructor");
		}

		#endregion
		
		#region Force DataBase Group
		
		/// <summary>
		/// Sets the database group used to resolve the connection
		/// name of this collection. When it is greater than zero,
		/// entities loaded through Load(SuburbsQuery) get the same group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// A later Load overwrites this value with the loaded query's group, so give the query
			// the same group to keep it.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Suburbs", "ForceDataBaseGroup");
		}
		
		#endregion
		
		#region Override Methods and Properties
		
		protected override IMetadata Meta
		{
			get { return SuburbsMetadata.Meta(); }
		}	
		
		protected override System.String GetCollectionName()
		{
		    return "SuburbsCollection";
		}			
		
		#endregion
		
    #region LoadPageBy
    virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
    {
        // The new query carries group 0, and Load copies that into forceDatabaseGroup, replacing
        // any group set earlier by ForceDataBaseGroup. With no order items, the params array is
        // empty and no ordering is added.
        SuburbsQuery query = new SuburbsQuery ();
        query.es.PageSize = pageSize;
        query.es.PageNumber = pageNumber;
        if (orderByItem.Length > 0)
        {
            query.OrderBy(orderByItem);
        }

        return this.Load(query);
    }
    
    virtual public bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
    {
        SuburbsQuery query = new SuburbsQuery ();
        query.es.PageSize = pageSize;
        query.es.PageNumber = pageNumber;
        // Only the empty string skips ordering; any other name is passed to OrderBy with the given
        // direction.
        if (columnName != String.Empty)
        {
            query.OrderBy(columnName, direction);
        }
        return this.Load(query);
    }

    /// <summary>
    /// Counts all rows on a query given this collection's group, without loading any rows. The
    /// logged query text comes from the Query property, which creates and initializes a query if
    /// the collection has none yet.
    /// </summary>
    virtual public int    GetRecordCount()
    {
    DateTime dtStart = DateTime.UtcNow;

    SuburbsQuery query = new SuburbsQuery();
    query.ForceDataBaseGroup(forceDatabaseGroup);
    query.es.CountAll = true;
    // The cast unboxes the scalar, so it succeeds only when the provider returns an Int32.
    int count = (int)query.ExecuteScalar();

        DateTime dtStop              = DateTime.UtcNow;

    BusinessObjects.Suburbs.LogDatabasePerformance(dtStart, dtStop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
    return count;
    }
		#endregion
    #region LoadPageBySuburbIdCountry
    /// <summary>
    /// Same paging and ordering as LoadPageBy, with a filter on both Suburb and IdCountry added.
    /// </summary>
    virtual public bool LoadPageBySuburbIdCountry(System.String suburb, System.Int64 idCountry, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
    {
        SuburbsQuery query = new SuburbsQuery ();
        query.es.PageSize = pageSize;
        query.es.PageNumber = pageNumber;
        if (orderByItem.Length > 0)
        {
            query.OrderBy(orderByItem);
        }
        query.Where(query.Suburb.Equal(suburb), query.IdCountry.Equal(idCountry));
        return this.Load(query);
    }
    
    virtual public bool LoadPageBySuburbIdCountry(System.String suburb, System.Int64 idCountry, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
    {
        SuburbsQuery query = new SuburbsQuery ();
        query.es.PageSize = pageSize;
        query.es.PageNumber = pageNumber;
        if (columnName != String.Empty)
        {
            query.OrderBy(columnName, direction);
        }
        query.Where(query.Suburb.Equal(suburb), query.IdCountry.Equal(idCountry));
        return this.Load(query);
    }

    /// <summary>
    /// Unlike GetRecordCount, no group is passed to this query, so it keeps the connection chosen
    /// by the SuburbsQuery constructor.
    /// </summary>
    virtual public int    GetRecordCountBySuburbIdCountry(System.String suburb, System.Int64 idCountry)
    {
    DateTime dtStart = DateTime.UtcNow;

    SuburbsQuery query = new SuburbsQuery();
    query.es.CountAll = true;
    query.Where(query.Suburb.Equal(suburb), query.IdCountry.Equal(idCountry));
    int count = (int)query.ExecuteScalar();

        DateTime dtStop              = DateTime.UtcNow;

    BusinessObjects.Suburbs.LogDatabasePerformance(dtStart, dtStop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
    return count;
    }
		#endregion
    #region LoadBySuburbIdCountry
    /// <summary>
    /// Chooses how to load from the connection's access type. No procedure loads by these columns,
    /// so the stored-procedure path runs the same filtered query.
    /// </summary>
    virtual public bool LoadBySuburbIdCountry(System.String suburb, System.Int64 idCountry)
    {
        if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
            return LoadBySuburbIdCountryDynamic(suburb, idCountry);
        else
            return LoadBySuburbIdCountryStoredProcedure(suburb, idCountry);
    }

    /// <summary>
    /// Both access-type branches of LoadBySuburbIdCountry end here, so the same filtered dynamic
    /// query runs either way.
    /// </summary>
    private bool LoadBySuburbIdCountryDynamic(System.String suburb, System.Int64 idCountry)
    {
        SuburbsQuery query = new SuburbsQuery();
        query.Where(query.Suburb == suburb, query.IdCountry == idCountry);
        return Load(query);
    }

    private bool LoadBySuburbIdCountryStoredProcedure(System.String suburb, System.Int64 idCountry)
    {
        return LoadBySuburbIdCountryDynamic(suburb, idCountry);
    }
    #endregion
    #region LoadPageByPostcodeIdCountry
    virtual public bool LoadPageByPostcodeIdCountry(System.String postcode, System.Int64 idCountry, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
    {
        SuburbsQuery query = new SuburbsQuery ();
        query.es.PageSize = pageSize;
        query.es.PageNumber = pageNumber;
        if (orderByItem.Length > 0)
        {
            query.OrderBy(orderByItem);
        }
        query.Where(query.Postcode.Equal(postcode), query.IdCountry.Equal(idCountry));
        return this.Load(query);
    }
    
    virtual public bool LoadPageByPostcodeIdCountry(System.String postcode, System.Int64 idCountry, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
    {
        SuburbsQuery query = new SuburbsQuery ();
        query.es.PageSize = pageSize;
        query.es.PageNumber = pageNumber;
        if (columnName != String.Empty)
        {
            query.OrderBy(columnName, direction);
        }
        query.Where(query.Postcode.Equal(postcode), query.IdCountry.Equal(idCountry));
        return this.Load(query);
    }

    virtual public int    GetRecordCountByPostcodeIdCountry(System.String postcode, System.Int64 idCountry)
    {
    DateTime dtStart = DateTime.UtcNow;

    SuburbsQuery query = new SuburbsQuery();
    query.es.CountAll = true;
    query.Where(query.Postcode.Equal(postcode), query.IdCountry.Equal(idCountry));
    int count = (int)query.ExecuteScalar();

        DateTime dtStop              = DateTime.UtcNow;

    BusinessObjects.Suburbs.LogDatabasePerformance(dtStart, dtStop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
    return count;
    }
		#endregion
    #region LoadByPostcodeIdCountry
    /// <summary>
    /// Both branches end in LoadByPostcodeIdCountryDynamic, so the access-type check does not
    /// change which query runs.
    /// </summary>
    virtual public bool LoadByPostcodeIdCountry(System.String postcode, System.Int64 idCountry)
    {
        if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
            return LoadByPostcodeIdCountryDynamic(postcode, idCountry);
        else
            return LoadByPostcodeIdCountryStoredProcedure(postcode, idCountry);
    }

    private bool LoadByPostcodeIdCountryDynamic(System.String postcode, System.Int64 idCountry)
    {
        SuburbsQuery query = new SuburbsQuery();
        query.Where(query.Postcode == postcode, query.IdCountry == idCountry);
        return Load(query);
    }

    private bool LoadByPostcodeIdCountryStoredProcedure(System.String postcode, System.Int64 idCountry)
    {
        return LoadByPostcodeIdCountryDynamic(postcode, idCountry);
    }
    #endregion
    #region LoadPageByIdCountry
    virtual public bool LoadPageByIdCountry(System.Int64 idCountry, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
    {
        SuburbsQuery query = new SuburbsQuery ();
        query.es.PageSize = pageSize;
        query.es.PageNumber = pageNumber;
        if (orderByItem.Length > 0)
        {
            query.OrderBy(orderByItem);
        }
        query.Where(query.IdCountry.Equal(idCountry));
        return this.Load(query);
    }
    
    virtual public bool LoadPageByIdCountry(System.Int64 idCountry, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
    {
        SuburbsQuery query = new SuburbsQuery ();
        query.es.PageSize = pageSize;
        query.es.PageNumber = pageNumber;
        if (columnName != String.Empty)
        {
            query.OrderBy(columnName, direction);
        }
        query.Where(query.IdCountry.Equal(idCountry));
        return this.Load(query);
    }

    virtual public int    GetRecordCountByIdCountry(System.Int64 idCountry)
    {
    DateTime dtStart = DateTime.UtcNow;

    SuburbsQuery query = new SuburbsQuery();
    query.es.CountAll = true;
    query.Where(query.IdCountry.Equal(idCountry));
    int count = (int)query.ExecuteScalar();

        DateTime dtStop              = DateTime.UtcNow;

    BusinessObjects.Suburbs.LogDatabasePerformance(dtStart, dtStop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
    return count;
    }
		#endregion
    #region LoadByIdCountry
    /// <summary>
    /// As with the other LoadBy methods, both branches run the same dynamic query filtered on
    /// IdCountry.
    /// </summary>
    virtual public bool LoadByIdCountry(System.Int64 idCountry)
    {
        if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
            return LoadByIdCountryDynamic(idCountry);
        else
            return LoadByIdCountryStoredProcedure(idCountry);
    }

    private bool LoadByIdCountryDynamic(System.Int64 idCountry)
    {
        SuburbsQuery query = new SuburbsQuery();
        query.Where(query.IdCountry == idCountry);
        return Load(query);
    }

    private bool LoadByIdCountryStoredProcedure(System.Int64 idCountry)
    {
        return LoadByIdCountryDynamic(idCountry);
    }
    #endregion
    
		#region Private Query

		/// <summary>
		/// The collection's current query: created lazily by Query or GetDynamicQuery, and replaced
		/// by Load(SuburbsQuery) with the caller's query.
		/// </summary>
		private SuburbsQuery query;
		[System.ComponentModel.Browsable(false)]
		public SuburbsQuery Query
		{
			get
			{
				// Query and GetDynamicQuery create it the same way, so whichever runs first sets
				// the instance the other one returns.
				if(query == null)
				{
					query = new SuburbsQuery();
					this.InitQuery(query);
				}
				return query;
			}
		}
		
    #region LOAD WITH QUERY
    /// <summary>
    /// Populates the collection with data using a dynamic SQL query.
    /// </summary>
	  public bool Load(SuburbsQuery query)
	  {
          DateTime dtStart = DateTime.UtcNow;

          // Storing the query first makes this.Query return it, so the Load call below and the
          // logged LastQuery both use the caller's query.
          this.query = query;
          // The collection takes over the query's group, which is 0 unless ForceDataBaseGroup was
          // called on the query.
          this.forceDatabaseGroup = this.query.forceDatabaseGroup;

		  // Sets OnQueryLoaded as the query's load callback, and gives the query the collection's
		  // connection only if it has none of its own.
		  this.InitQuery(query);
		  bool r = this.Query.Load();

              DateTime dtStop              = DateTime.UtcNow;

          // Count is read after the load, so the log records the number of rows just loaded.
          BusinessObjects.Suburbs.LogDatabasePerformance(dtStart, dtStop, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

          // Entities are given a group only when it is above zero; with group 0 they are left as
          // loaded.
          if (this.forceDatabaseGroup > 0)
          {
              foreach (BusinessObjects.Suburbs obj in this)
              {
                  obj.ForceDataBaseGroup(this.forceDatabaseGroup);
              }
          }

          return r;
	  }
	  #endregion
		
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(query == null)
			{
				query = new SuburbsQuery();
				this.InitQuery(query);
			}
			return query;
		}
				
		/// <summary>
		/// Called for every query the collection uses, from Query, GetDynamicQuery, Load and
		/// HookupQuery.
		/// </summary>
		protected void InitQuery(SuburbsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		
    #region HELPER FUNCTIONS
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException for any query that is not a SuburbsQuery.
			this.InitQuery((SuburbsQuery)query);
		}
		#endregion
				
		#endregion  //Private Query
	}
}
