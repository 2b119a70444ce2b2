using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Collection base for ZoneMaster rows with paging, record counts and database-group routing.
	/// </summary>
	[Serializable]
	abstract public class esZoneMasterCollection : esEntityCollection<ZoneMaster>
	{
        internal int forceDatabaseGroup = 0;
        
        public esZoneMasterCollection()
        {
            base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, 
                "ZoneMaster", "Constructor");
        }
 
        /// <summary>
        /// Used to force collections for this entity to go to a different database based
        /// on a database group constant in the SessionData class.
        /// </summary>
        /// <param name="databaseGroupEnumVal">Integer value of a SessionData database group</param>        
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ZoneMaster", "ForceDataBaseGroup");
        }
 

		protected override IMetadata Meta
		{
			get {  return ZoneMasterMetadata.Meta();  }
		}

		protected override string GetCollectionName()
		{
			return "ZoneMasterCollection";
		}

		/// <summary>
		/// The LoadPageBy overloads do not pass the collection's forced group to the query; Load
		/// then sets forceDatabaseGroup from the query.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ZoneMasterQuery query = new ZoneMasterQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(orderByItem.Length > 0) query.OrderBy( orderByItem );
			return this.Load(query);
		}
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ZoneMasterQuery query = new ZoneMasterQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Only an exactly empty string skips ordering; a null columnName is passed through to
			// OrderBy.
			if(columnName != string.Empty) query.OrderBy(columnName, direction);			
			return this.Load(query);
		}

		/// <summary>
		/// Gets the total number of records to fill the collection.
		/// The query is performed against the database, so any pending changes
		/// to the collection are ignored.
		/// </summary>
		/// <returns>Number of records in the database that would be retrieved if Load() were called</returns>
		public virtual int GetRecordCount()
		{
		    DateTime start = DateTime.UtcNow;
		    
			ZoneMasterQuery query = new ZoneMasterQuery();
            query.ForceDataBaseGroup(forceDatabaseGroup);
            query.es.CountAll = true;
			// The cast assumes the scalar comes back as an int; a count larger than int.MaxValue
			// cannot be represented.
			int count = (int)query.ExecuteScalar();

		    DateTime end = DateTime.UtcNow;

            // The logged text comes from the collection's own Query, not the count query that just
            // ran, so it may describe an earlier query or be empty.
            ZoneMaster.LogDatabasePerformance(start, end, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
            
		    return count;
		}

		public virtual bool LoadPageByIdClientZoneMasterStatus(System.Int64 idClient, System.String zoneMasterStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ZoneMasterQuery query = new ZoneMasterQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(orderByItem.Length > 0) query.OrderBy( orderByItem );
			query.Where(query.IdClient == idClient,
					query.ZoneMasterStatus == zoneMasterStatus);
					
			return this.Load(query);
		}

		/// <summary>
		/// Gets the total number of records to fill the collection.
		/// The query is performed against the database, so any pending changes
		/// to the collection are ignored.
		/// </summary>
		/// <returns>Number of records in the database that would be retrieved if Load() were called</returns>
		public virtual int GetRecordCountByIdClientZoneMasterStatus(System.Int64 idClient, System.String zoneMasterStatus)
		{
		    DateTime start = DateTime.UtcNow;

			ZoneMasterQuery query = new ZoneMasterQuery();
            // As in GetRecordCount, the collection's forced group, if any, is set on the count query.
            if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
            query.es.CountAll = true;
            
			query.Where(query.IdClient == idClient,
					query.ZoneMasterStatus == zoneMasterStatus);			
			int count = (int)query.ExecuteScalar();

		    DateTime end = DateTime.UtcNow;

            ZoneMaster.LogDatabasePerformance(start, end, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
            
		    return count;
		}		
		
		public virtual bool LoadPageByIdClientZoneMasterStatus(System.Int64 idClient, System.String zoneMasterStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ZoneMasterQuery query = new ZoneMasterQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(columnName != string.Empty) query.OrderBy(columnName, direction);
			query.Where(query.IdClient == idClient,
					query.ZoneMasterStatus == zoneMasterStatus);
					
			return this.Load(query);
		}
	
		/// <summary>
		/// Loads the collection from the database.  The query that is performed is
		/// based upon the foreign key in the table.
		/// </summary>
		/// <param name="zoneMasterStatus">FK: FK_UserStatus Property Description: The status of the.. Type: System.String</param>
		/// <param name="idClient">FK: FK_ZoneMaster_Client Property Description: The identifier that is.. Type: System.Int64</param>
		/// <returns>True if there are any records returned; False of no rows were found.</returns>
		public virtual bool LoadByIdClientZoneMasterStatus(System.Int64 idClient, System.String zoneMasterStatus)
		{
			if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdClientZoneMasterStatusDynamic(idClient, zoneMasterStatus);
			else
				return LoadByIdClientZoneMasterStatusStoredProcedure(idClient, zoneMasterStatus);
		}

		/// <summary>
		/// Loads the collection from the database using a Dynamic Sql Statement.  The query that is performed is
		/// based upon the foreign key in the table.
		/// </summary>
		/// <param name="zoneMasterStatus">FK: FK_UserStatus Property Description: The status of the.. Type: System.String</param>
		/// <param name="idClient">FK: FK_ZoneMaster_Client Property Description: The identifier that is.. Type: System.Int64</param>
		/// <returns>True if there are any records returned; False of no rows were found.</returns>
		private bool LoadByIdClientZoneMasterStatusDynamic(System.Int64 idClient, System.String zoneMasterStatus)
		{
			ZoneMasterQuery query = new ZoneMasterQuery();
			
			query.Where(query.IdClient == idClient, query.ZoneMasterStatus == zoneMasterStatus);
			
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads the collection for stored-procedure connections, through the same dynamic query.  The query that is performed is
		/// based upon the foreign key in the table.
		/// </summary>
		/// <param name="zoneMasterStatus">FK: FK_UserStatus Property Description: The status of the.. Type: System.String</param>
		/// <param name="idClient">FK: FK_ZoneMaster_Client Property Description: The identifier that is.. Type: System.Int64</param>
		/// <returns>True if there are any records returned; False of no rows were found.</returns>
		private bool LoadByIdClientZoneMasterStatusStoredProcedure(System.Int64 idClient, System.String zoneMasterStatus)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByIdClientZoneMasterStatusDynamic(idClient, zoneMasterStatus);
		}		
		
		private ZoneMasterQuery query;

		#region IEsQueryable Members
		
		[BrowsableAttribute( false )]
		public ZoneMasterQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new ZoneMasterQuery();
					InitQuery(this.query);
				}

				return this.query;
			}
		}
		
		/// <summary>
		/// Loads a collection of ZoneMaster objects from the database.
		/// Use this override of the Load method whenyou want to filter
		///  the collection using the Query object.
		/// </summary>
		/// <returns>true if any rows  returned; false zero rows returned</returns>
		public bool Load(ZoneMasterQuery query)
		{
		    DateTime start = DateTime.UtcNow;
		    
			this.query = query;
            // The collection takes its group from the query, which overwrites any value set
            // earlier through ForceDataBaseGroup.
            forceDatabaseGroup = this.query.forceDatabaseGroup;
			InitQuery(this.query);

			bool val = Query.Load();
		    
		    DateTime end = DateTime.UtcNow;

            ZoneMaster.LogDatabasePerformance(start, end, QueryTypes.Load, this.Count, this.Query.es.LastQuery);

            // Loaded entities start on the default group, so each one is re-pointed so that saves
            // and reloads go to the same group as the collection.
            if (this.forceDatabaseGroup > 0)
            {
                foreach (ZoneMaster e in this)
                {
                    e.ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }
            
			return val;
		}
		
		/// <summary>
		/// Builds the query on demand so the framework always has a query with the load delegate
		/// and connection already attached.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if(query == null)
			{
				query = new ZoneMasterQuery();
				InitQuery(query);
			}
			return query;
		}
		
		protected void InitQuery(ZoneMasterQuery query)
		{
		    query.OnLoadDelegate = OnQueryLoaded;
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = ((IEntityCollection)this).Connection;
            }
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((ZoneMasterQuery)query);
		}

		#endregion
	}
}
