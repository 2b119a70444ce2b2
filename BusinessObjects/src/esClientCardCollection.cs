/*
 * Base collection of ClientCard entities that loads rows through ClientCardQuery. It can load a
 * page at a time, filter by IdClient and CustomerIdClient, or count rows. Every row load funnels
 * into Load(ClientCardQuery), which adopts the query, wires it to this collection, times the run
 * and logs it through ClientCard.LogDatabasePerformance. A database group number in
 * forceDatabaseGroup picks the connection name through DataAccess.SessionData; Load copies the
 * group from the query and pushes it onto each loaded entity when it is positive. The Query
 * property, GetDynamicQuery and Load share the query field, which is created lazily when none has
 * been set.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Runtime.CompilerServices;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esClientCardCollection : esEntityCollection<ClientCard>
	{
		/// <summary>
		/// Zero until ForceDataBaseGroup or Load sets it; values above zero are copied onto each
		/// loaded entity.
		/// </summary>
		internal int forceDatabaseGroup;

		/// <summary>
		/// forceDatabaseGroup is still 0 here, so the initial connection name is resolved for SQL1
		/// with group 0.
		/// </summary>
		public esClientCardCollection()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientCard", "Constructor");
		}

		
		/// <summary>
		/// Stores the group and re-resolves the connection name. Load(ClientCardQuery) later
		/// overwrites the field with the query's own group, so the query's group is what decides
		/// propagation to the entities.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientCard", "ForceDataBaseGroup");
		}			
				
		protected override IMetadata Meta
		{
			get
			{			
				return ClientCardMetadata.Meta();
			}
		}	
		
		protected override string GetCollectionName()
		{
			return "ClientCardCollection";
		}			
		
		#region Array Load Functions

        
        /// <summary>
        /// An empty orderByItem array leaves the order unset; pageSize and pageNumber go straight
        /// into the query's paging settings.
        /// </summary>
        public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            ClientCardQuery query = new ClientCardQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);

			return this.Load(query);
        }
        
        /// <summary>
        /// Only an exactly empty columnName skips ordering; null is not equal to String.Empty, so a
        /// null name is passed on to OrderBy.
        /// </summary>
        public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            ClientCardQuery query = new ClientCardQuery();

			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (!System.String.Empty.Equals(columnName))
				query.OrderBy(columnName, direction);

			return this.Load(query);
        }

        /// <summary>
        /// Counts all rows with a fresh query that carries this collection's database group,
        /// leaving the loaded contents unchanged. The scalar is unboxed directly to int, which
        /// throws InvalidCastException if the provider returns a different numeric type.
        /// </summary>
        public virtual int GetRecordCount()
        {
			DateTime queryStart = DateTime.UtcNow;

            ClientCardQuery query = new ClientCardQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			int recordCount = (int)query.ExecuteScalar();

			DateTime queryStop = DateTime.UtcNow;

			ClientCard.LogDatabasePerformance(queryStart, queryStop, DataAccess.QueryTypes.RecordCount, recordCount, this.Query.es.LastQuery);

			return recordCount;
        }		

		#endregion
		
		#region Array Load By Index 1
		
		/// <summary>
		/// Paged load of the rows whose IdClient and CustomerIdClient both equal the arguments; an
		/// empty orderByItem array leaves the order unset.
		/// </summary>
		public virtual bool LoadPageByIdClientCustomerIdClient(long idClient, long customerIdClient, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ClientCardQuery query = new ClientCardQuery();

            query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);

			query.Where(query.IdClient.Equal(idClient), query.CustomerIdClient.Equal(customerIdClient));

			return this.Load(query);
		}
		
		/// <summary>
		/// Uses the same filter as the paged loads but counts the matches; unlike GetRecordCount,
		/// it does not apply forceDatabaseGroup to the count query.
		/// </summary>
		public virtual int GetRecordCountByIdClientCustomerIdClient(long idClient, long customerIdClient)
		{
			DateTime queryStart = DateTime.UtcNow;

			ClientCardQuery query = new ClientCardQuery();
			query.es.CountAll = true;

			query.Where(query.IdClient.Equal(idClient), query.CustomerIdClient.Equal(customerIdClient));

			int recordCount = (int)query.ExecuteScalar();

			DateTime queryStop = DateTime.UtcNow;

			ClientCard.LogDatabasePerformance(queryStart, queryStop, DataAccess.QueryTypes.RecordCount, recordCount, this.Query.es.LastQuery);

			return recordCount;
		}

		public virtual bool LoadPageByIdClientCustomerIdClient(long idClient, long customerIdClient, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ClientCardQuery query = new ClientCardQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (!System.String.Empty.Equals(columnName))
				query.OrderBy(columnName, direction);

			query.Where(query.IdClient.Equal(idClient), query.CustomerIdClient.Equal(customerIdClient));

			return this.Load(query);
		}
		#endregion
		
		#region Load By Primary Key
		
		/// <summary>
		/// Takes the dynamic-SQL path when the connection is set to DynamicSQL and the
		/// stored-procedure path otherwise. Both paths filter on the IdClient and CustomerIdClient
		/// pair, which is not the metadata's primary key, so more than one row may load.
		/// </summary>
		public virtual bool LoadByIdClientCustomerIdClient(long idClient, long customerIdClient)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientCustomerIdClientDynamic(idClient, customerIdClient);
			else
				return this.LoadByIdClientCustomerIdClientStoredProcedure(idClient, customerIdClient);
		}

		private bool LoadByIdClientCustomerIdClientDynamic(long idClient, long customerIdClient)
		{
			ClientCardQuery query = new ClientCardQuery();
			query.Where(query.IdClient == idClient, query.CustomerIdClient == customerIdClient);
			
			return this.Load(query);
		}

		/// <summary>
		/// The parameter names IdClient and CustomerIdClient must match those of the procedure
		/// named by es.spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByIdClientCustomerIdClientStoredProcedure(long idClient, long customerIdClient)
		{
			esParameters parms = new esParameters();
			parms.Add("IdClient",idClient);			parms.Add("CustomerIdClient",customerIdClient);
			
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion		
		
		#region Query Logic
		/// <summary>
		/// Hidden from designers; creates and wires a ClientCardQuery on first access if Load has
		/// not already supplied one.
		/// </summary>
		[BrowsableAttribute( false )]
		public ClientCardQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ClientCardQuery();
					this.InitQuery(query);
				}
				return this.query;				
			}
		}

		/// <summary>
		/// The order of steps matters. The query is stored first because InitQuery and the Query
		/// getter work on this.query, and the group is copied before the propagation loop reads it.
		/// The logged count is the number of entities now in the collection, for example 0 when
		/// nothing matched. Returns whatever the query's Load reports.
		/// </summary>
		public bool Load(ClientCardQuery query)
		{
			DateTime queryStart = DateTime.UtcNow;

			this.query = query;

			this.forceDatabaseGroup = this.query.forceDatabaseGroup;

			this.InitQuery(query);						

			bool value = Query.Load();

			DateTime queryStop = DateTime.UtcNow;
			
			ClientCard.LogDatabasePerformance(queryStart, queryStop, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// If we have database group set then copy to any loaded entity
			if ( this.forceDatabaseGroup > 0 )
			{
				foreach ( ClientCard entity in this )
				{
					entity.ForceDataBaseGroup( this.forceDatabaseGroup );
				}
			}

			return value;
		}
		
		/// <summary>
		/// Same lazy creation as the Query getter, for the EntitySpaces base class.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new ClientCardQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}
		
		/// <summary>
		/// Routes loaded rows into this collection through OnQueryLoaded, and lends the
		/// collection's connection only when the query has none, so a connection already on the
		/// query is kept.
		/// </summary>
		protected void InitQuery(ClientCardQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		/// <summary>
		/// Direct cast, so any query that is not a ClientCardQuery throws InvalidCastException.
		/// </summary>
		override protected void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((ClientCardQuery)query);
		}
		#endregion
		
		private ClientCardQuery query;		
	}
}
