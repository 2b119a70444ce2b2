/*
 * Base collection of RateServiceLevelExtraCharges entities. It picks its connection by name from
 * DataAccess.SessionData and loads rows through RateServiceLevelExtraChargesQuery objects. The
 * query-based loaders build a query, optionally set paging, ordering and a filter on
 * IdRateServiceLevel, IdExtraChargeTypes and RateServiceLevelExtraChargeStatus, and pass it to
 * Load. Load stores the query, wires it through InitQuery, runs it and logs the timing through
 * RateServiceLevelExtraCharges.LogDatabasePerformance. The forceDatabaseGroup value moves from the
 * query to the collection in Load, and on to each loaded entity when it is above zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esRateServiceLevelExtraChargesCollection : esEntityCollection<RateServiceLevelExtraCharges>
	{
		/// <summary>
		/// Database group passed to GetSqlConnName; it is 0 until ForceDataBaseGroup or Load sets
		/// it.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Field initializers run before this body, so the name is resolved with group 0 and the
		/// SQL1 setting.
		/// </summary>
		public esRateServiceLevelExtraChargesCollection() 
		{
			string str = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,forceDatabaseGroup, "RateServiceLevelExtraCharges", "Constructor");
			this.es.Connection.Name = str;
		}

		/// <summary>
		/// Stores the group and resolves the connection name again with it. Of the loaders, only
		/// GetRecordCount passes this group to the query it builds.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			string str = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,forceDatabaseGroup, "RateServiceLevelExtraCharges", "ForceDataBaseGroup");
			this.es.Connection.Name = str;
		}

		#region Protected Properties
		
		override protected IMetadata Meta
		{
			get
			{
				return RateServiceLevelExtraChargesMetadata.Meta();
			}
		}	
		
		#endregion
		
		#region Protected Methods
		
		override protected string GetCollectionName()
		{
			return "RateServiceLevelExtraChargesCollection";
		}
		#endregion
		
		
		
		#region Convenience Loaders
		
		/// <summary>
		/// pageSize and pageNumber go straight to the query; ordering is added only when at least
		/// one item is passed.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			RateServiceLevelExtraChargesQuery query = new RateServiceLevelExtraChargesQuery();
			
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(orderByItem.Length > 0) query.OrderBy(orderByItem);
			
			return this.Load(query);			
		}

		/// <summary>
		/// Sorting is skipped only when the column name is empty.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, String columnName, esOrderByDirection direction)
		{
			RateServiceLevelExtraChargesQuery query = new RateServiceLevelExtraChargesQuery();
			
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != String.Empty) query.OrderBy(columnName, direction);
			return this.Load(query);			
		}
    	
		/// <summary>
		/// Counts all rows. The count query receives this collection's group, so it runs on the
		/// SQL1 name for that group instead of the SQL1RO name the query constructor picks.
		/// </summary>
		public virtual Int32 GetRecordCount()
		{
		    DateTime dtStart = DateTime.UtcNow;
			
			int count;
			RateServiceLevelExtraChargesQuery query = new RateServiceLevelExtraChargesQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			
			query.es.CountAll = true;
			
			// The scalar is unboxed to int, which succeeds only when the provider returns an Int32
			// value.
			count = (int)query.ExecuteScalar();
            
			DateTime dtEnd = DateTime.UtcNow;
			RateServiceLevelExtraCharges.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
            
			return count;
		}

		/// <summary>
		/// Pages through the rows that match all three values; paging applies to the filtered set.
		/// </summary>
		public virtual bool LoadPageByIdRateServiceLevelIdExtraChargeTypesRateServiceLevelExtraChargeStatus(System.Int64 idRateServiceLevel, System.Int64 idExtraChargeTypes, Int32 rateServiceLevelExtraChargeStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			RateServiceLevelExtraChargesQuery query = new RateServiceLevelExtraChargesQuery();
			
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(orderByItem.Length > 0) query.OrderBy(orderByItem);
	
			query.Where(query.IdRateServiceLevel == idRateServiceLevel, query.IdExtraChargeTypes == idExtraChargeTypes, query.RateServiceLevelExtraChargeStatus == rateServiceLevelExtraChargeStatus);

			return this.Load(query);			
		}
			
		/// <summary>
		/// Unlike GetRecordCount, this query is not given forceDatabaseGroup, so it keeps the
		/// connection its constructor chose.
		/// </summary>
		public virtual Int32 GetRecordCountByIdRateServiceLevelIdExtraChargeTypesRateServiceLevelExtraChargeStatus(System.Int64 idRateServiceLevel, System.Int64 idExtraChargeTypes, Int32 rateServiceLevelExtraChargeStatus)
		{
		    DateTime dtStart = DateTime.UtcNow;
			
			int count;			
			RateServiceLevelExtraChargesQuery query = new RateServiceLevelExtraChargesQuery();
			
			query.es.CountAll = true;
			
			query.Where(query.IdRateServiceLevel == idRateServiceLevel, query.IdExtraChargeTypes == idExtraChargeTypes, query.RateServiceLevelExtraChargeStatus == rateServiceLevelExtraChargeStatus);

			count = (int)query.ExecuteScalar();
            
			DateTime dtEnd = DateTime.UtcNow;
			RateServiceLevelExtraCharges.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
            
			return count;
		}

		public virtual bool LoadPageByIdRateServiceLevelIdExtraChargeTypesRateServiceLevelExtraChargeStatus(System.Int64 idRateServiceLevel, System.Int64 idExtraChargeTypes, Int32 rateServiceLevelExtraChargeStatus, int pageSize, int pageNumber, String columnName, esOrderByDirection direction)
		{
			RateServiceLevelExtraChargesQuery query = new RateServiceLevelExtraChargesQuery();
			
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if(columnName != String.Empty) query.OrderBy(columnName, direction);
	
			query.Where(query.IdRateServiceLevel == idRateServiceLevel, query.IdExtraChargeTypes == idExtraChargeTypes, query.RateServiceLevelExtraChargeStatus == rateServiceLevelExtraChargeStatus);
	
			return this.Load(query);			
		}
			
		/// <summary>
		/// Any SqlAccessType other than DynamicSQL takes the stored-procedure branch.
		/// </summary>
		public virtual bool LoadByIdRateServiceLevelIdExtraChargeTypesRateServiceLevelExtraChargeStatus(System.Int64 idRateServiceLevel, System.Int64 idExtraChargeTypes, Int32 rateServiceLevelExtraChargeStatus) 
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdRateServiceLevelIdExtraChargeTypesRateServiceLevelExtraChargeStatusDynamic(idRateServiceLevel, idExtraChargeTypes, rateServiceLevelExtraChargeStatus);
			else
				return LoadByIdRateServiceLevelIdExtraChargeTypesRateServiceLevelExtraChargeStatusStoredProcedure(idRateServiceLevel, idExtraChargeTypes, rateServiceLevelExtraChargeStatus);
		}
		
		private bool LoadByIdRateServiceLevelIdExtraChargeTypesRateServiceLevelExtraChargeStatusDynamic(System.Int64 idRateServiceLevel, System.Int64 idExtraChargeTypes, Int32 rateServiceLevelExtraChargeStatus)
		{
			RateServiceLevelExtraChargesQuery query = new RateServiceLevelExtraChargesQuery();
			
			query.Where(query.IdRateServiceLevel == idRateServiceLevel, query.IdExtraChargeTypes == idExtraChargeTypes, query.RateServiceLevelExtraChargeStatus == rateServiceLevelExtraChargeStatus);
			
			return this.Load(query);
		}

		/// <summary>
		/// The parameter names match the column names, and the procedure name is read from
		/// es.spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByIdRateServiceLevelIdExtraChargeTypesRateServiceLevelExtraChargeStatusStoredProcedure(System.Int64 idRateServiceLevel, System.Int64 idExtraChargeTypes, Int32 rateServiceLevelExtraChargeStatus)
		{
			esParameters parms = new esParameters();
			parms.Add("IdRateServiceLevel",idRateServiceLevel);
			parms.Add("IdExtraChargeTypes",idExtraChargeTypes);
			parms.Add("RateServiceLevelExtraChargeStatus",rateServiceLevelExtraChargeStatus);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion

		#region Query Logic
		/// <summary>
		/// Created on first access and wired through InitQuery; Load replaces it with the caller's
		/// query.
		/// </summary>
		[Browsable(false)]
		public RateServiceLevelExtraChargesQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new RateServiceLevelExtraChargesQuery();
					this.InitQuery(query);
				}
					
				return query;
			}
		}	

		/// <summary>
		/// The query is stored and wired before it runs so the load callback and connection apply.
		/// The group is copied first so the entity loop below can read it.
		/// </summary>
		public bool Load(RateServiceLevelExtraChargesQuery query)
		{
			DateTime dtStart = DateTime.UtcNow;
			
			this.query = query;
			// A query on which ForceDataBaseGroup was never called carries 0, which resets the
			// collection's group to 0.
			this.forceDatabaseGroup = query.forceDatabaseGroup;
			this.InitQuery(query);
			bool ret = this.Query.Load();
			
			DateTime dtEnd = DateTime.UtcNow;
			RateServiceLevelExtraCharges.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// For example, a query forced to group 2 loads its rows, and then each entity receives
			// ForceDataBaseGroup(2); with group 0 the entities are left as loaded.
			if(forceDatabaseGroup > 0)
			{
				foreach(RateServiceLevelExtraCharges ent in this)
				ent.ForceDataBaseGroup(forceDatabaseGroup);
			}
            
			return ret;
		}
		#endregion
				
		#region IEnumerable<RateServiceLevelExtraCharges> Members

		/// <summary>
		/// Uses the same lazy creation as the Query property, so both return the same object.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if(query == null)
			{
				query = new RateServiceLevelExtraChargesQuery();
				this.InitQuery(query);
			}
			return query;
		}

		#endregion	
		
		private RateServiceLevelExtraChargesQuery query;

		/// <summary>
		/// Every query passes through here before it runs. The collection's connection is copied
		/// only when the query reports none of its own.
		/// </summary>
		protected void InitQuery(RateServiceLevelExtraChargesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection) query.es2.Connection = this.Connection;
		}
		
		/// <summary>
		/// The cast throws InvalidCastException for any other query type.
		/// </summary>
		override protected void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((RateServiceLevelExtraChargesQuery)query);
		}
	}
}
