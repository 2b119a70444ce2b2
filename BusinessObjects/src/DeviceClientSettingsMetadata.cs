/*
 * Describes the DeviceClientSettings table to the EntitySpaces framework. The constructor builds
 * an ordered collection of 46 column descriptors, and a provider map named esDefault pairs each
 * column with a SQL type name and names the source table and five stored procedures. Setup happens
 * during static initialization, when the last static field calls RegisterDelegateesDefault. That
 * call creates the shared instance returned by Meta(), stores a delegate bound to its esDefault
 * method in mapDelegates, and calls the delegate once so the map is built and cached.
 * GetProviderMetadata later finds that delegate by map name and returns the cached map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;


namespace BusinessObjects
{
	/// <summary>
	/// Extends esMetadata, filling its m_columns and m_providerMetadataMaps and exposing m_dataID,
	/// and implements IMetadata through the members below.
	/// </summary>
	[Serializable]
	public class DeviceClientSettingsMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The shared instance, null until RegisterDelegateesDefault creates it during static
		/// initialization; Meta() hands it out, and the esDefault delegate is bound to it.
		/// </summary>
		private static DeviceClientSettingsMetadata meta;
		/// <summary>
		/// Maps a provider map name to the method that builds its metadata; only the key esDefault
		/// is ever added, during static initialization. Being static, it is shared by every
		/// instance.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// The list returned by MergeFieldList; nothing in this class adds to it, so it stays empty
		/// unless callers fill it. Each instance gets its own list.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		
		/// <summary>
		/// Builds one descriptor per column, in table order. Every new instance builds its own
		/// collection; the shared one is created by RegisterDelegateesDefault.
		/// </summary>
		public DeviceClientSettingsMetadata()
		{
			// Sets the base-class field that Columns returns; it has to exist before any Add call
			// below.
			this.m_columns = new esColumnMetadataCollection();

			// Reused for every column: each block assigns a new descriptor, sets its flags and
			// adds it, so a block must finish its Add before the next assignment.
			esColumnMetadata c;

			// The second argument is the ordinal. Ordinals match position in the collection,
			// running 0 through 45 for 46 columns, so inserting a column shifts every later
			// ordinal.
			c = new esColumnMetadata(ColumnNames.IdDeviceClientSettings, 0, typeof(System.Int64), esSystemType.Int64);
			// The property name comes from PropertyNames while the column name comes from
			// ColumnNames, so each column needs an entry in both nested classes.
			c.PropertyName = PropertyNames.IdDeviceClientSettings;
			// Only this column is in the primary key and auto-incremented, and it is the only one
			// not marked nullable; every other column sets IsNullable to true.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// 19 is the number of decimal digits in Int64.MaxValue, 9,223,372,036,854,775,807.
			// Each Int64 column here uses this precision.
			c.NumericPrecision = 19;
			this.m_columns.Add(c);

			// IdDevice and IdClient are nullable Int64 columns outside the key, so either may hold
			// null.
			c = new esColumnMetadata(ColumnNames.IdDevice, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdDevice;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.IdClient, 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);

			// Most columns from here on are nullable Booleans, which esDefault maps to bit; 41 of
			// the 46 columns are Boolean.
			c = new esColumnMetadata(ColumnNames.DeviceAllowQuickLogin, 3, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.DeviceAllowQuickLogin;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.MobileToUploadDatabase, 4, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.MobileToUploadDatabase;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.MobileToDownloadDatabase, 5, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.MobileToDownloadDatabase;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DeviceAllowNavigationDirections, 6, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.DeviceAllowNavigationDirections;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DeviceLiveScansWhenLoading, 7, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.DeviceLiveScansWhenLoading;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DeviceForceLoginPage, 8, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.DeviceForceLoginPage;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DeviceExtraChargesBeforeSignature, 9, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.DeviceExtraChargesBeforeSignature;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DeviceAllowSubDockets, 10, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.DeviceAllowSubDockets;
			c.IsNullable = true;
			this.m_columns.Add(c);

			// The only Int32 column; esDefault maps it to int.
			c = new esColumnMetadata(ColumnNames.DeviceGpsReadingSeconds, 11, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.DeviceGpsReadingSeconds;
			// 10 is the digit count of Int32.MaxValue, 2,147,483,647.
			c.NumericPrecision = 10;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DeviceEnableTimeZoneSet, 12, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.DeviceEnableTimeZoneSet;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DeviceUpdateLatestVersion, 13, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.DeviceUpdateLatestVersion;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DeviceAllowDeleteFromLoadVehicle, 14, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.DeviceAllowDeleteFromLoadVehicle;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DeviceLoadViaItemScans, 15, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.DeviceLoadViaItemScans;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DeviceCaptureFailedOnDeliveryScans, 16, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.DeviceCaptureFailedOnDeliveryScans;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DeviceAllowDuplicateScans, 17, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.DeviceAllowDuplicateScans;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DeviceAllowClearFromDeliveryPage, 18, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.DeviceAllowClearFromDeliveryPage;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DeviceForceVehicleLogin, 19, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.DeviceForceVehicleLogin;
			c.IsNullable = true;
			this.m_columns.Add(c);

			// An Int64 like the id columns above, nullable and with the same precision of 19;
			// esDefault maps it to bigint.
			c = new esColumnMetadata(ColumnNames.DeviceCurrentIdVehicle, 20, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.DeviceCurrentIdVehicle;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DeviceAllowLoadViaDelPage, 21, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.DeviceAllowLoadViaDelPage;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DeviceAllowLoadViaConNum, 22, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.DeviceAllowLoadViaConNum;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DeviceSearchConsignmentOverManifest, 23, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.DeviceSearchConsignmentOverManifest;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DeviceAllowReWeights, 24, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.DeviceAllowReWeights;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DeviceAllowReBarcode, 25, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.DeviceAllowReBarcode;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DeviceAllowEquipmentModule, 26, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.DeviceAllowEquipmentModule;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DeviceAllowVehicleMonitorModule, 27, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.DeviceAllowVehicleMonitorModule;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DeviceAllowOptimalRouteModule, 28, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.DeviceAllowOptimalRouteModule;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DeviceValidateLinehaulScans, 29, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.DeviceValidateLinehaulScans;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DeviceValidateDepotInScans, 30, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.DeviceValidateDepotInScans;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DeviceEnableHeadportSet, 31, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.DeviceEnableHeadportSet;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DeviceAllowVehicleDetailViewEdit, 32, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.DeviceAllowVehicleDetailViewEdit;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DeviceDisableScanLoadRetrevial, 33, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.DeviceDisableScanLoadRetrevial;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DeviceAllowReWeightsPU, 34, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.DeviceAllowReWeightsPU;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DeviceWarnScanLoadRetrevial, 35, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.DeviceWarnScanLoadRetrevial;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DeviceMonitorDriverEquipment, 36, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.DeviceMonitorDriverEquipment;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DeviceAllowEasyReturnDepotCons, 37, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.DeviceAllowEasyReturnDepotCons;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DeviceShutDownApplication, 38, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.DeviceShutDownApplication;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DeviceLimitLinehaulToAssignVeh, 39, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.DeviceLimitLinehaulToAssignVeh;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DeviceForcePasswordClear, 40, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.DeviceForcePasswordClear;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DeviceValidateAllScans, 41, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.DeviceValidateAllScans;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DeviceDontAllowEasyMarkFullDelivery, 42, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.DeviceDontAllowEasyMarkFullDelivery;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DeviceWarnDriverOnsite15min, 43, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.DeviceWarnDriverOnsite15min;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.DeviceFormBeforeReturnDepot, 44, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.DeviceFormBeforeReturnDepot;
			c.IsNullable = true;
			this.m_columns.Add(c);

			// The last column, ordinal 45. A column added after it would take ordinal 46 and would
			// need matching entries in ColumnNames, PropertyNames and esDefault.
			c = new esColumnMetadata(ColumnNames.DeviceCaptBarcodesInSub, 45, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = PropertyNames.DeviceCaptBarcodesInSub;
			c.IsNullable = true;
			this.m_columns.Add(c);
		}
		
		/// <summary>
		/// Returns the shared instance. Reading the static field makes the runtime run the type's
		/// static initializers first, so _esDefault has already filled it by the time this returns.
		/// </summary>
		public static DeviceClientSettingsMetadata Meta()
		{
			return meta;
		}
		
		/// <summary>
		/// Exposes the base class's m_dataID; nothing in this class assigns it.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// A constant false; this class registers a single map, esDefault.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}

		/// <summary>
		/// Returns the collection the constructor filled, not a copy, so changes made through it
		/// alter this instance's metadata.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		/// <summary>
		/// Returns the mergeFieldList field itself, so anything a caller adds is seen by later
		/// reads.
		/// </summary>
		public List<String> MergeFieldList
		{
			get	{ return mergeFieldList; }
		}

		#region Property Definitions
		
		/// <summary>
		/// Database column names, passed as the first argument of each esColumnMetadata in the
		/// constructor.
		/// </summary>
		public class ColumnNames
		{
			public const string IdDeviceClientSettings = "IdDeviceClientSettings";
			public const string IdDevice = "IdDevice";
			public const string IdClient = "IdClient";
			public const string DeviceAllowQuickLogin = "DeviceAllowQuickLogin";
			public const string MobileToUploadDatabase = "MobileToUploadDatabase";
			public const string MobileToDownloadDatabase = "MobileToDownloadDatabase";
			public const string DeviceAllowNavigationDirections = "DeviceAllowNavigationDirections";
			public const string DeviceLiveScansWhenLoading = "DeviceLiveScansWhenLoading";
			public const string DeviceForceLoginPage = "DeviceForceLoginPage";
			public const string DeviceExtraChargesBeforeSignature = "DeviceExtraChargesBeforeSignature";
			public const string DeviceAllowSubDockets = "DeviceAllowSubDockets";
			public const string DeviceGpsReadingSeconds = "DeviceGpsReadingSeconds";
			public const string DeviceEnableTimeZoneSet = "DeviceEnableTimeZoneSet";
			public const string DeviceUpdateLatestVersion = "DeviceUpdateLatestVersion";
			public const string DeviceAllowDeleteFromLoadVehicle = "DeviceAllowDeleteFromLoadVehicle";
			public const string DeviceLoadViaItemScans = "DeviceLoadViaItemScans";
			public const string DeviceCaptureFailedOnDeliveryScans = "DeviceCaptureFailedOnDeliveryScans";
			public const string DeviceAllowDuplicateScans = "DeviceAllowDuplicateScans";
			public const string DeviceAllowClearFromDeliveryPage = "DeviceAllowClearFromDeliveryPage";
			public const string DeviceForceVehicleLogin = "DeviceForceVehicleLogin";
			public const string DeviceCurrentIdVehicle = "DeviceCurrentIdVehicle";
			public const string DeviceAllowLoadViaDelPage = "DeviceAllowLoadViaDelPage";
			public const string DeviceAllowLoadViaConNum = "DeviceAllowLoadViaConNum";
			public const string DeviceSearchConsignmentOverManifest = "DeviceSearchConsignmentOverManifest";
			public const string DeviceAllowReWeights = "DeviceAllowReWeights";
			public const string DeviceAllowReBarcode = "DeviceAllowReBarcode";
			public const string DeviceAllowEquipmentModule = "DeviceAllowEquipmentModule";
			public const string DeviceAllowVehicleMonitorModule = "DeviceAllowVehicleMonitorModule";
			public const string DeviceAllowOptimalRouteModule = "DeviceAllowOptimalRouteModule";
			public const string DeviceValidateLinehaulScans = "DeviceValidateLinehaulScans";
			public const string DeviceValidateDepotInScans = "DeviceValidateDepotInScans";
			public const string DeviceEnableHeadportSet = "DeviceEnableHeadportSet";
			public const string DeviceAllowVehicleDetailViewEdit = "DeviceAllowVehicleDetailViewEdit";
			public const string DeviceDisableScanLoadRetrevial = "DeviceDisableScanLoadRetrevial";
			public const string DeviceAllowReWeightsPU = "DeviceAllowReWeightsPU";
			public const string DeviceWarnScanLoadRetrevial = "DeviceWarnScanLoadRetrevial";
			public const string DeviceMonitorDriverEquipment = "DeviceMonitorDriverEquipment";
			public const string DeviceAllowEasyReturnDepotCons = "DeviceAllowEasyReturnDepotCons";
			public const string DeviceShutDownApplication = "DeviceShutDownApplication";
			public const string DeviceLimitLinehaulToAssignVeh = "DeviceLimitLinehaulToAssignVeh";
			public const string DeviceForcePasswordClear = "DeviceForcePasswordClear";
			public const string DeviceValidateAllScans = "DeviceValidateAllScans";
			public const string DeviceDontAllowEasyMarkFullDelivery = "DeviceDontAllowEasyMarkFullDelivery";
			public const string DeviceWarnDriverOnsite15min = "DeviceWarnDriverOnsite15min";
			public const string DeviceFormBeforeReturnDepot = "DeviceFormBeforeReturnDepot";
			public const string DeviceCaptBarcodesInSub = "DeviceCaptBarcodesInSub";
		}
		
		/// <summary>
		/// Entity property names, assigned to PropertyName in the constructor. Each string is
		/// identical to its ColumnNames counterpart, so columns and properties pair one to one by
		/// name.
		/// </summary>
		public class PropertyNames
		{
			public const string IdDeviceClientSettings = "IdDeviceClientSettings";
			public const string IdDevice = "IdDevice";
			public const string IdClient = "IdClient";
			public const string DeviceAllowQuickLogin = "DeviceAllowQuickLogin";
			public const string MobileToUploadDatabase = "MobileToUploadDatabase";
			public const string MobileToDownloadDatabase = "MobileToDownloadDatabase";
			public const string DeviceAllowNavigationDirections = "DeviceAllowNavigationDirections";
			public const string DeviceLiveScansWhenLoading = "DeviceLiveScansWhenLoading";
			public const string DeviceForceLoginPage = "DeviceForceLoginPage";
			public const string DeviceExtraChargesBeforeSignature = "DeviceExtraChargesBeforeSignature";
			public const string DeviceAllowSubDockets = "DeviceAllowSubDockets";
			public const string DeviceGpsReadingSeconds = "DeviceGpsReadingSeconds";
			public const string DeviceEnableTimeZoneSet = "DeviceEnableTimeZoneSet";
			public const string DeviceUpdateLatestVersion = "DeviceUpdateLatestVersion";
			public const string DeviceAllowDeleteFromLoadVehicle = "DeviceAllowDeleteFromLoadVehicle";
			public const string DeviceLoadViaItemScans = "DeviceLoadViaItemScans";
			public const string DeviceCaptureFailedOnDeliveryScans = "DeviceCaptureFailedOnDeliveryScans";
			public const string DeviceAllowDuplicateScans = "DeviceAllowDuplicateScans";
			public const string DeviceAllowClearFromDeliveryPage = "DeviceAllowClearFromDeliveryPage";
			public const string DeviceForceVehicleLogin = "DeviceForceVehicleLogin";
			public const string DeviceCurrentIdVehicle = "DeviceCurrentIdVehicle";
			public const string DeviceAllowLoadViaDelPage = "DeviceAllowLoadViaDelPage";
			public const string DeviceAllowLoadViaConNum = "DeviceAllowLoadViaConNum";
			public const string DeviceSearchConsignmentOverManifest = "DeviceSearchConsignmentOverManifest";
			public const string DeviceAllowReWeights = "DeviceAllowReWeights";
			public const string DeviceAllowReBarcode = "DeviceAllowReBarcode";
			public const string DeviceAllowEquipmentModule = "DeviceAllowEquipmentModule";
			public const string DeviceAllowVehicleMonitorModule = "DeviceAllowVehicleMonitorModule";
			public const string DeviceAllowOptimalRouteModule = "DeviceAllowOptimalRouteModule";
			public const string DeviceValidateLinehaulScans = "DeviceValidateLinehaulScans";
			public const string DeviceValidateDepotInScans = "DeviceValidateDepotInScans";
			public const string DeviceEnableHeadportSet = "DeviceEnableHeadportSet";
			public const string DeviceAllowVehicleDetailViewEdit = "DeviceAllowVehicleDetailViewEdit";
			public const string DeviceDisableScanLoadRetrevial = "DeviceDisableScanLoadRetrevial";
			public const string DeviceAllowReWeightsPU = "DeviceAllowReWeightsPU";
			public const string DeviceWarnScanLoadRetrevial = "DeviceWarnScanLoadRetrevial";
			public const string DeviceMonitorDriverEquipment = "DeviceMonitorDriverEquipment";
			public const string DeviceAllowEasyReturnDepotCons = "DeviceAllowEasyReturnDepotCons";
			public const string DeviceShutDownApplication = "DeviceShutDownApplication";
			public const string DeviceLimitLinehaulToAssignVeh = "DeviceLimitLinehaulToAssignVeh";
			public const string DeviceForcePasswordClear = "DeviceForcePasswordClear";
			public const string DeviceValidateAllScans = "DeviceValidateAllScans";
			public const string DeviceDontAllowEasyMarkFullDelivery = "DeviceDontAllowEasyMarkFullDelivery";
			public const string DeviceWarnDriverOnsite15min = "DeviceWarnDriverOnsite15min";
			public const string DeviceFormBeforeReturnDepot = "DeviceFormBeforeReturnDepot";
			public const string DeviceCaptBarcodesInSub = "DeviceCaptBarcodesInSub";
		}
		#endregion		
		
		#region File Meta
		
		/// <summary>
		/// Finds the delegate for mapName and invokes it; for esDefault this returns the cached
		/// provider map. The dictionary indexer throws KeyNotFoundException for a name that was
		/// never registered.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			esMetadata.MapToMeta mapMethod = mapDelegates[mapName];

			// The null branch applies only when a registered key holds a null delegate; it then
			// returns null instead of invoking it.
			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}		
		
		#region esDefault
		
		/// <summary>
		/// Creates the dictionary and the shared instance if they are absent, registers that
		/// instance's esDefault method under the key esDefault, and then calls it so the provider
		/// map exists before any lookup. The int result is only the value stored in _esDefault.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{	
			// This is only executed once per the life of the application
			lock (typeof(DeviceClientSettingsMetadata))
			{				
				// Both null checks run under a lock on the Type object, so concurrent callers
				// cannot create two dictionaries or two shared instances.
				if(DeviceClientSettingsMetadata.mapDelegates == null)
				{
					DeviceClientSettingsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				// The constructor builds the 46-column collection for the shared instance here,
				// inside static initialization.
				if (DeviceClientSettingsMetadata.meta == null)
				{
					DeviceClientSettingsMetadata.meta = new DeviceClientSettingsMetadata();
				}
				
				// The delegate is bound to the shared instance, so the map it builds is cached in
				// that instance's m_providerMetadataMaps. Other instances that call
				// GetProviderMetadata therefore get the shared instance's map.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws ArgumentException when the key already exists, so this
				// registration depends on running once per application domain, as a static field
				// initializer does.
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate now builds and caches the esDefault map; the returned value
				// is discarded.
				mapMethod("esDefault");
			}
			return 0;
		}	
		
		/// <summary>
		/// Builds the esDefault provider map on the first call and caches it in
		/// m_providerMetadataMaps; later calls return the cached object. The presence test uses
		/// mapName, while the write and the read use the literal key esDefault; the two agree for
		/// the only registered caller.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local named meta hides the static shared-instance field of the same name
				// for the rest of the block, so every meta below refers to the new provider map.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

			
				// Each entry keys a column name to a pair of SQL type name and .NET type name. For
				// example, IdDeviceClientSettings pairs bigint with System.Int64, matching its
				// Int64 descriptor in the constructor. The keys are literal copies of the
				// ColumnNames strings, so renaming a column means changing it here too.
				meta.AddTypeMap(@"IdDeviceClientSettings", new esTypeMap(@"bigint", @"System.Int64"));
				meta.AddTypeMap(@"IdDevice", new esTypeMap(@"bigint", @"System.Int64"));
				meta.AddTypeMap(@"IdClient", new esTypeMap(@"bigint", @"System.Int64"));
				meta.AddTypeMap(@"DeviceAllowQuickLogin", new esTypeMap(@"bit", @"System.Boolean"));
				meta.AddTypeMap(@"MobileToUploadDatabase", new esTypeMap(@"bit", @"System.Boolean"));
				meta.AddTypeMap(@"MobileToDownloadDatabase", new esTypeMap(@"bit", @"System.Boolean"));
				meta.AddTypeMap(@"DeviceAllowNavigationDirections", new esTypeMap(@"bit", @"System.Boolean"));
				meta.AddTypeMap(@"DeviceLiveScansWhenLoading", new esTypeMap(@"bit", @"System.Boolean"));
				meta.AddTypeMap(@"DeviceForceLoginPage", new esTypeMap(@"bit", @"System.Boolean"));
				meta.AddTypeMap(@"DeviceExtraChargesBeforeSignature", new esTypeMap(@"bit", @"System.Boolean"));
				meta.AddTypeMap(@"DeviceAllowSubDockets", new esTypeMap(@"bit", @"System.Boolean"));
				// The only int mapping, matching the Int32 descriptor at ordinal 11.
				meta.AddTypeMap(@"DeviceGpsReadingSeconds", new esTypeMap(@"int", @"System.Int32"));
				meta.AddTypeMap(@"DeviceEnableTimeZoneSet", new esTypeMap(@"bit", @"System.Boolean"));
				meta.AddTypeMap(@"DeviceUpdateLatestVersion", new esTypeMap(@"bit", @"System.Boolean"));
				meta.AddTypeMap(@"DeviceAllowDeleteFromLoadVehicle", new esTypeMap(@"bit", @"System.Boolean"));
				meta.AddTypeMap(@"DeviceLoadViaItemScans", new esTypeMap(@"bit", @"System.Boolean"));
				meta.AddTypeMap(@"DeviceCaptureFailedOnDeliveryScans", new esTypeMap(@"bit", @"System.Boolean"));
				meta.AddTypeMap(@"DeviceAllowDuplicateScans", new esTypeMap(@"bit", @"System.Boolean"));
				meta.AddTypeMap(@"DeviceAllowClearFromDeliveryPage", new esTypeMap(@"bit", @"System.Boolean"));
				meta.AddTypeMap(@"DeviceForceVehicleLogin", new esTypeMap(@"bit", @"System.Boolean"));
				// bigint again, matching the Int64 descriptor for DeviceCurrentIdVehicle at
				// ordinal 20.
				meta.AddTypeMap(@"DeviceCurrentIdVehicle", new esTypeMap(@"bigint", @"System.Int64"));
				meta.AddTypeMap(@"DeviceAllowLoadViaDelPage", new esTypeMap(@"bit", @"System.Boolean"));
				meta.AddTypeMap(@"DeviceAllowLoadViaConNum", new esTypeMap(@"bit", @"System.Boolean"));
				meta.AddTypeMap(@"DeviceSearchConsignmentOverManifest", new esTypeMap(@"bit", @"System.Boolean"));
				meta.AddTypeMap(@"DeviceAllowReWeights", new esTypeMap(@"bit", @"System.Boolean"));
				meta.AddTypeMap(@"DeviceAllowReBarcode", new esTypeMap(@"bit", @"System.Boolean"));
				meta.AddTypeMap(@"DeviceAllowEquipmentModule", new esTypeMap(@"bit", @"System.Boolean"));
				meta.AddTypeMap(@"DeviceAllowVehicleMonitorModule", new esTypeMap(@"bit", @"System.Boolean"));
				meta.AddTypeMap(@"DeviceAllowOptimalRouteModule", new esTypeMap(@"bit", @"System.Boolean"));
				meta.AddTypeMap(@"DeviceValidateLinehaulScans", new esTypeMap(@"bit", @"System.Boolean"));
				meta.AddTypeMap(@"DeviceValidateDepotInScans", new esTypeMap(@"bit", @"System.Boolean"));
				meta.AddTypeMap(@"DeviceEnableHeadportSet", new esTypeMap(@"bit", @"System.Boolean"));
				meta.AddTypeMap(@"DeviceAllowVehicleDetailViewEdit", new esTypeMap(@"bit", @"System.Boolean"));
				meta.AddTypeMap(@"DeviceDisableScanLoadRetrevial", new esTypeMap(@"bit", @"System.Boolean"));
				meta.AddTypeMap(@"DeviceAllowReWeightsPU", new esTypeMap(@"bit", @"System.Boolean"));
				meta.AddTypeMap(@"DeviceWarnScanLoadRetrevial", new esTypeMap(@"bit", @"System.Boolean"));
				meta.AddTypeMap(@"DeviceMonitorDriverEquipment", new esTypeMap(@"bit", @"System.Boolean"));
				meta.AddTypeMap(@"DeviceAllowEasyReturnDepotCons", new esTypeMap(@"bit", @"System.Boolean"));
				meta.AddTypeMap(@"DeviceShutDownApplication", new esTypeMap(@"bit", @"System.Boolean"));
				meta.AddTypeMap(@"DeviceLimitLinehaulToAssignVeh", new esTypeMap(@"bit", @"System.Boolean"));
				meta.AddTypeMap(@"DeviceForcePasswordClear", new esTypeMap(@"bit", @"System.Boolean"));
				meta.AddTypeMap(@"DeviceValidateAllScans", new esTypeMap(@"bit", @"System.Boolean"));
				meta.AddTypeMap(@"DeviceDontAllowEasyMarkFullDelivery", new esTypeMap(@"bit", @"System.Boolean"));
				meta.AddTypeMap(@"DeviceWarnDriverOnsite15min", new esTypeMap(@"bit", @"System.Boolean"));
				meta.AddTypeMap(@"DeviceFormBeforeReturnDepot", new esTypeMap(@"bit", @"System.Boolean"));
				meta.AddTypeMap(@"DeviceCaptBarcodesInSub", new esTypeMap(@"bit", @"System.Boolean"));			
				

				
				// Source and Destination both name the DeviceClientSettings table, so reads and
				// writes target the same table.
				meta.Source = "DeviceClientSettings";
				meta.Destination = "DeviceClientSettings";
				
				// Stored procedure names for insert, update, delete, load-all and
				// load-by-primary-key; the map only records these five names.
				meta.spInsert = "proc_DeviceClientSettingsInsert";				
				meta.spUpdate = "proc_DeviceClientSettingsUpdate";		
				meta.spDelete = "proc_DeviceClientSettingsDelete";
				meta.spLoadAll = "proc_DeviceClientSettingsLoadAll";
				meta.spLoadByPrimaryKey = "proc_DeviceClientSettingsLoadByPrimaryKey";
				
				
				
				// Stored under the fixed key esDefault, the same key read on the return line.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			// Returns the same object on every call after the first, so any edit to it is seen by
			// later callers of this instance.
			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion

		/// <summary>
		/// The last static field. Its initializer runs after the others, and since meta and
		/// mapDelegates have no initializers they are still null at that point. It performs the
		/// one-time registration, and the stored 0 is never read here.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		#endregion
	}
}
