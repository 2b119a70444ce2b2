/*
 * Resolves shadow-linked rate schedules into pickup, delivery and linehaul legs. It also maps rate
 * types to a customer or agent limit, finds or prepares customer/agent links for rates and levies,
 * and soft-deletes and realigns dated schedule rows. LookForLinkedRateSchedules follows each
 * shadow schedule to the target rate's active schedule for the client and date. It then picks a
 * service level, builds a RateServiceCalculatorHelper and files the result by link type. Neither
 * Add method saves anything, so callers must persist the entity they get back. The delete and
 * check methods load rows ordered by start date and rewrite end dates so each row ends the day
 * before the next one starts.
 */
using System;
using System.Collections.Generic;
using BusinessObjects;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance;

public partial class RateHelper
{
    /// <summary>
    /// Builds one result from all shadow schedules in the list, filling its pickup, delivery and
    /// linehaul slots. A slot stays null when no candidate passes every check, and an empty input
    /// list gives a result with every slot null.
    /// </summary>
    private static GetListOfPossibleRateScheduleResult LookForLinkedRateSchedules(List<RateSchedule> rateScheduleList, RateServiceRequestDto input, long idClient, DateTime date)
    {
        var list = new GetListOfPossibleRateScheduleResult();
        foreach (var rateSchedule in rateScheduleList)
        {
            // Only schedules that point at another rate through a positive shadow id are followed.
            // All others are skipped.
            if (rateSchedule.RateScheduleShadowIdRate.GetValueOrDefault() > 0)
            {
                //found it
                var querySchedule = new RateScheduleQuery("q1");
                // The target schedule must belong to the same client and the shadowed rate, be
                // active, and have the date fall inside its start and end dates, both inclusive.
                querySchedule.Where(querySchedule.IdClient.Equal(idClient),
                    querySchedule.IdRate.Equal(rateSchedule.RateScheduleShadowIdRate.GetValueOrDefault()),
                    querySchedule.RateScheduleStartDate.LessThanOrEqual(date),
                    querySchedule.RateScheduleEndDate.GreaterThanOrEqual(date),
                    querySchedule.RateScheduleStatus.Equal((int)RateScheduleStatus.Active)
                );
                RateScheduleCollection collectionSchedule = new RateScheduleCollection();
                collectionSchedule.Load(querySchedule);

                if (collectionSchedule.Count > 0)
                {
                    // Only the first loaded row is used. The query sets no order, so if several
                    // active schedules overlap the date, nothing here decides which one wins.
                    var schedule = collectionSchedule[0];


                    // The linked rate counts only if it has a positive zone master id. A null rate
                    // or a missing zone master silently drops this shadow schedule.
                    var rate = RateHelper.GetRateIdZoneMaster(schedule.IdRate.GetValueOrDefault());
                    if (rate != null)
                    {
                        if (rate.IdZoneMaster.GetValueOrDefault() > 0)
                        {
                            // A shadow schedule with no stored link type is treated as
                            // PickupOrDelivery.
                            var rateLinkType = rateSchedule.RateShadowLinkedRateType
                                                .GetValueOrDefault((int)RateLinkType.PickupOrDelivery)
                                                .ToEnum<RateLinkType>();

                            // A null service type means none matched the input, so only the
                            // schedule's default service level is accepted below.
                            var serviceType =
                                ConsignmentServiceTypeHelper.GetConsignmentServiceType(idClient, input.ServiceType);

                            var queryScheduleService = new RateServiceLevelQuery();
                            queryScheduleService.Where(
                                queryScheduleService.IdRateSchedule.Equal(schedule.IdRateSchedule),
                                queryScheduleService.RateServiceLevelStatus.Equal((int)RateServiceLevelStatus.Active));
                            if (serviceType == null)
                            {
                                queryScheduleService.Where(queryScheduleService.RateServiceLevelDefault.Equal(true));
                            }
                            else
                            {
                                // The subquery collects ids of service levels that have an active
                                // row for the resolved service type. A level qualifies if it is
                                // the default or appears in that set.
                                var querySubScheduleService = new RateServiceLevelRowQuery("q56");
                                querySubScheduleService.Select(querySubScheduleService.IdRateServiceLevel);
                                querySubScheduleService.Where(
                                    querySubScheduleService.IdConsignmentServiceType.Equal(serviceType.IdConsignmentServiceType),
                                    querySubScheduleService.RateServiceLevelRowStatus.Equal((int)RateServiceLevelRowStatus.Active));

                                queryScheduleService.Where(queryScheduleService.Or(
                                        queryScheduleService.RateServiceLevelDefault.Equal(true),
                                        queryScheduleService.IdRateServiceLevel.In(querySubScheduleService)
                                    ));
                            }

                            RateServiceLevelCollection collectionScheduleService =
                                new RateServiceLevelCollection();
                            collectionScheduleService.Load(queryScheduleService);

                            // The first loaded service level is used. If both the default and a
                            // type-specific level match, the query sets no order to choose between
                            // them.
                            if (collectionScheduleService.Count > 0)
                            {
                                var listItem = new GetListOfPossibleRateScheduleResult();
                                listItem.RateScheduleToRateFrom = schedule;
                                listItem.ParentShadowSchedule = rateSchedule;
                                // InitRateData must run before the zone fields are read, because
                                // the leg checks below rely on FromIdZoneRating, ToIdZoneRating
                                // and DefaultZoneUsed.
                                var helper = new RateServiceCalculatorHelper(input, listItem, collectionScheduleService[0]);
                                helper.InitRateData();
                                if (rateLinkType == RateLinkType.Linehaul)
                                {
                                    GetListOfPossibleRateScheduleLegResult listItemLeg = new GetListOfPossibleRateScheduleLegResult();
                                    listItemLeg.ParentShadowSchedule = rateSchedule;
                                    // Linehaul legs also require that no default zone was used.
                                    // Unlike the other slots, linehaul is a list, so every
                                    // qualifying linehaul schedule is kept.
                                    if (helper.FromIdZoneRating > 0 && helper.ToIdZoneRating > 0 && !helper.DefaultZoneUsed)
                                    {
                                        listItemLeg.RateServiceLvl = collectionScheduleService[0];
                                        listItemLeg.Helper = helper;
                                        if (list.LinehaulLegRateSchedule == null)
                                        {
                                            list.LinehaulLegRateSchedule = new List<GetListOfPossibleRateScheduleLegResult>();
                                        }
                                        list.LinehaulLegRateSchedule.Add(listItemLeg);
                                    }
                                }
                                else if (rateLinkType == RateLinkType.Pickup)
                                {
                                    var listItemLeg = new GetListOfPossibleRateScheduleLegResult();
                                    listItemLeg.ParentShadowSchedule = rateSchedule;
                                    if (helper.FromIdZoneRating > 0 && helper.ToIdZoneRating > 0)
                                    {
                                        listItemLeg.RateServiceLvl = collectionScheduleService[0];
                                        listItemLeg.Helper = helper;
                                        // Pickup is a single slot, so a later qualifying Pickup
                                        // schedule overwrites an earlier one, including one placed
                                        // there by a PickupOrDelivery schedule.
                                        list.PickupLegRateSchedule = listItemLeg;
                                    }
                                }
                                else if (rateLinkType == RateLinkType.Delivery)
                                {
                                    GetListOfPossibleRateScheduleLegResult listItemLeg = new GetListOfPossibleRateScheduleLegResult();
                                    listItemLeg.ParentShadowSchedule = rateSchedule;
                                    if (helper.FromIdZoneRating > 0 && helper.ToIdZoneRating > 0)
                                    {
                                        listItemLeg.RateServiceLvl = collectionScheduleService[0];
                                        listItemLeg.Helper = helper;
                                        // Delivery is also a single slot, and the last qualifying
                                        // Delivery schedule wins.
                                        list.DeliveryLegRateSchedule = listItemLeg;
                                    }
                                }
                                else if (rateLinkType == RateLinkType.PickupOrDelivery)
                                {
                                    var listItemLeg = new GetListOfPossibleRateScheduleLegResult();
                                    listItemLeg.ParentShadowSchedule = rateSchedule;
                                    if (helper.FromIdZoneRating > 0 && helper.ToIdZoneRating > 0)
                                    {
                                        // PickupOrDelivery fills pickup first, then delivery, and
                                        // is dropped when both are already taken. Two such
                                        // schedules in list order become pickup and then delivery;
                                        // a third is ignored.
                                        if (list.PickupLegRateSchedule == null)
                                        {
                                            listItemLeg.RateServiceLvl = collectionScheduleService[0];
                                            listItemLeg.Helper = helper;
                                            list.PickupLegRateSchedule = listItemLeg;
                                        }
                                        else if (list.DeliveryLegRateSchedule == null)
                                        {
                                            listItemLeg.RateServiceLvl = collectionScheduleService[0];
                                            listItemLeg.Helper = helper;
                                            list.DeliveryLegRateSchedule = listItemLeg;
                                        }
                                    }
                                }


                            }
                        }
                    }
                }
            }
        }

        // The result may be returned with all slots null. Callers must check each slot before
        // using its Helper.
        return list;
    }

    public static CustomerAgentLimit GetRateLevyCardCustomerAgent(RateLevy rateLevy)
    {
        // The levy's stored integer rate type is converted to the enum and mapped by the overload
        // below.
        return GetRateCardCustomerAgent(rateLevy.RateType.ToEnum<RateType>());
    }

    public static CustomerAgentLimit GetRateCardCustomerAgent(Rate rate)
    {
        return GetRateCardCustomerAgent(rate.RateType.ToEnum<RateType>());
    }

    /// <summary>
    /// ProductCustomer and ServiceCustomer map to Customer, and every other rate type maps to
    /// Agent.
    /// </summary>
    public static CustomerAgentLimit GetRateCardCustomerAgent(RateType ratetype)
    {
        if (ratetype == RateType.ProductCustomer || ratetype == RateType.ServiceCustomer)
            return CustomerAgentLimit.Customer;
        else
            return CustomerAgentLimit.Agent;
    }

    /// <summary>
    /// Get Rate Levy of matching client and client agent level
    /// </summary>
    public static RateLevy GetRateLevyByCustomerAgent(long idClient, long customerAgentIdClient, RateType rateType,
        bool activeOnly)
    {
        // The subquery returns ids of levies that have an active link between this client and the
        // given customer or agent. The main query then keeps levies of this client and rate type
        // whose id is in that set.
        var query = new RateLevyQuery("q1");
        var querySchedule = new RateLevyCustomerAgentQuery("q2");
        querySchedule.Select(querySchedule.IdRateLevy);
        querySchedule.Where(querySchedule.IdClient.Equal(idClient),
            querySchedule.CustomerAgentIdClient.Equal(customerAgentIdClient),
            querySchedule.RateLevyCustomerAgentStatus.Equal((int)RateLevyCustomerAgentStatus.Active)
        );
        query.Where(query.IdRateLevy.In(querySchedule), query.IdClient.Equal(idClient),
            query.RateType.Equal((int)rateType));
        // With activeOnly set, only active levies match. Otherwise any status except Deleted
        // matches, so inactive levies are returned too.
        if (activeOnly)
        {
            query.Where(query.RateLevyStatus.Equal((int)RateLevyStatus.Active));
        }
        else
        {
            query.Where(query.RateLevyStatus.NotEqual((int)RateLevyStatus.Deleted));
        }

        RateLevyCollection collection = new RateLevyCollection();
        collection.Load(query);

        if (collection.Count > 0)
        {
            // Only the first match is returned, and the query sets no order. Null means no linked
            // levy exists.
            return collection[0];
        }

        return null;
    }


    /// <summary>
    /// Get Rate of matching client and client agent level
    /// </summary>
    public static Rate GetRatesByCustomerAgent(long idClient, long customerAgentIdClient, RateType rateType,
        bool activeOnly)
    {
        // Same two-step lookup as for levies, using rate customer/agent links. The first match is
        // returned, or null if there is none.
        var query = new RateQuery("q1");
        var querySchedule = new RateCustomerAgentQuery("q2");
        querySchedule.Select(querySchedule.IdRate);
        querySchedule.Where(querySchedule.IdClient.Equal(idClient),
            querySchedule.CustomerAgentIdClient.Equal(customerAgentIdClient),
            querySchedule.RateCustomerAgentStatus.Equal((int)RateCustomerAgentStatus.Active)
        );
        query.Where(query.IdRate.In(querySchedule), query.IdClient.Equal(idClient),
            query.RateType.Equal((int)rateType));
        if (activeOnly)
        {
            query.Where(query.RateStatus.Equal((int)RateStatus.Active));
        }
        else
        {
            query.Where(query.RateStatus.NotEqual((int)RateStatus.Deleted));
        }

        RateCollection collection = new RateCollection();
        collection.Load(query);

        if (collection.Count > 0)
        {
            return collection[0];
        }

        return null;
    }

    public static RateLevyCustomerAgent AddCustomerAgentToRateLevy(long idRateLevy, RateType rateType, long idClient,
        long idCustomerAgent, CustomerAgentLimit customerAgentEnum, long idUser)
    {
        // A positive levy id means the levy already exists, so an earlier link for the same levy,
        // client, agent and limit is looked for first, whatever its status. A zero id always
        // yields a new link.
        if (idRateLevy > 0)
        {
            //existing, check for dupe
            RateLevyCustomerAgentQuery queryDupe = new RateLevyCustomerAgentQuery();
            queryDupe.Where(queryDupe.IdRateLevy.Equal(idRateLevy),
                queryDupe.IdClient.Equal(idClient),
                queryDupe.CustomerAgentIdClient.Equal(idCustomerAgent));
            // Customer filters on the Customer limit; any other value filters on Agent.
            if (customerAgentEnum == CustomerAgentLimit.Customer)
            {
                queryDupe.Where(queryDupe.CustomerAgentLimit.Equal((int)CustomerAgentLimit.Customer));
            }
            else
            {
                queryDupe.Where(queryDupe.CustomerAgentLimit.Equal((int)CustomerAgentLimit.Agent));
            }
            RateLevyCustomerAgentCollection collectionDupe = new RateLevyCustomerAgentCollection();
            collectionDupe.Load(queryDupe);
            if (collectionDupe.Count > 0)
            {
                // A found link is reactivated in memory and returned without being saved. This
                // keeps one row per combination instead of adding a duplicate.
                collectionDupe[0].RateLevyCustomerAgentStatus = (int)RateLevyCustomerAgentStatus.Active;
                return collectionDupe[0];
            }
        }

        //new
        var rateLevyCustomerAgent = new RateLevyCustomerAgent();
        // The new link is built but not saved; it is active and stamped with the creating user.
        rateLevyCustomerAgent.IdClient = idClient;
        rateLevyCustomerAgent.RateLevyCustomerAgentCreatedIdUser = idUser;
        // The created date is recorded in UTC.
        rateLevyCustomerAgent.RateLevyCustomerAgentCreatedDate = DateTime.UtcNow;
        rateLevyCustomerAgent.RateLevyCustomerAgentStatus = (int)RateLevyCustomerAgentStatus.Active;
        rateLevyCustomerAgent.CustomerAgentIdClient = idCustomerAgent;
        rateLevyCustomerAgent.CustomerAgentLimit = (int)customerAgentEnum;
        // The levy id is copied as given, so a zero id leaves the link without a stored levy.
        rateLevyCustomerAgent.IdRateLevy = idRateLevy;
        return rateLevyCustomerAgent;
    }

    public static RateCustomerAgent AddCustomerAgentToRate(long idRate, RateType rateType, long idClient,
        long idCustomerAgent, CustomerAgentLimit customerAgentEnum)
    {
        // An agent may be linked to only one non-deleted rate of a given type. If the agent
        // already belongs to another rate, including an inactive one, null is returned and nothing
        // is built. For example, with the agent on rate 10, adding it to rate 12 returns null,
        // while adding it to rate 10 goes on to the duplicate check.
        var existingCustomerAgentForRate = GetRatesByCustomerAgent(idClient, idCustomerAgent, rateType, false);
        if (existingCustomerAgentForRate != null && existingCustomerAgentForRate.IdRate != idRate)
            return null;

        // As with levies, only an existing rate is searched for a prior link, which is then
        // reactivated in memory and returned unsaved.
        if (idRate > 0)
        {
            //existing, check for dupe
            RateCustomerAgentQuery queryDupe = new RateCustomerAgentQuery();
            queryDupe.Where(queryDupe.IdRate.Equal(idRate),
                queryDupe.IdClient.Equal(idClient),
                queryDupe.CustomerAgentIdClient.Equal(idCustomerAgent));
            if (customerAgentEnum == CustomerAgentLimit.Customer)
            {
                queryDupe.Where(queryDupe.CustomerAgentLimit.Equal((int)CustomerAgentLimit.Customer));
            }
            else
            {
                queryDupe.Where(queryDupe.CustomerAgentLimit.Equal((int)CustomerAgentLimit.Agent));
            }

            RateCustomerAgentCollection collectionDupe = new RateCustomerAgentCollection();
            collectionDupe.Load(queryDupe);
            if (collectionDupe.Count > 0)
            {
                collectionDupe[0].RateCustomerAgentStatus = (int)RateCustomerAgentStatus.Active;
                return collectionDupe[0];
            }
        }

        //new
        var rateCustomerAgent = new RateCustomerAgent();
        // A new link is built without a creator or created date, unlike levy links, and is not
        // saved.
        rateCustomerAgent.IdClient = idClient;
        rateCustomerAgent.RateCustomerAgentStatus = (int)RateCustomerAgentStatus.Active;
        rateCustomerAgent.CustomerAgentIdClient = idCustomerAgent;
        rateCustomerAgent.CustomerAgentLimit = (int)customerAgentEnum;
        rateCustomerAgent.IdRate = idRate;
        return rateCustomerAgent;
    }

    /// <summary>
    /// Soft-deletes one levy rate and closes the gap it leaves. It returns true even when no row
    /// matched the two ids.
    /// </summary>
    public static bool DeleteRateLevyRate(long idRateLevy, long idRateLevyRate)
    {
        RateLevyRateQuery query = new RateLevyRateQuery();
        query.Where(query.IdRateLevy.Equal(idRateLevy), query.IdRateLevyRate.Equal(idRateLevyRate));
        RateLevyRateCollection collection = new RateLevyRateCollection();
        collection.Load(query);
        if (collection.Count > 0)
        {
            collection[0].RateLevyRateStatus = (int)RateLevyRateStatus.Deleted;
            // The deleted status is saved before the reload so that the status filter below leaves
            // the row out.
            collection[0].Save();

            query = new RateLevyRateQuery();
            query.Where(query.IdRateLevy.Equal(idRateLevy),
                query.RateLevyRateStatus.NotEqual((int)RateLevyRateStatus.Deleted));
            // Remaining rows are sorted by start date, and each row's end date becomes the day
            // before the next row's start. For example, with rows starting on days 1, 40 and 90,
            // deleting the day-40 row makes the first row end on day 89. The last row keeps its
            // end date.
            query.OrderBy(query.RateLevyRateStartDate.Ascending);
            collection = new RateLevyRateCollection();
            collection.Load(query);

            RateLevyRate item = null;
            foreach (var schedule in collection)
            {
                if (item != null)
                {
                    item.RateLevyRateEndDate = schedule.RateLevyRateStartDate.AddDays(-1);
                }

                item = schedule;
            }

            // All realigned rows are saved together, including any whose end date did not change.
            collection.Save();
        }

        return true;
    }

    /// <summary>
    /// Same delete-then-realign rule as for levy rates, applied to the rate's parent schedules;
    /// shadow schedules are not realigned. Returns true even when no row matched.
    /// </summary>
    public static bool DeleteRateSchedule(long idRate, long idRateSchedule)
    {
        RateScheduleQuery query = new RateScheduleQuery();
        query.Where(query.IdRate.Equal(idRate), query.IdRateSchedule.Equal(idRateSchedule));
        RateScheduleCollection collection = new RateScheduleCollection();
        collection.Load(query);
        if (collection.Count > 0)
        {
            collection[0].RateScheduleStatus = (int)RateScheduleStatus.Deleted;
            collection[0].Save();

            // Only parent rows, those with no shadow rate id, are realigned here.
            query = new RateScheduleQuery();
            query.Where(query.IdRate.Equal(idRate),
                query.RateScheduleStatus.NotEqual((int)RateScheduleStatus.Deleted),
                query.RateScheduleShadowIdRate.IsNull());
            query.OrderBy(query.RateScheduleStartDate.Ascending);
            collection = new RateScheduleCollection();
            collection.Load(query);

            RateSchedule item = null;
            foreach (var schedule in collection)
            {
                if (item != null)
                {
                    item.RateScheduleEndDate = schedule.RateScheduleStartDate.AddDays(-1);
                }

                item = schedule;
            }

            collection.Save();
        }

        return true;
    }

    /// <summary>
    /// Repairs the dates of a rate's parent schedules after the schedule with the given id was
    /// edited. The edited schedule keeps its dates and its neighbours are moved to fit around it.
    /// </summary>
    public static void CheckRateScheduleRateDates(long idRate, long idRateSchedule)
    {
        RateScheduleQuery query = new RateScheduleQuery();
        // Unlike the other queries here, this one is set to ReadWriteDb before loading.
        query.ReadWriteDb();
        //only parent dates
        query.Where(query.IdRate.Equal(idRate),
            query.RateScheduleStatus.NotEqual((int)RateScheduleStatus.Deleted),
            query.RateScheduleShadowIdRate.IsNull());
        query.OrderBy(query.RateScheduleStartDate.Ascending);
        RateScheduleCollection collection = new RateScheduleCollection();
        collection.Load(query);
        RateSchedule rateSchedule = null;
        foreach (var schedule in collection)
        {
            // A schedule that ends before it starts is first given an end one day after its start.
            if (schedule.RateScheduleEndDate < schedule.RateScheduleStartDate)
            {
                schedule.RateScheduleEndDate = schedule.RateScheduleStartDate.AddDays(1);
            }

            if (rateSchedule != null)
            {
                // When the previous row is the edited schedule, the current row's start is pushed
                // to the day after the edited row ends. Otherwise the previous row is trimmed to
                // end the day before the current row starts. For example, with A on days 1–50,
                // edited B on days 40–80 and C on days 70–100, A ends on day 39 and C starts on
                // day 81.
                if (rateSchedule.IdRateSchedule == idRateSchedule)
                {
                    schedule.RateScheduleStartDate = rateSchedule.RateScheduleEndDate.AddDays(1);
                }
                else
                {
                    rateSchedule.RateScheduleEndDate = schedule.RateScheduleStartDate.AddDays(-1);
                }
            }

            rateSchedule = schedule;
        }

        if (rateSchedule != null)
        {
            // The last schedule is left open-ended. If it ends less than a year from today, its
            // end moves to twenty years from today.
            if (rateSchedule.RateScheduleEndDate < DateTime.Today.AddYears(1))
            {
                rateSchedule.RateScheduleEndDate = DateTime.Today.AddYears(20);
            }
        }

        collection.Save();
    }

    /// <summary>
    /// Applies the same end-date realignment used after a levy rate delete, without deleting
    /// anything. No edited row takes priority, inverted ranges are not repaired, and the last row
    /// keeps its end date.
    /// </summary>
    public static void CheckRateLevyRateDates(long idRateLevy)
    {
        RateLevyRateQuery query = new RateLevyRateQuery();
        query.Where(query.IdRateLevy.Equal(idRateLevy),
            query.RateLevyRateStatus.NotEqual((int)RateLevyRateStatus.Deleted));
        query.OrderBy(query.RateLevyRateStartDate.Ascending);
        RateLevyRateCollection collection = new RateLevyRateCollection();
        collection.Load(query);

        RateLevyRate item = null;
        foreach (var schedule in collection)
        {
            if (item != null)
            {
                item.RateLevyRateEndDate = schedule.RateLevyRateStartDate.AddDays(-1);
            }

            item = schedule;
        }

        collection.Save();
    }
}
