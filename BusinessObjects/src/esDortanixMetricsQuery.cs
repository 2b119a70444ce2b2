/*
 * Builds dynamic queries against DortanixMetrics and picks the named SQL connection each one runs
 * on. Every choice goes through SessionData.GetSqlConnName with a role, the forced database group
 * and a label naming the calling method. A new query starts on SQL2RO; later calls replace the
 * name, so the last call made wins. GetRecordCount counts rows under the current filter and logs
 * its time, and the column properties supply items for Where and OrderBy.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Dynamic query for DortanixMetrics. New instances read from SQL2RO unless a method below
	/// switches the connection.
	/// </summary>
	[Serializable]
	abstract public class esDortanixMetricsQuery : esDynamicQuery
	{
        /// <summary>
        /// Zero means no group is forced. The collection's Load copies its own group onto a query
        /// still at zero, then takes the query's value back.
        /// </summary>
        internal int forceDatabaseGroup = 0;
        public esDortanixMetricsQuery()
        {
            // Field initialisers have already run, so the group passed here is always 0.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2RO, forceDatabaseGroup, "DortanixMetrics", "Constructor");
        }

        public void ReadWriteDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "DortanixMetrics", "ReadWriteDb");
        }

        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2RO_Force, forceDatabaseGroup, "DortanixMetrics", "ReadOnlyForceDb");
        }

        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            // Besides storing the group, this moves the query to the SQL2 role; calling
            // ReadOnlyForceDb afterwards reads from that group through SQL2RO_Force.
            forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "DortanixMetrics", "ForceDataBaseGroup");
        }

        public void ForceSQL1CAREWHENUSED()
        {
            // Passes group 0 rather than the stored group.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "DortanixMetrics", "ForceSQL1CAREWHENUSED");
        }

		override protected IMetadata Meta
		{
			get
			{
				return DortanixMetricsMetadata.Meta();
			}
		}

        public int GetRecordCount()
        {
            DateTime start = DateTime.UtcNow;

            // CountAll makes the query return a single count, which ExecuteScalar yields and the
            // cast unboxes to int; it is reset afterwards so the same query can still load rows.
            this.es.CountAll = true;
            int count = (int)this.ExecuteScalar();

            this.es.CountAll = false;

            DateTime end = DateTime.UtcNow;

            DortanixMetrics.LogDatabasePerformance(start, end, QueryTypes.RecordCount, count, base.es.LastQuery);

            return count;
        }
		
		public esQueryItem IdDortanixMetrics
		{
			// Each getter returns a new item bound to this query, typed to match the column
			// metadata.
			get { return new esQueryItem(this, DortanixMetricsMetadata.ColumnNames.IdDortanixMetrics, esSystemType.Int64); }
		} 
		
		public esQueryItem DortanixMetricDate
		{
			get { return new esQueryItem(this, DortanixMetricsMetadata.ColumnNames.DortanixMetricDate, esSystemType.DateTime); }
		} 
		
		public esQueryItem DortanixMetricType
		{
			get { return new esQueryItem(this, DortanixMetricsMetadata.ColumnNames.DortanixMetricType, esSystemType.Int32); }
		} 
		
		public esQueryItem DortanixMetricValueDec
		{
			get { return new esQueryItem(this, DortanixMetricsMetadata.ColumnNames.DortanixMetricValueDec, esSystemType.Decimal); }
		} 
		
	}
}
