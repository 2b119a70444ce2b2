/*
 * Builds typed column items for VehicleAlerts queries and chooses which named SQL connection the
 * query runs on. The constructor starts on the read-only connection. Each of the other connection
 * methods replaces the connection name, so the last one called wins. Column metadata comes from
 * the shared VehicleAlertsMetadata instance.
 */
using System;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esVehicleAlertsQuery : esDynamicQuery
	{
		/// <summary>
		/// Zero until ForceDataBaseGroup sets it, so the constructor always passes group 0.
		/// </summary>
		internal int forceDatabaseGroup;
		public esVehicleAlertsQuery() : base()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "VehicleAlerts", "Constructor");
		}

		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "VehicleAlerts", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "VehicleAlerts", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Stores the group for later ReadWriteDb and ReadOnlyForceDb calls and also switches to
		/// the SQL1 connection, which replaces a read-only choice made earlier.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "VehicleAlerts", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Passes group 0 directly and leaves forceDatabaseGroup unchanged, so a later ReadWriteDb
		/// still uses the stored group.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "VehicleAlerts", "ForceSQL1CAREWHENUSED");
		}

		#region Parameters
		
		protected override IMetadata Meta
		{
			get { return VehicleAlertsMetadata.Meta(); }
		}
		#endregion
		
		#region Statics
		
		public int GetRecordCount()
		{
			DateTime queryStart = DateTime.UtcNow;
			
			// CountAll turns the query into a count for this one ExecuteScalar. The unboxing cast
			// needs the scalar to come back as an Int32, and an exception here skips both the
			// reset and the log.
			this.es.CountAll = true;
			int retVal = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			
			DateTime queryStop = DateTime.UtcNow;
			
			// Logs the UTC start and stop times, the count as the row figure, and the generated
			// SQL from LastQuery.
			VehicleAlerts.LogDatabasePerformance(queryStart, queryStop, DataAccess.QueryTypes.RecordCount, retVal, this.es.LastQuery);
			
			return retVal;
		}
		#endregion	
			
		#region Columns

		/// <summary>
		/// Each getter returns a new esQueryItem tied to this query, carrying the column name and
		/// system type that match VehicleAlertsMetadata.
		/// </summary>
		public esQueryItem IdVehicleAlerts
		{
			get { return new esQueryItem(this, VehicleAlertsMetadata.ColumnNames.IdVehicleAlerts, esSystemType.Int64); }
		} 
		
		public esQueryItem IdVehicle
		{
			get { return new esQueryItem(this, VehicleAlertsMetadata.ColumnNames.IdVehicle, esSystemType.Int64); }
		} 
		
		public esQueryItem VehicleAlertType
		{
			get { return new esQueryItem(this, VehicleAlertsMetadata.ColumnNames.VehicleAlertType, esSystemType.Int32); }
		} 
		
		public esQueryItem VehicleAlertCreatedDate
		{
			get { return new esQueryItem(this, VehicleAlertsMetadata.ColumnNames.VehicleAlertCreatedDate, esSystemType.DateTime); }
		} 
		
		public esQueryItem VehicleAlertCreatedIdUser
		{
			get { return new esQueryItem(this, VehicleAlertsMetadata.ColumnNames.VehicleAlertCreatedIdUser, esSystemType.Int64); }
		} 
		
		public esQueryItem VehicleAlertTitle
		{
			get { return new esQueryItem(this, VehicleAlertsMetadata.ColumnNames.VehicleAlertTitle, esSystemType.String); }
		} 
		
		public esQueryItem VehicleAlertAdditionalNumber
		{
			get { return new esQueryItem(this, VehicleAlertsMetadata.ColumnNames.VehicleAlertAdditionalNumber, esSystemType.String); }
		} 
		
		public esQueryItem VehicleAlertStatus
		{
			get { return new esQueryItem(this, VehicleAlertsMetadata.ColumnNames.VehicleAlertStatus, esSystemType.Int32); }
		} 
		
		public esQueryItem VehicleAlertDaysBefore
		{
			get { return new esQueryItem(this, VehicleAlertsMetadata.ColumnNames.VehicleAlertDaysBefore, esSystemType.Int32); }
		} 
		
		public esQueryItem VehicleAlertDefaultEmail
		{
			get { return new esQueryItem(this, VehicleAlertsMetadata.ColumnNames.VehicleAlertDefaultEmail, esSystemType.String); }
		} 
		
		public esQueryItem VehicleAlertNotes
		{
			get { return new esQueryItem(this, VehicleAlertsMetadata.ColumnNames.VehicleAlertNotes, esSystemType.String); }
		} 
		
		public esQueryItem VehicleAlertDueDate
		{
			get { return new esQueryItem(this, VehicleAlertsMetadata.ColumnNames.VehicleAlertDueDate, esSystemType.DateTime); }
		} 
		
		#endregion
	}
}
