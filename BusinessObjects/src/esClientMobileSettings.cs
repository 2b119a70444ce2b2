/*
 * Maps one row of the ClientMobileSettings table onto an EntitySpaces entity. Typed properties
 * read and write columns through the base class's GetSystem and SetSystem helpers, and the nested
 * esStrings view exposes the same columns as text that it parses back into those properties. The
 * connection name comes from SessionData for a database group that is zero until
 * ForceDataBaseGroup changes it, and the dynamic primary-key load passes that same group into the
 * query it builds. Loading runs either a query built in code or a stored procedure. The query path
 * goes through Load(ClientMobileSettingsQuery), which caches the query, hooks it to this entity
 * and logs its timing. SetProperty and SetProperties route name/value pairs to the string view, to
 * the typed properties, or to raw columns.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Marked serializable. The cached esStrings view is excluded further down and rebuilt on
	/// demand after deserialization.
	/// </summary>
	[Serializable]
	abstract public class esClientMobileSettings : esEntity
	{
		/// <summary>
		/// Database group passed to SessionData.GetSqlConnName and to each dynamic primary-key
		/// query. It keeps the int default of zero until ForceDataBaseGroup sets it. It is
		/// internal, so code elsewhere in the assembly can assign it directly, but that does not
		/// recompute the connection name.
		/// </summary>
		internal int forceDatabaseGroup;

		/// <summary>
		/// A field has no chance to be set before the constructor runs, so the first connection
		/// name is always resolved for group zero. The two literal strings are passed to
		/// GetSqlConnName alongside the group.
		/// </summary>
		public esClientMobileSettings()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ClientMobileSettings", "Constructor");
		}

		/// <summary>
		/// Forces the database group used to pick the connection name.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The field is stored first because the lookup on the next line reads it, and
			// LoadByPrimaryKeyDynamic reads it again later for its query.
			this.forceDatabaseGroup = databaseGroupEnumVal;

			// Recomputes the connection name for the new group. A query already built through the
			// Query property keeps the name it copied when it was created, so call this before the
			// first access to Query if that query should use the new group.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ClientMobileSettings", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Allows you to GetColumn from the current DataRow.
		/// </summary>
		public object GetColumn(string columnName)
		{
			// Reads the raw value from the current row through the base class, then returns
			// whatever GlobalMetadata.GetColumnCheck gives for that value and column name.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region LoadByPrimaryKey - Loads based on Primary Key Values

		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// This override may be called from a loaded entity who wishes to requery themselves
		/// or from a new entity who wishes to load itself.
		/// </remarks>		
		public virtual bool LoadByPrimaryKey(long idClientMobileSettings)
		{
			// The path follows the access type configured on the current connection. DynamicSQL
			// builds a query in code, and any other access type runs the load-by-key stored
			// procedure. Either way, the result is whatever the matching Load call reports.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idClientMobileSettings); 
			else
				return LoadByPrimaryKeyStoredProcedure(idClientMobileSettings); 
		}

		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// This override may be called from a loaded entity who wishes to requery themselves
		/// or from a new entity who wishes to load itself.
		/// </remarks>		
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idClientMobileSettings)
		{
			// Same choice, but taken from the caller's argument instead of the connection. A
			// caller can therefore force the query path even when the connection is set for stored
			// procedures, or the reverse.
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idClientMobileSettings); 
			else
				return LoadByPrimaryKeyStoredProcedure(idClientMobileSettings); 
		}

		/// <summary>
		/// Builds a new ClientMobileSettingsQuery on each call instead of reusing the cached Query
		/// property, so an earlier query's filters never leak into this load.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(long idClientMobileSettings)
		{
			ClientMobileSettingsQuery query = new ClientMobileSettingsQuery();
			// Passes the entity's forced group, so the query resolves its connection for the same
			// group the entity used.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// Called before the name is copied on the next line, so any change ReadWriteDb makes
			// to the query's connection is included in what the entity takes over.
			query.ReadWriteDb();
			
			// Copies the query's connection name onto the entity, so later work on this entity
			// runs against the same connection that supplied the row.
			this.es.Connection.Name = query.es2.Connection.Name;

			// Filters on the primary key column only. For example, passing 42 loads the row whose
			// IdClientMobileSettings equals 42.
			query.Where(query.IdClientMobileSettings == idClientMobileSettings);
			// Load(ClientMobileSettingsQuery) further down makes this the cached query, hooks it
			// to the entity, runs it and logs the timing.
			return this.Load(query);
		}

		/// <summary>
		/// Stored-procedure path. It runs on the entity's current connection as it stands, and it
		/// does not go through the timing log used by the query path.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(long idClientMobileSettings)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the one the procedure named by es.spLoadByPrimaryKey
			// declares, or the key will not bind.
			parms.Add("IdClientMobileSettings", idClientMobileSettings);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region SetProperties
		
		/// <summary>
		/// Applies each entry in turn through SetProperty. The foreach casts every key to string,
		/// so a non-string key throws InvalidCastException. An unknown name throws from
		/// SetProperty, and any entries applied before it stay applied.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		#endregion
		
		#region SetProperty

		/// <summary>
		/// Entry point for name/value updates, such as those from SetProperties. It dispatches on
		/// the property name and on the runtime type of the value, and throws only when the name
		/// matches neither a mapped property nor a column of the row.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			// First branch: the name is a mapped property in this table's metadata. The lookup is
			// by property name, the same one used by GetColumnLength and the string setters.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and text values go through the esStrings view. The view parses text into
				// the column type and turns null or empty text into a null column where the column
				// allows null. A null value therefore never reaches the typed switch below.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						// The esStrings setter ignores null and empty text for the key, so
						// SetProperty("IdClientMobileSettings", null) leaves the key as it was.
						// The text "42" is parsed with Convert.ToInt64 to 42.
						case "IdClientMobileSettings": this.str.IdClientMobileSettings = (string)value; break;
						// Nullable foreign key: null or "" clears it. Any actual change also drops
						// the cached Client through the IdClient setter.
						case "IdClient": this.str.IdClient = (string)value; break;
						// Non-nullable flag: null or "" is ignored. "true" and "False" parse
						// without regard to case, while text such as "1" makes Convert.ToBoolean
						// throw FormatException.
						case "ClientMobileSettingExtraChargesBeforeSignature": this.str.ClientMobileSettingExtraChargesBeforeSignature = (string)value; break;
						// Nullable flag: "true" stores true, and null or "" stores null instead of
						// being ignored.
						case "ClientMobileSettingAllowSubDockets": this.str.ClientMobileSettingAllowSubDockets = (string)value; break;
						// Parsed with Convert.ToInt32, so "30" stores 30, "" clears the column,
						// and "30.5" throws FormatException.
						case "ClientMobileGpsReadingSeconds": this.str.ClientMobileGpsReadingSeconds = (string)value; break;
						// Text columns reach the entity setter unchanged, except that "" becomes
						// null. That setter then truncates to the column length.
						case "ClientMobileReceivedDeclaration": this.str.ClientMobileReceivedDeclaration = (string)value; break;
						case "ClientMobileSenderDeclaration": this.str.ClientMobileSenderDeclaration = (string)value; break;
						case "ClientMobileEnableTimeZoneSet": this.str.ClientMobileEnableTimeZoneSet = (string)value; break;
						case "ClientMobileUpdateLatestVersion": this.str.ClientMobileUpdateLatestVersion = (string)value; break;
						case "ClientMobileSummarizeItemsInConPage": this.str.ClientMobileSummarizeItemsInConPage = (string)value; break;
						// Passes through the same path, so an overlong URL given as text is cut to
						// the column length by the entity setter, not rejected.
						case "ClientMobileOverrideUrl": this.str.ClientMobileOverrideUrl = (string)value; break;
						case "ClientMobileDefaultLiveScansWhenLoading": this.str.ClientMobileDefaultLiveScansWhenLoading = (string)value; break;
						case "ClientMobileDefaultForceLoginPage": this.str.ClientMobileDefaultForceLoginPage = (string)value; break;
						case "ClientMobileSettingAllowConsignmentMultiDevice": this.str.ClientMobileSettingAllowConsignmentMultiDevice = (string)value; break;
						case "ClientMobileSettingAllowDeviceIfAlreadyDelivered": this.str.ClientMobileSettingAllowDeviceIfAlreadyDelivered = (string)value; break;
						case "ClientMobileAllowQuickLogin": this.str.ClientMobileAllowQuickLogin = (string)value; break;
						case "ClientMobileAllowNaviagtionDirections": this.str.ClientMobileAllowNaviagtionDirections = (string)value; break;
						case "ClientMobileAllowDeleteFromLoadVehicle": this.str.ClientMobileAllowDeleteFromLoadVehicle = (string)value; break;
						case "ClientMobileLoadViaItemScans": this.str.ClientMobileLoadViaItemScans = (string)value; break;
						case "ClientMobileCaptureFailedOnDeliveryScans": this.str.ClientMobileCaptureFailedOnDeliveryScans = (string)value; break;
						case "ClientMobileAllowDuplicateScans": this.str.ClientMobileAllowDuplicateScans = (string)value; break;
						case "ClientMobileAllowDuplicateOnDeliveryAcrossDevices": this.str.ClientMobileAllowDuplicateOnDeliveryAcrossDevices = (string)value; break;
						case "ClientMobileAllowClearFromDeliveryPage": this.str.ClientMobileAllowClearFromDeliveryPage = (string)value; break;
						case "ClientMobileDefaultForceVehicleLogin": this.str.ClientMobileDefaultForceVehicleLogin = (string)value; break;
						case "ClientMobileAllowLoadViaDelPage": this.str.ClientMobileAllowLoadViaDelPage = (string)value; break;
						case "ClientMobileAllowLoadViaConNum": this.str.ClientMobileAllowLoadViaConNum = (string)value; break;
						case "ClientMobileSearchConsignmentOverManifest": this.str.ClientMobileSearchConsignmentOverManifest = (string)value; break;
						case "ClientMobileAllowReWeight": this.str.ClientMobileAllowReWeight = (string)value; break;
						case "ClientMobileAllowReBarcode": this.str.ClientMobileAllowReBarcode = (string)value; break;
						case "ClientMobileAllowEquipmentModule": this.str.ClientMobileAllowEquipmentModule = (string)value; break;
						case "ClientMobileAllowVehicleMonitorModule": this.str.ClientMobileAllowVehicleMonitorModule = (string)value; break;
						// The settings DTO text is stored as given. Only the length limit and the
						// empty-to-null rule apply.
						case "ClientModuleOtherSettingsDto": this.str.ClientModuleOtherSettingsDto = (string)value; break;
						case "EquipmentModuleTitle": this.str.EquipmentModuleTitle = (string)value; break;
						case "EquipmentLabelInConsignment": this.str.EquipmentLabelInConsignment = (string)value; break;
						case "EquipmentHideEquipmentGivenSection": this.str.EquipmentHideEquipmentGivenSection = (string)value; break;
						case "EquipmentForceNotesReferenceSection": this.str.EquipmentForceNotesReferenceSection = (string)value; break;
						case "ClientMobileValidateLinehaulScans": this.str.ClientMobileValidateLinehaulScans = (string)value; break;
						// Property names in these cases must match the metadata property names
						// exactly as spelled, or the name passes the metadata check above but
						// lands on default and is dropped.
						case "CllientMobileValidateDepotinScans": this.str.CllientMobileValidateDepotinScans = (string)value; break;
						case "ClientMobileForceCustomerInSubdocket": this.str.ClientMobileForceCustomerInSubdocket = (string)value; break;
						case "ClientMobileCaptureItemBarcodesInSubdocket": this.str.ClientMobileCaptureItemBarcodesInSubdocket = (string)value; break;
						case "ClientMobileEnableHeadportSet": this.str.ClientMobileEnableHeadportSet = (string)value; break;
						case "DeviceAllowVehicleDetailViewEdit": this.str.DeviceAllowVehicleDetailViewEdit = (string)value; break;
						case "EquipmentAutoTransactionToCustomer": this.str.EquipmentAutoTransactionToCustomer = (string)value; break;
						case "ClientMobileReWeightCustomerOnly": this.str.ClientMobileReWeightCustomerOnly = (string)value; break;
						case "ClientMobileDisableScanLoadRetrevial": this.str.ClientMobileDisableScanLoadRetrevial = (string)value; break;
						case "ClientMobileAllowReWeightPU": this.str.ClientMobileAllowReWeightPU = (string)value; break;
						case "ClientMobileWarnScanLoadRetrevial": this.str.ClientMobileWarnScanLoadRetrevial = (string)value; break;
						case "ClientMobileMonitorDriverEquipment": this.str.ClientMobileMonitorDriverEquipment = (string)value; break;
						case "ClientMobileAllowEasyReturnDepotCons": this.str.ClientMobileAllowEasyReturnDepotCons = (string)value; break;
						case "ClientMobileLimitLinehaulToAssignVeh": this.str.ClientMobileLimitLinehaulToAssignVeh = (string)value; break;
						case "ClientMobileDefaultForcePasswordClear": this.str.ClientMobileDefaultForcePasswordClear = (string)value; break;
						case "ClientMobileValidateAllScans": this.str.ClientMobileValidateAllScans = (string)value; break;
						case "ClientMobileWarnDriverOnsite15min": this.str.ClientMobileWarnDriverOnsite15min = (string)value; break;
						case "ClientMobileDontAllowEasyMarkFullDelivery": this.str.ClientMobileDontAllowEasyMarkFullDelivery = (string)value; break;
						case "ClientMobileCheckVehicleLockdownDuringLogin": this.str.ClientMobileCheckVehicleLockdownDuringLogin = (string)value; break;
						case "ClientMobileFormBeforeReturnDepot": this.str.ClientMobileFormBeforeReturnDepot = (string)value; break;
						case "ClientMobileReWeightAllowRowBreakup": this.str.ClientMobileReWeightAllowRowBreakup = (string)value; break;

						// A mapped property with no case here is accepted by the metadata check
						// yet changes nothing.
						default:
							break;
					}
				}
				else
				{
					// Typed values. Each case assigns only when the runtime type matches the
					// column type exactly: Int64, Int32 or Boolean. A mismatch skips the
					// assignment, but the change event for that property is still raised.
					switch (name)
					{
						case "IdClientMobileSettings":
							// Requires a boxed long. A boxed int 5 fails the check, so the key
							// keeps its old value while the event below still fires.
							if (value == null || value is System.Int64)
								this.IdClientMobileSettings = (long)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.IdClientMobileSettings);
							break;

						case "IdClient":
							// Also requires a boxed long. When the value differs, the IdClient
							// setter clears the cached Client before this event is raised again.
							if (value == null || value is System.Int64)
								this.IdClient = (System.Nullable<long>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.IdClient);
							break;

						case "ClientMobileSettingExtraChargesBeforeSignature":
							// A boxed bool unboxes straight into the non-nullable property.
							if (value == null || value is System.Boolean)
								this.ClientMobileSettingExtraChargesBeforeSignature = (bool)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileSettingExtraChargesBeforeSignature);
							break;

						case "ClientMobileSettingAllowSubDockets":
							// A bool? holding true is boxed as a plain bool, so it passes this
							// check. A bool? with no value boxes to null and goes to the string
							// branch instead.
							if (value == null || value is System.Boolean)
								this.ClientMobileSettingAllowSubDockets = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileSettingAllowSubDockets);
							break;

						case "ClientMobileGpsReadingSeconds":
							// Only a boxed int matches. A long or a double holding a whole number
							// such as 30 is not converted, and the column stays unchanged.
							if (value == null || value is System.Int32)
								this.ClientMobileGpsReadingSeconds = (System.Nullable<int>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileGpsReadingSeconds);
							break;

						case "ClientMobileEnableTimeZoneSet":
							if (value == null || value is System.Boolean)
								this.ClientMobileEnableTimeZoneSet = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileEnableTimeZoneSet);
							break;

						case "ClientMobileUpdateLatestVersion":
							if (value == null || value is System.Boolean)
								this.ClientMobileUpdateLatestVersion = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileUpdateLatestVersion);
							break;

						case "ClientMobileSummarizeItemsInConPage":
							if (value == null || value is System.Boolean)
								this.ClientMobileSummarizeItemsInConPage = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileSummarizeItemsInConPage);
							break;

						case "ClientMobileDefaultLiveScansWhenLoading":
							if (value == null || value is System.Boolean)
								this.ClientMobileDefaultLiveScansWhenLoading = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileDefaultLiveScansWhenLoading);
							break;

						case "ClientMobileDefaultForceLoginPage":
							if (value == null || value is System.Boolean)
								this.ClientMobileDefaultForceLoginPage = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileDefaultForceLoginPage);
							break;

						case "ClientMobileSettingAllowConsignmentMultiDevice":
							if (value == null || value is System.Boolean)
								this.ClientMobileSettingAllowConsignmentMultiDevice = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileSettingAllowConsignmentMultiDevice);
							break;

						case "ClientMobileSettingAllowDeviceIfAlreadyDelivered":
							if (value == null || value is System.Boolean)
								this.ClientMobileSettingAllowDeviceIfAlreadyDelivered = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileSettingAllowDeviceIfAlreadyDelivered);
							break;

						case "ClientMobileAllowQuickLogin":
							if (value == null || value is System.Boolean)
								this.ClientMobileAllowQuickLogin = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileAllowQuickLogin);
							break;

						case "ClientMobileAllowNaviagtionDirections":
							if (value == null || value is System.Boolean)
								this.ClientMobileAllowNaviagtionDirections = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileAllowNaviagtionDirections);
							break;

						case "ClientMobileAllowDeleteFromLoadVehicle":
							if (value == null || value is System.Boolean)
								this.ClientMobileAllowDeleteFromLoadVehicle = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileAllowDeleteFromLoadVehicle);
							break;

						case "ClientMobileLoadViaItemScans":
							if (value == null || value is System.Boolean)
								this.ClientMobileLoadViaItemScans = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileLoadViaItemScans);
							break;

						case "ClientMobileCaptureFailedOnDeliveryScans":
							if (value == null || value is System.Boolean)
								this.ClientMobileCaptureFailedOnDeliveryScans = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileCaptureFailedOnDeliveryScans);
							break;

						case "ClientMobileAllowDuplicateScans":
							if (value == null || value is System.Boolean)
								this.ClientMobileAllowDuplicateScans = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileAllowDuplicateScans);
							break;

						case "ClientMobileAllowDuplicateOnDeliveryAcrossDevices":
							if (value == null || value is System.Boolean)
								this.ClientMobileAllowDuplicateOnDeliveryAcrossDevices = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileAllowDuplicateOnDeliveryAcrossDevices);
							break;

						case "ClientMobileAllowClearFromDeliveryPage":
							if (value == null || value is System.Boolean)
								this.ClientMobileAllowClearFromDeliveryPage = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileAllowClearFromDeliveryPage);
							break;

						case "ClientMobileDefaultForceVehicleLogin":
							if (value == null || value is System.Boolean)
								this.ClientMobileDefaultForceVehicleLogin = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileDefaultForceVehicleLogin);
							break;

						case "ClientMobileAllowLoadViaDelPage":
							if (value == null || value is System.Boolean)
								this.ClientMobileAllowLoadViaDelPage = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileAllowLoadViaDelPage);
							break;

						case "ClientMobileAllowLoadViaConNum":
							if (value == null || value is System.Boolean)
								this.ClientMobileAllowLoadViaConNum = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileAllowLoadViaConNum);
							break;

						case "ClientMobileSearchConsignmentOverManifest":
							if (value == null || value is System.Boolean)
								this.ClientMobileSearchConsignmentOverManifest = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileSearchConsignmentOverManifest);
							break;

						case "ClientMobileAllowReWeight":
							if (value == null || value is System.Boolean)
								this.ClientMobileAllowReWeight = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileAllowReWeight);
							break;

						case "ClientMobileAllowReBarcode":
							if (value == null || value is System.Boolean)
								this.ClientMobileAllowReBarcode = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileAllowReBarcode);
							break;

						case "ClientMobileAllowEquipmentModule":
							if (value == null || value is System.Boolean)
								this.ClientMobileAllowEquipmentModule = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileAllowEquipmentModule);
							break;

						case "ClientMobileAllowVehicleMonitorModule":
							if (value == null || value is System.Boolean)
								this.ClientMobileAllowVehicleMonitorModule = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileAllowVehicleMonitorModule);
							break;

						case "EquipmentHideEquipmentGivenSection":
							if (value == null || value is System.Boolean)
								this.EquipmentHideEquipmentGivenSection = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.EquipmentHideEquipmentGivenSection);
							break;

						case "EquipmentForceNotesReferenceSection":
							if (value == null || value is System.Boolean)
								this.EquipmentForceNotesReferenceSection = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.EquipmentForceNotesReferenceSection);
							break;

						case "ClientMobileValidateLinehaulScans":
							if (value == null || value is System.Boolean)
								this.ClientMobileValidateLinehaulScans = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileValidateLinehaulScans);
							break;

						case "CllientMobileValidateDepotinScans":
							// Uses the property name exactly as spelled in the metadata constants
							// and the esStrings view. Renaming one of these alone breaks the
							// lookup.
							if (value == null || value is System.Boolean)
								this.CllientMobileValidateDepotinScans = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.CllientMobileValidateDepotinScans);
							break;

						case "ClientMobileForceCustomerInSubdocket":
							if (value == null || value is System.Boolean)
								this.ClientMobileForceCustomerInSubdocket = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileForceCustomerInSubdocket);
							break;

						case "ClientMobileCaptureItemBarcodesInSubdocket":
							if (value == null || value is System.Boolean)
								this.ClientMobileCaptureItemBarcodesInSubdocket = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileCaptureItemBarcodesInSubdocket);
							break;

						case "ClientMobileEnableHeadportSet":
							if (value == null || value is System.Boolean)
								this.ClientMobileEnableHeadportSet = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileEnableHeadportSet);
							break;

						case "DeviceAllowVehicleDetailViewEdit":
							if (value == null || value is System.Boolean)
								this.DeviceAllowVehicleDetailViewEdit = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.DeviceAllowVehicleDetailViewEdit);
							break;

						case "EquipmentAutoTransactionToCustomer":
							if (value == null || value is System.Boolean)
								this.EquipmentAutoTransactionToCustomer = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.EquipmentAutoTransactionToCustomer);
							break;

						case "ClientMobileReWeightCustomerOnly":
							if (value == null || value is System.Boolean)
								this.ClientMobileReWeightCustomerOnly = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileReWeightCustomerOnly);
							break;

						case "ClientMobileDisableScanLoadRetrevial":
							if (value == null || value is System.Boolean)
								this.ClientMobileDisableScanLoadRetrevial = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileDisableScanLoadRetrevial);
							break;

						case "ClientMobileAllowReWeightPU":
							if (value == null || value is System.Boolean)
								this.ClientMobileAllowReWeightPU = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileAllowReWeightPU);
							break;

						case "ClientMobileWarnScanLoadRetrevial":
							if (value == null || value is System.Boolean)
								this.ClientMobileWarnScanLoadRetrevial = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileWarnScanLoadRetrevial);
							break;

						case "ClientMobileMonitorDriverEquipment":
							if (value == null || value is System.Boolean)
								this.ClientMobileMonitorDriverEquipment = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileMonitorDriverEquipment);
							break;

						case "ClientMobileAllowEasyReturnDepotCons":
							if (value == null || value is System.Boolean)
								this.ClientMobileAllowEasyReturnDepotCons = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileAllowEasyReturnDepotCons);
							break;

						case "ClientMobileLimitLinehaulToAssignVeh":
							if (value == null || value is System.Boolean)
								this.ClientMobileLimitLinehaulToAssignVeh = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileLimitLinehaulToAssignVeh);
							break;

						case "ClientMobileDefaultForcePasswordClear":
							if (value == null || value is System.Boolean)
								this.ClientMobileDefaultForcePasswordClear = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileDefaultForcePasswordClear);
							break;

						case "ClientMobileValidateAllScans":
							if (value == null || value is System.Boolean)
								this.ClientMobileValidateAllScans = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileValidateAllScans);
							break;

						case "ClientMobileWarnDriverOnsite15min":
							if (value == null || value is System.Boolean)
								this.ClientMobileWarnDriverOnsite15min = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileWarnDriverOnsite15min);
							break;

						case "ClientMobileDontAllowEasyMarkFullDelivery":
							if (value == null || value is System.Boolean)
								this.ClientMobileDontAllowEasyMarkFullDelivery = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileDontAllowEasyMarkFullDelivery);
							break;

						case "ClientMobileCheckVehicleLockdownDuringLogin":
							if (value == null || value is System.Boolean)
								this.ClientMobileCheckVehicleLockdownDuringLogin = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileCheckVehicleLockdownDuringLogin);
							break;

						case "ClientMobileFormBeforeReturnDepot":
							if (value == null || value is System.Boolean)
								this.ClientMobileFormBeforeReturnDepot = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileFormBeforeReturnDepot);
							break;

						case "ClientMobileReWeightAllowRowBreakup":
							if (value == null || value is System.Boolean)
								this.ClientMobileReWeightAllowRowBreakup = (System.Nullable<bool>)value;
							this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileReWeightAllowRowBreakup);
							break;

						// The text columns have no case here: the two declarations, the override
						// URL, the settings DTO, and the equipment title and label. A non-string
						// value for any of them falls to this default and is dropped without an
						// error.
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Names that are not mapped properties but exist as columns of the loaded row are
				// written raw with SetColumn. They skip the parsing, type checks and truncation
				// done above.
				this.SetColumn(name, value);
			}
			else
			{
				// Any other name is an error. For example, SetProperty("Foo", 1) throws with the
				// message "SetProperty Error: 'Foo' not found".
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		
		#region Properties
	
		/// <summary>
		/// Primary key. The getter calls .Value on the nullable read, so reading it while the
		/// column is null throws InvalidOperationException.
		/// </summary>
		public virtual long IdClientMobileSettings
		{
			get
			{
				return base.GetSystemInt64(ClientMobileSettingsMetadata.ColumnNames.IdClientMobileSettings).Value;
			}
			
			set
			{
				// The change event is raised only when SetSystemInt64 returns true. Assigning the
				// value the row already holds therefore raises nothing, as long as the base
				// reports no change.
				if(base.SetSystemInt64(ClientMobileSettingsMetadata.ColumnNames.IdClientMobileSettings, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.IdClientMobileSettings);
			}
		}
		
		/// <summary>
		/// Nullable link to a client row. The getter passes a null column through as null.
		/// </summary>
		public virtual System.Nullable<long> IdClient
		{
			get
			{
				return base.GetSystemInt64(ClientMobileSettingsMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				// A changed key makes the cached related Client stale. The cache is cleared, and
				// both the relation name and the key are announced. An unchanged value keeps the
				// cache and raises no event.
				if(base.SetSystemInt64(ClientMobileSettingsMetadata.ColumnNames.IdClient, value))
				{
					this._UpToClientByIdClient = null;
					this.OnPropertyChanged("UpToClientByIdClient");
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.IdClient);
				}
			}
		}
		
		/// <summary>
		/// Non-nullable flag. The getter throws InvalidOperationException when the column is null,
		/// and its esStrings wrapper ignores empty input instead of clearing the column.
		/// </summary>
		public virtual bool ClientMobileSettingExtraChargesBeforeSignature
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileSettingExtraChargesBeforeSignature).Value;
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileSettingExtraChargesBeforeSignature, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileSettingExtraChargesBeforeSignature);
			}
		}
		
		/// <summary>
		/// Nullable flag. Null comes back when the column holds no value, so callers have to pick
		/// their own default for that case.
		/// </summary>
		public virtual System.Nullable<bool> ClientMobileSettingAllowSubDockets
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileSettingAllowSubDockets);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileSettingAllowSubDockets, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileSettingAllowSubDockets);
			}
		}
		
		/// <summary>
		/// Nullable integer read through GetSystemInt32. The setter passes null through, which
		/// clears the column.
		/// </summary>
		public virtual System.Nullable<int> ClientMobileGpsReadingSeconds
		{
			get
			{
				return base.GetSystemInt32(ClientMobileSettingsMetadata.ColumnNames.ClientMobileGpsReadingSeconds);
			}
			
			set
			{
				if(base.SetSystemInt32(ClientMobileSettingsMetadata.ColumnNames.ClientMobileGpsReadingSeconds, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileGpsReadingSeconds);
			}
		}
		
		/// <summary>
		/// Returns defaultValue only when the column is null. A stored empty string comes back as
		/// "", not as the default.
		/// </summary>
		virtual public string ClientMobileReceivedDeclarationOrDefaultValue(string defaultValue)
		{
			if (GetSystemString(ClientMobileSettingsMetadata.ColumnNames.ClientMobileReceivedDeclaration) == null) return defaultValue;
			return ClientMobileReceivedDeclaration;	
		}


		/// <summary>
		/// The only way to tell a null column from an empty one, because the property getter maps
		/// null to "".
		/// </summary>
		virtual public bool ClientMobileReceivedDeclarationIsNull
		{
			get 
			{
				return GetSystemString(ClientMobileSettingsMetadata.ColumnNames.ClientMobileReceivedDeclaration) == null;
			}
		}
		
		virtual public string ClientMobileReceivedDeclaration
		{
			get
			{
				// The column is read twice, and a null read is turned into string.Empty, so this
				// getter never returns null.
				if (base.GetSystemString(ClientMobileSettingsMetadata.ColumnNames.ClientMobileReceivedDeclaration) == null)
					return string.Empty;
				
				return base.GetSystemString(ClientMobileSettingsMetadata.ColumnNames.ClientMobileReceivedDeclaration);
			}
			
			set
			{
				
				// The limit is the column's CharacterMaxLength from metadata, looked up each time
				// the setter runs.
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ClientMobileSettingsMetadata.PropertyNames.ClientMobileReceivedDeclaration);
				if (colmeta != null)
				{
					int fldLen = (int)colmeta.CharacterMaxLength;
					// With a limit of 50, a 60-character value keeps its first 50 characters. A
					// limit of zero or less, or a missing metadata entry, leaves the value whole.
					if (value != null && value.Length > fldLen && fldLen > 0)
					{
						value = value.Substring(0, fldLen);
					}
				}
				
				// Null skips the length check and is written as is, so assigning null clears the
				// column.
				if(base.SetSystemString(ClientMobileSettingsMetadata.ColumnNames.ClientMobileReceivedDeclaration, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileReceivedDeclaration);
			}
		}
		
		/// <summary>
		/// Gives defaultValue for a null column only. An empty declaration is returned as "".
		/// </summary>
		virtual public string ClientMobileSenderDeclarationOrDefaultValue(string defaultValue)
		{
			if (GetSystemString(ClientMobileSettingsMetadata.ColumnNames.ClientMobileSenderDeclaration) == null) return defaultValue;
			return ClientMobileSenderDeclaration;	
		}


		virtual public bool ClientMobileSenderDeclarationIsNull
		{
			get 
			{
				return GetSystemString(ClientMobileSettingsMetadata.ColumnNames.ClientMobileSenderDeclaration) == null;
			}
		}
		
		virtual public string ClientMobileSenderDeclaration
		{
			get
			{
				if (base.GetSystemString(ClientMobileSettingsMetadata.ColumnNames.ClientMobileSenderDeclaration) == null)
					return string.Empty;
				
				return base.GetSystemString(ClientMobileSettingsMetadata.ColumnNames.ClientMobileSenderDeclaration);
			}
			
			set
			{
				
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ClientMobileSettingsMetadata.PropertyNames.ClientMobileSenderDeclaration);
				if (colmeta != null)
				{
					int fldLen = (int)colmeta.CharacterMaxLength;
					// Same rule as the other text setters. For example, a limit of 100 and a
					// 101-character value leave 100 characters stored.
					if (value != null && value.Length > fldLen && fldLen > 0)
					{
						value = value.Substring(0, fldLen);
					}
				}
				
				if(base.SetSystemString(ClientMobileSettingsMetadata.ColumnNames.ClientMobileSenderDeclaration, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileSenderDeclaration);
			}
		}
		
		public virtual System.Nullable<bool> ClientMobileEnableTimeZoneSet
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileEnableTimeZoneSet);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileEnableTimeZoneSet, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileEnableTimeZoneSet);
			}
		}
		
		public virtual System.Nullable<bool> ClientMobileUpdateLatestVersion
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileUpdateLatestVersion);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileUpdateLatestVersion, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileUpdateLatestVersion);
			}
		}
		
		public virtual System.Nullable<bool> ClientMobileSummarizeItemsInConPage
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileSummarizeItemsInConPage);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileSummarizeItemsInConPage, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileSummarizeItemsInConPage);
			}
		}
		
		/// <summary>
		/// Returns the given fallback only when no URL is stored. Use ClientMobileOverrideUrlIsNull
		/// to test for that case directly.
		/// </summary>
		virtual public string ClientMobileOverrideUrlOrDefaultValue(string defaultValue)
		{
			if (GetSystemString(ClientMobileSettingsMetadata.ColumnNames.ClientMobileOverrideUrl) == null) return defaultValue;
			return ClientMobileOverrideUrl;	
		}


		virtual public bool ClientMobileOverrideUrlIsNull
		{
			get 
			{
				return GetSystemString(ClientMobileSettingsMetadata.ColumnNames.ClientMobileOverrideUrl) == null;
			}
		}
		
		virtual public string ClientMobileOverrideUrl
		{
			get
			{
				if (base.GetSystemString(ClientMobileSettingsMetadata.ColumnNames.ClientMobileOverrideUrl) == null)
					return string.Empty;
				
				return base.GetSystemString(ClientMobileSettingsMetadata.ColumnNames.ClientMobileOverrideUrl);
			}
			
			set
			{
				
				// An overlong URL is cut, not rejected, so a shortened URL can be stored without
				// any error.
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ClientMobileSettingsMetadata.PropertyNames.ClientMobileOverrideUrl);
				if (colmeta != null)
				{
					int fldLen = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > fldLen && fldLen > 0)
					{
						value = value.Substring(0, fldLen);
					}
				}
				
				if(base.SetSystemString(ClientMobileSettingsMetadata.ColumnNames.ClientMobileOverrideUrl, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileOverrideUrl);
			}
		}
		
		/// <summary>
		/// Nullable flag. Its SetProperty case accepts only a boxed bool, and text such as "false"
		/// arrives through the esStrings wrapper instead.
		/// </summary>
		public virtual System.Nullable<bool> ClientMobileDefaultLiveScansWhenLoading
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileDefaultLiveScansWhenLoading);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileDefaultLiveScansWhenLoading, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileDefaultLiveScansWhenLoading);
			}
		}
		
		public virtual System.Nullable<bool> ClientMobileDefaultForceLoginPage
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileDefaultForceLoginPage);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileDefaultForceLoginPage, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileDefaultForceLoginPage);
			}
		}
		
		public virtual System.Nullable<bool> ClientMobileSettingAllowConsignmentMultiDevice
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileSettingAllowConsignmentMultiDevice);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileSettingAllowConsignmentMultiDevice, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileSettingAllowConsignmentMultiDevice);
			}
		}
		
		public virtual System.Nullable<bool> ClientMobileSettingAllowDeviceIfAlreadyDelivered
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileSettingAllowDeviceIfAlreadyDelivered);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileSettingAllowDeviceIfAlreadyDelivered, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileSettingAllowDeviceIfAlreadyDelivered);
			}
		}
		
		public virtual System.Nullable<bool> ClientMobileAllowQuickLogin
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileAllowQuickLogin);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileAllowQuickLogin, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileAllowQuickLogin);
			}
		}
		
		/// <summary>
		/// The property name as spelled here must match the SetProperty case string and the
		/// esStrings wrapper, or dictionary updates never reach it.
		/// </summary>
		public virtual System.Nullable<bool> ClientMobileAllowNaviagtionDirections
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileAllowNaviagtionDirections);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileAllowNaviagtionDirections, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileAllowNaviagtionDirections);
			}
		}
		
		public virtual System.Nullable<bool> ClientMobileAllowDeleteFromLoadVehicle
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileAllowDeleteFromLoadVehicle);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileAllowDeleteFromLoadVehicle, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileAllowDeleteFromLoadVehicle);
			}
		}
		
		public virtual System.Nullable<bool> ClientMobileLoadViaItemScans
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileLoadViaItemScans);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileLoadViaItemScans, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileLoadViaItemScans);
			}
		}
		
		public virtual System.Nullable<bool> ClientMobileCaptureFailedOnDeliveryScans
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileCaptureFailedOnDeliveryScans);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileCaptureFailedOnDeliveryScans, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileCaptureFailedOnDeliveryScans);
			}
		}
		
		public virtual System.Nullable<bool> ClientMobileAllowDuplicateScans
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileAllowDuplicateScans);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileAllowDuplicateScans, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileAllowDuplicateScans);
			}
		}
		
		public virtual System.Nullable<bool> ClientMobileAllowDuplicateOnDeliveryAcrossDevices
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileAllowDuplicateOnDeliveryAcrossDevices);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileAllowDuplicateOnDeliveryAcrossDevices, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileAllowDuplicateOnDeliveryAcrossDevices);
			}
		}
		
		public virtual System.Nullable<bool> ClientMobileAllowClearFromDeliveryPage
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileAllowClearFromDeliveryPage);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileAllowClearFromDeliveryPage, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileAllowClearFromDeliveryPage);
			}
		}
		
		public virtual System.Nullable<bool> ClientMobileDefaultForceVehicleLogin
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileDefaultForceVehicleLogin);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileDefaultForceVehicleLogin, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileDefaultForceVehicleLogin);
			}
		}
		
		public virtual System.Nullable<bool> ClientMobileAllowLoadViaDelPage
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileAllowLoadViaDelPage);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileAllowLoadViaDelPage, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileAllowLoadViaDelPage);
			}
		}
		
		public virtual System.Nullable<bool> ClientMobileAllowLoadViaConNum
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileAllowLoadViaConNum);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileAllowLoadViaConNum, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileAllowLoadViaConNum);
			}
		}
		
		public virtual System.Nullable<bool> ClientMobileSearchConsignmentOverManifest
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileSearchConsignmentOverManifest);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileSearchConsignmentOverManifest, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileSearchConsignmentOverManifest);
			}
		}
		
		public virtual System.Nullable<bool> ClientMobileAllowReWeight
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileAllowReWeight);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileAllowReWeight, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileAllowReWeight);
			}
		}
		
		public virtual System.Nullable<bool> ClientMobileAllowReBarcode
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileAllowReBarcode);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileAllowReBarcode, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileAllowReBarcode);
			}
		}
		
		public virtual System.Nullable<bool> ClientMobileAllowEquipmentModule
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileAllowEquipmentModule);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileAllowEquipmentModule, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileAllowEquipmentModule);
			}
		}
		
		public virtual System.Nullable<bool> ClientMobileAllowVehicleMonitorModule
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileAllowVehicleMonitorModule);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileAllowVehicleMonitorModule, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileAllowVehicleMonitorModule);
			}
		}
		
		/// <summary>
		/// Returns defaultValue when the DTO column is null. Nothing in this class parses the
		/// stored text.
		/// </summary>
		virtual public string ClientModuleOtherSettingsDtoOrDefaultValue(string defaultValue)
		{
			if (GetSystemString(ClientMobileSettingsMetadata.ColumnNames.ClientModuleOtherSettingsDto) == null) return defaultValue;
			return ClientModuleOtherSettingsDto;	
		}


		virtual public bool ClientModuleOtherSettingsDtoIsNull
		{
			get 
			{
				return GetSystemString(ClientMobileSettingsMetadata.ColumnNames.ClientModuleOtherSettingsDto) == null;
			}
		}
		
		virtual public string ClientModuleOtherSettingsDto
		{
			get
			{
				if (base.GetSystemString(ClientMobileSettingsMetadata.ColumnNames.ClientModuleOtherSettingsDto) == null)
					return string.Empty;
				
				return base.GetSystemString(ClientMobileSettingsMetadata.ColumnNames.ClientModuleOtherSettingsDto);
			}
			
			set
			{
				
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ClientMobileSettingsMetadata.PropertyNames.ClientModuleOtherSettingsDto);
				if (colmeta != null)
				{
					int fldLen = (int)colmeta.CharacterMaxLength;
					// The DTO text is subject to the same truncation, so a payload longer than the
					// column limit is stored cut at that limit.
					if (value != null && value.Length > fldLen && fldLen > 0)
					{
						value = value.Substring(0, fldLen);
					}
				}
				
				if(base.SetSystemString(ClientMobileSettingsMetadata.ColumnNames.ClientModuleOtherSettingsDto, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientModuleOtherSettingsDto);
			}
		}
		
		/// <summary>
		/// Returns the caller's title only when the column is null. A stored empty title stays "".
		/// </summary>
		virtual public string EquipmentModuleTitleOrDefaultValue(string defaultValue)
		{
			if (GetSystemString(ClientMobileSettingsMetadata.ColumnNames.EquipmentModuleTitle) == null) return defaultValue;
			return EquipmentModuleTitle;	
		}


		virtual public bool EquipmentModuleTitleIsNull
		{
			get 
			{
				return GetSystemString(ClientMobileSettingsMetadata.ColumnNames.EquipmentModuleTitle) == null;
			}
		}
		
		virtual public string EquipmentModuleTitle
		{
			get
			{
				if (base.GetSystemString(ClientMobileSettingsMetadata.ColumnNames.EquipmentModuleTitle) == null)
					return string.Empty;
				
				return base.GetSystemString(ClientMobileSettingsMetadata.ColumnNames.EquipmentModuleTitle);
			}
			
			set
			{
				
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ClientMobileSettingsMetadata.PropertyNames.EquipmentModuleTitle);
				if (colmeta != null)
				{
					int fldLen = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > fldLen && fldLen > 0)
					{
						// Cuts the title to the column length.
						// GetColumnLength("EquipmentModuleTitle") reports the same limit.
						value = value.Substring(0, fldLen);
					}
				}
				
				if(base.SetSystemString(ClientMobileSettingsMetadata.ColumnNames.EquipmentModuleTitle, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.EquipmentModuleTitle);
			}
		}
		
		/// <summary>
		/// Same null-only fallback for the consignment label.
		/// </summary>
		virtual public string EquipmentLabelInConsignmentOrDefaultValue(string defaultValue)
		{
			if (GetSystemString(ClientMobileSettingsMetadata.ColumnNames.EquipmentLabelInConsignment) == null) return defaultValue;
			return EquipmentLabelInConsignment;	
		}


		virtual public bool EquipmentLabelInConsignmentIsNull
		{
			get 
			{
				return GetSystemString(ClientMobileSettingsMetadata.ColumnNames.EquipmentLabelInConsignment) == null;
			}
		}
		
		virtual public string EquipmentLabelInConsignment
		{
			get
			{
				if (base.GetSystemString(ClientMobileSettingsMetadata.ColumnNames.EquipmentLabelInConsignment) == null)
					return string.Empty;
				
				return base.GetSystemString(ClientMobileSettingsMetadata.ColumnNames.EquipmentLabelInConsignment);
			}
			
			set
			{
				
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ClientMobileSettingsMetadata.PropertyNames.EquipmentLabelInConsignment);
				if (colmeta != null)
				{
					int fldLen = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > fldLen && fldLen > 0)
					{
						value = value.Substring(0, fldLen);
					}
				}
				
				if(base.SetSystemString(ClientMobileSettingsMetadata.ColumnNames.EquipmentLabelInConsignment, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.EquipmentLabelInConsignment);
			}
		}
		
		public virtual System.Nullable<bool> EquipmentHideEquipmentGivenSection
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.EquipmentHideEquipmentGivenSection);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.EquipmentHideEquipmentGivenSection, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.EquipmentHideEquipmentGivenSection);
			}
		}
		
		public virtual System.Nullable<bool> EquipmentForceNotesReferenceSection
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.EquipmentForceNotesReferenceSection);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.EquipmentForceNotesReferenceSection, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.EquipmentForceNotesReferenceSection);
			}
		}
		
		public virtual System.Nullable<bool> ClientMobileValidateLinehaulScans
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileValidateLinehaulScans);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileValidateLinehaulScans, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileValidateLinehaulScans);
			}
		}
		
		/// <summary>
		/// The name as spelled here is also the metadata property name, the SetProperty case and
		/// the esStrings member, so all four have to change together.
		/// </summary>
		public virtual System.Nullable<bool> CllientMobileValidateDepotinScans
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.CllientMobileValidateDepotinScans);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.CllientMobileValidateDepotinScans, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.CllientMobileValidateDepotinScans);
			}
		}
		
		public virtual System.Nullable<bool> ClientMobileForceCustomerInSubdocket
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileForceCustomerInSubdocket);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileForceCustomerInSubdocket, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileForceCustomerInSubdocket);
			}
		}
		
		public virtual System.Nullable<bool> ClientMobileCaptureItemBarcodesInSubdocket
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileCaptureItemBarcodesInSubdocket);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileCaptureItemBarcodesInSubdocket, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileCaptureItemBarcodesInSubdocket);
			}
		}
		
		public virtual System.Nullable<bool> ClientMobileEnableHeadportSet
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileEnableHeadportSet);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileEnableHeadportSet, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileEnableHeadportSet);
			}
		}
		
		public virtual System.Nullable<bool> DeviceAllowVehicleDetailViewEdit
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.DeviceAllowVehicleDetailViewEdit);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.DeviceAllowVehicleDetailViewEdit, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.DeviceAllowVehicleDetailViewEdit);
			}
		}
		
		public virtual System.Nullable<bool> EquipmentAutoTransactionToCustomer
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.EquipmentAutoTransactionToCustomer);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.EquipmentAutoTransactionToCustomer, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.EquipmentAutoTransactionToCustomer);
			}
		}
		
		public virtual System.Nullable<bool> ClientMobileReWeightCustomerOnly
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileReWeightCustomerOnly);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileReWeightCustomerOnly, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileReWeightCustomerOnly);
			}
		}
		
		/// <summary>
		/// Keeps the spelling used by its metadata constants. The SetProperty case and the string
		/// view use the same text.
		/// </summary>
		public virtual System.Nullable<bool> ClientMobileDisableScanLoadRetrevial
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileDisableScanLoadRetrevial);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileDisableScanLoadRetrevial, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileDisableScanLoadRetrevial);
			}
		}
		
		public virtual System.Nullable<bool> ClientMobileAllowReWeightPU
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileAllowReWeightPU);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileAllowReWeightPU, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileAllowReWeightPU);
			}
		}
		
		public virtual System.Nullable<bool> ClientMobileWarnScanLoadRetrevial
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileWarnScanLoadRetrevial);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileWarnScanLoadRetrevial, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileWarnScanLoadRetrevial);
			}
		}
		
		public virtual System.Nullable<bool> ClientMobileMonitorDriverEquipment
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileMonitorDriverEquipment);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileMonitorDriverEquipment, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileMonitorDriverEquipment);
			}
		}
		
		public virtual System.Nullable<bool> ClientMobileAllowEasyReturnDepotCons
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileAllowEasyReturnDepotCons);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileAllowEasyReturnDepotCons, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileAllowEasyReturnDepotCons);
			}
		}
		
		public virtual System.Nullable<bool> ClientMobileLimitLinehaulToAssignVeh
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileLimitLinehaulToAssignVeh);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileLimitLinehaulToAssignVeh, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileLimitLinehaulToAssignVeh);
			}
		}
		
		public virtual System.Nullable<bool> ClientMobileDefaultForcePasswordClear
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileDefaultForcePasswordClear);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileDefaultForcePasswordClear, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileDefaultForcePasswordClear);
			}
		}
		
		public virtual System.Nullable<bool> ClientMobileValidateAllScans
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileValidateAllScans);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileValidateAllScans, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileValidateAllScans);
			}
		}
		
		public virtual System.Nullable<bool> ClientMobileWarnDriverOnsite15min
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileWarnDriverOnsite15min);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileWarnDriverOnsite15min, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileWarnDriverOnsite15min);
			}
		}
		
		public virtual System.Nullable<bool> ClientMobileDontAllowEasyMarkFullDelivery
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileDontAllowEasyMarkFullDelivery);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileDontAllowEasyMarkFullDelivery, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileDontAllowEasyMarkFullDelivery);
			}
		}
		
		public virtual System.Nullable<bool> ClientMobileCheckVehicleLockdownDuringLogin
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileCheckVehicleLockdownDuringLogin);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileCheckVehicleLockdownDuringLogin, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileCheckVehicleLockdownDuringLogin);
			}
		}
		
		public virtual System.Nullable<bool> ClientMobileFormBeforeReturnDepot
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileFormBeforeReturnDepot);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileFormBeforeReturnDepot, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileFormBeforeReturnDepot);
			}
		}
		
		/// <summary>
		/// Last mapped column. Each property in this region pairs with one SetProperty case and one
		/// esStrings member of the same name.
		/// </summary>
		public virtual System.Nullable<bool> ClientMobileReWeightAllowRowBreakup
		{
			get
			{
				return base.GetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileReWeightAllowRowBreakup);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMobileSettingsMetadata.ColumnNames.ClientMobileReWeightAllowRowBreakup, value))
					this.OnPropertyChanged(ClientMobileSettingsMetadata.PropertyNames.ClientMobileReWeightAllowRowBreakup);
			}
		}
		
		#endregion
		
		/// <summary>
		/// Cached related Client for IdClient. The IdClient setter resets it to null whenever the
		/// key changes. It is marked not CLS-compliant because a visible member name starts with an
		/// underscore.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Client _UpToClientByIdClient;

		#region String Properties
		/// <summary>
		/// Hidden from property browsers. It is created on first access and then reused, so each
		/// entity has a single esStrings view.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					// Built lazily. Because esstrings is not serialized, a deserialized entity
					// rebuilds its view here on first use.
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		#endregion	
		
		
		#region Private Fields
		/// <summary>
		/// Excluded from serialization. The view holds only a back-reference to the entity and no
		/// column data of its own.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;	// esStrings re-used
		#endregion

		#region esStrings Class (Public)
		/// <summary>
		/// Text view over the entity. Getters format values with Convert.ToString and give "" for
		/// null. Setters parse with Convert and write through the typed properties, so truncation
		/// and change events still apply.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// Keeps the owning entity. Every member below reads and writes through it instead of
			/// touching the row directly.
			/// </summary>
			public esStrings(esClientMobileSettings entity)
			{
				this.entity = entity;
			}
			#region IdClientMobileSettings
			public string IdClientMobileSettings
			{
				get	
				{
					// Goes through the entity getter, which throws InvalidOperationException when
					// the key column is null.
					System.Nullable<long> data = entity.IdClientMobileSettings;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Null or empty text is ignored because the key column cannot take null. "abc"
					// throws FormatException from Convert.ToInt64.
					if (value != null && value.Length > 0)
						entity.IdClientMobileSettings = System.Convert.ToInt64(value);
						
				}
			}
			#endregion
			
			#region IdClient
			public string IdClient
			{
				get	
				{
					System.Nullable<long> data = entity.IdClient;
					// A key of 123 formats as "123", and a null key as "".
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Empty text clears the foreign key instead of leaving it unchanged, unlike
					// the primary key above.
					if (value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = System.Convert.ToInt64(value);
						
				}
			}
			#endregion
			
			#region ClientMobileSettingExtraChargesBeforeSignature
			public string ClientMobileSettingExtraChargesBeforeSignature
			{
				get	
				{
					System.Nullable<bool> data = entity.ClientMobileSettingExtraChargesBeforeSignature;
					// Booleans format as "True" or "False", so the getter never returns "".
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Empty text is ignored because the property cannot hold null. "yes" throws
					// FormatException.
					if (value != null && value.Length > 0)
						entity.ClientMobileSettingExtraChargesBeforeSignature = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientMobileSettingAllowSubDockets
			public string ClientMobileSettingAllowSubDockets
			{
				get	
				{
					System.Nullable<bool> data = entity.ClientMobileSettingAllowSubDockets;
					// Nullable flags format as "True", "False", or "" when no value is stored.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					// "" stores null, so writing back a value read as "" keeps the column null.
					if (value == null || value.Length == 0) 
						entity.ClientMobileSettingAllowSubDockets = null;
					else
						entity.ClientMobileSettingAllowSubDockets = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientMobileGpsReadingSeconds
			public string ClientMobileGpsReadingSeconds
			{
				get	
				{
					System.Nullable<int> data = entity.ClientMobileGpsReadingSeconds;
					// An interval of 30 formats as "30", and a null column gives "".
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					// "15" stores 15. Text that is not a whole number throws FormatException from
					// Convert.ToInt32.
					if (value == null || value.Length == 0)
						entity.ClientMobileGpsReadingSeconds = null;
					else
						entity.ClientMobileGpsReadingSeconds = System.Convert.ToInt32(value);
						
				}
			}
			#endregion
			
			#region ClientMobileReceivedDeclaration
			public string ClientMobileReceivedDeclaration
			{
				get	
				{ 
					// The entity getter already maps null to "", so this returns "" for both null
					// and empty columns.
					string data = entity.ClientMobileReceivedDeclaration;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Setting "" stores null, so afterwards ClientMobileReceivedDeclarationIsNull
					// is true.
					if (value == null || value.Length == 0)
						entity.ClientMobileReceivedDeclaration = null;
					else
						entity.ClientMobileReceivedDeclaration = System.Convert.ToString(value);
						
				}
			}
			#endregion
			
			#region ClientMobileSenderDeclaration
			public string ClientMobileSenderDeclaration
			{
				get	
				{ 
					string data = entity.ClientMobileSenderDeclaration;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Same empty-to-null rule. Non-empty text goes to the entity setter, which may
					// truncate it.
					if (value == null || value.Length == 0)
						entity.ClientMobileSenderDeclaration = null;
					else
						entity.ClientMobileSenderDeclaration = System.Convert.ToString(value);
						
				}
			}
			#endregion
			
			#region ClientMobileEnableTimeZoneSet
			public string ClientMobileEnableTimeZoneSet
			{
				get	
				{
					System.Nullable<bool> data = entity.ClientMobileEnableTimeZoneSet;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ClientMobileEnableTimeZoneSet = null;
					else
						entity.ClientMobileEnableTimeZoneSet = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientMobileUpdateLatestVersion
			public string ClientMobileUpdateLatestVersion
			{
				get	
				{
					System.Nullable<bool> data = entity.ClientMobileUpdateLatestVersion;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ClientMobileUpdateLatestVersion = null;
					else
						entity.ClientMobileUpdateLatestVersion = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientMobileSummarizeItemsInConPage
			public string ClientMobileSummarizeItemsInConPage
			{
				get	
				{
					System.Nullable<bool> data = entity.ClientMobileSummarizeItemsInConPage;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ClientMobileSummarizeItemsInConPage = null;
					else
						entity.ClientMobileSummarizeItemsInConPage = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientMobileOverrideUrl
			public string ClientMobileOverrideUrl
			{
				get	
				{ 
					// Returns "" whether no URL is stored or an empty one is.
					string data = entity.ClientMobileOverrideUrl;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Writing "" clears the URL column, so ClientMobileOverrideUrlOrDefaultValue
					// then returns its fallback.
					if (value == null || value.Length == 0)
						entity.ClientMobileOverrideUrl = null;
					else
						entity.ClientMobileOverrideUrl = System.Convert.ToString(value);
						
				}
			}
			#endregion
			
			#region ClientMobileDefaultLiveScansWhenLoading
			public string ClientMobileDefaultLiveScansWhenLoading
			{
				get	
				{
					System.Nullable<bool> data = entity.ClientMobileDefaultLiveScansWhenLoading;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ClientMobileDefaultLiveScansWhenLoading = null;
					else
						entity.ClientMobileDefaultLiveScansWhenLoading = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientMobileDefaultForceLoginPage
			public string ClientMobileDefaultForceLoginPage
			{
				get	
				{
					System.Nullable<bool> data = entity.ClientMobileDefaultForceLoginPage;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ClientMobileDefaultForceLoginPage = null;
					else
						entity.ClientMobileDefaultForceLoginPage = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientMobileSettingAllowConsignmentMultiDevice
			public string ClientMobileSettingAllowConsignmentMultiDevice
			{
				get	
				{
					System.Nullable<bool> data = entity.ClientMobileSettingAllowConsignmentMultiDevice;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ClientMobileSettingAllowConsignmentMultiDevice = null;
					else
						entity.ClientMobileSettingAllowConsignmentMultiDevice = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientMobileSettingAllowDeviceIfAlreadyDelivered
			public string ClientMobileSettingAllowDeviceIfAlreadyDelivered
			{
				get	
				{
					System.Nullable<bool> data = entity.ClientMobileSettingAllowDeviceIfAlreadyDelivered;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ClientMobileSettingAllowDeviceIfAlreadyDelivered = null;
					else
						entity.ClientMobileSettingAllowDeviceIfAlreadyDelivered = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientMobileAllowQuickLogin
			public string ClientMobileAllowQuickLogin
			{
				get	
				{
					// Gives "True", "False" or "" for the quick-login flag.
					System.Nullable<bool> data = entity.ClientMobileAllowQuickLogin;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					// "TRUE" parses as true because Convert.ToBoolean ignores case. An unparsable
					// value throws before anything is written.
					if (value == null || value.Length == 0)
						entity.ClientMobileAllowQuickLogin = null;
					else
						entity.ClientMobileAllowQuickLogin = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientMobileAllowNaviagtionDirections
			public string ClientMobileAllowNaviagtionDirections
			{
				get	
				{
					System.Nullable<bool> data = entity.ClientMobileAllowNaviagtionDirections;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ClientMobileAllowNaviagtionDirections = null;
					else
						entity.ClientMobileAllowNaviagtionDirections = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientMobileAllowDeleteFromLoadVehicle
			public string ClientMobileAllowDeleteFromLoadVehicle
			{
				get	
				{
					System.Nullable<bool> data = entity.ClientMobileAllowDeleteFromLoadVehicle;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ClientMobileAllowDeleteFromLoadVehicle = null;
					else
						entity.ClientMobileAllowDeleteFromLoadVehicle = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientMobileLoadViaItemScans
			public string ClientMobileLoadViaItemScans
			{
				get	
				{
					System.Nullable<bool> data = entity.ClientMobileLoadViaItemScans;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ClientMobileLoadViaItemScans = null;
					else
						entity.ClientMobileLoadViaItemScans = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientMobileCaptureFailedOnDeliveryScans
			public string ClientMobileCaptureFailedOnDeliveryScans
			{
				get	
				{
					System.Nullable<bool> data = entity.ClientMobileCaptureFailedOnDeliveryScans;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ClientMobileCaptureFailedOnDeliveryScans = null;
					else
						entity.ClientMobileCaptureFailedOnDeliveryScans = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientMobileAllowDuplicateScans
			public string ClientMobileAllowDuplicateScans
			{
				get	
				{
					System.Nullable<bool> data = entity.ClientMobileAllowDuplicateScans;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ClientMobileAllowDuplicateScans = null;
					else
						entity.ClientMobileAllowDuplicateScans = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientMobileAllowDuplicateOnDeliveryAcrossDevices
			public string ClientMobileAllowDuplicateOnDeliveryAcrossDevices
			{
				get	
				{
					System.Nullable<bool> data = entity.ClientMobileAllowDuplicateOnDeliveryAcrossDevices;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ClientMobileAllowDuplicateOnDeliveryAcrossDevices = null;
					else
						entity.ClientMobileAllowDuplicateOnDeliveryAcrossDevices = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientMobileAllowClearFromDeliveryPage
			public string ClientMobileAllowClearFromDeliveryPage
			{
				get	
				{
					System.Nullable<bool> data = entity.ClientMobileAllowClearFromDeliveryPage;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ClientMobileAllowClearFromDeliveryPage = null;
					else
						entity.ClientMobileAllowClearFromDeliveryPage = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientMobileDefaultForceVehicleLogin
			public string ClientMobileDefaultForceVehicleLogin
			{
				get	
				{
					System.Nullable<bool> data = entity.ClientMobileDefaultForceVehicleLogin;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ClientMobileDefaultForceVehicleLogin = null;
					else
						entity.ClientMobileDefaultForceVehicleLogin = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientMobileAllowLoadViaDelPage
			public string ClientMobileAllowLoadViaDelPage
			{
				get	
				{
					System.Nullable<bool> data = entity.ClientMobileAllowLoadViaDelPage;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ClientMobileAllowLoadViaDelPage = null;
					else
						entity.ClientMobileAllowLoadViaDelPage = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientMobileAllowLoadViaConNum
			public string ClientMobileAllowLoadViaConNum
			{
				get	
				{
					System.Nullable<bool> data = entity.ClientMobileAllowLoadViaConNum;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ClientMobileAllowLoadViaConNum = null;
					else
						entity.ClientMobileAllowLoadViaConNum = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientMobileSearchConsignmentOverManifest
			public string ClientMobileSearchConsignmentOverManifest
			{
				get	
				{
					System.Nullable<bool> data = entity.ClientMobileSearchConsignmentOverManifest;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ClientMobileSearchConsignmentOverManifest = null;
					else
						entity.ClientMobileSearchConsignmentOverManifest = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientMobileAllowReWeight
			public string ClientMobileAllowReWeight
			{
				get	
				{
					System.Nullable<bool> data = entity.ClientMobileAllowReWeight;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ClientMobileAllowReWeight = null;
					else
						entity.ClientMobileAllowReWeight = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientMobileAllowReBarcode
			public string ClientMobileAllowReBarcode
			{
				get	
				{
					System.Nullable<bool> data = entity.ClientMobileAllowReBarcode;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ClientMobileAllowReBarcode = null;
					else
						entity.ClientMobileAllowReBarcode = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientMobileAllowEquipmentModule
			public string ClientMobileAllowEquipmentModule
			{
				get	
				{
					System.Nullable<bool> data = entity.ClientMobileAllowEquipmentModule;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ClientMobileAllowEquipmentModule = null;
					else
						entity.ClientMobileAllowEquipmentModule = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientMobileAllowVehicleMonitorModule
			public string ClientMobileAllowVehicleMonitorModule
			{
				get	
				{
					System.Nullable<bool> data = entity.ClientMobileAllowVehicleMonitorModule;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ClientMobileAllowVehicleMonitorModule = null;
					else
						entity.ClientMobileAllowVehicleMonitorModule = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientModuleOtherSettingsDto
			public string ClientModuleOtherSettingsDto
			{
				get	
				{ 
					// Returns "" for a null DTO and for an empty one alike.
					string data = entity.ClientModuleOtherSettingsDto;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					// An empty payload is stored as null, not "".
					if (value == null || value.Length == 0)
						entity.ClientModuleOtherSettingsDto = null;
					else
						entity.ClientModuleOtherSettingsDto = System.Convert.ToString(value);
						
				}
			}
			#endregion
			
			#region EquipmentModuleTitle
			public string EquipmentModuleTitle
			{
				get	
				{ 
					string data = entity.EquipmentModuleTitle;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Empty text clears the title, so EquipmentModuleTitleIsNull becomes true.
					if (value == null || value.Length == 0)
						entity.EquipmentModuleTitle = null;
					else
						entity.EquipmentModuleTitle = System.Convert.ToString(value);
						
				}
			}
			#endregion
			
			#region EquipmentLabelInConsignment
			public string EquipmentLabelInConsignment
			{
				get	
				{ 
					string data = entity.EquipmentLabelInConsignment;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.EquipmentLabelInConsignment = null;
					else
						entity.EquipmentLabelInConsignment = System.Convert.ToString(value);
						
				}
			}
			#endregion
			
			#region EquipmentHideEquipmentGivenSection
			public string EquipmentHideEquipmentGivenSection
			{
				get	
				{
					System.Nullable<bool> data = entity.EquipmentHideEquipmentGivenSection;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.EquipmentHideEquipmentGivenSection = null;
					else
						entity.EquipmentHideEquipmentGivenSection = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region EquipmentForceNotesReferenceSection
			public string EquipmentForceNotesReferenceSection
			{
				get	
				{
					System.Nullable<bool> data = entity.EquipmentForceNotesReferenceSection;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.EquipmentForceNotesReferenceSection = null;
					else
						entity.EquipmentForceNotesReferenceSection = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientMobileValidateLinehaulScans
			public string ClientMobileValidateLinehaulScans
			{
				get	
				{
					System.Nullable<bool> data = entity.ClientMobileValidateLinehaulScans;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ClientMobileValidateLinehaulScans = null;
					else
						entity.ClientMobileValidateLinehaulScans = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region CllientMobileValidateDepotinScans
			public string CllientMobileValidateDepotinScans
			{
				get	
				{
					// Reads the flag through the entity property of the same spelling.
					System.Nullable<bool> data = entity.CllientMobileValidateDepotinScans;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.CllientMobileValidateDepotinScans = null;
					else
						entity.CllientMobileValidateDepotinScans = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientMobileForceCustomerInSubdocket
			public string ClientMobileForceCustomerInSubdocket
			{
				get	
				{
					System.Nullable<bool> data = entity.ClientMobileForceCustomerInSubdocket;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ClientMobileForceCustomerInSubdocket = null;
					else
						entity.ClientMobileForceCustomerInSubdocket = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientMobileCaptureItemBarcodesInSubdocket
			public string ClientMobileCaptureItemBarcodesInSubdocket
			{
				get	
				{
					System.Nullable<bool> data = entity.ClientMobileCaptureItemBarcodesInSubdocket;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ClientMobileCaptureItemBarcodesInSubdocket = null;
					else
						entity.ClientMobileCaptureItemBarcodesInSubdocket = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientMobileEnableHeadportSet
			public string ClientMobileEnableHeadportSet
			{
				get	
				{
					System.Nullable<bool> data = entity.ClientMobileEnableHeadportSet;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ClientMobileEnableHeadportSet = null;
					else
						entity.ClientMobileEnableHeadportSet = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region DeviceAllowVehicleDetailViewEdit
			public string DeviceAllowVehicleDetailViewEdit
			{
				get	
				{
					System.Nullable<bool> data = entity.DeviceAllowVehicleDetailViewEdit;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.DeviceAllowVehicleDetailViewEdit = null;
					else
						entity.DeviceAllowVehicleDetailViewEdit = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region EquipmentAutoTransactionToCustomer
			public string EquipmentAutoTransactionToCustomer
			{
				get	
				{
					System.Nullable<bool> data = entity.EquipmentAutoTransactionToCustomer;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.EquipmentAutoTransactionToCustomer = null;
					else
						entity.EquipmentAutoTransactionToCustomer = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientMobileReWeightCustomerOnly
			public string ClientMobileReWeightCustomerOnly
			{
				get	
				{
					System.Nullable<bool> data = entity.ClientMobileReWeightCustomerOnly;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ClientMobileReWeightCustomerOnly = null;
					else
						entity.ClientMobileReWeightCustomerOnly = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientMobileDisableScanLoadRetrevial
			public string ClientMobileDisableScanLoadRetrevial
			{
				get	
				{
					// The same "True"/"False"/"" format as the other flags.
					System.Nullable<bool> data = entity.ClientMobileDisableScanLoadRetrevial;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ClientMobileDisableScanLoadRetrevial = null;
					else
						entity.ClientMobileDisableScanLoadRetrevial = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientMobileAllowReWeightPU
			public string ClientMobileAllowReWeightPU
			{
				get	
				{
					System.Nullable<bool> data = entity.ClientMobileAllowReWeightPU;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ClientMobileAllowReWeightPU = null;
					else
						entity.ClientMobileAllowReWeightPU = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientMobileWarnScanLoadRetrevial
			public string ClientMobileWarnScanLoadRetrevial
			{
				get	
				{
					System.Nullable<bool> data = entity.ClientMobileWarnScanLoadRetrevial;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ClientMobileWarnScanLoadRetrevial = null;
					else
						entity.ClientMobileWarnScanLoadRetrevial = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientMobileMonitorDriverEquipment
			public string ClientMobileMonitorDriverEquipment
			{
				get	
				{
					System.Nullable<bool> data = entity.ClientMobileMonitorDriverEquipment;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ClientMobileMonitorDriverEquipment = null;
					else
						entity.ClientMobileMonitorDriverEquipment = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientMobileAllowEasyReturnDepotCons
			public string ClientMobileAllowEasyReturnDepotCons
			{
				get	
				{
					System.Nullable<bool> data = entity.ClientMobileAllowEasyReturnDepotCons;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ClientMobileAllowEasyReturnDepotCons = null;
					else
						entity.ClientMobileAllowEasyReturnDepotCons = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientMobileLimitLinehaulToAssignVeh
			public string ClientMobileLimitLinehaulToAssignVeh
			{
				get	
				{
					System.Nullable<bool> data = entity.ClientMobileLimitLinehaulToAssignVeh;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ClientMobileLimitLinehaulToAssignVeh = null;
					else
						entity.ClientMobileLimitLinehaulToAssignVeh = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientMobileDefaultForcePasswordClear
			public string ClientMobileDefaultForcePasswordClear
			{
				get	
				{
					System.Nullable<bool> data = entity.ClientMobileDefaultForcePasswordClear;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ClientMobileDefaultForcePasswordClear = null;
					else
						entity.ClientMobileDefaultForcePasswordClear = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientMobileValidateAllScans
			public string ClientMobileValidateAllScans
			{
				get	
				{
					System.Nullable<bool> data = entity.ClientMobileValidateAllScans;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ClientMobileValidateAllScans = null;
					else
						entity.ClientMobileValidateAllScans = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientMobileWarnDriverOnsite15min
			public string ClientMobileWarnDriverOnsite15min
			{
				get	
				{
					System.Nullable<bool> data = entity.ClientMobileWarnDriverOnsite15min;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ClientMobileWarnDriverOnsite15min = null;
					else
						entity.ClientMobileWarnDriverOnsite15min = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientMobileDontAllowEasyMarkFullDelivery
			public string ClientMobileDontAllowEasyMarkFullDelivery
			{
				get	
				{
					System.Nullable<bool> data = entity.ClientMobileDontAllowEasyMarkFullDelivery;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ClientMobileDontAllowEasyMarkFullDelivery = null;
					else
						entity.ClientMobileDontAllowEasyMarkFullDelivery = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientMobileCheckVehicleLockdownDuringLogin
			public string ClientMobileCheckVehicleLockdownDuringLogin
			{
				get	
				{
					System.Nullable<bool> data = entity.ClientMobileCheckVehicleLockdownDuringLogin;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ClientMobileCheckVehicleLockdownDuringLogin = null;
					else
						entity.ClientMobileCheckVehicleLockdownDuringLogin = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientMobileFormBeforeReturnDepot
			public string ClientMobileFormBeforeReturnDepot
			{
				get	
				{
					System.Nullable<bool> data = entity.ClientMobileFormBeforeReturnDepot;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ClientMobileFormBeforeReturnDepot = null;
					else
						entity.ClientMobileFormBeforeReturnDepot = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			
			#region ClientMobileReWeightAllowRowBreakup
			public string ClientMobileReWeightAllowRowBreakup
			{
				get	
				{
					System.Nullable<bool> data = entity.ClientMobileReWeightAllowRowBreakup;
					// Last wrapper. Like the rest, it reads the typed property and formats it with
					// Convert.ToString.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				set
				{
					// "false" stores false and "" stores null, so this flag can be cleared from
					// text.
					if (value == null || value.Length == 0)
						entity.ClientMobileReWeightAllowRowBreakup = null;
					else
						entity.ClientMobileReWeightAllowRowBreakup = System.Convert.ToBoolean(value);
						
				}
			}
			#endregion
			

			/// <summary>
			/// Back-reference set once by the constructor.
			/// </summary>
			private esClientMobileSettings entity;
		}
		#endregion
		
		/// <summary>
		/// Metadata for this table. SetProperty uses it to recognize names, the string setters use
		/// it for column lengths, and GetColumnLength reads it too.
		/// </summary>
		override protected IMetadata Meta
		{
			get { return ClientMobileSettingsMetadata.Meta(); }
		}
		
		/// <summary>
		/// Created on first access with the entity's connection name at that moment, then cached. A
		/// later ForceDataBaseGroup does not update it, and Load(query) replaces it.
		/// </summary>
		public ClientMobileSettingsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ClientMobileSettingsQuery();
					// The name is copied before InitQuery runs, so the query starts with the
					// entity's connection name even if InitQuery leaves its connection in place.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(this.query);
				}
					
				return this.query;
			}
		}
		
		private ClientMobileSettingsQuery query;
		
		
		/// <summary>
		/// Makes the given query the cached Query, hooks it to this entity, runs it and logs how
		/// long it took.
		/// </summary>
		public bool Load(ClientMobileSettingsQuery query)
		{
			// UTC timestamps bracket the load. If Load throws, the log call is never reached.
			DateTime debugPerfStart = DateTime.UtcNow;
		
			// Storing the query first makes the Query getter below return this object instead of
			// building a new one. The caller's connection name on it is therefore not overwritten.
			this.query = query;
			
			// Hooks the load callback before the run, so the loaded data reaches this entity.
			this.InitQuery(this.query);
			bool retVal = this.Query.Load();

			DateTime debugPerfStop = DateTime.UtcNow;
			
			// Passes a count of 1 whatever the load returned, along with the query's LastQuery.
			// The return value comes back to the caller unchanged.
			ClientMobileSettings.LogDatabasePerformance(debugPerfStart, debugPerfStop, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
		    return retVal;
					
		}

		/// <summary>
		/// Points the query's load callback at this entity's OnQueryLoaded. The query is given this
		/// entity's connection only if it has none, so a connection already set on a passed-in
		/// query is kept.
		/// </summary>
		protected void InitQuery(ClientMobileSettingsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if(!query.es2.HasConnection)
                query.es2.Connection = ((IEntity)this).Connection;
		}

		/// <summary>
		/// Allows you get the length of a string column. If the column name does
		/// not exists or is not a string type then zero is returned.
		/// </summary>
		/// <param name="columnName">The name of the column.</param>
		/// <returns></returns>
		public int GetColumnLength(string columnName)
		{
			// Looks the name up as a property name, like the string setters.
			// GetColumnLength("EquipmentModuleTitle") returns the limit its setter truncates to.
			EntitySpaces.Interfaces.esColumnMetadata c = this.Meta.Columns.FindByPropertyName(columnName);
			// An unknown name returns 0 instead of throwing, so a caller cannot tell an unknown
			// name from a column that reports a zero length.
			if (c != null) return (int)c.CharacterMaxLength; else return 0;
		}
	}
}
