using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Base collection for OrderConsignmentMap rows. Loads run through one shared query object, so
	/// the last query used is what the Query property and the timing logs report.
	/// </summary>
	[Serializable]
	abstract public class esOrderConsignmentMapCollection : esEntityCollection<OrderConsignmentMap>
	{
		#region Constructor / consumer helpers

		/// <summary>
		/// Zero means no forced group. Any value above zero is copied from the query on Load and
		/// pushed down to every loaded entity.
		/// </summary>
		internal int forceDatabaseGroup;
		private OrderConsignmentMapQuery query;
		
		public esOrderConsignmentMapCollection()
		{
			// Runs while forceDatabaseGroup is still zero, so a new collection always starts on
			// the SQL1 read-write connection for the default group.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(
				 SessionData.SQL1, this.forceDatabaseGroup, "OrderConsignmentMap", "Constructor");
        }
		
		/// <summary>
		/// Changes only this collection's connection. Queries built afterwards inside the
		/// LoadPageBy and LoadBy methods do not carry the group themselves; Load gives such a
		/// query this collection's group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
		    this.forceDatabaseGroup = (int) databaseGroupEnumVal;
		    this.es.Connection.Name = SessionData.Instance.GetSqlConnName(
				 SessionData.SQL1, this.forceDatabaseGroup, "OrderConsignmentMap", "ForceDataBaseGroup");
		}
		
		
		protected override IMetadata Meta
		{
			get { return OrderConsignmentMapMetadata.Meta(); }
		}
		
		protected override string GetCollectionName()
		{
		    return "OrderConsignmentMapCollection";
		}

		#endregion

		#region Query Logic
		
		/// <summary>
		/// Populates the OrderConsignmentMapCollection with paging applied, filtered by 
		/// Querying against the OrderConsignmentMap table with the supplied parameters.
		/// </summary>
		/// <param name="pageSize">The record count of the page to populate.</param>
		/// <param name="pageNumber">The page number.</param> 
		/// <returns>bool - true if the call is successful, even if 0 rows were returned.</returns> 
		public virtual bool LoadPageBy
		(
			int pageSize,
			int pageNumber,
			params esOrderByItem[] orderByItem
		)
		{
			// The query is built fresh for each call. Load later gives it the group forced on this
			// collection, if any.
			OrderConsignmentMapQuery query = new OrderConsignmentMapQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
            // With no order items the database decides the row order, so paging across calls is
            // only stable when an order is supplied.
            if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			return this.Load(query);
		}
		
		/// <summary>
		/// Populates the OrderConsignmentMapCollection with paging applied, filtered by 
		/// Querying against the OrderConsignmentMap table with the supplied parameters.
		/// </summary>
		/// <param name="pageSize">The record count of the page to populate.</param>
		/// <param name="pageNumber">The page number.</param> 
		/// <returns>bool - true if the call is successful, even if 0 rows were returned.</returns> 
		public virtual bool LoadPageBy
		(
			int pageSize,
			int pageNumber,
			string columnName,
			esOrderByDirection direction
		)
		{
			OrderConsignmentMapQuery query = new OrderConsignmentMapQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
            // Only the empty string skips ordering. A null column name is not equal to
            // string.Empty and is passed on to OrderBy.
            if (columnName != string.Empty)
            {
                query.OrderBy(columnName, direction);
            }

			return this.Load(query);
		}
		
		/// <summary>
		/// Counts all records in the OrderConsignmentMap table.
		/// </summary>
		/// <returns>int - the number of records.</returns>
		public virtual int GetRecordCount()
		{
			DateTime before = DateTime.UtcNow;
			OrderConsignmentMapQuery query = new OrderConsignmentMapQuery();
		    // Only this count honours the forced group. The filtered count methods below do not
		    // call ForceDataBaseGroup.
		    query.ForceDataBaseGroup( this.forceDatabaseGroup );
			query.es.CountAll = true;
			// The count runs on the query's own connection, which is the read-only one set by the
			// query constructor unless the forced group changes it. It is not this collection's
			// connection.
			int recordCount = (int) query.ExecuteScalar();
		    DateTime after = DateTime.UtcNow;
		    // The logged SQL text is read from this.Query, not from the count query. It may be the
		    // text of an earlier load, or of an empty query that the Query getter creates here.
		    OrderConsignmentMap.LogDatabasePerformance( before, after, QueryTypes.RecordCount, 
		        recordCount, this.Query.es.LastQuery);
		    return recordCount;
		}
				

		/// <summary>
		/// Populates the OrderConsignmentMapCollection with paging applied, filtered by 
		/// Querying against the OrderConsignmentMap table with the supplied parameters.
		/// </summary>
		/// <param name="idClient">Populate args - query where idClient equal to, not null</param>
		/// <param name="orderMobileUniqueCreationKey">Populate args - query where orderMobileUniqueCreationKey equal to, not null</param>
		/// <param name="pageSize">The record count of the page to populate.</param>
		/// <param name="pageNumber">The page number.</param> 
		/// <returns>bool - true if the call is successful, even if 0 rows were returned.</returns> 
		public virtual bool LoadPageByIdClientOrderMobileUniqueCreationKey
		(
			long idClient,
			string orderMobileUniqueCreationKey,
			int pageSize,
			int pageNumber,
			params esOrderByItem[] orderByItem
		)
		{
			OrderConsignmentMapQuery query = new OrderConsignmentMapQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
            if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			// Both conditions are joined by AND. Comparing with a null creation key produces an
			// equality test that matches no SQL NULL rows.
			query.Where(query.IdClient == idClient, query.OrderMobileUniqueCreationKey == orderMobileUniqueCreationKey);
			return this.Load(query);
		}
		
		
		/// <summary>
		/// Counts the records in the OrderConsignmentMap table that match the supplied parameters.
		/// </summary>
		/// <param name="idClient">Count args - query where idClient equal to, not null</param>
		/// <param name="orderMobileUniqueCreationKey">Count args - query where orderMobileUniqueCreationKey equal to, not null</param>
		/// <returns>int - the number of matching records.</returns>
		public virtual int GetRecordCountByIdClientOrderMobileUniqueCreationKey
		(
			long idClient,
			string orderMobileUniqueCreationKey
		)
		{
			DateTime before = DateTime.UtcNow;
			OrderConsignmentMapQuery query = new OrderConsignmentMapQuery();
			query.es.CountAll = true;
			// This count never calls InitQuery, so it runs on the read-only connection picked by
			// the query constructor, not on this collection's connection.
			query.Where(query.IdClient == idClient, query.OrderMobileUniqueCreationKey == orderMobileUniqueCreationKey);
			int recordCount = (int)query.ExecuteScalar();

			DateTime after = DateTime.UtcNow;
			OrderConsignmentMap.LogDatabasePerformance( before, after, QueryTypes.RecordCount, 
				recordCount, this.Query.es.LastQuery);
			return recordCount;
		}	
		
		/// <summary>
		/// Populates the OrderConsignmentMapCollection with paging applied, filtered by 
		/// Querying against the OrderConsignmentMap table with the supplied parameters.
		/// </summary>
		/// <param name="idClient">Populate args - query where idClient equal to, not null</param>
		/// <param name="orderMobileUniqueCreationKey">Populate args - query where orderMobileUniqueCreationKey equal to, not null</param>
		/// <param name="pageSize">The record count of the page to populate.</param>
		/// <param name="pageNumber">The page number.</param> 
		/// <returns>bool - true if the call is successful, even if 0 rows were returned.</returns> 
		public virtual bool LoadPageByIdClientOrderMobileUniqueCreationKey
		(
			long idClient,
			string orderMobileUniqueCreationKey,
			int pageSize,
			int pageNumber,
			string columnName,
			esOrderByDirection direction
		)
		{
			OrderConsignmentMapQuery query = new OrderConsignmentMapQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
            if (columnName != string.Empty)
            {
                query.OrderBy(columnName, direction);
            }

			query.Where(query.IdClient == idClient, query.OrderMobileUniqueCreationKey == orderMobileUniqueCreationKey);
			return this.Load(query);
		}
 
		/// <summary>
		/// Populates the OrderConsignmentMapCollection with no paging parameters set, filtered by 
		/// Querying against the OrderConsignmentMap table with the supplied parameters.
		/// </summary>
		/// <param name="idClient">Populate args - query where idClient equal to, not null</param>
		/// <param name="orderMobileUniqueCreationKey">Populate args - query where orderMobileUniqueCreationKey equal to, not null</param>
		/// <returns>bool - true if the call is successful, even if 0 rows were returned.</returns>
		public virtual bool LoadByIdClientOrderMobileUniqueCreationKey
		(
			long idClient,
			string orderMobileUniqueCreationKey
		)
		{
		    // Dynamic SQL and stored-procedure connections both run the dynamic query, which builds
		    // a WHERE clause.
		    if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return this.LoadByIdClientOrderMobileUniqueCreationKeyDynamic(idClient, orderMobileUniqueCreationKey);
			}
			else
			{
				return this.LoadByIdClientOrderMobileUniqueCreationKeyStoredProcedure(idClient, orderMobileUniqueCreationKey);
			}
		}
		
		private bool LoadByIdClientOrderMobileUniqueCreationKeyDynamic
		(
		    long idClient,
			string orderMobileUniqueCreationKey
		)
		{
			OrderConsignmentMapQuery query = new OrderConsignmentMapQuery();
			query.Where(query.IdClient == idClient, query.OrderMobileUniqueCreationKey == orderMobileUniqueCreationKey);
			return this.Load(query);
		}
		
		private bool LoadByIdClientOrderMobileUniqueCreationKeyStoredProcedure
		(
			long idClient,
			string orderMobileUniqueCreationKey
		)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return this.LoadByIdClientOrderMobileUniqueCreationKeyDynamic(idClient, orderMobileUniqueCreationKey);
    	}	
		/// <summary>
		/// Populates the OrderConsignmentMapCollection with paging applied, filtered by 
		/// Querying against the OrderConsignmentMap table with the supplied parameters.
		/// </summary>
		/// <param name="idClient">Populate args - query where idClient equal to, not null</param>
		/// <param name="idOrder">Populate args - query where idOrder equal to, not null</param>
		/// <param name="idConsignment">Populate args - query where idConsignment equal to, not null</param>
		/// <param name="pageSize">The record count of the page to populate.</param>
		/// <param name="pageNumber">The page number.</param> 
		/// <returns>bool - true if the call is successful, even if 0 rows were returned.</returns> 
		public virtual bool LoadPageByIdClientIdOrderIdConsignment
		(
			long idClient,
			long idOrder,
			long idConsignment,
			int pageSize,
			int pageNumber,
			params esOrderByItem[] orderByItem
		)
		{
			OrderConsignmentMapQuery query = new OrderConsignmentMapQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
            if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			// Equality on all three ids, joined by AND. The matching collection methods use the
			// same filter so the counts and pages agree.
			query.Where(query.IdClient == idClient, query.IdOrder == idOrder, query.IdConsignment == idConsignment);
			return this.Load(query);
		}
		
		
		/// <summary>
		/// Counts the records in the OrderConsignmentMap table that match the supplied parameters.
		/// </summary>
		/// <param name="idClient">Count args - query where idClient equal to, not null</param>
		/// <param name="idOrder">Count args - query where idOrder equal to, not null</param>
		/// <param name="idConsignment">Count args - query where idConsignment equal to, not null</param>
		/// <returns>int - the number of matching records.</returns>
		public virtual int GetRecordCountByIdClientIdOrderIdConsignment
		(
			long idClient,
			long idOrder,
			long idConsignment
		)
		{
			DateTime before = DateTime.UtcNow;
			OrderConsignmentMapQuery query = new OrderConsignmentMapQuery();
			query.es.CountAll = true;
			query.Where(query.IdClient == idClient, query.IdOrder == idOrder, query.IdConsignment == idConsignment);
			int recordCount = (int)query.ExecuteScalar();

			DateTime after = DateTime.UtcNow;
			OrderConsignmentMap.LogDatabasePerformance( before, after, QueryTypes.RecordCount, 
				recordCount, this.Query.es.LastQuery);
			return recordCount;
		}	
		
		/// <summary>
		/// Populates the OrderConsignmentMapCollection with paging applied, filtered by 
		/// Querying against the OrderConsignmentMap table with the supplied parameters.
		/// </summary>
		/// <param name="idClient">Populate args - query where idClient equal to, not null</param>
		/// <param name="idOrder">Populate args - query where idOrder equal to, not null</param>
		/// <param name="idConsignment">Populate args - query where idConsignment equal to, not null</param>
		/// <param name="pageSize">The record count of the page to populate.</param>
		/// <param name="pageNumber">The page number.</param> 
		/// <returns>bool - true if the call is successful, even if 0 rows were returned.</returns> 
		public virtual bool LoadPageByIdClientIdOrderIdConsignment
		(
			long idClient,
			long idOrder,
			long idConsignment,
			int pageSize,
			int pageNumber,
			string columnName,
			esOrderByDirection direction
		)
		{
			OrderConsignmentMapQuery query = new OrderConsignmentMapQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
            if (columnName != string.Empty)
            {
                query.OrderBy(columnName, direction);
            }

			query.Where(query.IdClient == idClient, query.IdOrder == idOrder, query.IdConsignment == idConsignment);
			return this.Load(query);
		}
 
		/// <summary>
		/// Populates the OrderConsignmentMapCollection with no paging parameters set, filtered by 
		/// Querying against the OrderConsignmentMap table with the supplied parameters.
		/// </summary>
		/// <param name="idClient">Populate args - query where idClient equal to, not null</param>
		/// <param name="idOrder">Populate args - query where idOrder equal to, not null</param>
		/// <param name="idConsignment">Populate args - query where idConsignment equal to, not null</param>
		/// <returns>bool - true if the call is successful, even if 0 rows were returned.</returns>
		public virtual bool LoadByIdClientIdOrderIdConsignment
		(
			long idClient,
			long idOrder,
			long idConsignment
		)
		{
		    if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return this.LoadByIdClientIdOrderIdConsignmentDynamic(idClient, idOrder, idConsignment);
			}
			else
			{
				return this.LoadByIdClientIdOrderIdConsignmentStoredProcedure(idClient, idOrder, idConsignment);
			}
		}
		
		private bool LoadByIdClientIdOrderIdConsignmentDynamic
		(
		    long idClient,
			long idOrder,
			long idConsignment
		)
		{
			OrderConsignmentMapQuery query = new OrderConsignmentMapQuery();
			query.Where(query.IdClient == idClient, query.IdOrder == idOrder, query.IdConsignment == idConsignment);
			return this.Load(query);
		}
		
		private bool LoadByIdClientIdOrderIdConsignmentStoredProcedure
		(
			long idClient,
			long idOrder,
			long idConsignment
		)
		{
			// No procedure loads by these columns, so the dynamic query is used.
			return LoadByIdClientIdOrderIdConsignmentDynamic(idClient, idOrder, idConsignment);
    	}	
		
		#endregion

		#region QueryItem

        /// <summary>
        /// Created lazily and wired to this collection on first read. After that it holds whatever
        /// query was last passed to Load.
        /// </summary>
        [Browsable(false)]
        public OrderConsignmentMapQuery Query
        {
            get
            {
                // This check is not locked, so concurrent first reads on one collection can each
                // create a query.
                if (this.query == null)
                {
                    this.query = new OrderConsignmentMapQuery();
					this.InitQuery(query);
                }
    
                return this.query;
            }
        }
		
        /// <summary>
        /// Loads all records based on the query, a non-zero forceDatabaseGroup will
		/// ensure that the same database group is used for child entities.
        /// </summary>
    	/// <returns>bool - true if the call is successful, even if 0 rows were returned.</returns>  
        public bool Load(OrderConsignmentMapQuery query)
        {
            DateTime before = DateTime.UtcNow;
            // Replaces the stored query. Later reads of Query and LastQuery refer to this one.
            this.query = query;
			// A query with no forced group first takes the group set earlier on the collection;
			// the collection then takes the query's group.
			if (forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
				this.query.ForceDataBaseGroup(forceDatabaseGroup);
			forceDatabaseGroup = this.query.forceDatabaseGroup;
			// Attaches the load callback and fills in the connection only when the query has none.
			InitQuery(this.query);
			bool retVal = this.Query.Load();
		    DateTime after = DateTime.UtcNow;
		    OrderConsignmentMap.LogDatabasePerformance( before, after, QueryTypes.Load, 
		        this.Count, this.Query.es.LastQuery);

			// Entities are only re-pointed when a group is forced. Otherwise each entity keeps the
			// connection it was created with.
			if(this.forceDatabaseGroup > 0)
			{
				// Ensure child entities use same database group 
				foreach(OrderConsignmentMap entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			
            return retVal;
        }

		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new OrderConsignmentMapQuery();
				this.InitQuery(this.query);
			}
			return (esDynamicQuery)query;
		}
		
		/// <summary>
		/// Setting OnLoadDelegate is what routes the query's results into this collection. Without
		/// it, Query.Load would not fill the collection.
		/// </summary>
		protected void InitQuery(OrderConsignmentMapQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = this.es.Connection;
			}
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((OrderConsignmentMapQuery)query);
		}

		#endregion
		
    }
}
