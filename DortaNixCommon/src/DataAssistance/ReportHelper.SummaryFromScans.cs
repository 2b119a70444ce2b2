/*
 * Builds one client's daily consignment summary figures from the day's scans and from consignments
 * created or due for delivery that day. Scans are grouped by zone key, then by user, and each
 * group is sorted by scan type and by whether its zone is the consignment's sending or receiving
 * zone. The figures go into four categories: depot in at sender, depot in at receiver, linehaul
 * out at sender and on delivery at receiver. Each category has three buckets: fully scanned,
 * partly scanned, and the pieces still outstanding. A second pass adds unscanned consignments
 * created or expected today to the outstanding buckets, skipping zones the scan pass marked as
 * done, so it must run after the scan pass. Every non-empty bucket entry is then written into a
 * summary row and appended to fullList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using BusinessObjects;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public partial class ReportHelper
    {
        /// <summary>
        /// Fills the summary rows for idClient and date and appends one helper entry per non-empty
        /// bucket entry to fullList. The zone-to-scan-value lookups and the consignment lookups
        /// must be keyed the way the parsing below expects: scan zone keys end in a user segment
        /// that is cut off, and the zone name is the segment before it. Rows are obtained through
        /// GetReportConsignmentSummaryRow with cachedLookup and collCache, so callers pass the same
        /// caches across calls to share rows.
        /// </summary>
        private static void UpdateReportConsignmentSummaryData(Dictionary<string, List<ScanEvent>> todaysScanList, long idClient,
                                                                            Dictionary<long, Consignment> conLookup,
                                                                            Dictionary<string, List<string>> scanCounterPreviuosScansLookup,
                                                                            Dictionary<string, List<string>> scanCounterFutureScansLookup,
                                                                            Dictionary<string, ConsignmentZoneValues> conCreatedTodayZoneLookup,
                                                                            Dictionary<string, ConsignmentZoneValues> conCreatedTodayDstZoneLookup,
                                                                            Dictionary<string, ConsignmentZoneValues> conExpectedDelTodayZoneLookup,
                                                                            Dictionary<long, string> conSendingScanZoneLookup,
                                                                            Dictionary<long, string> conReceivingScanZoneLookup,
                                                                            DateTime date,
                                                                            ReportConsignmentSummaryDataCollection collCache,
                                                                            ReportConsignmentSummaryDataRowCollection collCacheRows,
                                                                            Dictionary<string, ReportConsignmentSummaryData> cachedLookup,
                                                                            Dictionary<long, Dictionary<string, ReportConsignmentSummaryDataRow>> cachedRowLookup,
                                                                            List<ReportSummaryConsignmentDataHelperDto> fullList)
        {
            // The linehaul master zone name and its id resolve every zone name below into a zone
            // id through ZoneHelper.GetIdZone.
            string linehaulZoneMasterName = ZoneHelper.GetLinehaulZoneMasterName(idClient);
            long idMasterZone = ZoneHelper.GetIdMasterZone(idClient, linehaulZoneMasterName);
            // Each completed list records the zone keys, and zone-plus-user keys, already counted
            // for one category: depot in sender, depot in receiver, linehaul out and on delivery.
            // Zone keys stop the created-today pass from adding the zone a second time.
            // Zone-plus-user keys stop a user from being counted twice in the same category.
            List<string> completed = new List<string>();
            List<string> completed2 = new List<string>();
            List<string> completed3 = new List<string>();
            List<string> completed4 = new List<string>();
            // Twelve accumulators, three per category and keyed by the helper's Key. List1 holds
            // consignments whose distinct scan count has reached their total quantity. List2 holds
            // the scanned count of partly scanned ones. List3 holds their remaining pieces, plus
            // unscanned consignments added by the created-today pass.
            Dictionary<string, ReportSummaryConsignmentDataHelperDto>
                                        scanInDepotSenderZoneDataList1 = new Dictionary<string, ReportSummaryConsignmentDataHelperDto>(),
                                        scanInDepotSenderZoneDataList2 = new Dictionary<string, ReportSummaryConsignmentDataHelperDto>(),
                                        scanInDepotSenderZoneDataList3 = new Dictionary<string, ReportSummaryConsignmentDataHelperDto>(),
                                        scanInDepotReceiverZoneDataList1 = new Dictionary<string, ReportSummaryConsignmentDataHelperDto>(),
                                        scanInDepotReceiverZoneDataList2 = new Dictionary<string, ReportSummaryConsignmentDataHelperDto>(),
                                        scanInDepotReceiverZoneDataList3 = new Dictionary<string, ReportSummaryConsignmentDataHelperDto>(),
                                        scanLinehaulSenderZoneDataList1 = new Dictionary<string, ReportSummaryConsignmentDataHelperDto>(),
                                        scanLinehaulSenderZoneDataList2 = new Dictionary<string, ReportSummaryConsignmentDataHelperDto>(),
                                        scanLinehaulSenderZoneDataList3 = new Dictionary<string, ReportSummaryConsignmentDataHelperDto>(),
                                        scanOnDeliveryReceiverZoneDataList1 = new Dictionary<string, ReportSummaryConsignmentDataHelperDto>(),
                                        scanOnDeliveryReceiverZoneDataList2 = new Dictionary<string, ReportSummaryConsignmentDataHelperDto>(),
                                        scanOnDeliveryReceiverZoneDataList3 = new Dictionary<string, ReportSummaryConsignmentDataHelperDto>();
            // Scan pass: each zone key of the day is handled on its own, and its users are counted
            // separately inside it.
            foreach (string zoneId in todaysScanList.Keys)
            {
                // A zone key that already has earlier scans in scanCounterPreviuosScansLookup is
                // skipped entirely, so only zones first scanned today are counted here.
                if (!scanCounterPreviuosScansLookup.ContainsKey(zoneId))
                {
                    List<ScanEvent> zoneScanList = todaysScanList[zoneId];
                    // Scans with no user id are grouped under user 0.
                    Dictionary<long, List<ScanEvent>> userScanList = new Dictionary<long, List<ScanEvent>>();
                    //scan list sorted by user id first
                    foreach (var scan in zoneScanList)
                    {
                        if (!userScanList.ContainsKey(scan.IdUser.GetValueOrDefault(0)))
                        {
                            userScanList.Add(scan.IdUser.GetValueOrDefault(0), new List<ScanEvent>());
                        }
                        userScanList[scan.IdUser.GetValueOrDefault(0)].Add(scan);
                    }
                    // Future scans for the zone are merged into the first user group that matches
                    // a known consignment. After that the flag is false for the rest of this zone,
                    // so those scan values are never counted twice across users.
                    bool isCalculatedOnce = true;
                    //scans grouped by user for zones and user easy to push to summary
                    foreach (long id in userScanList.Keys)
                    {
                        List<ScanEvent> usrScanList = userScanList[id];
                        // Holds distinct scan values, so scanning the same value twice counts
                        // once. Its Count is the scanned-piece figure compared with the
                        // consignment's total quantity.
                        List<string> consignmentTodaysList = new List<string>(); //temporarily store consignments that are in the scan list for the specific date  
                        string scanType = string.Empty;
                        long idConsignment = 0;
                        // idConsignment and scanType are overwritten on every iteration. Only the
                        // last scan in the user's group decides which consignment and branch the
                        // whole group is counted under.
                        foreach (var data in usrScanList)
                        {
                            idConsignment = data.IdConsignment.GetValueOrDefault(0);
                            scanType = data.ScanType;
                            if (!consignmentTodaysList.Contains(data.ScanValue))
                            {
                                consignmentTodaysList.Add(data.ScanValue);
                            }
                        }

                        // Groups whose consignment is unknown, including a null IdConsignment read
                        // as 0 when 0 is not a key, contribute nothing and leave isCalculatedOnce
                        // unchanged.
                        if (conLookup.ContainsKey(idConsignment))
                        {
                            var con = conLookup[idConsignment];
                            // Cuts off the last underscore segment. For zoneId "A_B_C" this gives
                            // "A_B". A zoneId without any underscore makes LastIndexOf return -1,
                            // and Substring throws.
                            var zoneIsCompleteKey = zoneId.Substring(0, zoneId.LastIndexOf("_")); //remove user id

                            // Takes the last segment of the trimmed key as the zone name, so "A_B"
                            // gives "B". With no underscore left, LastIndexOf gives -1, +1 is 0,
                            // and the whole string is used.
                            var zoneStr = zoneIsCompleteKey.Substring(zoneIsCompleteKey.LastIndexOf("_") + 1);

                            // Example: the group has scanned values {x, y}, and the future lookup
                            // for zoneId holds {y, z}. After the merge the list is {x, y, z}, and
                            // conScanCount becomes 3.
                            if (isCalculatedOnce && scanCounterFutureScansLookup.ContainsKey(zoneId))
                            {
                                isCalculatedOnce = false;
                                foreach (var preScan in scanCounterFutureScansLookup[zoneId])
                                {
                                    if (!consignmentTodaysList.Contains(preScan))
                                    {
                                        consignmentTodaysList.Add(preScan);
                                    }
                                }
                            }

                            // The zone key with this user id appended. It guards each category so
                            // a zone and user pair adds to the buckets only once.
                            var zoneIsCompleteKeyRow = zoneIsCompleteKey + "_" + id.ToString();
                            //get last consignment leg
                            string finalTo = string.Empty,
                                        finalDst = string.Empty;
                            // finalTo and finalDst stay empty when the consignment has no sending
                            // or receiving scan zone. An empty name then matches only an empty
                            // zoneStr in the comparisons below.
                            if (conSendingScanZoneLookup.ContainsKey(con.IdConsignment))
                            {
                                finalTo = conSendingScanZoneLookup[con.IdConsignment];
                            }
                            if (conReceivingScanZoneLookup.ContainsKey(con.IdConsignment))
                            {
                                finalDst = conReceivingScanZoneLookup[con.IdConsignment];
                            }

                            // Zone names are turned into ids under the linehaul master zone. The
                            // helper records below are keyed with these ids, not with zoneStr.
                            long srcIdZone = ZoneHelper.GetIdZone(idClient, idMasterZone, finalTo);
                            long dstIdZone = ZoneHelper.GetIdZone(idClient, idMasterZone, finalDst);

                            // A null total quantity counts as 0. Then 0 <= conScanCount always
                            // holds, so such consignments always land in the fully scanned bucket.
                            var conTotalQty = con.ConsignmentTotalQty.GetValueOrDefault(0);
                            var conScanCount = consignmentTodaysList.Count;

                            // usrScanList always holds at least one scan here, because groups are
                            // created only when a scan is added to them.
                            if (usrScanList.Count > 0)
                            {
                                if (scanType == ScanTypes.DepotIn.ToDisplayName())
                                {
                                    // Depot in at the consignment's sending zone is counted under
                                    // the sender category, keyed by the source zone id.
                                    if (finalTo == zoneStr) //record is for final zone (sending to delivery dep)
                                    {
                                        // The zone key is recorded even when this user was already
                                        // counted, so the created-today pass skips this zone for
                                        // depot in at sender.
                                        if (!completed.Contains(zoneIsCompleteKey))
                                        {
                                            completed.Add(zoneIsCompleteKey);
                                        }
                                        if (!completed.Contains(zoneIsCompleteKeyRow))
                                        {
                                            // The helper record is identified by the consignment's
                                            // customer client id, the user id and the zone id. Its
                                            // Key decides which accumulator entry is shared.
                                            ReportSummaryConsignmentDataHelperDto rscdh = new ReportSummaryConsignmentDataHelperDto(con.ConsignCustomerIdClient.GetValueOrDefault(0), id, srcIdZone);
                                            completed.Add(zoneIsCompleteKeyRow);

                                            // All three accumulators of a category get an entry
                                            // together, each a separate object built from rscdh,
                                            // so their counters grow independently.
                                            if (!scanInDepotSenderZoneDataList1.ContainsKey(rscdh.Key))
                                            {
                                                scanInDepotSenderZoneDataList1.Add(rscdh.Key, new ReportSummaryConsignmentDataHelperDto(rscdh));
                                                scanInDepotSenderZoneDataList2.Add(rscdh.Key, new ReportSummaryConsignmentDataHelperDto(rscdh));
                                                scanInDepotSenderZoneDataList3.Add(rscdh.Key, new ReportSummaryConsignmentDataHelperDto(rscdh));
                                            }

                                            // Example: quantity 4 with 6 distinct scans goes to
                                            // List1 with +6, because the count is not capped.
                                            // Quantity 10 with 7 scans adds 7 to List2 and the
                                            // remaining 3 to List3.
                                            if (conTotalQty <= conScanCount)
                                            {
                                                scanInDepotSenderZoneDataList1[rscdh.Key].AddConCount(con); //actual records
                                                scanInDepotSenderZoneDataList1[rscdh.Key].ScanCounter += conScanCount;
                                            }
                                            else
                                            {
                                                scanInDepotSenderZoneDataList2[rscdh.Key].AddConCount(con);
                                                scanInDepotSenderZoneDataList2[rscdh.Key].ScanCounter += conScanCount;
                                                scanInDepotSenderZoneDataList3[rscdh.Key].AddConCount(con);
                                                // The outstanding figure is the total quantity minus
                                                // the distinct scans, which is always positive in
                                                // this branch.
                                                scanInDepotSenderZoneDataList3[rscdh.Key].ScanCounter += (conTotalQty - conScanCount);//calculated outstanding to be cleared
                                            }
                                        }
                                    }
                                    else if (finalDst == zoneStr && finalTo != zoneStr) //record is for end of leg zone (delivering to delivery dep) 
                                    {
                                        if (!completed2.Contains(zoneIsCompleteKey))
                                        {
                                            completed2.Add(zoneIsCompleteKey);
                                        }
                                        if (!completed2.Contains(zoneIsCompleteKeyRow))
                                        {
                                            // Built with the destination zone id in the source
                                            // slot. The two lines below move it into DstIdZone and
                                            // clear SrcIdZone, so the Key here can differ from a
                                            // sender record for the same zone.
                                            ReportSummaryConsignmentDataHelperDto rscdh = new ReportSummaryConsignmentDataHelperDto(con.ConsignCustomerIdClient.GetValueOrDefault(0), id, dstIdZone);
                                            rscdh.DstIdZone = rscdh.SrcIdZone; //ensure that a second record exist for the next leg
                                            rscdh.SrcIdZone = 0;
                                            completed2.Add(zoneIsCompleteKeyRow);

                                            if (!scanInDepotReceiverZoneDataList1.ContainsKey(rscdh.Key))
                                            {
                                                scanInDepotReceiverZoneDataList1.Add(rscdh.Key, new ReportSummaryConsignmentDataHelperDto(rscdh));
                                                scanInDepotReceiverZoneDataList2.Add(rscdh.Key, new ReportSummaryConsignmentDataHelperDto(rscdh));
                                                scanInDepotReceiverZoneDataList3.Add(rscdh.Key, new ReportSummaryConsignmentDataHelperDto(rscdh));
                                            }

                                            // Same fully scanned versus partly scanned split as
                                            // for the sender, here on the receiver accumulators.
                                            if (conTotalQty <= conScanCount)
                                            {
                                                scanInDepotReceiverZoneDataList1[rscdh.Key].AddConCount(con);
                                                scanInDepotReceiverZoneDataList1[rscdh.Key].ScanCounter += conScanCount;
                                            }
                                            else
                                            {
                                                scanInDepotReceiverZoneDataList2[rscdh.Key].AddConCount(con);
                                                scanInDepotReceiverZoneDataList2[rscdh.Key].ScanCounter += conScanCount;
                                                scanInDepotReceiverZoneDataList3[rscdh.Key].AddConCount(con);
                                                scanInDepotReceiverZoneDataList3[rscdh.Key].ScanCounter += (conTotalQty - conScanCount);
                                            }
                                        }
                                    }
                                }
                                else if (scanType == ScanTypes.LinehaulOut.ToDisplayName() && zoneStr == finalTo) //one leg only
                                {
                                    // A consignment whose sending and receiving zones are the same
                                    // has no linehaul leg, so it is not counted.
                                    if (finalDst != finalTo)
                                    {
                                        if (!completed3.Contains(zoneIsCompleteKey))
                                        {
                                            completed3.Add(zoneIsCompleteKey);
                                        }
                                        if (!completed3.Contains(zoneIsCompleteKeyRow))
                                        {
                                            // Keyed by the source zone id, like the depot in
                                            // sender record.
                                            ReportSummaryConsignmentDataHelperDto rscdh = new ReportSummaryConsignmentDataHelperDto(con.ConsignCustomerIdClient.GetValueOrDefault(0), id, srcIdZone);

                                            completed3.Add(zoneIsCompleteKeyRow);

                                            if (!scanLinehaulSenderZoneDataList1.ContainsKey(rscdh.Key))
                                            {
                                                scanLinehaulSenderZoneDataList1.Add(rscdh.Key, new ReportSummaryConsignmentDataHelperDto(rscdh));
                                                scanLinehaulSenderZoneDataList2.Add(rscdh.Key, new ReportSummaryConsignmentDataHelperDto(rscdh));
                                                scanLinehaulSenderZoneDataList3.Add(rscdh.Key, new ReportSummaryConsignmentDataHelperDto(rscdh));
                                            }

                                            // Uses the same quantity split, applied to the
                                            // linehaul accumulators.
                                            if (conTotalQty <= conScanCount)
                                            {
                                                scanLinehaulSenderZoneDataList1[rscdh.Key].AddConCount(con);
                                                scanLinehaulSenderZoneDataList1[rscdh.Key].ScanCounter += conScanCount;
                                            }
                                            else
                                            {
                                                scanLinehaulSenderZoneDataList2[rscdh.Key].AddConCount(con);
                                                scanLinehaulSenderZoneDataList2[rscdh.Key].ScanCounter += conScanCount;
                                                scanLinehaulSenderZoneDataList3[rscdh.Key].AddConCount(con);
                                                scanLinehaulSenderZoneDataList3[rscdh.Key].ScanCounter += (conTotalQty - conScanCount);
                                            }
                                        }
                                    }
                                }
                                else if (scanType == ScanTypes.OnDelivery.ToDisplayName() && zoneStr == finalDst) //one leg only (last)
                                {
                                    if (!completed4.Contains(zoneIsCompleteKey))
                                    {
                                        completed4.Add(zoneIsCompleteKey);
                                    }
                                    if (!completed4.Contains(zoneIsCompleteKeyRow))
                                    {
                                        // DstIdZone is set to the destination id, and SrcIdZone
                                        // keeps the same value. Unlike the depot in receiver
                                        // record, both slots end up holding the destination zone
                                        // id.
                                        ReportSummaryConsignmentDataHelperDto rscdh = new ReportSummaryConsignmentDataHelperDto(con.ConsignCustomerIdClient.GetValueOrDefault(0), id, dstIdZone);
                                        rscdh.DstIdZone = rscdh.SrcIdZone; //ensure that a second record exist for the next leg
                                        completed4.Add(zoneIsCompleteKeyRow);

                                        if (!scanOnDeliveryReceiverZoneDataList1.ContainsKey(rscdh.Key))
                                        {
                                            scanOnDeliveryReceiverZoneDataList1.Add(rscdh.Key, new ReportSummaryConsignmentDataHelperDto(rscdh));
                                            scanOnDeliveryReceiverZoneDataList2.Add(rscdh.Key, new ReportSummaryConsignmentDataHelperDto(rscdh));
                                            scanOnDeliveryReceiverZoneDataList3.Add(rscdh.Key, new ReportSummaryConsignmentDataHelperDto(rscdh));
                                        }

                                        // Uses the same quantity split, applied to the on delivery
                                        // accumulators.
                                        if (conTotalQty <= conScanCount)
                                        {
                                            scanOnDeliveryReceiverZoneDataList1[rscdh.Key].AddConCount(con);
                                            scanOnDeliveryReceiverZoneDataList1[rscdh.Key].ScanCounter += conScanCount;
                                        }
                                        else
                                        {
                                            scanOnDeliveryReceiverZoneDataList2[rscdh.Key].AddConCount(con);
                                            scanOnDeliveryReceiverZoneDataList2[rscdh.Key].ScanCounter += conScanCount;
                                            scanOnDeliveryReceiverZoneDataList3[rscdh.Key].AddConCount(con);
                                            scanOnDeliveryReceiverZoneDataList3[rscdh.Key].ScanCounter += (conTotalQty - conScanCount);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }


            //consignments created today that have NOT been scanned but already in their first leg
            foreach (var createdTodayItem in conCreatedTodayZoneLookup.Keys)
            {
                // Created-today keys give their zone name as the last underscore segment, and the
                // whole key is matched against the completed zone keys. A key without an
                // underscore is used whole as the zone name.
                var zoneStr = createdTodayItem.Substring(createdTodayItem.LastIndexOf("_") + 1);
                long srcIdZone = ZoneHelper.GetIdZone(idClient, idMasterZone, zoneStr);

                var conZoneValues = conCreatedTodayZoneLookup[createdTodayItem];
                // Customer client id and total quantity are read from the created-today row, with
                // 0 as the fallback value.
                long conIdClient = (long)conZoneValues.GetColumn("ConsignCustomerIdClient", 0L);
                int conTotalQty = (int)conZoneValues.GetColumn("ConsignmentTotalQty", 0);

                // A created consignment is added as outstanding depot in at sender only under
                // three conditions. The scan pass did not count its zone. The scan counter lookups
                // hold no earlier "Depot In" entry for the key. They hold no future "Depot In"
                // entry either.
                if (!completed.Contains(createdTodayItem) && !scanCounterPreviuosScansLookup.ContainsKey(createdTodayItem + "_Depot In")
                                                                && !scanCounterFutureScansLookup.ContainsKey(createdTodayItem + "_Depot In"))
                {
                    // User id 0 is used because no user has scanned these consignments. Their
                    // records therefore never share a Key with the per-user scan records.
                    ReportSummaryConsignmentDataHelperDto rscdh = new ReportSummaryConsignmentDataHelperDto(conIdClient, 0, srcIdZone);

                    if (!scanInDepotSenderZoneDataList3.ContainsKey(rscdh.Key))
                    {
                        scanInDepotSenderZoneDataList3.Add(rscdh.Key, new ReportSummaryConsignmentDataHelperDto(rscdh));
                    }

                    // Only List3 receives them, and its full total quantity is added to
                    // ScanCounter, since none of their pieces has been scanned.
                    scanInDepotSenderZoneDataList3[rscdh.Key].AddConCount(conZoneValues.IdConsignment.GetValueOrDefault(0)); //actual records
                    scanInDepotSenderZoneDataList3[rscdh.Key].ScanCounter += conTotalQty;
                }

                //linehaul out
                if (conZoneValues.FromIdZone.GetValueOrDefault(0) != conZoneValues.ToIdZone.GetValueOrDefault(0) && !completed3.Contains(createdTodayItem)
                           && !scanCounterPreviuosScansLookup.ContainsKey(createdTodayItem + "_Linehaul Out")
                                                                && !scanCounterFutureScansLookup.ContainsKey(createdTodayItem + "_Linehaul Out"))
                {
                    // Added to the linehaul outstanding bucket when its from and to zone ids
                    // differ, with null ids treated as 0. Its zone must not be in the linehaul
                    // completed list, and no previous or future "Linehaul Out" entry may exist for
                    // the key.
                    ReportSummaryConsignmentDataHelperDto rscdh = new ReportSummaryConsignmentDataHelperDto(conIdClient, 0, srcIdZone);

                    if (!scanLinehaulSenderZoneDataList3.ContainsKey(rscdh.Key))
                    {
                        scanLinehaulSenderZoneDataList3.Add(rscdh.Key, new ReportSummaryConsignmentDataHelperDto(rscdh));
                    }

                    scanLinehaulSenderZoneDataList3[rscdh.Key].AddConCount(conZoneValues.IdConsignment.GetValueOrDefault(0)); //actual records
                    scanLinehaulSenderZoneDataList3[rscdh.Key].ScanCounter += conTotalQty;
                }
            }

            //consignments created today that have NOT been scanned but already in their last leg
            foreach (var createdTodayItem in conExpectedDelTodayZoneLookup.Keys)
            {
                // Expected-delivery keys use the same layout. The zone name taken here is the
                // receiving zone.
                var zoneStr = createdTodayItem.Substring(createdTodayItem.LastIndexOf("_") + 1);
                long dstIdZone = ZoneHelper.GetIdZone(idClient, idMasterZone, zoneStr);

                var conDstZoneValues = conExpectedDelTodayZoneLookup[createdTodayItem];
                long conIdClient = (long)conDstZoneValues.GetColumn("ConsignCustomerIdClient", 0L);
                int conTotalQty = (int)conDstZoneValues.GetColumn("ConsignmentTotalQty", 0);
                //depot in
                if (!completed2.Contains(createdTodayItem) && !scanCounterPreviuosScansLookup.ContainsKey(createdTodayItem + "_Depot In")
                                                                && !scanCounterFutureScansLookup.ContainsKey(createdTodayItem + "_Depot In"))
                {
                    // Mirrors the scan-pass receiver record: the zone id moves into DstIdZone, and
                    // SrcIdZone is cleared, with user 0.
                    ReportSummaryConsignmentDataHelperDto rscdh = new ReportSummaryConsignmentDataHelperDto(conIdClient, 0, dstIdZone);
                    rscdh.DstIdZone = rscdh.SrcIdZone; //ensure that a second record exist for the next leg
                    rscdh.SrcIdZone = 0;

                    if (!scanInDepotReceiverZoneDataList3.ContainsKey(rscdh.Key))
                    {
                        scanInDepotReceiverZoneDataList3.Add(rscdh.Key, new ReportSummaryConsignmentDataHelperDto(rscdh));
                    }

                    // Counted as wholly outstanding depot in at receiver, unless the zone was
                    // completed in the scan pass or has "Depot In" entries in either scan counter
                    // lookup.
                    scanInDepotReceiverZoneDataList3[rscdh.Key].AddConCount(conDstZoneValues.IdConsignment.GetValueOrDefault(0)); //actual records
                    scanInDepotReceiverZoneDataList3[rscdh.Key].ScanCounter += conTotalQty;
                }

                //on delivery
                if (!completed4.Contains(createdTodayItem) && !scanCounterPreviuosScansLookup.ContainsKey(createdTodayItem + "_On Delivery")
                                                                && !scanCounterFutureScansLookup.ContainsKey(createdTodayItem + "_On Delivery"))
                {

                    // Mirrors the scan-pass on delivery record, with the zone id in both DstIdZone
                    // and SrcIdZone and user 0.
                    ReportSummaryConsignmentDataHelperDto rscdh = new ReportSummaryConsignmentDataHelperDto(conIdClient, 0, dstIdZone);
                    rscdh.DstIdZone = rscdh.SrcIdZone; //ensure that a second record exist for the next leg

                    if (!scanOnDeliveryReceiverZoneDataList3.ContainsKey(rscdh.Key))
                    {
                        scanOnDeliveryReceiverZoneDataList3.Add(rscdh.Key, new ReportSummaryConsignmentDataHelperDto(rscdh));
                    }

                    // Counted as wholly outstanding on delivery, unless the scan pass completed
                    // the zone or "On Delivery" entries exist in either scan counter lookup.
                    scanOnDeliveryReceiverZoneDataList3[rscdh.Key].AddConCount(conDstZoneValues.IdConsignment.GetValueOrDefault(0)); //actual records
                    scanOnDeliveryReceiverZoneDataList3[rscdh.Key].ScanCounter += conTotalQty;
                }
            }


            // Output: each accumulator entry with at least one consignment id gets a summary row
            // for its category on this date, as a daily period. Entries whose IdConsignmentList is
            // empty are dropped.
            foreach (string key in scanInDepotSenderZoneDataList1.Keys)
            {
                ReportSummaryConsignmentDataHelperDto item = scanInDepotSenderZoneDataList1[key];
                if (item.IdConsignmentList.Count > 0)
                {
                    // The fully scanned bucket writes the first misc value and its count. Its
                    // ReportMiscColumnValue is left as set on the helper.
                    ReportConsignmentSummaryData summaryRow = GetReportConsignmentSummaryRow(idClient, date, ReportSummaryDataType.ScanInDepotSenderZone_ScanEventDate, ReportSummaryPeriodType.Daily, item, cachedLookup, collCache);
                    summaryRow.ReportSummaryMiscValue = item.ScanCounter;
                    summaryRow.ReportSummaryMiscValueCount = item.IdConsignmentList.Count;
                    // TagRef links the helper entry to its summary row, so the entries in fullList
                    // carry their row.
                    item.TagRef = summaryRow;
                    fullList.Add(item);
                }
            }
            // The partly scanned bucket writes the second misc value and count and is tagged
            // Short.
            foreach (string key in scanInDepotSenderZoneDataList2.Keys)
            {
                ReportSummaryConsignmentDataHelperDto item = scanInDepotSenderZoneDataList2[key];
                if (item.IdConsignmentList.Count > 0)
                {
                    ReportConsignmentSummaryData summaryRow = GetReportConsignmentSummaryRow(idClient, date, ReportSummaryDataType.ScanInDepotSenderZone_ScanEventDate, ReportSummaryPeriodType.Daily, item, cachedLookup, collCache);
                    summaryRow.ReportSummaryMiscValue2 = item.ScanCounter;
                    summaryRow.ReportSummaryMiscValue2Count = item.IdConsignmentList.Count;
                    item.TagRef = summaryRow;
                    // The scanned-piece count and the consignment count go into the second misc
                    // columns, so they don't overwrite the fully scanned figures.
                    item.ReportMiscColumnValue = ReportMiscColumn.Short;
                    fullList.Add(item);
                }
            }
            // The outstanding bucket writes the third misc value and count and is tagged Nill. It
            // includes the unscanned consignments added by the created-today pass.
            foreach (string key in scanInDepotSenderZoneDataList3.Keys)
            {
                ReportSummaryConsignmentDataHelperDto item = scanInDepotSenderZoneDataList3[key];
                if (item.IdConsignmentList.Count > 0)
                {
                    ReportConsignmentSummaryData summaryRow = GetReportConsignmentSummaryRow(idClient, date, ReportSummaryDataType.ScanInDepotSenderZone_ScanEventDate, ReportSummaryPeriodType.Daily, item, cachedLookup, collCache);
                    summaryRow.ReportSummaryMiscValue3 = item.ScanCounter;
                    summaryRow.ReportSummaryMiscValue3Count = item.IdConsignmentList.Count;
                    // TagRef links this entry to its summary row before the Nill tag is set and
                    // the entry is added to fullList.
                    item.TagRef = summaryRow;
                    item.ReportMiscColumnValue = ReportMiscColumn.Nill;
                    fullList.Add(item);
                }
            }
            //report receiver
            foreach (string key in scanInDepotReceiverZoneDataList1.Keys)
            {
                ReportSummaryConsignmentDataHelperDto item = scanInDepotReceiverZoneDataList1[key];
                if (item.IdConsignmentList.Count > 0)
                {
                    ReportConsignmentSummaryData summaryRow = GetReportConsignmentSummaryRow(idClient, date, ReportSummaryDataType.ScanInDepotReceiverZone_ScanEventDate, ReportSummaryPeriodType.Daily, item, cachedLookup, collCache);
                    summaryRow.ReportSummaryMiscValue = item.ScanCounter;
                    summaryRow.ReportSummaryMiscValueCount = item.IdConsignmentList.Count;
                    item.TagRef = summaryRow;
                    fullList.Add(item);
                }
            }
            // Partly scanned receiver entries write the second misc value and count and are tagged
            // Short.
            foreach (string key in scanInDepotReceiverZoneDataList2.Keys)
            {
                ReportSummaryConsignmentDataHelperDto item = scanInDepotReceiverZoneDataList2[key];
                if (item.IdConsignmentList.Count > 0)
                {
                    ReportConsignmentSummaryData summaryRow = GetReportConsignmentSummaryRow(idClient, date, ReportSummaryDataType.ScanInDepotReceiverZone_ScanEventDate, ReportSummaryPeriodType.Daily, item, cachedLookup, collCache);
                    summaryRow.ReportSummaryMiscValue2 = item.ScanCounter;
                    summaryRow.ReportSummaryMiscValue2Count = item.IdConsignmentList.Count;
                    item.TagRef = summaryRow;
                    item.ReportMiscColumnValue = ReportMiscColumn.Short;
                    fullList.Add(item);
                }
            }
            // Outstanding receiver entries write the third misc columns and are tagged Nill. They
            // include consignments expected for delivery today that have no depot in scans.
            foreach (string key in scanInDepotReceiverZoneDataList3.Keys)
            {
                ReportSummaryConsignmentDataHelperDto item = scanInDepotReceiverZoneDataList3[key];
                if (item.IdConsignmentList.Count > 0)
                {
                    ReportConsignmentSummaryData summaryRow = GetReportConsignmentSummaryRow(idClient, date, ReportSummaryDataType.ScanInDepotReceiverZone_ScanEventDate, ReportSummaryPeriodType.Daily, item, cachedLookup, collCache);
                    summaryRow.ReportSummaryMiscValue3 = item.ScanCounter;
                    summaryRow.ReportSummaryMiscValue3Count = item.IdConsignmentList.Count;
                    item.TagRef = summaryRow;
                    item.ReportMiscColumnValue = ReportMiscColumn.Nill;
                    fullList.Add(item);
                }
            }

            //sender
            foreach (string key in scanLinehaulSenderZoneDataList1.Keys)
            {
                ReportSummaryConsignmentDataHelperDto item = scanLinehaulSenderZoneDataList1[key];
                if (item.IdConsignmentList.Count > 0)
                {
                    ReportConsignmentSummaryData summaryRow = GetReportConsignmentSummaryRow(idClient, date, ReportSummaryDataType.ScanLinehaulSenderZone_ScanEventDate, ReportSummaryPeriodType.Daily, item, cachedLookup, collCache);
                    summaryRow.ReportSummaryMiscValue = item.ScanCounter;
                    summaryRow.ReportSummaryMiscValueCount = item.IdConsignmentList.Count;
                    item.TagRef = summaryRow;
                    fullList.Add(item);
                }
            }
            // Partly scanned linehaul entries write the second misc value and count and are tagged
            // Short.
            foreach (string key in scanLinehaulSenderZoneDataList2.Keys)
            {
                ReportSummaryConsignmentDataHelperDto item = scanLinehaulSenderZoneDataList2[key];
                if (item.IdConsignmentList.Count > 0)
                {
                    ReportConsignmentSummaryData summaryRow = GetReportConsignmentSummaryRow(idClient, date, ReportSummaryDataType.ScanLinehaulSenderZone_ScanEventDate, ReportSummaryPeriodType.Daily, item, cachedLookup, collCache);
                    summaryRow.ReportSummaryMiscValue2 = item.ScanCounter;
                    summaryRow.ReportSummaryMiscValue2Count = item.IdConsignmentList.Count;
                    item.TagRef = summaryRow;
                    item.ReportMiscColumnValue = ReportMiscColumn.Short;
                    fullList.Add(item);
                }
            }
            // Outstanding linehaul entries write the third misc columns and are tagged Nill. They
            // include consignments created today whose from and to zones differ.
            foreach (string key in scanLinehaulSenderZoneDataList3.Keys)
            {
                ReportSummaryConsignmentDataHelperDto item = scanLinehaulSenderZoneDataList3[key];
                if (item.IdConsignmentList.Count > 0)
                {
                    ReportConsignmentSummaryData summaryRow = GetReportConsignmentSummaryRow(idClient, date, ReportSummaryDataType.ScanLinehaulSenderZone_ScanEventDate, ReportSummaryPeriodType.Daily, item, cachedLookup, collCache);
                    summaryRow.ReportSummaryMiscValue3 = item.ScanCounter;
                    summaryRow.ReportSummaryMiscValue3Count = item.IdConsignmentList.Count;
                    item.TagRef = summaryRow;
                    item.ReportMiscColumnValue = ReportMiscColumn.Nill;
                    fullList.Add(item);
                }
            }

            //receiver
            foreach (string key in scanOnDeliveryReceiverZoneDataList1.Keys)
            {
                ReportSummaryConsignmentDataHelperDto item = scanOnDeliveryReceiverZoneDataList1[key];
                if (item.IdConsignmentList.Count > 0)
                {
                    ReportConsignmentSummaryData summaryRow = GetReportConsignmentSummaryRow(idClient, date, ReportSummaryDataType.ScanOnDeliveryReceiverZone_ScanEventDate, ReportSummaryPeriodType.Daily, item, cachedLookup, collCache);
                    summaryRow.ReportSummaryMiscValue = item.ScanCounter;
                    summaryRow.ReportSummaryMiscValueCount = item.IdConsignmentList.Count;
                    item.TagRef = summaryRow;
                    fullList.Add(item);
                }
            }
            // Partly scanned on delivery entries write the second misc value and count and are
            // tagged Short.
            foreach (string key in scanOnDeliveryReceiverZoneDataList2.Keys)
            {
                ReportSummaryConsignmentDataHelperDto item = scanOnDeliveryReceiverZoneDataList2[key];
                if (item.IdConsignmentList.Count > 0)
                {
                    ReportConsignmentSummaryData summaryRow = GetReportConsignmentSummaryRow(idClient, date, ReportSummaryDataType.ScanOnDeliveryReceiverZone_ScanEventDate, ReportSummaryPeriodType.Daily, item, cachedLookup, collCache);
                    summaryRow.ReportSummaryMiscValue2 = item.ScanCounter;
                    summaryRow.ReportSummaryMiscValue2Count = item.IdConsignmentList.Count;
                    item.TagRef = summaryRow;
                    item.ReportMiscColumnValue = ReportMiscColumn.Short;
                    fullList.Add(item);
                }
            }
            // Outstanding on delivery entries write the third misc columns and are tagged Nill.
            // They include the remaining pieces of partly delivered consignments and unscanned
            // consignments expected today.
            foreach (string key in scanOnDeliveryReceiverZoneDataList3.Keys)
            {
                ReportSummaryConsignmentDataHelperDto item = scanOnDeliveryReceiverZoneDataList3[key];
                if (item.IdConsignmentList.Count > 0)
                {
                    ReportConsignmentSummaryData summaryRow = GetReportConsignmentSummaryRow(idClient, date, ReportSummaryDataType.ScanOnDeliveryReceiverZone_ScanEventDate, ReportSummaryPeriodType.Daily, item, cachedLookup, collCache);
                    summaryRow.ReportSummaryMiscValue3 = item.ScanCounter;
                    summaryRow.ReportSummaryMiscValue3Count = item.IdConsignmentList.Count;
                    item.TagRef = summaryRow;
                    item.ReportMiscColumnValue = ReportMiscColumn.Nill;
                    fullList.Add(item);
                }
            }
        }
    }
}
