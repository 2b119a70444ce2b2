/*
 * Describes the ClientMobileSettings table to the EntitySpaces runtime: its 57 columns with their
 * .NET types, key flags, lengths and nullability, plus each column's SQL type, the table name and
 * the stored procedure names. Setup happens during type initialization. The static _esDefault
 * initializer calls RegisterDelegateesDefault, which creates the single shared instance (its
 * constructor fills the column collection), registers that instance's esDefault method under the
 * name "esDefault", and calls it once so the provider map is built and cached in
 * m_providerMetadataMaps. After that, Meta() hands out the shared instance, and
 * GetProviderMetadata finds the delegate by map name and returns the cached map. The nested
 * ColumnNames and PropertyNames classes supply the strings the constructor uses, and esDefault
 * repeats them as literal keys, so a column's name must agree in all four places.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ClientMobileSettings' table
	/// </summary>

	[Serializable]
	public class ClientMobileSettingsMetadata : esMetadata, IMetadata
	{
		#region Protected Static Fields
		
		/// <summary>
		/// Shared instance returned by Meta(). It has no field initializer;
		/// RegisterDelegateesDefault creates it during type initialization.
		/// </summary>
		private static ClientMobileSettingsMetadata meta;
		/// <summary>
		/// Maps a map name to the delegate that builds provider-specific metadata. Being static, it
		/// is shared by every instance. It holds one entry, "esDefault", added during registration.
		/// It is declared without an initializer so that RegisterDelegateesDefault creates it.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Instance list exposed through MergeFieldList. It starts empty and nothing in this class
		/// adds to it.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();	
		
		#endregion
		
		#region Constructor
		/// <summary>
		/// Builds the column collection in table order. Each block creates one esColumnMetadata
		/// from a name, a zero-based ordinal, a CLR type and an esSystemType, then sets the
		/// property name and any key, precision, length or nullability flags before adding it.
		/// Ordinals run 0 through 56 with no gaps. A column appended here therefore takes ordinal
		/// 57 and also needs an entry in esDefault, ColumnNames and PropertyNames.
		/// </summary>
		public ClientMobileSettingsMetadata()
		{
			// Assigned to the inherited field that the Columns property returns. Each new instance
			// gets its own collection.
			m_columns = new esColumnMetadataCollection();

			// One variable is reused for every column. Each block assigns a fresh object before
			// configuring it, so no settings carry over from the previous column.
			esColumnMetadata c;
			
			
			// Ordinal 0 is the only column flagged as primary key, so a row is identified by this
			// single Int64 value. It has no IsNullable assignment.
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.IdClientMobileSettings, 0, typeof(System.Int64), esSystemType.Int64 );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.IdClientMobileSettings;
			c.IsInPrimaryKey = true;
			// Marked auto-increment, so the key value is produced on insert rather than set by
			// callers.
			c.IsAutoIncrement= true;
			// 19 is the digit count of Int64.MaxValue (9,223,372,036,854,775,807), the widest
			// value the column can hold.
			c.NumericPrecision = 19;
			m_columns.Add(c);			
			
			// Int64 column marked nullable, with the same 19-digit precision as the key.
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.IdClient, 1, typeof(System.Int64), esSystemType.Int64 );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			// Ordinal 2 is the only non-key column with no IsNullable assignment, so it keeps
			// whatever default esColumnMetadata has. Every column from ordinal 3 to 56 sets
			// IsNullable to true, as ordinal 1 does.
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileSettingExtraChargesBeforeSignature, 2, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileSettingExtraChargesBeforeSignature;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileSettingAllowSubDockets, 3, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileSettingAllowSubDockets;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			// The only Int32 column. Precision 10 is the digit count of Int32.MaxValue
			// (2,147,483,647), and esDefault maps this column to SQL int.
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileGpsReadingSeconds, 4, typeof(System.Int32), esSystemType.Int32 );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileGpsReadingSeconds;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			// String columns carry a CharacterMaxLength. Here it is 500, the same as the next
			// column. Among the other string columns, ordinal 10 allows 255, ordinal 32 allows 50
			// and ordinal 33 allows 100.
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileReceivedDeclaration, 5, typeof(System.String), esSystemType.String );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileReceivedDeclaration;
			c.CharacterMaxLength = 500;		
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileSenderDeclaration, 6, typeof(System.String), esSystemType.String );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileSenderDeclaration;
			c.CharacterMaxLength = 500;		
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileEnableTimeZoneSet, 7, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileEnableTimeZoneSet;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileUpdateLatestVersion, 8, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileUpdateLatestVersion;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileSummarizeItemsInConPage, 9, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileSummarizeItemsInConPage;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileOverrideUrl, 10, typeof(System.String), esSystemType.String );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileOverrideUrl;
			c.CharacterMaxLength = 255;		
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileDefaultLiveScansWhenLoading, 11, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileDefaultLiveScansWhenLoading;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileDefaultForceLoginPage, 12, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileDefaultForceLoginPage;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileSettingAllowConsignmentMultiDevice, 13, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileSettingAllowConsignmentMultiDevice;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileSettingAllowDeviceIfAlreadyDelivered, 14, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileSettingAllowDeviceIfAlreadyDelivered;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileAllowQuickLogin, 15, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileAllowQuickLogin;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileAllowNaviagtionDirections, 16, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileAllowNaviagtionDirections;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileAllowDeleteFromLoadVehicle, 17, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileAllowDeleteFromLoadVehicle;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileLoadViaItemScans, 18, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileLoadViaItemScans;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileCaptureFailedOnDeliveryScans, 19, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileCaptureFailedOnDeliveryScans;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileAllowDuplicateScans, 20, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileAllowDuplicateScans;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileAllowDuplicateOnDeliveryAcrossDevices, 21, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileAllowDuplicateOnDeliveryAcrossDevices;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileAllowClearFromDeliveryPage, 22, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileAllowClearFromDeliveryPage;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileDefaultForceVehicleLogin, 23, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileDefaultForceVehicleLogin;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileAllowLoadViaDelPage, 24, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileAllowLoadViaDelPage;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileAllowLoadViaConNum, 25, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileAllowLoadViaConNum;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileSearchConsignmentOverManifest, 26, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileSearchConsignmentOverManifest;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileAllowReWeight, 27, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileAllowReWeight;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileAllowReBarcode, 28, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileAllowReBarcode;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileAllowEquipmentModule, 29, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileAllowEquipmentModule;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileAllowVehicleMonitorModule, 30, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileAllowVehicleMonitorModule;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			// This string column's limit of 2147483647 equals Int32.MaxValue, far above the 50 to
			// 500 of the other string columns. esDefault maps it to varchar like the rest.
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientModuleOtherSettingsDto, 31, typeof(System.String), esSystemType.String );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientModuleOtherSettingsDto;
			c.CharacterMaxLength = 2147483647;		
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.EquipmentModuleTitle, 32, typeof(System.String), esSystemType.String );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.EquipmentModuleTitle;
			// Smallest string limit in the table, 50 characters; the next column allows 100.
			c.CharacterMaxLength = 50;		
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.EquipmentLabelInConsignment, 33, typeof(System.String), esSystemType.String );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.EquipmentLabelInConsignment;
			c.CharacterMaxLength = 100;		
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.EquipmentHideEquipmentGivenSection, 34, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.EquipmentHideEquipmentGivenSection;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.EquipmentForceNotesReferenceSection, 35, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.EquipmentForceNotesReferenceSection;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileValidateLinehaulScans, 36, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileValidateLinehaulScans;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.CllientMobileValidateDepotinScans, 37, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.CllientMobileValidateDepotinScans;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileForceCustomerInSubdocket, 38, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileForceCustomerInSubdocket;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileCaptureItemBarcodesInSubdocket, 39, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileCaptureItemBarcodesInSubdocket;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileEnableHeadportSet, 40, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileEnableHeadportSet;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.DeviceAllowVehicleDetailViewEdit, 41, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.DeviceAllowVehicleDetailViewEdit;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.EquipmentAutoTransactionToCustomer, 42, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.EquipmentAutoTransactionToCustomer;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileReWeightCustomerOnly, 43, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileReWeightCustomerOnly;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileDisableScanLoadRetrevial, 44, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileDisableScanLoadRetrevial;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileAllowReWeightPU, 45, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileAllowReWeightPU;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileWarnScanLoadRetrevial, 46, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileWarnScanLoadRetrevial;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileMonitorDriverEquipment, 47, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileMonitorDriverEquipment;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileAllowEasyReturnDepotCons, 48, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileAllowEasyReturnDepotCons;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileLimitLinehaulToAssignVeh, 49, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileLimitLinehaulToAssignVeh;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileDefaultForcePasswordClear, 50, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileDefaultForcePasswordClear;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileValidateAllScans, 51, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileValidateAllScans;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileWarnDriverOnsite15min, 52, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileWarnDriverOnsite15min;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileDontAllowEasyMarkFullDelivery, 53, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileDontAllowEasyMarkFullDelivery;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileCheckVehicleLockdownDuringLogin, 54, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileCheckVehicleLockdownDuringLogin;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileFormBeforeReturnDepot, 55, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileFormBeforeReturnDepot;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			// Last column, ordinal 56. The collection ends with 57 entries, matching the 57 type
			// maps in esDefault and the 57 constants in each name class.
			c = new esColumnMetadata(ClientMobileSettingsMetadata.ColumnNames.ClientMobileReWeightAllowRowBreakup, 56, typeof(System.Boolean), esSystemType.Boolean );
			c.PropertyName = ClientMobileSettingsMetadata.PropertyNames.ClientMobileReWeightAllowRowBreakup;
			c.IsNullable = true;
			m_columns.Add(c);			
			
			
		}
		#endregion
	
		/// <summary>
		/// Returns the shared instance. Reading the static field meta makes the runtime run this
		/// type's static field initializers first, including the one that calls
		/// RegisterDelegateesDefault. The result is therefore the registered instance with its
		/// columns and cached map, provided that registration completed without throwing.
		/// </summary>
		static public ClientMobileSettingsMetadata Meta()
		{
			return meta;
		}	
		
	
		/// <summary>
		/// Reports the inherited m_dataID; nothing in this class assigns it.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
	
		/// <summary>
		/// Constant false. Only one provider map, "esDefault", is registered for this metadata.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}
		
	
		/// <summary>
		/// Exposes the collection the constructor filled: 57 entries in ordinal order.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}
		
	
		/// <summary>
		/// Returns the same list object as the public field, so a change made through either is
		/// seen through both.
		/// </summary>
		public List<string> MergeFieldList
		{
			get { return this.mergeFieldList; }
		}
		
	
		/// <summary>
		/// Finds the delegate registered for mapName and invokes it. For "esDefault" that runs
		/// esDefault on the shared instance, which returns the map cached during registration.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The Dictionary indexer throws KeyNotFoundException for any name other than
			// "esDefault", so the null test below is never reached for those names. Null is
			// returned only if a key is stored with a null delegate.
			MapToMeta mapMethod = mapDelegates[mapName];

			if ((mapMethod != null))
				return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault
		
		/// <summary>
		/// Maps to ClientMobileSettings
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// Locks on the Type object so that concurrent callers cannot interleave the creation
			// of mapDelegates and meta or the Add below.
			lock (typeof(ClientMobileSettingsMetadata))
			{		
				// The null checks create each shared object only once. On the single run from the
				// static initializer, both fields are still unset, so both are created here.
				if(ClientMobileSettingsMetadata.mapDelegates == null)
				{
					ClientMobileSettingsMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (ClientMobileSettingsMetadata.meta == null)
				{
					// Running the constructor here fills the shared instance's columns before any
					// provider map is built.
					ClientMobileSettingsMetadata.meta = new ClientMobileSettingsMetadata();
				}

				ClientMobileSettingsMetadata meta = ClientMobileSettingsMetadata.meta;	
				// Binds the delegate to the shared instance. Because mapDelegates is static,
				// GetProviderMetadata called on any instance reads the shared instance's
				// m_providerMetadataMaps, not its own.
				esMetadata.MapToMeta mapMethod = new esMetadata.MapToMeta(meta.esDefault);				
				// Dictionary.Add throws ArgumentException if "esDefault" is already present. The
				// static initializer calls this method once per type initialization, so the key is
				// added once.
				mapDelegates.Add("esDefault", mapMethod);
				// Invoked immediately so the provider map is built and cached before type
				// initialization finishes. The returned map is discarded here.
				mapMethod("esDefault");
			}
			// The 0 only gives the _esDefault initializer a value; the useful work is the side
			// effects inside the lock.
			return 0;
		}		

		
		/// <summary>
		/// Builds the default provider map on the first call and caches it in the inherited
		/// m_providerMetadataMaps; later calls skip the block and return the cached object. For
		/// example, the registration call passes "esDefault", misses the cache, builds the map and
		/// stores it, and a later GetProviderMetadata("esDefault") finds the key and returns that
		/// same object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The test uses mapName, while the store and return below use the literal "esDefault".
			// The only registered caller passes "esDefault", so both refer to the same entry.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local named meta hides the static field of the same name. Everything below
				// configures this new object, not the shared instance.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

					// Each type map pairs a property name with its SQL type and CLR type: bigint
					// to System.Int64 for the two id columns, int to System.Int32 for
					// ClientMobileGpsReadingSeconds, varchar to System.String for the six text
					// columns, and bit to System.Boolean for the other 48. The keys must match the
					// PropertyNames strings exactly.
					meta.AddTypeMap("IdClientMobileSettings", new esTypeMap("bigint", "System.Int64"));
					meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
					meta.AddTypeMap("ClientMobileSettingExtraChargesBeforeSignature", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ClientMobileSettingAllowSubDockets", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ClientMobileGpsReadingSeconds", new esTypeMap("int", "System.Int32"));
					meta.AddTypeMap("ClientMobileReceivedDeclaration", new esTypeMap("varchar", "System.String"));
					meta.AddTypeMap("ClientMobileSenderDeclaration", new esTypeMap("varchar", "System.String"));
					meta.AddTypeMap("ClientMobileEnableTimeZoneSet", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ClientMobileUpdateLatestVersion", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ClientMobileSummarizeItemsInConPage", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ClientMobileOverrideUrl", new esTypeMap("varchar", "System.String"));
					meta.AddTypeMap("ClientMobileDefaultLiveScansWhenLoading", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ClientMobileDefaultForceLoginPage", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ClientMobileSettingAllowConsignmentMultiDevice", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ClientMobileSettingAllowDeviceIfAlreadyDelivered", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ClientMobileAllowQuickLogin", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ClientMobileAllowNaviagtionDirections", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ClientMobileAllowDeleteFromLoadVehicle", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ClientMobileLoadViaItemScans", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ClientMobileCaptureFailedOnDeliveryScans", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ClientMobileAllowDuplicateScans", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ClientMobileAllowDuplicateOnDeliveryAcrossDevices", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ClientMobileAllowClearFromDeliveryPage", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ClientMobileDefaultForceVehicleLogin", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ClientMobileAllowLoadViaDelPage", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ClientMobileAllowLoadViaConNum", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ClientMobileSearchConsignmentOverManifest", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ClientMobileAllowReWeight", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ClientMobileAllowReBarcode", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ClientMobileAllowEquipmentModule", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ClientMobileAllowVehicleMonitorModule", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ClientModuleOtherSettingsDto", new esTypeMap("varchar", "System.String"));
					meta.AddTypeMap("EquipmentModuleTitle", new esTypeMap("varchar", "System.String"));
					meta.AddTypeMap("EquipmentLabelInConsignment", new esTypeMap("varchar", "System.String"));
					meta.AddTypeMap("EquipmentHideEquipmentGivenSection", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("EquipmentForceNotesReferenceSection", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ClientMobileValidateLinehaulScans", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("CllientMobileValidateDepotinScans", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ClientMobileForceCustomerInSubdocket", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ClientMobileCaptureItemBarcodesInSubdocket", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ClientMobileEnableHeadportSet", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("DeviceAllowVehicleDetailViewEdit", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("EquipmentAutoTransactionToCustomer", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ClientMobileReWeightCustomerOnly", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ClientMobileDisableScanLoadRetrevial", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ClientMobileAllowReWeightPU", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ClientMobileWarnScanLoadRetrevial", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ClientMobileMonitorDriverEquipment", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ClientMobileAllowEasyReturnDepotCons", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ClientMobileLimitLinehaulToAssignVeh", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ClientMobileDefaultForcePasswordClear", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ClientMobileValidateAllScans", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ClientMobileWarnDriverOnsite15min", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ClientMobileDontAllowEasyMarkFullDelivery", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ClientMobileCheckVehicleLockdownDuringLogin", new esTypeMap("bit", "System.Boolean"));
					meta.AddTypeMap("ClientMobileFormBeforeReturnDepot", new esTypeMap("bit", "System.Boolean"));
					// Last of the 57 entries, which follow the constructor's column order.
					meta.AddTypeMap("ClientMobileReWeightAllowRowBreakup", new esTypeMap("bit", "System.Boolean"));			
				// Source and Destination name the same table, ClientMobileSettings.
				meta.Source = "ClientMobileSettings";
				meta.Destination = "ClientMobileSettings";
				
				// Stored procedure names for insert, update, delete, load-all and
				// load-by-primary-key. Each is the table name with a proc_ prefix and an operation
				// suffix.
				meta.spInsert = "proc_ClientMobileSettingsInsert";				
				meta.spUpdate = "proc_ClientMobileSettingsUpdate";		
				meta.spDelete = "proc_ClientMobileSettingsDelete";
				meta.spLoadAll = "proc_ClientMobileSettingsLoadAll";
				meta.spLoadByPrimaryKey = "proc_ClientMobileSettingsLoadByPrimaryKey";
				
				// Caches the finished map. From then on, the ContainsKey test above succeeds for
				// "esDefault" and the block is skipped.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			// Returns the cached entry, whether it was just built or stored by an earlier call.
			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion
		
		/// <summary>
		/// Static field whose initializer triggers registration when the type initializes; the
		/// stored 0 is not read anywhere in this class. Static field initializers run in textual
		/// order, so any static field with an initializer placed after this line would be set only
		/// after registration has run.
		/// </summary>
		static private int _esDefault = ClientMobileSettingsMetadata.RegisterDelegateesDefault();

		#region Column Names
		
		/// <summary>
		/// String constants for the database column names, used as the first argument of each
		/// esColumnMetadata in the constructor. Every value equals its constant's name, and each
		/// also appears in PropertyNames and as a literal key in esDefault.
		/// </summary>
		public class ColumnNames
		{ 
			/// <summary>
			/// Constants are listed in the same order as the constructor's ordinals, from 0 here to
			/// 56 at the end.
			/// </summary>
			public const string IdClientMobileSettings = "IdClientMobileSettings";
			public const string IdClient = "IdClient";
			public const string ClientMobileSettingExtraChargesBeforeSignature = "ClientMobileSettingExtraChargesBeforeSignature";
			public const string ClientMobileSettingAllowSubDockets = "ClientMobileSettingAllowSubDockets";
			public const string ClientMobileGpsReadingSeconds = "ClientMobileGpsReadingSeconds";
			public const string ClientMobileReceivedDeclaration = "ClientMobileReceivedDeclaration";
			public const string ClientMobileSenderDeclaration = "ClientMobileSenderDeclaration";
			public const string ClientMobileEnableTimeZoneSet = "ClientMobileEnableTimeZoneSet";
			public const string ClientMobileUpdateLatestVersion = "ClientMobileUpdateLatestVersion";
			public const string ClientMobileSummarizeItemsInConPage = "ClientMobileSummarizeItemsInConPage";
			public const string ClientMobileOverrideUrl = "ClientMobileOverrideUrl";
			public const string ClientMobileDefaultLiveScansWhenLoading = "ClientMobileDefaultLiveScansWhenLoading";
			public const string ClientMobileDefaultForceLoginPage = "ClientMobileDefaultForceLoginPage";
			public const string ClientMobileSettingAllowConsignmentMultiDevice = "ClientMobileSettingAllowConsignmentMultiDevice";
			public const string ClientMobileSettingAllowDeviceIfAlreadyDelivered = "ClientMobileSettingAllowDeviceIfAlreadyDelivered";
			public const string ClientMobileAllowQuickLogin = "ClientMobileAllowQuickLogin";
			public const string ClientMobileAllowNaviagtionDirections = "ClientMobileAllowNaviagtionDirections";
			public const string ClientMobileAllowDeleteFromLoadVehicle = "ClientMobileAllowDeleteFromLoadVehicle";
			public const string ClientMobileLoadViaItemScans = "ClientMobileLoadViaItemScans";
			public const string ClientMobileCaptureFailedOnDeliveryScans = "ClientMobileCaptureFailedOnDeliveryScans";
			public const string ClientMobileAllowDuplicateScans = "ClientMobileAllowDuplicateScans";
			public const string ClientMobileAllowDuplicateOnDeliveryAcrossDevices = "ClientMobileAllowDuplicateOnDeliveryAcrossDevices";
			public const string ClientMobileAllowClearFromDeliveryPage = "ClientMobileAllowClearFromDeliveryPage";
			public const string ClientMobileDefaultForceVehicleLogin = "ClientMobileDefaultForceVehicleLogin";
			public const string ClientMobileAllowLoadViaDelPage = "ClientMobileAllowLoadViaDelPage";
			public const string ClientMobileAllowLoadViaConNum = "ClientMobileAllowLoadViaConNum";
			public const string ClientMobileSearchConsignmentOverManifest = "ClientMobileSearchConsignmentOverManifest";
			public const string ClientMobileAllowReWeight = "ClientMobileAllowReWeight";
			public const string ClientMobileAllowReBarcode = "ClientMobileAllowReBarcode";
			public const string ClientMobileAllowEquipmentModule = "ClientMobileAllowEquipmentModule";
			public const string ClientMobileAllowVehicleMonitorModule = "ClientMobileAllowVehicleMonitorModule";
			public const string ClientModuleOtherSettingsDto = "ClientModuleOtherSettingsDto";
			public const string EquipmentModuleTitle = "EquipmentModuleTitle";
			public const string EquipmentLabelInConsignment = "EquipmentLabelInConsignment";
			public const string EquipmentHideEquipmentGivenSection = "EquipmentHideEquipmentGivenSection";
			public const string EquipmentForceNotesReferenceSection = "EquipmentForceNotesReferenceSection";
			public const string ClientMobileValidateLinehaulScans = "ClientMobileValidateLinehaulScans";
			public const string CllientMobileValidateDepotinScans = "CllientMobileValidateDepotinScans";
			public const string ClientMobileForceCustomerInSubdocket = "ClientMobileForceCustomerInSubdocket";
			public const string ClientMobileCaptureItemBarcodesInSubdocket = "ClientMobileCaptureItemBarcodesInSubdocket";
			public const string ClientMobileEnableHeadportSet = "ClientMobileEnableHeadportSet";
			public const string DeviceAllowVehicleDetailViewEdit = "DeviceAllowVehicleDetailViewEdit";
			public const string EquipmentAutoTransactionToCustomer = "EquipmentAutoTransactionToCustomer";
			public const string ClientMobileReWeightCustomerOnly = "ClientMobileReWeightCustomerOnly";
			public const string ClientMobileDisableScanLoadRetrevial = "ClientMobileDisableScanLoadRetrevial";
			public const string ClientMobileAllowReWeightPU = "ClientMobileAllowReWeightPU";
			public const string ClientMobileWarnScanLoadRetrevial = "ClientMobileWarnScanLoadRetrevial";
			public const string ClientMobileMonitorDriverEquipment = "ClientMobileMonitorDriverEquipment";
			public const string ClientMobileAllowEasyReturnDepotCons = "ClientMobileAllowEasyReturnDepotCons";
			public const string ClientMobileLimitLinehaulToAssignVeh = "ClientMobileLimitLinehaulToAssignVeh";
			public const string ClientMobileDefaultForcePasswordClear = "ClientMobileDefaultForcePasswordClear";
			public const string ClientMobileValidateAllScans = "ClientMobileValidateAllScans";
			public const string ClientMobileWarnDriverOnsite15min = "ClientMobileWarnDriverOnsite15min";
			public const string ClientMobileDontAllowEasyMarkFullDelivery = "ClientMobileDontAllowEasyMarkFullDelivery";
			public const string ClientMobileCheckVehicleLockdownDuringLogin = "ClientMobileCheckVehicleLockdownDuringLogin";
			public const string ClientMobileFormBeforeReturnDepot = "ClientMobileFormBeforeReturnDepot";
			/// <summary>
			/// Ordinal 56, the last column.
			/// </summary>
			public const string ClientMobileReWeightAllowRowBreakup = "ClientMobileReWeightAllowRowBreakup";					
		}
		#endregion
		
		#region Property Names
		
		/// <summary>
		/// String constants for the entity property names, assigned to each column's PropertyName.
		/// Every property name here is identical to its column name, so this class and ColumnNames
		/// hold the same 57 strings and must be kept in step by hand.
		/// </summary>
		public class PropertyNames
		{ 
			/// <summary>
			/// Same order as ColumnNames and the constructor.
			/// </summary>
			public const string IdClientMobileSettings = "IdClientMobileSettings";
			public const string IdClient = "IdClient";
			public const string ClientMobileSettingExtraChargesBeforeSignature = "ClientMobileSettingExtraChargesBeforeSignature";
			public const string ClientMobileSettingAllowSubDockets = "ClientMobileSettingAllowSubDockets";
			public const string ClientMobileGpsReadingSeconds = "ClientMobileGpsReadingSeconds";
			public const string ClientMobileReceivedDeclaration = "ClientMobileReceivedDeclaration";
			public const string ClientMobileSenderDeclaration = "ClientMobileSenderDeclaration";
			public const string ClientMobileEnableTimeZoneSet = "ClientMobileEnableTimeZoneSet";
			public const string ClientMobileUpdateLatestVersion = "ClientMobileUpdateLatestVersion";
			public const string ClientMobileSummarizeItemsInConPage = "ClientMobileSummarizeItemsInConPage";
			public const string ClientMobileOverrideUrl = "ClientMobileOverrideUrl";
			public const string ClientMobileDefaultLiveScansWhenLoading = "ClientMobileDefaultLiveScansWhenLoading";
			public const string ClientMobileDefaultForceLoginPage = "ClientMobileDefaultForceLoginPage";
			public const string ClientMobileSettingAllowConsignmentMultiDevice = "ClientMobileSettingAllowConsignmentMultiDevice";
			public const string ClientMobileSettingAllowDeviceIfAlreadyDelivered = "ClientMobileSettingAllowDeviceIfAlreadyDelivered";
			public const string ClientMobileAllowQuickLogin = "ClientMobileAllowQuickLogin";
			public const string ClientMobileAllowNaviagtionDirections = "ClientMobileAllowNaviagtionDirections";
			public const string ClientMobileAllowDeleteFromLoadVehicle = "ClientMobileAllowDeleteFromLoadVehicle";
			public const string ClientMobileLoadViaItemScans = "ClientMobileLoadViaItemScans";
			public const string ClientMobileCaptureFailedOnDeliveryScans = "ClientMobileCaptureFailedOnDeliveryScans";
			public const string ClientMobileAllowDuplicateScans = "ClientMobileAllowDuplicateScans";
			public const string ClientMobileAllowDuplicateOnDeliveryAcrossDevices = "ClientMobileAllowDuplicateOnDeliveryAcrossDevices";
			public const string ClientMobileAllowClearFromDeliveryPage = "ClientMobileAllowClearFromDeliveryPage";
			public const string ClientMobileDefaultForceVehicleLogin = "ClientMobileDefaultForceVehicleLogin";
			public const string ClientMobileAllowLoadViaDelPage = "ClientMobileAllowLoadViaDelPage";
			public const string ClientMobileAllowLoadViaConNum = "ClientMobileAllowLoadViaConNum";
			public const string ClientMobileSearchConsignmentOverManifest = "ClientMobileSearchConsignmentOverManifest";
			public const string ClientMobileAllowReWeight = "ClientMobileAllowReWeight";
			public const string ClientMobileAllowReBarcode = "ClientMobileAllowReBarcode";
			public const string ClientMobileAllowEquipmentModule = "ClientMobileAllowEquipmentModule";
			public const string ClientMobileAllowVehicleMonitorModule = "ClientMobileAllowVehicleMonitorModule";
			public const string ClientModuleOtherSettingsDto = "ClientModuleOtherSettingsDto";
			public const string EquipmentModuleTitle = "EquipmentModuleTitle";
			public const string EquipmentLabelInConsignment = "EquipmentLabelInConsignment";
			public const string EquipmentHideEquipmentGivenSection = "EquipmentHideEquipmentGivenSection";
			public const string EquipmentForceNotesReferenceSection = "EquipmentForceNotesReferenceSection";
			public const string ClientMobileValidateLinehaulScans = "ClientMobileValidateLinehaulScans";
			public const string CllientMobileValidateDepotinScans = "CllientMobileValidateDepotinScans";
			public const string ClientMobileForceCustomerInSubdocket = "ClientMobileForceCustomerInSubdocket";
			public const string ClientMobileCaptureItemBarcodesInSubdocket = "ClientMobileCaptureItemBarcodesInSubdocket";
			public const string ClientMobileEnableHeadportSet = "ClientMobileEnableHeadportSet";
			public const string DeviceAllowVehicleDetailViewEdit = "DeviceAllowVehicleDetailViewEdit";
			public const string EquipmentAutoTransactionToCustomer = "EquipmentAutoTransactionToCustomer";
			public const string ClientMobileReWeightCustomerOnly = "ClientMobileReWeightCustomerOnly";
			public const string ClientMobileDisableScanLoadRetrevial = "ClientMobileDisableScanLoadRetrevial";
			public const string ClientMobileAllowReWeightPU = "ClientMobileAllowReWeightPU";
			public const string ClientMobileWarnScanLoadRetrevial = "ClientMobileWarnScanLoadRetrevial";
			public const string ClientMobileMonitorDriverEquipment = "ClientMobileMonitorDriverEquipment";
			public const string ClientMobileAllowEasyReturnDepotCons = "ClientMobileAllowEasyReturnDepotCons";
			public const string ClientMobileLimitLinehaulToAssignVeh = "ClientMobileLimitLinehaulToAssignVeh";
			public const string ClientMobileDefaultForcePasswordClear = "ClientMobileDefaultForcePasswordClear";
			public const string ClientMobileValidateAllScans = "ClientMobileValidateAllScans";
			public const string ClientMobileWarnDriverOnsite15min = "ClientMobileWarnDriverOnsite15min";
			public const string ClientMobileDontAllowEasyMarkFullDelivery = "ClientMobileDontAllowEasyMarkFullDelivery";
			public const string ClientMobileCheckVehicleLockdownDuringLogin = "ClientMobileCheckVehicleLockdownDuringLogin";
			public const string ClientMobileFormBeforeReturnDepot = "ClientMobileFormBeforeReturnDepot";
			/// <summary>
			/// Last property name; it matches the final type map key in esDefault.
			/// </summary>
			public const string ClientMobileReWeightAllowRowBreakup = "ClientMobileReWeightAllowRowBreakup";			
		}
		#endregion
	}
	
	
	
}
