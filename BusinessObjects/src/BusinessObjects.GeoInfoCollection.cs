using System;
using System.Data;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;



namespace BusinessObjects
{
	/// <summary>
	/// Collection counterpart of esGeoInfo, with the same group-based connection naming.
	/// </summary>
	[Serializable]
	abstract public class esGeoInfoCollection : esEntityCollection<GeoInfo>
	{
		internal int forceDatabaseGroup = 0; 
        
		public esGeoInfoCollection()
		{
			// Hookup the Connection property for this entity
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "GeoInfo", "Constructor");
		}
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Hookup the Connection property for this entity
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "GeoInfo", "ForceDataBaseGroup");
		}		

		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return GeoInfoMetadata.Meta();
			}
		}	
		
		override protected string GetCollectionName()
		{
			return "GeoInfoCollection";
		}

		
		/// <summary>
		/// Loads a collection of GeoInfo object from the database using a paging
		///		system.
		/// </summary>
		/// <param name="pageSize">Number of records to pull from the database</param>
		/// <param name="pageNumber">Page number, starting at 1</param>
		/// <returns>True on success, false otherwise.</returns>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem )
		{
			// Paging queries are not group-forced here; Load gives them the collection's group when
			// one is forced, otherwise they keep the constructor's read-only connection.
			GeoInfoQuery query = new GeoInfoQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			return this.Load(query);	
		}

		/// <summary>
		/// Loads a collection of GeoInfo object from the database using a paging
		///		system.
		/// </summary>
		/// <param name="pageSize">Number of records to pull from the database</param>
		/// <param name="pageNumber">Page number, starting at 1</param>
		/// <returns>True on success, false otherwise.</returns>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			GeoInfoQuery query = new GeoInfoQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// Only an exact empty string skips ordering; a null column name is still passed to
			// OrderBy.
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			return this.Load(query);	
		}		
		/// <summary>
		/// Calculates the number of rows in the database without pulling any unnecessary data.
		/// </summary>
		/// <returns>An int indicating the number of rows in this entity's collection</returns>
        virtual public int GetRecordCount()
         {

            DateTime t1 = DateTime.UtcNow;
 
            GeoInfoQuery query = new GeoInfoQuery();
                // ForceDataBaseGroup also switches the query to the read-write connection.
                query.ForceDataBaseGroup(this.forceDatabaseGroup);
             
            query.es.CountAll = true;
            // The cast assumes ExecuteScalar returns a boxed int; a different numeric type throws
            // InvalidCastException.
            int returnCount = (int)query.ExecuteScalar();
            DateTime t2 = DateTime.UtcNow;
            // LastQuery is read from the collection's cached Query, not from the count query just
            // run, so the logged text can belong to an earlier query.
            GeoInfo.LogDatabasePerformance(t1, t2, QueryTypes.RecordCount, returnCount, this.Query.es.LastQuery);
            return returnCount;
         }
		
		/// <summary>
		/// Loads a GeoInfoCollection from the database table that meets the parameters specified. 
		/// 
		///		The records are returned in the order in which they are found.
		/// </summary>
		/// <param name="pageSize">Number of records to pull from the database</param>
		/// <param name="pageNumber">Page number, starting at 1</param>
		/// <returns>True on success, false otherwise.</returns>
		virtual public bool LoadPageByGeoInfoMaxMindId(System.Int32 geoInfoMaxMindId, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			GeoInfoQuery query = new GeoInfoQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			// The filter is added after ordering; the order of these calls does not change the SQL
			// clauses.
			query.Where(query.GeoInfoMaxMindId == geoInfoMaxMindId);
	
			return this.Load(query);	
		}
		
		/// <summary>
		/// Gets the number of rows in the database that meet the parameters specified. 
		/// 
		///		Useful for ASP.NET DataGrids and GridViews/Repeaters and their paging.
		/// </summary>
		/// <returns>An int indicating the number of rows in this collection</returns>
		virtual public int GetRecordCountByGeoInfoMaxMindId(System.Int32 geoInfoMaxMindId)
		{
			DateTime t1= DateTime.UtcNow;
			
			GeoInfoQuery query = new GeoInfoQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.GeoInfoMaxMindId == geoInfoMaxMindId);
			int returnCount = (int)query.ExecuteScalar();
			DateTime t2 = DateTime.UtcNow;
			
			GeoInfo.LogDatabasePerformance(t1,t2, QueryTypes.RecordCount, returnCount, this.Query.es.LastQuery);
			return returnCount;
		}	
		
		/// <summary>
		/// Loads a GeoInfoCollection from the database table that meets the parameters specified. 
		/// 
		///		The records are returned in the order of the columnName and column
		///		direction.
		/// </summary>
		/// <param name="pageSize">Number of records to pull from the database</param>
		///	<param name="pageNumber">Page number, starting at 1</param>
		///	<param name="columnName">Name of database column to sort by</param>
		///	<param name="direction">Ascending or Descending</param>
		/// <returns>True on success, false otherwise.</returns>
		virtual public bool LoadPageByGeoInfoMaxMindId(System.Int32 geoInfoMaxMindId, int pageSize, int pageNumber, 
				string columnName, esOrderByDirection direction)
		{
			GeoInfoQuery query = new GeoInfoQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			
			query.Where(query.GeoInfoMaxMindId == geoInfoMaxMindId);
			bool result = Load(query);			
			
			return result;
		}
		
				
		/// <summary>
		/// Loads a GeoInfoCollection from the database.
		/// </summary>
		/// <returns>True on success, false otherwise.</returns>
		virtual public bool LoadByGeoInfoMaxMindId(System.Int32 geoInfoMaxMindId)
		{
			// Chooses dynamic SQL or the stored procedure from the connection's access type.
			if(es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByGeoInfoMaxMindIdDynamic(geoInfoMaxMindId);
			else
				return this.LoadByGeoInfoMaxMindIdStoredProcedure(geoInfoMaxMindId);
		}
		
		private bool LoadByGeoInfoMaxMindIdDynamic(System.Int32 geoInfoMaxMindId)
		{
			GeoInfoQuery query = new GeoInfoQuery();
			query.Where(query.GeoInfoMaxMindId == geoInfoMaxMindId);		
			return this.Load(query);
		}

		private bool LoadByGeoInfoMaxMindIdStoredProcedure(System.Int32 geoInfoMaxMindId)
		{
			esParameters parms = new esParameters();
			parms.Add("GeoInfoMaxMindId",geoInfoMaxMindId);
		    // This calls the primary-key procedure with a GeoInfoMaxMindId parameter, and the
		    // result depends on that procedure accepting that name.
		    return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
				
		#region Dynamic Query System Accessor

		private GeoInfoQuery query;

        /// <summary>
        /// This attribute hides Query from IntelliSense and other Auto-complete prompting methods.
        /// </summary>
        [System.ComponentModel.Browsable( false )]
        public GeoInfoQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new GeoInfoQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}
		
		public bool Load(GeoInfoQuery query)
		{
			DateTime t1 = DateTime.UtcNow;
			this.query = query;
			// A query without a group first takes the collection's group, so it reads from that
			// group's database.
			if (this.forceDatabaseGroup > 0 && query.forceDatabaseGroup == 0)
				query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// The group is taken from the query before InitQuery, so it can be pushed down to the
			// loaded children afterwards.
			this.forceDatabaseGroup = query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool ret = this.Query.Load();
			DateTime t2 = DateTime.UtcNow;
			// The logged count is this.Count after the load, which means the number of loaded
			// rows.
			GeoInfo.LogDatabasePerformance(t1,t2, QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			
			// Only a nonzero group is propagated. Each child then renames its connection to that
			// group's read-write connection, so later saves hit the same group.
			if (forceDatabaseGroup > 0)
			{
				foreach (GeoInfo childObj in this)
				{
					childObj.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}			
			return ret;
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			if (query == null)
			{
				query = new GeoInfoQuery();
				this.InitQuery(query);
			}
			
			return query;
		}
	
		protected void InitQuery(GeoInfoQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			// A connection already on the query is kept, otherwise the collection's connection is
			// used.
			if (!query.es2.HasConnection)
			{ 
				query.es2.Connection = ((IEntityCollection)this).Connection; 
			}
		}
		
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			this.InitQuery((GeoInfoQuery)query);
		}
		#endregion
	}
	
}
