/*
 * Builds one day's consignment summary report data for a client from a collection of consignments
 * and lookups the caller has prepared. A first pass groups each consignment by the key of a
 * consignment-level helper. It totals prices for each group, totals active item rows and
 * additional-service price lines under their own keys, and sorts each consignment into on-time or
 * late pickup, DIFOT or late delivery, on-time or late first scan, and matching, mismatching or
 * missing scan counts. A second pass turns each group into a daily ReportConsignmentSummaryData
 * row through GetReportConsignmentSummaryRow, using cachedLookup and collCache, copies the totals
 * or counts onto it, links it through TagRef and appends the helper to the caller's fullList.
 */
using System.Net.Http;
using ICSharpCode.SharpZipLib.Zip;
using ImageMagick;
using System.Net.Http.Headers;
using Amazon;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using DortaNix.Common.Dto;
using Newtonsoft.Json.Linq;
using System.Linq;
using System.Net.Security;
using System.Transactions;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using DortaNix.Common.Enumerator;
using System.Dynamic;
using System.Web;
using BusinessObjects;

namespace DortaNix.Common.DataAssistance
{
    public partial class ReportHelper
    {
        #region For Report Consignment Summary

        /// <summary>
        /// This function is used to update the report consignment summary data based on the consignment collection.
        /// </summary>
        /// <param name="coll">Consignment collection of each day</param>
        /// <param name="dateType">The date type</param>
        /// <param name="date">The date for <see cref="ReportConsignmentSummaryData"/> Date field</param>
        /// <param name="pickupIdConsignment">The consignment id that were picked up</param>
        /// <param name="idClient">The client id</param>
        /// <param name="conOnDeviceLookup">The lookup for consignment on device collection</param>
        /// <param name="conAgentLookup">The lookup for consignment agent collection</param>
        /// <param name="conPricesLookup">The lookup for consignment prices collection</param>
        /// <param name="conSendingScanZoneLookup">The lookup for sending zone</param>
        /// <param name="conReceivingScanZoneLookup">The lookup for receiving zone</param>
        /// <param name="scanCounterLookup">The lookup used to count scans</param>
        /// <param name="collCache">The cached <see cref="ReportConsignmentSummaryData"/> collection that is used to match new data to see if has been saved</param>
        /// <param name="collCacheRows">The cached <see cref="ReportConsignmentSummaryDataRow"/> collection that is used to match new data to see if has been saved</param>
        /// <param name="cachedLookup">The lookup used to match cached report data <see cref="ReportConsignmentSummaryData"/> row</param>
        /// <param name="cachedRowLookup">The lookup used to match cached report item data <see cref="ReportConsignmentSummaryDataRow"/> row</param>
        /// <param name="fullList">The list used to aggregate all the data that was prepared to be saved</param>
        private static void UpdateReportConsignmentSummaryData(
            ConsignmentCollection coll,
            ReportSummaryDataTypeDate dateType,
            DateTime date,
            List<long> pickupIdConsignment,
            long idClient,
            Dictionary<long, List<ConsignmentOnDevice>> conOnDeviceLookup,
            Dictionary<long, List<ConsignmentAgentMap>> conAgentLookup,
            Dictionary<long, List<Price>> conPricesLookup,
            Dictionary<long, string> conSendingScanZoneLookup,
            Dictionary<long, string> conReceivingScanZoneLookup,
            Dictionary<string, List<string>> scanCounterLookup,
            ReportConsignmentSummaryDataCollection collCache,
            ReportConsignmentSummaryDataRowCollection collCacheRows,
            Dictionary<string, ReportConsignmentSummaryData> cachedLookup,
            Dictionary<long, Dictionary<string, ReportConsignmentSummaryDataRow>> cachedRowLookup,
            List<ReportSummaryConsignmentDataHelperDto> fullList)
        {

            #region Declarations

            Dictionary<string, ReportSummaryConsignmentDataHelperDto> consignmentSummaryDataLookup = new();
            // On-time pickups, counted only for consignments listed in pickupIdConsignment.
            Dictionary<string, ReportSummaryConsignmentDataHelperDto> consignmentPickupCompleteDataLookup = new();
            // Late pickups, meaning completion more than 10 hours after the booking time. These
            // share the pickup report type but go to a separate column.
            Dictionary<string, ReportSummaryConsignmentDataHelperDto> consignmentShortDataLookup = new();
            // Delivered or completed consignments that were neither late nor flagged as short
            // delivered.
            Dictionary<string, ReportSummaryConsignmentDataHelperDto> consignmentDifotDataLookup = new();
            // Delivered or completed consignments that were late by more than 2 hours, or flagged
            // as short delivered.
            Dictionary<string, ReportSummaryConsignmentDataHelperDto> consignmentLateDataLookup = new();
            // Consignments whose first scan was on time or cannot be timed because a date is
            // missing. With the late bucket below, this covers every consignment processed.
            Dictionary<string, ReportSummaryConsignmentDataHelperDto> consignmentAnyFirstScanDataLookup = new();
            Dictionary<string, ReportSummaryConsignmentDataHelperDto> consignmentAnyLateFirstScanDataLookup = new();
            Dictionary<string, ReportSummaryConsignmentDataHelperDto> consignmentQtyScansMatchDataLookup = new();
            Dictionary<string, ReportSummaryConsignmentDataHelperDto> consignmentQtyScansDoesNotMatchDataLookup = new();
            // Keyed by the additional-service helper's own key, not the consignment-level key, so
            // its key set is independent of the ten seeded lookups.
            Dictionary<string, ReportSummaryConsignmentDataHelperDto> consignmentAdditionalServiceLookup = new();
            // Keyed by item-level helper keys. Active item rows from different consignments merge
            // here whenever their helpers produce the same key.
            Dictionary<string, ReportSummaryConsignmentDataHelperDto> consignmentItemSummaryDataLookup = new();
            Dictionary<string, ReportSummaryConsignmentDataHelperDto> consignmentQtyScansNoQtyLookup = new();
            Dictionary<string, long> hashDictId = new();
            #endregion

            #region First pass, collect all individual groupping helper and degregate them into their own groupping

            // Each consignment adds to its price group and its item and additional-service groups.
            // It then goes into at most one pickup bucket, at most one delivery bucket, exactly
            // one first-scan bucket and at most one scan-count bucket.
            foreach (Consignment con in coll)
            {
                #region Exception
                // Excluded test account
                if (con.IdClient == Consts.MideRioIdClient && con.ConsignCustomerIdClient == 125145)
                    continue;
                #endregion

                // This helper only supplies the grouping key and the template for new buckets. It
                // is never aggregated itself; all counts and totals go to the instances stored in
                // the lookups.
                ReportSummaryConsignmentDataHelperDto dtoQtyPrice = new(con, null, conOnDeviceLookup, conAgentLookup, new Dictionary<string, long>());

                // Prepare the data structures for account summary data
                if (!consignmentSummaryDataLookup.ContainsKey(dtoQtyPrice.Key))
                {
                    // Each of the ten buckets gets its own helper built from the template. In the
                    // second pass, each bucket's IdConsignmentList count becomes its stored value
                    // and decides whether it is written at all.
                    consignmentSummaryDataLookup.Add(dtoQtyPrice.Key, new ReportSummaryConsignmentDataHelperDto(dtoQtyPrice));
                    consignmentPickupCompleteDataLookup.Add(dtoQtyPrice.Key, new ReportSummaryConsignmentDataHelperDto(dtoQtyPrice));
                    consignmentShortDataLookup.Add(dtoQtyPrice.Key, new ReportSummaryConsignmentDataHelperDto(dtoQtyPrice));
                    consignmentDifotDataLookup.Add(dtoQtyPrice.Key, new ReportSummaryConsignmentDataHelperDto(dtoQtyPrice));
                    consignmentLateDataLookup.Add(dtoQtyPrice.Key, new ReportSummaryConsignmentDataHelperDto(dtoQtyPrice));
                    consignmentAnyFirstScanDataLookup.Add(dtoQtyPrice.Key, new ReportSummaryConsignmentDataHelperDto(dtoQtyPrice));
                    consignmentAnyLateFirstScanDataLookup.Add(dtoQtyPrice.Key, new ReportSummaryConsignmentDataHelperDto(dtoQtyPrice));
                    consignmentQtyScansMatchDataLookup.Add(dtoQtyPrice.Key, new ReportSummaryConsignmentDataHelperDto(dtoQtyPrice));
                    consignmentQtyScansDoesNotMatchDataLookup.Add(dtoQtyPrice.Key, new ReportSummaryConsignmentDataHelperDto(dtoQtyPrice));
                    consignmentQtyScansNoQtyLookup.Add(dtoQtyPrice.Key, new ReportSummaryConsignmentDataHelperDto(dtoQtyPrice));
                }

                // Aggregate the price data to the consignment data helper
                consignmentSummaryDataLookup[dtoQtyPrice.Key].AddConsignmentPrice(con, conPricesLookup);

                // Save the data that are related to consignment items and aggregate to the consignment data helper
                List<long> idConsignmentsList = new();
                // idConsignmentsList was created just above for this consignment only. It is
                // passed to every AddConsignmentItemInfo call for the consignment's items, so its
                // contents never span two consignments.
                foreach (ConsignmentRowSummary consignmentRowSummary in con.ConsignmentRowSummaryCollectionByIdConsignment)
                {
                    // Only item rows whose status equals Active feed the item summary. Any other
                    // status is ignored for both grouping and totals.
                    if (consignmentRowSummary.ConsignmentRowSummaryStatus == EnumExtensions.ToInt(ConsignmentItemStatus.Active))
                    {
                        // Unlike the consignment-level helper, this one receives the item row and
                        // the shared hashDictId.
                        ReportSummaryConsignmentDataHelperDto dtoItem = new(con, consignmentRowSummary, conOnDeviceLookup, conAgentLookup, hashDictId);

                        // The first item with a new key seeds the group with a copy; every
                        // matching item, including the first, is then added through
                        // AddConsignmentItemInfo.
                        if (!consignmentItemSummaryDataLookup.ContainsKey(dtoItem.Key))
                        {
                            consignmentItemSummaryDataLookup.Add(dtoItem.Key, new ReportSummaryConsignmentDataHelperDto(dtoItem));
                        }

                        // The call gets the current row, the consignment's full item collection
                        // and the per-consignment id list, so it can use the other items of the
                        // same consignment when totalling this one.
                        consignmentItemSummaryDataLookup[dtoItem.Key].AddConsignmentItemInfo(consignmentRowSummary, con, conPricesLookup, 
                            con.ConsignmentRowSummaryCollectionByIdConsignment, idConsignmentsList);
                    }
                }

                //Try adding the additional services to the on device lookup
                if (conPricesLookup.ContainsKey(con.IdConsignment))
                {
                    // A consignment absent from conPricesLookup adds nothing to additional
                    // services. Its price totals were still attempted through AddConsignmentPrice
                    // above.
                    foreach (Price price in conPricesLookup[con.IdConsignment])
                    {
                        // Prices with status Deleted or Rejected are skipped whole, including all
                        // their detail lines.
                        if (price.PriceStatus != EnumExtensions.ToInt(PriceStatus.Deleted) && price.PriceStatus != EnumExtensions.ToInt(PriceStatus.Rejected))
                        {
                            foreach (PriceDetail priceDetail in price.PriceDetailCollectionByIdPrice)
                            {
                                // Within a kept price, only detail lines that are not Deleted and
                                // whose type is AdditionalService are counted. Base, levy and
                                // other detail types never reach this lookup.
                                if (priceDetail.PriceDetailStatus != EnumExtensions.ToInt(PriceDetailStatus.Deleted) 
                                    && priceDetail.PriceDetailType == EnumExtensions.ToInt(PriceDetailType.AdditionalService))
                                {
                                    // Built from the consignment and the detail's title. Detail
                                    // lines whose helpers share a key merge into one
                                    // additional-service row, and that row's AdditionalService
                                    // value later becomes ReportSummaryMiscTag.
                                    ReportSummaryConsignmentDataHelperDto dtoAdditionalServices = new(con, priceDetail.PriceDetailTitle, conOnDeviceLookup, conAgentLookup);

                                    if (!consignmentAdditionalServiceLookup.ContainsKey(dtoAdditionalServices.Key))
                                    {
                                        consignmentAdditionalServiceLookup.Add(dtoAdditionalServices.Key, new ReportSummaryConsignmentDataHelperDto(dtoAdditionalServices));
                                    }
                                
                                    // Aggregates per detail line, so a consignment with two
                                    // matching service lines adds to its group twice.
                                    consignmentAdditionalServiceLookup[dtoAdditionalServices.Key].AddConsignmentAdditionalServiceInfo(price, priceDetail, con);
                                }
                            }
                        }
                    }
                }

                #region Matching the types of report summary data to the consignment row dto helper and aggregate the consignment to the correct report summary data

                // Pickup buckets only see consignments whose id is in pickupIdConsignment. Others
                // are left out of both pickup counts, not counted as on time.
                if (pickupIdConsignment.Contains(con.IdConsignment))
                {
                    if (con.ConsignmentPickupCompleteDate != null && con.ConsignmentPickupBookingTime != null)
                    {
                        // Late pick up count
                        if (con.ConsignmentPickupCompleteDate.Value.AddHours(-10) > con.ConsignmentPickupBookingTime.Value)
                        {
                            // The pickup is late when completion minus 10 hours is after the
                            // booking time. With a booking at 08:00, completion at 19:00 gives
                            // 09:00, which is after 08:00, so it is late. Completion at 18:00
                            // gives exactly 08:00, so it stays on time.
                            consignmentShortDataLookup[dtoQtyPrice.Key].AddConCount(con);
                        }
                        else{
                            consignmentPickupCompleteDataLookup[dtoQtyPrice.Key].AddConCount(con);
                        }
                    }
                    else
                    {
                        consignmentPickupCompleteDataLookup[dtoQtyPrice.Key].AddConCount(con);
                    }
                }

                // Difot count
                if (con.ConsignmentStatus == ConsignmentStatus.Delivered.ToString() ||
                con.ConsignmentStatus == ConsignmentStatus.Completed.ToString())
                {
                    if (con.ConsignmentDeliveryFirstCompleteDate != null && con.ConsignExpectedDeliveryDate != null)
                    {
                        // The expected delivery date is the default reference point for lateness.
                        DateTime expectedDate = con.ConsignExpectedDeliveryDate.Value;

                        // When a booking date and time exists, it replaces
                        // ConsignExpectedDeliveryDate as the reference, even if the two differ.
                        if (con.ConsignmentBookingDateTime != null)
                        {
                            expectedDate = con.ConsignmentBookingDateTime.Value;
                        }

                        // Late delivery count
                        if (con.ConsignmentDeliveryFirstCompleteDate.Value.AddHours(-2) > expectedDate
                            ||
                            con.ConsignmentHasHadShortDel == true)
                        {
                            // Late when first completion minus 2 hours is after the reference
                            // time, or when the consignment is flagged as short delivered whatever
                            // the timing. With a reference of 10:00, completion at 12:30 gives
                            // 10:30, which is late; completion at 12:00 gives exactly 10:00, which
                            // counts as DIFOT.
                            consignmentLateDataLookup[dtoQtyPrice.Key].AddConCount(con);
                        }
                        else
                        {
                            consignmentDifotDataLookup[dtoQtyPrice.Key].AddConCount(con);
                        }
                    }
                    else if (con.ConsignmentHasHadShortDel == true)
                    {
                        consignmentLateDataLookup[dtoQtyPrice.Key].AddConCount(con);
                    }
                    else
                    {
                        consignmentDifotDataLookup[dtoQtyPrice.Key].AddConCount(con);
                    }
                }

                // Although have scanned in but not sure when it is due to the lag in uploading to server so there will be a general count for this
                if (con.ConsignExpectedFirstScanDate != null && con.ConsignmentFirstScansCompletedDate != null)
                {
                    // Late first scan count
                    if (con.ConsignmentFirstScansCompletedDate.Value.AddHours(-2) > con.ConsignExpectedFirstScanDate.Value)
                    {
                        // Uses the same 2-hour allowance as delivery. First-scan completion at
                        // 11:00 against an expected 09:00 gives 09:00, which is not later, so it
                        // is on time; completion at 11:01 is late.
                        consignmentAnyLateFirstScanDataLookup[dtoQtyPrice.Key].AddConCount(con);
                    }
                    else{
                        consignmentAnyFirstScanDataLookup[dtoQtyPrice.Key].AddConCount(con);
                    }
                }
                else
                {
                    // A missing expected or actual first-scan date puts the consignment in the
                    // on-time bucket. So every consignment processed lands in exactly one of the
                    // two first-scan buckets.
                    consignmentAnyFirstScanDataLookup[dtoQtyPrice.Key].AddConCount(con);
                }

                // The empty string here means no receiving zone is known for the consignment. The
                // branch tests below rely on it.
                var lastestZone = string.Empty;
                if (conReceivingScanZoneLookup.ContainsKey(con.IdConsignment))
                {
                    lastestZone = conReceivingScanZoneLookup[con.IdConsignment];
                }

                var originalZone = string.Empty;
                // As above, originalZone stays empty when the sending lookup has no entry for the
                // consignment.
                if (conSendingScanZoneLookup.ContainsKey(con.IdConsignment))
                {
                    originalZone = conSendingScanZoneLookup[con.IdConsignment];
                }

                // Single-zone case: both zones are known and equal, or only the receiving zone is
                // known. When neither lookup has the consignment, none of the three branches run
                // and it lands in no scan bucket.
                if ((originalZone == lastestZone && originalZone != string.Empty) || (lastestZone != string.Empty && originalZone == string.Empty))
                {
                    // Keys take the form "{IdConsignment}_{zone}_{scan type display name}" and
                    // must match exactly how the caller built scanCounterLookup. A missing key
                    // counts as 0 scans.
                    var lastestZoneScanDepotInKey = $"{con.IdConsignment}_{lastestZone}_{EnumExtensions.ToDisplayName(ScanTypes.DepotIn)}";
                    var lastestZoneScanOnDeliveryKey = $"{con.IdConsignment}_{lastestZone}_{EnumExtensions.ToDisplayName(ScanTypes.OnDelivery)}";
                    int lastestZoneScanDepotInCount = 0;
                    int lastestZoneScanOnDeliveryCount = 0;

                    // The count is the number of strings in the list stored for the key, not a
                    // stored number.
                    if (scanCounterLookup.ContainsKey(lastestZoneScanDepotInKey))
                    {
                        lastestZoneScanDepotInCount = scanCounterLookup[lastestZoneScanDepotInKey].Count;
                    }

                    if (scanCounterLookup.ContainsKey(lastestZoneScanOnDeliveryKey))
                    {
                        lastestZoneScanOnDeliveryCount = scanCounterLookup[lastestZoneScanOnDeliveryKey].Count;
                    }

                    // A match needs DepotIn equal to OnDelivery and both equal to
                    // ConsignmentTotalQty. With a quantity of 3, counts of 3 and 3 match, and 3
                    // and 2 do not. Counts of 0 and 0 go to the no-scan bucket, unless the total
                    // quantity is also 0, in which case the match test wins first.
                    if (lastestZoneScanDepotInCount == lastestZoneScanOnDeliveryCount
                        && lastestZoneScanDepotInCount == con.ConsignmentTotalQty)
                    {
                        consignmentQtyScansMatchDataLookup[dtoQtyPrice.Key].AddConCount(con);
                    }
                    else if (lastestZoneScanDepotInCount == 0 && lastestZoneScanOnDeliveryCount == 0)
                    {
                        // Checked only after the match test fails, so a consignment with zero
                        // scans and a nonzero quantity is reported here rather than as a mismatch.
                        consignmentQtyScansNoQtyLookup[dtoQtyPrice.Key].AddConCount(con);
                    }
                    else
                    {
                        // Any other combination, such as partial scans or counts that agree with
                        // each other but not with the total quantity, is a mismatch.
                        consignmentQtyScansDoesNotMatchDataLookup[dtoQtyPrice.Key].AddConCount(con);
                    }
                }
                else if (originalZone != string.Empty && lastestZone != string.Empty)
                {
                    // Two different known zones: the sending zone's DepotIn and LinehaulOut and
                    // the receiving zone's DepotIn and OnDelivery are all counted.
                    var originalScanStartInKey = $"{con.IdConsignment}_{originalZone}_{EnumExtensions.ToDisplayName(ScanTypes.DepotIn)}";
                    var originalScanStartOutKey = $"{con.IdConsignment}_{originalZone}_{EnumExtensions.ToDisplayName(ScanTypes.LinehaulOut)}";
                    var lastestZoneScanInKey = $"{con.IdConsignment}_{lastestZone}_{EnumExtensions.ToDisplayName(ScanTypes.DepotIn)}";
                    var lastestZoneScanOnDeliveryKey = $"{con.IdConsignment}_{lastestZone}_{EnumExtensions.ToDisplayName(ScanTypes.OnDelivery)}";

                    int originalScanStartInCount = 0;
                    int originalScanStartOutCount = 0;
                    int lastestZoneScanInCount = 0;
                    int lastestZoneScanOnDeliveryCount = 0;

                    if (scanCounterLookup.ContainsKey(originalScanStartInKey))
                    {
                        originalScanStartInCount = scanCounterLookup[originalScanStartInKey].Count;
                    }

                    if (scanCounterLookup.ContainsKey(originalScanStartOutKey))
                    {
                        originalScanStartOutCount = scanCounterLookup[originalScanStartOutKey].Count;
                    }

                    if (scanCounterLookup.ContainsKey(lastestZoneScanInKey))
                    {
                        lastestZoneScanInCount = scanCounterLookup[lastestZoneScanInKey].Count;
                    }

                    if (scanCounterLookup.ContainsKey(lastestZoneScanOnDeliveryKey))
                    {
                        lastestZoneScanOnDeliveryCount = scanCounterLookup[lastestZoneScanOnDeliveryKey].Count;
                    }

                    // A match needs all four counts equal to one another and to
                    // ConsignmentTotalQty. With a quantity of 4, counts of 4, 4, 4 and 4 match; 4,
                    // 4, 3 and 4 is a mismatch.
                    if (originalScanStartInCount == originalScanStartOutCount
                        && originalScanStartOutCount == lastestZoneScanInCount
                        && lastestZoneScanInCount == lastestZoneScanOnDeliveryCount
                        && originalScanStartInCount == con.ConsignmentTotalQty)
                    {
                        consignmentQtyScansMatchDataLookup[dtoQtyPrice.Key].AddConCount(con);
                    }
                    else if (originalScanStartInCount == 0 && originalScanStartOutCount == 0 && lastestZoneScanInCount == 0 && lastestZoneScanOnDeliveryCount == 0)
                    {
                        // All four counts are zero and the match failed, so no scan was recorded
                        // in either zone.
                        consignmentQtyScansNoQtyLookup[dtoQtyPrice.Key].AddConCount(con);
                    }
                    else
                    {
                        consignmentQtyScansDoesNotMatchDataLookup[dtoQtyPrice.Key].AddConCount(con);
                    }
                }else if (originalZone != string.Empty) {
                    // Only the sending zone is known. DepotIn, LinehaulOut and OnDelivery are all
                    // counted in that zone.
                    var originalZoneScanInKey = $"{con.IdConsignment}_{originalZone}_{EnumExtensions.ToDisplayName(ScanTypes.DepotIn)}";
                    var originalZoneScanLinehaulOutKey = $"{con.IdConsignment}_{originalZone}_{EnumExtensions.ToDisplayName(ScanTypes.LinehaulOut)}";
                    var originalZoneScanOnDeliveryKey = $"{con.IdConsignment}_{originalZone}_{EnumExtensions.ToDisplayName(ScanTypes.OnDelivery)}";

                    int originalZoneScanInCount = 0;
                    int originalZoneScanOutCount = 0;
                    int originalZoneScanOnDeliveryCount = 0;

                    if (scanCounterLookup.ContainsKey(originalZoneScanInKey))
                    {
                        originalZoneScanInCount = scanCounterLookup[originalZoneScanInKey].Count;
                    }

                    if (scanCounterLookup.ContainsKey(originalZoneScanLinehaulOutKey))
                    {
                        originalZoneScanOutCount = scanCounterLookup[originalZoneScanLinehaulOutKey].Count;
                    }

                    if (scanCounterLookup.ContainsKey(originalZoneScanOnDeliveryKey))
                    {
                        originalZoneScanOnDeliveryCount = scanCounterLookup[originalZoneScanOnDeliveryKey].Count;
                    }

                    // Looser than the other branches: DepotIn must equal the total quantity and
                    // equal either LinehaulOut or OnDelivery. With a quantity of 2, counts of 2, 0
                    // and 2 match; 2, 1 and 1 is a mismatch.
                    if ((originalZoneScanInCount == originalZoneScanOutCount ||
                        originalZoneScanInCount == originalZoneScanOnDeliveryCount)
                        && originalZoneScanInCount == con.ConsignmentTotalQty)
                    {
                        consignmentQtyScansMatchDataLookup[dtoQtyPrice.Key].AddConCount(con);
                    }
                    else if (originalZoneScanInCount == 0 && originalZoneScanOutCount == 0 && originalZoneScanOnDeliveryCount == 0)
                    {
                        // All three counts are zero and the match failed.
                        consignmentQtyScansNoQtyLookup[dtoQtyPrice.Key].AddConCount(con);
                    }
                    else
                    {
                        consignmentQtyScansDoesNotMatchDataLookup[dtoQtyPrice.Key].AddConCount(con);
                    }

                }
                #endregion
            }
            #endregion

            #region Prepare to save each type of the report summary data

            // Second pass. Additional-service, price and item groups are written for every key,
            // while the count buckets further down skip empty groups. Values are assigned, not
            // added, so a row returned from the cache has its old figures replaced.
            foreach (string key in consignmentAdditionalServiceLookup.Keys)
            {
                // Only CustomerInvoiceDate selects the invoice-date variant of the report type.
                // Any other dateType value uses the consignment-date variant.
                ReportSummaryDataType reportSummaryDataType = ReportSummaryDataType.ConsignmentAdditionalServiceValues_ConsignmentDate;

                if (dateType == ReportSummaryDataTypeDate.CustomerInvoiceDate)
                {
                    reportSummaryDataType = ReportSummaryDataType.ConsignmentAdditionalServiceValues_CustomerInviceDate;
                }

                var row = consignmentAdditionalServiceLookup[key];
                // The row is resolved from client, date, report type, Daily period and the helper,
                // with cachedLookup and collCache passed in for matching against saved data.
                var pshReportSummaryData = GetReportConsignmentSummaryRow(idClient, date, reportSummaryDataType, ReportSummaryPeriodType.Daily, row, cachedLookup, collCache);
                pshReportSummaryData.ReportSummaryConsignmentQty = row.ReportSummaryConsignmentQty;
                pshReportSummaryData.ReportSummaryConsignmentWeight = row.ReportSummaryConsignmentWeight;
                pshReportSummaryData.ReportSummaryConsignmentCubic = row.ReportSummaryConsignmentCubic;
                // MiscValue and MiscValueCount both receive the number of entries in the group's
                // IdConsignmentList.
                pshReportSummaryData.ReportSummaryMiscValue = row.IdConsignmentList.Count;
                pshReportSummaryData.ReportSummaryMiscValueCount = row.IdConsignmentList.Count;
                pshReportSummaryData.ReportSummaryPriceBaseTotal = row.ReportSummaryPriceBaseTotal;
                pshReportSummaryData.ReportSummaryPriceAdditionalServiceTotal = row.ReportSummaryPriceAdditionalServiceTotal;
                pshReportSummaryData.ReportSummaryPricePickupBaseTotal = row.ReportSummaryPricePickupBaseTotal;
                pshReportSummaryData.ReportSummaryPricePickupAdditionalServiceTotal = row.ReportSummaryPricePickupAdditionalServiceTotal;
                pshReportSummaryData.ReportSummaryPriceDeliveryBaseTotal = row.ReportSummaryPriceDeliveryBaseTotal;
                pshReportSummaryData.ReportSummaryPriceDeliveryAdditionalServiceTotal = row.ReportSummaryPriceDeliveryAdditionalServiceTotal;
                // The additional-service title ends up as the row's tag. This is the only loop
                // that sets ReportSummaryMiscTag.
                pshReportSummaryData.ReportSummaryMiscTag = row.AdditionalService;
                // TagRef lets whoever processes fullList reach the report row prepared for each
                // helper. fullList belongs to the caller and keeps growing across calls.
                row.TagRef = pshReportSummaryData;
                fullList.Add(row);
            }

            // Price group rows carry full price totals for base, additional service, levy, tax,
            // grand and ex-tax, overall and split into pickup and delivery. The additional-service
            // rows above carry only base and additional-service figures.
            foreach (string key in consignmentSummaryDataLookup.Keys)
            {
                ReportSummaryDataType reportSummaryDataType = ReportSummaryDataType.ConsignmentQtyPriceValues_ConsignmentDate;

                if (dateType == ReportSummaryDataTypeDate.CustomerInvoiceDate)
                {
                    reportSummaryDataType = ReportSummaryDataType.ConsignmentQtyPriceValues_CustomerInviceDate;
                }

                var row = consignmentSummaryDataLookup[key];
                var pshReportSummaryData = GetReportConsignmentSummaryRow(idClient, date, reportSummaryDataType, ReportSummaryPeriodType.Daily, row, cachedLookup, collCache);
                pshReportSummaryData.ReportSummaryConsignmentQty = row.ReportSummaryConsignmentQty;
                pshReportSummaryData.ReportSummaryConsignmentWeight = row.ReportSummaryConsignmentWeight;
                pshReportSummaryData.ReportSummaryConsignmentCubic = row.ReportSummaryConsignmentCubic;
                pshReportSummaryData.ReportSummaryMiscValue = row.IdConsignmentList.Count;
                pshReportSummaryData.ReportSummaryMiscValueCount = row.IdConsignmentList.Count;
                pshReportSummaryData.ReportSummaryPriceBaseTotal = row.ReportSummaryPriceBaseTotal;
                pshReportSummaryData.ReportSummaryPriceAdditionalServiceTotal = row.ReportSummaryPriceAdditionalServiceTotal;
                pshReportSummaryData.ReportSummaryPriceLevyTotal = row.ReportSummaryPriceLevyTotal;
                pshReportSummaryData.ReportSummaryPriceTaxTotal = row.ReportSummaryPriceTaxTotal;
                pshReportSummaryData.ReportSummaryPriceGrandTotal = row.ReportSummaryPriceGrandTotal;
                pshReportSummaryData.ReportSummaryPriceExTaxTotal = row.ReportSummaryPriceExTaxTotal;
                pshReportSummaryData.ReportSummaryPricePickupBaseTotal = row.ReportSummaryPricePickupBaseTotal;
                pshReportSummaryData.ReportSummaryPricePickupAdditionalServiceTotal = row.ReportSummaryPricePickupAdditionalServiceTotal;
                pshReportSummaryData.ReportSummaryPricePickupLevyTotal = row.ReportSummaryPricePickupLevyTotal;
                pshReportSummaryData.ReportSummaryPricePickupTaxTotal = row.ReportSummaryPricePickupTaxTotal;
                pshReportSummaryData.ReportSummaryPricePickupGrandTotal = row.ReportSummaryPricePickupGrandTotal;
                pshReportSummaryData.ReportSummaryPricePickupExTaxTotal = row.ReportSummaryPricePickupExTaxTotal;
                pshReportSummaryData.ReportSummaryPriceDeliveryBaseTotal = row.ReportSummaryPriceDeliveryBaseTotal;
                pshReportSummaryData.ReportSummaryPriceDeliveryAdditionalServiceTotal = row.ReportSummaryPriceDeliveryAdditionalServiceTotal;
                pshReportSummaryData.ReportSummaryPriceDeliveryLevyTotal = row.ReportSummaryPriceDeliveryLevyTotal;
                pshReportSummaryData.ReportSummaryPriceDeliveryTaxTotal = row.ReportSummaryPriceDeliveryTaxTotal;
                pshReportSummaryData.ReportSummaryPriceDeliveryGrandTotal = row.ReportSummaryPriceDeliveryGrandTotal;
                pshReportSummaryData.ReportSummaryPriceDeliveryExTaxTotal = row.ReportSummaryPriceDeliveryExTaxTotal;
                row.TagRef = pshReportSummaryData;
                fullList.Add(row);
            }

            // Item group rows copy the same set of price fields as the consignment price rows, but
            // from the item-level aggregation.
            foreach (string key in consignmentItemSummaryDataLookup.Keys)
            {
                ReportSummaryDataType reportSummaryDataType = ReportSummaryDataType.ConsignmentItemQtyPriceValues_ConsignmentDate;

                if (dateType == ReportSummaryDataTypeDate.CustomerInvoiceDate)
                {
                    reportSummaryDataType = ReportSummaryDataType.ConsignmentItemQtyPriceValues_CustomerInviceDate;
                }

                var row = consignmentItemSummaryDataLookup[key];
                var pshReportSummaryData = GetReportConsignmentSummaryRow(idClient, date, reportSummaryDataType, ReportSummaryPeriodType.Daily, row, cachedLookup, collCache);
                pshReportSummaryData.ReportSummaryConsignmentQty = row.ReportSummaryConsignmentQty;
                pshReportSummaryData.ReportSummaryConsignmentWeight = row.ReportSummaryConsignmentWeight;
                pshReportSummaryData.ReportSummaryConsignmentCubic = row.ReportSummaryConsignmentCubic;
                pshReportSummaryData.ReportSummaryMiscValue = row.IdConsignmentList.Count;
                pshReportSummaryData.ReportSummaryMiscValueCount = row.IdConsignmentList.Count;
                pshReportSummaryData.ReportSummaryPriceBaseTotal = row.ReportSummaryPriceBaseTotal;
                pshReportSummaryData.ReportSummaryPriceAdditionalServiceTotal = row.ReportSummaryPriceAdditionalServiceTotal;
                pshReportSummaryData.ReportSummaryPriceLevyTotal = row.ReportSummaryPriceLevyTotal;
                pshReportSummaryData.ReportSummaryPriceTaxTotal = row.ReportSummaryPriceTaxTotal;
                pshReportSummaryData.ReportSummaryPriceGrandTotal = row.ReportSummaryPriceGrandTotal;
                pshReportSummaryData.ReportSummaryPriceExTaxTotal = row.ReportSummaryPriceExTaxTotal;
                pshReportSummaryData.ReportSummaryPricePickupBaseTotal = row.ReportSummaryPricePickupBaseTotal;
                pshReportSummaryData.ReportSummaryPricePickupAdditionalServiceTotal = row.ReportSummaryPricePickupAdditionalServiceTotal;
                pshReportSummaryData.ReportSummaryPricePickupLevyTotal = row.ReportSummaryPricePickupLevyTotal;
                pshReportSummaryData.ReportSummaryPricePickupTaxTotal = row.ReportSummaryPricePickupTaxTotal;
                pshReportSummaryData.ReportSummaryPricePickupGrandTotal = row.ReportSummaryPricePickupGrandTotal;
                pshReportSummaryData.ReportSummaryPricePickupExTaxTotal = row.ReportSummaryPricePickupExTaxTotal;
                pshReportSummaryData.ReportSummaryPriceDeliveryBaseTotal = row.ReportSummaryPriceDeliveryBaseTotal;
                pshReportSummaryData.ReportSummaryPriceDeliveryAdditionalServiceTotal = row.ReportSummaryPriceDeliveryAdditionalServiceTotal;
                pshReportSummaryData.ReportSummaryPriceDeliveryLevyTotal = row.ReportSummaryPriceDeliveryLevyTotal;
                pshReportSummaryData.ReportSummaryPriceDeliveryTaxTotal = row.ReportSummaryPriceDeliveryTaxTotal;
                pshReportSummaryData.ReportSummaryPriceDeliveryGrandTotal = row.ReportSummaryPriceDeliveryGrandTotal;
                pshReportSummaryData.ReportSummaryPriceDeliveryExTaxTotal = row.ReportSummaryPriceDeliveryExTaxTotal;
                row.TagRef = pshReportSummaryData;
                fullList.Add(row);
            }

            // The ten seeded buckets exist for every consignment-level key but most stay empty, so
            // each count loop writes only groups with at least one consignment.
            foreach (string key in consignmentPickupCompleteDataLookup.Keys)
            {
                var row = consignmentPickupCompleteDataLookup[key];
                if (row.IdConsignmentList.Count > 0)
                {
                    ReportSummaryDataType reportSummaryDataType = ReportSummaryDataType.ConsignmentPickupComplete_ConsignmentDate;

                    if (dateType == ReportSummaryDataTypeDate.CustomerInvoiceDate)
                    {
                        reportSummaryDataType = ReportSummaryDataType.ConsignmentPickupComplete_CustomerInviceDate;
                    }

                    // On-time pickups fill MiscValue. The late-pickup loop below reuses this
                    // report type and writes MiscValue2 instead.
                    var pshReportSummaryData = GetReportConsignmentSummaryRow(idClient, date, reportSummaryDataType, ReportSummaryPeriodType.Daily, row, cachedLookup, collCache);
                    pshReportSummaryData.ReportSummaryMiscValue = row.IdConsignmentList.Count;
                    pshReportSummaryData.ReportSummaryMiscValueCount = row.IdConsignmentList.Count;
                    row.TagRef = pshReportSummaryData;
                    fullList.Add(row);
                }
            }

            // Late pickups share the ConsignmentPickupComplete report type with on-time pickups,
            // but their count goes to the second misc column.
            foreach (string key in consignmentShortDataLookup.Keys)
            {
                var row = consignmentShortDataLookup[key];
                if (row.IdConsignmentList.Count > 0)
                {
                    ReportSummaryDataType reportSummaryDataType = ReportSummaryDataType.ConsignmentPickupComplete_ConsignmentDate;

                    if (dateType == ReportSummaryDataTypeDate.CustomerInvoiceDate)
                    {
                        reportSummaryDataType = ReportSummaryDataType.ConsignmentPickupComplete_CustomerInviceDate;
                    }

                    var pshReportSummaryData = GetReportConsignmentSummaryRow(idClient, date, reportSummaryDataType, ReportSummaryPeriodType.Daily, row, cachedLookup, collCache);
                    pshReportSummaryData.ReportSummaryMiscValue2 = row.IdConsignmentList.Count;
                    pshReportSummaryData.ReportSummaryMiscValue2Count = row.IdConsignmentList.Count;
                    row.TagRef = pshReportSummaryData;
                    // Marks the helper as carrying the Short column, so it can be told apart from
                    // the on-time helper with the same report type.
                    row.ReportMiscColumnValue = ReportMiscColumn.Short;
                    fullList.Add(row);
                }
            }

            // DIFOT consignments use the Difot report type with the count in MiscValue.
            foreach (string key in consignmentDifotDataLookup.Keys)
            {
                var row = consignmentDifotDataLookup[key];
                if (row.IdConsignmentList.Count > 0)
                {
                    ReportSummaryDataType reportSummaryDataType = ReportSummaryDataType.ConsignmentDifot_ConsignmentDate;

                    if (dateType == ReportSummaryDataTypeDate.CustomerInvoiceDate)
                    {
                        reportSummaryDataType = ReportSummaryDataType.ConsignmentDifot_CustomerInviceDate;
                    }

                    var pshReportSummaryData = GetReportConsignmentSummaryRow(idClient, date, reportSummaryDataType, ReportSummaryPeriodType.Daily, row, cachedLookup, collCache);
                    pshReportSummaryData.ReportSummaryMiscValue = row.IdConsignmentList.Count;
                    pshReportSummaryData.ReportSummaryMiscValueCount = row.IdConsignmentList.Count;
                    row.TagRef = pshReportSummaryData;
                    fullList.Add(row);
                }
            }

            // Late deliveries share the Difot report type but fill MiscValue2 and are marked
            // Short, matching the pickup pattern.
            foreach (string key in consignmentLateDataLookup.Keys)
            {
                var row = consignmentLateDataLookup[key];
                if (row.IdConsignmentList.Count > 0)
                {
                    ReportSummaryDataType reportSummaryDataType = ReportSummaryDataType.ConsignmentDifot_ConsignmentDate;

                    if (dateType == ReportSummaryDataTypeDate.CustomerInvoiceDate)
                    {
                        reportSummaryDataType = ReportSummaryDataType.ConsignmentDifot_CustomerInviceDate;
                    }

                    var pshReportSummaryData = GetReportConsignmentSummaryRow(idClient, date, reportSummaryDataType, ReportSummaryPeriodType.Daily, row, cachedLookup, collCache);
                    pshReportSummaryData.ReportSummaryMiscValue2 = row.IdConsignmentList.Count;
                    pshReportSummaryData.ReportSummaryMiscValue2Count = row.IdConsignmentList.Count;
                    row.TagRef = pshReportSummaryData;
                    row.ReportMiscColumnValue = ReportMiscColumn.Short;
                    fullList.Add(row);
                }
            }

            // First scans counted as on time, including those with a missing date, go to MiscValue
            // of the AnyFirstScan type.
            foreach (string key in consignmentAnyFirstScanDataLookup.Keys)
            {
                var row = consignmentAnyFirstScanDataLookup[key];
                if (row.IdConsignmentList.Count > 0)
                {
                    ReportSummaryDataType reportSummaryDataType = ReportSummaryDataType.ConsignmentAnyFirstScan_ConsignmentDate;

                    if (dateType == ReportSummaryDataTypeDate.CustomerInvoiceDate)
                    {
                        reportSummaryDataType = ReportSummaryDataType.ConsignmentAnyFirstScan_CustomerInviceDate;
                    }

                    var pshReportSummaryData = GetReportConsignmentSummaryRow(idClient, date, reportSummaryDataType, ReportSummaryPeriodType.Daily, row, cachedLookup, collCache);
                    pshReportSummaryData.ReportSummaryMiscValue = row.IdConsignmentList.Count;
                    pshReportSummaryData.ReportSummaryMiscValueCount = row.IdConsignmentList.Count;
                    row.TagRef = pshReportSummaryData;
                    fullList.Add(row);
                }
            }

            // Late first scans share the AnyFirstScan type, fill MiscValue2 and are marked Short.
            foreach (string key in consignmentAnyLateFirstScanDataLookup.Keys)
            {
                var row = consignmentAnyLateFirstScanDataLookup[key];
                if (row.IdConsignmentList.Count > 0)
                {
                    ReportSummaryDataType reportSummaryDataType = ReportSummaryDataType.ConsignmentAnyFirstScan_ConsignmentDate;

                    if (dateType == ReportSummaryDataTypeDate.CustomerInvoiceDate)
                    {
                        reportSummaryDataType = ReportSummaryDataType.ConsignmentAnyFirstScan_CustomerInviceDate;
                    }

                    var pshReportSummaryData = GetReportConsignmentSummaryRow(idClient, date, reportSummaryDataType, ReportSummaryPeriodType.Daily, row, cachedLookup, collCache);
                    pshReportSummaryData.ReportSummaryMiscValue2 = row.IdConsignmentList.Count;
                    pshReportSummaryData.ReportSummaryMiscValue2Count = row.IdConsignmentList.Count;
                    row.TagRef = pshReportSummaryData;
                    row.ReportMiscColumnValue = ReportMiscColumn.Short;
                    fullList.Add(row);
                }
            }

            // The three scan-count buckets share the FullScanRange type. Matches fill MiscValue,
            // mismatches fill MiscValue2 and no-scan consignments fill MiscValue3.
            foreach (string key in consignmentQtyScansMatchDataLookup.Keys)
            {
                var row = consignmentQtyScansMatchDataLookup[key];
                if (row.IdConsignmentList.Count > 0)
                {
                    ReportSummaryDataType reportSummaryDataType = ReportSummaryDataType.ConsignmentFullScanRange_ConsignmentDate;

                    if (dateType == ReportSummaryDataTypeDate.CustomerInvoiceDate)
                    {
                        reportSummaryDataType = ReportSummaryDataType.ConsignmentFullScanRange_CustomerInviceDate;
                    }

                    var pshReportSummaryData = GetReportConsignmentSummaryRow(idClient, date, reportSummaryDataType, ReportSummaryPeriodType.Daily, row, cachedLookup, collCache);
                    pshReportSummaryData.ReportSummaryMiscValue = row.IdConsignmentList.Count;
                    pshReportSummaryData.ReportSummaryMiscValueCount = row.IdConsignmentList.Count;
                    row.TagRef = pshReportSummaryData;
                    fullList.Add(row);
                }
            }

            // Mismatched scan counts are marked Short in the second misc column.
            foreach (string key in consignmentQtyScansDoesNotMatchDataLookup.Keys)
            {
                var row = consignmentQtyScansDoesNotMatchDataLookup[key];
                if (row.IdConsignmentList.Count > 0)
                {
                    ReportSummaryDataType reportSummaryDataType = ReportSummaryDataType.ConsignmentFullScanRange_ConsignmentDate;

                    if (dateType == ReportSummaryDataTypeDate.CustomerInvoiceDate)
                    {
                        reportSummaryDataType = ReportSummaryDataType.ConsignmentFullScanRange_CustomerInviceDate;
                    }

                    var pshReportSummaryData = GetReportConsignmentSummaryRow(idClient, date, reportSummaryDataType, ReportSummaryPeriodType.Daily, row, cachedLookup, collCache);
                    pshReportSummaryData.ReportSummaryMiscValue2 = row.IdConsignmentList.Count;
                    pshReportSummaryData.ReportSummaryMiscValue2Count = row.IdConsignmentList.Count;
                    row.TagRef = pshReportSummaryData;
                    row.ReportMiscColumnValue = ReportMiscColumn.Short;
                    fullList.Add(row);
                }
            }

            // Consignments with no recorded scans fill the third misc column and are marked Nill,
            // the only loop that uses MiscValue3.
            foreach (string key in consignmentQtyScansNoQtyLookup.Keys)
            {
                var row = consignmentQtyScansNoQtyLookup[key];
                if (row.IdConsignmentList.Count > 0)
                {
                    ReportSummaryDataType reportSummaryDataType = ReportSummaryDataType.ConsignmentFullScanRange_ConsignmentDate;

                    if (dateType == ReportSummaryDataTypeDate.CustomerInvoiceDate)
                    {
                        reportSummaryDataType = ReportSummaryDataType.ConsignmentFullScanRange_CustomerInviceDate;
                    }

                    var pshReportSummaryData = GetReportConsignmentSummaryRow(idClient, date, reportSummaryDataType, ReportSummaryPeriodType.Daily, row, cachedLookup, collCache);
                    pshReportSummaryData.ReportSummaryMiscValue3 = row.IdConsignmentList.Count;
                    pshReportSummaryData.ReportSummaryMiscValue3Count = row.IdConsignmentList.Count;
                    row.TagRef = pshReportSummaryData;
                    row.ReportMiscColumnValue = ReportMiscColumn.Nill;
                    fullList.Add(row);
                }

            }

            #endregion
        }
        #endregion
    }
}
