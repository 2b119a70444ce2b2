using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{	
	[Serializable]
	abstract public class esRateCollection : esEntityCollection<Rate>
	{
		internal int forceDatabaseGroup = 0;

		private RateQuery query;

		public esRateCollection()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Rate", "Constructor");
		}
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Rate", "ForceDataBaseGroup");
		}

		protected override IMetadata Meta
		{
			get
			{
				return RateMetadata.Meta();
			}
		}
		

		override protected string GetCollectionName()
		{
			return "RateCollection";
		}

		public virtual bool LoadPageBy( int pageSize, int pageNumber, params esOrderByItem[] orderByItem )
		{
			RateQuery query = new RateQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(orderByItem.Length > 0)
			{
				query.OrderBy( orderByItem );
			}
		
			return this.Load(query);
		}
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction )
		{
			RateQuery query = new RateQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
		
			if(columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			return this.Load(query);
		}

		public virtual int GetRecordCount()
		{
            #if DEBUG
            DateTime dtDebugBefore = DateTime.UtcNow;
            #endif

            RateQuery query = new RateQuery();
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.CountAll = true;
            int count = (int)query.ExecuteScalar();

            #if DEBUG
            DateTime dtDebugAfter = DateTime.UtcNow;
            Rate.LogDatabasePerformance(dtDebugBefore, dtDebugAfter, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
            #endif

			return count;
		}

		public virtual bool LoadPageByIdClientRateStatusRateType( System.Int64 idClient, System.Int32 rateStatus, System.Int32 rateType, int pageSize, int pageNumber, params esOrderByItem[] orderByItem )
		{
			RateQuery query = new RateQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			if(orderByItem.Length > 0)
			{
				query.OrderBy( orderByItem );
			}
			
			query.Where(query.IdClient == idClient, query.RateStatus == rateStatus, query.RateType == rateType);
			
			return this.Load(query);
		}
		
		public virtual int GetRecordCountByIdClientRateStatusRateType( System.Int64 idClient, System.Int32 rateStatus, System.Int32 rateType)
		{
            #if DEBUG
            DateTime dtDebugBefore = DateTime.UtcNow;
            #endif

            RateQuery query = new RateQuery();
            if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.CountAll = true;
			query.Where(query.IdClient == idClient, query.RateStatus == rateStatus, query.RateType == rateType);

            int count = (int)query.ExecuteScalar();

            #if DEBUG
            DateTime dtDebugAfter = DateTime.UtcNow;
            Rate.LogDatabasePerformance(dtDebugBefore, dtDebugAfter, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
            #endif

			return count;
		}

		public virtual bool LoadPageByIdClientRateStatusRateType( System.Int64 idClient, System.Int32 rateStatus, System.Int32 rateType,  int pageSize, int pageNumber, string columnName, esOrderByDirection direction )
		{
			RateQuery query = new RateQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
		
			if(columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);			
			}
			
			query.Where(query.IdClient == idClient, query.RateStatus == rateStatus, query.RateType == rateType);			
			return this.Load(query);
		}

		public virtual bool LoadByIdClientRateStatusRateType( System.Int64 idClient, System.Int32 rateStatus, System.Int32 rateType)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByIdClientRateStatusRateTypeDynamic(idClient, rateStatus, rateType);
			else
				return this.LoadByIdClientRateStatusRateTypeStoredProcedure(idClient, rateStatus, rateType);
		}
		
		private bool LoadByIdClientRateStatusRateTypeDynamic( System.Int64 idClient, System.Int32 rateStatus, System.Int32 rateType)
		{
			RateQuery query = new RateQuery();
						
			query.Where(query.IdClient == idClient, query.RateStatus == rateStatus, query.RateType == rateType);
			return Load(query);
		}
		
		private bool LoadByIdClientRateStatusRateTypeStoredProcedure( System.Int64 idClient, System.Int32 rateStatus, System.Int32 rateType)
		{
			esParameters parms = new esParameters();
			parms.Add("IdClient",idClient);		parms.Add("RateStatus",rateStatus);		parms.Add("RateType",rateType);			
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		[BrowsableAttribute( false )]
		public RateQuery Query
		{
			get
			{
				if (null == query)
				{
					query = new RateQuery();
					this.InitQuery(query);
				}
				
				return query;
			}
		}
		
		public bool Load(RateQuery query)
		{
            #if DEBUG
            DateTime dtDebugBefore = DateTime.UtcNow;
            #endif

            this.query = query;
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;
            this.InitQuery(this.query);
			bool retVal = this.Query.Load();

            #if DEBUG
            DateTime dtDebugAfter = DateTime.UtcNow;
            Rate.LogDatabasePerformance(dtDebugBefore, dtDebugAfter, QueryTypes.Load, this.Count, this.Query.es.LastQuery);
            #endif
            if (this.forceDatabaseGroup > 0)
            {
                foreach (Rate entity in this)
                {
                    entity.ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }

            return retVal;
		}

		#region Dynamic Query
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (null == query)
			{
				query = new RateQuery();
				this.InitQuery(query);
			}
			
			return query;
		}
		
		protected void InitQuery(RateQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((RateQuery)query);
		}
		#endregion
	}	
}
