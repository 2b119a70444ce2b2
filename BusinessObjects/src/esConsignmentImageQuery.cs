/*
 * Builds filter queries over ConsignmentImage columns and chooses which named SQL connection they
 * run on. The constructor starts each query on the read-only SQL1RO connection, and the switching
 * methods overwrite that name, so whichever of them is called last decides where the query runs.
 * ForceDataBaseGroup records a group that the collection's Load and count methods read and copy
 * between collection, query and loaded entities. GetRecordCount turns the same query into a count,
 * logs its timing and turns counting off again.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;


namespace BusinessObjects
{
    [Serializable]
    public abstract class esConsignmentImageQuery : esDynamicQuery
    {
        /// <summary>
        /// Group passed to GetSqlConnName. It stays 0 unless ForceDataBaseGroup sets it, and the
        /// collection's Load treats 0 as no group forced on this query.
        /// </summary>
        internal int forceDatabaseGroup;

        /// <summary>
        /// Field initialisers run before this body, so the group here is always 0; a group forced
        /// later has to reselect the connection, which ForceDataBaseGroup does.
        /// </summary>
        public esConsignmentImageQuery()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "ConsignmentImage", "Constructor");
        }

        /// <summary>
        /// Reuses the current group, so calling this after ForceDataBaseGroup keeps that group,
        /// while calling it before uses group 0.
        /// </summary>
        public void ReadWriteDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentImage", "ReadWriteDb");
        }

        /// <summary>
        /// Keeps the current group but selects SQL1RO_Force; a later ForceDataBaseGroup call
        /// replaces this with SQL1.
        /// </summary>
        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "ConsignmentImage", "ReadOnlyForceDb");
        }
        /// <summary>
        /// Stores the group and always switches to read-write SQL1, dropping any read-only choice
        /// made earlier: group 3 after the constructor moves the query from SQL1RO with group 0 to
        /// SQL1 with group 3.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;

            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentImage", "ForceDataBaseGroup");
        }
        /// <summary>
        /// Passes group 0 whatever the field holds and leaves the field unchanged, so the
        /// collection's Load can still force its own group onto this query afterwards and switch it
        /// to SQL1.
        /// </summary>
        public void ForceSQL1CAREWHENUSED()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ConsignmentImage", "ForceSQL1CAREWHENUSED");
        }

        protected override IMetadata Meta
        {
            get { return ConsignmentImageMetadata.Meta(); }
        }

        public int GetRecordCount()
        {
            DateTime timeMarkerBegin = DateTime.UtcNow;
            // With CountAll set, ExecuteScalar returns the number of rows matching the current
            // Where clause.
            es.CountAll = true;
            // The cast unboxes, so the scalar must come back as an Int32; if ExecuteScalar throws,
            // CountAll stays set on this query.
            var retValue = (int)ExecuteScalar();
            // Cleared so a later Load on the same query object selects rows again rather than a
            // count.
            es.CountAll = false;

            DateTime timeMarkerEnd = DateTime.UtcNow;
            // Logs the elapsed UTC interval, the count and the SQL text this query last ran.
            ConsignmentImage.LogDatabasePerformance(timeMarkerBegin, timeMarkerEnd, QueryTypes.RecordCount, retValue, this.es.LastQuery);
            return retValue;
        }

        #region Foreign Key Properties
        /// <summary>
        /// Every access creates a new item bound to this query with its column name and system
        /// type; the Where, OrderBy and == expressions in the collection's load methods are built
        /// from these.
        /// </summary>
        public esQueryItem IdConsignmentImage
        {
            get { return new esQueryItem(this, ConsignmentImageMetadata.ColumnNames.IdConsignmentImage, esSystemType.Int64); }
        }

        public esQueryItem IdConsignment
        {
            get { return new esQueryItem(this, ConsignmentImageMetadata.ColumnNames.IdConsignment, esSystemType.Int64); }
        }

        public esQueryItem ConsignmentImageCreatedDate
        {
            get { return new esQueryItem(this, ConsignmentImageMetadata.ColumnNames.ConsignmentImageCreatedDate, esSystemType.DateTime); }
        }

        public esQueryItem ConsignmentImageCreatedBy
        {
            get { return new esQueryItem(this, ConsignmentImageMetadata.ColumnNames.ConsignmentImageCreatedBy, esSystemType.String); }
        }

        public esQueryItem IdUser
        {
            get { return new esQueryItem(this, ConsignmentImageMetadata.ColumnNames.IdUser, esSystemType.Int64); }
        }

        public esQueryItem ConsignmentImageStatus
        {
            get { return new esQueryItem(this, ConsignmentImageMetadata.ColumnNames.ConsignmentImageStatus, esSystemType.String); }
        }

        public esQueryItem ConsignmentImageLat
        {
            get { return new esQueryItem(this, ConsignmentImageMetadata.ColumnNames.ConsignmentImageLat, esSystemType.String); }
        }

        public esQueryItem ConsignmentImageLong
        {
            get { return new esQueryItem(this, ConsignmentImageMetadata.ColumnNames.ConsignmentImageLong, esSystemType.String); }
        }

        public esQueryItem ConsignmentImageAddVia
        {
            get { return new esQueryItem(this, ConsignmentImageMetadata.ColumnNames.ConsignmentImageAddVia, esSystemType.String); }
        }

        public esQueryItem ConsignmentImageType
        {
            get { return new esQueryItem(this, ConsignmentImageMetadata.ColumnNames.ConsignmentImageType, esSystemType.String); }
        }

        public esQueryItem IdFileLocation
        {
            get { return new esQueryItem(this, ConsignmentImageMetadata.ColumnNames.IdFileLocation, esSystemType.Int64); }
        }

        public esQueryItem ConsignmentImageReplicateStatus
        {
            get { return new esQueryItem(this, ConsignmentImageMetadata.ColumnNames.ConsignmentImageReplicateStatus, esSystemType.Int32); }
        }

        public esQueryItem ConsignmentImagePickupRelated
        {
            get { return new esQueryItem(this, ConsignmentImageMetadata.ColumnNames.ConsignmentImagePickupRelated, esSystemType.Boolean); }
        }

        public esQueryItem ConsignmentImageLatLongReadTime
        {
            get { return new esQueryItem(this, ConsignmentImageMetadata.ColumnNames.ConsignmentImageLatLongReadTime, esSystemType.DateTime); }
        }

        public esQueryItem IdDevice
        {
            get { return new esQueryItem(this, ConsignmentImageMetadata.ColumnNames.IdDevice, esSystemType.Int64); }
        }

        public esQueryItem ConsignmentUniqueDeviceKey
        {
            get { return new esQueryItem(this, ConsignmentImageMetadata.ColumnNames.ConsignmentUniqueDeviceKey, esSystemType.String); }
        }

        public esQueryItem ConsignmentImageCreatedDateIdTimeZone
        {
            get { return new esQueryItem(this, ConsignmentImageMetadata.ColumnNames.ConsignmentImageCreatedDateIdTimeZone, esSystemType.Int64); }
        }

        public esQueryItem ConsignmentImageInternalImport
        {
            get { return new esQueryItem(this, ConsignmentImageMetadata.ColumnNames.ConsignmentImageInternalImport, esSystemType.Boolean); }
        }

        public esQueryItem ConsignmentImageIdImportRule
        {
            get { return new esQueryItem(this, ConsignmentImageMetadata.ColumnNames.ConsignmentImageIdImportRule, esSystemType.Int64); }
        }

        public esQueryItem ConsignmentImageApiImportTag
        {
            get { return new esQueryItem(this, ConsignmentImageMetadata.ColumnNames.ConsignmentImageApiImportTag, esSystemType.String); }
        }

        public esQueryItem ConsignmentImageAgentIdClient
        {
            get { return new esQueryItem(this, ConsignmentImageMetadata.ColumnNames.ConsignmentImageAgentIdClient, esSystemType.Int64); }
        }

        #endregion
    }
}
