using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using BusinessObjects;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esDortanixTicketsCollection : esEntityCollection<DortanixTickets>
	{
		#region Protected db access stuff


		/// <summary>
		/// This setting is checked when the underlying EntitySpaces generated code is checking to see which DataBase
		/// Group should be search. It's checked during queries that return a single item.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		#endregion

		
		public esDortanixTicketsCollection()
		{
			// A new collection starts on the read/write SQL1 connection with database group 0.
			// Queries start on the read-only connection, so the two can differ until InitQuery
			// links them.
			base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "DortanixTickets", "Constructor");
		}

		/// <summary>
		/// Allows you to force what database group should be used when querying the given
		/// collection.
		/// </summary>
		/// <param name="databaseGroupEnumVal"></param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			// The connection name is derived from the group, so it has to be rebuilt here. Setting
			// only the field would leave the collection on the old group's connection.
			base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "DortanixTickets", "ForceDataBaseGroup");
		}

		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return DortanixTicketsMetadata.Meta();
			}
		}		
		
		override protected string GetCollectionName()
		{
			return "DortanixTicketsCollection";
		}

		#region LoadPageBy
		
		public virtual bool LoadPageBy(
				int pageSize,
				int pageNumber,
				params esOrderByItem[] orderByItem
			)
		{
			DortanixTicketsQuery tmp = new DortanixTicketsQuery();
			tmp.es.PageSize = pageSize;
			tmp.es.PageNumber = pageNumber;
			// An empty array adds no ORDER BY, and the rows come back in whatever order the
			// database returns them.
			if (orderByItem.Length > 0) tmp.OrderBy(orderByItem);
			return this.Load(tmp);
		}
		
		/// <summary>
		/// 'columnName' is the column name to sort by. Use empty string for no order by. This can
		/// be useful when doing data binding for sorting.
		/// </summary>	
		public virtual bool LoadPageBy(
				int pageSize,
				int pageNumber,
				String columnName, 
				esOrderByDirection direction
			)
		{
			DortanixTicketsQuery tmp = new DortanixTicketsQuery();
			tmp.es.PageSize = pageSize;            
			tmp.es.PageNumber = pageNumber;			
			// Only an exact empty string skips sorting. A null column name is not equal to
			// String.Empty, so it is passed on to OrderBy.
			if(columnName != String.Empty)
			{							
				tmp.OrderBy(columnName, direction);
			}
			return this.Load(tmp);
		}	
		
		#endregion		
		
		#region GetRecordCount
		
		/// <summary>
		/// Gets the number of records in the database, using the database group forced on the collection.
		/// </summary>
		/// <returns>The number of records.</returns>
		public virtual int GetRecordCount()
		{    
            DateTime queryStart = DateTime.UtcNow;			
			DortanixTicketsQuery tmp = new DortanixTicketsQuery();
			// This count uses the group forced on the collection. The other count methods below
			// build a query without this call, so they count on the query's default read-only
			// connection for group 0.
			tmp.ForceDataBaseGroup(this.forceDatabaseGroup);
			tmp.es.CountAll = true;
			// CountAll makes ExecuteScalar return the row count, and the cast assumes it fits in
			// an int.
			int count = (int)tmp.ExecuteScalar();
			DateTime queryStop = DateTime.UtcNow;
			DortanixTickets.LogDatabasePerformance(queryStart, queryStop, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}
		#endregion
		
		#region LoadPageByIdClientDortanixTicketStatus
		
		public virtual bool LoadPageByIdClientDortanixTicketStatus(long idClient, int dortanixTicketStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			DortanixTicketsQuery query = new DortanixTicketsQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0) query.OrderBy(orderByItem);
			// Both conditions go into one Where call, so a row has to match the client and the
			// status together.
			query.Where(query.IdClient.Equal(idClient), query.DortanixTicketStatus.Equal(dortanixTicketStatus));
			return this.Load(query);
		}
		
		public virtual int GetRecordCountByIdClientDortanixTicketStatus(long idClient, int dortanixTicketStatus)
		{
		    DateTime queryStart = DateTime.UtcNow;			
			DortanixTicketsQuery query = new DortanixTicketsQuery();
			query.es.CountAll = true;
			// This filter has to match the one in LoadPageByIdClientDortanixTicketStatus, or
			// the count will not line up with the paged rows.
			query.Where(query.IdClient.Equal(idClient), query.DortanixTicketStatus.Equal(dortanixTicketStatus));
			int count = (int)query.ExecuteScalar();
			DateTime queryStop = DateTime.UtcNow;
			DortanixTickets.LogDatabasePerformance(queryStart, queryStop, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}
		
		/// <summary>
		/// 'columnName' is the column name to sort by. Use empty string for no order by. This can
		/// be useful when doing data binding for sorting.
		/// </summary>	
		public virtual bool LoadPageByIdClientDortanixTicketStatus(long idClient, int dortanixTicketStatus, int pageSize, int pageNumber, String columnName, esOrderByDirection direction)
		{	
			DortanixTicketsQuery query = new DortanixTicketsQuery();
			query.es.PageSize = pageSize;            
			query.es.PageNumber = pageNumber;
			if(columnName != String.Empty)
			{							
				query.OrderBy(columnName, direction);
			}
            query.Where(query.IdClient.Equal(idClient), query.DortanixTicketStatus.Equal(dortanixTicketStatus));
			return this.Load(query);
		}	
		
		public virtual bool LoadByIdClientDortanixTicketStatus(long idClient, int dortanixTicketStatus)
		{
			// Either access type ends in the same dynamic query, as no stored procedure loads by
			// these columns.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientDortanixTicketStatusDynamic(idClient, dortanixTicketStatus);
			else
				return this.LoadByIdClientDortanixTicketStatusStoredProcedure(idClient, dortanixTicketStatus);
		}
		
		private bool LoadByIdClientDortanixTicketStatusDynamic(long idClient, int dortanixTicketStatus)
		{
			DortanixTicketsQuery query = new DortanixTicketsQuery();
			query.Where(query.IdClient == idClient, query.DortanixTicketStatus == dortanixTicketStatus);
			
			return this.Load(query);
		}
		
		private bool LoadByIdClientDortanixTicketStatusStoredProcedure(long idClient, int dortanixTicketStatus)
		{
			return this.LoadByIdClientDortanixTicketStatusDynamic(idClient, dortanixTicketStatus);
		}
		
		#endregion		
		
		#region LoadPageByDortanixTicketSystemStatus
		
		public virtual bool LoadPageByDortanixTicketSystemStatus(int dortanixTicketSystemStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			DortanixTicketsQuery query = new DortanixTicketsQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0) query.OrderBy(orderByItem);
			query.Where(query.DortanixTicketSystemStatus.Equal(dortanixTicketSystemStatus));
			return this.Load(query);
		}
		
		public virtual int GetRecordCountByDortanixTicketSystemStatus(int dortanixTicketSystemStatus)
		{
		    DateTime queryStart = DateTime.UtcNow;			
			DortanixTicketsQuery query = new DortanixTicketsQuery();
			query.es.CountAll = true;
			// This filter has to match the one in LoadPageByDortanixTicketSystemStatus, or the
			// count will not line up with the paged rows.
			query.Where(query.DortanixTicketSystemStatus.Equal(dortanixTicketSystemStatus));
			int count = (int)query.ExecuteScalar();
			DateTime queryStop = DateTime.UtcNow;
			DortanixTickets.LogDatabasePerformance(queryStart, queryStop, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}
		
		/// <summary>
		/// 'columnName' is the column name to sort by. Use empty string for no order by. This can
		/// be useful when doing data binding for sorting.
		/// </summary>	
		public virtual bool LoadPageByDortanixTicketSystemStatus(int dortanixTicketSystemStatus, int pageSize, int pageNumber, String columnName, esOrderByDirection direction)
		{	
			DortanixTicketsQuery query = new DortanixTicketsQuery();
			query.es.PageSize = pageSize;            
			query.es.PageNumber = pageNumber;
			if(columnName != String.Empty)
			{							
				query.OrderBy(columnName, direction);
			}
            query.Where(query.DortanixTicketSystemStatus.Equal(dortanixTicketSystemStatus));
			return this.Load(query);
		}	
		
		public virtual bool LoadByDortanixTicketSystemStatus(int dortanixTicketSystemStatus)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByDortanixTicketSystemStatusDynamic(dortanixTicketSystemStatus);
			else
				return this.LoadByDortanixTicketSystemStatusStoredProcedure(dortanixTicketSystemStatus);
		}
		
		private bool LoadByDortanixTicketSystemStatusDynamic(int dortanixTicketSystemStatus)
		{
			DortanixTicketsQuery query = new DortanixTicketsQuery();
			query.Where(query.DortanixTicketSystemStatus == dortanixTicketSystemStatus);
			
			return this.Load(query);
		}
		
		private bool LoadByDortanixTicketSystemStatusStoredProcedure(int dortanixTicketSystemStatus)
		{
			return this.LoadByDortanixTicketSystemStatusDynamic(dortanixTicketSystemStatus);
		}
		
		#endregion
		
		#region Dynamic Query Methods		
		
		[Browsable(false)]
		public DortanixTicketsQuery Query
		{
			get
			{
				// The query is created lazily on first use and hooked to this collection's
				// connection and load callback.
				if (this.query == null)
				{
					this.query = new DortanixTicketsQuery();
					InitQuery(this.query);
				}
					
				return this.query; 
			}
		}
		
		public bool Load(DortanixTicketsQuery query)
		{			
            DateTime queryStart = DateTime.UtcNow;
			// The query has to be stored before InitQuery and Load, because the Query getter below
			// reads this field and would otherwise build a fresh, unfiltered query.
			this.query = query;
			// A group forced on the query replaces the collection's group, so ForceDataBaseGroup
			// on the collection does not survive a Load with a query that has none set.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			// The query keeps its own connection when it already has one, so read-only or
			// read/write choices made on the query stay in effect.
			InitQuery(this.query);
			bool r = this.Query.Load();
			DateTime queryStop = DateTime.UtcNow;
			// The log uses the loaded row count, which can be 0 when nothing matched.
			DortanixTickets.LogDatabasePerformance(queryStart, queryStop, QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			// Group 0 means none is forced. Only positive groups are pushed into each loaded
			// entity, so later single-item calls on the entities hit the same group.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (DortanixTickets entity in this)
				{
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			return r;

		}

		private DortanixTicketsQuery query = null;

		override protected esDynamicQuery GetDynamicQuery()
		{
			// This has the same lazy creation as the Query getter, so the base class never gets a
			// null query.
			if (this.query == null)
			{
				this.query = new DortanixTicketsQuery();
				InitQuery(this.query);
			}
			
			return this.query; 
		}
		
		protected void InitQuery(DortanixTicketsQuery query)
		{
			// The load callback is wired before the connection check, so every query run through
			// this collection fills it whatever connection it uses.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
			query.es2.Connection = this.es.Connection;
		}
		
		/// <summary>
		/// Calls InitQuery(query), which hooks the collection's database connection to the query.
		/// </summary>		
		override protected void HookupQuery(esDynamicQuery query)
		{
		    // The cast assumes the base class only hands over queries of this entity's type.
		    this.InitQuery((DortanixTicketsQuery)query);
		}

		#endregion
	}
}
