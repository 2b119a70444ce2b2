/*
 * Builds filtered queries against the ScanEvent columns on top of the EntitySpaces dynamic query.
 * Each column property hands back a query item tied to this instance for use in conditions and
 * selections. The connection is chosen by assigning es2.Connection.Name from
 * SessionData.GetSqlConnName, using a connection kind plus the database group stored in
 * forceDatabaseGroup. The constructor picks the read-only kind, and the other connection methods
 * overwrite that name, so the last one called before execution decides where the query runs.
 * GetRecordCount runs the query as a count and logs how long it took.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract, so a concrete query type must derive from it. The base query reaches column and
	/// table details through the Meta override below.
	/// </summary>
	[Serializable]
	abstract public class esScanEventQuery : EntitySpaces.Interfaces.esDynamicQuery
	{
		/// <summary>
		/// Database group passed to every GetSqlConnName call except the one in
		/// ForceSQL1CAREWHENUSED. It stays 0 until ForceDataBaseGroup stores another value.
		/// ReadWriteDb and ReadOnlyForceDb read it at call time, so a group forced earlier carries
		/// over into their connection names.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// The constructor initializes the query and sets the Connection Name
		/// </summary>
		public esScanEventQuery()
		{
			// Field initializers run before the constructor body, so forceDatabaseGroup is always
			// 0 here. A new query therefore starts on the SQL1RO kind with group 0. The last two
			// arguments are the entity name and the name of the calling member.
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "ScanEvent", "Constructor");
		}

		/// <summary>
		/// Switches to the SQL1 kind while keeping the current group. It only reassigns the
		/// connection name, so it must be called before the query executes, and a later connection
		/// call replaces its choice.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2100: Review SQL queries for security vulnerabilities")]
		public void ReadWriteDb()
		{
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ScanEvent", "ReadWriteDb");
		}
		
		/// <summary>
		/// Selects the SQL1RO_Force kind with the current group. For example, ForceDataBaseGroup(g)
		/// followed by ReadOnlyForceDb() ends with GetSqlConnName(SQL1RO_Force, g, ...).
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2100: Review SQL queries for security vulnerabilities")]
		public void ReadOnlyForceDb()
		{
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "ScanEvent", "ReadOnlyForceDb");
		}
		
		/// <summary>
		/// Use this method to force what database instance this query will run on.
		/// </summary>
		/// <param name="databaseGroupEnumVal">Must be one of the DataAccess.DatabaseGroup enum values</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2100: Review SQL queries for security vulnerabilities")]
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The group is stored before the name is built, so both this call and any later
			// ReadWriteDb or ReadOnlyForceDb call use it.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// The kind is always SQL1 here, whatever kind was chosen before. To keep the forced
			// group on the SQL1RO_Force kind, call ReadOnlyForceDb after this method.
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ScanEvent", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// USE WITH CAUTION: This method can cause reporting discrepancy problems. It is intended for small
		/// reporting queries where you can live with the outdated data used from the load balanced DBs. In some
		/// cases it may be necessary to force the query to run on SQL1. This method should only be run on connections
		/// that will absolutely never receive a write.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2100: Review SQL queries for security vulnerabilities")]
		public void ForceSQL1CAREWHENUSED()
		{
			// Passes a literal 0 instead of forceDatabaseGroup, so a group forced earlier is
			// ignored for this name. The field itself is left unchanged, so a later ReadWriteDb or
			// ReadOnlyForceDb call uses the stored group again.
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ScanEvent", "ForceSQL1CAREWHENUSED");
		}
		
		#region Meta Data
        /// <summary>
        /// The base query reads this to map column names to table columns. Each get calls
        /// ScanEventMetadata.Meta() again rather than caching the result.
        /// </summary>
        protected override IMetadata Meta
        {
            get
            {
                return ScanEventMetadata.Meta();
            }
        }

        #endregion

        /// <summary>
        /// Returns the number of rows the query's current conditions match. The query and its
        /// timing are passed to ScanEvent.LogDatabasePerformance afterwards.
        /// </summary>
        public int GetRecordCount()
        {
		 DateTime startUtc = System.DateTime.UtcNow;
		
		 // With CountAll set, the query is issued as a row count, so ExecuteScalar returns that
		 // count instead of a column value.
		 this.es.CountAll = true;
		 // Unboxing with (int) needs the scalar to be a boxed Int32. A null or any other numeric
		 // type throws InvalidCastException or NullReferenceException before CountAll is reset.
		 int val = (int)ExecuteScalar();
		 // Resetting lets the same query object load rows normally afterwards. This is not in a
		 // finally block, so if ExecuteScalar throws, CountAll stays true and nothing is logged.
		 this.es.CountAll = false;
		 DateTime stopUtc = System.DateTime.UtcNow;
		 // The elapsed span is stopUtc minus startUtc, so it covers only the flag toggles and the
		 // scalar execution. The count and the last generated query text go to the log with it.
		 ScanEvent.LogDatabasePerformance(startUtc, stopUtc, DataAccess.QueryTypes.RecordCount, val, this.es.LastQuery);
		return val;
        }

        #region Parameters Members

        /// <summary>
        /// Each column getter builds a new esQueryItem on every access, bound to this query, the
        /// column name from ScanEventMetadata and the declared system type. Items are not cached,
        /// so two reads of the same property give separate objects that refer to the same column.
        /// </summary>
        public EntitySpaces.DynamicQuery.esQueryItem IdScanEvent
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, ScanEventMetadata.ColumnNames.IdScanEvent, EntitySpaces.DynamicQuery.esSystemType.Int32);
            }
        }

        public EntitySpaces.DynamicQuery.esQueryItem IdDevice
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, ScanEventMetadata.ColumnNames.IdDevice, EntitySpaces.DynamicQuery.esSystemType.Int32);
            }
        }

        /// <summary>
        /// Typed as DateTime, so comparisons against this item are built as date values, as with
        /// ScanEventCreatedDate further down.
        /// </summary>
        public EntitySpaces.DynamicQuery.esQueryItem ScanDate
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, ScanEventMetadata.ColumnNames.ScanDate, EntitySpaces.DynamicQuery.esSystemType.DateTime);
            }
        }

        public EntitySpaces.DynamicQuery.esQueryItem ScanValue
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, ScanEventMetadata.ColumnNames.ScanValue, EntitySpaces.DynamicQuery.esSystemType.String);
            }
        }

        public EntitySpaces.DynamicQuery.esQueryItem ScanStatus
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, ScanEventMetadata.ColumnNames.ScanStatus, EntitySpaces.DynamicQuery.esSystemType.String);
            }
        }

        public EntitySpaces.DynamicQuery.esQueryItem IdUser
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, ScanEventMetadata.ColumnNames.IdUser, EntitySpaces.DynamicQuery.esSystemType.Int32);
            }
        }

        public EntitySpaces.DynamicQuery.esQueryItem IdClient
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, ScanEventMetadata.ColumnNames.IdClient, EntitySpaces.DynamicQuery.esSystemType.Int32);
            }
        }

        public EntitySpaces.DynamicQuery.esQueryItem IdConsignment
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, ScanEventMetadata.ColumnNames.IdConsignment, EntitySpaces.DynamicQuery.esSystemType.Int32);
            }
        }

        public EntitySpaces.DynamicQuery.esQueryItem ScanType
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, ScanEventMetadata.ColumnNames.ScanType, EntitySpaces.DynamicQuery.esSystemType.String);
            }
        }

        public EntitySpaces.DynamicQuery.esQueryItem ScanEventCreatedDate
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, ScanEventMetadata.ColumnNames.ScanEventCreatedDate, EntitySpaces.DynamicQuery.esSystemType.DateTime);
            }
        }

        /// <summary>
        /// Declared as Int16, like ScanEventReplicateStatus and ScanEventWeight, so values compared
        /// against it should fit a 16-bit integer.
        /// </summary>
        public EntitySpaces.DynamicQuery.esQueryItem ScanIndexFound
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, ScanEventMetadata.ColumnNames.ScanIndexFound, EntitySpaces.DynamicQuery.esSystemType.Int16);
            }
        }

        public EntitySpaces.DynamicQuery.esQueryItem ScanPostcodeFound
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, ScanEventMetadata.ColumnNames.ScanPostcodeFound, EntitySpaces.DynamicQuery.esSystemType.String);
            }
        }

        public EntitySpaces.DynamicQuery.esQueryItem ScanLocation
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, ScanEventMetadata.ColumnNames.ScanLocation, EntitySpaces.DynamicQuery.esSystemType.String);
            }
        }

        /// <summary>
        /// The four ScanEventUnknownExportCheck items from here on are Boolean and differ only in
        /// column name.
        /// </summary>
        public EntitySpaces.DynamicQuery.esQueryItem ScanEventUnknownExportCheck1Complete
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, ScanEventMetadata.ColumnNames.ScanEventUnknownExportCheck1Complete, EntitySpaces.DynamicQuery.esSystemType.Boolean);
            }
        }

        public EntitySpaces.DynamicQuery.esQueryItem ScanEventUnknownExportCheck2Complete
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, ScanEventMetadata.ColumnNames.ScanEventUnknownExportCheck2Complete, EntitySpaces.DynamicQuery.esSystemType.Boolean);
            }
        }

        public EntitySpaces.DynamicQuery.esQueryItem ScanEventUnknownExportCheck3Complete
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, ScanEventMetadata.ColumnNames.ScanEventUnknownExportCheck3Complete, EntitySpaces.DynamicQuery.esSystemType.Boolean);
            }
        }

        public EntitySpaces.DynamicQuery.esQueryItem ScanEventUnknownExportCheck4Complete
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, ScanEventMetadata.ColumnNames.ScanEventUnknownExportCheck4Complete, EntitySpaces.DynamicQuery.esSystemType.Boolean);
            }
        }

        public EntitySpaces.DynamicQuery.esQueryItem ScanEventReplicateStatus
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, ScanEventMetadata.ColumnNames.ScanEventReplicateStatus, EntitySpaces.DynamicQuery.esSystemType.Int16);
            }
        }

        public EntitySpaces.DynamicQuery.esQueryItem ScanEventByUsername
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, ScanEventMetadata.ColumnNames.ScanEventByUsername, EntitySpaces.DynamicQuery.esSystemType.String);
            }
        }

        public EntitySpaces.DynamicQuery.esQueryItem ScanEventLocation2
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, ScanEventMetadata.ColumnNames.ScanEventLocation2, EntitySpaces.DynamicQuery.esSystemType.String);
            }
        }

        public EntitySpaces.DynamicQuery.esQueryItem IdVehicle
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, ScanEventMetadata.ColumnNames.IdVehicle, EntitySpaces.DynamicQuery.esSystemType.Int32);
            }
        }

        public EntitySpaces.DynamicQuery.esQueryItem VehicleName
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, ScanEventMetadata.ColumnNames.VehicleName, EntitySpaces.DynamicQuery.esSystemType.String);
            }
        }

        public EntitySpaces.DynamicQuery.esQueryItem ScanEventTag
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, ScanEventMetadata.ColumnNames.ScanEventTag, EntitySpaces.DynamicQuery.esSystemType.String);
            }
        }

        public EntitySpaces.DynamicQuery.esQueryItem ScanDateIdTimeZone
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, ScanEventMetadata.ColumnNames.ScanDateIdTimeZone, EntitySpaces.DynamicQuery.esSystemType.Int32);
            }
        }

        public EntitySpaces.DynamicQuery.esQueryItem ScanEventInternalImport
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, ScanEventMetadata.ColumnNames.ScanEventInternalImport, EntitySpaces.DynamicQuery.esSystemType.Boolean);
            }
        }

        public EntitySpaces.DynamicQuery.esQueryItem ScanEventUserComment
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, ScanEventMetadata.ColumnNames.ScanEventUserComment, EntitySpaces.DynamicQuery.esSystemType.String);
            }
        }

        public EntitySpaces.DynamicQuery.esQueryItem ScanEventIdFileLocation
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, ScanEventMetadata.ColumnNames.ScanEventIdFileLocation, EntitySpaces.DynamicQuery.esSystemType.Int32);
            }
        }

        public EntitySpaces.DynamicQuery.esQueryItem ScanEventWeightCheckDescription
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, ScanEventMetadata.ColumnNames.ScanEventWeightCheckDescription, EntitySpaces.DynamicQuery.esSystemType.String);
            }
        }

        /// <summary>
        /// The length, width and height items are Double, unlike ScanEventWeight, which is declared
        /// Int16.
        /// </summary>
        public EntitySpaces.DynamicQuery.esQueryItem ScanEventWeightCheckLength
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, ScanEventMetadata.ColumnNames.ScanEventWeightCheckLength, EntitySpaces.DynamicQuery.esSystemType.Double);
            }
        }

        public EntitySpaces.DynamicQuery.esQueryItem ScanEventWeightCheckWidth
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, ScanEventMetadata.ColumnNames.ScanEventWeightCheckWidth, EntitySpaces.DynamicQuery.esSystemType.Double);
            }
        }

        public EntitySpaces.DynamicQuery.esQueryItem ScanEventWeightCheckHeight
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, ScanEventMetadata.ColumnNames.ScanEventWeightCheckHeight, EntitySpaces.DynamicQuery.esSystemType.Double);
            }
        }

        public EntitySpaces.DynamicQuery.esQueryItem ScanEventWeightCheckUom
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, ScanEventMetadata.ColumnNames.ScanEventWeightCheckUom, EntitySpaces.DynamicQuery.esSystemType.String);
            }
        }

        public EntitySpaces.DynamicQuery.esQueryItem ScanEventLengthCheckUom
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, ScanEventMetadata.ColumnNames.ScanEventLengthCheckUom, EntitySpaces.DynamicQuery.esSystemType.String);
            }
        }

        /// <summary>
        /// Declared as a plain String column, so the query treats the stored JSON as text.
        /// </summary>
        public EntitySpaces.DynamicQuery.esQueryItem ScanEventEquipmentJson
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, ScanEventMetadata.ColumnNames.ScanEventEquipmentJson, EntitySpaces.DynamicQuery.esSystemType.String);
            }
        }

        public EntitySpaces.DynamicQuery.esQueryItem ScanEventWeight
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, ScanEventMetadata.ColumnNames.ScanEventWeight, EntitySpaces.DynamicQuery.esSystemType.Int16);
            }
        }

        public EntitySpaces.DynamicQuery.esQueryItem ScanEventIdImportRule
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, ScanEventMetadata.ColumnNames.ScanEventIdImportRule, EntitySpaces.DynamicQuery.esSystemType.Int32);
            }
        }

        public EntitySpaces.DynamicQuery.esQueryItem ScanEventApiImportTag
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, ScanEventMetadata.ColumnNames.ScanEventApiImportTag, EntitySpaces.DynamicQuery.esSystemType.String);
            }
        }

        public EntitySpaces.DynamicQuery.esQueryItem ScanEventQrCode
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, ScanEventMetadata.ColumnNames.ScanEventQrCode, EntitySpaces.DynamicQuery.esSystemType.String);
            }
        }

        public EntitySpaces.DynamicQuery.esQueryItem ScanAgentIdClient
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, ScanEventMetadata.ColumnNames.ScanAgentIdClient, EntitySpaces.DynamicQuery.esSystemType.Int32);
            }
        }

        public EntitySpaces.DynamicQuery.esQueryItem IdConsignmentItem
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, ScanEventMetadata.ColumnNames.IdConsignmentItem, EntitySpaces.DynamicQuery.esSystemType.Int32);
            }
        }

        public EntitySpaces.DynamicQuery.esQueryItem IdConsignmentRowSummary
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, ScanEventMetadata.ColumnNames.IdConsignmentRowSummary, EntitySpaces.DynamicQuery.esSystemType.Int32);
            }
        }

        /// <summary>
        /// Like every other column getter, this one maps a single column name to its system type,
        /// and the type chosen here has to match the column's definition in ScanEventMetadata.
        /// </summary>
        public EntitySpaces.DynamicQuery.esQueryItem ScanBinLocation
        {
            get
            {
                return new EntitySpaces.DynamicQuery.esQueryItem(this, ScanEventMetadata.ColumnNames.ScanBinLocation, EntitySpaces.DynamicQuery.esSystemType.String);
            }
        }

        #endregion

    }
}
