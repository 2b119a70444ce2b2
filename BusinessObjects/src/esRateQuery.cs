using System;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esRateQuery : esDynamicQuery
	{
		internal int forceDatabaseGroup = 0;

		public esRateQuery() 			
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "Rate", "Constructor");
        }

        public void ReadWriteDb()
        {
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Rate", "ReadWriteDb");
        }

        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "Rate", "ReadOnlyForceDb");
        }

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Rate", "ForceDataBaseGroup");
		}

        public void ForceSQL1CAREWHENUSED()
        {
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "Rate", "ForceSQL1CAREWHENUSED");
        }


		protected override IMetadata Meta
		{
			get
			{
				return RateMetadata.Meta();
			}
		}	

		public int GetRecordCount()
		{
            #if DEBUG
            DateTime dtDebugBefore = DateTime.UtcNow;
            #endif
            
            this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
            this.es.CountAll = false;

            #if DEBUG
            DateTime dtDebugAfter = DateTime.UtcNow;
            Rate.LogDatabasePerformance(dtDebugBefore, dtDebugAfter, QueryTypes.RecordCount, count, this.es.LastQuery);
            #endif

			return count;
		}
		
		#region Parameters

		public EntitySpaces.DynamicQuery.esQueryItem IdRate
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdRate", esSystemType.Int64);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem IdClient
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdClient", esSystemType.Int64);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem RateTitle
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "RateTitle", esSystemType.String);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem RateCreatedDate
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "RateCreatedDate", esSystemType.DateTime);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem RateCreatedIdUser
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "RateCreatedIdUser", esSystemType.Int64);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem RateStatus
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "RateStatus", esSystemType.Int32);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem RateType
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "RateType", esSystemType.Int32);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem IdZoneMaster
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdZoneMaster", esSystemType.Int64);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem RateDefaultFromIdZone
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "RateDefaultFromIdZone", esSystemType.Int64);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem RouteDoNotAllowReverse
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "RouteDoNotAllowReverse", esSystemType.Boolean);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem RateMemo
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "RateMemo", esSystemType.String);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem RateWeightBreakSelectHighPrice
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "RateWeightBreakSelectHighPrice", esSystemType.Boolean);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem RateCalcCubicPerItemRow
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "RateCalcCubicPerItemRow", esSystemType.Boolean);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem RateCalcPricePerItemRow
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "RateCalcPricePerItemRow", esSystemType.Boolean);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem RateCalcFallBackDefaultOnly
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "RateCalcFallBackDefaultOnly", esSystemType.Boolean);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem RateCalcRoundWeightUp
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "RateCalcRoundWeightUp", esSystemType.Boolean);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem RateIsDefault
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "RateIsDefault", esSystemType.Boolean);
			}
		} 
		
		#endregion
		
	}



}
