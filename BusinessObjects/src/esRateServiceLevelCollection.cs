/*
 * Holds a list of RateServiceLevel entities and loads it through RateServiceLevelQuery objects,
 * either paged with optional ordering, filtered by schedule id and status, or counted with a
 * scalar query. Each loading method builds a fresh query and hands it to Load. Load makes that
 * query the collection's Query, reconciles the database group between collection and query, logs
 * timing through RateServiceLevel.LogDatabasePerformance, and pushes the group down to the loaded
 * entities. The count methods run their own query and log the returned count instead of a row
 * count.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esRateServiceLevelCollection : esEntityCollection<RateServiceLevel>
	{
		/// <summary>
		/// Database group shared with queries and loaded entities; 0 means none is forced, and Load
		/// may overwrite it with the group of the query it receives.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		public esRateServiceLevelCollection()
		{
		    	base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateServiceLevel", "Constructor");
		}
		
		/// <summary>
		/// Stores the group and re-resolves the collection's connection name; queries loaded
		/// afterwards through Load take this group when they have none of their own.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateServiceLevel", "ForceDataBaseGroup");
		}
		
		
		
		override protected IMetadata Meta
		{
			get 
			{
				return RateServiceLevelMetadata.Meta();
			}
		}
		
		override protected string GetCollectionName()
		{
			return "RateServiceLevelCollection";
		}
		
		/// <summary>
		/// Page settings go on a new query with no group of its own, so Load supplies the
		/// collection's group; an empty orderByItem array adds no ordering.
		/// </summary>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			RateServiceLevelQuery query = new RateServiceLevelQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(orderByItem.Length != 0)
				query.OrderBy(orderByItem);
			
			return Load(query);
		}
		
		virtual public bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			RateServiceLevelQuery query = new RateServiceLevelQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Only String.Empty skips ordering; a null columnName is passed on to OrderBy.
			if (columnName != String.Empty)
				query.OrderBy(columnName, direction);
			
			return Load(query);
		}
		
		virtual public int GetRecordCount() 
		{
			DateTime dtStart = DateTime.UtcNow;
			RateServiceLevelQuery query = new RateServiceLevelQuery();
		    	// The group is passed even when it is 0, unlike the filtered count below, which
		    	// forces it only when positive.
		    	query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			// With CountAll set, the scalar result is cast to int, then both returned and logged
			// as the row count.
			int count = (int)query.ExecuteScalar();
			DateTime dtEnd = DateTime.UtcNow;
			RateServiceLevel.LogDatabasePerformance
			(
				dtStart, 
				dtEnd, 
				DataAccess.QueryTypes.RecordCount, 
				count, 
				query.es.LastQuery
			);
			
			return count;
		}
		
		
			
		virtual public bool LoadPageByIdRateScheduleRateServiceLevelStatus(System.Int64 idRateSchedule, System.Int32 rateServiceLevelStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			RateServiceLevelQuery query = new RateServiceLevelQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(orderByItem.Length != 0)
				query.OrderBy(orderByItem);
			// Both conditions go into one Where call, so the filter uses the schedule id and the
			// status together.
			query.Where(query.IdRateSchedule.Equal(idRateSchedule), query.RateServiceLevelStatus.Equal(rateServiceLevelStatus));

			return Load(query);
		}
		
		virtual public int GetRecordCountByIdRateScheduleRateServiceLevelStatus(System.Int64 idRateSchedule, System.Int32 rateServiceLevelStatus) 
		{
			DateTime dtStart = DateTime.UtcNow;
			RateServiceLevelQuery query = new RateServiceLevelQuery();
			// Forces the group only when it is positive, so group 0 leaves the query as
			// constructed.
			if (forceDatabaseGroup > 0) query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			query.Where(query.IdRateSchedule.Equal(idRateSchedule), query.RateServiceLevelStatus.Equal(rateServiceLevelStatus));
			int count = (int)query.ExecuteScalar();
			DateTime dtEnd = DateTime.UtcNow;
			RateServiceLevel.LogDatabasePerformance
			(
				dtStart, 
				dtEnd, 
				DataAccess.QueryTypes.RecordCount, 
				count, 
				query.es.LastQuery
			);
			
			return count;
		}
		
		virtual public bool LoadPageByIdRateScheduleRateServiceLevelStatus(System.Int64 idRateSchedule, System.Int32 rateServiceLevelStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			RateServiceLevelQuery query = new RateServiceLevelQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (columnName != String.Empty)
				query.OrderBy(columnName, direction);
			query.Where(query.IdRateSchedule.Equal(idRateSchedule), query.RateServiceLevelStatus.Equal(rateServiceLevelStatus));

			return Load(query);
		}
		
		
		#region Previous Load Methods using Stored Procedures
		
		/// <summary>
		/// The connection's access type picks the path, as in the entity's primary-key load.
		/// </summary>
		public virtual bool LoadByIdRateScheduleRateServiceLevelStatus(System.Int64 idRateSchedule, System.Int32 rateServiceLevelStatus)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdRateScheduleRateServiceLevelStatusDynamic(idRateSchedule, rateServiceLevelStatus);
			else
				return LoadByIdRateScheduleRateServiceLevelStatusStoredProcedure(idRateSchedule, rateServiceLevelStatus);
		}
        
		private bool LoadByIdRateScheduleRateServiceLevelStatusDynamic(System.Int64 idRateSchedule, System.Int32 rateServiceLevelStatus)
		{
			RateServiceLevelQuery query = new RateServiceLevelQuery();
			// Builds the same two-column filter in its == operator form; Load applies the
			// collection's group if the query has none.
			query.Where(query.IdRateSchedule == idRateSchedule, query.RateServiceLevelStatus == rateServiceLevelStatus);
			return this.Load(query);
		}
		
		private bool LoadByIdRateScheduleRateServiceLevelStatusStoredProcedure(System.Int64 idRateSchedule, System.Int32 rateServiceLevelStatus)
		{
			esParameters parms = new esParameters();
			parms.Add("IdRateSchedule",idRateSchedule);
			parms.Add("RateServiceLevelStatus",rateServiceLevelStatus);
			// Sends both values as named parameters to the procedure named by
			// es.spLoadByPrimaryKey.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion
		
		
		/// <summary>
		/// Set by Load or created lazily by Query and GetDynamicQuery; all three share this field.
		/// </summary>
		private RateServiceLevelQuery query;
		
		[BrowsableAttribute( false )]
		public RateServiceLevelQuery Query
		{
			get
			{
				// A lazily created query gets no connection name copied here; InitQuery gives it
				// the collection's connection if it has none.
				if(query == null)
				{
					query = new RateServiceLevelQuery();
					InitQuery(query);
				}
				return query;
			}
		}
		
		/// <summary>
		/// This query becomes the collection's Query. A query with no forced group first takes the
		/// group set earlier on the collection; the collection then takes the query's group.
		/// </summary>
		public bool Load(RateServiceLevelQuery query)
		{
			DateTime dtStart = DateTime.UtcNow;
			this.query = query;
			// For example, with collection group 2 and query group 0, the query is forced to 2;
			// with query group 3, the collection becomes 3 whatever it held before.
			if (forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
				this.query.ForceDataBaseGroup(forceDatabaseGroup);
			forceDatabaseGroup = this.query.forceDatabaseGroup;
			InitQuery(this.query);
			bool retVal = this.Query.Load();
			DateTime dtEnd = DateTime.UtcNow;
			RateServiceLevel.LogDatabasePerformance
			(
				dtStart, 
				dtEnd, 
				DataAccess.QueryTypes.Load, 
				this.Count, 
				this.Query.es.LastQuery
			);
			
			// Each loaded entity re-resolves its own connection name with the collection's group,
			// so later calls on an entity use the same group as the load; with group 0, the
			// entities keep the name from their constructor.
			if(forceDatabaseGroup > 0)			
			{
				foreach (RateServiceLevel entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
			
			return retVal;
		}
		
		override protected esDynamicQuery GetDynamicQuery()
		{
			// Creates and wires a query on first use, so the base class always receives one.
			if (this.query == null)
			{
				this.query = new RateServiceLevelQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		protected void InitQuery(RateServiceLevelQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = this.Connection; 
			}
		}
		
		override protected void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException for any other query type; otherwise the query
			// gets the load callback and, if it has no connection, the collection's connection.
			RateServiceLevelQuery theQuery = (RateServiceLevelQuery)query;
			InitQuery(theQuery);
		}
	}
}
