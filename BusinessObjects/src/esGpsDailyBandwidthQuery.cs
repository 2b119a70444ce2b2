/*
 * Abstract base for dynamic queries over GpsDailyBandwidth, with one esQueryItem per column for
 * building where and order clauses. Each query starts on the read-only SQL1RO connection for
 * database group 0. The other methods rename the connection to the read-write SQL1 name, or to the
 * SQL1RO_Force name with either the current group or group 0. Metadata comes from the shared
 * GpsDailyBandwidthMetadata instance, and record counts are timed and logged.
 */
using System;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esGpsDailyBandwidthQuery : esDynamicQuery
	{
		#region Private Fields
		/// <summary>
		/// Set by ForceDataBaseGroup. The collection's Load copies it to itself and, when it is
		/// positive, to each loaded entity.
		/// </summary>
		internal  int forceDatabaseGroup;
		#endregion Private Fields
		
		#region Constructor

		public esGpsDailyBandwidthQuery()
		{
		    this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "GpsDailyBandwidth", "Constructor");
		}
		

		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "GpsDailyBandwidth", "ReadWriteDb");
		}
		
		// for Advanced Options "Force Main Database on Read Only"
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "GpsDailyBandwidth", "ReadOnlyForceDb");   // SQL1RO_Force = Force Load Balance to PRIMARY
		}
		
		/// <summary>
		/// Besides storing the group, this moves the query to the read-write SQL1 connection.
		/// ReadOnlyForceDb reads the stored group, so call it after this method, not before.
		/// </summary>
		public void ForceDataBaseGroup( int databaseGroupEnumVal )
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "GpsDailyBandwidth", "ForceDataBaseGroup");
		}
		
		// This function is here just in case this MUST always use
		// the primary DB, even when "Force to Primary DB on Reads" is not checked.
		public void ForceSQL1CAREWHENUSED() 
		{
			// !!! Use carefully, could cause excessive connection objects. !!!
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "GpsDailyBandwidth", "ForceSQL1CAREWHENUSED");   // SQL1RO_Force = Force Load Balance to PRIMARY
		}
		#endregion Constructor

		override protected IMetadata Meta
		{
			get
			{
				return GpsDailyBandwidthMetadata.Meta();
			}
		}	

	   
		// easy CountAll
		public int GetRecordCount()
		{
            DateTime before = DateTime.UtcNow;
			// CountAll is switched on only for this scalar call and then switched off, so the same
			// query can still load rows afterwards. If ExecuteScalar throws, CountAll stays on.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;
            DateTime after = DateTime.UtcNow;
            GpsDailyBandwidth.LogDatabasePerformance(before, after, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
			return count;
		}

	   
        public esQueryItem IdGpsDailyBandwidth
        {
            get
            {
                // Each access builds a new item tied to this query, using the column name constant
                // and the column's type from the metadata.
                return new esQueryItem(this, GpsDailyBandwidthMetadata.ColumnNames.IdGpsDailyBandwidth, esSystemType.Int64);
            }
        }

        public esQueryItem IdGpsDevice
        {
            get
            {
                return new esQueryItem(this, GpsDailyBandwidthMetadata.ColumnNames.IdGpsDevice, esSystemType.Int64);
            }
        }

        public esQueryItem GpsDailyDate
        {
            get
            {
                return new esQueryItem(this, GpsDailyBandwidthMetadata.ColumnNames.GpsDailyDate, esSystemType.DateTime);
            }
        }

        public esQueryItem GpsDailyData
        {
            get
            {
                return new esQueryItem(this, GpsDailyBandwidthMetadata.ColumnNames.GpsDailyData, esSystemType.Int32);
            }
        }

        public esQueryItem GpsDailyRecordCount
        {
            get
            {
                return new esQueryItem(this, GpsDailyBandwidthMetadata.ColumnNames.GpsDailyRecordCount, esSystemType.Int32);
            }
        }
	}
}
