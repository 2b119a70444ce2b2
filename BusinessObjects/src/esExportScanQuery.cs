/*
 * Builds filter queries over the ExportScan columns and chooses which named SQL connection they
 * run on. A new query starts on the SQL1RO connection for group 0. ReadWriteDb, ReadOnlyForceDb,
 * ForceDataBaseGroup and ForceSQL1CAREWHENUSED each re-resolve the name through SessionData, so
 * the last one called before execution wins. The collection's Load copies the stored group onto
 * the collection and its loaded entities.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esExportScanQuery : esDynamicQuery
	{
		internal int forceDatabaseGroup = 0;

		public esExportScanQuery() : base()
		{
			// forceDatabaseGroup is still 0 here, so each new query resolves the default group's
			// read-only connection.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "ExportScan", "Constructor");
		}

		public void ReadWriteDb()
		{
			// Keeps any group already forced but moves to the SQL1 connection.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportScan", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "ExportScan", "ReadOnlyForceDb");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The group is stored first because the next line reads the field; forcing a group
			// also leaves read-only mode for SQL1.
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportScan", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 explicitly, ignoring any forced group, while leaving the stored field
			// unchanged.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ExportScan", "ForceSQL1CAREWHENUSED");
		}		

		#region Header

        override protected IMetadata Meta
        {
            get { return ExportScanMetadata.Meta(); }
        }

        public int GetRecordCount()
        {
            DateTime startDb = DateTime.UtcNow;

            this.es.CountAll = true;
            int count = (int)ExecuteScalar();
            // Resets CountAll so the same query can still load rows afterwards; if ExecuteScalar
            // throws, the flag stays set.
            this.es.CountAll = false;

            DateTime stopDb = DateTime.UtcNow;

            ExportScan.LogDatabasePerformance(startDb, stopDb, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);

            return count;
        }
		#endregion
	
		#region Query Properties

        /// <summary>
        /// Each getter builds a fresh esQueryItem naming the column and its type; the collection
        /// combines these in its Where clauses.
        /// </summary>
        public esQueryItem IdExportScan
        {
            get { return new esQueryItem(this, "IdExportScan", esSystemType.Int64); }
        }

        public esQueryItem IdScanEvent
        {
            get { return new esQueryItem(this, "IdScanEvent", esSystemType.Int64); }
        }

        public esQueryItem IdExportRule
        {
            get { return new esQueryItem(this, "IdExportRule", esSystemType.Int64); }
        }

        public esQueryItem ExportScanCompleted
        {
            get { return new esQueryItem(this, "ExportScanCompleted", esSystemType.Boolean); }
        }

        public esQueryItem ExportScanCreatedDate
        {
            get { return new esQueryItem(this, "ExportScanCreatedDate", esSystemType.DateTime); }
        }

        public esQueryItem ExportScanSuccessDate
        {
            get { return new esQueryItem(this, "ExportScanSuccessDate", esSystemType.DateTime); }
        }

        public esQueryItem ExportScanCancelledReason
        {
            get { return new esQueryItem(this, "ExportScanCancelledReason", esSystemType.String); }
        }
		#endregion
	}
}
