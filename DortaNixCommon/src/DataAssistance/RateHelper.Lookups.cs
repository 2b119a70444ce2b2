/*
 * Static lookups for rate data: levies, taxes, customer and agent links, shadow margins, per-row
 * rate overrides, titles and rate schedules. Most methods work cache-aside through
 * CacheGlobal.Instance: they build a key from the ids, return a cached value of the expected type,
 * and otherwise query through EntitySpaces, store the result with an expiry argument of 120 (360
 * for titles) and return it. GetRateLevyList, GetOverrideRate and UpdateRateOverrideForShadow skip
 * the cache and hit the database on every call. The schedule lookups prefer a schedule active
 * today and fall back to the active one with the latest start date.
 */
using BusinessObjects;
using EntitySpaces.DynamicQuery;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.Exceptions;

namespace DortaNix.Common.DataAssistance
{
    public partial class RateHelper
    {

        #region Level
        /// <summary>
        /// Returns the levies of the given rate type that have an active rate row covering the
        /// date. It first looks for levies linked to the customer or agent. If none match, it uses
        /// the client's default levies. The date and status conditions sit on the joined rate rows,
        /// so a levy with no matching rate row is dropped even though the join is a left join.
        /// </summary>
        public static RateLevyCollection GetRateLevyList(long idClient, DateTime date, long customerIdClient, long agentIdClient, RateType rateType, RateLevyType levyType)
        {
            RateLevyCollection coll = new RateLevyCollection();
            RateLevyQuery query = new RateLevyQuery("q1");
            RateLevyRateQuery query2 = new RateLevyRateQuery("q3");

            // The customer wins when its id is positive, otherwise the agent is used; for example
            // customer 0 and agent 55 give 55.
            long idZone = customerIdClient > 0 ? customerIdClient : agentIdClient;
            query.Select(query.IdRateLevy, query.RateLevyName, query2.RateLevyRate, query.RateLevyLogicFilter, query2.RateLevyRateType, query.RateLevyType, query.AddToBaseIdRateLevey);
            query.LeftJoin(query2).On(query.IdRateLevy == query2.IdRateLevy);
            // Comparing against date.Date removes the time of day. For example, 14:30 on the last
            // day of a range still matches an end date stored at midnight that day.
            query.Where(query2.RateLevyRateStartDate <= date.Date, query2.RateLevyRateEndDate >= date.Date, query2.RateLevyRateStatus == RateLevyRateStatus.Active.ToInt());
            //New
            RateLevyCustomerAgentQuery querySub = new RateLevyCustomerAgentQuery("q2");
            querySub.Select(querySub.IdRateLevy);
            querySub.Where(querySub.CustomerAgentIdClient == idZone, querySub.RateLevyCustomerAgentStatus == RateLevyCustomerAgentStatus.Active.ToInt());
            query.Where(query.IdClient == idClient, query.RateType == rateType.ToInt(), query.RateLevyStatus == RateLevyStatus.Active.ToInt(), query.IdRateLevy.In(querySub));
            // FuelLevy also takes levies of type Other, and InvoiceLevel takes all four invoice
            // types; any other levy type must match exactly.
            if (levyType == RateLevyType.FuelLevy)
                query.Where(query.Or(query.RateLevyType == RateLevyType.FuelLevy.ToInt(), query.RateLevyType == RateLevyType.Other.ToInt()));
            else if (levyType == RateLevyType.InvoiceLevel)
                query.Where(query.Or(query.RateLevyType == RateLevyType.InvoiceLevel.ToInt(), query.RateLevyType == RateLevyType.InvoiceDailyMin.ToInt(), query.RateLevyType == RateLevyType.InvoiceMin.ToInt(), query.RateLevyType == RateLevyType.InvoiceDailyLevel.ToInt()));
            else
                query.Where(query.RateLevyType == levyType.ToInt());
            //old
            if (query.GetRecordCount() <= 0)
            {
                // Fallback query with the same date, status and type filters, but restricted to
                // the client's default levies and not to customer or agent links.
                query = new RateLevyQuery("q1");
                // New query objects are needed because each Where call adds conditions to the old
                // query, and reusing it would keep the customer and agent subquery filter.
                query2 = new RateLevyRateQuery("q3");
                query.Select(query.IdRateLevy, query.RateLevyName, query.RateLevyLogicFilter, query2.RateLevyRate, query2.RateLevyRateType, query.RateLevyType, query.AddToBaseIdRateLevey);
                query.LeftJoin(query2).On(query.IdRateLevy == query2.IdRateLevy);
                query.Where(query2.RateLevyRateStartDate <= date.Date, query2.RateLevyRateEndDate >= date.Date, query2.RateLevyRateStatus == RateLevyRateStatus.Active.ToInt());
                query.Where(query.IdClient == idClient, query.RateType == rateType.ToInt(), query.RateLevyStatus == RateLevyStatus.Active.ToInt(), query.RateLevyIsDefault == true);

                if (levyType == RateLevyType.FuelLevy)
                    query.Where(query.Or(query.RateLevyType == RateLevyType.FuelLevy.ToInt(), query.RateLevyType == RateLevyType.Other.ToInt()));
                else if (levyType == RateLevyType.InvoiceLevel)
                    query.Where(query.Or(query.RateLevyType == RateLevyType.InvoiceLevel.ToInt(), query.RateLevyType == RateLevyType.InvoiceDailyMin.ToInt(), query.RateLevyType == RateLevyType.InvoiceDailyLevel.ToInt(), query.RateLevyType == RateLevyType.InvoiceMin.ToInt()));
                else
                    query.Where(query.RateLevyType == levyType.ToInt());
            }
            // Load runs whichever query was built last. On the primary path the database is hit
            // twice, once for GetRecordCount and once here.
            coll.Load(query);
            return coll;
        }
        #endregion Level
        #region Tax
        /// <summary>
        /// Active taxes for a client, cached under the client id.
        /// </summary>
        public static RateTaxCollection GetRateTaxList(long idClient)
        {
            string key = $"{idClient}";
            object obj = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetRateTaxList, key);
            // The type check makes a value of another type stored under the same key count as a
            // miss instead of failing the cast.
            if (obj != null && obj is RateTaxCollection)
            {
                return (RateTaxCollection)obj;
            }

            RateTaxCollection coll = new RateTaxCollection();
            RateTaxQuery query = new RateTaxQuery();

            query.Where(query.IdClient == idClient, query.RateTaxStatus == RateTaxStatus.Active.ToInt());
            coll.Load(query);
            CacheGlobal.Instance.AddToCache(CacheKeys.GetRateTaxList, coll, 120, key);
            return coll;
        }
        #endregion Tax
        #region Customer and Agent
        /// <summary>
        /// Maps the rate's active customer and agent links to DTOs and caches the list under the
        /// rate id. Rows with a null CustomerAgentIdClient are excluded by the query.
        /// </summary>
        public static List<RateCustomerAgentDto> GetRateCustomerAgentList(long idRate)
        {
            string key = $"{idRate}";
            object obj = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetRateCustomerAgentList, key);
            if (obj != null && obj is List<RateCustomerAgentDto>)
            {
                return (List<RateCustomerAgentDto>)obj;
            }
            List<RateCustomerAgentDto> lst = new List<RateCustomerAgentDto>();
            RateCustomerAgentQuery query = new RateCustomerAgentQuery();

            query.Where(query.IdRate == idRate, query.RateCustomerAgentStatus == RateCustomerAgentStatus.Active.ToInt(), query.CustomerAgentIdClient.IsNotNull());
            RateCustomerAgentCollection coll = new RateCustomerAgentCollection();
            coll.Load(query);

            foreach (RateCustomerAgent entity in coll)
            {
                RateCustomerAgentDto item = new RateCustomerAgentDto();
                item.CustomerAgentIdClient = entity.CustomerAgentIdClient.GetValueOrDefault(0);
                // Only an exact Customer value maps to Customer; every other limit value,
                // including null, becomes Agent.
                item.CustomerAgentType = entity.CustomerAgentLimit == CustomerAgentLimit.Customer.ToInt() ? CustomerAgentLimit.Customer : CustomerAgentLimit.Agent;
                lst.Add(item);
            }
            CacheGlobal.Instance.AddToCache(CacheKeys.GetRateCustomerAgentList, lst, 120, key);
            return lst;
        }
        #endregion Customer and Agent
        #region Rate Calculations
        /// <summary>
        /// Applies either a margin or a markup to a rate. With marginCalc, rate 100 and 0.2 give
        /// 100 / 0.8 = 125. Without it, the same inputs give 100 + 20 = 120.
        /// </summary>
        public static decimal GetRateWithMargin(decimal rate, decimal markupMarginRate, bool marginCalc)
        {
            // A rate of exactly 1 would divide by zero in margin mode, so it falls through to
            // markup; 100 then becomes 200.
            if (marginCalc && markupMarginRate != 1)
                return rate / (1 - markupMarginRate);
            return rate + (rate * markupMarginRate);
        }
        #endregion Rate Calculations
        #region Shadow Margin
        /// <summary>
        /// Reads a schedule's default shadow margin and its margin-calculation flag. The result is
        /// cached only when the schedule exists; otherwise a new DTO with nothing assigned is
        /// returned and the next call queries again.
        /// </summary>
        public static MarkupMarginDto GetRateScheduleShadowMargin(long idRateSchedule)
        {
            string key = $"{idRateSchedule}";
            object obj = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetRateScheduleShadowMargin, key);
            if (obj != null && obj is MarkupMarginDto)
            {
                return (MarkupMarginDto)obj;
            }
            MarkupMarginDto markup = new MarkupMarginDto();
            RateSchedule rateSchedule = new RateSchedule();
            if (rateSchedule.LoadByPrimaryKey(idRateSchedule))
            {
                // A null margin becomes 0 and a null flag becomes false, so GetRateWithMargin then
                // returns the rate unchanged.
                markup.MarkupMarginRate = rateSchedule.RateScheduleShadowDefaultMargin.GetValueOrDefault(0);
                markup.MarginCalc = rateSchedule.RateScheduleMarginCalculation.GetValueOrDefault(false);
                CacheGlobal.Instance.AddToCache(CacheKeys.GetRateScheduleShadowMargin, markup, 120, key);
            }
            return markup;
        }
        #endregion Shadow Margin

        #region Rate Override

        /// <summary>
        /// Returns the override as text formatted by TrimZeroWithMinMax with at most four decimals,
        /// or an empty string when GetOverrideRate gives 0, which stands for no override.
        /// </summary>
        public static string GetOverrideRateString(long idClient, long idRateSchedule, Guid uniqueId)
        {
            decimal val = GetOverrideRate(idClient, idRateSchedule, uniqueId);
            if (val != 0)
            {
                return val.TrimZeroWithMinMax(maxDecimalLimit: 4);
            }
            return string.Empty;
        }

        public static decimal GetOverrideRate(long idClient, long idRateSchedule, Guid uniqueId)
        {
            // A non-positive schedule id returns 0 without any query.
            if (idRateSchedule <= 0)
            {
                return 0;
            }


            RateServicePriceRowOverrideQuery query = new RateServicePriceRowOverrideQuery();

            // Only Active override rows for this client, schedule and row Guid are considered.
            query.Where(query.IdClient == idClient, query.IdRateSchedule == idRateSchedule, query.RateServicePriceRowUniqueOverride == uniqueId, query.RateServicePriceRowOverrideStatus == RateServicePriceRowOverrideStatus.Active.ToInt());
            RateServicePriceRowOverrideCollection coll = new RateServicePriceRowOverrideCollection();
            coll.Load(query);

            // Only the first loaded row is read. A null or zero rate there gives 0, which callers
            // cannot tell apart from having no row at all.
            if (coll.Count > 0)
            {
                if (coll[0].RateServicePriceRowOverrideRate.GetValueOrDefault(0) != 0)
                    return coll[0].RateServicePriceRowOverrideRate.GetValueOrDefault(0);
            }
            return 0;
        }
        #endregion Rate Override
        #region Rate Override For Shadow
        /// <summary>
        /// Creates, updates or soft-deletes the override for a schedule row from user text. Text
        /// that ToDecimal cannot parse, with -999 as the fallback, clears the override. An input of
        /// exactly -999 is treated the same way as unparsable text.
        /// </summary>
        public static void UpdateRateOverrideForShadow(long idClient, long idRateSchedule, Guid uniqueId, string rate)
        {
            RateServicePriceRowOverrideQuery query = new RateServicePriceRowOverrideQuery();
            decimal val;

            // No status filter is applied, so a previously Deleted row is found and reactivated
            // instead of a second row being added.
            query.Where(query.IdClient == idClient, query.IdRateSchedule == idRateSchedule, query.RateServicePriceRowUniqueOverride == uniqueId);
            RateServicePriceRowOverrideCollection coll = new RateServicePriceRowOverrideCollection();
            coll.Load(query);

            if (coll.Count > 0)
            {
                val = rate.ToDecimal(-999);
                if (val != -999)
                {
                    // Only the first matching row is changed; it is set Active with the new rate.
                    coll[0].RateServicePriceRowOverrideStatus = RateServicePriceRowOverrideStatus.Active.ToInt();
                    coll[0].RateServicePriceRowOverrideRate = val;
                }
                else
                {
                    // Clearing keeps the row but nulls its rate and marks it Deleted.
                    // GetOverrideRate then ignores it because it reads only Active rows.
                    coll[0].RateServicePriceRowOverrideRate = null;
                    coll[0].RateServicePriceRowOverrideStatus = RateServicePriceRowOverrideStatus.Deleted.ToInt();
                }
            }
            else
            {
                val = rate.ToDecimal(-999);
                // With no existing row and unparsable text, nothing is added and Save has nothing
                // new to write.
                if (val != -999)
                {
                    RateServicePriceRowOverride entity = coll.AddNew();
                    entity.RateServicePriceRowUniqueOverride = uniqueId;
                    entity.RateServicePriceRowOverrideRate = val;
                    entity.IdRateSchedule = idRateSchedule;
                    entity.RateServicePriceRowOverrideStatus = RateServicePriceRowOverrideStatus.Active.ToInt();
                    entity.IdClient = idClient;
                }
            }
            // Save writes the update or the new row built above.
            coll.Save();

        }
        #endregion  Rate Override For Shadow

        #region Title
        /// <summary>
        /// Title of a rate, cached for 360 under the rate id. A missing rate returns an empty
        /// string that is not cached.
        /// </summary>
        public static string GetRateTitle(long idRate)
        {
            string key = $"{idRate}";
            object obj = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetRateTitle, key);
            if (obj != null && obj is string)
            {
                return (string)obj;
            }
            BusinessObjects.Rate rate = new BusinessObjects.Rate();

            string rateTitle = string.Empty;
            if (rate.LoadByPrimaryKey(idRate))
            {
                rateTitle = rate.RateTitle;
                CacheGlobal.Instance.AddToCache(CacheKeys.GetRateTitle, rateTitle, 360, key);
            }
            return rateTitle;
        }
        #endregion Title
        #region Rate Check Things
        /// <summary>
        /// True when the request URL or, failing that, the referrer ends with "/base", ignoring
        /// case. ToString includes any query string, so "/rates/base?x=1" does not match.
        /// </summary>
        public static bool IsBaseRateView(HttpContextBase context)
        {
            if (context == null || context.Request == null)
            {
                return false;
            }
            bool isAccessed = false;
            if (context.Request.Url != null)
            {
                isAccessed = context.Request.Url.ToString().ToLower().EndsWith("/base");
            }
            if (!isAccessed && context.Request.UrlReferrer != null)
            {
                isAccessed = context.Request.UrlReferrer.ToString().ToLower().EndsWith("/base");
            }
            return isAccessed;
        }
        /* This method finds if the rate in the UI is matching with the rate that customer has*/
        public static bool GetIsIdRateLinkedToClient(long idRate, long idClient)
        {
            // The key combines both ids, so each rate and client pair is cached separately.
            string key = $"{idRate}_{idClient}";
            object obj = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetIsIdRateLinkedToClient, key);
            if (obj != null && obj is bool)
            {
                return (bool)obj;
            }
            bool isSuccess = false;

            RateScheduleQuery query = new RateScheduleQuery("q1");

            // The rate counts as linked when the client has at least one active schedule whose
            // transaction-linked rate is this rate. A false result is cached as well.
            query.Where(query.IdClient == idClient, query.RateScheduleTransLinkedIdRate == idRate, query.RateScheduleStatus == RateScheduleStatus.Active.ToInt());
            if (query.GetRecordCount() > 0)
            {
                isSuccess = true;
            }
            CacheGlobal.Instance.AddToCache(CacheKeys.GetIsIdRateLinkedToClient, isSuccess, 120, key);
            return isSuccess;
        }
        #endregion Rate Check Things
        #region Idrate Schedule Current
        /// <summary>
        /// Finds the schedule id to use for a rate. The first choice is an active schedule running
        /// today, with the end date exclusive. Otherwise it takes the active schedule with the
        /// latest start date, or 0 when there is none. The 0 result is cached too.
        /// </summary>
        public static long GetRateScheduleCurrentFromIdRate(long idRate)
        {
            string key = $"{idRate}";
            object obj = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetRateScheduleCurrentFromIdRate, key);
            if (obj != null && obj is long)
            {
                return (long)obj;
            }
            long idRateSchedule = 0;
            RateScheduleQuery query = new RateScheduleQuery("q1");

            query.Select(query.IdRateSchedule);
            query.Where(
                query.IdRate == idRate,
                query.RateScheduleStatus == RateScheduleStatus.Active.ToInt(),
                query.RateScheduleStartDate <= DateTime.Today,
                query.RateScheduleEndDate > DateTime.Today);

            // The fallback ignores dates entirely, so a schedule that has ended or has not yet
            // started can be returned.
            if (query.GetRecordCount() <= 0)
            {
                query = new RateScheduleQuery("q1");
                query.Select(query.IdRateSchedule);
                query.Where(query.IdRate == idRate, query.RateScheduleStatus == RateScheduleStatus.Active.ToInt());
                query.OrderBy(query.RateScheduleStartDate.Descending);
            }

            RateScheduleCollection coll = new RateScheduleCollection();
            coll.Load(query);

            if (coll.Count > 0)
            {
                idRateSchedule = coll[0].IdRateSchedule;
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.GetRateScheduleCurrentFromIdRate, idRateSchedule, 120, key);
            return idRateSchedule;
        }


        /// <summary>
        /// Same selection as GetRateScheduleCurrentFromIdRate, applied to the shadow rate named on
        /// the given schedule. A null shadow rate becomes IdRate 0. The result is cached only when
        /// the starting schedule exists; a missing schedule returns 0 uncached.
        /// </summary>
        public static long GetRateScheduleCurrentShadowIdRateSchedule(long idRateSchedule)
        {
            string key = $"{idRateSchedule}";
            object obj = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetRateScheduleIsAShadowRate, key);
            if (obj != null && obj is long)
            {
                return (long)obj;
            }
            RateSchedule schedule = new RateSchedule();
            long idResultRateSchedule = 0;
            if (schedule.LoadByPrimaryKey(idRateSchedule))
            {
                RateScheduleQuery query = new RateScheduleQuery("q1");
                query.Select(query.IdRateSchedule);
                query.Where(query.IdRate == schedule.RateScheduleShadowIdRate.GetValueOrDefault(0), query.RateScheduleStatus == RateScheduleStatus.Active.ToInt(), query.RateScheduleStartDate <= DateTime.Today, query.RateScheduleEndDate > DateTime.Today);

                if (query.GetRecordCount() <= 0)
                {
                    query = new RateScheduleQuery("q1");
                    query.Select(query.IdRateSchedule);
                    query.Where(query.IdRate == schedule.RateScheduleShadowIdRate.GetValueOrDefault(0), query.RateScheduleStatus == RateScheduleStatus.Active.ToInt());
                    query.OrderBy(query.RateScheduleStartDate.Descending);
                }

                RateScheduleCollection coll = new RateScheduleCollection();
                coll.Load(query);

                if (coll.Count > 0)
                {
                    idResultRateSchedule = coll[0].IdRateSchedule;
                }
                CacheGlobal.Instance.AddToCache(CacheKeys.GetRateScheduleIsAShadowRate, idResultRateSchedule, 120, key);
            }
            return idResultRateSchedule;
        }
        #endregion Idrate Schedule Current
        #region Id Rate Zone
        /// <summary>
        /// Loads and caches the whole Rate entity under its id. A missing rate returns null, which
        /// is not cached, so the next call queries again.
        /// </summary>
        public static BusinessObjects.Rate GetRateIdZoneMaster(long idRate)
        {
            string key = $"{idRate}";
            object obj = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetRateIdZoneMaster, key);
            if (obj != null && obj is BusinessObjects.Rate)
            {
                return (BusinessObjects.Rate)obj;
            }

            BusinessObjects.Rate rate = new BusinessObjects.Rate();

            if (rate.LoadByPrimaryKey(idRate))
            {
                CacheGlobal.Instance.AddToCache(CacheKeys.GetRateIdZoneMaster, rate, 120, key);
                return rate;
            }
            return null;
        }
        #endregion Id Rate Zone

        #region New Rate Functions
        /// <summary>
        /// Delegates to the four-argument overload, passing null as the last argument.
        /// </summary>
        public static List<GetListOfPossibleRateScheduleResult> GetListOfPossibleRateSchedules(long idClient, long customerAgentIdClient, DateTime date)
        {
            return GetListOfPossibleRateSchedules(idClient, customerAgentIdClient, date, null);
        }
        #endregion #New Rate Functions
    }

}
