/*
 * Reads a client's single mobile-settings record and parses its serialized other-settings into a
 * DTO. GetClientModuleOtherSettingsDto goes through GetClientMobileSettings, which checks
 * CacheGlobal before calling GetClientMobileSettingsNotCached. That method loads the row from the
 * database and inserts a default row for a positive client id that has none.
 */
using System;
using System.Linq;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common;

namespace DortaNix.Common.DataAssistance
{
    public class ClientMobileSettingsHelper
    {
        public static ClientModuleOtherSettingsDto GetClientModuleOtherSettingsDto(long idClient)
        {
            try
            {
                // If the settings lookup returns null, this member access throws and the catch
                // below supplies a new DTO. If deserialization yields null, the check that follows
                // replaces it with a new DTO.
                var otherSettingsDto =
                    ((BusinessObjects.ClientMobileSettings)GetClientMobileSettings(idClient))
                        .ClientModuleOtherSettingsDto.Deserialize<ClientModuleOtherSettingsDto>();
                if (otherSettingsDto == null)
                {
                    otherSettingsDto = new ClientModuleOtherSettingsDto();
                }

                return otherSettingsDto;
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so every path out of this method returns a
                // non-null DTO.
                ex.Log();
                return new ClientModuleOtherSettingsDto();
            }
        }

        public static BusinessObjects.ClientMobileSettings GetClientMobileSettings(long idClient)
        {
            string cacheKey = idClient.ToString();
            object objCachedValue = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetClientMobileSettings, cacheKey);
            if (objCachedValue != null && objCachedValue is BusinessObjects.ClientMobileSettings)
            {
                return (BusinessObjects.ClientMobileSettings)objCachedValue;
            }
            else
            {
                var clientMobileSettings = GetClientMobileSettingsNotCached(idClient);
                if (clientMobileSettings != null)
                {
                    // Only a non-null record is cached, with expiry argument 500; a null result is
                    // retried against the database on the next call.
                    CacheGlobal.Instance.AddToCache(CacheKeys.GetClientMobileSettings, clientMobileSettings, 500, cacheKey);
                    return clientMobileSettings;
                }
            }
            return null;
        }

        public static BusinessObjects.ClientMobileSettings GetClientMobileSettingsNotCached(long idClient)
        {
            try
            {
                BusinessObjects.ClientMobileSettingsCollection clientMobileSettings = new BusinessObjects.ClientMobileSettingsCollection();
                BusinessObjects.ClientMobileSettingsQuery query = new BusinessObjects.ClientMobileSettingsQuery();
                query.Where(query.IdClient == idClient);
                clientMobileSettings.Load(query);
                if (clientMobileSettings.Count > 0)
                {
                    return clientMobileSettings[0];
                }
                else
                {
                    // A client with no row gets one created with
                    // ClientMobileSettingExtraChargesBeforeSignature false, and that new row is
                    // returned. Ids of zero or less get no insert and fall through to return null.
                    if (idClient > 0)
                    {
                        BusinessObjects.ClientMobileSettings clientMobileSettingsToInsert = new BusinessObjects.ClientMobileSettings();
                        clientMobileSettingsToInsert.IdClient = idClient;
                        clientMobileSettingsToInsert.ClientMobileSettingExtraChargesBeforeSignature = false;

                        clientMobileSettingsToInsert.Save();
                        return clientMobileSettingsToInsert;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged with the client id in front and end in a null return.
                ex.Log(idClient + " : " + ex.ToString());
            }
            return null;
        }
    }
}
