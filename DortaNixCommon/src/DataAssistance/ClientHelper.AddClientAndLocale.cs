/*
 * Creates client records and reads each client's locale and identity values. The six-parameter
 * AddClient is where every AddClient overload ends up. It saves a client with Australian defaults
 * and a unique short name and number. For clients that are not card-file-only, it then adds
 * security roles, settings, modules, rates and import rules. SetClientDefaultCountrySettings is a
 * separate step that rewrites an existing client's culture, country, units, charge rates and time
 * zone from a country id and an IP lookup, then clears cache entries that those writes make stale.
 * The getters share one pattern: read CacheGlobal under the client id, else load the client, cache
 * the field and return it.
 */
using SecurityValue = DortaNix.Common.Enumerator.SecurityValue;
using BusinessObjects;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;

namespace DortaNix.Common.DataAssistance
{
    public partial class ClientHelper
    {
        /// <summary>
        /// set default value of client settings according to country and ip
        /// </summary>
        /// <param name="client">client</param>
        /// <param name="idCountry">idCountry</param>
        /// <param name="ipAddress">ipAddress</param>
        public static void SetClientDefaultCountrySettings(Client client, long idCountry, string ipAddress)
        {
            // The country defaults are read once and supply the units, the DortaNix charge
            // currency and every rate value written further down.
            var countryDefaults = CountryHelper.GetCountryDefaultSettings(idCountry);
            // Zero means no zone. The country may set it and a matched IP location may then
            // override it. If it is still zero at the end, the client's current time zone is kept.
            long idTimeZone = 0;

            //SET THEIR DEFAULT COUNTRY SETTINGS
            Country country = new Country();
            // If the country row does not load, the culture and zone steps are skipped. A positive
            // country id and the country defaults are still applied below.
            if (country.LoadByPrimaryKey(idCountry))
            {
                // An empty default culture on the country leaves the client's existing culture in
                // place.
                if (country.CountryDefaultCulture != string.Empty)
                {
                    client.ClientCulture = country.CountryDefaultCulture;
                }
                // A country with no default zone gives 0 here, which makes the later time-zone
                // load skip.
                idTimeZone = country.DefaultIdTimeZone ?? 0;
                if (country.CountryDefaultCulture != string.Empty)
                {
                    client.ClientCulture = country.CountryDefaultCulture;
                }
            }

            //DETERMINE CLIENT'S DEFAULT SETTINGS FROM COUNTRY
            if (idCountry > 0)
            {
                // A zero or negative id leaves the client's stored country unchanged.
                client.IdCountry = idCountry;
            }
            // The stored settings are read back into the DTO and written again, so DTO fields
            // other than the three set below keep their values.
            ClientSetupSettingsDto settings = client.ClientSetupSettings.Deserialize<ClientSetupSettingsDto>();
            // With nothing stored, or nothing that deserializes, the three values are written into
            // a fresh DTO.
            if (settings == null)
            {
                settings = new ClientSetupSettingsDto();
            }
            settings.DefaultWeightUom = countryDefaults.WeightUom;
            settings.DefaultLengthUom = countryDefaults.LengthUom;
            settings.CurrencyDortaNixCharge = countryDefaults.CurrencyDortaNixCharge;
            client.ClientSetupSettings = settings.Serialize();


            // This is the client charge currency already in the settings, not the DortaNix charge
            // currency just set. It is used only to format the note below.
            CurrencyType currency = settings.CurrencyClientCharges;
            // Loads the rate record keyed on the date 14 days ahead. Its fields are overwritten
            // from the country defaults and saved.
            var dortaNixRate = DortaNixRateHelper.GetClientDortanixRates(client.IdClient, DateTime.Today.AddDays(14));
            //SET THE CLIENT CHARGE AT CURRENCY WAY INFO
            dortaNixRate.DortanixPerRate = countryDefaults.RatePerTransaction;
            dortaNixRate.DortanixRateCurrency = countryDefaults.CurrencyDortaNixCharge.ToInt();
            // The stored weekly minimum is zero. The country's minimum appears only in the note
            // text, formatted to two decimal places.
            dortaNixRate.DortanixWeeklyMin = 0M;
            dortaNixRate.DortanixRateNotes = $"Min charge of {new CurrencyValueDto(currency, countryDefaults.RateWeeklyMin, 2).ToString(false)} excluded from first 4 invoices (Implementation Phase)";
            dortaNixRate.DortanixWeeklyMax = countryDefaults.RateWeeklyMax;
            dortaNixRate.DortanixInvoicePeriod = countryDefaults.RateInvoicePeriod.ToInt();
            dortaNixRate.DortanixVehicleMonitorPerDeviceRate = countryDefaults.DortanixVehicleMonitorPerDeviceRate;
            dortaNixRate.DortanixSmsRate = countryDefaults.DortanixSmsRate;
            dortaNixRate.DortanixEquipmentPerDeviceRate = countryDefaults.DortanixEquipmentPerDeviceRate;
            dortaNixRate.DortanixPricingPerUnitRate = countryDefaults.DortanixPricingPerUnitRate;
            dortaNixRate.DortanixOptimalRoutePerUnitRate = countryDefaults.DortanixOptimalRoutePerDeviceRate;
            dortaNixRate.DortanixHourlyRate = countryDefaults.DortanixHourlyRate;
            dortaNixRate.DortanixHourlyRateDevelopment = countryDefaults.DortanixDevelopmentHourlyRate;
            // When the country has no premium hourly rate, the development hourly rate is used
            // instead.
            dortaNixRate.DortanixHourlyRatePremium = countryDefaults.DortanixHourlyRatePremium ?? countryDefaults.DortanixDevelopmentHourlyRate;
            dortaNixRate.Save();

            // This key has to match the one GetClientDortanixRates caches under: the client id,
            // "_" and the Ticks of the same date passed on line 61. Otherwise the stale rates stay
            // cached after the save.
            string key = client.IdClient + "_" + DateTime.Today.AddDays(14).Ticks;
            // Removed after the save, so the next rate read for that key loads the saved values.
            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetClientDortanixRates, key);



            //DETERMINE THE TIMEZONE FIRST
            if (ipAddress != string.Empty)
            {
                if (IPAddress.TryParse(ipAddress, out IPAddress ipHere))
                {
                    // The address is turned into a number so the range query can match rows whose
                    // from and to bounds enclose it.
                    long ipNumberHere = HelperMethods.ConvertIpToLong(ipHere);
                    GeoIpLookupQuery query = new GeoIpLookupQuery();
                    query.Where(query.GeoIpFrom.LessThanOrEqual(ipNumberHere) & query.GeoIpTo.GreaterThanOrEqual(ipNumberHere));
                    GeoIpLookupCollection geoIpLookupCollection = new GeoIpLookupCollection();
                    geoIpLookupCollection.Load(query);
                    // Only the first returned row is used. No ordering is set, so if ranges
                    // overlap, the row chosen depends on the query's return order.
                    if (geoIpLookupCollection.Count > 0)
                    {
                        var geoInfo = new GeoInfo();
                        if (geoInfo.LoadByPrimaryKey(geoIpLookupCollection[0].IdGeoInfo ?? 0))
                        {
                            // Only a positive zone id from the location overrides the country
                            // value.
                            if ((geoInfo.IdTimeZone ?? 0) > 0)
                            {
                                idTimeZone = geoInfo.IdTimeZone ?? 0;
                            }
                        }
                    }
                }
            }


            BusinessObjects.TimeZone timeZone = new BusinessObjects.TimeZone();
            if (idTimeZone > 0)
            {
                // A zone id that does not load leaves ClientTimeZone unchanged.
                if (timeZone.LoadByPrimaryKey(idTimeZone))
                {
                    client.ClientTimeZone = timeZone.TimeZone;
                }
            }

            // One save writes the culture, country, setup settings and zone together.
            client.Save();
            // The country cache entry is cleared so GetClientDefaultCountry reads the newly saved
            // IdCountry rather than the cached value.
            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetClientDefaultCountry, client.IdClient.ToString());

            //ADD GST IF THIS IS AUSTRALIAN
            long idCountryAustralia = CountryHelper.GetIdCountry("Australia");
            // Compares the id passed in, not the client's stored country.
            if (idCountry == idCountryAustralia)
            {
                RateTaxQuery rateTaxQuery = new RateTaxQuery();
                rateTaxQuery.Where(rateTaxQuery.IdClient == client.IdClient);
                // A tax row is added only when the client has no tax rows at all. Any existing
                // row, GST or not, stops the insert, so running this again does not add
                // duplicates.
                if (rateTaxQuery.GetRecordCount() <= 0)
                {
                    RateTax rateTaxAust = new RateTax();
                    rateTaxAust.IdClient = client.IdClient;
                    rateTaxAust.RateTaxStatus = RateTaxStatus.Active.ToInt();
                    rateTaxAust.RateTaxCreatedDate = DateTime.UtcNow;
                    rateTaxAust.RateTaxCreatedByIdUser = Consts.SystemIdUser;
                    rateTaxAust.RateTaxTitle = "GST";
                    // A value of 0.1 stands for a ten percent rate.
                    rateTaxAust.RateTaxValue = 0.1M;
                    // The window opens one year before today and closes thirty years after it, so
                    // the tax covers both recent and future dates.
                    rateTaxAust.RateTaxStartDate = DateTime.Today.AddYears(-1);
                    rateTaxAust.RateTaxEndDate = DateTime.Today.AddYears(30);
                    rateTaxAust.RateTaxLogicFilter = string.Empty;
                    rateTaxAust.Save();
                }
            }
        }

        /// <summary>
        /// Loads the source client and creates a card-file-only client with its name and email,
        /// with no user (0) and the same database-group argument.
        /// </summary>
        public Client AddClient(long forceDbGroupIdClient, long idClientSource, bool addAsCustomer)
        {
            Client clientSource = GetClient(idClientSource);

            return AddClient(forceDbGroupIdClient, clientSource.ClientName, clientSource.ClientEmailAddress, 0, true);
        }

        /// <summary>
        /// The sign-up path: the client is not card-file-only, and the given sign-up type is
        /// stored.
        /// </summary>
        public Client AddClient(long forceDbGroupIdClient, string clientName, string emailAddress, long idUser, ClientSignupType clientSignUpType)
        {
            return AddClient(forceDbGroupIdClient, clientName, emailAddress, idUser, false, clientSignUpType);
        }

        /// <summary>
        /// Passes ClientSignupType.Unknown. The type is stored only when cardFileOnly is false.
        /// </summary>
        public Client AddClient(long forceDbGroupIdClient, string clientName, string emailAddress, long idUser, bool cardFileOnly)
        {
            return AddClient(forceDbGroupIdClient, clientName, emailAddress, idUser, cardFileOnly, ClientSignupType.Unknown);
        }

        /// <summary>
        /// Saves the client row first, then runs the setup steps that need its IdClient.
        /// Card-file-only clients get only the row: no prefix, trial date, sign-up type, settings,
        /// security or rates.
        /// </summary>
        public Client AddClient(long forceDbGroupIdClient, string clientName, string emailAddress, long idUser, bool cardFileOnly, ClientSignupType clientSignUpType)
        {
            var newClient = new Client();
            newClient.ClientName = clientName.Trim();
            newClient.ClientUniqueGuid = Guid.NewGuid().ToString();
            newClient.ClientDefaultCubicConverter = 250;
            // Fixed starting values. SetClientDefaultCountrySettings can later replace the
            // culture, zone and country.
            newClient.ClientTimeZone = "AUS Eastern Standard Time";
            newClient.ClientCulture = "en-AU";
            newClient.ClientEmailAddress = emailAddress;
            if (forceDbGroupIdClient > 0)
            {
                // The database group is taken from the client whose id is given, and set only when
                // that id is positive.
                newClient.ClientBelongsToDatabaseGroup = GetClientAssignedDatabaseGroup(forceDbGroupIdClient).ToInt();
            }
            if (!cardFileOnly)
            {
                newClient.ClientSignupType = clientSignUpType.ToInt();
                // The trial ends two months after creation, in UTC.
                newClient.ClientDortanixTrialDateTo = DateTime.UtcNow.AddMonths(2);
            }
            long idCountry = CountryHelper.GetIdCountry("Australia");
            if (idCountry > 0)
            {
                newClient.IdCountry = idCountry;
            }
            newClient.ClientCreatedDate = DateTime.UtcNow;
            newClient.ClientSystemStatus = cardFileOnly ? ClientSystemStatus.CardFileOnly.ToInt() : ClientSystemStatus.Trial.ToInt();
            if (!cardFileOnly)
            {
                newClient.ClientUniqueDortaNixNumber = GetUniqueDortaNixNumber();
                //Create unique 4 char code
                string uniqueClientPrefix = HelperMethods.GeneratorRandomAlphaString(4);
                // A new random four-letter prefix is drawn until no existing client has it. The
                // check runs before this client is saved.
                while (UniqueClientPrefixExists(uniqueClientPrefix))
                {
                    uniqueClientPrefix = HelperMethods.GeneratorRandomAlphaString(4);
                }
                newClient.ClientUniquePrefix = uniqueClientPrefix;
            }
            else
            {
                // Card-file clients get a number built from the first four characters of a new
                // GUID, in upper case, and get no prefix.
                newClient.ClientUniqueDortaNixNumber = GetUniqueDortaNixNumber(Guid.NewGuid().ToString().Substring(0, 4).ToUpper());
            }
            // The short name is the first word of the trimmed name. For example, "Acme Freight
            // Pty" gives "Acme". If "Acme" is taken, "Acme1" and then "Acme2" are tried until one
            // is free.
            string clientShortName = clientName.Trim();
            if (clientShortName.Contains(" "))
            {
                clientShortName = clientShortName.Substring(0, clientShortName.IndexOf(" "));
            }
            ClientQuery clientQuery = new ClientQuery();
            clientQuery.Where(clientQuery.ClientShortName == clientShortName);
            int i = 1;
            string originalClientShortNamed = clientShortName;
            while (clientQuery.GetRecordCount() > 0)
            {
                // The suffix is added to the unchanged original, so candidates run "Acme1",
                // "Acme2" rather than "Acme12".
                clientShortName = originalClientShortNamed + (i++).ToString();
                // The query is rebuilt so each count filters only on the current candidate.
                clientQuery = new ClientQuery();
                clientQuery.Where(clientQuery.ClientShortName == clientShortName);
            }
            newClient.ClientShortName = clientShortName;

            // Saved here so IdClient exists for the settings, security, rates and mappings below.
            newClient.Save();

            if (!cardFileOnly)
            {
                ClientSettingsHelper.SetBool(newClient.IdClient, ClientSettingsNames.Menu2017StyleEnabled, true);

                //SETUP THEIR SECURITY ROLES AND USERS
                CreateClientSecurity(newClient.IdClient, idUser);

                //ENABLE MODULES
                var mobileSettings = ClientMobileSettingsHelper.GetClientMobileSettingsNotCached(newClient.IdClient);
                mobileSettings.ClientMobileAllowEquipmentModule = true;
                mobileSettings.ClientMobileAllowVehicleMonitorModule = true;
                // Other module settings are kept as serialized text inside the mobile settings.
                // Missing text starts a new DTO, and the round trip keeps the DTO's other fields.
                var mobileOtherSettings = mobileSettings.ClientModuleOtherSettingsDto.Deserialize<ClientModuleOtherSettingsDto>();
                if (mobileOtherSettings == null)
                {
                    mobileOtherSettings = new ClientModuleOtherSettingsDto();
                }
                mobileOtherSettings.ClientMobileAllowOptimalRoute = true;
                mobileSettings.ClientModuleOtherSettingsDto = mobileOtherSettings.Serialize();
                mobileSettings.Save();

                ClientSettingsHelper.SetBool(newClient.IdClient, ClientSettingsNames.EnableEquipmentControlModule, true);
                ClientSettingsHelper.SetBool(newClient.IdClient, ClientSettingsNames.EnableVehicleMonitorModule, true);
                ClientSettingsHelper.SetBool(newClient.IdClient, ClientSettingsNames.EnablePriceModuleModule, true);
                ClientSettingsHelper.SetBool(newClient.IdClient, ClientSettingsNames.EnableOptimalRouteModule, true);
                ClientSettingsHelper.SetBool(newClient.IdClient, ClientSettingsNames.EnableSmsFramework, true);

                //SETUP THEIR DEFAULT RATES
                DortaNixRateHelper.GetClientDortanixRates(newClient.IdClient, DateTime.UtcNow);

                // Free $5 in SMS
                DortaNixRateHelper.ApplySmsCredit(newClient.IdClient, 5);

                //SETUP INITIAL DORTANIX USER MAPPING TO THIS NEW CLIENT
                if (idUser > 0)
                {
                    // A mapping is added only for a positive user id. CreatedByIdUser is fixed at
                    // 1 whatever idUser is.
                    UserHelper.AddUserClientMapping(new AddUserClientMappingDto
                    {
                        IdClient = newClient.IdClient,
                        IdUser = idUser,
                        CreatedBy = "MobileWeb",
                        AllowMobile = true,
                        CreatedByIdUser = 1
                    });
                }

                if (!cardFileOnly)
                {
                    //SETUP RUNSHEET NUMBER SETTING SURROUND WITH RANDOM
                    long idClient = newClient.IdClient;
                    //Runsheet Number
                    ClientSettingsHelper.SetInt(idClient, ClientSettingsNames.NextRunsheetNumber, HelperMethods.GenerateRandomNumber(10400, 20500));
                    //Equipment Transaction
                    ClientSettingsHelper.SetInt(idClient, ClientSettingsNames.NextEquipmentTransactionNumber, HelperMethods.GenerateRandomNumber(10400, 20500));
                    //SETUP DEFAULT BARCODE FORMAT (OLD WAY TO KEEP BACKWARD COMPATIBLE)
                    ClientSettingsHelper.SetString(idClient, ClientSettingsNames.ClientDefaultBarcodeFormat, "[number][index:3]");
                    //ALLOCATION PANEL SETTINGS FOR LANE/ZONES
                    ClientSettingsHelper.SetString(idClient, ClientSettingsNames.ConsignmentHeadportAssignment, "Headports");
                    //KEEP THIS TRUE FOR BACK-COMPATIBILITY (OVERRIDE OTHER WAY) - IF OTHER WAY ALREADY SET
                    ClientSettingsHelper.SetString(idClient, ClientSettingsNames.ConsignmentAutoAllocationZones, "AutoAssignment");

                    //GENERATE SDK CODE
                    GenerateSdkCode(idClient);
                }

                // Fixed mapping-rule ids. Each gets an enabled row for this client.
                long idRuleAutoStatusChangeToReadySign = 1329;
                long idRuleAutoStatusChangeToPickup = 1379;
                long idRuleAutoStatusChangeToInTransport = 1429;
                long idRuleTransSendBillingExport = 1504;

                //Enable POD Auto Mapping for Auto Accept
                XmlImportEnabledForCollection col = new XmlImportEnabledForCollection();
                XmlImportEnabledFor newOne = col.AddNew();
                newOne.IdXmlImportMappingRule = idRuleAutoStatusChangeToReadySign;
                newOne.IdClient = newClient.IdClient;
                newOne.XmlImportEnabled = true;
                newOne.XmlImportCreatedDate = DateTime.UtcNow;

                XmlImportEnabledFor newTwo = col.AddNew();
                newTwo.IdXmlImportMappingRule = idRuleAutoStatusChangeToPickup;
                newTwo.IdClient = newClient.IdClient;
                newTwo.XmlImportEnabled = true;
                newTwo.XmlImportCreatedDate = DateTime.UtcNow;

                XmlImportEnabledFor newThree = col.AddNew();
                newThree.IdXmlImportMappingRule = idRuleAutoStatusChangeToInTransport;
                newThree.IdClient = newClient.IdClient;
                newThree.XmlImportEnabled = true;
                newThree.XmlImportCreatedDate = DateTime.UtcNow;

                XmlImportEnabledFor newFour = col.AddNew();
                newFour.IdXmlImportMappingRule = idRuleTransSendBillingExport;
                newFour.IdClient = newClient.IdClient;
                newFour.XmlImportEnabled = true;
                newFour.XmlImportCreatedDate = DateTime.UtcNow;

                // A single save writes all four enabled rows.
                col.Save();
            }

            return newClient;
        }

        private void CreateClientSecurity(long idClient, long idUser)
        {
            // Role names come from the SystemSecurityRoles list built by EnumExtensions. A role is
            // created only when the client has no role of that name, so running this again adds
            // only missing roles.
            Dictionary<object, string> defaultSecurityRoles = EnumExtensions.ToKeyValueList(SystemSecurityRoles.SuperAdmin);
            foreach (object secRoleKey in defaultSecurityRoles.Keys)
            {
                string defaultSecurityRole = defaultSecurityRoles[secRoleKey];
                SecurityRoleQuery secQuery = new SecurityRoleQuery();
                secQuery.Where(secQuery.IdClient == idClient & secQuery.SecurityRoleName == defaultSecurityRole);
                if (secQuery.GetRecordCount() <= 0)
                {
                    CreateSecurityRole(defaultSecurityRole, idClient, idUser);
                }
            }
        }

        public static void CreateSecurityRole(string securityRoleName, long idClient, long idUser)
        {
            var secRole = new SecurityRole();
            secRole.SecurityRoleName = securityRoleName;
            secRole.SecurityRoleCreatedDate = DateTime.UtcNow;
            // Without a positive user id, the system user is recorded as the creator.
            secRole.SecurityRoleCreatedIdUser = idUser > 0 ? idUser : Consts.SystemIdUser;
            secRole.SecurityRoleDefaultSecurityValue = SecurityValue.RW.ToInt();
            secRole.SecurityRowDefaultMenuSecurityValue = SecurityValue.RW.ToInt();
            secRole.SecurityRoleEnabled = true;
            secRole.IdClient = idClient;

            // Customer and Agent roles start with no default menu access. All other roles keep
            // read-write.
            if (securityRoleName == SystemSecurityRoles.Customer.ToString() ||
                securityRoleName == SystemSecurityRoles.Agent.ToString())
            {
                secRole.SecurityRowDefaultMenuSecurityValue = SecurityValue.None.ToInt();
            }

            // Saved before the menu grants because the setting key below needs IdSecurityRole.
            secRole.Save();

            if (securityRoleName == SystemSecurityRoles.Customer.ToString())
            {
                var menuItemAllowed = new List<string> {
                    "/Portal/Consignment/Create",
                    "/Portal/Consignment/Search",
                    "Consignments",
                    "Manifests",
                    "Reports and Data",
                    "/Portal/Consignment/Import",
                    "/Portal/Consignment/ManifestSearch/Customer"
                };

                foreach (var menu in menuItemAllowed)
                {
                    // Every main-menu control whose key is in the allowed list, or contains
                    // "Help", is granted read-write. For role 12 and control value 7 the key is
                    // "RW_SSR_12_7".
                    var secControls = SecurityHelper.GetSecurityControlByGroup(SecurityControlType.MainMenu, "MenuModel");
                    foreach (string controlKey in secControls.Keys)
                    {
                        if (menuItemAllowed.Contains(controlKey) || controlKey.Contains("Help"))
                        {
                            SecurityHelper.UpdateSecuritySetting($"RW_SSR_{secRole.IdSecurityRole}_{secControls[controlKey]}", idUser);
                        }
                    }
                }
            }
        }

        private bool UniqueClientPrefixExists(string prefix)
        {
            ClientQuery clientQuery = new ClientQuery();
            clientQuery.Where(clientQuery.ClientUniquePrefix == prefix);
            // The count is sent to the read-write database through ReadWriteDb.
            clientQuery.ReadWriteDb();
            return clientQuery.GetRecordCount() > 0;
        }

        public Client GetClient(long idClient)
        {
            // Zero or negative ids return null without a query. Callers must handle null for these
            // ids and for rows that do not load.
            if (idClient <= 0)
            {
                return null;
            }

            Client client = new Client();
            if (client.LoadByPrimaryKey(idClient))
            {
                return client;
            }
            return null;
        }

        public CultureInfo GetClientCulture(long idClient)
        {
            // Every getter below keys its cache entry on the client id as a string, each under its
            // own CacheKeys category.
            string cacheKey = $"{idClient}";
            object o = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetClientCulture, cacheKey);
            // Only a cached string counts as a hit. The stored culture name is turned into a new
            // CultureInfo on each call.
            if (o != null && o is string)
            {
                return new CultureInfo((string)o);
            }

            Client client = GetClient(idClient);
            // A missing client or an empty culture returns en-AU. That fallback is not cached, so
            // the lookup repeats on every call.
            if (client == null || client.ClientCulture == string.Empty)
            {
                return new CultureInfo("en-AU");
            }

            string culture = client.ClientCulture;
            // Kept for 500 minutes, the same unit as the named TTL constants further down.
            CacheGlobal.Instance.AddToCache(CacheKeys.GetClientCulture, culture, 500, cacheKey);
            return new CultureInfo(culture);
        }

        public DateTime GetClientDefaultTimeNow(long idClient)
        {
            // Now you have us - interpret UTC to timezone
            TimeZoneInfo providedOffset = GetClientTimeZone(idClient);
            // Converts the current UTC time into the client's time zone from GetClientTimeZone.
            return DateTime.UtcNow.ConvertTimeFromUtc(providedOffset);
        }

        public TimeCultureDto GetClientDefaultTimeCultureDto(long idClient)
        {
            return new TimeCultureDto()
            {
                UserTimeZone = GetClientTimeZone(idClient),
                Culture = GetClientCulture(idClient)
            };
        }

        /// <summary>
        /// Returns the UTC instant of midnight at the start of the client's current local day. At
        /// 15:00 UTC in a UTC+10 zone it is 01:00 local on the next day, and that day's local
        /// midnight maps back to 14:00 UTC.
        /// </summary>
        public DateTime GetMidnightUtcForClient(long idClient)
        {
            var tz = GetClientTimeZone(idClient);
            var todayInLocal = DateTime.UtcNow.ConvertTimeFromUtc(tz).Date;
            return todayInLocal.ConvertTimeToUtc(tz);
        }

        public DateTime GetClientDayNow(long idClient)
        {
            var tz = GetClientTimeZone(idClient);
            // Only the local calendar date is kept, with the time set to midnight.
            var todayInLocal = DateTime.UtcNow.ConvertTimeFromUtc(tz).Date;
            return todayInLocal;
        }

        public long GetClientDefaultCountry(long idClient)
        {
            string cacheKey = $"{idClient}";
            object o = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetClientDefaultCountry, cacheKey);
            // Only a positive cached long is used. Anything else falls through to a database load.
            if (o != null && o is long && (long)o > 0)
            {
                return (long)o;
            }

            Client client = GetClient(idClient);
            // A missing client or a zero country gives Australia's id, which is not cached.
            if (client == null || (client.IdCountry ?? 0) == 0)
            {
                return CountryHelper.GetIdCountry("Australia");
            }

            long idCountry = client.IdCountry ?? 0;
            CacheGlobal.Instance.AddToCache(CacheKeys.GetClientDefaultCountry, idCountry, 500, cacheKey);
            return idCountry;
        }

        public TimeZoneInfo GetClientTimeZone(long idClient)
        {
            string cacheKey = $"{idClient}";
            object o = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetClientTimeZone, cacheKey);
            if (o != null && o is string)
            {
                // FindSystemTimeZoneById throws if the cached id is not a zone on this machine.
                return TimeZoneInfo.FindSystemTimeZoneById((string)o);
            }

            Client client = GetClient(idClient);
            if (client == null || client.ClientTimeZone == string.Empty)
            {
                // A missing client or an empty zone gives "AUS Eastern Standard Time", which is
                // not cached.
                return TimeZoneInfo.FindSystemTimeZoneById("AUS Eastern Standard Time");
            }

            string timeZone = client.ClientTimeZone;
            // The zone id is cached for 500 minutes before it is resolved into a TimeZoneInfo.
            CacheGlobal.Instance.AddToCache(CacheKeys.GetClientTimeZone, timeZone, 500, cacheKey);
            TimeZoneInfo info2 = TimeZoneInfo.FindSystemTimeZoneById(timeZone);

            return info2;
        }

        public string GetClientName(long idClient)
        {
            // Zero or negative ids return an empty string without touching the cache.
            if (idClient <= 0)
            {
                return string.Empty;
            }

            string cacheKey = $"{idClient}";
            object o = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetClientName, cacheKey);
            // A null name is not a string, so it never counts as a cache hit and is reloaded on
            // each call.
            if (o != null && o is string)
            {
                return (string)o;
            }

            Client client = GetClient(idClient);
            if (client == null)
            {
                return string.Empty;
            }
            string clientName = client.ClientName;
            // Names are cached for 60 minutes, a shorter time than the locale values.
            CacheGlobal.Instance.AddToCache(CacheKeys.GetClientName, clientName, 60, cacheKey);
            return clientName;
        }

        public string GetClientCustomerCode(long idClient)
        {
            // Customer codes are cached for 60 minutes. A missing client gives an empty string,
            // which is not cached.
            const int cacheTtlInMinutes = 60;
            string cacheKey = $"{idClient}";
            object o = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetClientCustomerCode, cacheKey);
            if (o != null && o is string)
            {
                return (string)o;
            }

            Client client = GetClient(idClient);
            if (client == null)
            {
                return string.Empty;
            }

            string customerCode = client.ClientCustomerCode;
            CacheGlobal.Instance.AddToCache(CacheKeys.GetClientCustomerCode, customerCode, cacheTtlInMinutes, cacheKey);
            return customerCode;
        }

        public string GetClientDataFilterTag(long idClient)
        {
            // Filter tags are cached for 120 minutes. A null tag never counts as a hit, so it is
            // reloaded on each call.
            const int cacheTtlInMinutes = 120;
            string cacheKey = $"{idClient}";
            object o = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetClientDataFilterTag, cacheKey);
            if (o != null && o is string)
            {
                return (string)o;
            }

            Client client = GetClient(idClient);
            if (client == null)
            {
                return string.Empty;
            }

            string filterTag = client.ClientAdhocDataFilterTag;
            CacheGlobal.Instance.AddToCache(CacheKeys.GetClientDataFilterTag, filterTag, cacheTtlInMinutes, cacheKey);
            return filterTag;
        }
    }
}
