/*
 * Builds typed queries against the RateLevy table and picks the named connection each one runs on.
 * The constructor starts on the read-only SQL1RO connection, and the switching methods each
 * overwrite the connection name, so the last one called before execution decides where the query
 * runs. Meta links the query to the RateLevyMetadata singleton. The per-column items build filters
 * and selections, and GetRecordCount runs a count and logs how long it took.
 */
using System;
using BusinessObjects;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	public abstract class esRateLevyQuery : esDynamicQuery
	{
		/// <summary>
		/// Field initializers run before the constructor body, so the constructor always passes 0
		/// here.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		public esRateLevyQuery()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "RateLevy", "Constructor");
		}
		
		public void ReadWriteDb()
		{
			// Switches to the SQL1 connection name while keeping the current forced group.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,  forceDatabaseGroup, "RateLevy", "ReadWriteDb");
		}
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "RateLevy", "ReadOnlyForceDb");
		}
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The group is stored before the name is rebuilt, so a later ReadOnlyForceDb call also
			// uses it; this call itself moves the query to SQL1.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateLevy", "ForceDataBaseGroup");
		}
		public void ForceSQL1CAREWHENUSED()
		{
			// Passes 0 as the group whatever forceDatabaseGroup holds.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "RateLevy", "ForceSQL1CAREWHENUSED");
		}

        protected override IMetadata Meta
		{
            get { return RateLevyMetadata.Meta(); }
		}

		#region GetRecordCount
		public int GetRecordCount() 
		{
		    DateTime timeBeforeQuery = DateTime.UtcNow;
			this.es.CountAll = true;
			// Unboxing with (int) throws InvalidCastException if the scalar is not a boxed int,
			// for example a long or DBNull.
			int countNum = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			DateTime afterTime =  DateTime.UtcNow;
			// LastQuery is read after execution, so the logged text is the count statement, with
			// the elapsed time taken from the two UtcNow readings.
			RateLevy.LogDatabasePerformance(timeBeforeQuery, afterTime, DataAccess.QueryTypes.RecordCount, countNum, this.es.LastQuery);
			return countNum;
		}
		#endregion	

		/// <summary>
		/// Each getter returns a new esQueryItem bound to this query, whose name and esSystemType
		/// match the column in RateLevyMetadata.
		/// </summary>
		public esQueryItem IdRateLevy
		{
			get { return new esQueryItem(this, "IdRateLevy", esSystemType.Int64); }
		} 
		
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, "IdClient", esSystemType.Int64); }
		} 
		
		public esQueryItem RateLevyCreatedDate
		{
			get { return new esQueryItem(this, "RateLevyCreatedDate", esSystemType.DateTime); }
		} 
		
		public esQueryItem RateLevyCreatedByIdUser
		{
			get { return new esQueryItem(this, "RateLevyCreatedByIdUser", esSystemType.Int64); }
		} 
		
		public esQueryItem RateLevyStatus
		{
			get { return new esQueryItem(this, "RateLevyStatus", esSystemType.Int32); }
		} 
		
		public esQueryItem RateLevyName
		{
			get { return new esQueryItem(this, "RateLevyName", esSystemType.String); }
		} 
		
		public esQueryItem RateLevyLogicFilter
		{
			get { return new esQueryItem(this, "RateLevyLogicFilter", esSystemType.String); }
		} 
		
		public esQueryItem RateLevyType
		{
			get { return new esQueryItem(this, "RateLevyType", esSystemType.Int32); }
		} 
		
		public esQueryItem RateType
		{
			get { return new esQueryItem(this, "RateType", esSystemType.Int32); }
		} 
		
		public esQueryItem RateLevyIsDefault
		{
			get { return new esQueryItem(this, "RateLevyIsDefault", esSystemType.Boolean); }
		} 
		
		public esQueryItem RateLevyInternalTitle
		{
			get { return new esQueryItem(this, "RateLevyInternalTitle", esSystemType.String); }
		} 
		
		public esQueryItem RateLevyMemo
		{
			get { return new esQueryItem(this, "RateLevyMemo", esSystemType.String); }
		} 
		
		public esQueryItem AddToBaseIdRateLevey
		{
			get { return new esQueryItem(this, "AddToBaseIdRateLevey", esSystemType.Int64); }
		} 
		
	}
}
