/*
 * Builds dynamic queries over the RateServicePriceRowOverride table and exposes each column as a
 * typed esQueryItem for Where and OrderBy expressions. A new query takes its connection name from
 * the SQL1RO category for group 0. ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and
 * ForceSQL1CAREWHENUSED each recompute that name from another category and group. ReadWriteDb and
 * ReadOnlyForceDb read the forceDatabaseGroup field, so the group must be set before calling them.
 * GetRecordCount runs the current filters as a count and logs its timing.
 */
using System;
using DataAccess;
using System.Data.SqlClient;
using System.Data.Common;
using EntitySpaces.Interfaces ;
using EntitySpaces.Core ;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esRateServicePriceRowOverrideQuery : esDynamicQuery
	{
		internal int forceDatabaseGroup = 0;

        public esRateServicePriceRowOverrideQuery()
		{
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO,this.forceDatabaseGroup, "RateServicePriceRowOverride", "Constructor");
		}

        public void ReadWriteDb()
        {
            // Uses whatever group is set when it is called; call ForceDataBaseGroup first when a
            // group is needed.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,this.forceDatabaseGroup, "RateServicePriceRowOverride", "ReadWriteDb");
        }

        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, this.forceDatabaseGroup, "RateServicePriceRowOverride", "ReadOnlyForceDb");
        }

        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
             // Besides storing the group, this switches the name to the SQL1 category, replacing
             // the SQL1RO name set by the constructor.
             this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RateServicePriceRowOverride", "ForceDataBaseGroup");
        }

        public void ForceSQL1CAREWHENUSED()
        {
            // The group is fixed at 0 here, whatever forceDatabaseGroup holds.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "RateServicePriceRowOverride", "ForceSQL1CAREWHENUSED");
        }




	    protected override IMetadata Meta
	    {
	        get
	        {
	            return RateServicePriceRowOverrideMetadata.Meta();
	        }
	    }

        #region Dynamic Query Methods

        public int GetRecordCount()
        {
            DateTime timeStart = System.DateTime.UtcNow;
            // CountAll is cleared after the scalar runs, so later executions of this query are not
            // counts.
            this.es.CountAll = true;
            int count = (int)this.ExecuteScalar();
            this.es.CountAll = false;
            DateTime timeEnd = System.DateTime.UtcNow;
            // The log receives the counted number of rows as its row figure, along with the SQL
            // text that was run.
            RateServicePriceRowOverride.LogDatabasePerformance(timeStart, timeEnd, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
            return count;
        }

		public esQueryItem IdRateServicePriceRowOverride
		{
			get
			{
				// Each read builds a new item bound to this query with the column's Int64 type;
				// nothing is cached.
				return new esQueryItem(this, RateServicePriceRowOverrideMetadata.ColumnNames.IdRateServicePriceRowOverride, esSystemType.Int64);
			}
		} 
		
		public esQueryItem RateServicePriceRowUniqueOverride
		{
			get
			{
				return new esQueryItem(this, RateServicePriceRowOverrideMetadata.ColumnNames.RateServicePriceRowUniqueOverride, esSystemType.Guid);
			}
		} 
		
		public esQueryItem RateServicePriceRowOverrideRate
		{
			get
			{
				return new esQueryItem(this, RateServicePriceRowOverrideMetadata.ColumnNames.RateServicePriceRowOverrideRate, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem RateServicePriceRowOverrideStatus
		{
			get
			{
				return new esQueryItem(this, RateServicePriceRowOverrideMetadata.ColumnNames.RateServicePriceRowOverrideStatus, esSystemType.Int32);
			}
		} 
		
		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, RateServicePriceRowOverrideMetadata.ColumnNames.IdClient, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdRateSchedule
		{
			get
			{
				return new esQueryItem(this, RateServicePriceRowOverrideMetadata.ColumnNames.IdRateSchedule, esSystemType.Int64);
			}
		} 
		
		public esQueryItem RateServicePriceRowOverrideMinCharge
		{
			get
			{
				return new esQueryItem(this, RateServicePriceRowOverrideMetadata.ColumnNames.RateServicePriceRowOverrideMinCharge, esSystemType.Decimal);
			}
		} 
		
        #endregion

	}
}
