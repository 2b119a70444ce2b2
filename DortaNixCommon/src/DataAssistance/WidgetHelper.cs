/*
 * Reads two per-client settings that are stored as serialized strings. Each method checks the
 * shared cache under the client id, reads the setting with an empty default, deserializes it, and
 * substitutes a new DTO when the result is null. The result is then cached for 120 units. Because
 * the fallback DTO is cached too, a setting added later is not seen until that entry expires.
 */
using BusinessObjects;
using DataAccess;
using EntitySpaces.DynamicQuery;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public class WidgetHelper
    {
        #region Widget

        /// <summary>
        /// Gets Widget Con Quote Settings
        /// </summary>
        /// <param name="idClient"></param>
        /// <returns></returns>
        public static WidgetConQuoteSettingsDto GetWidgetConQuoteSettings(long idClient)
        {
            // The client id alone is the key, under the settings-specific cache key name.
            var customCacheKey = $"{idClient}";

            var cachedWidgetConQuoteSettings = CacheGlobal.Instance.GetCachedItem(CacheKeys.WidgetConQuoteSettingsDto, customCacheKey);
            if (cachedWidgetConQuoteSettings != null && cachedWidgetConQuoteSettings is WidgetConQuoteSettingsDto)
                return (WidgetConQuoteSettingsDto)cachedWidgetConQuoteSettings;

            // An empty or missing setting is passed to Deserialize as an empty string, and a null
            // result is handled just below.
            var widgetConQuoteSettings =
                ClientSettingsHelper.GetStringOrDefault(idClient,
                    ClientSettingsNames.WidgetConQuoteSettingsDto, string.Empty).Deserialize<WidgetConQuoteSettingsDto>();

            if (widgetConQuoteSettings == null)
                widgetConQuoteSettings = new WidgetConQuoteSettingsDto();

            // Even a default DTO is cached, so callers always receive a non-null object.
            CacheGlobal.Instance.AddToCache(CacheKeys.WidgetConQuoteSettingsDto, widgetConQuoteSettings, 120, customCacheKey);

            return widgetConQuoteSettings;
        }


        /// <summary>
        /// Gets Client Merchant Config
        /// </summary>
        /// <param name="idClient"></param>
        /// <returns></returns>
        public static ClientMerchantConfigDto GetClientMerchantConfigDto(long idClient)
        {
            var customCacheKey = $"{idClient}";

            var cachedClientMerchantConfig = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetClientMerchantConfigDto, customCacheKey);
            if (cachedClientMerchantConfig != null && cachedClientMerchantConfig is ClientMerchantConfigDto)
                return (ClientMerchantConfigDto)cachedClientMerchantConfig;

            // Reads the setting named WidgetConQuoteCreatedMerchant_Customer, not a separate
            // merchant setting, and deserializes it as ClientMerchantConfigDto.
            var clientMerchantConfig =
                ClientSettingsHelper.GetStringOrDefault(idClient,
                    ClientSettingsNames.WidgetConQuoteCreatedMerchant_Customer, string.Empty).Deserialize<ClientMerchantConfigDto>();

            if (clientMerchantConfig == null)
                clientMerchantConfig = new ClientMerchantConfigDto();

            // Cached like the quote settings, with the same fallback to a new DTO when the stored
            // value is missing or does not deserialize.
            CacheGlobal.Instance.AddToCache(CacheKeys.GetClientMerchantConfigDto, clientMerchantConfig, 120, customCacheKey);

            return clientMerchantConfig;
        }

        #endregion
    }
}
