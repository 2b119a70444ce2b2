/*
 * Builds filter and count queries over the CustomerInstalledPackageLogin table and chooses which
 * connection name they run on. The constructor starts on the SQL1RO name. ReadWriteDb,
 * ReadOnlyForceDb and ForceSQL1CAREWHENUSED each replace that name, and ForceDataBaseGroup stores
 * a group and resets the name to SQL1 with it. Because each call overwrites the last, setting the
 * group first and choosing the connection second keeps both.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esCustomerInstalledPackageLoginQuery : esDynamicQuery
	{
		/// <summary>
		/// Read by ReadWriteDb and ReadOnlyForceDb, and copied into the collection by its Load; 0
		/// means no group was forced.
		/// </summary>
		internal Int32 forceDatabaseGroup = 0;
	
		#region Constructor
		
		public esCustomerInstalledPackageLoginQuery()
		{
			// The group is still 0 here, so every new query starts ungrouped.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "CustomerInstalledPackageLogin", "Constructor");
		}		
		
		#endregion
		
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "CustomerInstalledPackageLogin", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "CustomerInstalledPackageLogin", "ReadOnlyForceDb");
		}

		public void ForceDataBaseGroup(Int32 databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Switches the query to the SQL1 name, not back to SQL1RO.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "CustomerInstalledPackageLogin", "ForceDataBaseGroup");
		}
		
		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 and leaves forceDatabaseGroup untouched, so a later ReadWriteDb still
			// uses the stored group.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "CustomerInstalledPackageLogin", "ForceSQL1CAREWHENUSED");
		}
		#region IMetadata MetaData
		
		protected override IMetadata Meta
		{
			get
			{
				return CustomerInstalledPackageLoginMetadata.Meta();
			}
		}
		
		#endregion
		
		public int GetRecordCount()
		{
			DateTime timeStart = DateTime.UtcNow;

			// CountAll is set only around the scalar call and cleared afterwards so the same query
			// can still load rows. If ExecuteScalar throws, the flag stays set.
			this.es.CountAll = true;

			int recordCount = (int)this.ExecuteScalar();

			this.es.CountAll = false;			
						
			DateTime timeEnd = DateTime.UtcNow;
			CustomerInstalledPackageLogin.LogDatabasePerformance(timeStart, timeEnd, QueryTypes.RecordCount, recordCount, this.es.LastQuery);

			return recordCount;
		}

		/// <summary>
		/// Each access builds a new esQueryItem bound to this query. Operators such as == turn it
		/// into Where conditions, as LoadByPrimaryKeyDynamic does.
		/// </summary>
		public esQueryItem IdCustomerInstalledPackageLogin
		{
			get { return new esQueryItem(this, CustomerInstalledPackageLoginMetadata.ColumnNames.IdCustomerInstalledPackageLogin, esSystemType.Int64); }
		} 
		
		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, CustomerInstalledPackageLoginMetadata.ColumnNames.IdClient, esSystemType.Int64); }
		} 
		
		public esQueryItem CustomerLoginUsername
		{
			get { return new esQueryItem(this, CustomerInstalledPackageLoginMetadata.ColumnNames.CustomerLoginUsername, esSystemType.String); }
		} 
		
		public esQueryItem CustomerLoginUsernameStatus
		{
			get { return new esQueryItem(this, CustomerInstalledPackageLoginMetadata.ColumnNames.CustomerLoginUsernameStatus, esSystemType.Int32); }
		} 
		
		public esQueryItem CustomerLoginEquipmentControlEnabledInWeek
		{
			get { return new esQueryItem(this, CustomerInstalledPackageLoginMetadata.ColumnNames.CustomerLoginEquipmentControlEnabledInWeek, esSystemType.Boolean); }
		} 
		
		public esQueryItem CustomerLoginVehicleMonitorControlEnabledInWeek
		{
			get { return new esQueryItem(this, CustomerInstalledPackageLoginMetadata.ColumnNames.CustomerLoginVehicleMonitorControlEnabledInWeek, esSystemType.Boolean); }
		} 
		
		public esQueryItem CustomerLoginRouteOptimizeEnabledInWeek
		{
			get { return new esQueryItem(this, CustomerInstalledPackageLoginMetadata.ColumnNames.CustomerLoginRouteOptimizeEnabledInWeek, esSystemType.Boolean); }
		} 
	}
}
