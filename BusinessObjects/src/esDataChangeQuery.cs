/*
 * Builds queries against the DataChange table. It picks the connection name through SessionData,
 * exposes one typed query item per column for Where and OrderBy clauses, and can count the rows
 * that match. The connection-name methods differ in the source, group and label they pass.
 * ForceDataBaseGroup also stores the group, which the collection's Load copies from this query.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
namespace BusinessObjects
{
    /// <summary>
    /// Encapsulates the 'DataChange' table
    /// </summary>

    [Serializable]
    public abstract class esDataChangeQuery : esDynamicQuery
    {
        #region Protected methods

        /// <summary>
        /// Group read by the connection-name methods and copied by the collection's Load. It stays
        /// 0 unless ForceDataBaseGroup sets it.
        /// </summary>
        internal int forceDatabaseGroup = 0;

        public esDataChangeQuery()
        {
            // This body runs after the field initializers, so the group used here is always 0.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL3, forceDatabaseGroup,
                                                                                    "DataChange",
                                                                                    "Constructor");
        }

        /// <summary>
        /// ReadWriteDb and ReadOnlyForceDb pass the same source and the current group; they differ
        /// only in the label handed to GetSqlConnName.
        /// </summary>
        public void ReadWriteDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL3, forceDatabaseGroup, "DataChange", "ReadWriteDb");
        }

        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL3, forceDatabaseGroup, "DataChange", "ReadOnlyForceDb");
        }




        /// <summary>
        /// Call this before running the query, because the connection name is resolved only at this
        /// moment. Changing the group later needs another call.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL3, forceDatabaseGroup,
                                                                                    "DataChange",
                                                                                    "ForceDataBaseGroup");
        }

        /// <summary>
        /// Switches to the SQL1RO_Force source with group 0. The stored group is ignored and left
        /// unchanged.
        /// </summary>
        public void ForceSQL1CAREWHENUSED() 
        { 
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1RO_Force,0,
                                                                                       "DataChange",
                                                                                       "ForceSQL1CAREWHENUSED");
        }

        protected override IMetadata Meta
        {
            get
            {
                return DataChangeMetadata.Meta();
            }
        }

        

        /// <summary>
        /// Counts the rows matching this query's current conditions by turning CountAll on around
        /// ExecuteScalar. CountAll is turned off again only after the call returns, so the same
        /// query can then load rows.
        /// </summary>
        public int GetRecordCount()
        {
            DateTime start =  DateTime.UtcNow;

            this.es.CountAll = true;

            int count = (int)this.ExecuteScalar();
            this.es.CountAll = false;

            DateTime stop =  DateTime.UtcNow;
            DataChange.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);

            return count;
        }

        /// <summary>
        /// Each column getter returns a new esQueryItem bound to this query, with the column's name
        /// and system type. Where and OrderBy conditions are built from these items.
        /// </summary>
        public esQueryItem IdDataChange
        {
            get
            {
                return new esQueryItem(this, "IdDataChange", esSystemType.Int64);
            }
        } 
        
        public esQueryItem DataChangeHistoryPK
        {
            get
            {
                return new esQueryItem(this, "DataChangeHistoryPK", esSystemType.Int64);
            }
        } 
        
        public esQueryItem DataChangeHistoryOldValue
        {
            get
            {
                return new esQueryItem(this, "DataChangeHistoryOldValue", esSystemType.String);
            }
        } 
        
        public esQueryItem DataChangeHistoryNewValue
        {
            get
            {
                return new esQueryItem(this, "DataChangeHistoryNewValue", esSystemType.String);
            }
        } 
        
        public esQueryItem DataChangeHistoryCreatedDateTime
        {
            get
            {
                return new esQueryItem(this, "DataChangeHistoryCreatedDateTime", esSystemType.DateTime);
            }
        } 
        
        public esQueryItem DataChangeHistoryCreatedByIdUser
        {
            get
            {
                return new esQueryItem(this, "DataChangeHistoryCreatedByIdUser", esSystemType.Int64);
            }
        } 
        
        public esQueryItem DataChangeHistoryExtraDataInfo
        {
            get
            {
                return new esQueryItem(this, "DataChangeHistoryExtraDataInfo", esSystemType.String);
            }
        } 
        
        public esQueryItem DataChangeHistoryCreatedUsersTimeZoneId
        {
            get
            {
                return new esQueryItem(this, "DataChangeHistoryCreatedUsersTimeZoneId", esSystemType.String);
            }
        } 
        
        public esQueryItem DataChangeHistoryCreatedIdClient
        {
            get
            {
                return new esQueryItem(this, "DataChangeHistoryCreatedIdClient", esSystemType.Int64);
            }
        } 
        
        public esQueryItem IdDataChangeFields
        {
            get
            {
                return new esQueryItem(this, "IdDataChangeFields", esSystemType.Int64);
            }
        } 
        
        public esQueryItem IdTimeZone
        {
            get
            {
                return new esQueryItem(this, "IdTimeZone", esSystemType.Int64);
            }
        } 
        #endregion
    }
}
