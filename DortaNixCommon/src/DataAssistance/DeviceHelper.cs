/*
 * Works out per-user mobile feature switches: warn on scan-load, allow scan-load, optimal route
 * and validate all scans. Each method finds the user's current device with GetCurrentIdDevice,
 * reads client settings and lets device settings override them. Each caches its bool under
 * "idUser_idClient", which is the reverse order of DeviceClientSettingsHelper's key. GetSetDevice
 * records a check-in by finding or creating a Device row and stamping it with the current user,
 * version and UTC time. GetCurrentIdDevice selects devices by those same stamps.
 */
using System;
using System.Collections.Generic;
using BusinessObjects;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public class DeviceHelper
    {

        public static bool WarnScanLoadInLoadPage(long idClient, long idUser)
        {
            string cacheKey = String.Format("{0}_{1}", idUser, idClient);

            object oClient
                = CacheGlobal.Instance.GetCachedItem(CacheKeys.WarnScanLoadInLoadPage, cacheKey);

            if (oClient != null && oClient is bool)
            {
                return (bool)oClient;
            }

            // This can be 0 when the user has no current device for the client.
            long idDevice = GetCurrentIdDevice(idUser, idClient);

            DeviceQuery dcssQuery = new DeviceQuery();

            // The feature applies only when this device's stored DeviceCurrentVersion is above
            // 130. GetSetDevice writes that value from the app on each check-in.
            dcssQuery.Where(
                dcssQuery.IdDevice.Equal(idDevice),
                dcssQuery.DeviceCurrentVersion.GreaterThan(130)
            );

            bool isEnabled = false;

            // A count query, so no device rows are loaded. Without a matching device the result
            // stays false.
            if (dcssQuery.GetRecordCount() > 0)
            {
                ClientMobileSettings clientSettings = ClientMobileSettingsHelper.GetClientMobileSettings(idClient);

                if (clientSettings != null)
                {
                    DeviceClientSettings dcsSettings = DeviceClientSettingsHelper.GetDeviceClientMobileSettings(idClient, idDevice);

                    // The client value counts as false when null, and a device value that is set
                    // replaces it.
                    isEnabled = clientSettings.ClientMobileWarnScanLoadRetrevial.GetValueOrDefault(false);

                    if (dcsSettings != null)
                    {
                        if (dcsSettings.DeviceWarnScanLoadRetrevial.HasValue)
                        {
                            isEnabled = dcsSettings.DeviceWarnScanLoadRetrevial.Value;
                        }
                    }
                }
            }

            // Every outcome is cached for 60, including false, so a new check-in may not show
            // until the entry expires.
            CacheGlobal.Instance.AddToCache(CacheKeys.WarnScanLoadInLoadPage, isEnabled, 60, cacheKey);

            return isEnabled;
        }

        public static bool AllowScanLoadInLoadPage(long idClient, long idUser)
        {
            string cacheKey = String.Format("{0}_{1}", idUser, idClient);

            object oClient
                = CacheGlobal.Instance.GetCachedItem(CacheKeys.AllowScanLoadInLoadPage, cacheKey);

            if (oClient != null && oClient is bool)
            {
                return (bool)oClient;
            }

            // This can be 0. Device settings are then looked up for device 0.
            long idDevice = GetCurrentIdDevice(idUser, idClient);

            // Unlike the warn flag, scanning is allowed unless a setting says otherwise.
            bool isEnabled = true;

            ClientMobileSettings clientSettings = ClientMobileSettingsHelper.GetClientMobileSettings(idClient);

            if (clientSettings != null)
            {
                // Device overrides are read only when the client flag is set. With a null client
                // flag the result stays true whatever the device row holds.
                if (clientSettings.ClientMobileDisableScanLoadRetrevial.HasValue)
                {
                    DeviceClientSettings dcsSettings = DeviceClientSettingsHelper.GetDeviceClientMobileSettings(idClient, idDevice);

                    // The stored flag means "disable", so it is inverted. Client true gives false,
                    // and a device false then turns it back to true.
                    isEnabled = !clientSettings.ClientMobileDisableScanLoadRetrevial.Value;

                    if (dcsSettings != null)
                    {
                        if (dcsSettings.DeviceDisableScanLoadRetrevial.HasValue)
                        {
                            isEnabled = !dcsSettings.DeviceDisableScanLoadRetrevial.Value;
                        }
                    }
                }
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.AllowScanLoadInLoadPage, isEnabled, 60, cacheKey);

            return isEnabled;

        }

        public static bool DeviceOptimalRouteEnabled(long idClient, long idUser)
        {
            string cacheKey = string.Format("{0}_{1}", idUser, idClient);

            object oClient
                = CacheGlobal.Instance.GetCachedItem(CacheKeys.DeviceOptimalRouteEnabled, cacheKey);

            if (oClient != null && oClient is bool)
            {
                return (bool)oClient;
            }

            bool isEnabled = false;

            ClientMobileSettings clientSettings = ClientMobileSettingsHelper.GetClientMobileSettings(idClient);

            if (clientSettings != null)
            {
                // The client's other-settings text is deserialized, and a null result is replaced
                // by an empty DTO so its flag falls back to false.
                ClientModuleOtherSettingsDto clientModuleOtherSettingsDto = clientSettings.ClientModuleOtherSettingsDto.Deserialize<ClientModuleOtherSettingsDto>();

                if (clientModuleOtherSettingsDto == null)
                {
                    clientModuleOtherSettingsDto = new ClientModuleOtherSettingsDto();
                }

                isEnabled = clientModuleOtherSettingsDto.ClientMobileAllowOptimalRoute.GetValueOrDefault(false);

                long idDevice = GetCurrentIdDevice(idUser, idClient);

                // The device step runs only for a found device. Otherwise the client value is
                // returned.
                if (idDevice > 0)
                {
                    DeviceClientSettings dcsSettings = DeviceClientSettingsHelper.GetDeviceClientMobileSettings(idClient, idDevice);

                    if (dcsSettings != null)
                    {
                        // A device value overrides the client value. A true result is then passed
                        // through GeneralHelper.OptimalRouteModuleEnabled for the client, which
                        // can turn it off. That check runs only when a device settings row exists.
                        isEnabled = dcsSettings.DeviceAllowOptimalRouteModule.GetValueOrDefault(isEnabled);
                        if (isEnabled)
                        {
                            isEnabled = GeneralHelper.OptimalRouteModuleEnabled(idClient);
                        }
                    }
                }
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.DeviceOptimalRouteEnabled, isEnabled, 60, cacheKey);

            return isEnabled;
        }

        /// <summary>
        /// Returns the device's current user only while the device is assigned to idClient. A
        /// missing device, another client or no user all give 0.
        /// </summary>
        public static long GetCurrentIdUserOfDevice(long idDevice, long idClient)
        {
            Device device = new Device();

            if (device.LoadByPrimaryKey(idDevice))
            {
                if (device.DeviceCurrentIdClient == idClient)
                {
                    return device.DeviceCurrentIdUser.GetValueOrDefault(0);
                }
            }

            return 0;
        }

        public static bool ValidateAllScansEnabledForDevice(long idClient, long idUser)
        {
            try
            {
                string cacheKey = $"{idUser}_{idClient}";

                object item
                    = CacheGlobal.Instance.GetCachedItem(CacheKeys.ValidateAllScansEnabledForDevice, cacheKey);

                if (item != null && item is bool)
                {
                    return (bool)item;
                }

                // Unlike DeviceOptimalRouteEnabled, this method does not check idDevice for 0
                // before the device settings lookup.
                var idDevice = GetCurrentIdDevice(idUser, idClient);


                var clientSettings =
                    ClientMobileSettingsHelper.GetClientMobileSettings(idClient);

                var deviceSettings =
                    DeviceClientSettingsHelper.GetDeviceClientMobileSettings(idClient, idDevice);



                // Without client settings the start value is false.
                bool isEnabled = clientSettings != null && clientSettings.ClientMobileValidateAllScans.GetValueOrDefault(false);

                if (deviceSettings != null)
                {
                    isEnabled = deviceSettings.DeviceValidateAllScans.GetValueOrDefault(isEnabled);
                }

                // Held for 120, longer than the 60 used by the scan-load flags.
                CacheGlobal.Instance.AddToCache(CacheKeys.ValidateAllScansEnabledForDevice, isEnabled, 120, cacheKey);

                return isEnabled;
            }
            catch (Exception ex)
            {
                ex.Log();
            }

            return false;
        }

        public static long GetCurrentIdDevice(long idUser, long idClient)
        {
            try
            {
                // The key is the same format as the other methods here, but under its own
                // CacheKeys entry.
                string cacheKey = $"{idUser}_{idClient}";

                object item
                    = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetCurrentIdDevice, cacheKey);

                if (item != null && item is long)
                {
                    return (long)item;
                }

                DeviceQuery dcssQuery = new DeviceQuery();

                dcssQuery.Where(
                    dcssQuery.DeviceCurrentIdClient.Equal(idClient)
                );
                // Newest check-in comes first, so the first device seen for a user is that user's
                // latest.
                dcssQuery.OrderBy(dcssQuery.DeviceLastCheckin.Descending);

                DeviceCollection dcssCollection = new DeviceCollection();

                dcssCollection.Load(dcssQuery);

                long currentIdDevice = 0;

                List<long> idUsers = new List<long>();

                // Each user counts once, on their newest device, and the first device belonging to
                // idUser is picked. For example, C (user 8, 11:00), A (user 5, 10:00) and B (user
                // 5, 09:00) in that order: C records 8, A matches user 5, and B is skipped because
                // 5 is already seen. The result is A.
                foreach (Device dcss in dcssCollection)
                {
                    if (dcss.DeviceCurrentIdUser.GetValueOrDefault(0) > 0)
                    {
                        if (!idUsers.Contains(dcss.DeviceCurrentIdUser.GetValueOrDefault(0)))
                        {
                            if (currentIdDevice <= 0)
                            {
                                if (dcss.DeviceCurrentIdUser.GetValueOrDefault(0) == idUser)
                                {
                                    currentIdDevice = dcss.IdDevice;
                                }
                            }
                            idUsers.Add(dcss.DeviceCurrentIdUser.GetValueOrDefault(0));
                        }
                    }
                }

                // Only a found device is cached for 120. A result of 0 is not stored, so the next
                // call queries again.
                if (currentIdDevice > 0)
                {
                    string cacheKey2 = $"{idUser}_{idClient}";

                    CacheGlobal.Instance.AddToCache(CacheKeys.GetCurrentIdDevice, currentIdDevice, 120, cacheKey2);

                    return currentIdDevice;
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and give 0, the same as no device.
                ex.Log();
            }

            return 0;
        }

        public Device GetSetDevice(DeviceDto dto, long idClient, long idUser)
        {
            try
            {
                // Returns null before touching the database when manufacturer or serial equals
                // string.Empty.
                if (dto.DeviceManufactor == string.Empty || dto.DeviceSerial == string.Empty)
                {
                    return null;
                }

                // Serials equal to these two listed values get "_idClient_idUser" added, so each
                // client and user gets its own row. For example, "unknown" with client 12 and user
                // 34 becomes "unknown_12_34". The caller's dto is changed too.
                if (dto.DeviceSerial == "0123456789ABCDEF" || dto.DeviceSerial == "unknown")
                {
                    dto.DeviceSerial += "_" + idClient + "_" + idUser;
                }
                Device device = null;

                DeviceCollection devices = new DeviceCollection();
                DeviceQuery dcssQuery = new DeviceQuery();
                // Without the no-lock hint, the existence check does not read uncommitted rows.
                dcssQuery.es.WithNoLock = false;

                dcssQuery.Where(
                    dcssQuery.DeviceSerial.Equal(dto.DeviceSerial),
                    dcssQuery.DeviceManufactor.Equal(dto.DeviceManufactor),
                    dcssQuery.DeviceCurrentIdClient.Equal(idClient)
                );
                devices.Load(dcssQuery);
                // The first match for serial, manufacturer and client is reused. Otherwise a new
                // row starts as Active.
                if (devices.Count > 0)
                {
                    device = devices[0];
                }
                else
                {
                    device = new Device();
                    device.DeviceSerial = dto.DeviceSerial;
                    device.DeviceManufactor = dto.DeviceManufactor;
                    device.DeviceStatus = DeviceStatus.Active.ToInt();
                }

                // These are overwritten on every check-in. The UTC DeviceLastCheckin and
                // DeviceCurrentIdUser are what GetCurrentIdDevice sorts and matches on.
                device.DeviceCurrentIdClient = idClient;
                device.DeviceCurrentIdUser = idUser;
                device.DeviceName = dto.DeviceName;
                device.DeviceLastCheckin = DateTime.UtcNow;
                device.DeviceGpsIsEnabled = dto.GpsIsEnabled;

                // An empty VersionSource keeps the stored one. The version number itself is always
                // replaced.
                if (dto.VersionSource != string.Empty)
                {
                    device.DeviceVersionSource = dto.VersionSource;
                }
                device.DeviceCurrentVersion = dto.CurrentVersion;

                // "UNKNOWN" leaves the stored value untouched, and null or empty sets it to null.
                // Exactly "y" gives true and anything else gives false, so "Y" gives false.
                if (dto.GoogleGmsEnabled != "UNKNOWN")
                {
                    if (dto.GoogleGmsEnabled == null || dto.GoogleGmsEnabled == string.Empty)
                    {
                        device.DeviceGoogleGmsInstalled = null;
                    }
                    else
                    {
                        device.DeviceGoogleGmsInstalled = (dto.GoogleGmsEnabled == "y") ? true : false;
                    }
                }

                // Same three-way handling as the Gms field above.
                if (dto.GoogleMapsEnabled != "UNKNOWN")
                {
                    if (dto.GoogleMapsEnabled == null || dto.GoogleMapsEnabled == string.Empty)
                    {
                        device.DeviceGoogleMapInstalled = null;
                    }
                    else
                    {
                        device.DeviceGoogleMapInstalled = (dto.GoogleMapsEnabled == "y") ? true : false;
                    }
                }

                // Saves the new row or the updated one.
                device.Save();

                return device;
            }
            catch (Exception ex)
            {
                // The error is logged and null is returned, the same as the early return for a
                // missing serial.
                ex.Log();
            }

            return null;
        }
    }
}
