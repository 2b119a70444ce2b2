/*
 * Base for building dynamic queries against the ZoneMaster table. Each column getter returns a
 * query item typed to match ZoneMasterMetadata, and Meta points the query engine at that shared
 * metadata. The connection name starts read-only and can be switched by ReadWriteDb,
 * ReadOnlyForceDb, ForceDataBaseGroup or ForceSQL1CAREWHENUSED. Each of these overwrites the name,
 * so the last one called before execution decides the connection. GetRecordCount counts the rows
 * of the current query and logs its timing.
 */
using System;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{

    [Serializable]
    abstract public class esZoneMasterQuery : esDynamicQuery
    {
        /// <summary>
        /// Database group passed to every connection-name lookup except ForceSQL1CAREWHENUSED,
        /// which passes 0; it stays 0 until ForceDataBaseGroup changes it.
        /// </summary>
        internal int forceDatabaseGroup = 0;

        /// <summary>
        /// The field initializer has already run, so the default read-only connection is resolved
        /// with group 0.
        /// </summary>
        public esZoneMasterQuery()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "ZoneMaster", "Constructor");
        }

        public void ReadWriteDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ZoneMaster", "ReadWriteDb");
        }

        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "ZoneMaster", "ReadOnlyForceDb");
        }

        /// <summary>
        /// Stores the group first so later calls to ReadWriteDb or ReadOnlyForceDb reuse it, then
        /// switches to the SQL1 connection, replacing any read-only choice made earlier.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ZoneMaster", "ForceDataBaseGroup");
        }

        public void ForceSQL1CAREWHENUSED()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ZoneMaster", "ForceSQL1CAREWHENUSED");
        }


        override protected IMetadata Meta
        {
            get
            {
                return ZoneMasterMetadata.Meta();
            }
        }

        /// <summary>
        /// Sets CountAll so ExecuteScalar returns the row count for the current conditions, then
        /// clears it so the query can be reused; start and end times are taken in UTC and logged
        /// with the count and the last query text.
        /// </summary>
        public int GetRecordCount()
        {
            System.DateTime startTime = System.DateTime.UtcNow;
            this.es.CountAll = true;
            var count = (int)this.ExecuteScalar();
            this.es.CountAll = false;
            System.DateTime endTime = System.DateTime.UtcNow;
            BusinessObjects.ZoneMaster.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
            return count;
        }

        /// <summary>
        /// Each getter creates a new query item bound to this query, named by
        /// ZoneMasterMetadata.ColumnNames and typed as in the column metadata.
        /// </summary>
        public esQueryItem IdZoneMaster
        {
            get
            {
                return new esQueryItem(this, ZoneMasterMetadata.ColumnNames.IdZoneMaster, esSystemType.Int64);
            }
        }

        public esQueryItem ZoneMasterName
        {
            get
            {
                return new esQueryItem(this, ZoneMasterMetadata.ColumnNames.ZoneMasterName, esSystemType.String);
            }
        }

        public esQueryItem IdClient
        {
            get
            {
                return new esQueryItem(this, ZoneMasterMetadata.ColumnNames.IdClient, esSystemType.Int64);
            }
        }

        public esQueryItem ZoneMasterStatus
        {
            get
            {
                return new esQueryItem(this, ZoneMasterMetadata.ColumnNames.ZoneMasterStatus, esSystemType.String);
            }
        }

        public esQueryItem ZoneMasterCreatedDate
        {
            get
            {
                return new esQueryItem(this, ZoneMasterMetadata.ColumnNames.ZoneMasterCreatedDate, esSystemType.DateTime);
            }
        }

        public esQueryItem ZoneMasterCreatedIdUser
        {
            get
            {
                return new esQueryItem(this, ZoneMasterMetadata.ColumnNames.ZoneMasterCreatedIdUser, esSystemType.Int64);
            }
        }

        public esQueryItem ZoneMasterDescription
        {
            get
            {
                return new esQueryItem(this, ZoneMasterMetadata.ColumnNames.ZoneMasterDescription, esSystemType.String);
            }
        }
    }
}
