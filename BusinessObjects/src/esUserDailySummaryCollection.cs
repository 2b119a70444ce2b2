/*
 * An abstract EntitySpaces collection of UserDailySummary rows, whose connection name comes from
 * SessionData and is chosen again whenever a database group is forced. Paging, key-filter and
 * count methods each build a fresh UserDailySummaryQuery and pass it to Load, or run it as a
 * scalar. Load stores the query in the shared query field, takes the query's forced group, wires
 * the query to this collection, runs it and logs timing. When a group above zero is set, Load then
 * pushes it onto every loaded entity.
 */
using System;
using System.Data;
using System.Data.Common;
using System.ComponentModel;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esUserDailySummaryCollection : esEntityCollection<UserDailySummary>
	{
        /// <summary>
        /// Database group passed to GetSqlConnName; the initializer runs before the constructor
        /// body, so the constructor always resolves the connection for group 0.
        /// </summary>
        internal int forceDatabaseGroup = 0; 
		#region Default Constructor
		public esUserDailySummaryCollection()
		{
            es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "UserDailySummary", "Constructor");
		}

        #region ForceDataBaseGroup
        /// <summary>
        /// In Genghis when a table have been flagged as 'forced read only from 2nd database'
        /// then this function will, when called on a collection of data access object, force that instance to look at a
        /// particular database (the int passed in).
        /// </summary>
        /// <param name="databaseGroupEnumVal"></param>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            // The field is set before the connection name is resolved, so the lookup sees the new
            // group.
            forceDatabaseGroup = databaseGroupEnumVal;
            es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "UserDailySummary", "ForceDataBaseGroup");
        }
        #endregion

		#endregion
	
		#region Properties	
	
		protected override IMetadata Meta
		{
			get
			{
				return UserDailySummaryMetadata.Meta();
			}
		}
		
		
		override protected string GetCollectionName()
		{
			return "UserDailySummaryCollection";
		}
		#endregion
		
		/// <summary>
		/// LoadPageBy
		/// </summary>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <returns></returns>
		virtual public bool LoadPageBy(Int32 pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			UserDailySummaryQuery query = new UserDailySummaryQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// An empty array leaves the query's ordering untouched.
			if(orderByItem.Length > 0) query.OrderBy(orderByItem);
			return this.Load(query);
		}

		/// <summary>
		/// LoadPageBy
		/// </summary>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <returns></returns>
		virtual public bool LoadPageBy(Int32 pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			UserDailySummaryQuery query = new UserDailySummaryQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Only the empty string skips ordering; a null column name is not equal to
			// String.Empty, so it still reaches OrderBy.
			if(columnName != String.Empty)
				query.OrderBy(columnName, direction);
			return this.Load(query);
		}

        /// <summary>
        /// Gets a record count using a query based on the current object type with no filters applied.
        /// </summary>
        /// <returns></returns>
        virtual public Int32 GetRecordCount()
        {
            // Times are taken in UTC around the scalar call only and are passed to the performance
            // log with the count.
            DateTime queryStart = DateTime.UtcNow;
            UserDailySummaryQuery query = new UserDailySummaryQuery();
            // The group is copied unconditionally here, including 0, unlike the key-filtered count
            // below, which copies it only when above zero.
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.CountAll = true;
            // The unboxing cast needs the scalar to be an Int32; any other boxed numeric type
            // throws InvalidCastException.
            Int32 recordCount = (Int32)query.ExecuteScalar();
            DateTime queryEnd = DateTime.UtcNow;
            UserDailySummary.LogDatabasePerformance(queryStart, queryEnd, QueryTypes.RecordCount, recordCount, this.Query.es.LastQuery);
            return recordCount;
        }

		/// <summary>
		/// LoadPageByIdUserUserLastActivityTimeIdClient
		/// This function will place any filters provided in your query to the Where
		/// collection of the query. Previous filters will be completely replaced.
		/// 
		/// </summary>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <returns></returns>
		virtual public bool LoadPageByIdUserUserLastActivityTimeIdClient(System.Int64 idUser, System.DateTime userLastActivityTime, System.Int64 idClient, Int32 pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			UserDailySummaryQuery query = new UserDailySummaryQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(orderByItem.Length > 0) query.OrderBy(orderByItem);
			// The three equality filters on the composite key are combined in a single Where call,
			// so a page holds at most the rows matching all three values.
			query.Where(query.IdUser.Equal(idUser), query.UserLastActivityTime.Equal(userLastActivityTime), query.IdClient.Equal(idClient));
			return this.Load(query);
		}

        /// <summary>
        /// Gets a record count using a query where all filters match on the same fields in the query
        /// as the current object's primary key fields.
        /// </summary>
        /// <returns></returns>
        virtual public Int32 GetRecordCountByIdUserUserLastActivityTimeIdClient(System.Int64 idUser, System.DateTime userLastActivityTime, System.Int64 idClient)
        {
            DateTime queryStart = DateTime.UtcNow;
            UserDailySummaryQuery query = new UserDailySummaryQuery();
            if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.CountAll = true;
            // This query takes the collection's forced group, so it reads from the same
            // database group as the collection's loads.
            query.Where(query.IdUser.Equal(idUser), query.UserLastActivityTime.Equal(userLastActivityTime), query.IdClient.Equal(idClient));
            // CountAll with the key filter yields how many rows share this composite key, normally
            // 0 or 1.
            Int32 recordCount = (Int32)query.ExecuteScalar();
            DateTime queryEnd = DateTime.UtcNow;
            UserDailySummary.LogDatabasePerformance(queryStart, queryEnd, QueryTypes.RecordCount, recordCount, this.Query.es.LastQuery);
            return recordCount;
        }

		/// <summary>
		/// LoadPageByIdUserUserLastActivityTimeIdClient
		/// </summary>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <returns></returns>
		virtual public bool LoadPageByIdUserUserLastActivityTimeIdClient(System.Int64 idUser, System.DateTime userLastActivityTime, System.Int64 idClient, Int32 pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			UserDailySummaryQuery query = new UserDailySummaryQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != String.Empty)
				query.OrderBy(columnName, direction);
			query.Where(query.IdUser.Equal(idUser), query.UserLastActivityTime.Equal(userLastActivityTime), query.IdClient.Equal(idClient));
			return this.Load(query);
		}

		/// <summary>
		/// LoadByIdUserUserLastActivityTimeIdClient
		/// 
		/// </summary>
		/// <returns></returns>
		virtual public bool LoadByIdUserUserLastActivityTimeIdClient(System.Int64 idUser, System.DateTime userLastActivityTime, System.Int64 idClient)
		{
			// The connection's access type picks the path: DynamicSQL builds a filtered query, and
			// any other value calls the stored procedure named by spLoadByPrimaryKey.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdUserUserLastActivityTimeIdClientDynamic(idUser, userLastActivityTime, idClient);
            else
                return LoadByIdUserUserLastActivityTimeIdClientStoredProcedure(idUser, userLastActivityTime, idClient);
		}
		
		private bool LoadByIdUserUserLastActivityTimeIdClientDynamic(System.Int64 idUser, System.DateTime userLastActivityTime, System.Int64 idClient)
		{
            UserDailySummaryQuery query = new UserDailySummaryQuery();
            // The == operators build the same equality filters as Equal in the paged methods; they
            // are not C# comparisons.
            query.Where(query.IdUser == idUser, query.UserLastActivityTime == userLastActivityTime, query.IdClient == idClient);
            return this.Load(query);
        }
		
		private bool LoadByIdUserUserLastActivityTimeIdClientStoredProcedure(System.Int64 idUser, System.DateTime userLastActivityTime, System.Int64 idClient)
        {
            // Parameter names must match the stored procedure's parameter names for the three key
            // columns.
            esParameters parms = new esParameters();
            parms.Add("IdUser", idUser);
			parms.Add("UserLastActivityTime", userLastActivityTime);
			parms.Add("IdClient", idClient);
            return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#region Dynamic QUERY PROPERTIES
        [BrowsableAttribute(false)] 		
        public UserDailySummaryQuery Query
        {
            get
            {
                // Created lazily and wired through InitQuery once, so later reads return the same
                // instance until Load replaces it.
                if (this.query == null)
                {
                    this.query = new UserDailySummaryQuery();
                    this.InitQuery(this.query);
                }
                return this.query;
            }
        }
		#endregion
		
        #region MyRegion
        public bool Load(UserDailySummaryQuery query)
        {
            DateTime queryStart = DateTime.UtcNow;
			// The passed query replaces any earlier one, so Query afterwards returns this query
			// and its LastQuery.
			this.query = query ;
            // The collection's group is overwritten by the query's, so a group set earlier with
            // ForceDataBaseGroup is kept only if the query carries the same value.
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;
            // InitQuery must run before Load so the query reports back through OnQueryLoaded and
            // has a connection.
            this.InitQuery(this.query);
            bool rtnBool = this.Query.Load();
            DateTime queryEnd = DateTime.UtcNow;
            UserDailySummary.LogDatabasePerformance(queryStart, queryEnd, QueryTypes.Load, this.Count, this.Query.es.LastQuery);
            // Entities are told the group only after loading, so each entity's later operations
            // target the same database group as this load.
            if (forceDatabaseGroup > 0)
            {
                foreach (UserDailySummary itm in this)
                    itm.ForceDataBaseGroup(forceDatabaseGroup);
            }
            return rtnBool;
        }
        #endregion
        
        #region esDynamicQuerySerializable Members

		override protected esDynamicQuery GetDynamicQuery()
		{
			// Same lazy creation as the Query property; both fill the shared query field.
			if (this.query == null)
			{
				this.query = new UserDailySummaryQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}

        protected void InitQuery(UserDailySummaryQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
            // A connection already set on the query is kept; only a query without one gets the
            // collection's connection.
            if (!query.es2.HasConnection)
                query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		protected override void HookupQuery(esDynamicQuery query)
		{
            // The cast throws InvalidCastException if a query of another type is passed.
            this.InitQuery((UserDailySummaryQuery)query);
		}
		#endregion
        
		/// <summary>
		/// Shared by Query, GetDynamicQuery and Load; null until one of them first assigns it.
		/// </summary>
		UserDailySummaryQuery query = null;
	}
}
