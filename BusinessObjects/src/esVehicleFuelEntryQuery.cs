/*
 * Base query for the VehicleFuelEntry table. It chooses a named SQL connection through
 * SessionData, exposes each column as a typed esQueryItem for building conditions, and can count
 * matching rows with the timing logged. The constructor starts on the SQL1RO connection with
 * database group 0. ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED
 * each overwrite the connection name, so the last one called before execution decides where the
 * query runs. Column metadata comes from the shared VehicleFuelEntryMetadata instance.
 */
using System;
using DataAccess;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esVehicleFuelEntryQuery : esDynamicQuery
	{
		/// <summary>
		/// Database group passed to GetSqlConnName. It stays 0 until ForceDataBaseGroup sets it,
		/// including while the constructor runs.
		/// </summary>
		internal int forceDatabaseGroup;
		
		public esVehicleFuelEntryQuery() : base()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "VehicleFuelEntry", "Constructor"); 
		}


        /// <summary>
        /// Uses the stored group, so call ForceDataBaseGroup first if a non-zero group is wanted.
        /// </summary>
        public void ReadWriteDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "VehicleFuelEntry", "ReadWriteDb");
        }
        
        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "VehicleFuelEntry", "ReadOnlyForceDb");
        }

		/// <summary>
		/// Stores the group for later ReadWriteDb or ReadOnlyForceDb calls and also switches the
		/// connection to SQL1, replacing the SQL1RO name set by the constructor.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
		    forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "VehicleFuelEntry", "ForceDataBaseGroup"); 
		}

        public void ForceSQL1CAREWHENUSED()
        {
            // Always passes group 0, whatever forceDatabaseGroup holds.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "VehicleFuelEntry", "ForceSQL1CAREWHENUSED");
        }
				
		override protected IMetadata Meta
		{
			get
			{
				return VehicleFuelEntryMetadata.Meta();
			}
		}	
		
		
		/// <summary>
		/// Turns CountAll on so that ExecuteScalar returns the row count, then turns it off so the
		/// same query object can still load rows. The count is logged with the start and end UTC
		/// times and the last SQL text.
		/// </summary>
		public int GetRecordCount() 
		{
			DateTime s = DateTime.UtcNow;
			this.es.CountAll = true;
			int r = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			DateTime e = DateTime.UtcNow;
			VehicleFuelEntry.LogDatabasePerformance(s, e, DataAccess.QueryTypes.RecordCount, r, this.es.LastQuery);
			return r;
		}
		
		/// <summary>
		/// Each access returns a new esQueryItem bound to this query. The esSystemType given here
		/// must match the column's type in VehicleFuelEntryMetadata.
		/// </summary>
		public esQueryItem IdVehicleFuelEntry
		{
			get
			{
				return new esQueryItem(this, VehicleFuelEntryMetadata.ColumnNames.IdVehicleFuelEntry, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, VehicleFuelEntryMetadata.ColumnNames.IdClient, esSystemType.Int64);
			}
		} 
		
		public esQueryItem FuelDayOfMonth
		{
			get
			{
				return new esQueryItem(this, VehicleFuelEntryMetadata.ColumnNames.FuelDayOfMonth, esSystemType.String);
			}
		} 
		
		public esQueryItem VehicleTitle
		{
			get
			{
				return new esQueryItem(this, VehicleFuelEntryMetadata.ColumnNames.VehicleTitle, esSystemType.String);
			}
		} 
		
		public esQueryItem VehicleOdometer
		{
			get
			{
				return new esQueryItem(this, VehicleFuelEntryMetadata.ColumnNames.VehicleOdometer, esSystemType.String);
			}
		} 
		
		public esQueryItem FuelRate
		{
			get
			{
				return new esQueryItem(this, VehicleFuelEntryMetadata.ColumnNames.FuelRate, esSystemType.String);
			}
		} 
		
		public esQueryItem FuelVolume
		{
			get
			{
				return new esQueryItem(this, VehicleFuelEntryMetadata.ColumnNames.FuelVolume, esSystemType.String);
			}
		} 
		
		public esQueryItem FuelCost
		{
			get
			{
				return new esQueryItem(this, VehicleFuelEntryMetadata.ColumnNames.FuelCost, esSystemType.String);
			}
		} 
		
		public esQueryItem ValidationResult
		{
			get
			{
				return new esQueryItem(this, VehicleFuelEntryMetadata.ColumnNames.ValidationResult, esSystemType.String);
			}
		} 
		
		public esQueryItem ValidationWarningOnly
		{
			get
			{
				return new esQueryItem(this, VehicleFuelEntryMetadata.ColumnNames.ValidationWarningOnly, esSystemType.String);
			}
		} 
		
		public esQueryItem IdVehicle
		{
			get
			{
				return new esQueryItem(this, VehicleFuelEntryMetadata.ColumnNames.IdVehicle, esSystemType.Int64);
			}
		} 
		
		public esQueryItem VehOdometerChecksOnly
		{
			get
			{
				return new esQueryItem(this, VehicleFuelEntryMetadata.ColumnNames.VehOdometerChecksOnly, esSystemType.Int32);
			}
		} 
		
		public esQueryItem VehDayOfMonthChecksOnly
		{
			get
			{
				return new esQueryItem(this, VehicleFuelEntryMetadata.ColumnNames.VehDayOfMonthChecksOnly, esSystemType.Int32);
			}
		} 
		
	}
}
