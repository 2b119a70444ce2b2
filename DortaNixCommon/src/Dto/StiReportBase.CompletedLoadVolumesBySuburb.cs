/*
 * Builds the completed load volumes by suburb report data and stores it as temp table rows for one
 * client. The builder first clears the previous rows for that client. It then loads consignments
 * in a date range, together with their prefetched row summaries, narrowed by optional zone and
 * customer lists. Completed or Delivered consignments are totalled per suburb, with daily counts,
 * cubic, weight and item counts by type. The results are sorted and written as temp table rows
 * tagged with a report marker and the client id, which is the same pair the clear method deletes
 * by.
 */
using Stimulsoft.Report;
using System;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Enumerator;
using System.Collections.Generic;
using System.Linq;
using BusinessObjects;

namespace DortaNix.Common.Dto
{
    public partial class StiReportBase : StiReport
    {
        /// <summary>
        /// Arguments arrive as objects and are cast inside, so idClient must be a long and the
        /// dates must be DateTime, or the casts throw.
        /// </summary>
        protected void FixedReportCompletedLoadVolumesBySuburb(object idClient, object startDate, object endDate, object mastZoneName,
                        object limitedToCustomersArray, object excludeCustomersArray, object limitedToZoneArray, object excludeZoneArray)
        {
            // Runs first so rows left by an earlier run for this client are gone before new ones
            // are added; only idClient is used in the delete.
            ClearFixedReportCompletedLoadVolumesBySuburb(idClient, limitedToCustomersArray, excludeCustomersArray, limitedToZoneArray, excludeZoneArray);

            var idClient1 = (long)idClient;
            var startDate1 = (DateTime)startDate;
            var endDate1 = (DateTime)endDate;

            var mastZoneName1 = mastZoneName.ToString();
            // An empty master zone name falls back to "Headports", the same default used for the
            // three client settings below, so by default it matches whichever of them is also
            // empty.
            if (mastZoneName1 == string.Empty)
                mastZoneName1 = "Headports";
            var limitedToCustomers = objectExtensions.ConvertToListLong(limitedToCustomersArray);
            var excludeCustomers = objectExtensions.ConvertToListLong(excludeCustomersArray);
            var limitedToZone = objectExtensions.ConvertToListLong(limitedToZoneArray);
            var excludeZone = objectExtensions.ConvertToListLong(excludeZoneArray);

            #region Completed Load Volumes By Suburb

            var q = new BusinessObjects.ConsignmentQuery("q");

            var x = new BusinessObjects.SuburbsQuery("q5");

            // Row summaries are prefetched through the consignment relation, and pq is the
            // consignment query on that prefetch path; each filter added to q is repeated on pr so
            // that only summaries of matching consignments are loaded, and the two must be kept in
            // step.
            var pr = q.Prefetch<ConsignmentRowSummaryQuery>(BusinessObjects.Consignment.Prefetch_ConsignmentRowSummaryCollectionByIdConsignment);

            var pq = pr.GetQuery<ConsignmentQuery>();

            // All four queries are forced to the same database group.
            q.ForceDataBaseGroup(GetDatabaseGroupForced());
            x.ForceDataBaseGroup(GetDatabaseGroupForced());
            pr.ForceDataBaseGroup(GetDatabaseGroupForced());
            pq.ForceDataBaseGroup(GetDatabaseGroupForced());

            // The left join keeps consignments that have no matching suburb, and for these the
            // GetColumn defaults below supply "Unknown" and empty strings.
            q.LeftJoin(x).On(q.ReceiverIdSuburb == x.IdSuburb);

            q.Where(q.IdClient == idClient1);
            // The date range is half open: a start of 1 March and an end of 1 April covers every
            // moment in March but nothing on 1 April.
            q.Where(q.ConsignmentDate >= startDate1, q.ConsignmentDate < endDate1);


            pr.Where(
                pq.IdClient == idClient1,
                pq.ConsignmentDate >= startDate1,
                pq.ConsignmentDate < endDate1);


            #region Zone Scope

            var mZoneName = DortaNix.Common.DataAssistance.ClientSettingsHelper.GetString(IdClient, ClientSettingsNames.ConsignmentLinehaulZones);
            if (mZoneName == string.Empty)
                mZoneName = "Headports";

            var hZoneName = DortaNix.Common.DataAssistance.ClientSettingsHelper.GetString(IdClient, ClientSettingsNames.ConsignmentHeadportAssignment);
            if (hZoneName == string.Empty)
                hZoneName = "Headports";

            var rZoneName = DortaNix.Common.DataAssistance.ClientSettingsHelper.GetString(IdClient, ClientSettingsNames.ConsignmentLabelRouteZones);
            if (rZoneName == string.Empty)
                rZoneName = "Headports";

            // The filter column depends on which setting the master zone name equals. For the
            // linehaul setting, route scan zone is used; for the label route setting, label route
            // zone is used; otherwise headport zone ids are compared directly. The first two
            // columns are matched against zone titles, so the ids are turned into titles by a
            // subquery.
            if (limitedToZone.Count > 0)
            {
                if (mastZoneName1 == mZoneName)
                {
                    // A separate subquery object with its own alias is built for q and for pr,
                    // rather than one being shared.
                    var zoneQ1 = new ZoneQuery("zoneQ1");
                    zoneQ1.ForceDataBaseGroup(GetDatabaseGroupForced());
                    zoneQ1.Select(zoneQ1.ZoneTitle);
                    zoneQ1.Where(zoneQ1.IdZone.In(limitedToZone.ToArray()));

                    var zoneQ2 = new ZoneQuery("zoneQ2");
                    zoneQ2.ForceDataBaseGroup(GetDatabaseGroupForced());
                    zoneQ2.Select(zoneQ2.ZoneTitle);
                    zoneQ2.Where(zoneQ2.IdZone.In(limitedToZone.ToArray()));

                    q.Where(q.ConsignmentRouteScanZone.In(zoneQ1));
                    pr.Where(pq.ConsignmentRouteScanZone.In(zoneQ2));
                }
                else if (mastZoneName1 == rZoneName)
                {
                    var zoneQ1 = new ZoneQuery("zoneQ1");
                    zoneQ1.ForceDataBaseGroup(GetDatabaseGroupForced());
                    zoneQ1.Select(zoneQ1.ZoneTitle);
                    zoneQ1.Where(zoneQ1.IdZone.In(limitedToZone.ToArray()));

                    var zoneQ2 = new ZoneQuery("zoneQ2");
                    zoneQ2.ForceDataBaseGroup(GetDatabaseGroupForced());
                    zoneQ2.Select(zoneQ2.ZoneTitle);
                    zoneQ2.Where(zoneQ2.IdZone.In(limitedToZone.ToArray()));

                    q.Where(q.ConsignmentLabelRouteZone.In(zoneQ1));
                    pr.Where(pq.ConsignmentLabelRouteZone.In(zoneQ2));
                }
                else
                {
                    q.Where(q.HeadportToIdZone.In(limitedToZone.ToArray()));
                    pr.Where(pq.HeadportToIdZone.In(limitedToZone.ToArray()));
                }
            }


            // Exclusions use the same column choice with NotIn and are added on top of any limit,
            // so a zone id in both lists ends up excluded.
            if (excludeZone.Count > 0)
            {
                if (mastZoneName1 == mZoneName)
                {
                    var zoneQ1 = new ZoneQuery("zoneQ3");
                    zoneQ1.ForceDataBaseGroup(GetDatabaseGroupForced());
                    zoneQ1.Select(zoneQ1.ZoneTitle);
                    zoneQ1.Where(zoneQ1.IdZone.In(excludeZone.ToArray()));

                    var zoneQ2 = new ZoneQuery("zoneQ4");
                    zoneQ2.ForceDataBaseGroup(GetDatabaseGroupForced());
                    zoneQ2.Select(zoneQ2.ZoneTitle);
                    zoneQ2.Where(zoneQ2.IdZone.In(excludeZone.ToArray()));

                    q.Where(q.ConsignmentRouteScanZone.NotIn(zoneQ1));
                    pr.Where(pq.ConsignmentRouteScanZone.NotIn(zoneQ2));
                }
                else if (mastZoneName1 == rZoneName)
                {
                    var zoneQ1 = new ZoneQuery("zoneQ3");
                    zoneQ1.ForceDataBaseGroup(GetDatabaseGroupForced());
                    zoneQ1.Select(zoneQ1.ZoneTitle);
                    zoneQ1.Where(zoneQ1.IdZone.In(excludeZone.ToArray()));

                    var zoneQ2 = new ZoneQuery("zoneQ4");
                    zoneQ2.ForceDataBaseGroup(GetDatabaseGroupForced());
                    zoneQ2.Select(zoneQ2.ZoneTitle);
                    zoneQ2.Where(zoneQ2.IdZone.In(excludeZone.ToArray()));

                    q.Where(q.ConsignmentLabelRouteZone.NotIn(zoneQ1));
                    pr.Where(pq.ConsignmentLabelRouteZone.NotIn(zoneQ2));
                }
                else
                {
                    q.Where(q.HeadportToIdZone.NotIn(excludeZone.ToArray()));
                    pr.Where(pq.HeadportToIdZone.NotIn(excludeZone.ToArray()));
                }
            }
            #endregion

            #region Customer Scope
            // Limit and exclude customer lists can both apply at once; an empty list adds no
            // condition.
            if (limitedToCustomers.Count > 0)
            {
                q.Where(q.ConsignCustomerIdClient.In(limitedToCustomers.ToArray()));
                pr.Where(pq.ConsignCustomerIdClient.In(limitedToCustomers.ToArray()));
            }
            if (excludeCustomers.Count > 0)
            {
                q.Where(q.ConsignCustomerIdClient.NotIn(excludeCustomers.ToArray()));
                pr.Where(pq.ConsignCustomerIdClient.NotIn(excludeCustomers.ToArray()));
            }
            #endregion


            // Suburb, Postcode and State come from the joined alias and are read later by name
            // through GetColumn.
            q.Select(
               q.IdConsignment, q.ConsignmentStatus, q.ReceiverIdAddressPoint, q.ConsignmentRouteScanZone, q.HeadportToIdZone, q.ConsignmentLabelRouteZone,
               q.ConsignmentDate, q.ConsignmentTotalCubic, q.ConsignmentTotalWeight,
               x.Suburb, x.Postcode, x.State
           );

            var con = new BusinessObjects.ConsignmentCollection();

            q.ReadOnlyForceDb();

            con.Load(q);

            // These are the client's pallet and skid item type ids, used below to sort row
            // quantities into pallet, skid or other item counts.
            var itemTypeCommonId = ItemTypeHelper.GetCommonItemTypeIds(idClient1);
            var idItemTypePallet = itemTypeCommonId.IdItemTypePallet;
            var idItemTypeSkid = itemTypeCommonId.IdItemTypeSkid;

            // zoneTotal holds one DTO per suburb key, while headports caches zone names by
            // headport id so that ZoneHelper is called once for each distinct id.
            var zoneTotal = new Dictionary<string, FixedReportCompletedLoadVolumesBySuburbDto>();
            var headports = new Dictionary<long, string>();

            foreach (var con1 in con)
            {
                // Status is compared as a string, and only Completed and Delivered consignments
                // are counted, even though others were loaded.
                if (con1.ConsignmentStatus != ConsignmentStatus.Completed.ToString() &&
                    con1.ConsignmentStatus != ConsignmentStatus.Delivered.ToString())
                    continue;//NOT done

                string streetName = (string)con1.GetColumn("Suburb", "Unknown");
                string postCode = (string)con1.GetColumn("Postcode", "");

                string state = (string)con1.GetColumn("State", "");


                // The key concatenates suburb, postcode and state with no separator, for example
                // "Parramatta" + "2150" + "NSW" gives "Parramatta2150NSW".
                var sKey = streetName + postCode + state;


                // A null address point becomes 0, so all receivers without one share a key.
                var cKey = con1.ReceiverIdAddressPoint.GetValueOrDefault(0);
                var zoneName = "Unknown";

                // The zone-name assignments run in this order and the last match wins: route scan
                // zone, then headport name, then label route zone, with "Unknown" used when none
                // applies.
                if (mastZoneName1 == mZoneName && con1.ConsignmentRouteScanZone != string.Empty)
                    zoneName = con1.ConsignmentRouteScanZone;

                // If the headport lookup returns an empty name, the zone name found so far is
                // cached in its place for that id. A null headport id is cached under 0.
                if (mastZoneName1 == hZoneName)
                {
                    if (!headports.ContainsKey(con1.HeadportToIdZone.GetValueOrDefault(0)))
                    {
                        var headportName = ZoneHelper.GetZoneName(con1.HeadportToIdZone.GetValueOrDefault(0), idClient1);
                        if (headportName == string.Empty)
                            headportName = zoneName;
                        headports.Add(con1.HeadportToIdZone.GetValueOrDefault(0), headportName);
                    }
                    zoneName = headports[con1.HeadportToIdZone.GetValueOrDefault(0)];
                }


                if (mastZoneName1 == rZoneName && con1.ConsignmentLabelRouteZone != string.Empty)
                    zoneName = con1.ConsignmentLabelRouteZone;


                if (!zoneTotal.ContainsKey(sKey))
                {
                    // The zone name is taken from the first counted consignment for a suburb;
                    // later consignments for the same suburb never change it.
                    zoneTotal.Add(sKey, new FixedReportCompletedLoadVolumesBySuburbDto(streetName, postCode, state, zoneName));
                }
                var suburbTotal = zoneTotal[sKey];
                // Counts are keyed by the ticks of the calendar date, so time of day is ignored.
                // For example, consignments at 09:00 and 15:00 on the same day both increment one
                // entry, giving 2.
                if (!suburbTotal.ConsignmentCount.ContainsKey(con1.ConsignmentDate.Date.Ticks))
                    suburbTotal.ConsignmentCount.Add(con1.ConsignmentDate.Date.Ticks, 0);
                suburbTotal.ConsignmentCount[con1.ConsignmentDate.Date.Ticks]++;

                // This records each receiver address point once per day; the stored value stays 0,
                // so only the set of keys is built here. For example, address point 42 gives "42_"
                // followed by that day's ticks.
                var zKey = cKey + "_" + con1.ConsignmentDate.Date.Ticks;
                if (!suburbTotal.IdAddressReceiver.ContainsKey(zKey))
                    suburbTotal.IdAddressReceiver.Add(zKey, 0);

                // Null cubic and weight are treated as 0, and weight is cast to decimal before it
                // is added.
                suburbTotal.TotalCubic += con1.ConsignmentTotalCubic.GetValueOrDefault(0);
                suburbTotal.TotalWeight += (decimal)con1.ConsignmentTotalWeight.GetValueOrDefault(0);


                foreach (var rs in con1.ConsignmentRowSummaryCollectionByIdConsignment)
                {
                    // A row with no status defaults to Active and is counted, while any other
                    // status is skipped.
                    if (rs.ConsignmentRowSummaryStatus.GetValueOrDefault((int)ConsignmentItemStatus.Active) != (int)ConsignmentItemStatus.Active)
                        continue;

                    // A null item type becomes 0 and falls through to ItemCount unless a common
                    // type id is itself 0.
                    if (rs.ConsignmentRowIdItemTypeForReports.GetValueOrDefault(0) == idItemTypePallet)
                        suburbTotal.PalletCount += rs.Quantity;
                    else if (rs.ConsignmentRowIdItemTypeForReports.GetValueOrDefault(0) == idItemTypeSkid)
                        suburbTotal.SkidCount += rs.Quantity;
                    else
                        suburbTotal.ItemCount += rs.Quantity;
                }

            }

            var report = new List<FixedReportCompletedLoadVolumesBySuburbDto>();

            // This collects every suburb DTO, one per key.
            report.AddRange(from object s in zoneTotal.Keys select zoneTotal[s.ToString()]);

            // Rows are sorted by zone name and then by suburb, and this is the order the temp rows
            // are added in.
            report = report.OrderBy(c => c.ZoneName).ThenBy(c => c.Suburb).ToList();

            var tempTables = new TempTableCollection();
            tempTables.ForceDataBaseGroup(GetDatabaseGroupForced());

            // One temp row is written per suburb, with text fields in Var1 to Var4 and totals and
            // averages from the DTO in Var11 to Var17.
            foreach (var rg in report)
            {
                BusinessObjects.TempTable tt = tempTables.AddNew();

                // The report marker and the client id in TempTableGroup are exactly what
                // ClearFixedReportCompletedLoadVolumesBySuburb filters on, so changing either
                // would leave old rows behind.
                tt.TempTableIdUser = (long)TempTableIdUserUsedForReports.ClearFixedReportCompletedLoadVolumesBySuburb;
                tt.TempTableGroup = idClient1;
                tt.TempTableFkId = 0;
                tt.TempTableCreatedDate = DateTime.Today;

                tt.TempTableVar1 = rg.ZoneName;
                tt.TempTableVar2 = rg.Suburb;
                tt.TempTableVar3 = rg.State;
                tt.TempTableVar4 = rg.Postcode;

                tt.TempTableVar11 = rg.TotalConCount();
                tt.TempTableVar12 = rg.TotalIdAddressReceiver();

                tt.TempTableVar13 = rg.ItemCount;
                tt.TempTableVar14 = rg.SkidCount;
                tt.TempTableVar15 = rg.PalletCount;

                tt.TempTableVar16 = rg.AverageConCount();
                tt.TempTableVar17 = rg.AverageIdAddressReceiver();
            }

            // All new rows are saved in a single Save call after the loop.
            tempTables.Save();
            #endregion
        }

        /// <summary>
        /// Deletes every temp table row carrying this report's marker and the given client id. The
        /// filter-list parameters are not used.
        /// </summary>
        protected void ClearFixedReportCompletedLoadVolumesBySuburb(object idClient, object limitedToCustomersArray,
       object excludeCustomersArray, object limitedToZoneArray, object excludeZoneArray)
        {
            // Any exception is logged and swallowed, so the report build goes on even if the
            // delete fails.
            try
            {

                var tableCollection = new TempTableCollection();


                var w = new TempTableQuery();
                w.ForceDataBaseGroup(GetDatabaseGroupForced());

                w.Where(w.TempTableIdUser == (long)TempTableIdUserUsedForReports.ClearFixedReportCompletedLoadVolumesBySuburb,
                    w.TempTableGroup == (long)idClient);

                tableCollection.Load(w);

                // Every loaded row is marked deleted, and Save then removes them; if nothing
                // matched, the collection is empty.
                tableCollection.MarkAllAsDeleted();
                tableCollection.Save();
            }
            catch (Exception ex)
            {
                ex.Log();
            }
        }
    }
}
