/*
 * Builds SQL for the Zone table and chooses which named connection it runs on. Each
 * connection-choosing method asks SessionData.GetSqlConnName for a name, passing a connection
 * constant, a database group and a label, then overwrites es2.Connection.Name, so the last such
 * call wins. The collection's Load reads the stored group, copies it to the collection and passes
 * it to every loaded Zone. Column properties supply the items used in Where and OrderBy, and
 * GetRecordCount runs the query as a count.
 */
namespace BusinessObjects {
    using System;

    using DataAccess;
    using EntitySpaces.Interfaces;
    using EntitySpaces.DynamicQuery;

    [Serializable]
    abstract public class esZoneQuery : esDynamicQuery {
        internal int forceDatabaseGroup = 0;
        public esZoneQuery() {
            // Field initializers run before this body, so the group passed here is always 0 and a
            // new query starts on the SQL1RO connection.
            base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "Zone", "Constructor");
        }
        /// <summary>
        /// Keeps the current group but moves the query to the SQL1 connection.
        /// </summary>
        public void ReadWriteDb() {
            base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Zone", "ReadWriteDb");
        }
        public void ReadOnlyForceDb() {
            base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "Zone", "ReadOnlyForceDb");
        }
        /// <summary>
        /// This also moves the query to SQL1, so an earlier read-only choice is lost; call
        /// ReadOnlyForceDb afterwards to keep the group on SQL1RO_Force.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal) {
            forceDatabaseGroup = databaseGroupEnumVal;
            base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Zone", "ForceDataBaseGroup");
        }
        /// <summary>
        /// Passes group 0 directly and leaves the stored group as it is, so a later collection Load
        /// still uses the stored group.
        /// </summary>
        public void ForceSQL1CAREWHENUSED() {
            base.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "Zone", "ForceSQL1CAREWHENUSED");
        }

        protected override IMetadata Meta {
            get { return ZoneMetadata.Meta(); }
        }

        /// <summary>
        /// retrieves .CountAll()
        /// </summary>
        /// <returns>int</returns>
        public int GetRecordCount() {
            DateTime start = DateTime.UtcNow;
            base.es.CountAll = true;
            int count = (int)this.ExecuteScalar();
            // Clearing the flag lets the same query be loaded for rows afterwards instead of
            // returning a count.
            base.es.CountAll = false;		
            DateTime stop = DateTime.UtcNow;
            Zone.LogDatabasePerformance(start, stop, QueryTypes.RecordCount, count, 
                base.es.LastQuery);
            return count;
        }
        
        /// <summary>
        /// Each access builds a new item bound to this query; the string names the column and the
        /// type gives its data type.
        /// </summary>
        public  esQueryItem IdZone {
            get {return new esQueryItem(this, "IdZone", esSystemType.Int64); }
        } 
        
        public  esQueryItem IdZoneMaster {
            get {return new esQueryItem(this, "IdZoneMaster", esSystemType.Int64); }
        } 
        
        public  esQueryItem ZoneTitle {
            get {return new esQueryItem(this, "ZoneTitle", esSystemType.String); }
        } 
        
        public  esQueryItem ZoneTimeZone {
            get {return new esQueryItem(this, "ZoneTimeZone", esSystemType.String); }
        } 
        
        public  esQueryItem ZoneCreatedDate {
            get {return new esQueryItem(this, "ZoneCreatedDate", esSystemType.DateTime); }
        } 
        
        public  esQueryItem ZoneCreatedIdUser {
            get {return new esQueryItem(this, "ZoneCreatedIdUser", esSystemType.Int64); }
        } 
        
        public  esQueryItem ZoneStatus {
            get {return new esQueryItem(this, "ZoneStatus", esSystemType.Int32); }
        } 
        
        public  esQueryItem IdClient {
            get {return new esQueryItem(this, "IdClient", esSystemType.Int64); }
        } 
        
        public  esQueryItem LocationIdAddressPoint {
            get {return new esQueryItem(this, "LocationIdAddressPoint", esSystemType.Int64); }
        } 
        
        public  esQueryItem ZoneTitleAka {
            get {return new esQueryItem(this, "ZoneTitleAka", esSystemType.String); }
        } 
        
        public  esQueryItem ZoneShortName {
            get {return new esQueryItem(this, "ZoneShortName", esSystemType.String); }
        } 
        
        public  esQueryItem ZoneMapColor {
            get {return new esQueryItem(this, "ZoneMapColor", esSystemType.String); }
        } 
        
        public  esQueryItem ZoneBinLocationList {
            get {return new esQueryItem(this, "ZoneBinLocationList", esSystemType.String); }
        } 
        
        public  esQueryItem ZoneLimitedServiceComment {
            get {return new esQueryItem(this, "ZoneLimitedServiceComment", esSystemType.String); }
        } 
        
        public  esQueryItem ZoneNoServiceComment {
            get {return new esQueryItem(this, "ZoneNoServiceComment", esSystemType.String); }
        } 
    }
}
