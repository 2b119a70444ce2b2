/*
 * Reads per-client, per-user and system-wide settings through a shared cache so that repeated
 * lookups skip the settings store or database. Nearly every method follows one pattern: build a
 * string cache key from an id, return the cached value if it is present and of the expected type,
 * and otherwise read the setting, cache it with a lifetime argument and return it. Each value has
 * its own CacheKeys entry, so any code that removes an entry must build the key the same way. A
 * few methods do more. The header logo walks a list of customers, and the terms check can write an
 * acceptance to the user record. Info notes are hidden once the user has acknowledged them within
 * the last day, and the pickup close-off time is rebuilt on the client's midnight.
 */
using System;
using System.Collections.Generic;
using BusinessObjects;
using DortaNix.Common;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public partial class GeneralHelper
    {
        /// <summary>
        /// Sets the status of the first lookup row matching the client and customer flag to Active
        /// when overrideGlobalDesc is true and to Deleted when it is false. If no row exists,
        /// nothing is created. The cached description lookup list for the client is then removed,
        /// so the next read reloads it.
        /// </summary>
        private static void UpdateOverrideDefaultDescriptionList(long idClient, bool customerIdClient,
            bool overrideGlobalDesc)
        {
            var query = new ClientConDescLookupQuery("q10");
            query.Where(query.IdClient.Equal(idClient) & query.CustomerIdClient.Equal(customerIdClient));
            var client = new ClientConDescLookupCollection();
            // Only the first loaded row is changed. Any further matching rows keep their status.
            client.Load(query);
            if (client.Count > 0)
            {
                client[0].ClientConDescLookupStatus =
                  (overrideGlobalDesc ? (int)ClientConDescLookupStatus.Active : (int)ClientConDescLookupStatus.Deleted);
                client.Save();
            }

            // The cached list is removed even when no row was found. Its key holds only idClient,
            // so both values of customerIdClient clear the same entry.
            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetClientCutomerDescriptionLookupList,
                idClient.ToString());
        }

        /// <summary>
        /// Returns the client's MenuLogoToDashboard flag, which is false when unset, and caches it
        /// per client with lifetime 120. A cached false is also a hit, so an unset flag is not
        /// looked up again until the entry expires.
        /// </summary>
        public static bool MenuLogoToDashboard(long idClient)
        {
            string cacheKey = string.Format("{0}", idClient);
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.MenuLogoToDashboard, cacheKey);
            if (item != null && item is bool) return (bool)item;
            bool rtn = ClientSettingsHelper.GetBoolOrDefault(idClient, ClientSettingsNames.MenuLogoToDashboard, false);
            CacheGlobal.Instance.AddToCache(CacheKeys.MenuLogoToDashboard, rtn, 120, cacheKey);
            return rtn;
        }

        /// <summary>
        /// Walks customerIdClientList in order and returns the first positive header logo file
        /// location found. If the list is empty or no customer has one, it returns
        /// defaultIdFileLocation. Example: for list [5, 7], customer 5 has no logo, so "idClient_5"
        /// is cached as 0. Customer 7 has 42, so 42 is cached and returned. A later call reads the
        /// cached 0, skips customer 5, then hits 42 in the cache without touching the database.
        /// </summary>
        public static long WebHeaderLogoIdFileLocation(long idClient, List<long> customerIdClientList,
            long defaultIdFileLocation)
        {
            foreach (long customerIdCli in customerIdClientList)
            {
                // The key pairs the client with the customer, so each customer's result under a
                // given client is cached separately.
                string cacheKey = $"{idClient}_{customerIdCli}";
                object item =
                    CacheGlobal.Instance.GetCachedItem(CacheKeys.WebHeaderLogoIdFileLocation, cacheKey);
                // A cached 0 records that this customer has no logo; the loop goes on to the next
                // customer, as it does after the database lookup.
                if (item != null && item is long)
                {
                    long tempLong = (long)item;
                    if (tempLong > 0) return tempLong;
                    continue;
                }

                ClientQuery q = new ClientQuery();
                // The query keeps only rows with a location above zero, so a found row always
                // yields a positive value.
                q.Where(q.IdClient == customerIdCli, q.ClientHeaderIdFileLocation > 0);
                ClientCollection coll = new ClientCollection();
                coll.Load(q);

                if (coll.Count > 0)
                {
                    long val = coll[0].ClientHeaderIdFileLocation.GetValueOrDefault(0);
                    CacheGlobal.Instance.AddToCache(CacheKeys.WebHeaderLogoIdFileLocation, val, 240, cacheKey);
                    return val;
                }

                // Caching 0L for a miss stops the next call from querying this customer again. The
                // explicit long literal matters because the `is long` test above would reject a
                // boxed int.
                CacheGlobal.Instance.AddToCache(CacheKeys.WebHeaderLogoIdFileLocation, 0L, 240, cacheKey);
            }

            return defaultIdFileLocation;
        }

        /// <summary>
        /// Same cached pattern with lifetime 600. An unset setting gives false.
        /// </summary>
        public static bool Menu2017StyleEnabled(long idClient)
        {
            string cacheKey = string.Format("{0}", idClient);
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.Menu2017StyleEnabled, cacheKey);
            if (item != null && item is bool) return (bool) item;
            bool rtn = ClientSettingsHelper.GetBoolOrDefault(idClient, ClientSettingsNames.Menu2017StyleEnabled, false);
            CacheGlobal.Instance.AddToCache(CacheKeys.Menu2017StyleEnabled, rtn, 600, cacheKey);
            return rtn;
        }

        /// <summary>
        /// Same cached pattern with lifetime 600. An unset setting gives false.
        /// </summary>
        public static bool PickupAllocation2Stage(long idClient)
        {
            string cacheKey = string.Format("{0}", idClient);
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.PickupAllocation2Stage, cacheKey);
            if (item != null && item is bool) return (bool) item;
            bool rtn = ClientSettingsHelper.GetBoolOrDefault(idClient, ClientSettingsNames.PickupAllocation2Stage,
                false);
            CacheGlobal.Instance.AddToCache(CacheKeys.PickupAllocation2Stage, rtn, 600, cacheKey);
            return rtn;
        }

        /// <summary>
        /// Same cached pattern with lifetime 600. Note that the setting name differs in length from
        /// neighbouring keys, so keep CacheKeys and ClientSettingsNames paired when editing.
        /// </summary>
        public static bool PickupAllocationToIncludeDeliveries(long idClient)
        {
            string cacheKey = string.Format("{0}", idClient);
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.PickupAllocationToIncludeDeliveries, cacheKey);
            if (item != null && item is bool) return (bool) item;
            bool rtn = ClientSettingsHelper.GetBoolOrDefault(idClient,
                ClientSettingsNames.PickupAllocationToIncludeDeliveries, false);
            CacheGlobal.Instance.AddToCache(CacheKeys.PickupAllocationToIncludeDeliveries, rtn, 600, cacheKey);
            return rtn;
        }

        /// <summary>
        /// Non-positive client ids return false at once, without reading or writing the cache.
        /// </summary>
        public static bool WarehouseModuleModuleEnabled(long idClient)
        {
            if (idClient <= 0) return false;
            string cacheKey = string.Format("{0}", idClient);
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.WarehouseModuleModuleEnabled, cacheKey);
            if (item != null && item is bool) return (bool) item;
            bool rtn = ClientSettingsHelper.GetBoolOrDefault(idClient, ClientSettingsNames.EnableWarehouseModule,
                false);
            // This client is forced to true whatever its stored setting says. The forced value is
            // what gets cached.
            if (idClient == Consts.CreamyIdClient)
            {
                rtn = true;
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.WarehouseModuleModuleEnabled, rtn, 60, cacheKey);
            return rtn;
        }

        /// <summary>
        /// Non-positive ids return false uncached. Otherwise the flag is cached with lifetime 60.
        /// </summary>
        public static bool PriceModuleModuleEnabled(long idClient)
        {
            if (idClient <= 0) return false;
            string cacheKey = string.Format("{0}", idClient);
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.PriceModuleEnabled, cacheKey);
            if (item != null && item is bool) return (bool) item;
            bool rtn = ClientSettingsHelper.GetBoolOrDefault(idClient, ClientSettingsNames.EnablePriceModuleModule,
                false);
            CacheGlobal.Instance.AddToCache(CacheKeys.PriceModuleEnabled, rtn, 60, cacheKey);
            return rtn;
        }

        /// <summary>
        /// Non-positive ids return false uncached. Otherwise the flag is cached with lifetime 60.
        /// </summary>
        public static bool OptimalRouteModuleEnabled(long idClient)
        {
            if (idClient <= 0) return false;
            string cacheKey = string.Format("{0}", idClient);
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.OptimalRouteModuleEnabled, cacheKey);
            if (item != null && item is bool) return (bool) item;
            bool rtn = ClientSettingsHelper.GetBoolOrDefault(idClient, ClientSettingsNames.EnableOptimalRouteModule,
                false);
            CacheGlobal.Instance.AddToCache(CacheKeys.OptimalRouteModuleEnabled, rtn, 60, cacheKey);
            return rtn;
        }

        /// <summary>
        /// Non-positive ids return false uncached. Otherwise the flag is cached with lifetime 120.
        /// </summary>
        public static bool SmsFrameworkEnabled(long idClient)
        {
            if (idClient <= 0) return false;
            string cacheKey = string.Format("{0}", idClient);
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.SmsFrameworkEnabled, cacheKey);
            if (item != null && item is bool) return (bool) item;
            bool rtn = ClientSettingsHelper.GetBoolOrDefault(idClient, ClientSettingsNames.EnableSmsFramework, false);
            CacheGlobal.Instance.AddToCache(CacheKeys.SmsFrameworkEnabled, rtn, 120, cacheKey);
            return rtn;
        }

        /// <summary>
        /// Non-positive ids return false uncached. Otherwise the flag is cached with lifetime 60.
        /// </summary>
        public static bool EquipmentControlModuleEnabled(long idClient)
        {
            if (idClient <= 0) return false;
            string cacheKey = string.Format("{0}", idClient);
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.EquipmentControlModuleEnabled, cacheKey);
            if (item != null && item is bool) return (bool) item;
            bool rtn = ClientSettingsHelper.GetBoolOrDefault(idClient, ClientSettingsNames.EnableEquipmentControlModule,
                false);
            CacheGlobal.Instance.AddToCache(CacheKeys.EquipmentControlModuleEnabled, rtn, 60, cacheKey);
            return rtn;
        }

        /// <summary>
        /// A user limited to some customers needs both client chat and customer chat enabled. Any
        /// other user needs only client chat. The list must not be null, since its Count is read
        /// directly.
        /// </summary>
        public static bool ChatEnabledForUser(long idClient, List<long> limitCustomerIdClient)
        {
            if (limitCustomerIdClient.Count > 0)
            {
                // The && short-circuits, so the customer chat setting is only read when client
                // chat is on.
                return ChatEnabled(idClient) && ChatCustomerEnabled(idClient);
            }

            return ChatEnabled(idClient);
        }

        /// <summary>
        /// Caches the client's EnableChat flag with lifetime 120. An unset flag gives false.
        /// </summary>
        public static bool ChatEnabled(long idClient)
        {
            string cacheKey = string.Format("{0}", idClient);
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.EnableChat, cacheKey);
            if (item != null && item is bool) return (bool) item;
            bool rtn = ClientSettingsHelper.GetBoolOrDefault(idClient, ClientSettingsNames.EnableChat, false);
            CacheGlobal.Instance.AddToCache(CacheKeys.EnableChat, rtn, 120, cacheKey);
            return rtn;
        }

        /// <summary>
        /// Reads the flag from the client's mobile settings record. A missing record or a null flag
        /// both give false, and that false is cached too.
        /// </summary>
        public static bool ClientMobileReWeightCustomerOnly(long idClient)
        {
            string cacheKey = string.Format("{0}", idClient);
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.ClientMobileReWeightCustomerOnly, cacheKey);
            if (item != null && item is bool) return (bool) item;
            ClientMobileSettings setting = ClientMobileSettingsHelper.GetClientMobileSettings(idClient);
            bool rtn = (setting != null && setting.ClientMobileReWeightCustomerOnly.GetValueOrDefault(false));
            CacheGlobal.Instance.AddToCache(CacheKeys.ClientMobileReWeightCustomerOnly, rtn, 120, cacheKey);
            return rtn;
        }

        /// <summary>
        /// Same as the customer-only re-weight flag, but reads the row breakup flag.
        /// </summary>
        public static bool ClientMobileReWeightAllowRowBreakup(long idClient)
        {
            string cacheKey = string.Format("{0}", idClient);
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.ClientMobileReWeightAllowRowBreakup, cacheKey);
            if (item != null && item is bool) return (bool) item;
            ClientMobileSettings setting = ClientMobileSettingsHelper.GetClientMobileSettings(idClient);
            bool rtn = (setting != null && setting.ClientMobileReWeightAllowRowBreakup.GetValueOrDefault(false));
            CacheGlobal.Instance.AddToCache(CacheKeys.ClientMobileReWeightAllowRowBreakup, rtn, 120, cacheKey);
            return rtn;
        }

        /// <summary>
        /// Keyed by user rather than client. The setting is stored as text, and only "true" in any
        /// letter case counts as enabled. A missing setting defaults to "false".
        /// </summary>
        public static bool ChatSoundEnabled(long idUser)
        {
            string cacheKey = string.Format("{0}", idUser);
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.ChatSoundEnabled, cacheKey);
            if (item != null && item is bool) return (bool) item;
            bool rtn = UserSettingsHelper.GetStringOrDefault(idUser, UserSettingsNames.ChatSoundSetting, "false")
                .ToLower() == "true";
            CacheGlobal.Instance.AddToCache(CacheKeys.ChatSoundEnabled, rtn, 360, cacheKey);
            return rtn;
        }

        /// <summary>
        /// Caches the client's EnableChatCustomer flag with lifetime 120. It is used by
        /// ChatEnabledForUser for users limited to customers.
        /// </summary>
        public static bool ChatCustomerEnabled(long idClient)
        {
            string cacheKey = string.Format("{0}", idClient);
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.EnableChatCustomer, cacheKey);
            if (item != null && item is bool) return (bool) item;
            bool rtn = ClientSettingsHelper.GetBoolOrDefault(idClient, ClientSettingsNames.EnableChatCustomer, false);
            CacheGlobal.Instance.AddToCache(CacheKeys.EnableChatCustomer, rtn, 120, cacheKey);
            return rtn;
        }

        public static bool ChatMobileEnabled(long idClient)
        {
            string cacheKey = string.Format("{0}", idClient);
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.EnableChatForMobile, cacheKey);
            if (item != null && item is bool) return (bool) item;
            bool rtn = ClientSettingsHelper.GetBoolOrDefault(idClient, ClientSettingsNames.EnableChatForMobile, false);
            CacheGlobal.Instance.AddToCache(CacheKeys.EnableChatForMobile, rtn, 360, cacheKey);
            return rtn;
        }

        /// <summary>
        /// Caches the client's mobile-to-mobile chat flag with lifetime 360. An unset flag gives
        /// false.
        /// </summary>
        public static bool ChatMobileEnabledBetween(long idClient)
        {
            string cacheKey = string.Format("{0}", idClient);
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.EnableChatBetweenMobile, cacheKey);
            if (item != null && item is bool) return (bool) item;
            bool rtn = ClientSettingsHelper.GetBoolOrDefault(idClient, ClientSettingsNames.EnableChatBetweenMobile,
                false);
            CacheGlobal.Instance.AddToCache(CacheKeys.EnableChatBetweenMobile, rtn, 360, cacheKey);
            return rtn;
        }

        /// <summary>
        /// True only when the client setup's PickupFutileReqRev flag is set. A null flag counts as
        /// false, and the result is cached with lifetime 360.
        /// </summary>
        public static bool PickupFutileReqReviewActive(long idClient)
        {
            string cacheKey = string.Format("{0}", idClient);
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.PickupFutileReqReviewActive, cacheKey);
            if (item != null && item is bool) return (bool) item;
            bool rtn = false;
            // The same id is passed for both parameters of GetClientSetupSettings.
            if (ClientHelper.GetClientSetupSettings(idClient, idClient).PickupFutileReqRev.GetValueOrDefault(false))
            {
                rtn = true;
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.PickupFutileReqReviewActive, rtn, 360, cacheKey);
            return rtn;
        }

        /// <summary>
        /// Caches the client's LimitCustomerChatToGroupList flag with lifetime 120. An unset flag
        /// gives false.
        /// </summary>
        public static bool ChatLimitCustomerChatToGroupList(long idClient)
        {
            string cacheKey = string.Format("{0}", idClient);
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.LimitCustomerChatToGroupList, cacheKey);
            if (item != null && item is bool) return (bool) item;
            bool rtn = ClientSettingsHelper.GetBoolOrDefault(idClient, ClientSettingsNames.LimitCustomerChatToGroupList,
                false);
            CacheGlobal.Instance.AddToCache(CacheKeys.LimitCustomerChatToGroupList, rtn, 120, cacheKey);
            return rtn;
        }

        /// <summary>
        /// The cache key name and the settings name differ: the flag read is
        /// EnableVehicleMonitorModule.
        /// </summary>
        public static bool VehicleControlModuleEnabled(long idClient)
        {
            string cacheKey = string.Format("{0}", idClient);
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.VehicleControlModuleEnabled, cacheKey);
            if (item != null && item is bool) return (bool) item;
            bool rtn = ClientSettingsHelper.GetBoolOrDefault(idClient, ClientSettingsNames.EnableVehicleMonitorModule,
                false);
            CacheGlobal.Instance.AddToCache(CacheKeys.VehicleControlModuleEnabled, rtn, 60, cacheKey);
            return rtn;
        }

        /// <summary>
        /// Decides whether the user must accept the terms of service. Ids of 1 or less never need
        /// to. A user needs to accept when their acceptance date is missing or earlier than
        /// TermsServiceChangeDate. A user linked through a user-client row to any customer or agent
        /// login map is accepted automatically instead. Only a cached false short-circuits, so a
        /// user who still needs to accept is re-queried on every call until they do.
        /// </summary>
        public static bool UserRequiresTermsConditions(long idUser)
        {
            if (idUser <= 1) return false;
            string cacheKey = string.Format("{0}", idUser);
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.UserRequiresTermsConditions, cacheKey);
            if (item != null && item is bool) return (bool) item;
            bool rtn = false;
            UserQuery q = new UserQuery();
            q.Where(q.IdUser.Equal(idUser));
            // Only the acceptance date and id are selected, which is all the check below needs.
            q.Select(q.UserTermsOfServiceAcceptance, q.IdUser);
            UserCollection coll = new UserCollection();
            coll.Load(q);

            // While the change date is still in the future, nobody needs to accept. This result is
            // not cached, so the answer can change once the UTC date reaches the change date.
            if (Consts.TermsServiceChangeDate > DateTime.UtcNow.Date) return rtn;
            // An id with no user row falls through and returns false without caching.
            if (coll.Count > 0)
            {
                // A null acceptance date leaves rtn true, meaning the user has never accepted.
                rtn = true;
                if (coll[0].UserTermsOfServiceAcceptance != null)
                {
                    rtn = coll[0].UserTermsOfServiceAcceptance.Value < Consts.TermsServiceChangeDate;
                }

                // Only a "not required" result is cached, with the long lifetime 6000.
                if (!rtn)
                {
                    CacheGlobal.Instance.AddToCache(CacheKeys.UserRequiresTermsConditions, rtn, 6000, cacheKey);
                }

                //Get Any Customer
                if (rtn)
                {
                    // Each map query gets its own user-client subquery, built identically,
                    // selecting the user's IdUserClient values.
                    UserClientQuery cq = new UserClientQuery("q3");
                    cq.Where(cq.IdUser.Equal(idUser));
                    cq.Select(cq.IdUserClient);

                    
                    UserClientQuery ccq = new UserClientQuery("q3");
                     ccq.Where(ccq.IdUser.Equal(idUser));
                    ccq.Select(ccq.IdUserClient);

                    CustomerClientLoginMapQuery custClientMapQ = new CustomerClientLoginMapQuery("q4");
                    custClientMapQ.Where(custClientMapQ.IdUserClient.In(cq));

                    AgentClientLoginMapQuery agentMapQ = new AgentClientLoginMapQuery("q5");
                    agentMapQ.Where(agentMapQ.IdUserClient.In(ccq));

                    
                    // Any match in either map is enough. If the agent count is above zero, the
                    // customer count query is skipped.
                    if (agentMapQ.GetRecordCount() > 0 || custClientMapQ.GetRecordCount() > 0 )
                    {
                        //Bypass User Acceptance
                        rtn = false;
                        // The user is reloaded by primary key and stamped as accepted now. The
                        // next call then finds a current acceptance date even though this false is
                        // not cached.
                        User u = new User();
                        u.LoadByPrimaryKey(idUser);
                        u.UserTermsOfServiceAcceptance = DateTime.UtcNow;
                        UserTermsOfServiceInfoDto userTermsOfServiceInfoDto = new UserTermsOfServiceInfoDto();
                        // The Ip field holds a fixed text marking the acceptance as automatic
                        // rather than an address.
                        userTermsOfServiceInfoDto.Ip = "Auto Accepted as customer/agent of our client";
                        u.UserTermsOfServiceInfo = userTermsOfServiceInfoDto.Serialize();
                        u.Save();
                    }
                }
            }

            return rtn;
        }

        /// <summary>
        /// Returns an empty string for non-positive ids without caching. Otherwise the user's
        /// stored text is cached with lifetime 360, and an empty result is cached too.
        /// </summary>
        public static string GetCurrentPageViewComment(long idUser)
        {
            if (idUser <= 0) return string.Empty;
            string cacheKey = string.Format("{0}", idUser);
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetCurrentPageViewComment, cacheKey);
            if (item != null && item is string) return (string) item;
            string rtn = UserSettingsHelper.GetStringOrDefault(idUser, UserSettingsNames.GetCurrentPageViewComment,
                string.Empty);
            CacheGlobal.Instance.AddToCache(CacheKeys.GetCurrentPageViewComment, rtn, 360, cacheKey);
            return rtn;
        }

        /// <summary>
        /// A single system-wide value, cached without a sub-key with lifetime 660. An empty string
        /// is cached and returned like any other text.
        /// </summary>
        public static string GlobalInfoAlert()
        {
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.GlobalInfoAlert);
            if (item != null && item is string) return (string) item;
            string rtn =
                SystemWideSettingsHelper.GetStringOrDefault(SystemWideSettingsNames.GlobalInfoAlert, string.Empty);
            CacheGlobal.Instance.AddToCache(CacheKeys.GlobalInfoAlert, rtn, 660);
            return rtn;
        }

        public static string ClientOnlyInfoAlert()
        {
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.ClientOnlyInfoAlert);
            if (item != null && item is string) return (string) item;
            string rtn =
                SystemWideSettingsHelper.GetStringOrDefault(SystemWideSettingsNames.ClientOnlyInfoAlert,
                    string.Empty);
            CacheGlobal.Instance.AddToCache(CacheKeys.ClientOnlyInfoAlert, rtn, 660);
            return rtn;
        }

        /// <summary>
        /// The note text is cached once for everyone, but acknowledgement is checked per user. A
        /// non-empty note comes back empty for a user who acknowledged it within the last day. A
        /// cached empty note is returned directly.
        /// </summary>
        public static string GlobalInfoNote(long idUser)
        {
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.GlobalInfoNote);
            if (item != null && item is string)
            {
                if ((string) item != string.Empty)
                {
                    if (AckGlobalInfoNoteComplete(idUser))
                    {
                        return string.Empty;
                    }
                }

                return (string) item;
            }

            string rtn =
                SystemWideSettingsHelper.GetStringOrDefault(SystemWideSettingsNames.GlobalInfoNote, string.Empty);
            CacheGlobal.Instance.AddToCache(CacheKeys.GlobalInfoNote, rtn, 660);
            // The null check guards against GetStringOrDefault returning null for a stored null
            // value.
            if (rtn != null && rtn != string.Empty)
            {
                if (AckGlobalInfoNoteComplete(idUser))
                {
                    return string.Empty;
                }
            }

            return rtn;
        }

        /// <summary>
        /// True when the user's last acknowledgement is later than exactly one day before now in
        /// UTC. An unset value defaults to DateTime.MinValue and so gives false. Example: an
        /// acknowledgement 20 hours ago gives true, and one 30 hours ago gives false. The cached
        /// result can lag by its lifetime of 660.
        /// </summary>
        private static bool AckGlobalInfoNoteComplete(long idUser)
        {
            // Non-positive ids are never treated as acknowledged, so they always see the note.
            if (idUser <= 0) return false;
            string cacheKey = idUser.ToString();
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.AckGlobalInfoNoteComplete, cacheKey);
            if (item != null && item is bool) return (bool) item;
            bool rtn = UserSettingsHelper.GetDateTimeOrDefault(idUser, UserSettingsNames.AckGlobalInfoNoteLast,
                DateTime.MinValue) > DateTime.UtcNow.AddDays(-1);
            CacheGlobal.Instance.AddToCache(CacheKeys.AckGlobalInfoNoteComplete, rtn, 660, cacheKey);
            return rtn;
        }

        /// <summary>
        /// Works like GlobalInfoNote for the client-only note. A cache hit returns early only when
        /// the note is hidden for this user. In every other case the setting is read again and the
        /// cache entry rewritten before the same acknowledgement test runs.
        /// </summary>
        public static string ClientOnlyInfoNote(long idUser)
        {
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.ClientOnlyInfoNote);
            if (item != null && item is string)
            {
                if ((string) item != string.Empty)
                {
                    if (AckClientInfoNoteComplete(idUser))
                    {
                        return string.Empty;
                    }
                }
            }

            string rtn =
                SystemWideSettingsHelper.GetStringOrDefault(SystemWideSettingsNames.ClientOnlyInfoNote, string.Empty);
            CacheGlobal.Instance.AddToCache(CacheKeys.ClientOnlyInfoNote, rtn, 660);
            if (rtn != null && rtn != string.Empty)
            {
                if (AckClientInfoNoteComplete(idUser))
                {
                    return string.Empty;
                }
            }

            return rtn;
        }

        /// <summary>
        /// Same one-day acknowledgement test as AckGlobalInfoNoteComplete, but against the client
        /// note's acknowledgement setting and cache key.
        /// </summary>
        private static bool AckClientInfoNoteComplete(long idUser)
        {
            if (idUser <= 0) return false;
            string cacheKey = idUser.ToString();
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.AckClientInfoNoteComplete, cacheKey);
            if (item != null && item is bool) return (bool) item;
            bool rtn = UserSettingsHelper.GetDateTimeOrDefault(idUser, UserSettingsNames.AckClientInfoNoteLast,
                DateTime.MinValue) > DateTime.UtcNow.AddDays(-1);
            CacheGlobal.Instance.AddToCache(CacheKeys.AckClientInfoNoteComplete, rtn, 660, cacheKey);
            return rtn;
        }

        /// <summary>
        /// A null setup record is replaced by an empty one, so a missing record or a null flag both
        /// give false.
        /// </summary>
        public static bool AdvancedTickets(long idClient)
        {
            if (idClient <= 0) return false;
            string cacheKey = idClient.ToString();
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.AdvancedTickets, cacheKey);
            if (item != null && item is bool) return (bool) item;
            ClientSetupSettingsDto clientSetup = ClientHelper.GetClientSetupSettings(idClient, idClient);
            if (clientSetup == null) clientSetup = new ClientSetupSettingsDto();
            bool rtn = clientSetup.AdvancedTicket.GetValueOrDefault(false);
            CacheGlobal.Instance.AddToCache(CacheKeys.AdvancedTickets, rtn, 660, cacheKey);
            return rtn;
        }

        /// <summary>
        /// Returns the client's pickup close-off time for the client's current day as a UTC
        /// DateTime. An unset setting or a non-positive id gives DateTime.MinValue, and the unset
        /// result is cached too.
        /// </summary>
        public static DateTime GetGlobalPickupCloseOffTimeUtc(long idClient)
        {
            if (idClient <= 0) return DateTime.MinValue;
            string cacheKey = idClient.ToString();
            object item = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetGlobalPickupCloseOffTime, cacheKey);
            if (item != null && item is DateTime) return (DateTime) item;
            DateTime rtn = ClientSettingsHelper.GetDateTimeOrDefault(idClient, ClientSettingsNames.PickupCloseOffTime,
                DateTime.MinValue);
            if (rtn != DateTime.MinValue)
            {
                TimeZoneInfo clientTimeZone = new ClientHelper().GetClientTimeZone(idClient);
                // The stored value is treated as UTC and moved into the client's zone, so the hour
                // and minute below are the client's local clock time.
                rtn = rtn.ConvertTimeFromUtc(clientTimeZone);
                DateTime utc = new ClientHelper().GetMidnightUtcForClient(idClient);
                // Only the local hour and minute are kept, while the stored date and seconds are
                // dropped. For example, a local time of 16:30 adds 16 hours and 30 minutes to the
                // value GetMidnightUtcForClient returns.
                utc = utc.AddHours(rtn.Hour);
                rtn = utc.AddMinutes(rtn.Minute);
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.GetGlobalPickupCloseOffTime, rtn, 660, cacheKey);
            return rtn;
        }
    }
}
