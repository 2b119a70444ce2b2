/*
 * Builds and caches, per client, a summary of each driver's outstanding pickup and delivery jobs
 * grouped by location, with a colour code per consignment. It also provides the operations that
 * change that picture: assigning a consignment to a driver, releasing pending assignments,
 * cancelling open assignments and placing a job in a driver's sort order. The summary builder and
 * the release and complete methods share one global lock and one cache key per client, so an
 * invalidation waits for any build in progress. Assignment and cancellation also clear the
 * per-driver and per-consignment cache entries that other readers use.
 */
using System;
using BusinessObjects;
using EntitySpaces.DynamicQuery;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance;

/// <summary>
/// Mixes static helpers with instance methods. The class declares no fields, so a fresh instance
/// per call carries no state.
/// </summary>
public class ConsignmentOnDeviceHelper
{
    /// <summary>
    /// Returns two maps for a client: driver id to that driver's location summary, and consignment
    /// id to a colour code. Both are read from cache first and rebuilt under a per-client global
    /// lock when either is empty. A client with no outstanding jobs caches empty maps, so every
    /// call for that client rebuilds.
    /// </summary>
    public static GetDriverOutstandingSummaryResultDto GetDriverOutstandingSummary(long idClient)
    {
        var returnData = new GetDriverOutstandingSummaryResultDto();
            
        // The key is the bare client id. The release and complete methods build the same text with
        // idClient.ToString(), so they lock and invalidate the same entry.
        var cacheKey = $"{idClient}";

        var cachedObject = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetDriverOutstandingSummary, cacheKey);
        // A cached object of any other type is ignored, which leaves the corresponding map at the
        // result DTO's default.
        if (cachedObject != null && cachedObject is Dictionary<long, PickupAllocation3DriverInfoDto>)
        {
            returnData.UserData = (Dictionary<long, PickupAllocation3DriverInfoDto>)cachedObject;
        }

        cachedObject = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetDriverOutstandingSummary2, cacheKey);
        if (cachedObject != null && cachedObject is Dictionary<long, int>)
        {
            returnData.ConColorData = (Dictionary<long, int>)cachedObject;
        }

        // The cached result is used only when both maps are non-empty; one populated map on its
        // own is not enough.
        if (returnData.ConColorData.Count > 0 && returnData.UserData.Count > 0)
        {
            return returnData;
        }

        // After the lock is taken, the cache is read again. Callers that queued behind a running
        // build then reuse what that build cached instead of querying again.
        GeneralHelper.ObtainGlobalLock(GlobalLocks.GetDriverOutstandingSummary, cacheKey, 3, 3);
        var result = new Dictionary<long, PickupAllocation3DriverInfoDto>();
        var idConComplete = new Dictionary<long, int>();
        try
        {
            cachedObject = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetDriverOutstandingSummary, cacheKey);
            if (cachedObject != null && cachedObject is Dictionary<long, PickupAllocation3DriverInfoDto>)
            {
                returnData.UserData = (Dictionary<long, PickupAllocation3DriverInfoDto>)cachedObject;
            }

            cachedObject = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetDriverOutstandingSummary2, cacheKey);
            if (cachedObject != null && cachedObject is Dictionary<long, int>)
            {
                returnData.ConColorData = (Dictionary<long, int>)cachedObject;
            }

            if (returnData.ConColorData.Count > 0 && returnData.UserData.Count > 0)
            {
                return returnData;
            }

            //companys each user
            var customerClientLoginMapQ = new CustomerClientLoginMapQuery("q2");
            // User-client ids found in this login map are excluded from the user list below
            // through NotIn.
            customerClientLoginMapQ.Select(customerClientLoginMapQ.IdUserClient);
                
            var userClientQ = new UserClientQuery("q");
            // Active users of this client whose mobile flag is either unset or true. The select
            // list supplies user ids for the IN filter on cons2BQ.
            userClientQ.Where(
                userClientQ.IdClient == idClient,
                userClientQ.Status == UserClientStatus.Active.ToInt(),
                userClientQ.Or(userClientQ.UserClientMobileEnabled.IsNull(), userClientQ.UserClientMobileEnabled == true)
            );
            userClientQ.Where(userClientQ.IdUserClient.NotIn(customerClientLoginMapQ));
            userClientQ.Select(userClientQ.IdUser);
                
            //find id's of custs consignments on device
            var consignmentQ = new ConsignmentQuery("q71");
            var consignmentOnDeviceQ = new ConsignmentOnDeviceQuery("q12");
            var consignmentPodQ = new ConsignmentPodQuery("q13");
            // Consignments must have both a device row and a POD; the where clause below also
            // requires both to belong to the same user.
            consignmentQ.InnerJoin(consignmentOnDeviceQ).On(consignmentQ.IdConsignment == consignmentOnDeviceQ.IdConsignment);
            consignmentQ.InnerJoin(consignmentPodQ).On(consignmentOnDeviceQ.IdConsignment == consignmentPodQ.IdConsignment);
            // Pickup requests dated within the last 14 days that are not cancelled and were not
            // created as consolidation, prepaid top-up or manifest link.
            consignmentQ.Where(
                consignmentQ.IdClient == idClient,
                consignmentQ.ConsignmentDate > DateTime.UtcNow.AddDays(-14),
                consignmentQ.ConsignmentStatus != DortaNix.Common.Enumerator.ConsignmentStatus.Cancelled.ToString(),
                consignmentQ.IsPickupRequest == true,
                consignmentOnDeviceQ.IdUser == consignmentPodQ.IdUser,
                consignmentQ.ConsignmentCreatedType != DortaNix.Common.Enumerator.ConsignmentCreatedType.PickupConsolidation.ToInt(),
                consignmentQ.ConsignmentCreatedType != DortaNix.Common.Enumerator.ConsignmentCreatedType.PrepaidTopup.ToInt(),
                consignmentQ.ConsignmentCreatedType != DortaNix.Common.Enumerator.ConsignmentCreatedType.ManifestLink.ToInt()
            );
            // A single column is selected because this query is embedded as an IN subquery in
            // cons2Q. It is re-selected with POD columns only after every query that embeds it has
            // been loaded.
            consignmentQ.Select(consignmentQ.IdConsignment);

            var cons2Q = new ConsignmentOnDeviceQuery("q6");
            // All device rows, for any user and any status, of the recent POD'd pickups found
            // above.
            cons2Q.Where(cons2Q.IdConsignment.In(consignmentQ));
            cons2Q.Select(cons2Q.IdConsignment);
            var cons2BQ = new ConsignmentOnDeviceQuery("q6B");
            // This client's device rows for mobile-enabled users whose status is Active,
            // PendingManual or Inactive. Cancelled rows never enter this set.
            cons2BQ.Where(
                cons2BQ.IdClient == idClient,
                cons2BQ.IdUser.In(userClientQ),
                cons2BQ.Or(
                    cons2BQ.Status == DortaNix.Common.Enumerator.ConsignmentOnDeviceStatus.Active.ToInt(),
                    cons2BQ.Status == DortaNix.Common.Enumerator.ConsignmentOnDeviceStatus.PendingManual.ToInt(),
                    cons2BQ.Status == DortaNix.Common.Enumerator.ConsignmentOnDeviceStatus.Inactive.ToInt())
            );
            cons2BQ.Select(cons2BQ.IdConsignment);

            var consignmentQ2 = new ConsignmentQuery("q7");
            var suburbQ = new SuburbsQuery("q8");
            var suburbQ2 = new SuburbsQuery("q9");
            var clientQ = new ClientQuery("q10");
            consignmentQ2.LeftJoin(suburbQ).On(consignmentQ2.SenderIdSuburb == suburbQ.IdSuburb);
            consignmentQ2.LeftJoin(suburbQ2).On(consignmentQ2.ReceiverIdSuburb == suburbQ2.IdSuburb);
            consignmentQ2.LeftJoin(clientQ).On(consignmentQ2.ConsignCustomerIdClient == clientQ.IdClient);
            // Loads the consignments in either device set that are not in a finished or cancelled
            // state and not of the three excluded created types.
            consignmentQ2.Where(
                consignmentQ2.Or(
                    consignmentQ2.IdConsignment.In(cons2Q),
                    consignmentQ2.IdConsignment.In(cons2BQ)
                ),
                consignmentQ2.ConsignmentCreatedType != DortaNix.Common.Enumerator.ConsignmentCreatedType.PickupConsolidation.ToInt(),
                consignmentQ2.ConsignmentCreatedType != DortaNix.Common.Enumerator.ConsignmentCreatedType.PrepaidTopup.ToInt(),
                consignmentQ2.ConsignmentCreatedType != DortaNix.Common.Enumerator.ConsignmentCreatedType.ManifestLink.ToInt(),
                consignmentQ2.ConsignmentStatus != DortaNix.Common.Enumerator.ConsignmentStatus.Cancelled.ToString(),
                consignmentQ2.ConsignmentStatus != DortaNix.Common.Enumerator.ConsignmentStatus.Completed.ToString(),
                consignmentQ2.ConsignmentStatus != DortaNix.Common.Enumerator.ConsignmentStatus.AdministrationComplete.ToString(),
                consignmentQ2.ConsignmentStatus != DortaNix.Common.Enumerator.ConsignmentStatus.CompleteReturnToSender.ToString(),
                consignmentQ2.ConsignmentStatus != DortaNix.Common.Enumerator.ConsignmentStatus.PickupFutileCompleted.ToString()
            );
            // The suburb and client-name columns come from left joins. They are read back later by
            // their aliases through GetColumn, and the read supplies an empty string when the
            // value is missing.
            consignmentQ2.Select(
                consignmentQ2.IdConsignment,
                consignmentQ2.ConsignCustomerIdClient,
                consignmentQ2.ConsignmentStatus,
                consignmentQ2.SenderName,
                consignmentQ2.SenderIdSuburb,
                consignmentQ2.SenderIdAddressPoint,
                consignmentQ2.ReceiverName,
                consignmentQ2.ReceiverIdAddressPoint,
                consignmentQ2.ReceiverIdSuburb,
                consignmentQ2.ConsignmentDescDisplaySummary,
                consignmentQ2.ConsignmentTotalWeight,
                consignmentQ2.ConsignmentTotalCubic,
                consignmentQ2.ConsignmentTotalQty,
                suburbQ.Suburb.As("SenderSuburb"),
                suburbQ2.Suburb.As("ReceiverSuburb"),
                consignmentQ2.ConsignmentPickupCloseTime,
                consignmentQ2.ConsignmentPickupBookingTime,
                consignmentQ2.IsPickupRequest,
                consignmentQ2.ConsignmentDate,
                clientQ.ClientName,
                consignmentQ2.ConsignmentCreatedType,
                consignmentQ2.ConsignmentContainsLarge,
                consignmentQ2.ConsignmentServiceType,
                consignmentQ2.SenderAddress
            );
            consignmentQ2.ReadOnlyForceDb();
            var conList = new ConsignmentCollection();
            conList.Load(consignmentQ2);

            //find id's of custs consignment_ext_charge title 'Call Before Collection' on device
            var extraChargeQ = new ConsignmentExtraChargeQuery("q22");
            // Extra charges on the same consignment sets, limited to the two service titles
            // checked later and to charges in Completed or PendingExportCheck status.
            extraChargeQ.Where(
                extraChargeQ.Or(extraChargeQ.IdConsignment.In(cons2Q), extraChargeQ.IdConsignment.In(cons2BQ)),
                extraChargeQ.Or(
                    extraChargeQ.ConsignmentExtraChargeStatus == DortaNix.Common.Enumerator.ConsignmentExtraChargeStatus.Completed.ToString(), 
                    extraChargeQ.ConsignmentExtraChargeStatus == DortaNix.Common.Enumerator.ConsignmentExtraChargeStatus.PendingExportCheck.ToString()),
                extraChargeQ.Or(
                    extraChargeQ.ConsignmentExtraChargeTitle == "Tail-Lift Truck (Pickup)",
                    extraChargeQ.ConsignmentExtraChargeTitle == "Call Before Collection")
            );
            extraChargeQ.Select(extraChargeQ.IdConsignment, extraChargeQ.ConsignmentExtraChargeTitle);
            var idConListWithAdditionalServices = new Dictionary<long, List<string>>();
            {
                var cecList = new ConsignmentExtraChargeCollection();
                cecList.Load(extraChargeQ);
                foreach (var con in cecList)
                {
                    // A charge with a null consignment id is grouped under key 0. Each title is
                    // stored once per consignment.
                    if (!idConListWithAdditionalServices.ContainsKey(con.IdConsignment ?? 0))
                    {
                        idConListWithAdditionalServices.Add(con.IdConsignment ?? 0, new List<string>());
                    }

                    var idConList = idConListWithAdditionalServices[con.IdConsignment ?? 0];
                    if (!idConList.Contains(con.ConsignmentExtraChargeTitle))
                    {
                        idConList.Add(con.ConsignmentExtraChargeTitle);
                    }
                }
            }

            var conLookup = new Dictionary<long, Consignment>();
            {
                // The client's time zone and the client's local date. Only dated jobs falling
                // before tomorrow in client time are kept.
                var todayTz = new ClientHelper().GetClientTimeZone(idClient);
                var dateNow = new ClientHelper().GetClientDayNow(idClient).Date;
                var dateNow1Day = dateNow.AddDays(1);
                foreach (var con in conList)
                {
                    if (con.ConsignmentCreatedType != DortaNix.Common.Enumerator.ConsignmentCreatedType.PickupConsolidation.ToInt() &&
                        con.ConsignmentCreatedType != DortaNix.Common.Enumerator.ConsignmentCreatedType.ManifestLink.ToInt() &&
                        con.ConsignmentCreatedType != DortaNix.Common.Enumerator.ConsignmentCreatedType.PrepaidTopup.ToInt())
                    {
                        // The booking time, converted from UTC to client time, takes precedence
                        // over the consignment date. For example, a booking at 23:30 client time
                        // today passes because it is before tomorrow's midnight, while one at
                        // 08:00 tomorrow is left out of conLookup.
                        var checkDate = con.ConsignmentDate;
                        if (con.ConsignmentPickupBookingTime != null)
                        {
                            checkDate = con.ConsignmentPickupBookingTime.Value.ConvertTimeFromUtc(todayTz);
                        }

                        if (checkDate < dateNow1Day)
                        {
                            conLookup.Add(con.IdConsignment, con);
                        }
                    }
                }
            }

            //deal w/ driver smalls
            var idUserSmallsList = new List<long>();
            // A driver is treated as a smalls driver when any of its rule names contains "small"
            // in any letter case. Later, such drivers are flagged when handed a consignment that
            // contains large items.
            var driverNameToRuleNames = AutoAllocationHelper.GetDriverNameToRuleNames(idClient);
            foreach (var userData in driverNameToRuleNames.Keys)
            {
                foreach (var item in driverNameToRuleNames[userData])
                {
                    if (item.ToLower().Contains("small"))
                    {
                        idUserSmallsList.Add(userData);
                    }
                }
            }

            // cons2Q and cons2BQ are re-selected here, after the loads that embed them as
            // single-column IN subqueries. Widening them earlier would change those subqueries.
            // The descending order puts the newest device row for each consignment first.
            cons2Q.Select(cons2Q.IdUser, cons2Q.Status, cons2Q.ConsignmentOnDevicePickupReq, cons2Q.DateCreated);
            cons2Q.OrderBy(cons2Q.IdConsignmentOnDevice.Descending);
            cons2Q.ReadOnlyForceDb();
            var conDevList = new ConsignmentOnDeviceCollection();
            conDevList.Load(cons2Q);
            cons2BQ.Select(cons2BQ.IdUser, cons2BQ.Status, cons2BQ.ConsignmentOnDevicePickupReq, cons2BQ.DateCreated);
            cons2BQ.OrderBy(cons2BQ.IdConsignmentOnDevice.Descending);
            cons2BQ.ReadOnlyForceDb();
            var conDevList2 = new ConsignmentOnDeviceCollection();
            conDevList2.Load(cons2BQ);

            // Merges the two device sets into one row per consignment. cons2BQ rows are taken
            // first, so they win over cons2Q rows for the same consignment. Within each set, the
            // highest IdConsignmentOnDevice wins.
            var conDevList3 = new List<ConsignmentOnDevice>();
            var idConList3 = new List<long>();
            foreach (var row in conDevList2)
            {
                // A row qualifies when it is a pickup row or is neither Inactive nor Cancelled.
                // For example, an Inactive non-pickup row is skipped, and an older Active row for
                // the same consignment can then be taken instead.
                if (row.ConsignmentOnDevicePickupReq.GetValueOrDefault(false) || (
                        row.Status != ConsignmentOnDeviceStatus.Inactive.ToInt() &&
                        row.Status != ConsignmentOnDeviceStatus.Cancelled.ToInt()))
                {
                    if (!idConList3.Contains(row.IdConsignment ?? 0))
                    {
                        idConList3.Add(row.IdConsignment ?? 0);
                        conDevList3.Add(row);
                    }
                }
            }

            foreach (var row in conDevList)
            {
                if (row.ConsignmentOnDevicePickupReq.GetValueOrDefault(false) || (
                        row.Status != ConsignmentOnDeviceStatus.Inactive.ToInt() &&
                        row.Status != ConsignmentOnDeviceStatus.Cancelled.ToInt()))
                {
                    if (!idConList3.Contains(row.IdConsignment ?? 0))
                    {
                        idConList3.Add(row.IdConsignment ?? 0);
                        conDevList3.Add(row);
                    }
                }
            }

            //find id's of custs pod rejeted on device
            consignmentQ.Select(consignmentOnDeviceQ.IdConsignmentOnDevice,
                consignmentPodQ.IdUser,
                consignmentPodQ.ConsignmentPodType,
                consignmentPodQ.ConsignmentPodRejectedNotes,
                consignmentPodQ.ConsignmentPodDriverNotes,
                consignmentPodQ.ConsignmentPodDate,
                consignmentOnDeviceQ.DateCreated);
            // consignmentQ is re-selected with POD columns and ordered by newest POD. Keeping only
            // the first row per consignment therefore holds the most recent POD, whose type marks
            // a rejection later.
            consignmentQ.OrderBy(consignmentPodQ.ConsignmentPodDate.Descending);

            var conList7 = new ConsignmentCollection();
            conList7.Load(consignmentQ);
            var idConToRejected = new Dictionary<long, Consignment>();
            foreach (var con in conList7)
            {
                if (!idConToRejected.ContainsKey(con.IdConsignment))
                {
                    idConToRejected.Add(con.IdConsignment, con);
                }
            }

            //get headport tz data
            var userHelper = new UserHelper();
            // Key 0 holds the time zone of user 0, and headport zones with no zone name fall back
            // to it. Close times whose headport zone is null are also looked up under 0.
            var tz0 = userHelper.GetUserTimeZone(0, idClient);
            var ztBlank = ZoneHelper.GetClientHeadportCollection(idClient);
            var timeZoneLookup = new Dictionary<long, TimeZoneInfo>();
            //cons not assigned yet
            timeZoneLookup.Add(0, tz0);
            foreach (var row in ztBlank)
            {
                // A non-empty zone name goes to TimeZoneInfo.FindSystemTimeZoneById, which throws
                // for an id unknown to the host. Add throws if a zone id appears twice or equals
                // 0.
                if (row.ZoneTimeZone != string.Empty)
                {
                    timeZoneLookup.Add(row.IdZone, TimeZoneInfo.FindSystemTimeZoneById(row.ZoneTimeZone));
                }
                else
                {
                    timeZoneLookup.Add(row.IdZone, tz0);
                }
            }
                
            // These are the server's local calendar date, not the client's, and they are used to
            // rebuild today's close time.
            var yr = DateTime.Today.Year;
            var mnth = DateTime.Today.Month;
            var day = DateTime.Today.Day;
                
            // Keyed by the pickup key without the customer prefix. It collects every driver
            // holding a pickup at that address prefix and suburb.
            var duplicatePuAcrossUser = new Dictionary<string, List<long>>();

            // Up to 10 rows run at once. idConComplete, result, idConToRejected,
            // duplicatePuAcrossUser and each location's lists are guarded by locks. conDevList3
            // lists each consignment id once, so each id is handled by a single thread.
            Parallel.ForEach(conDevList3, new ParallelOptions {MaxDegreeOfParallelism = 10}, row =>
            {
                Consignment conData;
                // conLookup is only read here. Consignments filtered out by date or created type
                // have no entry, so they are skipped.
                lock (idConComplete)
                {
                    if (!conLookup.ContainsKey(row.IdConsignment ?? 0) || idConComplete.ContainsKey(row.IdConsignment ?? 0))
                    {
                        return;
                    }

                    conData = conLookup[row.IdConsignment ?? 0];
                }

                var conDevStatus = row.Status.ToEnum<ConsignmentOnDeviceStatus>();
                var conStatus = conData.ConsignmentStatus.ToEnum<ConsignmentStatus>();
                var rowRejected = string.Empty;
                var conIsPu = conData.IsPickupRequest.GetValueOrDefault(false);
                if (conIsPu)
                {
                    lock (idConToRejected)
                    {
                        if (idConToRejected.ContainsKey(row.IdConsignment ?? 0))
                        {
                            var rowRejected2 = idConToRejected[row.IdConsignment ?? 0];
                            // The newest POD counts as a rejection for this row only when it was
                            // made by this row's user and its joined device row has this row's
                            // DateCreated. When the DateCreated column is absent, the default
                            // makes the dates compare equal.
                            if ((long)rowRejected2.GetColumn("IdUser", 0L) == row.IdUser.GetValueOrDefault(0) &&
                                (DateTime)rowRejected2.GetColumn("DateCreated", row.DateCreated) == row.DateCreated
                               )
                            {
                                rowRejected = (string)rowRejected2.GetColumn("ConsignmentPodType", "");
                            }
                        }
                    }
                }

                //if #1 pu unreleased
                if (rowRejected == string.Empty &&
                    conDevStatus == ConsignmentOnDeviceStatus.Inactive &&
                    conStatus == ConsignmentStatus.Created)
                {
                    return;
                }

                lock (idConComplete)
                {
                    // Claims the id with the Empty colour before any further work. A delivery that
                    // returns early below keeps this Empty colour.
                    idConComplete.Add(row.IdConsignment ?? 0, RowColor.Empty.ToInt());
                }

                PickupAllocation3DriverInfoDto driverInfoDto = null;
                // Creates the driver entry on first sight. A driver can therefore end up in result
                // even when its only row returns early at the delivery status check.
                lock (result)
                {
                    if (!result.ContainsKey(row.IdUser ?? 0))
                    {
                        driverInfoDto = new PickupAllocation3DriverInfoDto
                        {
                            IdUser = row.IdUser ?? 0
                        };
                        result.Add(row.IdUser ?? 0, driverInfoDto);
                    }
                    else
                    {
                        driverInfoDto = result[row.IdUser ?? 0];
                    }
                }

                // States only move to lower integer values below. Empty is the starting point, and
                // each later assignment keeps the more urgent state.
                var conState = PickupAllocation3ConState.Empty;
                if (conData.IsPickupRequest.GetValueOrDefault(false))
                {
                    var closeTime = DateTime.MaxValue;
                    if (conData.ConsignmentPickupCloseTime != null)
                    {
                        if (timeZoneLookup.ContainsKey(conData.HeadportFromIdZone ?? 0))
                        {
                            var tz = timeZoneLookup[conData.HeadportFromIdZone ?? 0];
                            closeTime = conData.ConsignmentPickupCloseTime.Value.ConvertTimeFromUtc(tz);
                            // The stored UTC close time is converted to the headport zone, its
                            // hour and minute are placed on today's server date, and the result is
                            // converted back to UTC. For example, a UTC close time of 06:30 in a
                            // +10 zone becomes 16:30 today local, which is 06:30 UTC today.
                            closeTime = new DateTime(
                                yr,
                                mnth,
                                day,
                                closeTime.Hour,
                                closeTime.Minute,
                                0
                            );
                            closeTime = closeTime.ConvertTimeToUtc(tz);
                            // The passed check runs second, so a close time already past ends as
                            // CloseTimePassed rather than CloseTimeIn15Min.
                            if (closeTime < DateTime.UtcNow.AddMinutes(15))
                            {
                                conState = PickupAllocation3ConState.CloseTimeIn15Min;
                            }

                            if (closeTime < DateTime.UtcNow)
                            {
                                conState = PickupAllocation3ConState.CloseTimePassed;
                            }
                        }
                    }
                }

                // Deliveries show the receiver's name and suburb; the pickup branch swaps in the
                // sender's.
                var customerName = (string)conData.GetColumn("ClientName", "");
                var contactName = conData.ReceiverName;
                var suburbName = (string)conData.GetColumn("ReceiverSuburb", "");
                PickupDeliveryAllocation3DriverDto2 locationInfo = null;
                if (conData.IsPickupRequest.GetValueOrDefault(false))
                {
                    contactName = conData.SenderName;
                    var pickupKey = conData.SenderAddress;
                    // The pickup key is the first five characters of the sender address plus the
                    // sender suburb, both lower-cased and trimmed. For example, "12 High St" in
                    // "Springfield" gives "12 hi-springfield".
                    if (pickupKey.Length > 5)
                    {
                        pickupKey = pickupKey.Substring(0, 5);
                    }

                    suburbName = (string)conData.GetColumn("SenderSuburb", "");
                    pickupKey = $"{pickupKey.ToLower().Trim()}-{suburbName.ToLower().Trim()}";
                    // Prefixing the customer client id (0 when null) keeps pickups for different
                    // customers at the same key in separate locations for one driver.
                    var location = $"{conData.ConsignCustomerIdClient ?? 0}_{pickupKey}";
                    locationInfo = driverInfoDto.GetPickupLocation(
                        location, // Include client ID
                        customerName,
                        contactName,
                        suburbName,
                        false,
                        pickupKey
                    );

                    // Records every driver holding this pickup key regardless of customer, for the
                    // cross-driver marking after the loop.
                    lock (duplicatePuAcrossUser)
                    {
                        if (!duplicatePuAcrossUser.ContainsKey(pickupKey))
                        {
                            duplicatePuAcrossUser.Add(pickupKey, new List<long>());
                        }

                        var puAcrossUserList = duplicatePuAcrossUser[pickupKey];
                        if (!puAcrossUserList.Contains(driverInfoDto.IdUser))
                        {
                            puAcrossUserList.Add(driverInfoDto.IdUser);
                        }
                    }
                }
                else
                {
                    // Only deliveries in OnDelivery or Delivered status are shown. Other
                    // deliveries leave their Empty claim in idConComplete and add nothing to the
                    // location.
                    if (conData.ConsignmentStatus != ConsignmentStatus.OnDelivery.ToString() &&
                        conData.ConsignmentStatus != ConsignmentStatus.Delivered.ToString())
                    {
                        return;
                    }

                    // The receiver address point id is used when present. Otherwise the key is the
                    // receiver name and suburb, lower-cased and trimmed, and the customer client
                    // id is prefixed as with pickups.
                    var location = conData.ReceiverIdAddressPoint == null ? $"{contactName.ToLower().Trim()}-{suburbName.ToLower().Trim()}" : $"{conData.ReceiverIdAddressPoint}";

                    locationInfo = driverInfoDto.GetDeliveryLocation(
                        $"{conData.ConsignCustomerIdClient ?? 0}_{location}", // Include client ID
                        customerName,
                        contactName,
                        suburbName,
                        false,
                        location
                    );
                }

                if (conData.IsPickupRequest.GetValueOrDefault(false))
                {
                    // The list itself is the lock object, so parallel rows for the same location
                    // do not corrupt it.
                    lock (locationInfo.IdConsignmentPu)
                    {
                        locationInfo.IdConsignmentPu.Add(conData.IdConsignment);
                    }
                }
                else
                {
                    lock (locationInfo.IdConsignmentDel)
                    {
                        locationInfo.IdConsignmentDel.Add(conData.IdConsignment);
                    }
                }

                locationInfo.TotalWeight += conData.ConsignmentTotalWeight.GetValueOrDefault(0);
                locationInfo.TotalCubic += conData.ConsignmentTotalCubic.GetValueOrDefault(0);
                locationInfo.TotalQty += conData.ConsignmentTotalQty.GetValueOrDefault(0);

                // Contains on the joined string is a substring test. A token that already appears
                // inside the summary, even as part of a longer token, is not appended again.
                foreach (var desc in conData.ConsignmentDescDisplaySummary.TokeniseCsvString())
                {
                    if (!locationInfo.DescriptionSummary.Contains(desc))
                    {
                        locationInfo.DescriptionSummary = $"{locationInfo.DescriptionSummary}{(locationInfo.DescriptionSummary == string.Empty ? "" : "|")}{desc}";
                    }
                }

                var idConListCorr = new List<string>();
                // Consignments with no matching extra charge use an empty list, so neither flag is
                // set.
                if (idConListWithAdditionalServices.ContainsKey(conData.IdConsignment))
                {
                    idConListCorr = idConListWithAdditionalServices[conData.IdConsignment];
                }

                if (idConListCorr.Contains("Call Before Collection"))
                {
                    locationInfo.Call = "Y";
                }

                if (idConListCorr.Contains("Tail-Lift Truck (Pickup)"))
                {
                    locationInfo.TL = "Y";
                }

                // The service type must match the exact text, and AF is added to Priority only
                // once per location.
                if (conData.ConsignmentServiceType == "7. Air Freight" && !locationInfo.Priority.Contains("AF"))
                {
                    locationInfo.Priority = $"{locationInfo.Priority}{(locationInfo.Priority == string.Empty ? "" : "|")}AF";
                }

                // Deliveries keep "Unknown"; only pickups are sorted into the named statuses
                // below.
                var rowStatus = "Unknown";

                if (conData.IsPickupRequest.GetValueOrDefault(false))
                {
                    if (rowRejected != string.Empty)
                    {
                        rowStatus = "Rejected";
                        // Each branch keeps whichever of the current state and the candidate has
                        // the smaller integer value. A close-time state set earlier therefore
                        // survives when it is more urgent.
                        if (EnumExtensions.ToInt(conState) > PickupAllocation3ConState.RejectedPickup.ToInt())
                        {
                            conState = PickupAllocation3ConState.RejectedPickup;
                        }
                    }
                    else if (conDevStatus == ConsignmentOnDeviceStatus.PendingManual || conDevStatus == ConsignmentOnDeviceStatus.PendingActionDate)
                    {
                        rowStatus = "NotReleased";
                        if (EnumExtensions.ToInt(conState) > PickupAllocation3ConState.NotReleased.ToInt())
                        {
                            conState = PickupAllocation3ConState.NotReleased;
                        }
                    }
                    else if (conStatus == ConsignmentStatus.PendingOnDelivery)
                    {
                        // Besides classifying the row, this branch writes to the database: a
                        // PendingOnDelivery pickup whose device row went Inactive is set back to
                        // Created and reported as Rejected.
                        if (conDevStatus == ConsignmentOnDeviceStatus.Inactive)
                        {
                            var conHelper = new ConsignmentHelper();
                            conHelper.SetStatus(conData.IdConsignment, idClient, ConsignmentStatus.Created);

                            rowStatus = "Rejected";
                            if (EnumExtensions.ToInt(conState) > PickupAllocation3ConState.RejectedPickup.ToInt())
                            {
                                conState = PickupAllocation3ConState.RejectedPickup;
                            }
                        }
                        else
                        {
                            rowStatus = "PendingAcceptance";
                            if (EnumExtensions.ToInt(conState) > PickupAllocation3ConState.ReleasedWaitingAccept.ToInt())
                            {
                                conState = PickupAllocation3ConState.ReleasedWaitingAccept;
                            }
                        }
                    }
                    else
                    {
                        rowStatus = "DriverAck";
                        if (EnumExtensions.ToInt(conState) > PickupAllocation3ConState.ReleasedAccept.ToInt())
                        {
                            conState = PickupAllocation3ConState.ReleasedAccept;
                        }
                    }
                }

                // Locking the location keeps the bulk list, the status counts, AddConState and the
                // not-released list consistent for rows that share the location.
                lock (locationInfo)
                {
                    if (conData.ConsignmentContainsLarge.GetValueOrDefault(false))
                    {
                        // The bulk flag applies to any consignment containing large items that
                        // sits with a smalls driver, pickup or delivery alike.
                        if (idUserSmallsList.Contains(row.IdUser ?? 0))
                        {
                            if (EnumExtensions.ToInt(conState) > PickupAllocation3ConState.SmallButContainsBulk.ToInt())
                            {
                                conState = PickupAllocation3ConState.SmallButContainsBulk;
                            }

                            if (!locationInfo.IdConsignmentPuWithBulk.Contains(conData.IdConsignment))
                            {
                                locationInfo.IdConsignmentPuWithBulk.Add(conData.IdConsignment);
                            }
                        }
                    }

                    if (!locationInfo.StatusCounts.ContainsKey(rowStatus))
                    {
                        locationInfo.StatusCounts.Add(rowStatus, 0);
                    }

                    locationInfo.StatusCounts[rowStatus]++;
                    locationInfo.AddConState(conState);

                    if (rowStatus == "NotReleased")
                    {
                        locationInfo.IdConsignmentPuNotReleased.Add(conData.IdConsignment);
                    }
                }

                lock (idConComplete)
                {
                    if (idConComplete.ContainsKey(row.IdConsignment ?? 0))
                    {
                        // Writes the final colour only for ids this thread claimed earlier. The
                        // state comes from the last conState after all the downgrades above.
                        idConComplete[row.IdConsignment ?? 0] = PickupAllocation3DriverInfoDto.GetColorFromState(conState).ToInt();
                    }
                }
            });

            //after loop, remove those that share pu loc with too many unallocated
            foreach (var key in duplicatePuAcrossUser.Keys)
            {
                var list = duplicatePuAcrossUser[key];
                // Only pickup keys held by two or more drivers are processed. Each of those
                // drivers' matching locations gets the other driver ids and a shared flag; nothing
                // is removed from result.
                if (list.Count > 1)
                {
                    foreach (var userId in list)
                    {
                        if (result.ContainsKey(userId))
                        {
                            var uDto = result[userId];
                            // Looks up this driver's pickup locations by the customer-free key,
                            // since duplicatePuAcrossUser does not carry the customer prefix.
                            var locList = uDto.GetPickupLocationWithoutCustomer(key);
                            if (locList != null && locList.Count > 0)
                            {
                                foreach (var loc in locList)
                                {
                                    foreach (var userId2 in list)
                                    {
                                        if (userId2 != userId && !loc.IdUsersAlsoContainPickup.Contains(userId2))
                                        {
                                            loc.IdUsersAlsoContainPickup.Add(userId2);
                                        }
                                    }

                                    loc.ContainsPickupsAlsoAssignedToOthers = true;
                                }

                                uDto.ContainsPickupsAlsoAssignedToOthers = true;
                            }
                        }
                    }
                }
            }

            // Cache writes happen only after a complete build. If anything above throws, nothing
            // is cached and the finally block still releases the lock.
            CacheGlobal.Instance.AddToCache(CacheKeys.GetDriverOutstandingSummary, result, 120, cacheKey);
            CacheGlobal.Instance.AddToCache(CacheKeys.GetDriverOutstandingSummary2, idConComplete, 130, cacheKey);
        }
        finally
        {
            GeneralHelper.ReleaseLock(GlobalLocks.GetDriverOutstandingSummary, cacheKey);
        }

        // Returns the same map instances that were just cached, so callers should treat them as
        // shared.
        return new GetDriverOutstandingSummaryResultDto()
        {
            UserData = result,
            ConColorData = idConComplete
        };
    }

    /// <summary>
    /// Marks each pickup in the comma-tokenised list complete and adds a system comment naming the
    /// acting user, then drops the cached driver summary for the client.
    /// </summary>
    public static void CompletePickupsStaffAssignmentMulti(long idClient, string idConsignmentList, long idUser)
    {
        var userHelper = new UserHelper();
        var displayName = userHelper.GetDisplayName(idUser);
        foreach (var id in idConsignmentList.TokenizeToLong())
        {
            // The false argument is passed through unchanged for every id; each consignment is
            // handled and commented independently.
            ConsignmentHelper.UpdateRelatedPickupCompleteConsolidated(idClient, id, false);

            var details = $"Pickup marked complete by: {displayName}";
            ConsignmentCommentHelper.AddComment(id, idClient, ConsignmentCommentType.System, details, idUser, DateTime.UtcNow);
        }

        //RemoveCachedItem will still allow queued operations against cache 
        // to finish but will force a fresh retrieve future cache lookups

        try
        {
            // After a one-second pause the method takes the same lock as the summary builder. A
            // build already running therefore finishes and caches before this removal discards it.
            Thread.Sleep(1000);
            GeneralHelper.ObtainGlobalLock(GlobalLocks.GetDriverOutstandingSummary, idClient.ToString(), 3, 3);
            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetDriverOutstandingSummary, idClient.ToString());
        }
        finally
        {
            GeneralHelper.ReleaseLock(GlobalLocks.GetDriverOutstandingSummary, idClient.ToString());
        }
    }


    /// <summary>
    /// Releases each id in the list in turn, then clears the client's driver summary the same way
    /// the complete method does.
    /// </summary>
    public static void ReleaseStaffAssignment(long idClient, string idConsignmentList, long idUser)
    {
        foreach (var id in idConsignmentList.TokenizeToLong())
        {
            ReleaseStaffAssignment(idClient, id, idUser);
        }

        //RemoveCachedItem will still allow queued operations against cache 
        // to finish but will force a fresh retrieve future cache lookups

        try
        {
            Thread.Sleep(1000);
            GeneralHelper.ObtainGlobalLock(GlobalLocks.GetDriverOutstandingSummary, idClient.ToString(), 3, 3);
            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetDriverOutstandingSummary, idClient.ToString());
        }
        finally
        {
            GeneralHelper.ReleaseLock(GlobalLocks.GetDriverOutstandingSummary, idClient.ToString());
        }
    }

    /// <summary>
    /// Moves a consignment's pending device rows (PendingManual or PendingActionDate) forward.
    /// Later rows for the same pickup flag are cancelled, and the matching caches are cleared.
    /// </summary>
    public static void ReleaseStaffAssignment(long idClient, long idConsignment, long idUser)
    {
        var qReleaseCancel = new ConsignmentOnDeviceQuery();
        qReleaseCancel.Where(
            qReleaseCancel.IdConsignment == idConsignment,
            qReleaseCancel.IdClient == idClient,
            qReleaseCancel.Or(
                qReleaseCancel.Status == ConsignmentOnDeviceStatus.PendingActionDate.ToInt(),
                qReleaseCancel.Status == ConsignmentOnDeviceStatus.PendingManual.ToInt()
            )
        );
        // Newest first, so the most recent pending row for each pickup flag value is the one
        // released.
        qReleaseCancel.OrderBy(qReleaseCancel.DateCreated.Descending);

        var assignedCollection = new ConsignmentOnDeviceCollection();
        assignedCollection.Load(qReleaseCancel);

        var idUserPuDelList = new List<string>();

        foreach (var assigned in assignedCollection)
        {
            // Holds "True" or "False" for the row's pickup flag. One pickup row and one delivery
            // row at most are kept; any older row with the same flag is cancelled and saved.
            var _ = assigned.ConsignmentOnDevicePickupReq.GetValueOrDefault(false).ToString();

            if (idUserPuDelList.Contains(_))
            {
                assigned.Status = ConsignmentOnDeviceStatus.Cancelled.ToInt();
                assigned.ConsignmentOnDeviceLastActive = false;
                assigned.Save();
                continue;
            }

            idUserPuDelList.Add(_);

            long idUserHunter = 0;

            // For the client matching Consts.AllaRoIdClient, a user linked to one of the two
            // listed agent client ids is handed to that agent. The device row itself is left
            // unchanged and is not saved.
            if (idClient == Consts.AllaRoIdClient)
            {
                var idCfh = UserHelper.GetAgentIdClientUserLinkedTo(idClient, assigned.IdUser.GetValueOrDefault(0));
                if (idCfh == Consts.AllaRoCapitalAgentIdClient || idCfh == Consts.AllaRoTalvazoAgentIdClient)
                {
                    idUserHunter = idCfh;
                }
            }

            if (idUserHunter > 0)
            {
                ConsignmentAgentMapHelper.AssignConsignmentToAgent(assigned.IdConsignment.GetValueOrDefault(0), idUserHunter, idUser, idClient);
            }
            else
            {
                // A PendingManual row becomes Active when the release date is no later than ten
                // hours from now, and otherwise waits as PendingActionDate. Consignments without a
                // DelBooking action get a date one month back, so they always become Active.
                if (assigned.Status == ConsignmentOnDeviceStatus.PendingManual.ToInt())
                {
                    //active?
                    if (GetActionDateReleaseDateOnlyUtc(idConsignment, idClient) <= DateTime.UtcNow.AddHours(10))
                    {
                        assigned.Status = ConsignmentOnDeviceStatus.Active.ToInt();
                        assigned.ConsignmentOnDeviceLastActive = true;
                    }
                    else
                    {
                        assigned.Status = ConsignmentOnDeviceStatus.PendingActionDate.ToInt();
                    }

                    assigned.DateCreated = DateTime.UtcNow; //put at back of the queue
                }
                else
                {
                    // A PendingActionDate row is released immediately, and the comment records the
                    // driver it now goes to.
                    ConsignmentCommentHelper.AddComment(
                        idConsignment,
                        idClient,
                        ConsignmentCommentType.System,
                        $"Job released early to {new UserHelper().GetDisplayName(assigned.IdUser.GetValueOrDefault(0))}",
                        idUser,
                        DateTime.UtcNow);

                    assigned.Status = ConsignmentOnDeviceStatus.Active.ToInt();
                    assigned.ConsignmentOnDeviceLastActive = true;
                    assigned.DateCreated = DateTime.UtcNow; //put at back of the queue
                }

                assigned.Save();
            }

            // The per-driver summary key is client id and user id joined by an underscore,
            // matching the key AssignConsignmentToUser and RemoveAllOpenAssignmentsToUser clear.
            var cacheKey = $"{idClient}_{assigned.IdUser.GetValueOrDefault(0)}";
            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetClientConsignmentOnDeviceSummaryDto, cacheKey);
        }

        CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetCurrentConsignmentAgentDriverAssignment, idConsignment.ToString());
    }

    /// <summary>
    /// Loads the consignment's date and next action. It computes a release date only for
    /// DelBooking, and a missing type counts as DelConDate.
    /// </summary>
    public static DateTime GetActionDateReleaseDateOnlyUtc(long idConsignment, long idClient)
    {
        var qDepot = new ConsignmentQuery();
        qDepot.Where(qDepot.IdConsignment == idConsignment);
        qDepot.Select(qDepot.ConsignmentDate, qDepot.ConsignmentNextActionDate, qDepot.ConsignmentNextActionType);
        var depotList = new ConsignmentCollection();
        depotList.Load(qDepot);
        if (depotList.Count > 0)
        {
            var consignmentNextActionType = depotList[0].ConsignmentNextActionType.ToEnum(ConsignmentNextActionType.DelConDate);
            if (consignmentNextActionType == ConsignmentNextActionType.DelBooking)
            {
                return GetActionDateReleaseDateOnlyUtc(depotList[0].ConsignmentDate, depotList[0].ConsignmentNextActionDate, consignmentNextActionType, idClient);
            }
        }

        // A date a month in the past is returned for an unknown consignment or any other action
        // type, so callers comparing it with now treat the job as due.
        return DateTime.UtcNow.AddMonths(-1);
    }

    /// <summary>
    /// Returns the UTC moment a job becomes due. For DelConDate this is the consignment date
    /// itself. For other types it is the client-local midnight of the next event date, when that
    /// date is later than the consignment date.
    /// </summary>
    public static DateTime GetActionDateReleaseDateOnlyUtc(DateTime conDate, DateTime? nextEventDate, ConsignmentNextActionType nextActionType, long idClient)
    {
        if (nextActionType == ConsignmentNextActionType.DelConDate)
        {
            return conDate;
        }

        var conDateClientTz = conDate;
        // For example, with a +10 client zone, a next event at 20:00 UTC becomes 06:00 local the
        // next day and is truncated to that day's 00:00 local. The conversion below then gives
        // 14:00 UTC on the event's UTC date.
        if (nextEventDate != null && nextEventDate.Value > conDateClientTz)
        {
            conDateClientTz = nextEventDate.Value.ConvertTimeFromUtc(new ClientHelper().GetClientTimeZone(idClient)).Date;
        }

        // When the next event date is missing or not later, the consignment date itself is treated
        // as client-local time and converted to UTC.
        return conDateClientTz.ConvertTimeToUtc(new ClientHelper().GetClientTimeZone(idClient));
    }

    /// <summary>
    /// Returns an unexecuted query of consignment ids on device for users logged in through the
    /// given agents' client mappings; cancelled rows are excluded. It is meant to be embedded or
    /// loaded by the caller.
    /// </summary>
    public static ConsignmentOnDeviceQuery GetConsignmentAgentMapQuery(long idClient, List<long> agentIdClientList)
    {
        var q2 = new ConsignmentOnDeviceQuery("q3");
        q2.ReadWriteDb();
        var agentClientLoginMapQ = new AgentClientLoginMapQuery("qcl");
        var agentClientMapQ = new AgentClientMapQuery("qclm");
        var userClientQ = new UserClientQuery("q");

        // Agent maps for this client and the given agents lead to their login user clients, then
        // to user ids, and finally to those users' device rows.
        agentClientMapQ.Select(agentClientMapQ.IdAgentClientMap);
        agentClientMapQ.Where(
            agentClientMapQ.IdClient == idClient,
            agentClientMapQ.AgentIdClient.In(agentIdClientList.ToArray())
        );
        agentClientLoginMapQ.Select(agentClientLoginMapQ.IdUserClient);
        agentClientLoginMapQ.Where(agentClientLoginMapQ.IdAgentClientMap.In(agentClientMapQ));
        userClientQ.Where(userClientQ.IdUserClient.In(agentClientLoginMapQ));
        userClientQ.Select(userClientQ.IdUser);

        q2.Select(q2.IdConsignment);
        q2.Where(
            q2.IdUser.In(userClientQ),
            q2.Status != ConsignmentOnDeviceStatus.Cancelled.ToInt()
        );

        return q2;
    }

    /// <summary>
    /// Produces a CRC32 over the driver's active consignments and their sort positions. A change in
    /// either the set of jobs or their order changes the value.
    /// </summary>
    public string CalcConsignmentSortCRCtoUser(long idUser, long idClient)
    {
        var r = new ConsignmentHelper();
        var consignments = r.GetCurrentBaseConsignmentDataCrc(idUser, idClient);

        var q2 = new ConsignmentOnDeviceQuery();

        var idConList = new List<long>();
        foreach (var consignment in consignments)
        {
            if (!idConList.Contains(consignment.IdConsignment))
            {
                idConList.Add(consignment.IdConsignment);
            }
        }

        // A driver with no current consignments gets an empty string and no CRC.
        if (idConList.Count <= 0)
        {
            return string.Empty;
        }

        q2.Where(
            q2.IdConsignment.In(idConList.ToArray()),
            q2.IdUser == idUser,
            q2.Status == DortaNix.Common.Enumerator.ConsignmentOnDeviceStatus.Active.ToInt()
        );
        q2.OrderBy(q2.IdConsignment.Ascending);
        var col = new ConsignmentOnDeviceCollection();
        col.Load(q2);

        var crcString = string.Empty;
        var idConList2 = new List<long>();
        // Rows are in ascending consignment id, and only the first row per id counts. The pieces
        // are concatenated without separators, so consignment 5 at sort 2 and consignment 9 with
        // no sort give "5_29_-1".
        foreach (var condev in col)
        {
            if (!(idConList2.Contains(condev.IdConsignment ?? 0)))
            {
                idConList2.Add(condev.IdConsignment ?? 0);
                var crc = $"{condev.IdConsignment}_{condev.SortIndex ?? -1}";
                crcString = $"{crcString}{crc}";
            }
        }

        return HelperMethods.CalcCrc32(crcString);
    }

    /// <summary>
    /// Reports the driver holding an active device row for the consignment. With no such row, or a
    /// row without a positive user id, the DTO keeps its defaults.
    /// </summary>
    public ConsignmentAssignmentDto GetConsignmentAssignment(long idConsignment)
    {
        var returnData = new ConsignmentAssignmentDto();
        var conAssignList = new ConsignmentOnDeviceCollection();
        var qCons = new ConsignmentOnDeviceQuery();
        // No ordering is applied, so when several active rows exist, the first row the database
        // returns decides.
        qCons.Where(qCons.IdConsignment == idConsignment, qCons.Status == ConsignmentOnDeviceStatus.Active.ToInt());
        conAssignList.Load(qCons);
        if (conAssignList.Count > 0)
        {
            if (conAssignList[0].IdUser.GetValueOrDefault(0) > 0)
            {
                returnData.AssignedToAgentDriver = "driver";
                returnData.idAssignment = conAssignList[0].IdUser ?? 0;
            }
        }

        return returnData;
    }

    /// <summary>
    /// Defaults to no forced removal and no forced status.
    /// </summary>
    public AssignConsignmentToUserResultDto AssignConsignmentToUser(long idConsignment, long idUser, long assignedByIdUser, long idClient, AssignConsignmentToUserAction actionFrom)
    {
        return AssignConsignmentToUser(idConsignment, idUser, assignedByIdUser, idClient, actionFrom, false);
    }

    /// <summary>
    /// Defaults to no forced status.
    /// </summary>
    public AssignConsignmentToUserResultDto AssignConsignmentToUser(long idConsignment, long idUser, long assignedByIdUser, long idClient, AssignConsignmentToUserAction actionFrom, bool forceRemovalFromUsers)
    {
        return AssignConsignmentToUser(idConsignment, idUser, assignedByIdUser, idClient, actionFrom, forceRemovalFromUsers, null);
    }

    /// <summary>
    /// Assigns a consignment to a driver. idUser 0 unassigns, and a negative idUser is allowed only
    /// for ForcedUnallocate. The method cancels or keeps existing device rows, creates new rows
    /// with a computed status and sort index, updates the consignment status, and clears the
    /// related caches.
    /// </summary>
    public AssignConsignmentToUserResultDto AssignConsignmentToUser(long idConsignment, long idUser, long assignedByIdUser, long idClient, AssignConsignmentToUserAction actionFrom, bool forceRemovalFromUsers, ConsignmentOnDeviceStatus? forceStatus)
    {
        try
        {
            // && binds tighter than ||. The request is refused when a negative user comes from any
            // other action, or when a positive user is not linked to the client. idUser 0 passes
            // both tests.
            if (idUser < 0 && actionFrom != AssignConsignmentToUserAction.ForcedUnallocate ||
                idUser > 0 && new UserHelper().IsUserLinkedToIdClient(idUser, idClient) == false)
            {
                return new AssignConsignmentToUserResultDto
                {
                    Result = AssignConsignmentToUserResult.Permissions
                };
            }

            var warningNotes = new List<string>();
            var idUserTimeZone = new UserHelper().GetUserIdTimeZone(assignedByIdUser, idClient);

            var clientMobileSettings = ClientMobileSettingsHelper.GetClientMobileSettings(idClient);

            var consignment = new Consignment();
            consignment.LoadByPrimaryKey(idConsignment);

            // A consignment with no status is treated as Created.
            var consignmentStatus = consignment.ConsignmentStatus.ToEnum(ConsignmentStatus.Created);
            if (consignmentStatus.IsEqual(
                    ConsignmentStatus.Cancelled,
                    ConsignmentStatus.CancelledWithdrawn)
               )
            {
                return new AssignConsignmentToUserResultDto
                {
                    Result = AssignConsignmentToUserResult.Cancelled,
                    IsPickup = consignment.IsPickupRequest.GetValueOrDefault(false),
                    IsSubdocket = consignment.ConsignmentIsSubconsignment.GetValueOrDefault(false)
                };
            }

            if (consignmentStatus.IsEqual(
                    ConsignmentStatus.PendingDeliveredSent,
                    ConsignmentStatus.Completed,
                    ConsignmentStatus.Delivered,
                    ConsignmentStatus.CompleteReturnToSender)
               )
            {
                // Manifest-link consignments may be assigned whatever their delivered status.
                // Others are refused unless the client setting allows it, in which case only a
                // warning is added.
                if (consignment.ConsignmentCreatedType.GetValueOrDefault(0) != ConsignmentCreatedType.ManifestLink.ToInt())
                {
                    if (clientMobileSettings.ClientMobileSettingAllowDeviceIfAlreadyDelivered.GetValueOrDefault(false))
                    {
                        warningNotes.Add("Already Delivered");
                    }
                    else
                    {
                        return new AssignConsignmentToUserResultDto
                        {
                            Result = AssignConsignmentToUserResult.Delivered,
                            IsPickup = consignment.IsPickupRequest.GetValueOrDefault(false),
                            IsSubdocket = consignment.ConsignmentIsSubconsignment.GetValueOrDefault(false)
                        };
                    }
                }
            }

            //Assign and Deassign from mobile_consignment
            var removeQ = new List<AssignConsignmentToUserAction>();
            // Actions in this list always clear existing assignments, even when the client allows
            // a consignment on several devices.
            removeQ.Add(AssignConsignmentToUserAction.ManualInAllocationWin);
            removeQ.Add(AssignConsignmentToUserAction.RunsheetCreation);
            removeQ.Add(AssignConsignmentToUserAction.ForcedInEdiLoop);
            removeQ.Add(AssignConsignmentToUserAction.ManualConsignmentBulkAction);
            removeQ.Add(AssignConsignmentToUserAction.PodForcedAssignment);
            removeQ.Add(AssignConsignmentToUserAction.ManualInConsignmentHistory);
            removeQ.Add(AssignConsignmentToUserAction.ManualInConsignmentDetail);

            //dont remove if already is assigned
            if (forceRemovalFromUsers == false)
            {
                if (clientMobileSettings.ClientMobileSettingAllowConsignmentMultiDevice.GetValueOrDefault(false))
                {
                    // Existing rows are kept only for multi-device clients, a real user, more than
                    // one item and an action outside removeQ. In that case the call just reads one
                    // existing user and warns if it is someone else.
                    if (idUser > 0 && consignment.ConsignmentTotalQty.GetValueOrDefault(0) > 1 &&
                        !removeQ.Contains(actionFrom)
                       )
                    {
                        var userMultiFound = RemoveAllOpenAssignmentsToUser(idConsignment, idClient, true, DateTime.MaxValue);
                        if (userMultiFound > 0)
                        {
                            if (userMultiFound != idUser && idUser > 0)
                            {
                                warningNotes.Add("Also assigned to:" + new UserHelper().GetDisplayName(userMultiFound));
                            }
                        }
                    }
                    else
                    {
                        RemoveAllOpenAssignmentsToUser(idConsignment, idClient, false, DateTime.MaxValue);
                    }
                }
                else
                {
                    RemoveAllOpenAssignmentsToUser(idConsignment, idClient, false, DateTime.MaxValue);
                }
            }
            else
            {
                RemoveAllOpenAssignmentsToUser(idConsignment, idClient, false, DateTime.MaxValue);
            }
            // Any open agent assignment is removed on every path, including unassignment.
            ConsignmentAgentMapHelper.RemoveAllOpenAssignmentsToAgent(idConsignment, idClient);

            if (idUser > 0)
            {
                var assignedPendingManual = ConsignmentOnDeviceStatus.Active;
                var isPickupRequest = consignment.IsPickupRequest.GetValueOrDefault(false);
                var releaseOnActionDate = false;
                // Mobile assignments go straight to Active. Allocation-window assignments always
                // wait for the action date, and other actions wait only for pickups.
                switch (actionFrom)
                {
                    case AssignConsignmentToUserAction.Mobile:
                        break;
                    case AssignConsignmentToUserAction.ManualInAllocationWin:
                        releaseOnActionDate = true;
                        break;
                    default:
                        releaseOnActionDate = isPickupRequest;
                        break;
                }

                if (releaseOnActionDate)
                {
                    // Two-stage clients hold the job as PendingManual for a manual release.
                    // Otherwise the job waits as PendingActionDate when its due date is more than
                    // five hours away.
                    if (GeneralHelper.PickupAllocation2Stage(idClient))
                    {
                        assignedPendingManual = ConsignmentOnDeviceStatus.PendingManual;
                    }
                    else
                    {
                        var conNextEventDateUtc = GetActionDateReleaseDateOnlyUtc(
                            consignment.ConsignmentDate,
                            consignment.ConsignmentNextActionDate,
                            consignment.ConsignmentNextActionType.ToEnum(ConsignmentNextActionType.DelConDate),
                            consignment.IdClient ?? 0);

                        if (conNextEventDateUtc > DateTime.UtcNow.AddHours(5))
                        {
                            assignedPendingManual = ConsignmentOnDeviceStatus.PendingActionDate;
                        }
                    }
                }
                else if (!isPickupRequest && consignment.ConsignmentBookingDateTime != null)
                {
                    // Non-mobile deliveries booked more than five hours ahead also wait as
                    // PendingActionDate.
                    if (actionFrom != AssignConsignmentToUserAction.Mobile && consignment.ConsignmentBookingDateTime.Value > DateTime.UtcNow.AddHours(5))
                    {
                        assignedPendingManual = ConsignmentOnDeviceStatus.PendingActionDate;
                    }
                }

                // A supplied forceStatus overrides every rule above.
                if (forceStatus != null)
                {
                    assignedPendingManual = forceStatus.Value;
                }

                var i_am_pu_and_del = consignment.ConsignmentIsPointToPoint.GetValueOrDefault(false);
                var q1 = new ConsignmentOnDeviceQuery("q1");
                var q2 = new ConsignmentQuery("q2");
                q2.Select(q2.IdConsignment);
                // Counts the driver's active rows on consignments created in the last two months
                // that are Assigned or PendingOnDelivery. The cutoff uses server local time.
                q2.Where(q2.IdClient == idClient,
                    q2.ConsignmentCreatedDate > DateTime.Now.AddMonths(-2),
                    q2.Or(
                        q2.ConsignmentStatus == ConsignmentStatus.Assigned.ToString(),
                        q2.ConsignmentStatus == ConsignmentStatus.PendingOnDelivery.ToString()
                    )
                );

                q1.Where(q1.IdClient == idClient, q1.IdUser == idUser, q1.Status == ConsignmentOnDeviceStatus.Active.ToInt(), q1.IdConsignment.In(q2));
                q1.es.WithNoLock = false;
                q2.es.WithNoLock = false;

                var countSortIndex = q1.GetRecordCount();
                q1.es.PageNumber = 1;
                q1.es.PageSize = 1;
                q1.OrderBy(q1.SortIndex.Descending);
                var maxSort = new ConsignmentOnDeviceCollection();
                maxSort.Load(q1);

                // The new sort index is the count, or one past the highest existing index when
                // that is larger. For example, count 3 with highest 7 gives 8, while count 5 with
                // highest 4 gives 5.
                if (maxSort.Count > 0)
                {
                    if (maxSort[0].SortIndex.GetValueOrDefault(0) > countSortIndex)
                    {
                        countSortIndex = (maxSort[0].SortIndex ?? 0) + 1;
                    }
                }

                var pickupReq = consignment.IsPickupRequest.GetValueOrDefault(false);
                // A point-to-point pickup gets two rows: the first is flagged as the pickup and
                // the second as the delivery, with consecutive sort indexes such as 8 and 9.
                var consignmentInt = i_am_pu_and_del && pickupReq ? 2 : 1;
                while (consignmentInt > 0)
                {
                    var consignmentOnDevice = new ConsignmentOnDevice();
                    consignmentOnDevice.IdClient = idClient;
                    consignmentOnDevice.Status = assignedPendingManual.ToInt();
                    consignmentOnDevice.ConsignmentOnDeviceLastActive = true;
                    consignmentOnDevice.DateCreated = DateTime.UtcNow;
                    if (assignedByIdUser > 0)
                    {
                        consignmentOnDevice.AssignedByIdUser = assignedByIdUser;
                    }

                    consignmentOnDevice.IdConsignment = idConsignment;
                    consignmentOnDevice.IdUser = idUser;
                    consignmentOnDevice.ConsignmentOnDevicePickupReq = pickupReq;
                    consignmentOnDevice.SortIndex = countSortIndex;

                    consignmentOnDevice.ConsignmentOnDeviceExportCheckRequired = true;

                    consignmentOnDevice.ConsignmentOnDeviceAssignedVia = EnumExtensions.ToInt(actionFrom);
                    consignmentOnDevice.Save();
                    consignmentInt--;

                    countSortIndex++;

                    pickupReq = false;
                }

                // forceStatusChange is set only for the Assigned transition. Unassigned pickups
                // return to Created and unassigned deliveries go to InTransit.
                new ConsignmentHelper { forceStatusChange = true }
                    .SetStatus(idConsignment, idClient, ConsignmentStatus.Assigned, DateTime.UtcNow, idUserTimeZone);
            }
            else if (consignment.IsPickupRequest.GetValueOrDefault(false))
            {
                new ConsignmentHelper().SetStatus(idConsignment, idClient, ConsignmentStatus.Created, DateTime.UtcNow, idUserTimeZone);
            }
            else
            {
                new ConsignmentHelper().SetStatus(idConsignment, idClient, ConsignmentStatus.InTransit, DateTime.UtcNow, idUserTimeZone);
            }

            // With the price module on, the consignment is flagged for an urgent price check; both
            // flags are saved with the cleared CRC below.
            if (GeneralHelper.PriceModuleModuleEnabled(idClient))
            {
                consignment.ConsignmentPriceCheckUrgent = true;
                consignment.ConsignmentPriceCheck = true;
            }

            consignment.ConsignmentCrc = string.Empty; //forces downlommload of conslist
            consignment.Save();

            // For recurring-job pickups, other open pickups from the same place that are held
            // PendingManual by other drivers are moved to this driver. Failures here are logged
            // and do not affect the result.
            if (actionFrom == AssignConsignmentToUserAction.ForcedInReoccurJob)
            {
                if (consignment.IsPickupRequest.GetValueOrDefault(false))
                {
                    try
                    {
                        //get matching cons
                        var q = new ConsignmentQuery("q");

                        if (idClient == Consts.AllaRoIdClient)
                        {
                            // For this client, a match means the same sender suburb, a sender
                            // address starting with the same first five characters, and a
                            // consignment date within seven days of now.
                            var postCode = consignment.SenderAddress;
                            if (postCode.Length > 5)
                            {
                                postCode = postCode.Substring(0, 5);
                            }

                            q.Where(q.IdClient == idClient,
                                q.ConsignmentDate > DateTime.UtcNow.AddDays(-7),
                                q.IsPickupRequest == true,
                                q.SenderIdSuburb == (consignment.SenderIdSuburb ?? 0),
                                q.SenderAddress.Like($"{postCode}%"),
                                q.IdConsignment != consignment.IdConsignment,
                                q.ConsignmentStatus != ConsignmentStatus.Completed.ToString(),
                                q.ConsignmentStatus != ConsignmentStatus.Cancelled.ToString(),
                                q.ConsignmentStatus != ConsignmentStatus.Delivered.ToString(),
                                q.ConsignmentStatus != ConsignmentStatus.CompleteReturnToSender.ToString()
                            );
                        }
                        else
                        {
                            // For other clients, a match means the same sender address point and a
                            // consignment date within seven days before this consignment's date.
                            var conDateMin7Days = consignment.ConsignmentDate.AddDays(-7);
                            q.Where(q.IdClient == (consignment.IdClient ?? 0),
                                q.ConsignmentDate > conDateMin7Days,
                                q.IsPickupRequest == true,
                                q.SenderIdAddressPoint == (consignment.SenderIdAddressPoint ?? 0),
                                q.IdConsignment != consignment.IdConsignment,
                                q.ConsignmentStatus != ConsignmentStatus.Completed.ToString(),
                                q.ConsignmentStatus != ConsignmentStatus.Cancelled.ToString(),
                                q.ConsignmentStatus != ConsignmentStatus.Delivered.ToString(),
                                q.ConsignmentStatus != ConsignmentStatus.CompleteReturnToSender.ToString()
                            );
                        }

                        q.Select(q.IdConsignment);

                        //get val not released cons
                        var q2 = new ConsignmentOnDeviceQuery("q2");
                        // Only unreleased PendingManual rows are moved. Rows already released to
                        // another driver stay where they are.
                        q2.Where(
                            q2.IdConsignment.In(q),
                            q2.IdClient == (consignment.IdClient ?? 0),
                            q2.Status == ConsignmentOnDeviceStatus.PendingManual.ToInt(),
                            q2.IdUser != idUser
                        );

                        //move to new driver
                        var q2Col = new ConsignmentOnDeviceCollection();
                        q2Col.Load(q2);
                        foreach (var condev in q2Col)
                        {
                            condev.IdUser = idUser;
                            condev.Save();
                        }
                    }
                    catch (Exception ex)
                    {
                        ex.Log();
                    }
                }
            }

            // Clears the assignment lookup for this consignment and the summary of the driver it
            // now goes to; the summary of a driver it was taken from is cleared separately when
            // its rows are cancelled.
            var cacheKey = $"{idClient}_{idUser}";
            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetCurrentConsignmentAgentDriverAssignment, consignment.IdConsignment.ToString());
            CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetClientConsignmentOnDeviceSummaryDto, cacheKey);

            return new AssignConsignmentToUserResultDto
            {
                Result = AssignConsignmentToUserResult.Success,
                WarningNotes = warningNotes,
                IsPickup = consignment.IsPickupRequest.GetValueOrDefault(false),
                IsSubdocket = consignment.ConsignmentIsSubconsignment.GetValueOrDefault(false)
            };
        }
        catch (Exception ex)
        {
            // Any exception gives UnknownError. Rows and statuses saved before the exception stay
            // saved.
            ex.Log();
        }

        return new AssignConsignmentToUserResultDto
        {
            Result = AssignConsignmentToUserResult.UnknownError
        };
    }

    /// <summary>
    /// Picks the sort position for a new job in the driver's on-delivery list according to the
    /// client's placement rule, renumbers the rows below it and saves them. It returns the chosen
    /// index, or -1 when nothing was placed.
    /// </summary>
    public static int GetSortLocationIndexBasedOn(ConsignmentServiceDefaultMobileSortPickups sortLocation, long idUser, Consignment con2)
    {
        var idClient = con2.IdClient ?? 0;
        // The suburb that decides placement is the sender's suburb for pickups and the receiver's
        // for deliveries, and the same rule is applied to each existing job.
        var nextSuburbId = (con2.IsPickupRequest.GetValueOrDefault(false)) ? con2.SenderIdSuburb.GetValueOrDefault(0) : con2.ReceiverIdSuburb.GetValueOrDefault(0);

        var onDeliveryConsignments = new ConsignmentHelper().GetCurrentBaseConsignmentDataCrc(idUser, idClient, GetCurrentBaseConsignmentDataCrcType.OnDelivery);
        var q2 = new ConsignmentOnDeviceQuery();
        var idConList = new List<long>();
        var idConToCon = new Dictionary<long, Consignment>();
        foreach (var data in onDeliveryConsignments)
        {
            if (!idConList.Contains(data.IdConsignment))
            {
                idConList.Add(data.IdConsignment);
                idConToCon.Add(data.IdConsignment, data);
            }
        }

        // A driver with no on-delivery consignments returns -1 without saving anything.
        if (idConList.Count <= 0)
        {
            return -1;
        }

        q2.Where(
            q2.IdConsignment.In(idConList.ToArray()),
            q2.IdUser == idUser,
            q2.Status == DortaNix.Common.Enumerator.ConsignmentOnDeviceStatus.Active.ToInt()
        );
        q2.OrderBy(q2.SortIndex.Ascending);
        var col = new ConsignmentOnDeviceCollection();
        col.Load(q2);

        var sortIndex = -1;
        ConsignmentOnDevice previousConDev = null;
        foreach (var con in col)
        {
            if (idConToCon.ContainsKey(con.IdConsignment ?? 0))
            {
                var jobCon = idConToCon[con.IdConsignment ?? 0];
                var jobIdSuburb = (jobCon.IsPickupRequest.GetValueOrDefault(false)) ? jobCon.SenderIdSuburb.GetValueOrDefault(0) : jobCon.ReceiverIdSuburb.GetValueOrDefault(0);

                switch (sortLocation)
                {
                    case ConsignmentServiceDefaultMobileSortPickups.TopOfSuburbMatchElseBottomOfList:
                    case ConsignmentServiceDefaultMobileSortPickups.TopOfSuburbMatchElseTopOfList:
                        // Top placement: the first job in the matching suburb gives up its index
                        // and every later row shifts down by one. With rows 1 A, 2 B, 3 B, 4 C and
                        // target B, the method returns 2 and the rows become 3, 4 and 5.
                        if (sortIndex > -1 && previousConDev != null)
                        {
                            con.SortIndex = (previousConDev.SortIndex ?? 0) + 1;
                        }
                        else if (jobIdSuburb == nextSuburbId)
                        {
                            sortIndex = con.SortIndex ?? 0;
                            con.SortIndex = sortIndex + 1;
                        }

                        break;
                    case ConsignmentServiceDefaultMobileSortPickups.BottomOfSuburbMatchElseBottomOfList:
                    case ConsignmentServiceDefaultMobileSortPickups.BottomOfSuburbMatchElseTopOfList:
                        // Bottom placement: the first non-matching job that follows a matching one
                        // gives up its index. With rows 1 A, 2 B, 3 B, 4 C and target B, the
                        // method returns 4 and C becomes 5. A matching group at the very end never
                        // sets sortIndex.
                        if (sortIndex > -1 && previousConDev != null)
                        {
                            con.SortIndex = (previousConDev.SortIndex ?? 0) + 1;
                        }
                        else if (previousConDev != null && jobIdSuburb != nextSuburbId)
                        {
                            var previousCon = idConToCon[previousConDev.IdConsignment ?? 0];
                            var previousIdSuburb = (previousCon.IsPickupRequest.GetValueOrDefault(false)) ? previousCon.SenderIdSuburb.GetValueOrDefault(0) : previousCon.ReceiverIdSuburb.GetValueOrDefault(0);
                            if (previousIdSuburb == nextSuburbId)
                            {
                                sortIndex = con.SortIndex ?? 0;
                                con.SortIndex = sortIndex + 1;
                            }
                        }

                        break;
                }

                previousConDev = con;
            }
        }

        // With no suburb match, the "else bottom" rules return one past the last row's index
        // without renumbering. The "else top" rules renumber every row from 1 and return 0, so the
        // new job comes first.
        if (sortIndex == -1)
        {
            switch (sortLocation)
            {
                case ConsignmentServiceDefaultMobileSortPickups.TopOfSuburbMatchElseBottomOfList:
                case ConsignmentServiceDefaultMobileSortPickups.BottomOfSuburbMatchElseBottomOfList:
                    if (previousConDev != null)
                    {
                        sortIndex = (previousConDev.SortIndex ?? 0) + 1;
                    }

                    break;
                case ConsignmentServiceDefaultMobileSortPickups.TopOfSuburbMatchElseTopOfList:
                case ConsignmentServiceDefaultMobileSortPickups.BottomOfSuburbMatchElseTopOfList:
                    sortIndex = 0;
                    previousConDev = null;
                    foreach (var con in col)
                    {
                        con.SortIndex = (previousConDev == null) ? 1 : (previousConDev.SortIndex ?? 0) + 1;
                        previousConDev = con;
                    }

                    break;
            }
        }

        // Rows are saved only when a position was chosen, and the setting tells the device to
        // fetch a fresh CRC after the re-sort.
        if (sortIndex >= 0)
        {
            col.Save();
            UserSettingsHelper.SetBool(idUser, UserSettingsNames.ForceCrcAfterSort, true);
        }

        return sortIndex;
    }

    /// <summary>
    /// Limits the search to no particular user.
    /// </summary>
    public static long RemoveAllOpenAssignmentsToUser(long idConsignment, long idClient, bool checkOnly, DateTime onlyIfAssignmentBeforeThisDateTime)
    {
        return RemoveAllOpenAssignmentsToUser(idConsignment, idClient, checkOnly, onlyIfAssignmentBeforeThisDateTime, 0);
    }

    /// <summary>
    /// Finds a consignment's open device rows, meaning rows that are not Cancelled or Inactive and
    /// have a user. With checkOnly it only reports a user; otherwise it cancels the rows created at
    /// or before the cutoff. DateTime.MaxValue cancels every open row.
    /// </summary>
    public static long RemoveAllOpenAssignmentsToUser(long idConsignment, long idClient, bool checkOnly, DateTime onlyIfAssignmentBeforeThisDateTime, long limitToIdUser)
    {
        var q2 = new ConsignmentOnDeviceQuery();
        q2.ReadWriteDb();
        q2.Where(q2.IdConsignment == idConsignment, q2.IdClient == idClient, q2.Status != ConsignmentOnDeviceStatus.Cancelled.ToInt(), q2.Status != ConsignmentOnDeviceStatus.Inactive.ToInt(), q2.IdUser.IsNotNull());
        if (limitToIdUser > 0)
        {
            q2.Where(q2.IdUser == limitToIdUser);
        }

        var con2 = new ConsignmentOnDeviceCollection();
        con2.Load(q2);
        if (con2.Count > 0)
        {
            // Returns the first loaded row's user, or 0 when that row's user is null, without
            // changing anything; no ordering is applied.
            if (checkOnly)
            {
                return con2[0].IdUser ?? 0;
            }

            foreach (var row in con2)
            {
                // Rows created after the cutoff are left open.
                if (row.DateCreated <= onlyIfAssignmentBeforeThisDateTime)
                {
                    try
                    {
                        if (row.ConsignmentOnDevicePickupReq.GetValueOrDefault(false))
                        {
                            // Only pickups already synced to a device, still Active, and
                            // still OnDelivery send the driver a chat message. Chat failures are
                            // logged and do not stop the removal.
                            if (row.FirstSyncTime != null)
                            {
                                if (row.IdUser.GetValueOrDefault(0) > 0 && row.Status == ConsignmentOnDeviceStatus.Active.ToInt() && GeneralHelper.ChatEnabled(idClient) && GeneralHelper.ChatMobileEnabled(idClient))
                                {
                                    var q1 = new ConsignmentQuery("q2");
                                    var q3 = new SuburbsQuery("q3");
                                    q1.LeftJoin(q3).On(q1.SenderIdSuburb == q3.IdSuburb);
                                    q1.Where(q1.IdConsignment == idConsignment,
                                        q1.IdClient == idClient,
                                        q1.IsPickupRequest == true,
                                        q1.ConsignmentStatus == ConsignmentStatus.OnDelivery.ToString()
                                    );
                                    q1.Select(q1.ConsignmentNumber, q1.SenderName, q3.Suburb);
                                    var col = new ConsignmentCollection();
                                    col.Load(q1);
                                    if (col.Count > 0)
                                    {
                                        var chatMessage = $"Pickup cancelled for \r\n{col[0].SenderName}\r\n{(string)col[0].GetColumn("Suburb", "")}";
                                        ChatHelper.CreateChatMobileReadonlyMessage(idClient, Consts.SystemIdUser,
                                            new List<long> { row.IdUser ?? 0 },
                                            chatMessage,
                                            true
                                        );
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ex.Log();
                    }

                    // Cancellation happens even when the chat step above failed. Each affected
                    // driver's summary cache is cleared; the collection is saved once after the
                    // loop.
                    row.Status = ConsignmentOnDeviceStatus.Cancelled.ToInt();
                    row.ConsignmentOnDeviceLastActive = false;
                    var key = $"{idClient}_{row.IdUser.GetValueOrDefault(0)}";
                    CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetClientConsignmentOnDeviceSummaryDto, key);
                }
            }
                
            con2.Save();
        }

        // Returns 0 after cancelling and when no open rows were found, so only checkOnly callers
        // get a user id back.
        return 0;
    }
}
