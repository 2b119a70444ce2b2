/*
 * Base query type for the VehicleLoginHistory table. Its properties hand out filter items for each
 * column, and its methods choose which named SQL connection the query runs on. GetSqlConnName
 * builds that name from a connection kind, the forced database group and the table name. The
 * constructor starts on the read-only kind, and each later call to ReadWriteDb, ReadOnlyForceDb,
 * ForceDataBaseGroup or ForceSQL1CAREWHENUSED replaces the name, so the last call wins.
 */
using DataAccess;
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public abstract class esVehicleLoginHistoryQuery : esDynamicQuery
	{
		/// <summary>
		/// Zero means no group is forced. When the query's value is 0, the collection's Load gives
		/// the query the collection's own group instead, and it then copies the query's group back
		/// to itself and its entities.
		/// </summary>
		internal int forceDatabaseGroup = 0;
	
		public esVehicleLoginHistoryQuery()
		{
			// Field initializers run before the constructor body, so the group passed here is
			// always 0.
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "VehicleLoginHistory", "Constructor");	
		}
		
		public void ReadWriteDb()
		{
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "VehicleLoginHistory", "ReadWriteDb");	
		}
		
		public void ReadOnlyForceDb()
		{
			// Keeps the current group but changes the connection kind. For example, calling
			// ForceDataBaseGroup and then ReadOnlyForceDb gives a forced group on the SQL1RO_Force
			// kind.
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "VehicleLoginHistory", "ReadOnlyForceDb");	
		
		}
	
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			// This also switches to the SQL1 kind, replacing any read-only choice made earlier. To
			// stay on another kind, call its method after this one.
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "VehicleLoginHistory", "ForceDataBaseGroup");
		}
	
		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 and leaves forceDatabaseGroup unchanged, so a later ReadWriteDb or
			// ReadOnlyForceDb call reapplies any group set before.
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "VehicleLoginHistory", "ForceSQL1CAREWHENUSED");
		}
	
		override protected IMetadata Meta
		{
			get 
			{
				return VehicleLoginHistoryMetadata.Meta();
			}
		}		
		
		#region RecordCount
		
		public int GetRecordCount()
		{
			DateTime startTime = DateTime.UtcNow;
			
			es.CountAll = true;
			int count = (int)ExecuteScalar();
			// Resetting CountAll lets the same query load rows afterwards instead of a count.
			es.CountAll = false;
			
			DateTime finishTime = DateTime.UtcNow;
			VehicleLoginHistory.LogDatabasePerformance(startTime, finishTime, QueryTypes.RecordCount, count, this.es.LastQuery);
			
			return count;
		}
		
		#endregion

		#region Parameters

		#region IdVehicleLoginHistory
	
		/// <summary>
		/// Maps to VehicleLoginHistory.IdVehicleLoginHistory
		/// </summary>
		public esQueryItem IdVehicleLoginHistory
		{
			get
			{
				// Each read builds a new item bound to this query, typed with the same
				// esSystemType as the column's entry in VehicleLoginHistoryMetadata.
				return new esQueryItem(this, VehicleLoginHistoryMetadata.ColumnNames.IdVehicleLoginHistory, esSystemType.Int64);
			}
		} 

		#endregion

		#region IdDevice
	
		/// <summary>
		/// Maps to VehicleLoginHistory.IdDevice
		/// </summary>
		public esQueryItem IdDevice
		{
			get
			{
				return new esQueryItem(this, VehicleLoginHistoryMetadata.ColumnNames.IdDevice, esSystemType.Int64);
			}
		} 

		#endregion

		#region IdUser
	
		/// <summary>
		/// Maps to VehicleLoginHistory.IdUser
		/// </summary>
		public esQueryItem IdUser
		{
			get
			{
				return new esQueryItem(this, VehicleLoginHistoryMetadata.ColumnNames.IdUser, esSystemType.Int64);
			}
		} 

		#endregion

		#region VehicleLoginHistoryDateTime
	
		/// <summary>
		/// Maps to VehicleLoginHistory.VehicleLoginHistoryDateTime
		/// </summary>
		public esQueryItem VehicleLoginHistoryDateTime
		{
			get
			{
				return new esQueryItem(this, VehicleLoginHistoryMetadata.ColumnNames.VehicleLoginHistoryDateTime, esSystemType.DateTime);
			}
		} 

		#endregion

		#region VehicleLoginHistoryLat
	
		/// <summary>
		/// Maps to VehicleLoginHistory.VehicleLoginHistoryLat
		/// </summary>
		public esQueryItem VehicleLoginHistoryLat
		{
			get
			{
				// Latitude and longitude are string columns, so filters on them compare text
				// rather than numbers.
				return new esQueryItem(this, VehicleLoginHistoryMetadata.ColumnNames.VehicleLoginHistoryLat, esSystemType.String);
			}
		} 

		#endregion

		#region VehicleLoginHistoryLong
	
		/// <summary>
		/// Maps to VehicleLoginHistory.VehicleLoginHistoryLong
		/// </summary>
		public esQueryItem VehicleLoginHistoryLong
		{
			get
			{
				return new esQueryItem(this, VehicleLoginHistoryMetadata.ColumnNames.VehicleLoginHistoryLong, esSystemType.String);
			}
		} 

		#endregion

		#region VehicleLoginHistoryStatus
	
		/// <summary>
		/// Maps to VehicleLoginHistory.VehicleLoginHistoryStatus
		/// </summary>
		public esQueryItem VehicleLoginHistoryStatus
		{
			get
			{
				return new esQueryItem(this, VehicleLoginHistoryMetadata.ColumnNames.VehicleLoginHistoryStatus, esSystemType.Int32);
			}
		} 

		#endregion

		#region IdClient
	
		/// <summary>
		/// Maps to VehicleLoginHistory.IdClient
		/// </summary>
		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, VehicleLoginHistoryMetadata.ColumnNames.IdClient, esSystemType.Int64);
			}
		} 

		#endregion

		#region IdVehicle
	
		/// <summary>
		/// Maps to VehicleLoginHistory.IdVehicle
		/// </summary>
		public esQueryItem IdVehicle
		{
			get
			{
				return new esQueryItem(this, VehicleLoginHistoryMetadata.ColumnNames.IdVehicle, esSystemType.Int64);
			}
		} 

		#endregion
		
		#endregion
		
	}



}
