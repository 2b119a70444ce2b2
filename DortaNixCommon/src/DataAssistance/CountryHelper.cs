/*
 * Looks up country data (short name, full name, default settings, an id from a name or from an IP
 * address, and an id-to-name list) and keeps most results in CacheGlobal.Instance. Each cached
 * method builds a string cache key, checks CacheGlobal under its own CacheKeys entry, and treats
 * an item of the wrong type as a miss. On a miss it loads through the Country entity or the query
 * and collection classes, and stores only successful results with the value 5000. Misses such as
 * an empty string or 0 are never cached, so they query again on every call.
 * GetCountryDefaultSettings, GetIdCountryFromIp and GetCountryListCrc swallow exceptions and
 * return fallbacks.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using BusinessObjects;
using DortaNix.Common.Dto;
using EntitySpaces.DynamicQuery;
using System.Net;

namespace DortaNix.Common.DataAssistance
{
    public class CountryHelper
    {

        #region methods

        /// <summary>
        /// Returns the short name for a primary key, or an empty string when no row has that key.
        /// The id as text is the cache key.
        /// </summary>
        public static string GetCountryShortName(long idCountry)
        {
            string cacheKey = string.Format("{0}", idCountry);
            var item = CacheGlobal.Instance.GetCachedItem(DortaNix.Common.Enumerator.CacheKeys.GetCountryShortName, cacheKey);
            if (item != null && item is string)
            {
                return (string)item;
            }

            var result = new Country();
            if (result.LoadByPrimaryKey(idCountry))
            {
                CacheGlobal.Instance.AddToCache(DortaNix.Common.Enumerator.CacheKeys.GetCountryShortName, result.CountryShortName, 5000d, cacheKey);
                return result.CountryShortName;
            }
            return string.Empty;
        }


        /// <summary>
        /// Same cache-then-load flow as GetCountryShortName, but returns the full country name
        /// under its own CacheKeys entry.
        /// </summary>
        public static string GetCountryName(long idCountry)
        {
            string cacheKey = string.Format("{0}", idCountry);
            var item = CacheGlobal.Instance.GetCachedItem(DortaNix.Common.Enumerator.CacheKeys.GetCountryName, cacheKey);
            if (item != null && item is string)
            {
                return (string)item;
            }

            var result = new Country();
            if (result.LoadByPrimaryKey(idCountry))
            {
                CacheGlobal.Instance.AddToCache(DortaNix.Common.Enumerator.CacheKeys.GetCountryName, result.CountryName, 5000d, cacheKey);
                return result.CountryName;
            }
            return string.Empty;
        }

        /// <summary>
        /// Deserializes the country's CountryDefaultValues into a settings DTO and caches the
        /// checked result under the requested id.
        /// </summary>
        public static CountryDefaultSettingDto GetCountryDefaultSettings(long idCountry)
        {
            try
            {
                string cacheKey = string.Format("{0}", idCountry);
                var item = CacheGlobal.Instance.GetCachedItem(DortaNix.Common.Enumerator.CacheKeys.GetCountryDefaultSettings, cacheKey);
                if (item != null && item is CountryDefaultSettingDto)
                {
                    return (CountryDefaultSettingDto)item;
                }

                var result = new Country();
                if (result.LoadByPrimaryKey(idCountry))
                {
                    var dto = result.CountryDefaultValues.Deserialize<CountryDefaultSettingDto>();
                    if (dto != null)
                    {
                        // Only one redirect is followed, because the second DTO's IdCountryToUse
                        // is not read. Example: country 5 with IdCountryToUse 12 returns country
                        // 12's settings, cached under key "5".
                        if (dto.IdCountryToUse > 0)
                        {
                            result = new Country();
                            if (result.LoadByPrimaryKey(dto.IdCountryToUse))
                            {
                                dto = result.CountryDefaultValues.Deserialize<CountryDefaultSettingDto>();
                                if (dto != null)
                                {
                                    ValidCountryDefaultSettingsDto(dto);
                                    CacheGlobal.Instance.AddToCache(DortaNix.Common.Enumerator.CacheKeys.GetCountryDefaultSettings, dto, 5000d, cacheKey);
                                    return dto;
                                }
                            }
                        }
                        else
                        {
                            ValidCountryDefaultSettingsDto(dto);
                            CacheGlobal.Instance.AddToCache(DortaNix.Common.Enumerator.CacheKeys.GetCountryDefaultSettings, dto, 5000d, cacheKey);
                            return dto;
                        }
                    }
                }
            }
            catch (Exception) { }
            // Reached when a country row is missing, deserialization gives null, or anything
            // throws. This DTO goes through the same rate check and is returned without caching.
            var resultDto = new CountryDefaultSettingDto();
            ValidCountryDefaultSettingsDto(resultDto);
            return resultDto;
        }


        /// <summary>
        /// A RatePerTransaction of zero or below counts as unset. All eight rate fields are then
        /// overwritten with the DortaNixDefaultRates constants, including ones already set.
        /// Example: RatePerTransaction 0 with RateWeeklyMin 10 ends with the default weekly
        /// minimum. A positive rate leaves the DTO untouched.
        /// </summary>
        private static void ValidCountryDefaultSettingsDto(CountryDefaultSettingDto dto)
        {
            if (dto.RatePerTransaction <= decimal.Zero)
            {
                dto.RateWeeklyMin = Consts.DortaNixDefaultRates.DortanixWeeklyMin;
                dto.RateWeeklyMax = Consts.DortaNixDefaultRates.DortanixWeeklyMax;
                dto.RatePerTransaction = Consts.DortaNixDefaultRates.DortanixPerRate;
                dto.CurrencyDortaNixCharge = Consts.DortaNixDefaultRates.DortanixRateCurrency;
                dto.RateInvoicePeriod = Consts.DortaNixDefaultRates.DortanixInvoicePeriod;
                dto.DortanixEquipmentPerDeviceRate = Consts.DortaNixDefaultRates.DortanixEquipmentModuleRate;
                dto.DortanixVehicleMonitorPerDeviceRate = Consts.DortaNixDefaultRates.DortanixVehicleFatigueModuleRate;
                dto.DortanixPricingPerUnitRate = Consts.DortaNixDefaultRates.DortanixPricingPerUnitRate;
            }
        }


        /// <summary>
        /// Maps an address through two tables. GeoIpLookup holds numeric ranges, and the matching
        /// row's IdGeoInfo leads to a GeoInfo row with IdCountry. Returns 0 for an unparsable
        /// address, no matching range, no GeoInfo row, a null IdCountry or any exception, and
        /// caches nothing.
        /// </summary>
        public static long GetIdCountryFromIp(string ipAddress)
        {
            try
            {

                IPAddress ip;
                if (IPAddress.TryParse(ipAddress, out ip))
                {
                    // The address is turned into a number so it can be tested against the
                    // inclusive GeoIpFrom and GeoIpTo bounds.
                    long ipNo = ip.ConvertIpToLong();

                    var rules = new GeoIpLookupQuery();
                    rules.Where(rules.GeoIpFrom <= ipNo, rules.GeoIpTo >= ipNo);

                    var results = new GeoIpLookupCollection();
                    results.Load(rules);
                    // If ranges overlap, the first loaded row is used, and the query sets no
                    // order.
                    if (results.Count > 0)
                    {

                        var ruleInfo = new GeoInfoQuery();
                        ruleInfo.Where(ruleInfo.IdGeoInfo == results[0].IdGeoInfo);

                        var geoInfos = new GeoInfoCollection();
                        geoInfos.Load(ruleInfo);
                        if (geoInfos.Count > 0)
                        {
                            return geoInfos[0].IdCountry.GetValueOrDefault(0);
                        }
                    }
                }
            }
            catch (Exception) { }
            return 0;
        }

        /// <summary>
        /// Concatenates, for each country ordered by name, its name and short name joined and
        /// followed by "_", then its default time zone name when that zone is found. The whole
        /// string is passed to CalcCrc32. Example: name France, short name FR and zone X append
        /// "France_FR_X".
        /// </summary>
        public static string GetCountryListCrc()
        {
            try
            {
                var timeZoneList = new TimeZoneCollection();
                var qTzl = new TimeZoneQuery();
                qTzl.OrderBy(qTzl.TimeZone.Ascending);
                timeZoneList.Load(qTzl);

                string results = string.Empty;
                var tzDict = new Dictionary<long, string>();
                foreach (var tz in timeZoneList)
                {
                    // Add throws on a duplicate IdTimeZone. The catch below logs it and the method
                    // returns an empty string.
                    tzDict.Add(tz.IdTimeZone, tz.TimeZone);
                }

                var list = new CountryCollection();
                var q = new CountryQuery();
                q.OrderBy(q.CountryName.Ascending);
                list.Load(q);
                foreach (var country in list)
                {
                    results += string.Format("{0}_{1}_", country.CountryName, country.CountryShortName);
                    // A null DefaultIdTimeZone looks up key 0. Without a matching zone, the
                    // country contributes only its name and short name.
                    if (tzDict.ContainsKey(country.DefaultIdTimeZone.GetValueOrDefault(0)))
                    {
                        results += tzDict[country.DefaultIdTimeZone.GetValueOrDefault(0)];
                    }
                }
                return results.CalcCrc32();
            }
            catch (Exception ex) { ex.Log(); }
            return string.Empty;
        }

        /// <summary>
        /// Matches the text against full name, short name or Country3Alpha. The raw input is the
        /// cache key, so one country can be cached under each spelling used.
        /// </summary>
        public static long GetIdCountry(string countryName)
        {
            string cacheKey = string.Format("{0}", countryName);
            var item = CacheGlobal.Instance.GetCachedItem(DortaNix.Common.Enumerator.CacheKeys.GetIdCountry, cacheKey);
            if (item != null && item is long)
            {
                return (long)item;
            }

            var rules = new CountryQuery();
            rules.Where(rules.Or(rules.CountryName == countryName,
                rules.CountryShortName == countryName,
                rules.Country3Alpha == countryName));

            var results = new CountryCollection();
            results.Load(rules);
            // With several matches the first loaded row wins, since no order is set.
            if (results.Count > 0)
            {
                CacheGlobal.Instance.AddToCache(DortaNix.Common.Enumerator.CacheKeys.GetIdCountry, results[0].IdCountry, 5000d, cacheKey);
                return results[0].IdCountry;
            }
            return 0;
        }


        public static Dictionary<object, string> GetCountryList()
        {
            return GetCountryList(false);
        }

        /// <summary>
        /// Returns id-to-name pairs loaded in name order, optionally with an entry of key 0 and an
        /// empty name. The cached dictionary never holds that entry.
        /// </summary>
        public static Dictionary<object, string> GetCountryList(bool addEmptyRow)
        {
            string cacheKey = "";
            var item = CacheGlobal.Instance.GetCachedItem(DortaNix.Common.Enumerator.CacheKeys.GetCountryList, cacheKey);
            if (item != null && item is Dictionary<object, string>)
            {
                var cachedDict = (Dictionary<object, string>)item;
                // A new dictionary keeps the cached one unchanged, and here the empty entry is
                // added before the countries. Without addEmptyRow the cached instance itself is
                // returned, so a caller's changes appear in later calls.
                if (addEmptyRow)
                {
                    var results = new Dictionary<object, string>();
                    results.Add(0, string.Empty);
                    foreach (object idKey in cachedDict.Keys)
                    {
                        results.Add(idKey,cachedDict[idKey]);
                    }
                    return results;
                }
                return cachedDict;
                
            }

            var list = new CountryCollection();
            var q = new CountryQuery();
            q.OrderBy(q.CountryName.Ascending);
            list.Load(q);
            if (list.Count > 0)
            {
                // The returned dictionary is kept separate so the empty entry never reaches the
                // cache. The 0 key is a boxed int, which never equals a boxed long id.
                var cacheDict = new Dictionary<object, string>();
                var results = new Dictionary<object, string>();
                foreach (var country in list)
                {
                    cacheDict.Add(country.IdCountry, country.CountryName);
                    results.Add(country.IdCountry, country.CountryName);
                }
                CacheGlobal.Instance.AddToCache(DortaNix.Common.Enumerator.CacheKeys.GetCountryList, cacheDict, 5000d, cacheKey);
                
                if (addEmptyRow)
                {
                    results.Add(0, string.Empty);
                }
                return results;
            }
            // An empty table gives an empty, uncached dictionary without the empty entry, even
            // when one was requested.
            return new Dictionary<object, string>();
        }




        #endregion
    }
}
