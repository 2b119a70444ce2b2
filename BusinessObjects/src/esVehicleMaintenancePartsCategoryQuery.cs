/*
 * Typed query builder for the VehicleMaintenancePartsCategory table. Each column property yields
 * an esQueryItem for building Where and OrderBy conditions, and the other methods choose the
 * connection the query runs on. The constructor starts on the read-only SQL1RO key. ReadWriteDb,
 * ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED each replace the connection name
 * through SessionData. ReadWriteDb and ReadOnlyForceDb read forceDatabaseGroup, so
 * ForceDataBaseGroup must be called before them for the group to apply. Calling ForceDataBaseGroup
 * afterwards switches the query back to SQL1.
 */
using System;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esVehicleMaintenancePartsCategoryQuery : EntitySpaces.Interfaces.esDynamicQuery
	{
		internal int forceDatabaseGroup;
	
		public esVehicleMaintenancePartsCategoryQuery()
		{
			// forceDatabaseGroup is still 0 at this point.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, @"VehicleMaintenancePartsCategory", "Constructor");
        }
        
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, @"VehicleMaintenancePartsCategory", "ReadWriteDb");
		}
		
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, @"VehicleMaintenancePartsCategory", "ReadOnlyForceDb");		
		}
        
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Sets the group and also moves the query to the read-write SQL1 key, replacing any
			// read-only choice made earlier.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, @"VehicleMaintenancePartsCategory", "ForceDataBaseGroup");
		}

        public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 whatever forceDatabaseGroup holds.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "VehicleMaintenancePartsCategory", "ForceSQL1CAREWHENUSED");
		}
        

		protected override IMetadata Meta
		{
			get
			{
				return VehicleMaintenancePartsCategoryMetadata.Meta();
			}
		}	
			
		#region GetRecordCount
		/// <summary>
		/// Gets the total records that would be returned from this query.		
		/// </summary>
		/// <remarks>This will hit the database.. Auto-generated on: 25/05/2020 00:26:34 PM </remarks>
		/// <returns>An Int32 value</returns>
		public int GetRecordCount()
		{
			DateTime startTime = DateTime.UtcNow;
			// CountAll is reset after the scalar runs, so a later Load on this same query returns
			// rows rather than a count.
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			DateTime finishTime = DateTime.UtcNow;
			VehicleMaintenancePartsCategory.LogDatabasePerformance(startTime, finishTime, QueryTypes.RecordCount, count, this.es.LastQuery);
			return count;
		}
		#endregion

		public esQueryItem IdVehicleMaintenancePartsCategory
		{
			get
			{
				// Each access creates a new item bound to this query with the column name and
				// type. The entity's key load compares one such item to the id with ==.
				return new esQueryItem(this, VehicleMaintenancePartsCategoryMetadata.ColumnNames.IdVehicleMaintenancePartsCategory, esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, VehicleMaintenancePartsCategoryMetadata.ColumnNames.IdClient, esSystemType.Int64);
			}
		} 
		
		public esQueryItem VehicleMaintenancePartsCategoryTitle
		{
			get
			{
				return new esQueryItem(this, VehicleMaintenancePartsCategoryMetadata.ColumnNames.VehicleMaintenancePartsCategoryTitle, esSystemType.String);
			}
		} 
		
		public esQueryItem VehicleMaintenancePartsCategoryGroup
		{
			get
			{
				return new esQueryItem(this, VehicleMaintenancePartsCategoryMetadata.ColumnNames.VehicleMaintenancePartsCategoryGroup, esSystemType.Int32);
			}
		} 
		
		public esQueryItem VehicleMaintenancePartsCategoryStatus
		{
			get
			{
				return new esQueryItem(this, VehicleMaintenancePartsCategoryMetadata.ColumnNames.VehicleMaintenancePartsCategoryStatus, esSystemType.Int32);
			}
		} 
		
	}
}
