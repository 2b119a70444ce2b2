/*
 * Loads, pages and counts rows of the VehicleMaintenanceParts table through a
 * VehicleMaintenancePartsQuery, choosing the connection by name from DataAccess.SessionData. Each
 * paging, filtered or counting method builds a fresh query, sets page size, page number, ordering
 * or the IdClient and category filter, then hands it to Load or ExecuteScalar. Load stores that
 * query as the collection's current query, copies its forceDatabaseGroup onto the collection, runs
 * it, logs timing through VehicleMaintenanceParts.LogDatabasePerformance and, when the group is
 * above 0, pushes it to every loaded entity. The Query property and GetDynamicQuery lazily create
 * and wire that same query field.
 */
using System;
using System.Data;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
        /// <summary>
    /// Encapsulates the 'VehicleMaintenanceParts' table
    /// </summary>

	[Serializable]
	abstract public class esVehicleMaintenancePartsCollection : esEntityCollection<VehicleMaintenanceParts>
	{		
	    /// <summary>
	    /// Database group number passed to GetSqlConnName; 0 is the default, and Load only pushes
	    /// values above 0 down to the loaded entities.
	    /// </summary>
	    internal int forceDatabaseGroup = 0; // Used to force database group for read/write
		/// <summary>
		/// Field initializers run before this body, so forceDatabaseGroup is still 0 when the
		/// connection name is resolved here.
		/// </summary>
		public esVehicleMaintenancePartsCollection() 
		{	base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "VehicleMaintenanceParts", "Constructor"); }
		/// <summary>
		/// Stores the group and at once re-resolves the collection's connection name with it; a
		/// later Load replaces the field with the group held by the query it is given.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal) { forceDatabaseGroup = databaseGroupEnumVal;
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "VehicleMaintenanceParts", "ForceDataBaseGroup"); }
	
		#region MetaData

	    override protected IMetadata Meta { get { return VehicleMaintenancePartsMetadata.Meta(); } }

		#endregion
		
		override protected string GetCollectionName()
		{
			return "VehicleMaintenancePartsCollection";
		}

		/// <summary>
		/// pageSize and pageNumber go straight onto the query, and with no orderByItem no explicit
		/// order is added. Because the query is new, its forceDatabaseGroup is 0, and Load copies
		/// that 0 onto this collection.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{   VehicleMaintenancePartsQuery query = new VehicleMaintenancePartsQuery();
		    query.es.PageSize = pageSize;
		    query.es.PageNumber = pageNumber;

			if(orderByItem.Length > 0) 
			    query.OrderBy(orderByItem); 

		    return this.Load(query);
		}	

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{   VehicleMaintenancePartsQuery query = new VehicleMaintenancePartsQuery();
		    query.es.PageSize = pageSize;
		    query.es.PageNumber = pageNumber;
        
            // Only the empty string skips ordering; any other value, including null, is passed to
            // OrderBy.
            if(columnName != string.Empty) 
                   query.OrderBy(columnName, direction);
        	
		    return this.Load(query);
		}
		
        public virtual int GetRecordCount()
        {
            DateTime dtStart = DateTime.UtcNow;
            VehicleMaintenancePartsQuery query = new VehicleMaintenancePartsQuery();
            // Resolves the count query's connection name from SQL1 with the collection's group
            // instead of the query constructor's default.
            query.ForceDataBaseGroup(forceDatabaseGroup);
            // CountAll turns the query into a row count, which ExecuteScalar returns as a single
            // value cast to int.
            query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();

            DateTime dtStop = DateTime.UtcNow;
            // The span from dtStart to dtStop covers only the scalar call, and it is logged
            // together with the count.
            VehicleMaintenanceParts.LogDatabasePerformance(dtStart, dtStop, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

            return count;
        }
		
		public virtual bool LoadPageByIdClientIdVehicleMaintenancePartsCategory(System.Int64 idClient , System.Int64 idVehicleMaintenancePartsCategory, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{   VehicleMaintenancePartsQuery query = new VehicleMaintenancePartsQuery();
		    query.es.PageSize = pageSize;
		    query.es.PageNumber = pageNumber;
        
			if(orderByItem.Length > 0) 
			    query.OrderBy(orderByItem); 
		    	    	    
           // Both conditions go into one Where call, so a row must match the client and the
           // category.
           query.Where(query.IdClient.Equal(idClient), query.IdVehicleMaintenancePartsCategory.Equal(idVehicleMaintenancePartsCategory));
        
		    return this.Load(query);
		}	

		public virtual bool LoadPageByIdClientIdVehicleMaintenancePartsCategory(System.Int64 idClient , System.Int64 idVehicleMaintenancePartsCategory, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{   VehicleMaintenancePartsQuery query = new VehicleMaintenancePartsQuery();
		    query.es.PageSize = pageSize;
		    query.es.PageNumber = pageNumber;
        
            if(columnName != string.Empty) 
                   query.OrderBy(columnName, direction);
           
           query.Where(query.IdClient.Equal(idClient), query.IdVehicleMaintenancePartsCategory.Equal(idVehicleMaintenancePartsCategory));
        	
		    return this.Load(query);
		}
		
        public virtual int GetRecordCountByIdClientIdVehicleMaintenancePartsCategory(System.Int64 idClient , System.Int64 idVehicleMaintenancePartsCategory)
        {
            DateTime dtStart = DateTime.UtcNow;
            VehicleMaintenancePartsQuery query = new VehicleMaintenancePartsQuery();
            query.es.CountAll = true;
            // Uses the same filter as the paging overloads, so this count is the total across
            // their pages for the same pair of ids.
            query.Where(query.IdClient.Equal(idClient), query.IdVehicleMaintenancePartsCategory.Equal(idVehicleMaintenancePartsCategory));
			int count = (int)query.ExecuteScalar();

            DateTime dtStop = DateTime.UtcNow;
            VehicleMaintenanceParts.LogDatabasePerformance(dtStart, dtStop, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

            return count;
        }
		
		/// <summary>
		/// 'Loads' the locally stored records from the instance of VehicleMaintenancePartsCollection's ProviderSpecific Method
		/// </summary>
		/// <param name="idClient"></param> 
		/// <param name="idVehicleMaintenancePartsCategory"></param> 
		/// <returns>Returns bool</returns>
		public virtual bool LoadByIdClientIdVehicleMaintenancePartsCategory(System.Int64 idClient, System.Int64 idVehicleMaintenancePartsCategory)
		{
			// Chooses the route by the connection's SqlAccessType: DynamicSQL builds a WHERE
			// query, and every other type runs a stored procedure with the two ids as named
			// parameters.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientIdVehicleMaintenancePartsCategoryDynamic(idClient, idVehicleMaintenancePartsCategory);
			else
				return this.LoadByIdClientIdVehicleMaintenancePartsCategoryStoredProcedure(idClient, idVehicleMaintenancePartsCategory);
		}

		/// <summary>
		/// 'Loads' the locally stored records from the instance of VehicleMaintenancePartsCollection by using Dynamic SQL
		/// </summary>
		/// <param name="idClient"></param> 
		/// <param name="idVehicleMaintenancePartsCategory"></param> 
		/// <returns>Returns bool</returns>
		private bool LoadByIdClientIdVehicleMaintenancePartsCategoryDynamic(System.Int64 idClient, System.Int64 idVehicleMaintenancePartsCategory)
		{
			VehicleMaintenancePartsQuery query = new VehicleMaintenancePartsQuery();

			query
				 .Where(query.IdClient == idClient, query.IdVehicleMaintenancePartsCategory == idVehicleMaintenancePartsCategory);

			return this.Load(query);
		}
		
		/// <summary>
		/// 'Loads' the locally stored records from the instance of VehicleMaintenancePartsCollection by using a StoredProcedure
		/// </summary>
		/// <param name="idClient"></param> 
		/// <param name="idVehicleMaintenancePartsCategory"></param> 
		/// <returns>Returns bool</returns>
		private bool LoadByIdClientIdVehicleMaintenancePartsCategoryStoredProcedure(System.Int64 idClient, System.Int64 idVehicleMaintenancePartsCategory)
		{
			esParameters parms = new esParameters();
			parms.Add("IdClient",idClient);
			parms.Add("IdVehicleMaintenancePartsCategory",idVehicleMaintenancePartsCategory);

			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
        
		#region Query Logic
		[System.ComponentModel.Browsable(false)]
		public VehicleMaintenancePartsQuery Query
		{
			get
			{
				// The query is created on first access and wired by InitQuery, so callers can add
				// conditions to Query before calling its Load.
				if(this.query == null)
				{
					this.query = new VehicleMaintenancePartsQuery();
					this.InitQuery(this.query);
				}
					
				return this.query;
			}
		}
				
		public bool Load(VehicleMaintenancePartsQuery query)
		{
			DateTime dtStart = DateTime.UtcNow;

			this.query = query;
			// The query's group becomes the collection's group, replacing any value set earlier
			// through ForceDataBaseGroup.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;

			// Hooks the load callback and, when it is missing, the collection's connection before
			// loading; this.Query then returns this same query because the field is already set.
			this.InitQuery(this.query);
			bool retVal = this.Query.Load();

			DateTime dtStop = DateTime.UtcNow;
			VehicleMaintenanceParts.LogDatabasePerformance(dtStart, dtStop, QueryTypes.Load, this.Count, this.query.es.LastQuery);

			// It's important to do this if DataBaseGroup Forcing is being done
			if (this.forceDatabaseGroup > 0) 
			{
				// Each loaded entity receives the group through its own ForceDataBaseGroup.
				foreach (VehicleMaintenanceParts entity in this)
    			{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			return retVal;
		}

		/// <summary>
		/// Same lazy creation as Query, returned to the base collection as its dynamic query.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new VehicleMaintenancePartsQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}
		#region QueryInitArgs
		protected void InitQuery(VehicleMaintenancePartsQuery query)
		{
			// Points the query's load callback at this collection's OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			// A connection already set on the query is kept; only a query without one borrows the
			// collection's.
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// The cast means any esDynamicQuery that is not a VehicleMaintenancePartsQuery throws
		/// InvalidCastException here.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((VehicleMaintenancePartsQuery)query);
		}
		#endregion
		
		
		private VehicleMaintenancePartsQuery  query;
		#endregion
	}
}
