/*
 * Abstract EntitySpaces dynamic query over the DeviceClientSettings columns that also chooses
 * which named SQL connection it runs on. The constructor resolves the read-only SQL1RO name.
 * ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED each overwrite
 * Connection.Name, so the last of them called before execution decides the connection.
 * GetRecordCount runs the query as a count and then restores normal row loading. The column
 * properties hand out esQueryItem objects for building Select, Where and OrderBy clauses.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esDeviceClientSettingsQuery : esDynamicQuery
	{
		public esDeviceClientSettingsQuery() 
		{
			// forceDatabaseGroup is still 0 at this point, so the read-only name is resolved for
			// the default group.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, this.forceDatabaseGroup, "DeviceClientSettings", "Constructor");
		}
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Switches to the read-write SQL1 name but keeps whatever group ForceDataBaseGroup stored.
		/// For example, after ForceDataBaseGroup(3) this resolves SQL1 with group 3.
		/// </summary>
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "DeviceClientSettings", "ReadWriteDb");
		}
		/// <summary>
		/// Uses SQL1RO_Force with the stored group. Calling it after ForceDataBaseGroup keeps the
		/// group but replaces the SQL1 name that method set.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, this.forceDatabaseGroup, "DeviceClientSettings", "ReadOnlyForceDb");
		}
		/// <summary>
		/// Stores the group and moves the query to SQL1. The collection's paging and Load methods
		/// read forceDatabaseGroup back from here.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "DeviceClientSettings", "ForceDataBaseGroup");
		}
		/// <summary>
		/// Passes a literal 0 and leaves forceDatabaseGroup unchanged. A later ReadWriteDb or
		/// ReadOnlyForceDb therefore resolves with the stored group again.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "DeviceClientSettings", "ForceSQL1CAREWHENUSED");
		}
		protected override IMetadata Meta
		{
			get { return DeviceClientSettingsMetadata.Meta(); }
		}

		

		// GetRecordCount Function
		public int GetRecordCount()
		{
			DateTime queryStart = DateTime.UtcNow;
            
			// CountAll makes ExecuteScalar return a row count instead of rows.
			this.es.CountAll = true;

			// The scalar is unboxed as Int32. If ExecuteScalar throws, the reset below is not
			// reached and CountAll stays true on this instance.
			int retVal = (Int32)this.ExecuteScalar();
            
			// Clearing CountAll lets the same query instance be used afterwards to load rows.
			this.es.CountAll = false;
			
			DateTime queryEnd = DateTime.UtcNow;
			// LastQuery here is this query's own text, logged together with the count.
			DeviceClientSettings.LogDatabasePerformance(queryStart, queryEnd, QueryTypes.RecordCount, retVal, this.es.LastQuery );
			
			return retVal;
		}
		

		#region Query Properties

		/// <summary>
		/// Each getter builds a new esQueryItem bound to this query, with a column name string and
		/// esSystemType. The string has to match the column name exactly as stored, because it is
		/// what ends up in the generated SQL.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem IdDeviceClientSettings
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdDeviceClientSettings", esSystemType.Int32); }
		} 
		
		/// <summary>
		/// Int32 id column. IdDeviceClientSettings, IdDevice, IdClient and DeviceCurrentIdVehicle
		/// are the Int32 items in this query.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem IdDevice
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdDevice", esSystemType.Int32); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem IdClient
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "IdClient", esSystemType.Int32); }
		} 
		
		/// <summary>
		/// The first of the Boolean flag columns, which make up most of the items below.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem DeviceAllowQuickLogin
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeviceAllowQuickLogin", esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem MobileToUploadDatabase
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "MobileToUploadDatabase", esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem MobileToDownloadDatabase
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "MobileToDownloadDatabase", esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DeviceAllowNavigationDirections
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeviceAllowNavigationDirections", esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DeviceLiveScansWhenLoading
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeviceLiveScansWhenLoading", esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DeviceForceLoginPage
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeviceForceLoginPage", esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DeviceExtraChargesBeforeSignature
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeviceExtraChargesBeforeSignature", esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DeviceAllowSubDockets
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeviceAllowSubDockets", esSystemType.Boolean); }
		} 
		
		/// <summary>
		/// The only Int16 column in this query, so comparison values should fit that range, from
		/// -32768 to 32767.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem DeviceGpsReadingSeconds
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeviceGpsReadingSeconds", esSystemType.Int16); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DeviceEnableTimeZoneSet
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeviceEnableTimeZoneSet", esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DeviceUpdateLatestVersion
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeviceUpdateLatestVersion", esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DeviceAllowDeleteFromLoadVehicle
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeviceAllowDeleteFromLoadVehicle", esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DeviceLoadViaItemScans
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeviceLoadViaItemScans", esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DeviceCaptureFailedOnDeliveryScans
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeviceCaptureFailedOnDeliveryScans", esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DeviceAllowDuplicateScans
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeviceAllowDuplicateScans", esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DeviceAllowClearFromDeliveryPage
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeviceAllowClearFromDeliveryPage", esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DeviceForceVehicleLogin
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeviceForceVehicleLogin", esSystemType.Boolean); }
		} 
		
		/// <summary>
		/// Int32, unlike the Boolean flags around it.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem DeviceCurrentIdVehicle
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeviceCurrentIdVehicle", esSystemType.Int32); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DeviceAllowLoadViaDelPage
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeviceAllowLoadViaDelPage", esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DeviceAllowLoadViaConNum
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeviceAllowLoadViaConNum", esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DeviceSearchConsignmentOverManifest
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeviceSearchConsignmentOverManifest", esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DeviceAllowReWeights
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeviceAllowReWeights", esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DeviceAllowReBarcode
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeviceAllowReBarcode", esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DeviceAllowEquipmentModule
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeviceAllowEquipmentModule", esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DeviceAllowVehicleMonitorModule
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeviceAllowVehicleMonitorModule", esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DeviceAllowOptimalRouteModule
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeviceAllowOptimalRouteModule", esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DeviceValidateLinehaulScans
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeviceValidateLinehaulScans", esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DeviceValidateDepotInScans
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeviceValidateDepotInScans", esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DeviceEnableHeadportSet
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeviceEnableHeadportSet", esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DeviceAllowVehicleDetailViewEdit
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeviceAllowVehicleDetailViewEdit", esSystemType.Boolean); }
		} 
		
		/// <summary>
		/// The column name string is kept exactly as spelled, since it must match the stored
		/// column.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem DeviceDisableScanLoadRetrevial
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeviceDisableScanLoadRetrevial", esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DeviceAllowReWeightsPU
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeviceAllowReWeightsPU", esSystemType.Boolean); }
		} 
		
		/// <summary>
		/// Spelled the same way as DeviceDisableScanLoadRetrevial for the same reason.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem DeviceWarnScanLoadRetrevial
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeviceWarnScanLoadRetrevial", esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DeviceMonitorDriverEquipment
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeviceMonitorDriverEquipment", esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DeviceAllowEasyReturnDepotCons
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeviceAllowEasyReturnDepotCons", esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DeviceShutDownApplication
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeviceShutDownApplication", esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DeviceLimitLinehaulToAssignVeh
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeviceLimitLinehaulToAssignVeh", esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DeviceForcePasswordClear
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeviceForcePasswordClear", esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DeviceValidateAllScans
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeviceValidateAllScans", esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DeviceDontAllowEasyMarkFullDelivery
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeviceDontAllowEasyMarkFullDelivery", esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DeviceWarnDriverOnsite15min
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeviceWarnDriverOnsite15min", esSystemType.Boolean); }
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DeviceFormBeforeReturnDepot
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeviceFormBeforeReturnDepot", esSystemType.Boolean); }
		} 
		
		/// <summary>
		/// A new column would be added here in the same pattern, with its name string and
		/// esSystemType matching the stored column.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem DeviceCaptBarcodesInSub
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeviceCaptBarcodesInSub", esSystemType.Boolean); }
		} 
		
		#endregion
		
	}
}
