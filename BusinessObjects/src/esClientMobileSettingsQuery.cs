/*
 * Builds and runs database queries over the ClientMobileSettings columns and picks which named
 * connection each query uses. The constructor starts every query on the read-only SQL1RO key.
 * ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and ForceSQL1CAREWHENUSED each replace the
 * connection name through the same SessionData lookup, so whichever of them runs last decides
 * where the query goes. The forced group stored here is read back by the collection's Load, which
 * adopts it and pushes it onto every loaded entity. The column properties give typed handles to
 * each column of the table.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;


namespace BusinessObjects
{
	[Serializable]
	abstract public class esClientMobileSettingsQuery : esDynamicQuery
	{
		#region Housekeeping methods
		
		/// <summary>
		/// Holds the group chosen by ForceDataBaseGroup and stays DatabaseGroup.None otherwise.
		/// That includes the constructor, because this initializer runs before it. It is internal
		/// so the collection's Load can copy it onto itself.
		/// </summary>
		internal int forceDatabaseGroup = (int)DataAccess.DatabaseGroup.None;
		
		/// <summary>
		/// Set default connection.
		/// </summary>
		public esClientMobileSettingsQuery()
		{
			// Every new query starts on the SQL1RO key with no forced group. The last two
			// arguments are the literal table and method names passed to the lookup.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "ClientMobileSettings", "Constructor");
		}
		
		/// <summary>
		/// This function sets the sql connection to the read/write database.
		/// </summary>
		public void ReadWriteDb()
		{
			// Switches to the SQL1 key, the one the collection's constructor also uses, and keeps
			// whatever group is stored at the moment of the call. Forcing a group afterwards
			// recomputes the name.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientMobileSettings", "ReadWriteDb");			
		}
		
		/// <summary>
		/// This function sets the sql connection to the forced read only database.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			// Uses the SQL1RO_Force key with the current group. If both a forced group and this
			// key are wanted, call ForceDataBaseGroup first, because ForceDataBaseGroup resets the
			// key to SQL1.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "ClientMobileSettings", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Forcing the dynamic query object to use one database.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The group is stored before the lookup so the new name is computed from it.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// The key here is SQL1 in every case, so this discards an earlier read-only choice
			// made by the constructor or by ReadOnlyForceDb.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientMobileSettings", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Forcing the dynamic query object to use the main / primary database
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			// Passes DatabaseGroup.None to the lookup whatever group is stored, and leaves
			// forceDatabaseGroup unchanged. A collection loading this query still adopts any group
			// set earlier, even though this connection name ignored it.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, (int)DataAccess.DatabaseGroup.None, "ClientMobileSettings", "ForceSQL1CAREWHENUSED");
		}
		
		/// <summary>
		/// Supplies the framework with the ClientMobileSettings metadata for this table's columns,
		/// the same metadata the collection returns from its own Meta.
		/// </summary>
		override protected IMetadata Meta
		{
			get
			{
				return ClientMobileSettingsMetadata.Meta();
			}
		}

		/// <summary>
		/// Gets the total number of records represented by the query.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime t1 = DateTime.UtcNow;
			// CountAll makes the next execution return a count of the rows matching the query's
			// current conditions instead of the rows themselves.
			this.es.CountAll = true;
			Object executeScalar = this.ExecuteScalar();
			// The scalar is unboxed straight to int. A null result throws NullReferenceException,
			// and a boxed value of another type, such as a long, throws InvalidCastException.
			int count = (int)executeScalar;
			// Cleared again so a later load or execute on this same query is no longer in count
			// mode. It is not cleared if the execute or the cast above throws.
			this.es.CountAll = false;
			DateTime t2 = DateTime.UtcNow;
			// Logs the elapsed time and the count under QueryTypes.RecordCount, along with the
			// last query text the framework recorded for this query.
			ClientMobileSettings.LogDatabasePerformance(t1, t2, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
			return count;
		}
		#endregion

		#region esQueryItem Members

		/// <summary>
		/// Each column property builds a new esQueryItem on every read, tied to this query. The
		/// string and the esSystemType, not the property name, identify the column and how its
		/// values are typed.
		/// </summary>
		public esQueryItem IdClientMobileSettings 
		{ 
			get 
			{ 
				return new esQueryItem(this, "IdClientMobileSettings", esSystemType.Int64); 
			} 
		} 
		
		/// <summary>
		/// Int64, like IdClientMobileSettings above, so comparisons should use long values.
		/// </summary>
		public esQueryItem IdClient 
		{ 
			get 
			{ 
				return new esQueryItem(this, "IdClient", esSystemType.Int64); 
			} 
		} 
		
		public esQueryItem ClientMobileSettingExtraChargesBeforeSignature 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileSettingExtraChargesBeforeSignature", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem ClientMobileSettingAllowSubDockets 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileSettingAllowSubDockets", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem ClientMobileGpsReadingSeconds 
		{ 
			get 
			{ 
				// Int32, unlike the two Int64 columns above, so compare it against int values.
				return new esQueryItem(this, "ClientMobileGpsReadingSeconds", esSystemType.Int32); 
			} 
		} 
		
		public esQueryItem ClientMobileReceivedDeclaration 
		{ 
			get 
			{ 
				// The first text column; the declaration, URL and settings columns that follow are
				// also typed as String.
				return new esQueryItem(this, "ClientMobileReceivedDeclaration", esSystemType.String); 
			} 
		} 
		
		public esQueryItem ClientMobileSenderDeclaration 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileSenderDeclaration", esSystemType.String); 
			} 
		} 
		
		public esQueryItem ClientMobileEnableTimeZoneSet 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileEnableTimeZoneSet", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem ClientMobileUpdateLatestVersion 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileUpdateLatestVersion", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem ClientMobileSummarizeItemsInConPage 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileSummarizeItemsInConPage", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem ClientMobileOverrideUrl 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileOverrideUrl", esSystemType.String); 
			} 
		} 
		
		public esQueryItem ClientMobileDefaultLiveScansWhenLoading 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileDefaultLiveScansWhenLoading", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem ClientMobileDefaultForceLoginPage 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileDefaultForceLoginPage", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem ClientMobileSettingAllowConsignmentMultiDevice 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileSettingAllowConsignmentMultiDevice", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem ClientMobileSettingAllowDeviceIfAlreadyDelivered 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileSettingAllowDeviceIfAlreadyDelivered", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem ClientMobileAllowQuickLogin 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileAllowQuickLogin", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem ClientMobileAllowNaviagtionDirections 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileAllowNaviagtionDirections", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem ClientMobileAllowDeleteFromLoadVehicle 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileAllowDeleteFromLoadVehicle", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem ClientMobileLoadViaItemScans 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileLoadViaItemScans", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem ClientMobileCaptureFailedOnDeliveryScans 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileCaptureFailedOnDeliveryScans", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem ClientMobileAllowDuplicateScans 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileAllowDuplicateScans", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem ClientMobileAllowDuplicateOnDeliveryAcrossDevices 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileAllowDuplicateOnDeliveryAcrossDevices", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem ClientMobileAllowClearFromDeliveryPage 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileAllowClearFromDeliveryPage", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem ClientMobileDefaultForceVehicleLogin 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileDefaultForceVehicleLogin", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem ClientMobileAllowLoadViaDelPage 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileAllowLoadViaDelPage", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem ClientMobileAllowLoadViaConNum 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileAllowLoadViaConNum", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem ClientMobileSearchConsignmentOverManifest 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileSearchConsignmentOverManifest", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem ClientMobileAllowReWeight 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileAllowReWeight", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem ClientMobileAllowReBarcode 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileAllowReBarcode", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem ClientMobileAllowEquipmentModule 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileAllowEquipmentModule", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem ClientMobileAllowVehicleMonitorModule 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileAllowVehicleMonitorModule", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem ClientModuleOtherSettingsDto 
		{ 
			get 
			{ 
				// This column is typed as String, so any structured content it holds is compared
				// as text in queries.
				return new esQueryItem(this, "ClientModuleOtherSettingsDto", esSystemType.String); 
			} 
		} 
		
		/// <summary>
		/// EquipmentModuleTitle and EquipmentLabelInConsignment are String columns, while most
		/// other columns in this region are Boolean.
		/// </summary>
		public esQueryItem EquipmentModuleTitle 
		{ 
			get 
			{ 
				return new esQueryItem(this, "EquipmentModuleTitle", esSystemType.String); 
			} 
		} 
		
		public esQueryItem EquipmentLabelInConsignment 
		{ 
			get 
			{ 
				return new esQueryItem(this, "EquipmentLabelInConsignment", esSystemType.String); 
			} 
		} 
		
		public esQueryItem EquipmentHideEquipmentGivenSection 
		{ 
			get 
			{ 
				return new esQueryItem(this, "EquipmentHideEquipmentGivenSection", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem EquipmentForceNotesReferenceSection 
		{ 
			get 
			{ 
				return new esQueryItem(this, "EquipmentForceNotesReferenceSection", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem ClientMobileValidateLinehaulScans 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileValidateLinehaulScans", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem CllientMobileValidateDepotinScans 
		{ 
			get 
			{ 
				return new esQueryItem(this, "CllientMobileValidateDepotinScans", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem ClientMobileForceCustomerInSubdocket 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileForceCustomerInSubdocket", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem ClientMobileCaptureItemBarcodesInSubdocket 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileCaptureItemBarcodesInSubdocket", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem ClientMobileEnableHeadportSet 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileEnableHeadportSet", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem DeviceAllowVehicleDetailViewEdit 
		{ 
			get 
			{ 
				return new esQueryItem(this, "DeviceAllowVehicleDetailViewEdit", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem EquipmentAutoTransactionToCustomer 
		{ 
			get 
			{ 
				return new esQueryItem(this, "EquipmentAutoTransactionToCustomer", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem ClientMobileReWeightCustomerOnly 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileReWeightCustomerOnly", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem ClientMobileDisableScanLoadRetrevial 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileDisableScanLoadRetrevial", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem ClientMobileAllowReWeightPU 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileAllowReWeightPU", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem ClientMobileWarnScanLoadRetrevial 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileWarnScanLoadRetrevial", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem ClientMobileMonitorDriverEquipment 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileMonitorDriverEquipment", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem ClientMobileAllowEasyReturnDepotCons 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileAllowEasyReturnDepotCons", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem ClientMobileLimitLinehaulToAssignVeh 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileLimitLinehaulToAssignVeh", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem ClientMobileDefaultForcePasswordClear 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileDefaultForcePasswordClear", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem ClientMobileValidateAllScans 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileValidateAllScans", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem ClientMobileWarnDriverOnsite15min 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileWarnDriverOnsite15min", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem ClientMobileDontAllowEasyMarkFullDelivery 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileDontAllowEasyMarkFullDelivery", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem ClientMobileCheckVehicleLockdownDuringLogin 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileCheckVehicleLockdownDuringLogin", esSystemType.Boolean); 
			} 
		} 
		
		public esQueryItem ClientMobileFormBeforeReturnDepot 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileFormBeforeReturnDepot", esSystemType.Boolean); 
			} 
		} 
		
		/// <summary>
		/// The last column handle. A new column needs a property here whose name string and type
		/// match the metadata.
		/// </summary>
		public esQueryItem ClientMobileReWeightAllowRowBreakup 
		{ 
			get 
			{ 
				return new esQueryItem(this, "ClientMobileReWeightAllowRowBreakup", esSystemType.Boolean); 
			} 
		} 
		
		#endregion
	}
}
