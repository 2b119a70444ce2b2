/*
 * Builds filters and counts over the VehicleMaintenanceFiles table and picks the connection they
 * run on. A new query starts on the SQL1RO name for group 0. ReadWriteDb, ReadOnlyForceDb and
 * ForceDataBaseGroup recompute the name from the stored group, so the group is set before choosing
 * the connection kind. The column properties supply typed items for Where and OrderBy.
 */
using System;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
	
namespace BusinessObjects
{
	[Serializable]
	public abstract class esVehicleMaintenanceFilesQuery : esDynamicQuery
	{
		public esVehicleMaintenanceFilesQuery() : base()
		{
	
			// forceDatabaseGroup is 0 here because field initializers run first.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO,this.forceDatabaseGroup,"VehicleMaintenanceFiles","Constructor");
	
		}
	
		/// <summary>
		/// Read by the connection methods below and by the collection's Load.
		/// </summary>
		internal int forceDatabaseGroup = 0;
	
		#region ReadWriteDb/ReadOnlyDb/ForceSQL1CAREWHENUSED Methods
		
		/// <summary>
		/// Method to force EntitySpaces to use the Read-Write Database Instance/Server, 
		/// overriding the EntityCollection's original connection. Use with caution.
		/// </summary>
		public void ReadWriteDb()
		{
			// Uses the stored group, so ForceDataBaseGroup goes first when both are needed.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "VehicleMaintenanceFiles","ReadWriteDb");
		}

		/// <summary>
		/// Method to force EntitySpaces to use the Read-Only Database Instance/Server, 
		/// overriding the EntityCollection's original connection. Use with caution.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "VehicleMaintenanceFiles","ReadOnlyForceDb");
		}
		
		/// <summary>
		/// Method to force the default Database Instance/Server, 
		/// ignoring any database group. Use with caution.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 without clearing forceDatabaseGroup, so later connection calls use
			// the stored group again.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "VehicleMaintenanceFiles","ForceSQL1CAREWHENUSED");
		}

		/// <summary>
		/// Forces EntitySpaces to use a non-default Database Instance/Server for the query.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Always switches to the SQL1 name, undoing an earlier ReadOnlyForceDb; call it before
			// picking the connection kind.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "VehicleMaintenanceFiles","ForceDataBaseGroup");
		}
	
		#endregion
		
		#region Protected Members
		
		override protected IMetadata Meta 
		{ 
			get { return VehicleMaintenanceFilesMetadata.Meta(); } 
		}
		
		#endregion

		#region GetRecordCount Method with Where Parameters
		public int GetRecordCount()
		{
			DateTime timerStart = DateTime.UtcNow;
			
			// CountAll is turned off after the scalar so the same query can later load rows; if
			// ExecuteScalar throws, it stays on.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;
	
			DateTime timerStop = DateTime.UtcNow;
	
			VehicleMaintenanceFiles.LogDatabasePerformance(timerStart, timerStop, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
			
			return count;
		}	
		#endregion

		#region Properites
		
		public esQueryItem IdVehicleMaintenanceFiles
		{
			// Each access builds a new esQueryItem whose name and esSystemType match the entity
			// column of the same name.
			get { return new esQueryItem(this, "IdVehicleMaintenanceFiles", esSystemType.Int64); }
		} 
		
		public esQueryItem IdVehicleMaintenance
		{
			get { return new esQueryItem(this, "IdVehicleMaintenance", esSystemType.Int64); }
		} 
		
		public esQueryItem IdFileLocation
		{
			get { return new esQueryItem(this, "IdFileLocation", esSystemType.Int64); }
		} 
		
		public esQueryItem VehicleMaintenanceFileTitle
		{
			get { return new esQueryItem(this, "VehicleMaintenanceFileTitle", esSystemType.String); }
		} 
		
		public esQueryItem VehicleMaintenanceFileNotes
		{
			get { return new esQueryItem(this, "VehicleMaintenanceFileNotes", esSystemType.String); }
		} 
		
		public esQueryItem VehicleMaintenanceFileCreatedDate
		{
			get { return new esQueryItem(this, "VehicleMaintenanceFileCreatedDate", esSystemType.DateTime); }
		} 
		
		public esQueryItem VehicleMaintenanceFileCreatedIdUser
		{
			get { return new esQueryItem(this, "VehicleMaintenanceFileCreatedIdUser", esSystemType.Int64); }
		} 
		
		public esQueryItem VehicleMaintenanceFileStatus
		{
			get { return new esQueryItem(this, "VehicleMaintenanceFileStatus", esSystemType.Int32); }
		} 
		
		#endregion
		
	}
}
