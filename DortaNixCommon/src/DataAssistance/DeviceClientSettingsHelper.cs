/*
 * Looks up per-client, per-device mobile settings and decides whether consignment search runs
 * before manifest. Both results are cached through CacheGlobal under the key "idClient_idDevice".
 * SearchConsignmentBeforeManifest starts from the client-level flag, lets a device row override
 * it, and caches the result. It gets that device row from GetDeviceClientMobileSettings, so the
 * row comes from that method's own cache entry.
 */
using BusinessObjects;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public class DeviceClientSettingsHelper
    {
        /// <summary>
        /// This function is meant the cached version of GetDeviceClientMobileSettings
        /// </summary>
        public static DeviceClientSettings GetDeviceClientMobileSettings(long idClient, long idDevice)
        {
            // For client 12 and device 7 the key is "12_7". SearchConsignmentBeforeManifest builds
            // the same string, but under a different CacheKeys entry.
            string cacheKey = idClient.ToString() + "_" + idDevice.ToString();

            object oClientModuleSettings
                = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetDeviceClientMobileSettings, cacheKey);

            // A cached value of some other type counts as a miss and falls through to the query.
            if (oClientModuleSettings != null && oClientModuleSettings is DeviceClientSettings)
            {
                return (DeviceClientSettings)oClientModuleSettings;
            }

            DeviceClientSettingsCollection dcssCollection = new DeviceClientSettingsCollection();

            DeviceClientSettingsQuery dcssQuery = new DeviceClientSettingsQuery();

            dcssQuery.Where(
                dcssQuery.IdClient.Equal(idClient),
                dcssQuery.IdDevice.Equal(idDevice)
            );
            dcssCollection.Load(dcssQuery);
            // Only a found row is cached, and the first one wins if several match. When no row
            // matches, null is returned and nothing is cached, so the next call queries again.
            if (dcssCollection.Count > 0)
            {
                CacheGlobal.Instance.AddToCache(CacheKeys.GetDeviceClientMobileSettings, dcssCollection[0], 500,
                    cacheKey);
                return dcssCollection[0];
            }

            return null;
        }

        public static bool SearchConsignmentBeforeManifest(long idClient, long idDevice)
        {
            string cacheKey = idClient.ToString() + "_" + idDevice.ToString();

            object oClientModuleSettings
                = CacheGlobal.Instance.GetCachedItem(CacheKeys.SearchConsignmentBeforeManifest, cacheKey);

            if (oClientModuleSettings != null && oClientModuleSettings is bool)
            {
                return (bool)oClientModuleSettings;
            }

            ClientMobileSettings clientSettings = ClientMobileSettingsHelper.GetClientMobileSettings(idClient);

            // With no client settings the result is true, and that true is not cached.
            if (clientSettings == null)
            {
                return true;
            }

            // A null client flag counts as true.
            bool searchConsignmentBeforeManifest = clientSettings.ClientMobileSearchConsignmentOverManifest.GetValueOrDefault(true);

            // A device id of 0 or below skips the device lookup, which is what GetCurrentIdDevice
            // returns when it finds nothing.
            if (idDevice > 0)
            {
                DeviceClientSettings deviceClientMobileSettings = GetDeviceClientMobileSettings(idClient, idDevice);
                if (deviceClientMobileSettings != null)
                {
                    // The device flag overrides only when it has a value. For example, client null
                    // gives true and device false then gives false; client false with device null
                    // stays false.
                    searchConsignmentBeforeManifest = deviceClientMobileSettings.DeviceSearchConsignmentOverManifest.GetValueOrDefault(searchConsignmentBeforeManifest);
                }
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.SearchConsignmentBeforeManifest, searchConsignmentBeforeManifest, 500, cacheKey);

            return searchConsignmentBeforeManifest;
        }
    }
}
