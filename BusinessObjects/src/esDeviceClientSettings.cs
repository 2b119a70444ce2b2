using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'DeviceClientSettings' table
	/// </summary>

	[Serializable]
	abstract public class esDeviceClientSettings : EntitySpaces.Core.esEntity
	{
		/// <summary>
		/// Every instance starts out bound to a connection name chosen by SessionData, so a load
		/// can run without further setup unless a different database group is needed.
		/// </summary>
		public esDeviceClientSettings()
		{
			// forceDatabaseGroup still holds its default of 0 here, because the field has no
			// initializer and nothing can assign it before the constructor body runs; the last two
			// arguments pass the table name and this member's name to the lookup.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DeviceClientSettings", "Constructor");
		}
	
		/// <summary>
		/// Database group handed to SessionData when a connection name is picked; it stays 0 until
		/// ForceDataBaseGroup is called. LoadByPrimaryKeyDynamic copies it onto the query it
		/// builds, so a group forced here also reaches that load path.
		/// </summary>
		internal int forceDatabaseGroup;
		
	    /// <summary>
	    /// Call this before LoadByPrimaryKey or the first read of Query. It stores the group and
	    /// recomputes the entity's connection name at once, but a query already created by the
	    /// Query getter keeps the name it copied when it was built.
	    /// </summary>
	    public void ForceDataBaseGroup(int databaseGroupEnumVal)
	    {
	        this.forceDatabaseGroup = databaseGroupEnumVal;
	        // Same lookup as in the constructor, now with the new group and this method's name as
	        // the last argument, so the entity's connection name follows the forced group from
	        // here on.
	        this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DeviceClientSettings", "ForceDataBaseGroup");
	    }  
		
		/// <summary>
		/// Gets the value of the specified Column.
		/// </summary>
		/// <param name="columnName">Name of the Column</param>
		/// <returns>Returns the value of the Column</returns>
		public object GetColumn(string columnName)
		{
			// The base value is not returned directly: it goes with the column name through
			// GlobalMetadata.GetColumnCheck, and whatever that call returns becomes the result.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		
		
		#region LoadByPrimaryKey Functions
		
		
		/// <summary>
		/// Loads an entity instance from the database based upon the specified IdDeviceClientSettings.
		/// </summary>
		/// <param name="idDeviceClientSettings">IdDeviceClientSettings.</param>
		/// <returns>Returns a bool indicating if the load succeeded.</returns>
		public virtual bool LoadByPrimaryKey(long idDeviceClientSettings)
		{
			// The branch follows the access type of the entity's current connection, so it depends
			// on the name set by the constructor or ForceDataBaseGroup. Only DynamicSQL selects
			// the query path; StoredProcedure and any other value take the stored-procedure
			// branch.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idDeviceClientSettings);
			else
				return LoadByPrimaryKeyStoredProcedure(idDeviceClientSettings);	
		}
		
				
		/// <summary>
		/// Loads an entity instance from the database based upon the specified IdDeviceClientSettings.
		/// </summary>
		/// <param name="sqlAccessType">User's choice of SqlAccessType.DynamicSQL or SqlAccessType.StoredProcedure.</param>
		/// <param name="idDeviceClientSettings">IdDeviceClientSettings.</param>
		/// <returns>Returns a bool indicating if the load succeeded.</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idDeviceClientSettings)
		{
			// Lets the caller choose the access type for this one call without changing the
			// connection. As in the other overload, only DynamicSQL selects the query path, and
			// every other value falls to the stored procedure.
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idDeviceClientSettings);
			else
				return LoadByPrimaryKeyStoredProcedure(idDeviceClientSettings);
		}	
		
		#endregion
		
		#region LoadByPrimaryKeyDynamic

		/// <summary>
		/// Loads an entity instance from the database based upon the specified IdDeviceClientSettings.
		/// </summary>
		/// <param name="idDeviceClientSettings">IdDeviceClientSettings.</param>
		/// <returns>Returns a bool indicating if the load succeeded.</returns>
		private bool LoadByPrimaryKeyDynamic(long idDeviceClientSettings)
		{
			// A new query is built on every call instead of reusing the Query property, so filters
			// left on a cached query cannot combine with this key filter.
			DeviceClientSettingsQuery query = new DeviceClientSettingsQuery();
			// The query chooses its own connection, so the entity's forced group is copied across
			// first; without this call the query's connection would not reflect a group forced on
			// the entity.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// ReadWriteDb is applied before the query's connection name is read on the next line,
			// so the name copied to the entity reflects both the group and this call.
			query.ReadWriteDb();
			// The entity adopts the query's connection name, so later reads of es.Connection.Name,
			// such as the Query getter or a stored-procedure load, use the same connection as this
			// lookup.
			this.es.Connection.Name = query.es2.Connection.Name;
			((esDynamicQuerySerializable)query).Where(query.IdDeviceClientSettings == idDeviceClientSettings);
            // Load attaches the query to this entity through InitQuery, runs it and logs the
            // elapsed time; its bool result is returned unchanged.
            return Load(query);
		}
		#endregion

		#region LoadByPrimaryKeyStoredProcedure

		/// <summary>
		/// Loads an entity instance from the database based upon the specified IdDeviceClientSettings.
		/// </summary>
		/// <param name="idDeviceClientSettings">IdDeviceClientSettings.</param>
		/// <returns>Returns a bool indicating if the load succeeded.</returns>
		private bool LoadByPrimaryKeyStoredProcedure(long idDeviceClientSettings)
		{
			// The key is added under the column's own name, and the procedure named by
			// es.spLoadByPrimaryKey receives it under that name.
			esParameters parms = new esParameters();
			parms.Add("IdDeviceClientSettings", idDeviceClientSettings);

			// Unlike the dynamic path, this path neither reads forceDatabaseGroup nor touches the
			// connection name, so the procedure runs on whatever connection the entity already
			// holds, and no timing is logged.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

        #region SetProperties
        /// <summary>
        /// Sets the current instance's properties based upon the passed in values.
        /// <seealso cref="SetProperty"/>
        /// </summary>
        /// <param name="values">An IDictionary with key values pairs corresponding with the entity's columns to set.</param>
        public override void SetProperties(IDictionary values)
        {
            // The foreach casts each key to string, so a dictionary with a non-string key throws
            // InvalidCastException. Keys are applied in the dictionary's enumeration order, and an
            // unknown name throws from SetProperty; properties set before that key stay set.
            foreach (string propertyName in values.Keys)
            {
                // Each key is handled by SetProperty, so mixed input is converted per entry: for
                // example, {IdClient: "7", DeviceAllowQuickLogin: true} parses the first entry on
                // the string path and assigns the second on the typed path.
                this.SetProperty(propertyName, values[propertyName]);
            }
        }

        /// <summary>
        /// Sets the current entity property with the passed in value.
        /// String values are converted through the str properties.
        /// <seealso cref="SetProperties"/>
        /// </summary>
        /// <param name="name">Name of the property to set.</param>
		/// <param name="value">The value to set the property to.</param>
		public override void SetProperty(string name, object value)
		{
			// The name is first matched against the metadata's property names. Only when that
			// fails is it tried as a raw column name further down, and when both fail an exception
			// is raised.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and strings both go through the str wrapper, where null or empty text
				// clears a nullable column and other text is parsed. For IdDeviceClientSettings a
				// null or empty value changes nothing, because that wrapper setter ignores it.
				if (value == null || value is System.String)
				{
					// A name the metadata knows but these cases do not list falls out of the
					// switch without error and without any change.
					switch (name)
					{
						// The cast cannot throw here: null casts to a null string, and every other
						// value has already passed the string test.
						case "IdDeviceClientSettings": this.str.IdDeviceClientSettings = (string)value; break;
						case "IdDevice": this.str.IdDevice = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
						// Flag text is parsed by Convert.ToBoolean in the wrapper, so "True" or
						// "false" is accepted while "1" throws FormatException out of SetProperty.
						case "DeviceAllowQuickLogin": this.str.DeviceAllowQuickLogin = (string)value; break;
						case "MobileToUploadDatabase": this.str.MobileToUploadDatabase = (string)value; break;
						case "MobileToDownloadDatabase": this.str.MobileToDownloadDatabase = (string)value; break;
						case "DeviceAllowNavigationDirections": this.str.DeviceAllowNavigationDirections = (string)value; break;
						case "DeviceLiveScansWhenLoading": this.str.DeviceLiveScansWhenLoading = (string)value; break;
						case "DeviceForceLoginPage": this.str.DeviceForceLoginPage = (string)value; break;
						case "DeviceExtraChargesBeforeSignature": this.str.DeviceExtraChargesBeforeSignature = (string)value; break;
						case "DeviceAllowSubDockets": this.str.DeviceAllowSubDockets = (string)value; break;
						// Text for this column is parsed as Int32 by the wrapper: for example,
						// "30" becomes 30, while "abc" throws FormatException.
						case "DeviceGpsReadingSeconds": this.str.DeviceGpsReadingSeconds = (string)value; break;
						case "DeviceEnableTimeZoneSet": this.str.DeviceEnableTimeZoneSet = (string)value; break;
						case "DeviceUpdateLatestVersion": this.str.DeviceUpdateLatestVersion = (string)value; break;
						case "DeviceAllowDeleteFromLoadVehicle": this.str.DeviceAllowDeleteFromLoadVehicle = (string)value; break;
						case "DeviceLoadViaItemScans": this.str.DeviceLoadViaItemScans = (string)value; break;
						case "DeviceCaptureFailedOnDeliveryScans": this.str.DeviceCaptureFailedOnDeliveryScans = (string)value; break;
						case "DeviceAllowDuplicateScans": this.str.DeviceAllowDuplicateScans = (string)value; break;
						case "DeviceAllowClearFromDeliveryPage": this.str.DeviceAllowClearFromDeliveryPage = (string)value; break;
						case "DeviceForceVehicleLogin": this.str.DeviceForceVehicleLogin = (string)value; break;
						// Text for the vehicle id passes through the typed setter, so a parsed
						// value that changes the column also clears the cached related Vehicle.
						case "DeviceCurrentIdVehicle": this.str.DeviceCurrentIdVehicle = (string)value; break;
						case "DeviceAllowLoadViaDelPage": this.str.DeviceAllowLoadViaDelPage = (string)value; break;
						case "DeviceAllowLoadViaConNum": this.str.DeviceAllowLoadViaConNum = (string)value; break;
						case "DeviceSearchConsignmentOverManifest": this.str.DeviceSearchConsignmentOverManifest = (string)value; break;
						case "DeviceAllowReWeights": this.str.DeviceAllowReWeights = (string)value; break;
						case "DeviceAllowReBarcode": this.str.DeviceAllowReBarcode = (string)value; break;
						case "DeviceAllowEquipmentModule": this.str.DeviceAllowEquipmentModule = (string)value; break;
						case "DeviceAllowVehicleMonitorModule": this.str.DeviceAllowVehicleMonitorModule = (string)value; break;
						case "DeviceAllowOptimalRouteModule": this.str.DeviceAllowOptimalRouteModule = (string)value; break;
						case "DeviceValidateLinehaulScans": this.str.DeviceValidateLinehaulScans = (string)value; break;
						case "DeviceValidateDepotInScans": this.str.DeviceValidateDepotInScans = (string)value; break;
						case "DeviceEnableHeadportSet": this.str.DeviceEnableHeadportSet = (string)value; break;
						case "DeviceAllowVehicleDetailViewEdit": this.str.DeviceAllowVehicleDetailViewEdit = (string)value; break;
						case "DeviceDisableScanLoadRetrevial": this.str.DeviceDisableScanLoadRetrevial = (string)value; break;
						case "DeviceAllowReWeightsPU": this.str.DeviceAllowReWeightsPU = (string)value; break;
						case "DeviceWarnScanLoadRetrevial": this.str.DeviceWarnScanLoadRetrevial = (string)value; break;
						case "DeviceMonitorDriverEquipment": this.str.DeviceMonitorDriverEquipment = (string)value; break;
						case "DeviceAllowEasyReturnDepotCons": this.str.DeviceAllowEasyReturnDepotCons = (string)value; break;
						case "DeviceShutDownApplication": this.str.DeviceShutDownApplication = (string)value; break;
						case "DeviceLimitLinehaulToAssignVeh": this.str.DeviceLimitLinehaulToAssignVeh = (string)value; break;
						case "DeviceForcePasswordClear": this.str.DeviceForcePasswordClear = (string)value; break;
						case "DeviceValidateAllScans": this.str.DeviceValidateAllScans = (string)value; break;
						case "DeviceDontAllowEasyMarkFullDelivery": this.str.DeviceDontAllowEasyMarkFullDelivery = (string)value; break;
						case "DeviceWarnDriverOnsite15min": this.str.DeviceWarnDriverOnsite15min = (string)value; break;
						case "DeviceFormBeforeReturnDepot": this.str.DeviceFormBeforeReturnDepot = (string)value; break;
						case "DeviceCaptBarcodesInSub": this.str.DeviceCaptBarcodesInSub = (string)value; break;
					}
				}
				else
				{
					// Here the value is neither null nor a string, so each case tests the boxed
					// runtime type exactly. A value of any other type, such as a boxed Int32
					// offered for an Int64 column, is not converted and is skipped without error.
					switch (name)
					{
						#region Column Names
							
						// A boxed Int64 unboxes into the non-nullable key property; null cannot
						// reach this case, because it took the string branch.
						case "IdDeviceClientSettings":

		                    if (value == null || value is System.Int64)
								this.IdDeviceClientSettings = (System.Int64)value;
							
							// This notification is raised regardless of the type test above, so it
							// also fires when nothing was assigned, and it comes in addition to
							// any notification the property setter raised itself.
							OnPropertyChanged("IdDeviceClientSettings");
							break;
							
						case "IdDevice":

		                    // Only a boxed Int64 is assigned; the cast goes through Int64? to
		                    // match the nullable property type.
		                    if (value == null || value is System.Int64)
								this.IdDevice = (System.Int64?)value;
							
							OnPropertyChanged("IdDevice");
							break;
							
						case "IdClient":

		                    if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							
							OnPropertyChanged("IdClient");
							break;
							
						case "DeviceAllowQuickLogin":

		                    // Boolean flags accept only a boxed bool: an integer 1 or 0 is not
		                    // turned into true or false here, whereas the string "True" would have
		                    // been parsed on the string path.
		                    if (value == null || value is System.Boolean)
								this.DeviceAllowQuickLogin = (System.Boolean?)value;
							
							OnPropertyChanged("DeviceAllowQuickLogin");
							break;
							
						case "MobileToUploadDatabase":

		                    if (value == null || value is System.Boolean)
								this.MobileToUploadDatabase = (System.Boolean?)value;
							
							OnPropertyChanged("MobileToUploadDatabase");
							break;
							
						case "MobileToDownloadDatabase":

		                    if (value == null || value is System.Boolean)
								this.MobileToDownloadDatabase = (System.Boolean?)value;
							
							OnPropertyChanged("MobileToDownloadDatabase");
							break;
							
						case "DeviceAllowNavigationDirections":

		                    if (value == null || value is System.Boolean)
								this.DeviceAllowNavigationDirections = (System.Boolean?)value;
							
							OnPropertyChanged("DeviceAllowNavigationDirections");
							break;
							
						case "DeviceLiveScansWhenLoading":

		                    if (value == null || value is System.Boolean)
								this.DeviceLiveScansWhenLoading = (System.Boolean?)value;
							
							OnPropertyChanged("DeviceLiveScansWhenLoading");
							break;
							
						case "DeviceForceLoginPage":

		                    if (value == null || value is System.Boolean)
								this.DeviceForceLoginPage = (System.Boolean?)value;
							
							OnPropertyChanged("DeviceForceLoginPage");
							break;
							
						case "DeviceExtraChargesBeforeSignature":

		                    if (value == null || value is System.Boolean)
								this.DeviceExtraChargesBeforeSignature = (System.Boolean?)value;
							
							OnPropertyChanged("DeviceExtraChargesBeforeSignature");
							break;
							
						case "DeviceAllowSubDockets":

		                    if (value == null || value is System.Boolean)
								this.DeviceAllowSubDockets = (System.Boolean?)value;
							
							OnPropertyChanged("DeviceAllowSubDockets");
							break;
							
						case "DeviceGpsReadingSeconds":

		                    // This is the one Int32 column, so a boxed int such as 30 is assigned,
		                    // while a boxed long 30L fails the test and is skipped.
		                    if (value == null || value is System.Int32)
								this.DeviceGpsReadingSeconds = (System.Int32?)value;
							
							OnPropertyChanged("DeviceGpsReadingSeconds");
							break;
							
						case "DeviceEnableTimeZoneSet":

		                    if (value == null || value is System.Boolean)
								this.DeviceEnableTimeZoneSet = (System.Boolean?)value;
							
							OnPropertyChanged("DeviceEnableTimeZoneSet");
							break;
							
						case "DeviceUpdateLatestVersion":

		                    if (value == null || value is System.Boolean)
								this.DeviceUpdateLatestVersion = (System.Boolean?)value;
							
							OnPropertyChanged("DeviceUpdateLatestVersion");
							break;
							
						case "DeviceAllowDeleteFromLoadVehicle":

		                    if (value == null || value is System.Boolean)
								this.DeviceAllowDeleteFromLoadVehicle = (System.Boolean?)value;
							
							OnPropertyChanged("DeviceAllowDeleteFromLoadVehicle");
							break;
							
						case "DeviceLoadViaItemScans":

		                    if (value == null || value is System.Boolean)
								this.DeviceLoadViaItemScans = (System.Boolean?)value;
							
							OnPropertyChanged("DeviceLoadViaItemScans");
							break;
							
						case "DeviceCaptureFailedOnDeliveryScans":

		                    if (value == null || value is System.Boolean)
								this.DeviceCaptureFailedOnDeliveryScans = (System.Boolean?)value;
							
							OnPropertyChanged("DeviceCaptureFailedOnDeliveryScans");
							break;
							
						case "DeviceAllowDuplicateScans":

		                    if (value == null || value is System.Boolean)
								this.DeviceAllowDuplicateScans = (System.Boolean?)value;
							
							OnPropertyChanged("DeviceAllowDuplicateScans");
							break;
							
						case "DeviceAllowClearFromDeliveryPage":

		                    if (value == null || value is System.Boolean)
								this.DeviceAllowClearFromDeliveryPage = (System.Boolean?)value;
							
							OnPropertyChanged("DeviceAllowClearFromDeliveryPage");
							break;
							
						case "DeviceForceVehicleLogin":

		                    if (value == null || value is System.Boolean)
								this.DeviceForceVehicleLogin = (System.Boolean?)value;
							
							OnPropertyChanged("DeviceForceVehicleLogin");
							break;
							
						case "DeviceCurrentIdVehicle":

		                    // A boxed Int64 assigned here goes through the property setter, which
		                    // also clears the cached related Vehicle when the id changes.
		                    if (value == null || value is System.Int64)
								this.DeviceCurrentIdVehicle = (System.Int64?)value;
							
							// Like the other cases, this raises the id notification again after
							// the setter's own pair of notifications.
							OnPropertyChanged("DeviceCurrentIdVehicle");
							break;
							
						case "DeviceAllowLoadViaDelPage":

		                    if (value == null || value is System.Boolean)
								this.DeviceAllowLoadViaDelPage = (System.Boolean?)value;
							
							OnPropertyChanged("DeviceAllowLoadViaDelPage");
							break;
							
						case "DeviceAllowLoadViaConNum":

		                    if (value == null || value is System.Boolean)
								this.DeviceAllowLoadViaConNum = (System.Boolean?)value;
							
							OnPropertyChanged("DeviceAllowLoadViaConNum");
							break;
							
						case "DeviceSearchConsignmentOverManifest":

		                    if (value == null || value is System.Boolean)
								this.DeviceSearchConsignmentOverManifest = (System.Boolean?)value;
							
							OnPropertyChanged("DeviceSearchConsignmentOverManifest");
							break;
							
						case "DeviceAllowReWeights":

		                    if (value == null || value is System.Boolean)
								this.DeviceAllowReWeights = (System.Boolean?)value;
							
							OnPropertyChanged("DeviceAllowReWeights");
							break;
							
						case "DeviceAllowReBarcode":

		                    if (value == null || value is System.Boolean)
								this.DeviceAllowReBarcode = (System.Boolean?)value;
							
							OnPropertyChanged("DeviceAllowReBarcode");
							break;
							
						case "DeviceAllowEquipmentModule":

		                    if (value == null || value is System.Boolean)
								this.DeviceAllowEquipmentModule = (System.Boolean?)value;
							
							OnPropertyChanged("DeviceAllowEquipmentModule");
							break;
							
						case "DeviceAllowVehicleMonitorModule":

		                    if (value == null || value is System.Boolean)
								this.DeviceAllowVehicleMonitorModule = (System.Boolean?)value;
							
							OnPropertyChanged("DeviceAllowVehicleMonitorModule");
							break;
							
						case "DeviceAllowOptimalRouteModule":

		                    if (value == null || value is System.Boolean)
								this.DeviceAllowOptimalRouteModule = (System.Boolean?)value;
							
							OnPropertyChanged("DeviceAllowOptimalRouteModule");
							break;
							
						case "DeviceValidateLinehaulScans":

		                    if (value == null || value is System.Boolean)
								this.DeviceValidateLinehaulScans = (System.Boolean?)value;
							
							OnPropertyChanged("DeviceValidateLinehaulScans");
							break;
							
						case "DeviceValidateDepotInScans":

		                    if (value == null || value is System.Boolean)
								this.DeviceValidateDepotInScans = (System.Boolean?)value;
							
							OnPropertyChanged("DeviceValidateDepotInScans");
							break;
							
						case "DeviceEnableHeadportSet":

		                    if (value == null || value is System.Boolean)
								this.DeviceEnableHeadportSet = (System.Boolean?)value;
							
							OnPropertyChanged("DeviceEnableHeadportSet");
							break;
							
						case "DeviceAllowVehicleDetailViewEdit":

		                    if (value == null || value is System.Boolean)
								this.DeviceAllowVehicleDetailViewEdit = (System.Boolean?)value;
							
							OnPropertyChanged("DeviceAllowVehicleDetailViewEdit");
							break;
							
						case "DeviceDisableScanLoadRetrevial":

		                    if (value == null || value is System.Boolean)
								this.DeviceDisableScanLoadRetrevial = (System.Boolean?)value;
							
							OnPropertyChanged("DeviceDisableScanLoadRetrevial");
							break;
							
						case "DeviceAllowReWeightsPU":

		                    if (value == null || value is System.Boolean)
								this.DeviceAllowReWeightsPU = (System.Boolean?)value;
							
							OnPropertyChanged("DeviceAllowReWeightsPU");
							break;
							
						case "DeviceWarnScanLoadRetrevial":

		                    if (value == null || value is System.Boolean)
								this.DeviceWarnScanLoadRetrevial = (System.Boolean?)value;
							
							OnPropertyChanged("DeviceWarnScanLoadRetrevial");
							break;
							
						case "DeviceMonitorDriverEquipment":

		                    if (value == null || value is System.Boolean)
								this.DeviceMonitorDriverEquipment = (System.Boolean?)value;
							
							OnPropertyChanged("DeviceMonitorDriverEquipment");
							break;
							
						case "DeviceAllowEasyReturnDepotCons":

		                    if (value == null || value is System.Boolean)
								this.DeviceAllowEasyReturnDepotCons = (System.Boolean?)value;
							
							OnPropertyChanged("DeviceAllowEasyReturnDepotCons");
							break;
							
						case "DeviceShutDownApplication":

		                    if (value == null || value is System.Boolean)
								this.DeviceShutDownApplication = (System.Boolean?)value;
							
							OnPropertyChanged("DeviceShutDownApplication");
							break;
							
						case "DeviceLimitLinehaulToAssignVeh":

		                    if (value == null || value is System.Boolean)
								this.DeviceLimitLinehaulToAssignVeh = (System.Boolean?)value;
							
							OnPropertyChanged("DeviceLimitLinehaulToAssignVeh");
							break;
							
						case "DeviceForcePasswordClear":

		                    if (value == null || value is System.Boolean)
								this.DeviceForcePasswordClear = (System.Boolean?)value;
							
							OnPropertyChanged("DeviceForcePasswordClear");
							break;
							
						case "DeviceValidateAllScans":

		                    if (value == null || value is System.Boolean)
								this.DeviceValidateAllScans = (System.Boolean?)value;
							
							OnPropertyChanged("DeviceValidateAllScans");
							break;
							
						case "DeviceDontAllowEasyMarkFullDelivery":

		                    if (value == null || value is System.Boolean)
								this.DeviceDontAllowEasyMarkFullDelivery = (System.Boolean?)value;
							
							OnPropertyChanged("DeviceDontAllowEasyMarkFullDelivery");
							break;
							
						case "DeviceWarnDriverOnsite15min":

		                    if (value == null || value is System.Boolean)
								this.DeviceWarnDriverOnsite15min = (System.Boolean?)value;
							
							OnPropertyChanged("DeviceWarnDriverOnsite15min");
							break;
							
						case "DeviceFormBeforeReturnDepot":

		                    if (value == null || value is System.Boolean)
								this.DeviceFormBeforeReturnDepot = (System.Boolean?)value;
							
							OnPropertyChanged("DeviceFormBeforeReturnDepot");
							break;
							
						case "DeviceCaptBarcodesInSub":

		                    if (value == null || value is System.Boolean)
								this.DeviceCaptBarcodesInSub = (System.Boolean?)value;
							
							OnPropertyChanged("DeviceCaptBarcodesInSub");
							break;
							
						#endregion
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// The name is not a metadata property, but the entity still reports it as a
				// column. The value is stored as given, with no type test, no conversion and no
				// notification from this method.
				this.SetColumn(name, value);
			}
			else
			{
				// Any other name is an error; inside SetProperties this stops the batch at that
				// key and leaves earlier keys applied.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}

		}
			
		#endregion
		
		/// <summary>
		/// Maps to DeviceClientSettings.IdDeviceClientSettings
		/// </summary>
		virtual public System.Int64 IdDeviceClientSettings
		{
			get 
			{
                // The key column is read as Int64? and .Value unwraps it, so reading this property
                // while the column holds null throws InvalidOperationException instead of
                // returning a default.
                return base.GetSystemInt64("IdDeviceClientSettings").Value;
            }
			
			set 
			{ 
                // The change notification depends on the helper's return value: when
                // SetSystemInt64 returns false, no notification is raised.
                if (base.SetSystemInt64("IdDeviceClientSettings", value))
                    OnPropertyChanged("IdDeviceClientSettings");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.IdDevice
		/// </summary>
		virtual public System.Int64? IdDevice
		{
			get 
			{
				// Unlike the key, this getter returns the Int64? as it is, so a null column reads
				// as null without throwing.
				return base.GetSystemInt64("IdDevice"); 
			}
			
			set 
			{ 
				// Null is passed straight to SetSystemInt64; the str wrapper relies on this when
				// it clears the column for empty text.
				if (base.SetSystemInt64("IdDevice", value))
					OnPropertyChanged("IdDevice");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get 
			{
				// Same nullable Int64 pattern as IdDevice: null reads back as null, and the
				// wrapper maps it to an empty string.
				return base.GetSystemInt64("IdClient"); 
			}
			
			set 
			{ 
				if (base.SetSystemInt64("IdClient", value))
					OnPropertyChanged("IdClient");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.DeviceAllowQuickLogin
		/// </summary>
		virtual public System.Boolean? DeviceAllowQuickLogin
		{
			get 
			{
				// Every Boolean flag follows this shape: a nullable read, where null is a third
				// state distinct from false, and a setter that notifies only when SetSystemBoolean
				// returns true.
				return base.GetSystemBoolean("DeviceAllowQuickLogin"); 
			}
			
			set 
			{ 
				// Assigning null here stores a null flag rather than false; the str wrapper does
				// this for empty text.
				if (base.SetSystemBoolean("DeviceAllowQuickLogin", value))
					OnPropertyChanged("DeviceAllowQuickLogin");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.MobileToUploadDatabase
		/// </summary>
		virtual public System.Boolean? MobileToUploadDatabase
		{
			get 
			{
				return base.GetSystemBoolean("MobileToUploadDatabase"); 
			}
			
			set 
			{ 
				if (base.SetSystemBoolean("MobileToUploadDatabase", value))
					OnPropertyChanged("MobileToUploadDatabase");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.MobileToDownloadDatabase
		/// </summary>
		virtual public System.Boolean? MobileToDownloadDatabase
		{
			get 
			{
				return base.GetSystemBoolean("MobileToDownloadDatabase"); 
			}
			
			set 
			{ 
				if (base.SetSystemBoolean("MobileToDownloadDatabase", value))
					OnPropertyChanged("MobileToDownloadDatabase");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.DeviceAllowNavigationDirections
		/// </summary>
		virtual public System.Boolean? DeviceAllowNavigationDirections
		{
			get 
			{
				return base.GetSystemBoolean("DeviceAllowNavigationDirections"); 
			}
			
			set 
			{ 
				if (base.SetSystemBoolean("DeviceAllowNavigationDirections", value))
					OnPropertyChanged("DeviceAllowNavigationDirections");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.DeviceLiveScansWhenLoading
		/// </summary>
		virtual public System.Boolean? DeviceLiveScansWhenLoading
		{
			get 
			{
				return base.GetSystemBoolean("DeviceLiveScansWhenLoading"); 
			}
			
			set 
			{ 
				if (base.SetSystemBoolean("DeviceLiveScansWhenLoading", value))
					OnPropertyChanged("DeviceLiveScansWhenLoading");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.DeviceForceLoginPage
		/// </summary>
		virtual public System.Boolean? DeviceForceLoginPage
		{
			get 
			{
				return base.GetSystemBoolean("DeviceForceLoginPage"); 
			}
			
			set 
			{ 
				if (base.SetSystemBoolean("DeviceForceLoginPage", value))
					OnPropertyChanged("DeviceForceLoginPage");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.DeviceExtraChargesBeforeSignature
		/// </summary>
		virtual public System.Boolean? DeviceExtraChargesBeforeSignature
		{
			get 
			{
				return base.GetSystemBoolean("DeviceExtraChargesBeforeSignature"); 
			}
			
			set 
			{ 
				if (base.SetSystemBoolean("DeviceExtraChargesBeforeSignature", value))
					OnPropertyChanged("DeviceExtraChargesBeforeSignature");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.DeviceAllowSubDockets
		/// </summary>
		virtual public System.Boolean? DeviceAllowSubDockets
		{
			get 
			{
				return base.GetSystemBoolean("DeviceAllowSubDockets"); 
			}
			
			set 
			{ 
				if (base.SetSystemBoolean("DeviceAllowSubDockets", value))
					OnPropertyChanged("DeviceAllowSubDockets");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.DeviceGpsReadingSeconds
		/// </summary>
		virtual public System.Int32? DeviceGpsReadingSeconds
		{
			get 
			{
				// Read and written with the Int32 helpers, unlike the id columns, which is why
				// SetProperty and the str wrapper also treat this column as Int32.
				return base.GetSystemInt32("DeviceGpsReadingSeconds"); 
			}
			
			set 
			{ 
				// An int outside what the column stores can only come from the caller, since this
				// setter does no range check; the wrapper enforces only the Int32 range through
				// Convert.ToInt32.
				if (base.SetSystemInt32("DeviceGpsReadingSeconds", value))
					OnPropertyChanged("DeviceGpsReadingSeconds");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.DeviceEnableTimeZoneSet
		/// </summary>
		virtual public System.Boolean? DeviceEnableTimeZoneSet
		{
			get 
			{
				return base.GetSystemBoolean("DeviceEnableTimeZoneSet"); 
			}
			
			set 
			{ 
				if (base.SetSystemBoolean("DeviceEnableTimeZoneSet", value))
					OnPropertyChanged("DeviceEnableTimeZoneSet");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.DeviceUpdateLatestVersion
		/// </summary>
		virtual public System.Boolean? DeviceUpdateLatestVersion
		{
			get 
			{
				return base.GetSystemBoolean("DeviceUpdateLatestVersion"); 
			}
			
			set 
			{ 
				if (base.SetSystemBoolean("DeviceUpdateLatestVersion", value))
					OnPropertyChanged("DeviceUpdateLatestVersion");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.DeviceAllowDeleteFromLoadVehicle
		/// </summary>
		virtual public System.Boolean? DeviceAllowDeleteFromLoadVehicle
		{
			get 
			{
				return base.GetSystemBoolean("DeviceAllowDeleteFromLoadVehicle"); 
			}
			
			set 
			{ 
				if (base.SetSystemBoolean("DeviceAllowDeleteFromLoadVehicle", value))
					OnPropertyChanged("DeviceAllowDeleteFromLoadVehicle");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.DeviceLoadViaItemScans
		/// </summary>
		virtual public System.Boolean? DeviceLoadViaItemScans
		{
			get 
			{
				return base.GetSystemBoolean("DeviceLoadViaItemScans"); 
			}
			
			set 
			{ 
				if (base.SetSystemBoolean("DeviceLoadViaItemScans", value))
					OnPropertyChanged("DeviceLoadViaItemScans");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.DeviceCaptureFailedOnDeliveryScans
		/// </summary>
		virtual public System.Boolean? DeviceCaptureFailedOnDeliveryScans
		{
			get 
			{
				return base.GetSystemBoolean("DeviceCaptureFailedOnDeliveryScans"); 
			}
			
			set 
			{ 
				if (base.SetSystemBoolean("DeviceCaptureFailedOnDeliveryScans", value))
					OnPropertyChanged("DeviceCaptureFailedOnDeliveryScans");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.DeviceAllowDuplicateScans
		/// </summary>
		virtual public System.Boolean? DeviceAllowDuplicateScans
		{
			get 
			{
				return base.GetSystemBoolean("DeviceAllowDuplicateScans"); 
			}
			
			set 
			{ 
				if (base.SetSystemBoolean("DeviceAllowDuplicateScans", value))
					OnPropertyChanged("DeviceAllowDuplicateScans");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.DeviceAllowClearFromDeliveryPage
		/// </summary>
		virtual public System.Boolean? DeviceAllowClearFromDeliveryPage
		{
			get 
			{
				return base.GetSystemBoolean("DeviceAllowClearFromDeliveryPage"); 
			}
			
			set 
			{ 
				if (base.SetSystemBoolean("DeviceAllowClearFromDeliveryPage", value))
					OnPropertyChanged("DeviceAllowClearFromDeliveryPage");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.DeviceForceVehicleLogin
		/// </summary>
		virtual public System.Boolean? DeviceForceVehicleLogin
		{
			get 
			{
				return base.GetSystemBoolean("DeviceForceVehicleLogin"); 
			}
			
			set 
			{ 
				if (base.SetSystemBoolean("DeviceForceVehicleLogin", value))
					OnPropertyChanged("DeviceForceVehicleLogin");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.DeviceCurrentIdVehicle
		/// </summary>
		virtual public System.Int64? DeviceCurrentIdVehicle
		{
			get 
			{
				return base.GetSystemInt64("DeviceCurrentIdVehicle"); 
			}
			
			set 
			{ 
				// The braces tie three steps to a change reported by SetSystemInt64: drop the
				// cached vehicle, then notify for the related-object name and the id.
				if (base.SetSystemInt64("DeviceCurrentIdVehicle", value))
				{
					// The cached Vehicle belonged to the old id, so nulling it here keeps the
					// cache from disagreeing with the new DeviceCurrentIdVehicle, including when
					// the id is set to null.
					this._UpToVehicleByDeviceCurrentIdVehicle = null;
					// Listeners bound to the related-object name are told it changed, even though
					// only the id was assigned.
					OnPropertyChanged("UpToVehicleByDeviceCurrentIdVehicle");
					// The id notification comes last, after the cache has already been cleared.
					OnPropertyChanged("DeviceCurrentIdVehicle");
				}
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.DeviceAllowLoadViaDelPage
		/// </summary>
		virtual public System.Boolean? DeviceAllowLoadViaDelPage
		{
			get 
			{
				return base.GetSystemBoolean("DeviceAllowLoadViaDelPage"); 
			}
			
			set 
			{ 
				if (base.SetSystemBoolean("DeviceAllowLoadViaDelPage", value))
					OnPropertyChanged("DeviceAllowLoadViaDelPage");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.DeviceAllowLoadViaConNum
		/// </summary>
		virtual public System.Boolean? DeviceAllowLoadViaConNum
		{
			get 
			{
				return base.GetSystemBoolean("DeviceAllowLoadViaConNum"); 
			}
			
			set 
			{ 
				if (base.SetSystemBoolean("DeviceAllowLoadViaConNum", value))
					OnPropertyChanged("DeviceAllowLoadViaConNum");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.DeviceSearchConsignmentOverManifest
		/// </summary>
		virtual public System.Boolean? DeviceSearchConsignmentOverManifest
		{
			get 
			{
				return base.GetSystemBoolean("DeviceSearchConsignmentOverManifest"); 
			}
			
			set 
			{ 
				if (base.SetSystemBoolean("DeviceSearchConsignmentOverManifest", value))
					OnPropertyChanged("DeviceSearchConsignmentOverManifest");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.DeviceAllowReWeights
		/// </summary>
		virtual public System.Boolean? DeviceAllowReWeights
		{
			get 
			{
				return base.GetSystemBoolean("DeviceAllowReWeights"); 
			}
			
			set 
			{ 
				if (base.SetSystemBoolean("DeviceAllowReWeights", value))
					OnPropertyChanged("DeviceAllowReWeights");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.DeviceAllowReBarcode
		/// </summary>
		virtual public System.Boolean? DeviceAllowReBarcode
		{
			get 
			{
				return base.GetSystemBoolean("DeviceAllowReBarcode"); 
			}
			
			set 
			{ 
				if (base.SetSystemBoolean("DeviceAllowReBarcode", value))
					OnPropertyChanged("DeviceAllowReBarcode");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.DeviceAllowEquipmentModule
		/// </summary>
		virtual public System.Boolean? DeviceAllowEquipmentModule
		{
			get 
			{
				return base.GetSystemBoolean("DeviceAllowEquipmentModule"); 
			}
			
			set 
			{ 
				if (base.SetSystemBoolean("DeviceAllowEquipmentModule", value))
					OnPropertyChanged("DeviceAllowEquipmentModule");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.DeviceAllowVehicleMonitorModule
		/// </summary>
		virtual public System.Boolean? DeviceAllowVehicleMonitorModule
		{
			get 
			{
				return base.GetSystemBoolean("DeviceAllowVehicleMonitorModule"); 
			}
			
			set 
			{ 
				if (base.SetSystemBoolean("DeviceAllowVehicleMonitorModule", value))
					OnPropertyChanged("DeviceAllowVehicleMonitorModule");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.DeviceAllowOptimalRouteModule
		/// </summary>
		virtual public System.Boolean? DeviceAllowOptimalRouteModule
		{
			get 
			{
				return base.GetSystemBoolean("DeviceAllowOptimalRouteModule"); 
			}
			
			set 
			{ 
				if (base.SetSystemBoolean("DeviceAllowOptimalRouteModule", value))
					OnPropertyChanged("DeviceAllowOptimalRouteModule");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.DeviceValidateLinehaulScans
		/// </summary>
		virtual public System.Boolean? DeviceValidateLinehaulScans
		{
			get 
			{
				return base.GetSystemBoolean("DeviceValidateLinehaulScans"); 
			}
			
			set 
			{ 
				if (base.SetSystemBoolean("DeviceValidateLinehaulScans", value))
					OnPropertyChanged("DeviceValidateLinehaulScans");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.DeviceValidateDepotInScans
		/// </summary>
		virtual public System.Boolean? DeviceValidateDepotInScans
		{
			get 
			{
				return base.GetSystemBoolean("DeviceValidateDepotInScans"); 
			}
			
			set 
			{ 
				if (base.SetSystemBoolean("DeviceValidateDepotInScans", value))
					OnPropertyChanged("DeviceValidateDepotInScans");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.DeviceEnableHeadportSet
		/// </summary>
		virtual public System.Boolean? DeviceEnableHeadportSet
		{
			get 
			{
				return base.GetSystemBoolean("DeviceEnableHeadportSet"); 
			}
			
			set 
			{ 
				if (base.SetSystemBoolean("DeviceEnableHeadportSet", value))
					OnPropertyChanged("DeviceEnableHeadportSet");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.DeviceAllowVehicleDetailViewEdit
		/// </summary>
		virtual public System.Boolean? DeviceAllowVehicleDetailViewEdit
		{
			get 
			{
				return base.GetSystemBoolean("DeviceAllowVehicleDetailViewEdit"); 
			}
			
			set 
			{ 
				if (base.SetSystemBoolean("DeviceAllowVehicleDetailViewEdit", value))
					OnPropertyChanged("DeviceAllowVehicleDetailViewEdit");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.DeviceDisableScanLoadRetrevial
		/// </summary>
		virtual public System.Boolean? DeviceDisableScanLoadRetrevial
		{
			get 
			{
				return base.GetSystemBoolean("DeviceDisableScanLoadRetrevial"); 
			}
			
			set 
			{ 
				if (base.SetSystemBoolean("DeviceDisableScanLoadRetrevial", value))
					OnPropertyChanged("DeviceDisableScanLoadRetrevial");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.DeviceAllowReWeightsPU
		/// </summary>
		virtual public System.Boolean? DeviceAllowReWeightsPU
		{
			get 
			{
				return base.GetSystemBoolean("DeviceAllowReWeightsPU"); 
			}
			
			set 
			{ 
				if (base.SetSystemBoolean("DeviceAllowReWeightsPU", value))
					OnPropertyChanged("DeviceAllowReWeightsPU");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.DeviceWarnScanLoadRetrevial
		/// </summary>
		virtual public System.Boolean? DeviceWarnScanLoadRetrevial
		{
			get 
			{
				return base.GetSystemBoolean("DeviceWarnScanLoadRetrevial"); 
			}
			
			set 
			{ 
				if (base.SetSystemBoolean("DeviceWarnScanLoadRetrevial", value))
					OnPropertyChanged("DeviceWarnScanLoadRetrevial");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.DeviceMonitorDriverEquipment
		/// </summary>
		virtual public System.Boolean? DeviceMonitorDriverEquipment
		{
			get 
			{
				return base.GetSystemBoolean("DeviceMonitorDriverEquipment"); 
			}
			
			set 
			{ 
				if (base.SetSystemBoolean("DeviceMonitorDriverEquipment", value))
					OnPropertyChanged("DeviceMonitorDriverEquipment");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.DeviceAllowEasyReturnDepotCons
		/// </summary>
		virtual public System.Boolean? DeviceAllowEasyReturnDepotCons
		{
			get 
			{
				return base.GetSystemBoolean("DeviceAllowEasyReturnDepotCons"); 
			}
			
			set 
			{ 
				if (base.SetSystemBoolean("DeviceAllowEasyReturnDepotCons", value))
					OnPropertyChanged("DeviceAllowEasyReturnDepotCons");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.DeviceShutDownApplication
		/// </summary>
		virtual public System.Boolean? DeviceShutDownApplication
		{
			get 
			{
				return base.GetSystemBoolean("DeviceShutDownApplication"); 
			}
			
			set 
			{ 
				// Like every flag setter, this only stores the value and notifies; nothing here
				// acts on the flag itself.
				if (base.SetSystemBoolean("DeviceShutDownApplication", value))
					OnPropertyChanged("DeviceShutDownApplication");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.DeviceLimitLinehaulToAssignVeh
		/// </summary>
		virtual public System.Boolean? DeviceLimitLinehaulToAssignVeh
		{
			get 
			{
				return base.GetSystemBoolean("DeviceLimitLinehaulToAssignVeh"); 
			}
			
			set 
			{ 
				if (base.SetSystemBoolean("DeviceLimitLinehaulToAssignVeh", value))
					OnPropertyChanged("DeviceLimitLinehaulToAssignVeh");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.DeviceForcePasswordClear
		/// </summary>
		virtual public System.Boolean? DeviceForcePasswordClear
		{
			get 
			{
				return base.GetSystemBoolean("DeviceForcePasswordClear"); 
			}
			
			set 
			{ 
				if (base.SetSystemBoolean("DeviceForcePasswordClear", value))
					OnPropertyChanged("DeviceForcePasswordClear");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.DeviceValidateAllScans
		/// </summary>
		virtual public System.Boolean? DeviceValidateAllScans
		{
			get 
			{
				return base.GetSystemBoolean("DeviceValidateAllScans"); 
			}
			
			set 
			{ 
				if (base.SetSystemBoolean("DeviceValidateAllScans", value))
					OnPropertyChanged("DeviceValidateAllScans");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.DeviceDontAllowEasyMarkFullDelivery
		/// </summary>
		virtual public System.Boolean? DeviceDontAllowEasyMarkFullDelivery
		{
			get 
			{
				return base.GetSystemBoolean("DeviceDontAllowEasyMarkFullDelivery"); 
			}
			
			set 
			{ 
				if (base.SetSystemBoolean("DeviceDontAllowEasyMarkFullDelivery", value))
					OnPropertyChanged("DeviceDontAllowEasyMarkFullDelivery");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.DeviceWarnDriverOnsite15min
		/// </summary>
		virtual public System.Boolean? DeviceWarnDriverOnsite15min
		{
			get 
			{
				return base.GetSystemBoolean("DeviceWarnDriverOnsite15min"); 
			}
			
			set 
			{ 
				if (base.SetSystemBoolean("DeviceWarnDriverOnsite15min", value))
					OnPropertyChanged("DeviceWarnDriverOnsite15min");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.DeviceFormBeforeReturnDepot
		/// </summary>
		virtual public System.Boolean? DeviceFormBeforeReturnDepot
		{
			get 
			{
				return base.GetSystemBoolean("DeviceFormBeforeReturnDepot"); 
			}
			
			set 
			{ 
				if (base.SetSystemBoolean("DeviceFormBeforeReturnDepot", value))
					OnPropertyChanged("DeviceFormBeforeReturnDepot");
			}
		}		
		
		/// <summary>
		/// Maps to DeviceClientSettings.DeviceCaptBarcodesInSub
		/// </summary>
		virtual public System.Boolean? DeviceCaptBarcodesInSub
		{
			get 
			{
				return base.GetSystemBoolean("DeviceCaptBarcodesInSub"); 
			}
			
			set 
			{ 
				if (base.SetSystemBoolean("DeviceCaptBarcodesInSub", value))
					OnPropertyChanged("DeviceCaptBarcodesInSub");
			}
		}		
		
	
		/// <summary>
		/// Cached Vehicle for DeviceCurrentIdVehicle; the id setter resets it to null on every
		/// reported change. It has no NonSerialized attribute, so unlike esstrings and query it is
		/// serialized with the entity.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Vehicle _UpToVehicleByDeviceCurrentIdVehicle;
		
		/// <summary>
		/// Excluded from serialization, so it is null after deserialization and the str getter
		/// rebuilds the wrapper on first use.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
		/// <summary>
		/// Provides strongly typed access to all String properties and methods on an instance of DeviceClientSettings.
		/// </summary>
		[Browsable(false)]
		public esStrings str
		{
			get 
			{
				// Created on first access and reused afterwards, so all callers of str on one
				// entity share a single wrapper.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		
		/// <summary>
		/// Text view of the entity: each property reads from and writes to the typed property of
		/// the same name on the owning entity, so parsing results pass through those setters and
		/// their notifications.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// The owning entity. The wrapper keeps no values of its own, so it always reflects the
			/// entity's current state.
			/// </summary>
			private esDeviceClientSettings entity;
			/// <summary>
			/// The str getter passes the entity that creates the wrapper, so the wrapper stays tied
			/// to that one entity.
			/// </summary>
			public esStrings(esDeviceClientSettings entity)
			{
				this.entity = entity;
			}

			public System.String IdDeviceClientSettings
			{
				get
				{
                    // The value comes from the entity's key getter, which throws when the column
                    // is null, so a missing key never becomes an empty string here the way a
                    // nullable column does.
                    System.Nullable<System.Int64> data = entity.IdDeviceClientSettings;
					// Convert.ToString formats the boxed number with the current culture: for
					// example, 42 gives "42".
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    // Null or empty text leaves the key unchanged instead of clearing it, because
                    // the key property cannot hold null; "42" sets 42, and "4x" throws
                    // FormatException.
                    if (value != null && value.Length > 0)
						entity.IdDeviceClientSettings = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdDevice
			{
				get
				{
                    System.Nullable<System.Int64> data = entity.IdDevice;
					// A null column reads as an empty string, and writing an empty string clears
					// the column again, so an empty field round-trips to null.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    // Non-empty text must parse as Int64, and leading or trailing spaces are
                    // allowed: " 7 " sets 7, while "9223372036854775808" throws OverflowException
                    // and leaves the old value in place.
                    if (value!=null && value.Length > 0)
						entity.IdDevice = Convert.ToInt64(value);
					else
						entity.IdDevice = null;
				}
			}
			
			public System.String IdClient
			{
				get
				{
                    System.Nullable<System.Int64> data = entity.IdClient;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    // Same rules as IdDevice: empty text clears the column, and other text must
                    // parse as a whole Int64.
                    if (value!=null && value.Length > 0)
						entity.IdClient = Convert.ToInt64(value);
					else
						entity.IdClient = null;
				}
			}
			
			public System.String DeviceAllowQuickLogin
			{
				get
				{
                    System.Nullable<System.Boolean> data = entity.DeviceAllowQuickLogin;
					// A flag reads back as "True" or "False", the standard Boolean text, or as an
					// empty string when the column is null.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    // Convert.ToBoolean accepts only "True" or "False", in any letter case and
                    // with surrounding whitespace: "true" sets true, "1" or "yes" throws
                    // FormatException, and empty text sets null.
                    if (value!=null && value.Length > 0)
						entity.DeviceAllowQuickLogin = Convert.ToBoolean(value);
					else
						entity.DeviceAllowQuickLogin = null;
				}
			}
			
			public System.String MobileToUploadDatabase
			{
				get
				{
                    System.Nullable<System.Boolean> data = entity.MobileToUploadDatabase;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if (value!=null && value.Length > 0)
						entity.MobileToUploadDatabase = Convert.ToBoolean(value);
					else
						entity.MobileToUploadDatabase = null;
				}
			}
			
			public System.String MobileToDownloadDatabase
			{
				get
				{
                    System.Nullable<System.Boolean> data = entity.MobileToDownloadDatabase;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if (value!=null && value.Length > 0)
						entity.MobileToDownloadDatabase = Convert.ToBoolean(value);
					else
						entity.MobileToDownloadDatabase = null;
				}
			}
			
			public System.String DeviceAllowNavigationDirections
			{
				get
				{
                    System.Nullable<System.Boolean> data = entity.DeviceAllowNavigationDirections;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if (value!=null && value.Length > 0)
						entity.DeviceAllowNavigationDirections = Convert.ToBoolean(value);
					else
						entity.DeviceAllowNavigationDirections = null;
				}
			}
			
			public System.String DeviceLiveScansWhenLoading
			{
				get
				{
                    System.Nullable<System.Boolean> data = entity.DeviceLiveScansWhenLoading;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if (value!=null && value.Length > 0)
						entity.DeviceLiveScansWhenLoading = Convert.ToBoolean(value);
					else
						entity.DeviceLiveScansWhenLoading = null;
				}
			}
			
			public System.String DeviceForceLoginPage
			{
				get
				{
                    System.Nullable<System.Boolean> data = entity.DeviceForceLoginPage;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if (value!=null && value.Length > 0)
						entity.DeviceForceLoginPage = Convert.ToBoolean(value);
					else
						entity.DeviceForceLoginPage = null;
				}
			}
			
			public System.String DeviceExtraChargesBeforeSignature
			{
				get
				{
                    System.Nullable<System.Boolean> data = entity.DeviceExtraChargesBeforeSignature;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if (value!=null && value.Length > 0)
						entity.DeviceExtraChargesBeforeSignature = Convert.ToBoolean(value);
					else
						entity.DeviceExtraChargesBeforeSignature = null;
				}
			}
			
			public System.String DeviceAllowSubDockets
			{
				get
				{
                    System.Nullable<System.Boolean> data = entity.DeviceAllowSubDockets;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if (value!=null && value.Length > 0)
						entity.DeviceAllowSubDockets = Convert.ToBoolean(value);
					else
						entity.DeviceAllowSubDockets = null;
				}
			}
			
			public System.String DeviceGpsReadingSeconds
			{
				get
				{
                    System.Nullable<System.Int32> data = entity.DeviceGpsReadingSeconds;
					// The number is formatted with the current culture, e.g. 30 gives "30", and a
					// null column gives an empty string.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    // The text is parsed as Int32, so "3000000000" throws OverflowException rather
                    // than being stored, and "" clears the column.
                    if (value!=null && value.Length > 0)
						entity.DeviceGpsReadingSeconds = Convert.ToInt32(value);
					else
						entity.DeviceGpsReadingSeconds = null;
				}
			}
			
			public System.String DeviceEnableTimeZoneSet
			{
				get
				{
                    System.Nullable<System.Boolean> data = entity.DeviceEnableTimeZoneSet;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if (value!=null && value.Length > 0)
						entity.DeviceEnableTimeZoneSet = Convert.ToBoolean(value);
					else
						entity.DeviceEnableTimeZoneSet = null;
				}
			}
			
			public System.String DeviceUpdateLatestVersion
			{
				get
				{
                    System.Nullable<System.Boolean> data = entity.DeviceUpdateLatestVersion;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if (value!=null && value.Length > 0)
						entity.DeviceUpdateLatestVersion = Convert.ToBoolean(value);
					else
						entity.DeviceUpdateLatestVersion = null;
				}
			}
			
			public System.String DeviceAllowDeleteFromLoadVehicle
			{
				get
				{
                    System.Nullable<System.Boolean> data = entity.DeviceAllowDeleteFromLoadVehicle;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if (value!=null && value.Length > 0)
						entity.DeviceAllowDeleteFromLoadVehicle = Convert.ToBoolean(value);
					else
						entity.DeviceAllowDeleteFromLoadVehicle = null;
				}
			}
			
			public System.String DeviceLoadViaItemScans
			{
				get
				{
                    System.Nullable<System.Boolean> data = entity.DeviceLoadViaItemScans;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if (value!=null && value.Length > 0)
						entity.DeviceLoadViaItemScans = Convert.ToBoolean(value);
					else
						entity.DeviceLoadViaItemScans = null;
				}
			}
			
			public System.String DeviceCaptureFailedOnDeliveryScans
			{
				get
				{
                    System.Nullable<System.Boolean> data = entity.DeviceCaptureFailedOnDeliveryScans;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if (value!=null && value.Length > 0)
						entity.DeviceCaptureFailedOnDeliveryScans = Convert.ToBoolean(value);
					else
						entity.DeviceCaptureFailedOnDeliveryScans = null;
				}
			}
			
			public System.String DeviceAllowDuplicateScans
			{
				get
				{
                    System.Nullable<System.Boolean> data = entity.DeviceAllowDuplicateScans;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if (value!=null && value.Length > 0)
						entity.DeviceAllowDuplicateScans = Convert.ToBoolean(value);
					else
						entity.DeviceAllowDuplicateScans = null;
				}
			}
			
			public System.String DeviceAllowClearFromDeliveryPage
			{
				get
				{
                    System.Nullable<System.Boolean> data = entity.DeviceAllowClearFromDeliveryPage;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if (value!=null && value.Length > 0)
						entity.DeviceAllowClearFromDeliveryPage = Convert.ToBoolean(value);
					else
						entity.DeviceAllowClearFromDeliveryPage = null;
				}
			}
			
			public System.String DeviceForceVehicleLogin
			{
				get
				{
                    System.Nullable<System.Boolean> data = entity.DeviceForceVehicleLogin;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if (value!=null && value.Length > 0)
						entity.DeviceForceVehicleLogin = Convert.ToBoolean(value);
					else
						entity.DeviceForceVehicleLogin = null;
				}
			}
			
			public System.String DeviceCurrentIdVehicle
			{
				get
				{
                    System.Nullable<System.Int64> data = entity.DeviceCurrentIdVehicle;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    // Goes through the entity's setter, so a new vehicle id parsed from text also
                    // clears the cached Vehicle; empty text sets the id to null and, if that is a
                    // change, clears the cache too.
                    if (value!=null && value.Length > 0)
						entity.DeviceCurrentIdVehicle = Convert.ToInt64(value);
					else
						entity.DeviceCurrentIdVehicle = null;
				}
			}
			
			public System.String DeviceAllowLoadViaDelPage
			{
				get
				{
                    System.Nullable<System.Boolean> data = entity.DeviceAllowLoadViaDelPage;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if (value!=null && value.Length > 0)
						entity.DeviceAllowLoadViaDelPage = Convert.ToBoolean(value);
					else
						entity.DeviceAllowLoadViaDelPage = null;
				}
			}
			
			public System.String DeviceAllowLoadViaConNum
			{
				get
				{
                    System.Nullable<System.Boolean> data = entity.DeviceAllowLoadViaConNum;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if (value!=null && value.Length > 0)
						entity.DeviceAllowLoadViaConNum = Convert.ToBoolean(value);
					else
						entity.DeviceAllowLoadViaConNum = null;
				}
			}
			
			public System.String DeviceSearchConsignmentOverManifest
			{
				get
				{
                    System.Nullable<System.Boolean> data = entity.DeviceSearchConsignmentOverManifest;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if (value!=null && value.Length > 0)
						entity.DeviceSearchConsignmentOverManifest = Convert.ToBoolean(value);
					else
						entity.DeviceSearchConsignmentOverManifest = null;
				}
			}
			
			public System.String DeviceAllowReWeights
			{
				get
				{
                    System.Nullable<System.Boolean> data = entity.DeviceAllowReWeights;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if (value!=null && value.Length > 0)
						entity.DeviceAllowReWeights = Convert.ToBoolean(value);
					else
						entity.DeviceAllowReWeights = null;
				}
			}
			
			public System.String DeviceAllowReBarcode
			{
				get
				{
                    System.Nullable<System.Boolean> data = entity.DeviceAllowReBarcode;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if (value!=null && value.Length > 0)
						entity.DeviceAllowReBarcode = Convert.ToBoolean(value);
					else
						entity.DeviceAllowReBarcode = null;
				}
			}
			
			public System.String DeviceAllowEquipmentModule
			{
				get
				{
                    System.Nullable<System.Boolean> data = entity.DeviceAllowEquipmentModule;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if (value!=null && value.Length > 0)
						entity.DeviceAllowEquipmentModule = Convert.ToBoolean(value);
					else
						entity.DeviceAllowEquipmentModule = null;
				}
			}
			
			public System.String DeviceAllowVehicleMonitorModule
			{
				get
				{
                    System.Nullable<System.Boolean> data = entity.DeviceAllowVehicleMonitorModule;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    // As with every flag, a FormatException from parsing happens before the entity
                    // setter is reached, so the flag keeps its previous value and no notification
                    // is raised.
                    if (value!=null && value.Length > 0)
						entity.DeviceAllowVehicleMonitorModule = Convert.ToBoolean(value);
					else
						entity.DeviceAllowVehicleMonitorModule = null;
				}
			}
			
			public System.String DeviceAllowOptimalRouteModule
			{
				get
				{
                    System.Nullable<System.Boolean> data = entity.DeviceAllowOptimalRouteModule;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if (value!=null && value.Length > 0)
						entity.DeviceAllowOptimalRouteModule = Convert.ToBoolean(value);
					else
						entity.DeviceAllowOptimalRouteModule = null;
				}
			}
			
			public System.String DeviceValidateLinehaulScans
			{
				get
				{
                    System.Nullable<System.Boolean> data = entity.DeviceValidateLinehaulScans;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if (value!=null && value.Length > 0)
						entity.DeviceValidateLinehaulScans = Convert.ToBoolean(value);
					else
						entity.DeviceValidateLinehaulScans = null;
				}
			}
			
			public System.String DeviceValidateDepotInScans
			{
				get
				{
                    System.Nullable<System.Boolean> data = entity.DeviceValidateDepotInScans;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if (value!=null && value.Length > 0)
						entity.DeviceValidateDepotInScans = Convert.ToBoolean(value);
					else
						entity.DeviceValidateDepotInScans = null;
				}
			}
			
			public System.String DeviceEnableHeadportSet
			{
				get
				{
                    System.Nullable<System.Boolean> data = entity.DeviceEnableHeadportSet;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if (value!=null && value.Length > 0)
						entity.DeviceEnableHeadportSet = Convert.ToBoolean(value);
					else
						entity.DeviceEnableHeadportSet = null;
				}
			}
			
			public System.String DeviceAllowVehicleDetailViewEdit
			{
				get
				{
                    System.Nullable<System.Boolean> data = entity.DeviceAllowVehicleDetailViewEdit;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if (value!=null && value.Length > 0)
						entity.DeviceAllowVehicleDetailViewEdit = Convert.ToBoolean(value);
					else
						entity.DeviceAllowVehicleDetailViewEdit = null;
				}
			}
			
			public System.String DeviceDisableScanLoadRetrevial
			{
				get
				{
                    System.Nullable<System.Boolean> data = entity.DeviceDisableScanLoadRetrevial;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if (value!=null && value.Length > 0)
						entity.DeviceDisableScanLoadRetrevial = Convert.ToBoolean(value);
					else
						entity.DeviceDisableScanLoadRetrevial = null;
				}
			}
			
			public System.String DeviceAllowReWeightsPU
			{
				get
				{
                    System.Nullable<System.Boolean> data = entity.DeviceAllowReWeightsPU;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if (value!=null && value.Length > 0)
						entity.DeviceAllowReWeightsPU = Convert.ToBoolean(value);
					else
						entity.DeviceAllowReWeightsPU = null;
				}
			}
			
			public System.String DeviceWarnScanLoadRetrevial
			{
				get
				{
                    System.Nullable<System.Boolean> data = entity.DeviceWarnScanLoadRetrevial;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if (value!=null && value.Length > 0)
						entity.DeviceWarnScanLoadRetrevial = Convert.ToBoolean(value);
					else
						entity.DeviceWarnScanLoadRetrevial = null;
				}
			}
			
			public System.String DeviceMonitorDriverEquipment
			{
				get
				{
                    System.Nullable<System.Boolean> data = entity.DeviceMonitorDriverEquipment;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if (value!=null && value.Length > 0)
						entity.DeviceMonitorDriverEquipment = Convert.ToBoolean(value);
					else
						entity.DeviceMonitorDriverEquipment = null;
				}
			}
			
			public System.String DeviceAllowEasyReturnDepotCons
			{
				get
				{
                    System.Nullable<System.Boolean> data = entity.DeviceAllowEasyReturnDepotCons;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if (value!=null && value.Length > 0)
						entity.DeviceAllowEasyReturnDepotCons = Convert.ToBoolean(value);
					else
						entity.DeviceAllowEasyReturnDepotCons = null;
				}
			}
			
			public System.String DeviceShutDownApplication
			{
				get
				{
                    System.Nullable<System.Boolean> data = entity.DeviceShutDownApplication;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    // Empty text sets this flag to null, not false, so callers that test the flag
                    // must treat null separately.
                    if (value!=null && value.Length > 0)
						entity.DeviceShutDownApplication = Convert.ToBoolean(value);
					else
						entity.DeviceShutDownApplication = null;
				}
			}
			
			public System.String DeviceLimitLinehaulToAssignVeh
			{
				get
				{
                    System.Nullable<System.Boolean> data = entity.DeviceLimitLinehaulToAssignVeh;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if (value!=null && value.Length > 0)
						entity.DeviceLimitLinehaulToAssignVeh = Convert.ToBoolean(value);
					else
						entity.DeviceLimitLinehaulToAssignVeh = null;
				}
			}
			
			public System.String DeviceForcePasswordClear
			{
				get
				{
                    System.Nullable<System.Boolean> data = entity.DeviceForcePasswordClear;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if (value!=null && value.Length > 0)
						entity.DeviceForcePasswordClear = Convert.ToBoolean(value);
					else
						entity.DeviceForcePasswordClear = null;
				}
			}
			
			public System.String DeviceValidateAllScans
			{
				get
				{
                    System.Nullable<System.Boolean> data = entity.DeviceValidateAllScans;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if (value!=null && value.Length > 0)
						entity.DeviceValidateAllScans = Convert.ToBoolean(value);
					else
						entity.DeviceValidateAllScans = null;
				}
			}
			
			public System.String DeviceDontAllowEasyMarkFullDelivery
			{
				get
				{
                    System.Nullable<System.Boolean> data = entity.DeviceDontAllowEasyMarkFullDelivery;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if (value!=null && value.Length > 0)
						entity.DeviceDontAllowEasyMarkFullDelivery = Convert.ToBoolean(value);
					else
						entity.DeviceDontAllowEasyMarkFullDelivery = null;
				}
			}
			
			public System.String DeviceWarnDriverOnsite15min
			{
				get
				{
                    System.Nullable<System.Boolean> data = entity.DeviceWarnDriverOnsite15min;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if (value!=null && value.Length > 0)
						entity.DeviceWarnDriverOnsite15min = Convert.ToBoolean(value);
					else
						entity.DeviceWarnDriverOnsite15min = null;
				}
			}
			
			public System.String DeviceFormBeforeReturnDepot
			{
				get
				{
                    System.Nullable<System.Boolean> data = entity.DeviceFormBeforeReturnDepot;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if (value!=null && value.Length > 0)
						entity.DeviceFormBeforeReturnDepot = Convert.ToBoolean(value);
					else
						entity.DeviceFormBeforeReturnDepot = null;
				}
			}
			
			public System.String DeviceCaptBarcodesInSub
			{
				get
				{
                    System.Nullable<System.Boolean> data = entity.DeviceCaptBarcodesInSub;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    // The last flag wrapper follows the same rule as the rest: text is converted
                    // before assignment, and null or empty clears the column.
                    if (value!=null && value.Length > 0)
						entity.DeviceCaptBarcodesInSub = Convert.ToBoolean(value);
					else
						entity.DeviceCaptBarcodesInSub = null;
				}
			}
		}
		
		#region Query Logic
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get 
			{
				// Every read calls DeviceClientSettingsMetadata.Meta(); SetProperty and
				// GetColumnLength rely on it to resolve property names.
				return DeviceClientSettingsMetadata.Meta();
			}
		}	
		
		/// <summary>
		/// Gets the query used to load this instance of DeviceClientSettings.
		/// </summary>
		public DeviceClientSettingsQuery Query
		{
			get
			{
				// The query is built on first access only, and Load can replace it with the
				// caller's query.
				if(this.query == null)
				{
					this.query = new DeviceClientSettingsQuery();
					// The entity's connection name is copied at creation time, so a group forced
					// on the entity afterwards does not change this query.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					// InitQuery attaches this entity's load callback; its connection fallback is
					// skipped when the query already has a connection.
					this.InitQuery(query);
				}
	
				return this.query;
			}	  
		}
		
		/// <summary>
		/// Adopts the given query as this entity's query, replacing any cached one, runs it and
		/// logs the elapsed time.
		/// </summary>
		public bool Load(DeviceClientSettingsQuery query)
		{
            // The start time is taken before any setup, so the logged span covers InitQuery as
            // well as the load itself.
            System.DateTime timeIn = System.DateTime.UtcNow;

			// Stored before the load, so the Query property below returns this same query instead
			// of creating a new one.
			this.query = query;
			// Points the query's OnLoadDelegate at OnQueryLoaded on this entity, which is how the
			// loaded data is handed back to it.
			this.InitQuery(this.query);
			// Query now returns the field set above, so this runs the caller's query and returns
			// whether the load succeeded.
			bool results = this.Query.Load();

            // Logging runs only after Load returns, with a count of 1 and the query's LastQuery
            // text; an exception from Load skips it, since there is no try/finally.
            DeviceClientSettings.LogDatabasePerformance(timeIn, DateTime.UtcNow, DataAccess.QueryTypes.Load, 1, ((esDynamicQuerySerializable)Query).es.LastQuery);

            return results;
		}
		
		/// <summary>
		/// Shared by the Query getter and Load, so both paths attach this entity's callback and
		/// connection in the same way.
		/// </summary>
		protected void InitQuery(DeviceClientSettingsQuery query)
		{
			// The delegate is reassigned on every call, so a query passed to Load loads into this
			// entity even if it was built for another.
			query.OnLoadDelegate = this.OnQueryLoaded;
			// An existing connection on the query is kept; only a query without one takes the
			// entity's connection.
			if(!query.es2.HasConnection)
				query.es2.Connection = ((EntitySpaces.Core.IEntity)this).Connection;
		}
		#endregion

		/// <summary>
		/// Excluded from serialization, so a deserialized entity has no query until Query or Load
		/// supplies one.
		/// </summary>
		[NonSerialized]
		private DeviceClientSettingsQuery query;
		
		#region ColumnLength
		public int GetColumnLength(string columnName)
		{
			// The lookup is by property name, as in SetProperty, not by raw column name.
			esColumnMetadata columnData = this.Meta.Columns.FindByPropertyName(columnName);
			// Returns 0 when the name is not a metadata property, e.g. GetColumnLength("Unknown")
			// gives 0; otherwise returns the column's CharacterMaxLength converted to int.
			return columnData != null ? (int)columnData.CharacterMaxLength : 0;
		}
		#endregion
	}
	
	
}
