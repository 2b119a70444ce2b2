/*
 * Serves as the base dynamic query for GpsUnknownLogs rows and starts on the read-only SQL2RO
 * connection with group 0. Helper methods rename the connection to read-write, forced read-only, a
 * chosen group, or forced SQL1 read-only. Each helper overwrites the name, so the last call
 * decides which database is used. The column properties return fresh esQueryItem references for
 * building clauses. GetRecordCount runs a count and logs its timing.
 */
using System;
using System.Data.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esGpsUnknownLogsQuery : esDynamicQuery
	{
		#region Constructor
		public esGpsUnknownLogsQuery()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2RO, this.forceDatabaseGroup, "GpsUnknownLogs", "Constructor");
		}
		#endregion
		
		#region Dynamic Query Methods

        /// <summary>
        /// Reuses the current forceDatabaseGroup, so calling this after ForceDataBaseGroup keeps
        /// the chosen group.
        /// </summary>
        public void ReadWriteDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, this.forceDatabaseGroup, "GpsUnknownLogs", "ReadWriteDb");
        }

        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2RO_Force, this.forceDatabaseGroup, "GpsUnknownLogs", "ReadOnlyForceDb");
        }
		
		/// <summary>
		/// Always resolves against SQL2, so forcing a group also moves a read-only query to the
		/// read-write connection.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, this.forceDatabaseGroup, "GpsUnknownLogs", "ForceDataBaseGroup");
		}

        /// <summary>
        /// Passes group 0 regardless of forceDatabaseGroup and leaves that field unchanged.
        /// </summary>
        public void ForceSQL1CAREWHENUSED()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "GpsUnknownLogs", "ForceSQL1CAREWHENUSED");
        }

		/// <summary>
		/// Internal so that the collection's Load can copy the group from the query it is given.
		/// </summary>
		internal int forceDatabaseGroup;
		#endregion
		
		#region Metadata Properties

		protected override IMetadata Meta
		{
			get { return GpsUnknownLogsMetadata.Meta(); }
		}
		#endregion

        #region Convenience Record Count Methods

        /// <summary>
        /// CountAll is reset afterwards so the same query can load rows again. If ExecuteScalar
        /// throws, CountAll stays true.
        /// </summary>
        public int GetRecordCount()
        {
            System.DateTime timeStart = System.DateTime.UtcNow;
            this.es.CountAll = true;
            int count = (int)this.ExecuteScalar();
            this.es.CountAll = false;

            System.DateTime timeEnd = System.DateTime.UtcNow;
            GpsUnknownLogs.LogDatabasePerformance(timeStart, timeEnd, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);

            return count;
        }

        #endregion

        #region Query Logic
		
	    
        /// <summary>
        /// Each access builds a new esQueryItem bound to this query, carrying the column name and
        /// system type from the metadata.
        /// </summary>
        public esQueryItem IdGpsUnknownLogs
        {
            get { return new esQueryItem(this, GpsUnknownLogsMetadata.ColumnNames.IdGpsUnknownLogs, esSystemType.Int64); }
        }
	    
        public esQueryItem GpsUnknownLogDate
        {
            get { return new esQueryItem(this, GpsUnknownLogsMetadata.ColumnNames.GpsUnknownLogDate, esSystemType.DateTime); }
        }
	    
        public esQueryItem GpsUknownData
        {
            get { return new esQueryItem(this, GpsUnknownLogsMetadata.ColumnNames.GpsUknownData, esSystemType.String); }
        }
	    
        public esQueryItem IdGpsDevice
        {
            get { return new esQueryItem(this, GpsUnknownLogsMetadata.ColumnNames.IdGpsDevice, esSystemType.Int64); }
        }
	    		
		#endregion
	}
}
