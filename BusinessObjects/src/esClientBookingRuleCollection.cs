/*
 * Holds a set of ClientBookingRule entities and fills it through ClientBookingRuleQuery: whole
 * pages, pages filtered by IdClient and ClientBookingRuleStatus, or row counts. Each loader builds
 * a new query and hands it to Load. Load stores the query, binds it through InitQuery, runs it,
 * logs the timing with the loaded count, and passes a forced database group on to each loaded
 * entity. The connection name comes from SessionData and the forceDatabaseGroup field, as it does
 * for a single entity.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using BusinessObjects;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

				
	
namespace BusinessObjects
{
	[Serializable]
	abstract public class esClientBookingRuleCollection : esEntityCollection<ClientBookingRule>
	{
		/// <summary>
		/// Stays 0 until ForceDataBaseGroup sets it. Load also overwrites it with the group of the
		/// query it runs.
		/// </summary>
		internal int forceDatabaseGroup;
		
		public esClientBookingRuleCollection() : base()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ClientBookingRule", "Constructor");
		}
		
		/// <summary>
		/// Renames only the collection's connection; entities already loaded keep theirs.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ClientBookingRule", "ForceDataBaseGroup");
		}
					
		#region Query Logic
		protected void InitQuery(ClientBookingRuleQuery query)
		{
			// Loaded rows reach the collection through OnLoadDelegate. The collection's connection
			// is attached only when the query has none.
			query.OnLoadDelegate = this.OnQueryLoaded;
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}			
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException for any other query type.
			this.InitQuery((ClientBookingRuleQuery)query);
		}
	#endregion
				
		#region IMetadata Members
		
		protected override IMetadata Meta
		{
			get { return ClientBookingRuleMetadata.Meta(); }
		}
		#endregion
		
		protected override string GetCollectionName()
		{
			return "ClientBookingRuleCollection";
		}
		#region LoadPageBy

		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ClientBookingRuleQuery query = new ClientBookingRuleQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// An empty orderByItem array leaves the query without an explicit order.
			if ( orderByItem.Length > 0 )
			{
				query.OrderBy( orderByItem );
			}

			return this.Load(query);
		}

		public virtual bool LoadPageBy( int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ClientBookingRuleQuery query = new ClientBookingRuleQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Only string.Empty skips ordering. A null columnName is not equal to it, so it is
			// still passed to OrderBy.
			if ( columnName != string.Empty )
			{
				query.OrderBy( columnName, direction);
			}

			return this.Load(query);
		}
		#endregion
				
		#region GetRecordCount
		
		public virtual int GetRecordCount()
		{	
			DateTime qsStart = DateTime.UtcNow;

			ClientBookingRuleQuery query = new ClientBookingRuleQuery();
			// The count runs in the collection's database group.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			
			// With CountAll set, ExecuteScalar returns the row count, which is cast to int. No
			// rows are loaded into the collection.
			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();

			DateTime qsStop = DateTime.UtcNow;

			ClientBookingRule.LogDatabasePerformance(qsStart, qsStop, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}	
		#endregion
		
		#region LoadPageByIdClientClientBookingRuleStatus

		public virtual bool LoadPageByIdClientClientBookingRuleStatus(Int64 idClient, Int32 clientBookingRuleStatus,  int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			ClientBookingRuleQuery query = new ClientBookingRuleQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if ( orderByItem.Length > 0 )
			{
				query.OrderBy( orderByItem );
			}
			// The filter is added to the same query after paging and ordering are set, and then
			// the whole query runs in Load.
			query.Where(query.IdClient.Equal(idClient), query.ClientBookingRuleStatus.Equal(clientBookingRuleStatus));

			return this.Load(query);
		}

		public virtual bool LoadPageByIdClientClientBookingRuleStatus(Int64 idClient, Int32 clientBookingRuleStatus,  int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ClientBookingRuleQuery query = new ClientBookingRuleQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if ( columnName != string.Empty )
			{
				query.OrderBy( columnName, direction);
			}
			query.Where(query.IdClient.Equal(idClient), query.ClientBookingRuleStatus.Equal(clientBookingRuleStatus));

			return this.Load(query);
		}
		#endregion
		
		#region GetRecordCountByIdClientClientBookingRuleStatus
		
		public virtual int GetRecordCountByIdClientClientBookingRuleStatus(Int64 idClient, Int32 clientBookingRuleStatus)
		{	
			DateTime qsStart = DateTime.UtcNow;

			ClientBookingRuleQuery query = new ClientBookingRuleQuery();
			
			
			query.es.CountAll = true;
			query.Where(query.IdClient.Equal(idClient), query.ClientBookingRuleStatus.Equal(clientBookingRuleStatus));
			
			int count = (int)query.ExecuteScalar();

			DateTime qsStop = DateTime.UtcNow;

			ClientBookingRule.LogDatabasePerformance(qsStart, qsStop, QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;
		}	
		#endregion
		
		#region ClientBookingRule - One To Many
		
		#region Load By Primary Key
		
		public virtual bool LoadByIdClientClientBookingRuleStatus(Int64 idClient, Int32 clientBookingRuleStatus)
		{
			// DynamicSQL on the connection builds a query, and any other access type uses the
			// stored procedure, as in the entity's LoadByPrimaryKey.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdClientClientBookingRuleStatusDynamic(idClient, clientBookingRuleStatus);
			else
			return LoadByIdClientClientBookingRuleStatusStoredProcedure(idClient, clientBookingRuleStatus);
		}
		
		private bool LoadByIdClientClientBookingRuleStatusDynamic(Int64 idClient, Int32 clientBookingRuleStatus)
		{
			ClientBookingRuleQuery query = new ClientBookingRuleQuery();
			
			// Here == on query columns builds filter conditions for Where; it does not compare
			// values.
			query.Where(query.IdClient == idClient, query.ClientBookingRuleStatus == clientBookingRuleStatus);
			return this.Load(query);
		}
		
		private bool LoadByIdClientClientBookingRuleStatusStoredProcedure(Int64 idClient, Int32 clientBookingRuleStatus)
		{
			esParameters parms = new esParameters();
			parms.Add("IdClient",idClient);		parms.Add("ClientBookingRuleStatus",clientBookingRuleStatus);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey,parms);
		}
		#endregion
		
		#endregion
		
		#region esDynamicQuery Members

		override protected esDynamicQuery GetDynamicQuery()
		{
			// Uses the same field as Query and Load, so the base class and callers work with one
			// query object.
			if (this.query == null)
			{
				this.query = new ClientBookingRuleQuery();			
				this.InitQuery(query);			
			}
			return this.query;
		}
		#endregion
		
		
		#region Properties
	
		[System.ComponentModel.Browsable(false)]
		public ClientBookingRuleQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ClientBookingRuleQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		#endregion
		
		public bool Load(ClientBookingRuleQuery query)
		{
			DateTime qsStart = DateTime.UtcNow;

			this.query = query;
			
			// The group is taken from the query, so a query built with ForceDataBaseGroup sets the
			// group for the collection and its entities.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			bool result = this.Query.Load();

			DateTime qsStop = DateTime.UtcNow;
			
			ClientBookingRule.LogDatabasePerformance(qsStart, qsStop, QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			
			// Only a positive group is pushed down. Each loaded entity then recomputes its own
			// connection name, while with 0 the entities keep the names chosen when they were
			// constructed.
			if(this.forceDatabaseGroup > 0)
			foreach(ClientBookingRule e in this)
			e.ForceDataBaseGroup(this.forceDatabaseGroup);
			
			return result;
		}
		
		private ClientBookingRuleQuery query;
	}
}
