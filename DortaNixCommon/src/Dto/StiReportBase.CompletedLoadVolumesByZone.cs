/*
 * Builds the data behind a load-volumes-by-zone report, staged as temp table rows. The build
 * method first calls the clear method to delete earlier rows for the same client. It then loads
 * completed or delivered consignments in a date range, along with their prefetched row summaries,
 * narrowed by optional zone and customer include or exclude lists. Each consignment is placed in a
 * group whose name depends on which client setting the zone instruction matches, and per-group
 * totals are accumulated. One row per group, sorted by name, is then saved under the same report
 * key and client group that the clear method deletes by.
 */
using System;
using System.Collections.Generic;
using BusinessObjects;
using EntitySpaces.Interfaces;
using DortaNix.Common.DataAssistance;
using EntitySpaces.Core;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using EntitySpaces.DynamicQuery;
using Stimulsoft.Report;

namespace DortaNix.Common.Dto
{
    public partial class StiReportBase : Stimulsoft.Report.StiReport
    {
        /// <summary>
        /// The boxed arguments are unboxed to exact types, so idClient must hold a long and both
        /// dates must hold DateTime, or an InvalidCastException is thrown. The array arguments are
        /// turned into lists of longs, and an empty list means that filter is not applied.
        /// </summary>
        protected void FixedReportCompletedLoadVolumesByZone(object idClient, object startDate, object endDate, object mastZoneName, object limitedToCustomersArray, object excludeCustomersArray, object limitedToZoneArray, object excludeZoneArray)
        {
            // The clear step runs before anything else, so rerunning the report for a client
            // replaces its earlier rows instead of adding to them. The clear step only uses
            // idClient; the filter arrays passed to it are not read.
            ClearFixedReportCompletedLoadVolumesByZone(idClient, limitedToCustomersArray, excludeCustomersArray, limitedToZoneArray, excludeZoneArray);

            var idClientData = (long)idClient;
            var startDateData = (DateTime)startDate;
            var endDateData = (DateTime)endDate;

            // An empty mastZoneName falls back to "Headports", the same default each client
            // setting below gets, so with no settings configured every instruction comparison is
            // true. A null mastZoneName throws here.
            var instruction = mastZoneName.ToString();
            if (instruction == string.Empty)
            {
                instruction = "Headports";
            }

            // The three settings are compared to the instruction below; the first that matches
            // decides how zone filters apply, and grouping is done by whichever matches last.
            var linehaulZonesInstruction = ClientSettingsHelper.GetString(IdClient, ClientSettingsNames.ConsignmentLinehaulZones);
            if (linehaulZonesInstruction == string.Empty)
            {
                linehaulZonesInstruction = "Headports";
            }

            var headportAssignmentInstruction = ClientSettingsHelper.GetString(IdClient, ClientSettingsNames.ConsignmentHeadportAssignment);
            if (headportAssignmentInstruction == string.Empty)
            {
                headportAssignmentInstruction = "Headports";
            }

            var labelRouteZonesInstruction = ClientSettingsHelper.GetString(IdClient, ClientSettingsNames.ConsignmentLabelRouteZones);
            if (labelRouteZonesInstruction == string.Empty)
            {
                labelRouteZonesInstruction = "Headports";
            }

            var limitedToCustomersList = objectExtensions.ConvertToListLong(limitedToCustomersArray);
            var excludeCustomersList = objectExtensions.ConvertToListLong(excludeCustomersArray);
            var limitedToZoneList = objectExtensions.ConvertToListLong(limitedToZoneArray);
            var excludeZoneList = objectExtensions.ConvertToListLong(excludeZoneArray);

            // The row summary prefetch is built on its own consignment query,
            // rowSummaryQueryFilter. Every filter added to consignmentQuery is repeated on that
            // query so the prefetched row summaries belong to the same consignments.
            var consignmentQuery = new ConsignmentQuery("q");
            var rowSummaryQuery = consignmentQuery.Prefetch<ConsignmentRowSummaryQuery>(Consignment.Prefetch_ConsignmentRowSummaryCollectionByIdConsignment);
            var rowSummaryQueryFilter = rowSummaryQuery.GetQuery<ConsignmentQuery>();

            // Each query, and each zone subquery below, is pointed at the database group returned
            // by GetDatabaseGroupForced.
            consignmentQuery.ForceDataBaseGroup(GetDatabaseGroupForced());
            rowSummaryQuery.ForceDataBaseGroup(GetDatabaseGroupForced());
            rowSummaryQueryFilter.ForceDataBaseGroup(GetDatabaseGroupForced());

            // The date range is half-open. Consignments dated from startDate up to but not
            // including endDate are kept, so an end date of the day after the last wanted day
            // covers all of that last day.
            consignmentQuery.Where(consignmentQuery.IdClient == idClientData, consignmentQuery.ConsignmentDate >= startDateData, consignmentQuery.ConsignmentDate < endDateData,
                consignmentQuery.Or(consignmentQuery.ConsignmentStatus == ConsignmentStatus.Completed.ToString(), consignmentQuery.ConsignmentStatus == ConsignmentStatus.Delivered.ToString()));
            rowSummaryQuery.Where(rowSummaryQueryFilter.IdClient == idClientData, rowSummaryQueryFilter.ConsignmentDate >= startDateData, rowSummaryQueryFilter.ConsignmentDate < endDateData,
                rowSummaryQueryFilter.Or(rowSummaryQueryFilter.ConsignmentStatus == ConsignmentStatus.Completed.ToString(), rowSummaryQueryFilter.ConsignmentStatus == ConsignmentStatus.Delivered.ToString()));

            // For linehaul or label-route instructions, the zones table maps zone ids to titles,
            // because those consignment columns hold zone names rather than ids. Otherwise ids are
            // matched directly against HeadportToIdZone. Each outer query gets its own subquery
            // instance with a separate alias.
            if (limitedToZoneList.Count > 0)
            {
                if (instruction == linehaulZonesInstruction)
                {
                    var zoneQ1 = new ZoneQuery("zoneQ1");
                    zoneQ1.ForceDataBaseGroup(GetDatabaseGroupForced());
                    zoneQ1.Select(zoneQ1.ZoneTitle);
                    zoneQ1.Where(zoneQ1.IdZone.In(limitedToZoneList.ToArray()));

                    var zoneQ2 = new ZoneQuery("zoneQ2");
                    zoneQ2.ForceDataBaseGroup(GetDatabaseGroupForced());
                    zoneQ2.Select(zoneQ2.ZoneTitle);
                    zoneQ2.Where(zoneQ2.IdZone.In(limitedToZoneList.ToArray()));

                    consignmentQuery.Where(consignmentQuery.ConsignmentRouteScanZone.In(zoneQ1));
                    rowSummaryQuery.Where(rowSummaryQueryFilter.ConsignmentRouteScanZone.In(zoneQ2));
                }
                else if (instruction == labelRouteZonesInstruction)
                {
                    var zoneQ1 = new ZoneQuery("zoneQ1");
                    zoneQ1.ForceDataBaseGroup(GetDatabaseGroupForced());
                    zoneQ1.Select(zoneQ1.ZoneTitle);
                    zoneQ1.Where(zoneQ1.IdZone.In(limitedToZoneList.ToArray()));

                    var zoneQ2 = new ZoneQuery("zoneQ2");
                    zoneQ2.ForceDataBaseGroup(GetDatabaseGroupForced());
                    zoneQ2.Select(zoneQ2.ZoneTitle);
                    zoneQ2.Where(zoneQ2.IdZone.In(limitedToZoneList.ToArray()));

                    consignmentQuery.Where(consignmentQuery.ConsignmentLabelRouteZone.In(zoneQ1));
                    rowSummaryQuery.Where(rowSummaryQueryFilter.ConsignmentLabelRouteZone.In(zoneQ2));
                }
                else
                {
                    consignmentQuery.Where(consignmentQuery.HeadportToIdZone.In(limitedToZoneList.ToArray()));
                    rowSummaryQuery.Where(rowSummaryQueryFilter.HeadportToIdZone.In(limitedToZoneList.ToArray()));
                }
            }
            // Exclusions mirror the limits above. Zone NotIn conditions are added alongside any In
            // conditions, so a zone in both lists is dropped.
            if (excludeZoneList.Count > 0)
            {
                if (instruction == linehaulZonesInstruction)
                {
                    var zoneQ3 = new ZoneQuery("zoneQ3");
                    zoneQ3.ForceDataBaseGroup(GetDatabaseGroupForced());
                    zoneQ3.Select(zoneQ3.ZoneTitle);
                    zoneQ3.Where(zoneQ3.IdZone.In(excludeZoneList.ToArray()));

                    var zoneQ4 = new ZoneQuery("zoneQ4");
                    zoneQ4.ForceDataBaseGroup(GetDatabaseGroupForced());
                    zoneQ4.Select(zoneQ4.ZoneTitle);
                    zoneQ4.Where(zoneQ4.IdZone.In(excludeZoneList.ToArray()));

                    consignmentQuery.Where(consignmentQuery.ConsignmentRouteScanZone.NotIn(zoneQ3));
                    rowSummaryQuery.Where(rowSummaryQueryFilter.ConsignmentRouteScanZone.NotIn(zoneQ4));
                }
                else if (instruction == labelRouteZonesInstruction)
                {
                    var zoneQ3 = new ZoneQuery("zoneQ3");
                    zoneQ3.ForceDataBaseGroup(GetDatabaseGroupForced());
                    zoneQ3.Select(zoneQ3.ZoneTitle);
                    zoneQ3.Where(zoneQ3.IdZone.In(excludeZoneList.ToArray()));

                    var zoneQ4 = new ZoneQuery("zoneQ4");
                    zoneQ4.ForceDataBaseGroup(GetDatabaseGroupForced());
                    zoneQ4.Select(zoneQ4.ZoneTitle);
                    zoneQ4.Where(zoneQ4.IdZone.In(excludeZoneList.ToArray()));

                    consignmentQuery.Where(consignmentQuery.ConsignmentLabelRouteZone.NotIn(zoneQ3));
                    rowSummaryQuery.Where(rowSummaryQueryFilter.ConsignmentLabelRouteZone.NotIn(zoneQ4));
                }
                else
                {
                    consignmentQuery.Where(consignmentQuery.HeadportToIdZone.NotIn(excludeZoneList.ToArray()));
                    rowSummaryQuery.Where(rowSummaryQueryFilter.HeadportToIdZone.NotIn(excludeZoneList.ToArray()));
                }
            }

            if (limitedToCustomersList.Count > 0)
            {
                consignmentQuery.Where(consignmentQuery.ConsignCustomerIdClient.In(limitedToCustomersList.ToArray()));
                rowSummaryQuery.Where(rowSummaryQueryFilter.ConsignCustomerIdClient.In(limitedToCustomersList.ToArray()));
            }

            if (excludeCustomersList.Count > 0)
            {
                consignmentQuery.Where(consignmentQuery.ConsignCustomerIdClient.NotIn(excludeCustomersList.ToArray()));
                rowSummaryQuery.Where(rowSummaryQueryFilter.ConsignCustomerIdClient.NotIn(excludeCustomersList.ToArray()));
            }

            var consignmentCollection = new ConsignmentCollection();
            consignmentCollection.Load(consignmentQuery);

            // The pallet and skid item type ids for the client decide which row summary quantities
            // count as pallets or skids. Every other type counts as items.
            var typeCommonIdDto = ItemTypeHelper.GetCommonItemTypeIds(idClientData);
            var idItemTypePallet = typeCommonIdDto.IdItemTypePallet;
            var idItemTypeSkid = typeCommonIdDto.IdItemTypeSkid;

            // dataCache holds one DTO per group name. addressCityCache maps a headport zone id to
            // its resolved name, so ZoneHelper is called at most once per id.
            var dataCache = new Dictionary<string, FixedReportCompletedLoadVolumesByZoneDto>();
            var addressCityCache = new Dictionary<long, string>();

            foreach (var consignment in consignmentCollection)
            {
                // A missing receiver address point becomes "0", so all consignments without a
                // receiver on the same day share one receiver key.
                var groupTerm = consignment.ReceiverIdAddressPoint.GetValueOrDefault(0).ToString();

                var groupName = "Unknown";

                // Later checks overwrite earlier ones. With all settings defaulted to "Headports",
                // the route scan zone is set first, then replaced by the headport zone name, then
                // by the label route zone if that is non-empty. A consignment matching none stays
                // in "Unknown".
                if (instruction == linehaulZonesInstruction && consignment.ConsignmentRouteScanZone != string.Empty)
                {
                    groupName = consignment.ConsignmentRouteScanZone;
                }

                if (instruction == headportAssignmentInstruction)
                {
                    // A null HeadportToIdZone is looked up and cached as 0. When the zone name
                    // comes back empty, the groupName current for this consignment is cached for
                    // that id and reused for later consignments with the same id.
                    if (!addressCityCache.ContainsKey(consignment.HeadportToIdZone.GetValueOrDefault(0)))
                    {
                        var zoneName = ZoneHelper.GetZoneName(consignment.HeadportToIdZone.GetValueOrDefault(0), idClientData);
                        if (zoneName == string.Empty)
                        {
                            zoneName = groupName;
                        }
                        addressCityCache.Add(consignment.HeadportToIdZone.GetValueOrDefault(0), zoneName);
                    }
                    groupName = addressCityCache[consignment.HeadportToIdZone.GetValueOrDefault(0)];
                }

                if (instruction == labelRouteZonesInstruction && consignment.ConsignmentLabelRouteZone != string.Empty)
                {
                    groupName = consignment.ConsignmentLabelRouteZone;
                }

                if (!dataCache.ContainsKey(groupName))
                {
                    dataCache.Add(groupName, new FixedReportCompletedLoadVolumesByZoneDto(groupName));
                }

                var dto = dataCache[groupName];

                //For Average Consignments Per Day
                if (!dto.ConsignmentCount.ContainsKey(consignment.ConsignmentDate.Date.Ticks))
                {
                    // Counts are kept per calendar day, keyed by midnight ticks. For example,
                    // three consignments on one day and two on the next give two entries with
                    // values 3 and 2.
                    dto.ConsignmentCount.Add(consignment.ConsignmentDate.Date.Ticks, 0);
                }
                dto.ConsignmentCount[consignment.ConsignmentDate.Date.Ticks]++;

                //For Number of Customers
                var idAddressAndDate = String.Concat(groupTerm, "_", consignment.ConsignmentDate.Date.Ticks);
                if (!dto.IdAddressReceiver.ContainsKey(idAddressAndDate))
                {
                    dto.IdAddressReceiver.Add(idAddressAndDate, 0);
                }
                dto.IdAddressReceiver[idAddressAndDate]++;

                //For Averages
                dto.TotalCubic += consignment.ConsignmentTotalCubic.GetValueOrDefault(0);
                dto.TotalWeight += consignment.ConsignmentTotalWeight.GetValueOrDefault(0);

                foreach (var rowSummary in consignment.ConsignmentRowSummaryCollectionByIdConsignment)
                {
                    // A row summary with no status is treated as Active; only active rows are
                    // counted. A null item type compares as 0, and pallet is checked before skid.
                    if (rowSummary.ConsignmentRowSummaryStatus.GetValueOrDefault((int)ConsignmentItemStatus.Active) == (int)ConsignmentItemStatus.Active)
                    {
                        if (rowSummary.ConsignmentRowIdItemTypeForReports.GetValueOrDefault(0) == idItemTypePallet)
                        {
                            dto.PalletCount += rowSummary.Quantity;
                        }
                        else if (rowSummary.ConsignmentRowIdItemTypeForReports.GetValueOrDefault(0) == idItemTypeSkid)
                        {
                            dto.SkidCount += rowSummary.Quantity;
                        }
                        else
                        {
                            dto.ItemCount += rowSummary.Quantity;
                        }
                    }
                }
            }

            var targetList = new List<FixedReportCompletedLoadVolumesByZoneDto>();
            foreach (var item in dataCache.Keys)
            {
                targetList.Add(dataCache[item]);
            }

            // Groups are ordered by ZoneName using string.CompareTo, which is culture-sensitive,
            // so the row order follows that ordering.
            targetList.Sort((x, y) => x.ZoneName.CompareTo(y.ZoneName));

            var tempTableCollection = new TempTableCollection();
            tempTableCollection.ForceDataBaseGroup(GetDatabaseGroupForced());

            foreach (var fakeObject in targetList)
            {
                var tempRecord = tempTableCollection.AddNew();
                // These two values are the keys the clear method deletes by, which ties this run's
                // rows to the next clear for the same client.
                tempRecord.TempTableIdUser = (long)TempTableIdUserUsedForReports.ClearFixedReportCompletedLoadVolumesByZone;
                tempRecord.TempTableGroup = idClientData;

                tempRecord.TempTableFkId = 0;
                tempRecord.TempTableCreatedDate = DateTime.Today;

                // Each group becomes one row: the zone name in Var1, and the totals, item, skid
                // and pallet counts and averages in Var11 through Var17, in the order the report
                // reads them.
                tempRecord.TempTableVar1 = fakeObject.ZoneName;
                tempRecord.TempTableVar11 = fakeObject.TotalConCount();
                tempRecord.TempTableVar12 = fakeObject.TotalIdAddressReceiver();
                tempRecord.TempTableVar13 = fakeObject.ItemCount;
                tempRecord.TempTableVar14 = fakeObject.SkidCount;
                tempRecord.TempTableVar15 = fakeObject.PalletCount;
                tempRecord.TempTableVar16 = fakeObject.AverageConCount();
                tempRecord.TempTableVar17 = fakeObject.AverageIdAddressReceiver();
            }

            // All new rows are written in one Save call. If no consignment matched, nothing is
            // saved and the cleared table stays empty for this client.
            tempTableCollection.Save();
        }

        /// <summary>
        /// Loads every temp row stored under this report's id and the client's group, marks all of
        /// them deleted and saves. The customer and zone arrays are accepted but not used.
        /// </summary>
        protected void ClearFixedReportCompletedLoadVolumesByZone(object idClient, object limitedToCustomersArray, object excludeCustomersArray, object limitedToZoneArray, object excludeZoneArray)
        {
            try
            {
                var tempTableCollectionToUpdate = new TempTableCollection();
                var tempTableQuery = new TempTableQuery();
                tempTableQuery.ForceDataBaseGroup(GetDatabaseGroupForced());
                // Both conditions apply together, so rows of other reports or other clients in the
                // temp table are left untouched.
                tempTableQuery.Where(tempTableQuery.TempTableIdUser == (long)TempTableIdUserUsedForReports.ClearFixedReportCompletedLoadVolumesByZone);
                tempTableQuery.Where(tempTableQuery.TempTableGroup == (long)idClient);
                tempTableCollectionToUpdate.Load(tempTableQuery);
                tempTableCollectionToUpdate.MarkAllAsDeleted();
                tempTableCollectionToUpdate.Save();
            }
            catch (Exception ex)
            {
                ex.Log();
            }
        }
    }
}
