/*
 * Answers per-client configuration and lookup questions for the rest of the program: invoice PDF
 * passwords, VIP and manager-limited customer lists, database group membership, display and cover
 * settings, business-day dates, staff phone lists and stored filter rules. Most methods share one
 * pattern: build a key from the ids, return the CacheGlobal item when it exists with the expected
 * type, otherwise query the database or a settings helper and store the result with a fixed
 * lifetime. Many settings resolve in two layers, reading GetClientSetupSettings for a customer or
 * agent and falling back to the call that passes the client id twice, which the code treats as the
 * client's own record. Every method here is static; the instance helpers GetClientName and
 * GetClientDefaultCountry are reached through a new ClientHelper.
 */
#region

using System;
using System.Collections.Generic;
using BusinessObjects;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

#endregion

namespace DortaNix.Common.DataAssistance
{
    public partial class ClientHelper
    {
        /// <summary>
        /// Builds the password pair for an invoice PDF: UserPwd comes from the customer agent's
        /// setup record and MasterPwd from the client's own record. The master lookup is skipped
        /// only when the user password equals the empty string, so a null user password still
        /// triggers it. Only UserPwd is cached, under the key "idClient_customerAgentIdClient", so
        /// even a cache hit costs one GetClientSetupSettings call to fill MasterPwd.
        /// </summary>
        public static CustomerAgentInvoicePdfPwdDto GetCustomerAgentPdfPwd(long idClient, long customerAgentIdClient)
        {
            var res = new CustomerAgentInvoicePdfPwdDto();
            var key = $"{idClient}_{customerAgentIdClient}";
            var cacheItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetCustomerAgentPdfPwd, key);
            // A cached value that is not a string falls through to the database path below.
            if (cacheItem != null && cacheItem is string)
            {
                var pass = (string) cacheItem;
                res.UserPwd = pass;
                if (res.UserPwd != string.Empty)
                {
                    var cs2 = GetClientSetupSettings(idClient, idClient);
                    res.MasterPwd = cs2.InvoicePdfPwd;
                }

                return res;
            }

            // On a cache miss the agent's record supplies the user password, which is cached with
            // a lifetime of 60 before the master password is resolved, so the master value is
            // always read from setup rather than from the cache.
            var cs = GetClientSetupSettings(idClient, customerAgentIdClient);
            res.UserPwd = cs.InvoicePdfPwd;

            CacheGlobal.Instance.AddToCache(CacheKeys.GetCustomerAgentPdfPwd, res.UserPwd, 60, key);
            if (res.UserPwd != string.Empty)
            {
                var cs2 = GetClientSetupSettings(idClient, idClient);
                res.MasterPwd = cs2.InvoicePdfPwd;
            }

            return res;
        }

        /// <summary>
        /// Returns the label used for VIP customers; one hard-coded client id gets its own label
        /// and every other client gets "VIP".
        /// </summary>
        public static string GetVipName(long idClient)
        {
            if (idClient == 335945) return "WOW";
            return "VIP";
        }

        /// <summary>
        /// Returns the distinct ids of the client's customers that have an Active mapping and are
        /// flagged ClientVip, cached per client with a lifetime of 360. The first query selects
        /// only CustomerIdClient so that it can serve as the IN subquery of the second.
        /// </summary>
        public static List<long> GetCustomerVipList(long idClient)
        {
            var key = $"{idClient}";

            var cacheItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetCustomerVipList, key);
            if (cacheItem != null && cacheItem is List<long>)
                // Cache item found, return it
                return (List<long>) cacheItem;

            var list = new List<long>();
            var cs = new ClientCollection();
            var qr = new CustomerClientMapQuery("q1");
            qr.Where(qr.IdClient.Equal(idClient));
            qr.And(qr.Status.Equal((int) CustomerClientMapStatus.Active));
            qr.Select(qr.CustomerIdClient); // I  do not need to lookup all cols

            var qrCusts = new ClientQuery("q2");
            qrCusts.Where(qrCusts.IdClient.In(qr));
            qrCusts.And(qrCusts.ClientVip.Equal(true));
            qrCusts.Select(qrCusts.IdClient); // We only want client ids

            cs.Load(qrCusts); // Client Ids list of Ids

            // The Contains check keeps the list free of duplicate ids.
            foreach (var item in cs)
                if (!list.Contains(item.IdClient))
                    list.Add(item.IdClient);

            CacheGlobal.Instance.AddToCache(CacheKeys.GetCustomerVipList, list, 360, key);

            return list;
        }

        /// <summary>
        /// A customer counts as a cash sale either by its account name or by being the customer
        /// stored in the client's WidgetConQuoteCreated_Customer setting. For example, "Cash Sale
        /// North" matches for any client, while "EGO Freight" matches only when idClient equals
        /// Consts.AllaRoIdClient.
        /// </summary>
        public static bool CustomerIsCashSaleCustomer(long idClient, long customerIdClient)
        {
            //First: Check in the customer account title name
            var name = new ClientHelper().GetClientName(customerIdClient);
            // The name check ignores case. The "ego" prefix counts only for the AllaRo client.
            if (name.ToLower().StartsWith("cash sale")
                || (idClient == Consts.AllaRoIdClient &&
                    name.ToLower().StartsWith("ego")))
            {
                return true;
            }

            //secun: Check the widget con quote setting to see if the Cust is Cash sale !
            var prepaidCust = ClientSettingsHelper.GetLongOrDefault(idClient,
                ClientSettingsNames.WidgetConQuoteCreated_Customer, 0);
            // The setting defaults to 0 when absent, so without it this returns true only for a
            // customerIdClient of 0.
            return prepaidCust == customerIdClient;
        }

        /// <summary>
        /// Resolves a nullable flag in two layers: the customer agent's setup value wins, then the
        /// client's own value, then false. The result is cached per
        /// "idClient_idCustomerAgentClient" pair with a lifetime of 360, and the type check on bool
        /// lets a cached false be returned just like a cached true.
        /// </summary>
        public static bool GetAllowPrepaidTopupInCreationPage(long idClient, long idCustomerAgentClient)
        {
            //chek cache before the DB !
            var key = $"{idClient}_{idCustomerAgentClient}";

            var cacheItem =
                CacheGlobal.Instance.GetCachedItem(CacheKeys.GetAllowPrepaidTopupInCreationPage, key);
            if (cacheItem != null && cacheItem is bool)
                // Cache item found, return it
                return (bool) cacheItem;

            var cs = GetClientSetupSettings(idClient, idCustomerAgentClient);
            var csSys = GetClientSetupSettings(idClient, idClient);
            var val = cs.AllowPrepaidTopupInCreationPage ?? csSys.AllowPrepaidTopupInCreationPage ?? false;
            CacheGlobal.Instance.AddToCache(CacheKeys.GetAllowPrepaidTopupInCreationPage, val, 360, key);
            return val;
        }

        /// <summary>
        ///     This method was added to run all ABF back to back !
        /// </summary>
        /// <param name="dbGroup"></param>
        /// <returns></returns>
        public static List<long> GetClientListAssignedDatabaseGroup(DataBaseGroup dbGroup)
        {
            //chek cache before the DB !
            var key = $"{dbGroup.ToInt()}";

            // Returns the ids of clients assigned to the given database group, cached per group
            // value with a lifetime of 500.
            var cacheItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetClientListAssignedDatabaseGroup, key);
            if (cacheItem != null && cacheItem is List<long>)
                // Cache item found, return it
                return (List<long>) cacheItem;

            var idClientList = new List<long>();

            // Only clients whose system status is Enabled or Trial qualify.
            var cs = new ClientQuery();
            cs.Where(cs.Or(cs.ClientSystemStatus.Equal(ClientSystemStatus.Enabled.ToInt()),
                cs.ClientSystemStatus.Equal(ClientSystemStatus.Trial.ToInt())));
            // Group1 also takes clients with no group stored, matching
            // GetClientAssignedDatabaseGroup, which maps a null group to Group1; every other group
            // needs an exact match.
            if (dbGroup == DataBaseGroup.Group1)
                cs.Where(cs.Or(cs.ClientBelongsToDatabaseGroup.IsNull(),
                    cs.ClientBelongsToDatabaseGroup.Equal(dbGroup.ToInt())));
            else
                cs.Where(cs.ClientBelongsToDatabaseGroup.Equal(dbGroup.ToInt()));
            cs.Select(cs.IdClient);
            var csp = new ClientCollection();
            csp.Load(cs);
            foreach (var c in csp) idClientList.Add(c.IdClient);

            CacheGlobal.Instance.AddToCache(CacheKeys.GetClientListAssignedDatabaseGroup, idClientList, 500,
                key);
            return idClientList;
        }

        /// <summary>
        ///     This method was added to run all ABF back to back !
        /// </summary>
        /// <param name="idClient"></param>
        /// <returns></returns>
        public static DataBaseGroup GetClientAssignedDatabaseGroup(long idClient)
        {
            //chek cache before the DB !
            var key = $"{idClient}";

            // The group is cached as an int rather than as the enum, so the type check is on int
            // and the value is turned back into DataBaseGroup with ToEnum.
            var cacheItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetClientAssignedDatabaseGroup, key);
            if (cacheItem != null && cacheItem is int)
                // Cache item found, return it
                return ((int) cacheItem).ToEnum<DataBaseGroup>();

            var cs = new ClientQuery();
            cs.Where(cs.IdClient.Equal(idClient));
            cs.Select(cs.ClientBelongsToDatabaseGroup);
            var csp = new ClientCollection();
            csp.Load(cs);
            // A stored null group maps to Group1. When no client row matches, Group1 is returned
            // without caching, so an unknown id queries the database on every call.
            if (csp.Count > 0)
            {
                var res = csp[0]
                    .ClientBelongsToDatabaseGroup.GetValueOrDefault(DataBaseGroup.Group1.ToInt())
                    .ToEnum<DataBaseGroup>();

                CacheGlobal.Instance.AddToCache(CacheKeys.GetClientAssignedDatabaseGroup, res.ToInt(), 10000,
                    key);
                return res;
            }

            return DataBaseGroup.Group1;
        }

        /// <summary>
        /// Only one hard-coded client id gets automatic suburb creation during import; every other
        /// id returns false.
        /// </summary>
        public static bool AutoCreateSuburbsIfNotAvailableOnImport(long idClient)
        {
            switch (idClient)
            {
                case 35117:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Lists the customers of a client, in Active or Inactive mapping status, whose client
        /// record names idUser as the manager of the given type. The key includes the manager type,
        /// so the three kinds of manager filter are cached separately, each with a lifetime of 600.
        /// </summary>
        public static List<long> GetCustomerLimitedByManager(long idClient, long idUser, ManagerType managerType)
        {
            var idCustomerList = new List<long>();
            try
            {
                //chek cache before the DB !
                var key = $"{idClient}_{idUser}_{managerType.ToInt()}";

                var cacheItem =
                    CacheGlobal.Instance.GetCachedItem(CacheKeys.GetCustomerLimitedByManager, key);
                if (cacheItem != null && cacheItem is List<long>)
                    // Cache item found, return it
                    return (List<long>) cacheItem;

                var cs = new CustomerClientMapQuery("q1");
                var qrp = new ClientQuery("q2");
                cs.InnerJoin(qrp).On(cs.CustomerIdClient.Equal(qrp.IdClient));
                cs.Where(cs.IdClient.Equal(idClient));
                cs.And(cs.Or(cs.Status.Equal((int) CustomerClientMapStatus.Active),
                    cs.Status.Equal((int) CustomerClientMapStatus.Inactive)));
                // A manager type outside these three cases adds no user filter, so the result is
                // every active or inactive customer of the client.
                switch (managerType)
                {
                    case ManagerType.AccountsManager:
                        cs.Where(qrp.AccountsManagerIdUser.Equal(idUser));
                        break;
                    case ManagerType.CustomerServiceManager:
                        cs.Where(qrp.CustomerServiceManagerIdUser.Equal(idUser));
                        break;
                    case ManagerType.SalesManager:
                        cs.Where(qrp.SalesManagerIdUser.Equal(idUser));
                        break;
                }

                cs.Select(cs.CustomerIdClient);
                var csp = new CustomerClientMapCollection();
                csp.Load(cs);
                // Null or non-positive customer ids are skipped, and Contains removes duplicates.
                foreach (var p in csp)
                    if (p.CustomerIdClient.GetValueOrDefault(0) > 0)
                        if (!idCustomerList.Contains(p.CustomerIdClient.GetValueOrDefault(0)))
                            idCustomerList.Add(p.CustomerIdClient.GetValueOrDefault(0));

                CacheGlobal.Instance.AddToCache(CacheKeys.GetCustomerLimitedByManager, idCustomerList, 600,
                    key);
            }
            catch (Exception ex)
            {
                // On an exception the error is logged and the list collected so far is returned
                // without being cached, so the next call tries the database again.
                ex.Log();
            }

            return idCustomerList;
        }

        public static bool GetNoDelayInUnknownScanEdi(long idClient)
        {
            // The null-conditional operator turns a missing setup record into false.
            var systemRecord = GetClientSetupSettings(idClient, idClient);
            return systemRecord?.NoDelayInUnknownScanEdi ?? false;
        }

        /// <summary>
        /// Builds display settings from the client's own setup record, then lets the first customer
        /// in the list override the units, cubic weight, re-weight-to-customer and per-item flags
        /// wherever the customer's value is not null. DefaultCubicMulti and ShowReWeightToStaff
        /// come only from the client. The list must not be null, and entries after the first are
        /// ignored.
        /// </summary>
        public static ConsignmentDisplayInfoDto GetConsignmentDisplaySetup(long idClient,
            List<long> customerIdClientList)
        {
            var response = new ConsignmentDisplayInfoDto();
            //Default Setting on the Client setting
            var clientSetting = GetClientSetupSettings(idClient, idClient);
            response.DefaultCubicMulti = clientSetting.DefaultCubicMulti;
            response.ShowReWeightToStaff = clientSetting.ShowReWeightToStaff ?? false;
            // Display units fall back to the default units when no display unit is set.
            response.WeightUomValue = clientSetting.DisplayWeightUom ?? clientSetting.DefaultWeightUom;
            response.LengthUomValue = clientSetting.DisplayLengthUom ?? clientSetting.DefaultLengthUom;
            response.ShowCubicWeight = clientSetting.ShowCubicWeight ?? false;
            response.ShowReWeightToCust = clientSetting.ShowReWeightToCust ?? false;
            response.DisplayWeightPerItem = clientSetting.DisplayWeightPerItem ?? false;
            if (customerIdClientList.Count > 0)
            {
                var customerSetting = GetClientSetupSettings(idClient, customerIdClientList[0]);
                response.WeightUomValue = customerSetting.DisplayWeightUom ?? response.WeightUomValue;
                response.LengthUomValue = customerSetting.DisplayLengthUom ?? response.LengthUomValue;
                response.ShowCubicWeight = customerSetting.ShowCubicWeight ?? response.ShowCubicWeight;
                response.ShowReWeightToCust = customerSetting.ShowReWeightToCust ?? response.ShowReWeightToCust;
                response.DisplayWeightPerItem = customerSetting.DisplayWeightPerItem ?? response.DisplayWeightPerItem;
            }

            return response;
        }

        /// <summary>
        /// Maps each phone number of the client's enabled users to a label of the form "Name
        /// (Zone)-phone", leaving out users linked through an agent or customer login map, and
        /// caches the dictionary per client with a lifetime of 120.
        /// </summary>
        public static Dictionary<object, string> GetClientCompletePhoneList(long idClient)
        {
            var key = $"{idClient}";

            var cacheItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetClientCompletePhoneList, key);
            if (cacheItem != null && cacheItem is Dictionary<object, string>)
                // Cache item found, return it
                return (Dictionary<object, string>) cacheItem;

            //Get Customer creation
            var qr = new UserClientQuery("q1");
            var qrLoginAgencies = new AgentClientLoginMapQuery("q2");
            var qrLoginCustomer = new CustomerClientLoginMapQuery("q3");

            var CustAgency = new CustomerClientMapQuery("q4");
            var AgentClient = new AgentClientMapQuery("q5");

            // These two subqueries collect the user-client ids reachable through the client's
            // agent and customer mappings; the NOT IN filters below remove them, leaving users
            // tied to neither.
            qrLoginAgencies.Select(qrLoginAgencies.IdUserClient).Where(qrLoginAgencies.IdAgentClientMap.In(
                AgentClient.Select(AgentClient.IdAgentClientMap).Where(AgentClient.IdClient.Equal(idClient))));
            qrLoginCustomer.Select(qrLoginCustomer.IdUserClient).Where(qrLoginCustomer.IdCustomerClientMap.In(
                CustAgency.Select(CustAgency.IdCustomerClientMap).Where(CustAgency.IdClient.Equal(idClient))));

            qr.Where(qr.IdUserClient.NotIn(qrLoginAgencies));
            qr.Where(qr.IdUserClient.NotIn(qrLoginCustomer));
            qr.Where(qr.IdClient.Equal(idClient));
            qr.Where(qr.Status.Equal((int) GeneralStatus.Enabled));

            var qrUser = new UserQuery("q8");
            var qrZone = new ZoneQuery("q10");

            var clients = new UserClientCollection();
            qr.Select(qr.IdUser, qrUser.UserShortName, qrUser.UserFirstName, qrUser.UserLastName,
                qrUser.UserMobileNumber, qrZone.ZoneTitle);
            // Left joins keep users that have no matching user or zone row; the GetColumn calls
            // below pass "" as the fallback for such missing values.
            qr.LeftJoin(qrUser).On(qr.IdUser.Equal(qrUser.IdUser));
            qr.LeftJoin(qrZone).On(qr.UserBasedHeadportIdZone.Equal(qrZone.IdZone));
            clients.Load(qr);

            var uh = new UserHelper();
            var phonesAndUsers = new Dictionary<object, string>();
            foreach (var c in clients)
            {
                // The number is reduced to digits plus ',' and ';'. For example, "+61 (4) 12,3"
                // becomes "61412,3".
                var phone = (string) c.GetColumn("UserMobileNumber", "");
                phone = phone.Trim();
                var digitsPhone = string.Empty;
                foreach (var x in phone)
                {
                    if (char.IsDigit(x) || x == ',' || x == ';') digitsPhone = digitsPhone + x;
                }

                phone = digitsPhone;
                // Numbers with no digits left are skipped, and when two users share a number the
                // first one loaded keeps it.
                if (phone != string.Empty)
                    if (!phonesAndUsers.ContainsKey(phone))
                    {
                        var name = uh.FormatDisplayName(c);
                        // Apostrophes and braces are removed from the display name before it goes
                        // into the label.
                        name = name.Replace("'", "").Replace("{", "").Replace("}", "");
                        var zone = (string) c.GetColumn("ZoneTitle", "");
                        if (zone != string.Empty) zone = " (" + zone + ")";
                        var combineString = $"{name}{zone}-{phone}";
                        phonesAndUsers.Add(phone, combineString);
                    }
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.GetClientCompletePhoneList, phonesAndUsers, 120, key);
            return phonesAndUsers;
        }

        /// <summary>
        /// Deserializes the client's HomePageContent setting; if that gives null, the system
        /// client's setting is tried, and if both fail an empty HomeContentHtmlDto is used, so the
        /// method never returns null. The result is cached per client with a lifetime of 120.
        /// </summary>
        public static HomeContentHtmlDto GetClientHomePageContent(long idClient)
        {
            var key = $"{idClient}";

            var cacheItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetClientHomePageContent, key);
            if (cacheItem != null && cacheItem is HomeContentHtmlDto)
                // Cache item found, return it
                return (HomeContentHtmlDto) cacheItem;

            var res = ClientSettingsHelper.GetStringOrDefault(idClient, ClientSettingsNames.HomePageContent, string.Empty)
                .Deserialize<HomeContentHtmlDto>();
            if (res == null)
            {
                res = ClientSettingsHelper
                    .GetStringOrDefault(Consts.SystemIdClient, ClientSettingsNames.HomePageContent, string.Empty)
                    .Deserialize<HomeContentHtmlDto>();
                if (res == null)
                    res = new HomeContentHtmlDto();
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.GetClientHomePageContent, res, 120, key);
            return res;
        }

        /// <summary>
        /// Starts from the day after the user's current local date and steps forward past
        /// Saturdays, Sundays and the client's public holidays. For example, on a Friday the
        /// Saturday and Sunday candidates are skipped and Monday is returned, or Tuesday if Monday
        /// is a holiday.
        /// </summary>
        public static DateTime GetNextBusinessDay(long idClient, long idUser)
        {
            var tomorrow = UserHelper.GetMidnightNowForUser(idUser, idClient).Date.AddDays(1);
            while (PublicHolidayHelper.IsPublicHoliday(tomorrow, idClient) || tomorrow.DayOfWeek == DayOfWeek.Sunday ||
                   tomorrow.DayOfWeek == DayOfWeek.Saturday)
                tomorrow = tomorrow.AddDays(1);

            return tomorrow;
        }

        /// <summary>
        /// Like GetNextBusinessDay, but reads the clock in the user's time zone and adds a second
        /// day when the local hour is 18 or later. For example, Wednesday 18:05 gives Friday as the
        /// first candidate, while 17:59 gives Thursday; weekends and holidays are then skipped.
        /// </summary>
        public static DateTime GetNextBusinessDayIfAfterHours(long idClient, long idUser)
        {
            var userTimeZone = new UserHelper().GetUserTimeZone(idUser, idClient);
            var dateInUserTimeZone =
                DateTime.UtcNow.ConvertTimeFromUtc(userTimeZone);
            dateInUserTimeZone = dateInUserTimeZone.AddDays(1); //baseTomorrow
            // AddDays keeps the time of day, so the hour tested here is still the user's current
            // hour; Date then strips the time before the holiday checks.
            if (dateInUserTimeZone.Hour > 17) dateInUserTimeZone = dateInUserTimeZone.AddDays(1);
            dateInUserTimeZone = dateInUserTimeZone.Date;
            while (PublicHolidayHelper.IsPublicHoliday(dateInUserTimeZone, idClient) ||
                   dateInUserTimeZone.DayOfWeek == DayOfWeek.Sunday || dateInUserTimeZone.DayOfWeek == DayOfWeek.Saturday)
                dateInUserTimeZone = dateInUserTimeZone.AddDays(1);

            return dateInUserTimeZone;
        }

        /// <summary>
        /// Returns the user's current local date if it is a business day, otherwise steps
        /// backwards; on a Sunday this returns the Friday before, unless that Friday is a public
        /// holiday.
        /// </summary>
        public static DateTime GetLastBusinessDay(long idClient, long idUser)
        {
            var tomorrow = UserHelper.GetMidnightNowForUser(idUser, idClient).Date;
            while (PublicHolidayHelper.IsPublicHoliday(tomorrow, idClient) || tomorrow.DayOfWeek == DayOfWeek.Sunday ||
                   tomorrow.DayOfWeek == DayOfWeek.Saturday)
                tomorrow = tomorrow.AddDays(-1);

            return tomorrow;
        }

        /// <summary>
        /// Derives the cost center from the client's default country through CountryHelper, cached
        /// as an int per client with a lifetime of 1000 and turned back into the enum on a cache
        /// hit.
        /// </summary>
        public static CountryCostCenter GetClientCountryCostCenter(long idClient)
        {
            //chek cache before the DB !
            var key = $"{idClient}";

            var cacheItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetClientCountryCostCenter, key);
            if (cacheItem != null && cacheItem is int)
                // Cache item found, return it
                return ((int) cacheItem).ToEnum<CountryCostCenter>();

            var country = new ClientHelper().GetClientDefaultCountry(idClient);
            var res = CountryHelper.GetCountryDefaultSettings(country).CompanyCostCenter;

            CacheGlobal.Instance.AddToCache(CacheKeys.GetClientCountryCostCenter, res.ToInt(), 1000, key);
            return res;
        }

        /// <summary>
        /// The customer setting overrides the client's own setting; a null customer value keeps the
        /// client value, and with neither set the result is false. Ids of 0 or less skip their
        /// lookup. For example, client true and customer null gives true, while client true and
        /// customer false gives false.
        /// </summary>
        public static bool ClientCustomerRequiresDgCover(long idClient, long customerIdClient)
        {
            ClientSetupSettingsDto customerClientSetup = null;
            if (customerIdClient > 0) customerClientSetup = GetClientSetupSettings(idClient, customerIdClient);
            ClientSetupSettingsDto clientSetup = null;
            if (idClient > 0) clientSetup = GetClientSetupSettings(idClient, idClient);

            var include = false;
            if (clientSetup != null) include = clientSetup.IncludeDgCoverInConsignments ?? false;

            if (customerClientSetup != null)
                include = customerClientSetup.IncludeDgCoverInConsignments ?? include;
            return include;
        }

        /// <summary>
        /// Same layering as ClientCustomerRequiresDgCover, applied to DifotIgnoresTime.
        /// </summary>
        public static bool ClientCustomerDifotIgnoreHours(long idClient, long customerIdClient)
        {
            ClientSetupSettingsDto customerClientSetup = null;
            if (customerIdClient > 0) customerClientSetup = GetClientSetupSettings(idClient, customerIdClient);
            ClientSetupSettingsDto clientSetup = null;
            if (idClient > 0) clientSetup = GetClientSetupSettings(idClient, idClient);

            var include = false;
            if (clientSetup != null) include = clientSetup.DifotIgnoresTime ?? false;

            if (customerClientSetup != null)
                include = customerClientSetup.DifotIgnoresTime ?? include;
            return include;
        }

        /// <summary>
        /// Reads IncludeDgCoverInLinehaulManifests from the client's own record only; a
        /// non-positive id or an unset value gives false.
        /// </summary>
        public static bool ClientCustomerRequiresDgLinehaulManifestCover(long idClient)
        {
            ClientSetupSettingsDto clientSetup = null;
            if (idClient > 0) clientSetup = GetClientSetupSettings(idClient, idClient);

            var include = false;
            if (clientSetup != null) include = clientSetup.IncludeDgCoverInLinehaulManifests ?? false;

            return include;
        }

        /// <summary>
        /// The customer's rule, read by passing customerIdClient as the client id, replaces the
        /// client's rule when it is non-empty after trimming; otherwise the client's rule, possibly
        /// empty, is returned.
        /// </summary>
        public static string ClientPointToPointConsignmentFilter(long idClient, long customerIdClient)
        {
            var res = ClientPointToPointConsignmentFilter(idClient);
            var ress = string.Empty;
            if (customerIdClient > 0) ress = ClientPointToPointConsignmentFilter(customerIdClient);
            if (ress != string.Empty) res = ress;
            return res;
        }

        /// <summary>
        ///     This method return the consignment filter for the Point-To-Point flag !
        /// </summary>
        /// <param name="idClient"></param>
        /// <returns></returns>
        private static string ClientPointToPointConsignmentFilter(long idClient)
        {
            //chek cache before the DB !
            var key = $"{idClient}";

            // The key holds only the id, so a client's rule and a customer's rule share one cache
            // slot per id, with a lifetime of 300.
            var cacheItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.ClientPointToPointConsignmentFilter, key);
            if (cacheItem != null && cacheItem is string)
                // Cache item found, return it
                return (string) cacheItem;

            // The value is trimmed before caching, so a whitespace-only setting becomes the empty
            // string that the public overload treats as unset.
            var res = ClientSettingsHelper
                .GetStringOrDefault(idClient, ClientSettingsNames.PointToPointLogicRule.ToString(), string.Empty)
                .Trim();

            CacheGlobal.Instance.AddToCache(CacheKeys.ClientPointToPointConsignmentFilter, res, 300, key);
            return res;
        }

        /// <summary>
        /// Same lookup as the private point-to-point method but for PrintFlagLogicRule, with its
        /// own cache key, the same trimming and a lifetime of 300.
        /// </summary>
        public static string ClientPrintFlagConsignmentFilter(long idClient)
        {
            //chek cache before the DB !
            var key = $"{idClient}";

            var cacheItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.ClientPrintFlagConsignmentFilter, key);
            if (cacheItem != null && cacheItem is string)
                // Cache item found, return it
                return (string) cacheItem;

            var res = ClientSettingsHelper
                .GetStringOrDefault(idClient, ClientSettingsNames.PrintFlagLogicRule.ToString(), string.Empty)
                .Trim();

            CacheGlobal.Instance.AddToCache(CacheKeys.ClientPrintFlagConsignmentFilter, res, 300, key);
            return res;
        }

        /// <summary>
        ///     This method return the filter for the pricing exception rule !
        /// </summary>
        /// <param name="idClient"></param>
        /// <returns></returns>
        public static string ClientPricingExceptionFilter(long idClient)
        {
            //chek cache before the DB !
            var key = $"{idClient}";

            var cacheItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.ClientPricingExceptionFilter, key);
            if (cacheItem != null && cacheItem is string)
                // Cache item found, return it
                return (string) cacheItem;

            // Reads PricingExceptionLogicRule for the client, trimmed and cached per client with a
            // lifetime of 300; the result is empty when nothing is configured.
            var res = ClientSettingsHelper
                .GetStringOrDefault(idClient, ClientSettingsNames.PricingExceptionLogicRule.ToString(), string.Empty)
                .Trim();

            CacheGlobal.Instance.AddToCache(CacheKeys.ClientPricingExceptionFilter, res, 300, key);
            return res;
        }

        /// <summary>
        ///     This method return the Start date where the client plans to enable the price module !
        ///     Forcing to retrieve the value from the DB not the Client factory
        /// </summary>
        /// <param name="idClient"></param>
        /// <returns></returns>
        public static DateTime ClientPriceModuleStartDate(long idClient)
        {
            //chek cache before the DB !
            var key = idClient.ToString();

            var cacheItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.ClientPriceModuleStartDate, key);
            if (cacheItem != null && cacheItem is DateTime)
                // Cache item found, return it
                return (DateTime) cacheItem;

            // The start date comes from the client's own setup record and is cached per client as
            // a DateTime with a lifetime of 360.
            var cs = GetClientSetupSettings(idClient, idClient);
            CacheGlobal.Instance.AddToCache(CacheKeys.ClientPriceModuleStartDate, cs.FinancePriceStartDate, 360,
                key);
            return cs.FinancePriceStartDate;
        }
    }
}
