/*
 * Loads ZoneRule rows through EntitySpaces, either every row a page at a time or only rows
 * matching a zone and status, and optionally a suburb too. The paged loads and the dynamic-SQL
 * loads each build a fresh ZoneRuleQuery and pass it to Load. Load caches that query, aligns the
 * database group between the collection and the query, attaches the load callback and connection
 * through InitQuery, runs the query and logs its timing. The count methods run a separate CountAll
 * scalar query and log it the same way. The forceDatabaseGroup field is shared state: it is copied
 * onto queries and onto the loaded entities.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;
using BusinessObjects;

namespace BusinessObjects
{
	/// <summary>
	/// Base collection of ZoneRule rows with paged, counted and filtered loads; each Load call is
	/// timed and logged.
	/// </summary>
	[Serializable]
	abstract public class esZoneRuleCollection : esEntityCollection<ZoneRule>
	{	
  		#region Protected Property

		protected override IMetadata Meta
		{
            get { return ZoneRuleMetadata.Meta(); }
		}

        protected override string GetCollectionName() {  return "ZoneRuleCollection"; }
		#endregion

		
		#region LoadPageBy...

		/// <summary>
		/// Paging and ordering are left to EntitySpaces; an empty orderByItem array means no ORDER
		/// BY is added.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ZoneRuleQuery query = new ZoneRuleQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

            // With no ordering arguments, params supplies an empty array. If a caller passes null
            // explicitly, reading Length throws NullReferenceException.
            if (orderByItem.Length > 0)
            {
				query.OrderBy(orderByItem);
            }
			
            // Load replaces the collection's cached query with this one, so Query returns it
            // afterwards.
            return this.Load(query);
		}
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction) 
		{
			ZoneRuleQuery query = new ZoneRuleQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// An empty column name skips ordering. A null name is not equal to string.Empty, so it
			// is still passed to OrderBy.
			if (!string.Empty.Equals(columnName))
			{
				query.OrderBy(columnName, direction);
			}

			return this.Load(query);
		}
		
		public virtual int GetRecordCount()
		{
			// The timer starts before the query is built, so the logged time covers building the
			// query as well as running it.
			System.DateTime startedExecute = System.DateTime.UtcNow;
			ZoneRuleQuery query = new ZoneRuleQuery();
            // Each count applies the collection's database group, as the paged loads do.
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// CountAll makes the query return a single row count. The unboxing cast to int on the
			// next line succeeds only if the provider returns an Int32.
			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();
			System.DateTime stoppedExecute = System.DateTime.UtcNow;
			// The logged SQL is taken from this.Query, the collection's cached query, not from the
			// count query that just ran.
			BusinessObjects.ZoneRule.LogDatabasePerformance(startedExecute, stoppedExecute, DataAccess.QueryTypes.RecordCount, count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return count;
		}

		#endregion
		#region LoadPageBy...by_IdZone_ZoneRuleStatus

		/// <summary>
		/// For example, idZone 7, zoneRuleStatus 1, pageSize 20 and pageNumber 2 ask for the second
		/// page of 20 rules that are in zone 7 and have status 1.
		/// </summary>
		public virtual bool LoadPageByIdZoneZoneRuleStatus(System.Int64 idZone, System.Int32 zoneRuleStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ZoneRuleQuery query = new ZoneRuleQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			query.Where(query.IdZone.Equal(idZone), query.ZoneRuleStatus.Equal(zoneRuleStatus));

			return this.Load(query);
		}

		/// <summary>
		/// Counts the rows that match the same zone and status filter used by
		/// LoadPageByIdZoneZoneRuleStatus. No ordering or paging is set.
		/// </summary>
		public virtual int GetRecordCountByIdZoneZoneRuleStatus(System.Int64 idZone, System.Int32 zoneRuleStatus)
		{
			System.DateTime startedExecute = System.DateTime.UtcNow;
			ZoneRuleQuery query = new ZoneRuleQuery();
			// Unlike GetRecordCount, this method skips the group call when the group is 0 or
			// negative.
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.IdZone.Equal(idZone), query.ZoneRuleStatus.Equal(zoneRuleStatus));
			int count = (int)query.ExecuteScalar();
			System.DateTime stoppedExecute = System.DateTime.UtcNow;
			BusinessObjects.ZoneRule.LogDatabasePerformance(startedExecute, stoppedExecute, DataAccess.QueryTypes.RecordCount, count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return count;
		}

		/// <summary>
		/// As in LoadPageBy, an empty columnName skips ordering, but a null columnName still
		/// reaches OrderBy.
		/// </summary>
		public virtual bool LoadPageByIdZoneZoneRuleStatus(System.Int64 idZone, System.Int32 zoneRuleStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction) 
		{
			ZoneRuleQuery query = new ZoneRuleQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (!string.Empty.Equals(columnName))
			{
				query.OrderBy(columnName, direction);
			}

			query.Where(query.IdZone.Equal(idZone), query.ZoneRuleStatus.Equal(zoneRuleStatus));

			return this.Load(query);
		}

		/// <summary>
		/// Only DynamicSQL builds a query. Every other SqlAccessType value goes to the stored
		/// procedure path.
		/// </summary>
		public virtual bool LoadByIdZoneZoneRuleStatus(System.Int64 idZone, System.Int32 zoneRuleStatus)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
            {
                return LoadByIdZoneZoneRuleStatusDynamic(idZone, zoneRuleStatus);
            }
            else
            {
                return LoadByIdZoneZoneRuleStatusStoredProcedure(idZone, zoneRuleStatus);
            }
		}

		private bool LoadByIdZoneZoneRuleStatusDynamic(System.Int64 idZone, System.Int32 zoneRuleStatus)
        {
	 		ZoneRuleQuery query = new ZoneRuleQuery();
			// In EntitySpaces, == on query columns builds a WHERE condition rather than comparing
			// values in C#. Several conditions given to Where are combined with AND.
			query.Where(query.IdZone == idZone, query.ZoneRuleStatus == zoneRuleStatus);
	 		return this.Load(query);
       }

		private bool LoadByIdZoneZoneRuleStatusStoredProcedure(System.Int64 idZone, System.Int32 zoneRuleStatus)
        {
			esParameters parms = new esParameters();
			// The parameter names are the metadata column names, so they must match the
			// procedure's parameter names.
			parms.Add(ZoneRuleMetadata.ColumnNames.IdZone, idZone); parms.Add(ZoneRuleMetadata.ColumnNames.ZoneRuleStatus, zoneRuleStatus);
	 		// Runs the spLoadByPrimaryKey procedure with zone and status parameters, so that
	 		// procedure has to accept these parameter names.
	 		return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		#region LoadPageBy...by_IdZone_IdSuburb_ZoneRuleStatus

		/// <summary>
		/// Adds IdSuburb to the zone and status filter. All three conditions must hold for a row to
		/// load.
		/// </summary>
		public virtual bool LoadPageByIdZoneIdSuburbZoneRuleStatus(System.Int64 idZone, System.Int64 idSuburb, System.Int32 zoneRuleStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ZoneRuleQuery query = new ZoneRuleQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			query.Where(query.IdZone.Equal(idZone), query.IdSuburb.Equal(idSuburb), query.ZoneRuleStatus.Equal(zoneRuleStatus));

			return this.Load(query);
		}

		/// <summary>
		/// Counts rows that match the same three conditions as
		/// LoadPageByIdZoneIdSuburbZoneRuleStatus.
		/// </summary>
		public virtual int GetRecordCountByIdZoneIdSuburbZoneRuleStatus(System.Int64 idZone, System.Int64 idSuburb, System.Int32 zoneRuleStatus)
		{
			System.DateTime startedExecute = System.DateTime.UtcNow;
			ZoneRuleQuery query = new ZoneRuleQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.IdZone.Equal(idZone), query.IdSuburb.Equal(idSuburb), query.ZoneRuleStatus.Equal(zoneRuleStatus));
			int count = (int)query.ExecuteScalar();
			System.DateTime stoppedExecute = System.DateTime.UtcNow;
			BusinessObjects.ZoneRule.LogDatabasePerformance(startedExecute, stoppedExecute, DataAccess.QueryTypes.RecordCount, count, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return count;
		}

		public virtual bool LoadPageByIdZoneIdSuburbZoneRuleStatus(System.Int64 idZone, System.Int64 idSuburb, System.Int32 zoneRuleStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction) 
		{
			ZoneRuleQuery query = new ZoneRuleQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (!string.Empty.Equals(columnName))
			{
				query.OrderBy(columnName, direction);
			}

			query.Where(query.IdZone.Equal(idZone), query.IdSuburb.Equal(idSuburb), query.ZoneRuleStatus.Equal(zoneRuleStatus));

			return this.Load(query);
		}

		/// <summary>
		/// Uses the same choice between dynamic SQL and the stored procedure as
		/// LoadByIdZoneZoneRuleStatus.
		/// </summary>
		public virtual bool LoadByIdZoneIdSuburbZoneRuleStatus(System.Int64 idZone, System.Int64 idSuburb, System.Int32 zoneRuleStatus)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
            {
                return LoadByIdZoneIdSuburbZoneRuleStatusDynamic(idZone, idSuburb, zoneRuleStatus);
            }
            else
            {
                return LoadByIdZoneIdSuburbZoneRuleStatusStoredProcedure(idZone, idSuburb, zoneRuleStatus);
            }
		}

		private bool LoadByIdZoneIdSuburbZoneRuleStatusDynamic(System.Int64 idZone, System.Int64 idSuburb, System.Int32 zoneRuleStatus)
        {
	 		ZoneRuleQuery query = new ZoneRuleQuery();
			query.Where(query.IdZone == idZone, query.IdSuburb == idSuburb, query.ZoneRuleStatus == zoneRuleStatus);
	 		return this.Load(query);
       }

		private bool LoadByIdZoneIdSuburbZoneRuleStatusStoredProcedure(System.Int64 idZone, System.Int64 idSuburb, System.Int32 zoneRuleStatus)
        {
			esParameters parms = new esParameters();
			parms.Add(ZoneRuleMetadata.ColumnNames.IdZone, idZone); parms.Add(ZoneRuleMetadata.ColumnNames.IdSuburb, idSuburb); parms.Add(ZoneRuleMetadata.ColumnNames.ZoneRuleStatus, zoneRuleStatus);
	 		// Uses the same spLoadByPrimaryKey procedure as the two-column lookup, this time with
	 		// three parameters.
	 		return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		/// <summary>
		/// Hides the property from designer property grids.
		/// </summary>
		[BrowsableAttribute( false )]
		public ZoneRuleQuery Query
		{
			get
			{
				// Creates and initializes the query on first access. GetDynamicQuery does the same
				// with the same field, so whichever runs first creates the instance.
				if (null == query)
				{
					query = new ZoneRuleQuery();
					this.InitQuery(query);
				}

				return query;
			}
		}

		public bool Load(ZoneRuleQuery query)
		{
			System.DateTime executeQueryStart = System.DateTime.UtcNow;
			// From here on, Query, GetDynamicQuery and the SQL written by the count logs all refer
			// to this query.
			this.query = query;
			// A plain new ZoneRuleQuery, which has group 0, first takes the collection's group;
			// the collection then takes the query's group.
			if (this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0) this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// For example, with collection group 2 and query group 0, the query takes 2 and the
			// collection stays 2. With collection group 0 and query group 3, the collection
			// becomes 3. That change sets the field directly, so the connection name is not
			// recomputed the way ForceDataBaseGroup does.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
            // InitQuery runs before the load so that the rows reach this collection through
            // base.OnQueryLoaded.
            this.InitQuery(this.query);
		    // Query is non-null at this point, so this runs the query that was just passed in.
		    bool result = this.Query.Load();
			System.DateTime executeQueryEnd = System.DateTime.UtcNow;
            // The logged row count is this.Count, the number of rows in the collection after the
            // load.
            BusinessObjects.ZoneRule.LogDatabasePerformance(
				executeQueryStart, 
				executeQueryEnd, 
				DataAccess.QueryTypes.Load, 
				this.Count, 
				((esDynamicQuerySerializable)this.Query).es.LastQuery);


			

			// Loaded entities are pinned to the same group so that their saves and reloads go to
			// the database they came from.
			if(this.forceDatabaseGroup > 0) 
			{
				foreach(ZoneRule entity in this)
				{    
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}

			return result;
        }

		
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (null == query)
			{
				query = new ZoneRuleQuery();
				this.InitQuery(query);
			}
			return query;
		}
		
        /// <summary>
        /// Sets the load callback on every call. The connection is assigned only when the query has
        /// none, so a query that already has a connection keeps it.
        /// </summary>
        protected void InitQuery(ZoneRuleQuery query)
        {
            query.OnLoadDelegate = base.OnQueryLoaded;

			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
        }
		
		
		/// <summary>
		/// Lets EntitySpaces attach its own queries to this collection's load callback and
		/// connection.
		/// </summary>
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			// The cast throws InvalidCastException if EntitySpaces passes a query that is not a
			// ZoneRuleQuery.
			this.InitQuery((ZoneRuleQuery)query);
		}
		
		/// <summary>
		/// A value of 0 means no group is forced. Load and the count methods treat only positive
		/// values as a group to apply.
		/// </summary>
		internal int forceDatabaseGroup = 0;
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            // The connection name is looked up in SessionData from SQL1, the group, the entity
            // name and a label naming the calling method.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ZoneRule", "ForceDataBaseGroup");
        }


		public esZoneRuleCollection()
		{
			
			// forceDatabaseGroup is still 0 here, so the default group is used until
			// ForceDataBaseGroup is called.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ZoneRule", "Constructor");
		
		}
		
		/// <summary>
		/// Stays null until Query, GetDynamicQuery or Load sets it. After that, Load replaces it on
		/// every call.
		/// </summary>
		private ZoneRuleQuery query = null;
	}
}
