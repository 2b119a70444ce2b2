/*
 * Builds EntitySpaces dynamic queries over the VehicleFuel table and chooses which named SQL
 * connection each query runs on. A new query starts on the read-only connection, and the switch
 * methods rename the connection through SessionData, passing a connection kind, the stored group
 * and the caller's name. Column properties hand out query items typed to match the metadata, and
 * GetRecordCount times and logs a count.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esVehicleFuelQuery : esDynamicQuery
	{
		protected override IMetadata Meta
        {
            get { return BusinessObjects.VehicleFuelMetadata.Meta(); }
        }

        /// <summary>
        /// Set only by ForceDataBaseGroup and read by the collection's Load to adopt the query's
        /// group.
        /// </summary>
        internal int forceDatabaseGroup = 0;

        public esVehicleFuelQuery()
        {
            // forceDatabaseGroup is still 0 here, so every new query starts on the default group's
            // read-only SQL1RO connection.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, this.forceDatabaseGroup, "VehicleFuel", "Constructor");
        }

        public void ReadWriteDb()
        {
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "VehicleFuel", "ReadWriteDb");
        }

        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, this.forceDatabaseGroup, "VehicleFuel", "ReadOnlyForceDb");
        }

        /// <summary>
        /// Stores the group and also moves the query to the read-write SQL1 connection, replacing
        /// any earlier read-only choice; calling ReadOnlyForceDb afterwards returns to read-only on
        /// the new group.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "VehicleFuel", "ForceDataBaseGroup");
        }

        /// <summary>
        /// Unlike ReadOnlyForceDb, passes group 0 regardless of forceDatabaseGroup and leaves that
        /// field unchanged.
        /// </summary>
        public void ForceSQL1CAREWHENUSED()
        {
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "VehicleFuel", "ForceSQL1CAREWHENUSED");
        }

		public int GetRecordCount()
		{
			DateTime t1 = DateTime.UtcNow;

			// CountAll is reset after the scalar call so the same query can later load rows
			// instead of a count.
			this.es.CountAll = true;
			int val = (int)this.ExecuteScalar();
			this.es.CountAll = false;

			DateTime t2 = DateTime.UtcNow;

			VehicleFuel.LogDatabasePerformance(t1, t2, QueryTypes.RecordCount, val, this.es.LastQuery);

			return val;
		}

		/// <summary>
		/// Each column property returns a new item bound to this query, with the type given in the
		/// metadata.
		/// </summary>
		public esQueryItem IdVehicleFuel
		{
			get { return new esQueryItem(this, VehicleFuelMetadata.ColumnNames.IdVehicleFuel, esSystemType.Int64); }
		}

		public esQueryItem IdVehicle
		{
			get { return new esQueryItem(this, VehicleFuelMetadata.ColumnNames.IdVehicle, esSystemType.Int64); }
		}

		public esQueryItem VehicleFuelCreatedDate
		{
			get { return new esQueryItem(this, VehicleFuelMetadata.ColumnNames.VehicleFuelCreatedDate, esSystemType.DateTime); }
		}

		public esQueryItem VehicleFuelCreatedIdUser
		{
			get { return new esQueryItem(this, VehicleFuelMetadata.ColumnNames.VehicleFuelCreatedIdUser, esSystemType.Int64); }
		}

		public esQueryItem VehicleFuelDate
		{
			get { return new esQueryItem(this, VehicleFuelMetadata.ColumnNames.VehicleFuelDate, esSystemType.DateTime); }
		}

		/// <summary>
		/// Odometer is typed as a string, so ordering and comparisons on it follow text order, e.g.
		/// "900" sorts after "1000".
		/// </summary>
		public esQueryItem VehicleFuelOdometer
		{
			get { return new esQueryItem(this, VehicleFuelMetadata.ColumnNames.VehicleFuelOdometer, esSystemType.String); }
		}

		public esQueryItem VehicleFuelRate
		{
			get { return new esQueryItem(this, VehicleFuelMetadata.ColumnNames.VehicleFuelRate, esSystemType.Decimal); }
		}

		public esQueryItem VehicleFuelCost
		{
			get { return new esQueryItem(this, VehicleFuelMetadata.ColumnNames.VehicleFuelCost, esSystemType.Decimal); }
		}

		public esQueryItem VehicleFuelVolume
		{
			get { return new esQueryItem(this, VehicleFuelMetadata.ColumnNames.VehicleFuelVolume, esSystemType.Decimal); }
		}

		public esQueryItem VehicleFuelStatus
		{
			get { return new esQueryItem(this, VehicleFuelMetadata.ColumnNames.VehicleFuelStatus, esSystemType.Int32); }
		}

	}
}
