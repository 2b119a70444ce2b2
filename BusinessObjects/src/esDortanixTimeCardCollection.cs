/*
 * Loads DortanixTimeCard rows into a collection, whether one page of all rows, rows matching a
 * remote id, or rows chosen by a caller-built query, and counts matching rows. Each load path
 * builds a DortanixTimeCardQuery and ends in Load(query). Load keeps that query as the current
 * one, wires it to the collection through InitQuery, and logs the elapsed time through
 * DortanixTimeCard.LogDatabasePerformance. The database group is shared state: the connection name
 * is resolved from it, Load copies it from the query, and entities loaded under a nonzero group
 * receive it too.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.ComponentModel;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core; 
using EntitySpaces.DynamicQuery;

using System.Runtime.CompilerServices;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract base for a collection of DortanixTimeCard entities. The connection name is always
	/// resolved through SessionData from a connection kind plus a database group.
	/// </summary>
	[Serializable]
	abstract public class esDortanixTimeCardCollection : esEntityCollection<DortanixTimeCard>
	{
		/// <summary>
		/// Group passed to GetSqlConnName; it stays 0 until ForceDataBaseGroup or Load changes it.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		private DortanixTimeCardQuery query;
		
		public esDortanixTimeCardCollection()
		{
			// The field initializer has already run, so this name is always resolved with group 0
			// and the SQL1 connection kind.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixTimeCard", "Constructor");
		}
		
       	/// <summary>
       	/// A later Load(query) overwrites the group with the query's own, so a query built without
       	/// a group resets it to 0 for the loaded entities.
       	/// </summary>
       	public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;

			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixTimeCard", "ForceDataBaseGroup");
		}
		
		protected override IMetadata Meta
		{
			get
			{
				return DortanixTimeCardMetadata.Meta();
			}
		}
		
		protected override string GetCollectionName()
		{
			return "DortanixTimeCardCollection";
		}
		
    	#region LoadPageBy functions
        /// <summary>
        /// Ordering is added only when at least one order item is given.
        /// </summary>
        public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            DortanixTimeCardQuery query = new DortanixTimeCardQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
			if(orderByItem.Length != 0)
			{
				query.OrderBy(orderByItem);
			}
            return this.Load(query);
        }

		/// <summary>
		/// Any columnName other than the empty string is passed to OrderBy.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			DortanixTimeCardQuery query = new DortanixTimeCardQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != String.Empty)
			{
				query.OrderBy(columnName, direction);
			}
			return this.Load(query);
		}
		#endregion

		#region GetRecordCount()
		/// <summary>
		/// CountAll makes ExecuteScalar return a single count, which is cast to int; the count
		/// query is given this collection's group first.
		/// </summary>
		public virtual int GetRecordCount()
		{
			System.DateTime timerStart = System.DateTime.UtcNow;			
			DortanixTimeCardQuery query = new DortanixTimeCardQuery();
			
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;

			int count = (int)query.ExecuteScalar();
			System.DateTime timerStop = System.DateTime.UtcNow;			
			DortanixTimeCard.LogDatabasePerformance( timerStart, timerStop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery );


			return count;
		}
		#endregion	

		#region LoadPageByDortanixTimeCardRemoteId
   		/// <summary>
   		/// Paging, ordering and the remote id filter all sit on a new query, which replaces the
   		/// collection's current query in Load.
   		/// </summary>
   		public virtual bool LoadPageByDortanixTimeCardRemoteId(System.String dortanixTimeCardRemoteId, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
        {
            DortanixTimeCardQuery query = new DortanixTimeCardQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
			if(orderByItem.Length != 0)
			{
				query.OrderBy(orderByItem);
			}
			
			query.Where(query.DortanixTimeCardRemoteId.Equal(dortanixTimeCardRemoteId));
            return this.Load(query);
        }
		
        /// <summary>
        /// Counts like GetRecordCount, with the remote id filter added before ExecuteScalar runs.
        /// </summary>
        public  virtual int GetRecordCountByDortanixTimeCardRemoteId(System.String dortanixTimeCardRemoteId)
		{
			System.DateTime timerStart = System.DateTime.UtcNow;
			
            DortanixTimeCardQuery query = new DortanixTimeCardQuery();
            query.es.CountAll = true;
			
			query.Where(query.DortanixTimeCardRemoteId.Equal(dortanixTimeCardRemoteId));
			
			int count = (int)query.ExecuteScalar();
			System.DateTime timerStop = System.DateTime.UtcNow;
			
			DortanixTimeCard.LogDatabasePerformance( timerStart, timerStop, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery );


			return count;
		}
		
		public virtual bool LoadPageByDortanixTimeCardRemoteId(System.String dortanixTimeCardRemoteId, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			DortanixTimeCardQuery query = new DortanixTimeCardQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != String.Empty)
				query.OrderBy(columnName, direction);
				
			query.Where(query.DortanixTimeCardRemoteId.Equal(dortanixTimeCardRemoteId));
			return this.Load(query);
		}
		#endregion

		#region LoadByDortanixTimeCardRemoteId
		/// <summary>
		/// DynamicSQL builds a filtered query; any other access type calls the procedure named by
		/// es.spLoadByPrimaryKey with the remote id as its only parameter.
		/// </summary>
		public virtual bool LoadByDortanixTimeCardRemoteId(System.String dortanixTimeCardRemoteId)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByDortanixTimeCardRemoteIdDynamic(dortanixTimeCardRemoteId);
			else
				return this.LoadByDortanixTimeCardRemoteIdStoredProcedure(dortanixTimeCardRemoteId);
		}

		private bool LoadByDortanixTimeCardRemoteIdDynamic(System.String dortanixTimeCardRemoteId)
		{
			DortanixTimeCardQuery query = new DortanixTimeCardQuery();
			query.Where(query.DortanixTimeCardRemoteId == dortanixTimeCardRemoteId);
			return this.Load(query);
		}

		private bool LoadByDortanixTimeCardRemoteIdStoredProcedure(System.String dortanixTimeCardRemoteId)
		{
			esParameters parms = new esParameters();
			parms.Add("DortanixTimeCardRemoteId",dortanixTimeCardRemoteId);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		/// <summary>
		/// Created on first use and wired through InitQuery; Load replaces it with the query it is
		/// given.
		/// </summary>
		[BrowsableAttribute( false )]
		public DortanixTimeCardQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new DortanixTimeCardQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}

		/// <summary>
		/// The query is stored and wired before this.Query.Load runs, so Query returns it rather
		/// than a fresh one. Example: a query forced to group 2 that loads 5 rows logs 5 and calls
		/// ForceDataBaseGroup(2) on each of the 5 entities, while with group 0 the loop is skipped.
		/// </summary>
		public bool Load(DortanixTimeCardQuery query)
		{
			System.DateTime timerStart = System.DateTime.UtcNow;	
			this.query = query;
			this.forceDatabaseGroup = query.forceDatabaseGroup;
			this.InitQuery(query);
			bool retVal = this.Query.Load();
			System.DateTime timerStop = System.DateTime.UtcNow;
			
			DortanixTimeCard.LogDatabasePerformance( timerStart, timerStop, DataAccess.QueryTypes.Load, this.Count, query.es.LastQuery );

			if (this.forceDatabaseGroup > 0)
			{
				foreach (DortanixTimeCard obj in this)
				{
					obj.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
			return retVal;
		}		

		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new DortanixTimeCardQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		protected void InitQuery(DortanixTimeCardQuery query)
		{
			// OnQueryLoaded becomes the query's load callback, and the collection's connection is
			// given only when the query has none, so a connection already set on the query is
			// kept.
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException for a query of any other type.
			this.InitQuery((DortanixTimeCardQuery)query);
		}
	}
}
