/*
 * Builds per-driver load volume rows for a fixed report. It filters one client's consignments by
 * date window, status change, zone, customer and the user who triggered the status change, then
 * tallies them per driver and saves the totals as temp-table rows. The consignment query and its
 * prefetched row-summary query get the same conditions side by side, so every filter is added
 * twice, once for each query. Status-change rows are loaded first to map each consignment to a
 * driver display name. The consignments are then loaded and grouped under that name.
 * ClearFixedReportCompletedLoadVolumesByDriver is called before any query runs or any row is
 * saved.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BusinessObjects;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Stimulsoft.Report;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Enumerator;
using ConsignmentItemStatus = DortaNix.Common.Enumerator.ConsignmentItemStatus;
using ConsignmentStatus = DortaNix.Common.Enumerator.ConsignmentStatus;

namespace DortaNix.Common.Dto
{
    public partial class StiReportBase : StiReport
    {
        /// <summary>
        /// reportDataType 1 selects consignments with a Delivered status change in the range, and 2
        /// selects those with an OnDelivery change. Any other value adds no status condition and
        /// leaves the driver map empty, so every consignment is counted under "Unknown". The filter
        /// arrays arrive as objects and are turned into id lists below; an empty list means no
        /// filter of that kind.
        /// </summary>
        protected void FixedReportCompletedLoadVolumesByDriver(object idClient, object startDate, object endDate, object mastZoneName, object limitedToCustomersArray, object excludeCustomersArray, object limitedToZoneArray, object excludeZoneArray, object limitedToUserArray, object excludeUserArray, int reportDataType)
        {
            // Receives the raw filter arguments, not the converted lists, and runs before any new
            // row is built.
            ClearFixedReportCompletedLoadVolumesByDriver(idClient, limitedToCustomersArray, excludeCustomersArray, limitedToZoneArray, excludeZoneArray);

            #region set variables

            // These are unboxing casts, so idClient must hold a boxed long and the dates boxed
            // DateTime values; a boxed int would throw InvalidCastException.
            var clientId = (long)idClient;
            var iStartDate = (DateTime)startDate;
            var iEndDate = (DateTime)endDate;
            var clientTimeZone = new ClientHelper().GetClientTimeZone(clientId);

            // Both bounds are read as client-local times and converted to UTC with the client's
            // time zone before they are used in any date condition below.
            iStartDate = iStartDate.ConvertTimeToUtc(clientTimeZone);
            iEndDate = iEndDate.ConvertTimeToUtc(clientTimeZone);

            // An empty option falls back to "Headports", as do the two zone settings below. With
            // all three empty, the option therefore matches the linehaul setting and the route
            // scan zone branch is taken.
            var masterRouteZoneOption = mastZoneName.ToString();
            if (masterRouteZoneOption == string.Empty)
            {
                masterRouteZoneOption = "Headports";
            }

            // Compared with the zone option to decide whether zone filters use
            // ConsignmentRouteScanZone.
            var clientHeadportAssignments = ClientSettingsHelper.GetString(this.IdClient, ClientSettingsNames.ConsignmentLinehaulZones);
            if (clientHeadportAssignments == string.Empty)
            {
                clientHeadportAssignments = "Headports";
            }

            var clientUseHeadport = ClientSettingsHelper.GetString(this.IdClient, ClientSettingsNames.ConsignmentHeadportAssignment) == string.Empty;

            // Checked second: a match makes zone filters use ConsignmentLabelRouteZone; with
            // neither match they fall back to HeadportToIdZone.
            var clientUseLabelRouteZones = ClientSettingsHelper.GetString(this.IdClient, ClientSettingsNames.ConsignmentLabelRouteZones);
            if (clientUseLabelRouteZones == string.Empty)
            {
                clientUseLabelRouteZones = "Headports";
            }

            // Each list is only used when its Count is above zero, so an empty list adds no
            // condition.
            var limitedToCustomers = objectExtensions.ConvertToListLong(limitedToCustomersArray);
            var excludeCustomers = objectExtensions.ConvertToListLong(excludeCustomersArray);
            var limitedToZone = objectExtensions.ConvertToListLong(limitedToZoneArray);
            var excludeZone = objectExtensions.ConvertToListLong(excludeZoneArray);
            var limitedToUser = objectExtensions.ConvertToListLong(limitedToUserArray);
            var excludeUser = objectExtensions.ConvertToListLong(excludeUserArray);

            #endregion

            #region create query objects and set query options

            // main consignment query
            ConsignmentQuery myQueryAll = new ConsignmentQuery("q");
            // related consignment summary query
            ConsignmentRowSummaryQuery myQuerySummary = myQueryAll.Prefetch<ConsignmentRowSummaryQuery>(Consignment.Prefetch_ConsignmentRowSummaryCollectionByIdConsignment);

            // Inner query of the prefetch. Conditions for the summary rows are written against it
            // but added through myQuerySummary.Where, so summaries are fetched for consignments
            // matching the same filters.
            var selectQuerySummary = myQuerySummary.GetQuery<ConsignmentQuery>();

            // All three queries are forced to the same database group, as is every subquery and
            // the temp-table collection below.
            myQueryAll.ForceDataBaseGroup(GetDatabaseGroupForced());
            myQuerySummary.ForceDataBaseGroup(GetDatabaseGroupForced());
            selectQuerySummary.ForceDataBaseGroup(GetDatabaseGroupForced());

            // set consignment query conditions
            myQueryAll.Where(
                    myQueryAll.IdClient.Equal(clientId),
                    myQueryAll.ConsignmentDate.GreaterThanOrEqual(iStartDate.AddMonths(-1)),
                    myQueryAll.ConsignmentDate.LessThan(iEndDate)
            );

            // set consignment summary query conditions
            myQuerySummary.Where
                (
                    selectQuerySummary.IdClient.Equal(clientId),
                    selectQuerySummary.ConsignmentDate.GreaterThanOrEqual(iStartDate.AddMonths(-1)),
                    selectQuerySummary.ConsignmentDate.LessThan(iEndDate)
                );
            #endregion

            #region Delivered Or OnDelivery

            // consToDriver maps a consignment id to a driver display name. userNames caches
            // display names per user id so GetDisplayName runs once per user. Both stay empty
            // unless reportDataType is 1 or 2.
            Dictionary<Int64, string> consToDriver = new Dictionary<long, string>();
            Dictionary<Int64, string> userNames = new Dictionary<long, string>();

            // Delivered: a consignment qualifies if a Delivered status change falls inside [start,
            // end). It must also currently be Completed or Delivered.
            if (reportDataType == 1) // Delivered status
            {
                // Loaded directly for the driver mapping and later reused as an IN subquery for
                // the main query.
                ConsignmentStatusChangeQuery subQry1 = new ConsignmentStatusChangeQuery("q8");
                subQry1.ForceDataBaseGroup(GetDatabaseGroupForced());

                subQry1.Where(
                        subQry1.IdClient == clientId,
                        subQry1.ConsignmentCurrentStatus == EnumExtensions.ToInt(ConsignmentStatus.Delivered),
                        subQry1.ConsignmentStatusChangeDate >= iStartDate,
                        subQry1.ConsignmentStatusChangeDate < iEndDate
                );

                // A separate instance with the same conditions, used as the IN subquery for the
                // summary query.
                var subQry1B = new ConsignmentStatusChangeQuery("q8B");
                subQry1B.Where
                    (
                        subQry1B.IdClient == clientId,
                        subQry1B.ConsignmentCurrentStatus == EnumExtensions.ToInt(ConsignmentStatus.Delivered),
                        subQry1B.ConsignmentStatusChangeDate >= iStartDate,
                        subQry1B.ConsignmentStatusChangeDate < iEndDate
                    );
                subQry1B.ForceDataBaseGroup(GetDatabaseGroupForced());

                // User limits and exclusions apply to the user who triggered the status change.
                // They narrow both the driver mapping and the set of consignments selected.
                if (limitedToUser.Count > 0)
                {
                    subQry1.Where(subQry1.ConsignmentTriggeredByIdUser.In(limitedToUser.ToArray()));
                    subQry1B.Where(subQry1B.ConsignmentTriggeredByIdUser.In(limitedToUser.ToArray()));
                }
                if (excludeUser.Count > 0)
                {
                    subQry1.Where(subQry1.ConsignmentTriggeredByIdUser.NotIn(excludeUser.ToArray()));
                    subQry1B.Where(subQry1B.ConsignmentTriggeredByIdUser.NotIn(excludeUser.ToArray()));
                }

                ConsignmentStatusChangeCollection subQry1Coll = new ConsignmentStatusChangeCollection();
                // Loaded before Select is narrowed below, so the rows still carry
                // ConsignmentTriggeredByIdUser for the mapping.
                subQry1Coll.Load(subQry1);

                foreach (ConsignmentStatusChange dr in subQry1Coll)
                {
                    // Only the first status-change row seen for a consignment sets its driver;
                    // later rows for it are ignored, in whatever order the query returns them.
                    // Null ids are stored under 0.
                    if (!consToDriver.ContainsKey(dr.IdConsignment.GetValueOrDefault()))
                    {
                        if (!userNames.ContainsKey(dr.ConsignmentTriggeredByIdUser.GetValueOrDefault()))
                        {
                            userNames.Add(dr.ConsignmentTriggeredByIdUser.GetValueOrDefault(), new UserHelper().GetDisplayName(dr.ConsignmentTriggeredByIdUser.GetValueOrDefault()));
                        }
                        consToDriver.Add(dr.IdConsignment.GetValueOrDefault(), userNames[dr.ConsignmentTriggeredByIdUser.GetValueOrDefault()]);
                    }
                }

                // The projection is narrowed to IdConsignment only after loading, so the same
                // query objects can act as single-column IN subqueries.
                subQry1.Select(subQry1.IdConsignment);
                subQry1B.Select(subQry1B.IdConsignment);
                // Added only for Delivered; the OnDelivery branch has no condition on the current
                // consignment status.
                myQueryAll.Where(myQueryAll.Or(myQueryAll.ConsignmentStatus == ConsignmentStatus.Completed.ToString(),
                    myQueryAll.ConsignmentStatus == ConsignmentStatus.Delivered.ToString()));
                myQuerySummary.Where(selectQuerySummary.Or(selectQuerySummary.ConsignmentStatus == ConsignmentStatus.Completed.ToString(),
                    selectQuerySummary.ConsignmentStatus == ConsignmentStatus.Delivered.ToString()));

                // Consignment dates are searched from one month before the start. A consignment
                // dated, say, 20 days before iStartDate but delivered inside the range therefore
                // still passes this IN filter.
                myQueryAll.Where(myQueryAll.IdConsignment.In(subQry1));
                myQuerySummary.Where(selectQuerySummary.IdConsignment.In(subQry1B));
            }
            else if (reportDataType == 2) // OnDelivery status
            {
                // OnDelivery: same steps as the Delivered branch, matching OnDelivery status
                // changes instead.
                ConsignmentStatusChangeQuery subQry1 = new ConsignmentStatusChangeQuery("q8");
                subQry1.ForceDataBaseGroup(GetDatabaseGroupForced());

                subQry1.Where(
                    subQry1.IdClient == clientId,
                    subQry1.ConsignmentCurrentStatus == EnumExtensions.ToInt(ConsignmentStatus.OnDelivery),
                    subQry1.ConsignmentStatusChangeDate >= iStartDate,
                    subQry1.ConsignmentStatusChangeDate < iEndDate
                );

                var subQry1B = new ConsignmentStatusChangeQuery("q8B");
                subQry1B.Where
                    (
                        subQry1B.IdClient == clientId,
                        subQry1B.ConsignmentCurrentStatus == EnumExtensions.ToInt(ConsignmentStatus.OnDelivery),
                        subQry1B.ConsignmentStatusChangeDate >= iStartDate,
                        subQry1B.ConsignmentStatusChangeDate < iEndDate
                    );
                subQry1B.ForceDataBaseGroup(GetDatabaseGroupForced());

                if (limitedToUser.Count > 0)
                {
                    subQry1.Where(subQry1.ConsignmentTriggeredByIdUser.In(limitedToUser.ToArray()));
                    subQry1B.Where(subQry1B.ConsignmentTriggeredByIdUser.In(limitedToUser.ToArray()));
                }
                if (excludeUser.Count > 0)
                {
                    subQry1.Where(subQry1.ConsignmentTriggeredByIdUser.NotIn(excludeUser.ToArray()));
                    subQry1B.Where(subQry1B.ConsignmentTriggeredByIdUser.NotIn(excludeUser.ToArray()));
                }

                ConsignmentStatusChangeCollection subQry1Coll = new ConsignmentStatusChangeCollection();
                // Loaded with the full rows before the projection is narrowed, as in the Delivered
                // branch.
                subQry1Coll.Load(subQry1);

                foreach (ConsignmentStatusChange dr in subQry1Coll)
                {
                    // The first row per consignment wins here too, and names come from the shared
                    // userNames cache.
                    if (!consToDriver.ContainsKey(dr.IdConsignment.GetValueOrDefault()))
                    {
                        if (!userNames.ContainsKey(dr.ConsignmentTriggeredByIdUser.GetValueOrDefault()))
                        {
                            userNames.Add(dr.ConsignmentTriggeredByIdUser.GetValueOrDefault(), new UserHelper().GetDisplayName(dr.ConsignmentTriggeredByIdUser.GetValueOrDefault()));
                        }
                        consToDriver.Add(dr.IdConsignment.GetValueOrDefault(), userNames[dr.ConsignmentTriggeredByIdUser.GetValueOrDefault()]);
                    }
                }

                // Narrowed to IdConsignment after loading so both queries can be used as IN
                // subqueries.
                subQry1.Select(subQry1.IdConsignment);
                subQry1B.Select(subQry1B.IdConsignment);
                myQueryAll.Where(myQueryAll.IdConsignment.In(subQry1));
                myQuerySummary.Where(selectQuerySummary.IdConsignment.In(subQry1B));
            }
            #endregion

            #region limited to / excluded from zone and idUser

            // The zone filter matches a different consignment column depending on which setting
            // the zone option equals.
            if (limitedToZone.Count > 0)
            {
                // The subquery turns the selected zone ids into zone titles. For ids 5 and 7, a
                // consignment passes only if its ConsignmentRouteScanZone equals the title of zone
                // 5 or zone 7.
                if (masterRouteZoneOption == clientHeadportAssignments)
                {
                    ZoneQuery zq1 = new ZoneQuery("zoneQ1");
                    zq1.ForceDataBaseGroup(GetDatabaseGroupForced());

                    zq1.Select(zq1.ZoneTitle);
                    zq1.Where(zq1.IdZone.In(limitedToZone.ToArray()));

                    var zq2 = new ZoneQuery("zoneQ2");
                    zq2.ForceDataBaseGroup(GetDatabaseGroupForced());

                    zq2.Select(zq2.ZoneTitle);
                    zq2.Where(zq2.IdZone.In(limitedToZone.ToArray()));

                    myQueryAll.Where(myQueryAll.ConsignmentRouteScanZone.In(zq1));
                    myQuerySummary.Where(selectQuerySummary.ConsignmentRouteScanZone.In(zq2));

                }
                else if (masterRouteZoneOption == clientUseLabelRouteZones)
                {
                    // Same title lookup, matched against ConsignmentLabelRouteZone.
                    ZoneQuery zq1 = new ZoneQuery("zoneQ1");
                    zq1.ForceDataBaseGroup(GetDatabaseGroupForced());

                    zq1.Select(zq1.ZoneTitle);
                    zq1.Where(zq1.IdZone.In(limitedToZone.ToArray()));

                    var zq2 = new ZoneQuery("zoneQ2");
                    zq2.ForceDataBaseGroup(GetDatabaseGroupForced());

                    zq2.Select(zq2.ZoneTitle);
                    zq2.Where(zq2.IdZone.In(limitedToZone.ToArray()));

                    myQueryAll.Where(myQueryAll.ConsignmentLabelRouteZone.In(zq1));
                    myQuerySummary.Where(selectQuerySummary.ConsignmentLabelRouteZone.In(zq2));
                }
                else
                {
                    // In this mode the zone ids are compared directly with HeadportToIdZone, with
                    // no title lookup.
                    myQueryAll.Where(myQueryAll.HeadportToIdZone.In(limitedToZone.ToArray()));
                    myQuerySummary.Where(selectQuerySummary.HeadportToIdZone.In(limitedToZone.ToArray()));
                }
            }

            // Mirrors the limit block with NOT IN. Limit and exclude can both apply, and a zone in
            // both lists leaves nothing for that zone.
            if (excludeZone.Count > 0)
            {
                if (masterRouteZoneOption == clientHeadportAssignments)
                {
                    // Aliases zoneQ3 and zoneQ4 differ from the limit subqueries' aliases, which
                    // can sit in the same statement.
                    var zq1 = new ZoneQuery("zoneQ3");
                    zq1.ForceDataBaseGroup(GetDatabaseGroupForced());

                    zq1.Select(zq1.ZoneTitle);
                    zq1.Where(zq1.IdZone.In(excludeZone.ToArray()));

                    var zq2 = new ZoneQuery("zoneQ4");
                    zq2.ForceDataBaseGroup(GetDatabaseGroupForced());

                    zq2.Select(zq2.ZoneTitle);
                    zq2.Where(zq2.IdZone.In(excludeZone.ToArray()));

                    myQueryAll.Where(myQueryAll.ConsignmentRouteScanZone.NotIn(zq1));
                    myQuerySummary.Where(selectQuerySummary.ConsignmentRouteScanZone.NotIn(zq2));
                }
                else if (masterRouteZoneOption == clientUseLabelRouteZones)
                {
                    // Exclusion by title against the label route zone.
                    var zq1 = new ZoneQuery("zoneQ3");
                    zq1.ForceDataBaseGroup(GetDatabaseGroupForced());

                    zq1.Select(zq1.ZoneTitle);
                    zq1.Where(zq1.IdZone.In(excludeZone.ToArray()));

                    var zq2 = new ZoneQuery("zoneQ4");
                    zq2.ForceDataBaseGroup(GetDatabaseGroupForced());

                    zq2.Select(zq2.ZoneTitle);
                    zq2.Where(zq2.IdZone.In(excludeZone.ToArray()));

                    myQueryAll.Where(myQueryAll.ConsignmentLabelRouteZone.NotIn(zq1));
                    myQuerySummary.Where(selectQuerySummary.ConsignmentLabelRouteZone.NotIn(zq2));
                }
                else
                {
                    // Excluded ids are compared directly with HeadportToIdZone.
                    myQueryAll.Where(myQueryAll.HeadportToIdZone.NotIn(excludeZone.ToArray()));
                    myQuerySummary.Where(selectQuerySummary.HeadportToIdZone.NotIn(excludeZone.ToArray()));
                }
            }

            // Customers
            if (limitedToCustomers.Count > 0)
            {
                // Customer filters match ConsignCustomerIdClient against the given ids on both
                // queries.
                myQueryAll.Where(myQueryAll.ConsignCustomerIdClient.In(limitedToCustomers.ToArray()));
                myQuerySummary.Where(selectQuerySummary.ConsignCustomerIdClient.In(limitedToCustomers.ToArray()));
            }
            if (excludeCustomers.Count > 0)
            {
                myQueryAll.Where(myQueryAll.ConsignCustomerIdClient.NotIn(excludeCustomers.ToArray()));
                myQuerySummary.Where(selectQuerySummary.ConsignCustomerIdClient.NotIn(excludeCustomers.ToArray()));
            }

            #endregion

            #region build temp report data

            var consgQueryColl = new ConsignmentCollection();
                // Runs the main query with its prefetch, so each consignment's
                // ConsignmentRowSummaryCollectionByIdConsignment is already filled when read
                // below.
                consgQueryColl.Load(myQueryAll);

            // The pallet and skid type ids decide which counter each summary row adds to.
            var itemTypes = ItemTypeHelper.GetCommonItemTypeIds(clientId);
            long pieceTypeId = itemTypes.IdItemTypePallet;
            long boxTypeId = itemTypes.IdItemTypeSkid;

            // Keyed by display name, so two users with the same display name are merged into one
            // report row.
            var driverCount = new Dictionary<string, FixedReportCompletedLoadVolumesByDriverDto>();

            foreach (var cons in consgQueryColl)
            {
                long receiverId = cons.ReceiverIdAddressPoint.GetValueOrDefault();

                // Consignments with no mapped status change are grouped under "Unknown".
                string driverName = "Unknown";
                if (consToDriver.ContainsKey(cons.IdConsignment))
                {
                    driverName = consToDriver[cons.IdConsignment];
                }

                if (!driverCount.ContainsKey(driverName))
                {
                    driverCount.Add(driverName, new FixedReportCompletedLoadVolumesByDriverDto(driverName));
                }

                var dr = driverCount[driverName];

                // Counts consignments per calendar day of ConsignmentDate, keyed by the ticks of
                // that day's midnight.
                if (!dr.ConsignmentCount.ContainsKey(cons.ConsignmentDate.Date.Ticks))
                {
                    dr.ConsignmentCount.Add(cons.ConsignmentDate.Date.Ticks, 0);
                }
                dr.ConsignmentCount[cons.ConsignmentDate.Date.Ticks]++;

                // Counts per receiver-and-day pair. Receiver 42 on a day with midnight ticks T
                // gives "42_T"; two consignments to 42 that day raise that entry to 2. A null
                // receiver is stored as 0.
                string consDateCombo = receiverId.ToString() + "_" + cons.ConsignmentDate.Date.Ticks.ToString();

                if (!dr.IdAddressReceiver.ContainsKey(consDateCombo))
                {
                    dr.IdAddressReceiver.Add(consDateCombo, 0);
                }
                dr.IdAddressReceiver[consDateCombo]++;


                dr.TotalCubic += cons.ConsignmentTotalCubic.GetValueOrDefault();
                // A null weight adds 0, and the double value is cast to decimal to join the
                // running total.
                dr.TotalWeight += (decimal)cons.ConsignmentTotalWeight.GetValueOrDefault(0);

                foreach (ConsignmentRowSummary item in cons.ConsignmentRowSummaryCollectionByIdConsignment)
                {
                    // A null row status is treated as Active; rows with any other status are left
                    // out of every count.
                    if (item.ConsignmentRowSummaryStatus.GetValueOrDefault(EnumExtensions.ToInt(ConsignmentItemStatus.Active)) == EnumExtensions.ToInt(ConsignmentItemStatus.Active))
                    {
                        // Pallet-type rows add to PalletCount and skid-type rows to SkidCount.
                        // Every other type, including a null type read as 0, adds to ItemCount.
                        if (item.ConsignmentRowIdItemTypeForReports.GetValueOrDefault(0) == pieceTypeId)
                        {
                            dr.PalletCount += item.Quantity;
                        }
                        else if (item.ConsignmentRowIdItemTypeForReports.GetValueOrDefault(0) == boxTypeId)
                        {
                            dr.SkidCount += item.Quantity;
                        }
                        else
                        {
                            dr.ItemCount += item.Quantity;
                        }
                    }
                }
            }

            // Copies the grouped DTOs into a list so they can be sorted.
            List<FixedReportCompletedLoadVolumesByDriverDto> fixedReportCompletedLoadVolumesByDriverDto = new List<FixedReportCompletedLoadVolumesByDriverDto>();
            foreach (string driverName in driverCount.Keys)
            {
                fixedReportCompletedLoadVolumesByDriverDto.Add(driverCount[driverName]);
            }

            // string.CompareTo uses a culture-sensitive comparison, so "Unknown" sorts among the
            // driver names rather than last.
            fixedReportCompletedLoadVolumesByDriverDto.Sort(delegate (FixedReportCompletedLoadVolumesByDriverDto x, FixedReportCompletedLoadVolumesByDriverDto y)
            {
                return x.DriverName.CompareTo(y.DriverName);
            });


            // All rows are added to one collection and written by a single Save at the end.
            var newRecords = new TempTableCollection();
                newRecords.ForceDataBaseGroup(GetDatabaseGroupForced());

            foreach (var row in fixedReportCompletedLoadVolumesByDriverDto)
            {
                var tempTable = newRecords.AddNew();
                // The report marker and the client id (TempTableGroup) tag each row.
                tempTable.TempTableIdUser = EnumExtensions.ToInt(TempTableIdUserUsedForReports.ClearFixedReportCompletedLoadVolumesByDriver);
                tempTable.TempTableGroup = clientId;
                tempTable.TempTableFkId = 0;
                // DateTime.Today is the server's local date, not a date in the client's time zone.
                tempTable.TempTableCreatedDate = DateTime.Today;
                tempTable.TempTableVar1 = row.DriverName;
                // Var11 to Var17 hold the DTO's derived totals and averages next to the raw item,
                // skid and pallet counts.
                tempTable.TempTableVar11 = row.TotalConCount();
                tempTable.TempTableVar12 = row.TotalIdAddressReceiver();
                tempTable.TempTableVar13 = row.ItemCount;
                tempTable.TempTableVar14 = row.SkidCount;
                tempTable.TempTableVar15 = row.PalletCount;
                tempTable.TempTableVar16 = row.AverageConCount();
                tempTable.TempTableVar17 = row.AverageIdAddressReceiver();

            }
            // When no consignment matches, the collection stays empty and no rows are added.
            newRecords.Save();

            #endregion
        }

    }

}
