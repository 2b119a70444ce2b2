/*
 * Decides whether a date is a public holiday for a client, with an optional country and state, and
 * counts business days using that answer. The shorter overloads fill in the client's default
 * country and an empty state, then call the four-argument version. That version caches each answer
 * under a key built from all four inputs.
 */
#region
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using EntitySpaces.DynamicQuery;

using Newtonsoft.Json;
using BusinessObjects;
 
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
#endregion

namespace DortaNix.Common.DataAssistance {
    public class PublicHolidayHelper {
        /// <summary>
        /// Counts each day from 'from' inclusive up to 'to' exclusive that is not a weekend day or
        /// a holiday; the time of day is kept. Example: Monday 00:00 to the next Monday 00:00 gives
        /// 5, minus any holidays. If from is not earlier than to, the result is 0.
        /// </summary>
        public static int BusinessDaysInPeriod(DateTime from, DateTime to, long idClient) {
            var ret = 0;
            while (from < to) {
                if (from.DayOfWeek != DayOfWeek.Saturday && from.DayOfWeek != DayOfWeek.Sunday  && !IsPublicHoliday(from, idClient)) {
                    ret++;
                }
                from = from.AddDays(1);
            }
            return ret;
        }

        public static bool IsPublicHoliday(DateTime date, long idClient) {
            return IsPublicHoliday(date, idClient, new ClientHelper().GetClientDefaultCountry(idClient));
        }

		public static bool IsPublicHoliday(DateTime date, long idClient, long idCountry) {
            return IsPublicHoliday(date, idClient, idCountry, String.Empty);
		}

		public static bool IsPublicHoliday(DateTime date, long idClient, long idCountry, String countryState) {
			// The time is dropped so that every time on the same day shares one cache key and
			// matches the stored holiday date.
			date = date.Date;
            var keyId = $"{date.Ticks}_{idClient}_{idCountry}_{countryState}";

            // get from cache
            var cacheItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.IsPublicHoliday, keyId);

            if (cacheItem != null && cacheItem is bool) {
                return (bool)cacheItem;
            }

            // load from db
            var qry = new PublicHolidayQuery();
			// Loads the rows for that date that are not deleted and that are system-wide (no
			// client) or belong to this client.
			qry.Where(qry.PublicHolidayDate == date, qry.Or(qry.IdClient.IsNull(), qry.IdClient == idClient), qry.PublicHolidayStatus != (int)PublicHolidayStatus.Deleted);

			var publicHolidays = new PublicHolidayCollection();
            publicHolidays.Load(qry);

			var ret = false;
            foreach (var x in publicHolidays) {
                var limitTokens = x.CountryStateLimit.Tokenize();
                // With a known country, any qualifying row makes the day a holiday, unless a client
                // row with the disable override status cancels it.
                if (idCountry > 0) {
                    // Only this client's own rows reach this branch. Of these, a row with a
                    // country set changes nothing.
                    if (x.IdClient.GetValueOrDefault(0) == idClient) {
                        // A disable row ends the loop with false, whatever earlier rows set.
                        if (x.PublicHolidayStatus == (int)PublicHolidayStatus.DisableOverrideSystem) {
                            ret = false;
                            break;
                        }
                        // special event for a client - ignore location, override all
                        if (x.IdCountry == null) {
                            ret = true;
                        }
                    }
                    else {
                        // A row with no country matches any country. Example: with idCountry 5,
                        // rows for country 5 or no country count, but a row for country 7 does
                        // not.
                        if (x.IdCountry.GetValueOrDefault(idCountry) == idCountry) {
                            if (limitTokens.Count > 0) {
                                // A state-limited row counts only when countryState matches one of
                                // its tokens by IsEqual.
                                if (countryState.IsEqual(true, limitTokens.ToArray())) {
                                    ret = true;
                                }
                            }
                            else {
                                ret = true;
                            }
                        }
                    }
                }

                // --- FAIL OVER ---
                else {
                    // When no country is known, system rows tied to a country are skipped. System
                    // rows with no country and all client rows make the day a holiday, unless a
                    // disable row comes first.
                    if (x.IdClient == null && x.IdCountry.GetValueOrDefault(0) > 0) {
                        continue;
                    }

                    if (x.PublicHolidayStatus == (int)PublicHolidayStatus.DisableOverrideSystem) {
                        ret = false;
                        break;
                    }

                    ret = true;
                }
            }

            // False results are cached too, with a lifetime of 5000.
            CacheGlobal.Instance.AddToCache(CacheKeys.IsPublicHoliday, ret, 5000d, keyId);
			return ret;
		}
    }
}
