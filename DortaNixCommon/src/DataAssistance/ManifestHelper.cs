/*
 * Static helpers that read and write manifest data through EntitySpaces queries and collections.
 * They roll up manifest totals from consignment rows and scans, score a driver's day of
 * proof-of-delivery work into a runsheet weighting, spread a runsheet or linehaul cost across the
 * consignments it carried, work out runsheet hours, and find, reuse or create manifests. Most
 * methods load entities, change fields and call Save themselves, so callers rely on their side
 * effects as much as on their return values. DiscoverMelterixMetroCountsForWeighting feeds both
 * weighting methods through its private DTO, and UpdateReportableCostsForManifest ends by calling
 * UpdateAllConsignmentReportableCosts to roll the allocations onto consignments.
 * CreateUpdateManifest relies on CreateUpdateManifestTransaction to pick or build the manifest and
 * its unsaved link rows under a global lock, then saves them in one transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Interfaces;
using BusinessObjects;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    /// <summary>
    /// Manifest Helper Library
    /// 
    /// Contains usefull methods to be used by differnt components which deals with Manifest
    /// </summary>
    public class ManifestHelper
    {
        /// <summary>
        /// Method to Update Manifest Totals like Total Quantity,Total Weight, Total Pallet, Total Skids to DB Manifest Object
        /// </summary>
        /// <param name="manifest"> Manifest Business Entity to Load All the Consignment to Calculate Total Values</param>
        public static void UpdateManifestTotals(Manifest manifest)
        {
            // Pallet and skid item type ids are fetched once per call. Later a row is classed as
            // pallet or skid only when its report item type equals one of these ids and that id is
            // above zero. For a client with neither type defined, every row's quantity lands in
            // the non-pallet/skid total.
            var itemTypeCommonIdDto = ItemTypeHelper.GetCommonItemTypeIds(manifest.IdClient.GetValueOrDefault(DataHelper.INT_NULL));
            var palletItemTypeId = itemTypeCommonIdDto.IdItemTypePallet;
            var skidItemTypeId = itemTypeCommonIdDto.IdItemTypeSkid;

            // Maps a consignment row summary id to the number of pieces seen on this manifest's
            // active scans. It is filled only for Linehaul and Scan manifests, and only then does
            // it replace each row's booked quantity in the totals further down.
            var dataAssistConFixedCounter = new Dictionary<long, int>();
            var enableConFixedCounter = false;

            if (manifest.ManifestType == ManifestType.Linehaul.ToInt() ||
                manifest.ManifestType == ManifestType.Scan.ToInt())
            {
                //Get All Scan Event
                //Get Consignment Row Summaries

                enableConFixedCounter = true;
                //Get Manifest Consignments
                var ManifestScanQ = new ManifestScanEventQuery("q");
                // Subquery of the scan event ids attached to this manifest by active links. It is
                // not loaded by itself; it serves as the IN list of the scan event query below.
                ManifestScanQ.Where(ManifestScanQ.IdManifest == manifest.IdManifest,
                    ManifestScanQ.ManifestScanEventStatus == ManifestScanEventStatus.Active.ToInt());
                ManifestScanQ.Select(ManifestScanQ.IdScanEvent);

                // Loads the scan events behind those links that carry a row summary id. Scans with
                // a null row summary id are left out of the counts entirely.
                var ScanEventQ = new ScanEventQuery("q2");
                ScanEventQ.Where(ScanEventQ.IdScanEvent.In(ManifestScanQ),
                    ScanEventQ.IdConsignmentRowSummary.IsNotNull());
                ScanEventQ.ReadWriteDb();
                var ScanEventC = new ScanEventCollection();
                ScanEventC.Load(ScanEventQ);

                //Consignment Row Summaries;
                foreach (var scanEvent in ScanEventC)
                {
                    // A scan whose row summary id is 0 is not tied to one row, so every active
                    // item of its consignment is counted against that item's own row summary.
                    // Example: a consignment with two active items on row 11 and one on row 12
                    // adds 2 to row 11 and 1 to row 12 for one such scan. A scan with a real row
                    // id adds one to that row only.
                    if (scanEvent.IdConsignmentRowSummary.GetValueOrDefault(-1) == 0)
                    {
                        var conItemQ = new ConsignmentItemQuery();
                        conItemQ.Where(
                            conItemQ.IdConsignment == scanEvent.IdConsignment.GetValueOrDefault(DataHelper.INT_NULL),
                            conItemQ.ConsignmentItemStatus == ConsignmentItemStatus.Active.ToInt());
                        conItemQ.ReadWriteDb();
                        var conItemC = new ConsignmentItemCollection();
                        conItemC.Load(conItemQ);

                        foreach (ConsignmentItem item in conItemC)
                        {
                            // A row summary id seen for the first time is seeded with
                            // DataHelper.INT_NULL before the increment, so counts are measured
                            // upward from that value.
                            if (!dataAssistConFixedCounter.ContainsKey(item.IdConsignmentRowSummary
                                .GetValueOrDefault(DataHelper.INT_NULL)))
                                dataAssistConFixedCounter.Add(
                                    item.IdConsignmentRowSummary.GetValueOrDefault(DataHelper.INT_NULL),
                                    DataHelper.INT_NULL);

                            dataAssistConFixedCounter[
                                item.IdConsignmentRowSummary.GetValueOrDefault(DataHelper.INT_NULL)]++;
                        }
                    }
                    else
                    {
                        if (!dataAssistConFixedCounter.ContainsKey(
                            scanEvent.IdConsignmentRowSummary.GetValueOrDefault(DataHelper.INT_NULL)))
                            dataAssistConFixedCounter.Add(
                                scanEvent.IdConsignmentRowSummary.GetValueOrDefault(DataHelper.INT_NULL),
                                DataHelper.INT_NULL);

                        dataAssistConFixedCounter[
                            scanEvent.IdConsignmentRowSummary.GetValueOrDefault(DataHelper.INT_NULL)]++;
                    }
                }
            }

            //Get Manifest Consignments
            var manifestConsignmentQ = new ManifestConsignmentQuery();
            // Active links are loaded as full entities because duplicates among them are edited
            // and saved in the loop below.
            manifestConsignmentQ.Where(
                manifestConsignmentQ.IdManifest == manifest.IdManifest,
                manifestConsignmentQ.ManifestConsignmentStatus == ManifestConsignmentStatus.Active.ToInt());
            var manifestConsignmentC = new ManifestConsignmentCollection();
            manifestConsignmentC.Load(manifestConsignmentQ);
            //Delete Duplicate Consignments?;
            var manifestExistingConIds = new List<long>();
            // Duplicate links to the same consignment are retired on the spot: the first link
            // found is kept, and each later one is set to Deleted and saved immediately, outside
            // any transaction. manifestExistingConIds ends up holding each consignment once, and
            // its count decides the cancellation check at the end of the method.
            foreach (ManifestConsignment manifestCon in manifestConsignmentC)
            {
                if (manifestExistingConIds.Contains(manifestCon.IdConsignment.GetValueOrDefault(DataHelper.INT_NULL)))
                {
                    manifestCon.ManifestConsignmentStatus = ManifestConsignmentStatus.Deleted.ToInt();
                    manifestCon.Save();
                    continue;
                }

                manifestExistingConIds.Add(manifestCon.IdConsignment.GetValueOrDefault(DataHelper.INT_NULL));
            }

            // The active-link subquery is built again after the clean-up above, so row summaries
            // are loaded only for consignments that are still linked.
            var manifestConQ3 = new ManifestConsignmentQuery();
            manifestConQ3.Select(manifestConQ3.IdConsignment);

            manifestConQ3.Where(
                manifestConQ3.IdManifest == manifest.IdManifest,
                manifestConQ3.ManifestConsignmentStatus == ManifestConsignmentStatus.Active.ToInt());

            var conRowQ = new ConsignmentRowSummaryQuery("q3");
            conRowQ.Where(
                conRowQ.IdConsignment.In(manifestConQ3),
                conRowQ.ConsignmentRowSummaryStatus == ConsignmentItemStatus.Active.ToInt());
            conRowQ.ReadWriteDb();
            var conRowC = new ConsignmentRowSummaryCollection();
            conRowC.Load(conRowQ);

            // Integer totals start at DataHelper.INT_NULL and decimal totals at
            // DataHelper.DECIMAL_ZERO. Each counted row adds to them and nothing resets them, so a
            // manifest with no active rows ends with these starting values.
            var totalWeight = DataHelper.DECIMAL_ZERO;
            var totalCubic = DataHelper.DECIMAL_ZERO;
            var totalQty = DataHelper.INT_NULL;
            var totalPallets = DataHelper.INT_NULL;
            var totalSkids = DataHelper.INT_NULL;
            var totalNonPS = DataHelper.INT_NULL;
            var totalConCount = DataHelper.INT_NULL;

            var idConNumberChecked = new List<long>();

            foreach (ConsignmentRowSummary row in conRowC)
            {
                // The consignment is recorded before the scanned check, so a consignment whose
                // rows were never scanned still counts toward ManifestTotalConCount even though
                // its quantities, weight and cubic are skipped.
                if (!idConNumberChecked.Contains(row.IdConsignment.GetValueOrDefault(DataHelper.INT_NULL)))
                    idConNumberChecked.Add(row.IdConsignment.GetValueOrDefault(DataHelper.INT_NULL));

                var rowQty = row.Quantity;

                // For scanned manifests, a row with no scans is left out completely, and a scanned
                // row contributes its scan count instead of its booked quantity.
                if (enableConFixedCounter)
                {
                    if (!dataAssistConFixedCounter.ContainsKey(row.IdConsignmentRowSummary))
                        continue; //Not Scanned

                    rowQty = dataAssistConFixedCounter[row.IdConsignmentRowSummary];
                }

                totalQty += rowQty;
                // Weight and cubic are prorated by counted over booked quantity. Example: a row
                // booked at 10 pieces weighing 50, with 4 counted, adds 50 × 4/10 = 20. A booked
                // quantity of 0 takes the whole row value, which also keeps the division from
                // dividing by zero. WeightDecimal is preferred and falls back to the integer
                // Weight.
                totalWeight +=
                    (row.Quantity == rowQty || row.Quantity == 0)
                        ? row.WeightDecimal.GetValueOrDefault(row.Weight) //If Rouws Qty and Measured Qty Same or Row Qty 0, no need to calculate
                        : row.WeightDecimal.GetValueOrDefault(row.Weight) * ((decimal) rowQty / row.Quantity);
                totalCubic +=
                    (row.Quantity == rowQty || row.Quantity == 0)
                        ? row.Cubic.GetValueOrDefault(DataHelper.DECIMAL_ZERO)
                        : row.Cubic.GetValueOrDefault(DataHelper.DECIMAL_ZERO) * ((decimal) rowQty / row.Quantity);

                //Update if ConsignmentRow.ConsignmentRowIdItemTypeForReports is 0;
                if (row.ConsignmentRowIdItemTypeForReports.GetValueOrDefault(DataHelper.INT_NULL) == 0)
                {
                    // Rows with no report item type get one looked up from the client's item types
                    // by the row description. When a match is found the row is saved at once, so
                    // this method also repairs row data as a side effect. The found type feeds the
                    // pallet, skid and other classification that follows.
                    var itemType = ItemTypeHelper.GetItemName(manifest.IdClient.GetValueOrDefault(DataHelper.INT_NULL),
                        row.Description);
                    if (itemType != null)
                    {
                        row.ConsignmentRowIdItemTypeForReports = itemType.IdItemType;
                        row.Save();
                    }
                }
                //End Check

                if (row.ConsignmentRowIdItemTypeForReports.GetValueOrDefault(DataHelper.INT_NULL) == palletItemTypeId &&
                    palletItemTypeId > 0)
                    totalPallets += rowQty;
                else if (row.ConsignmentRowIdItemTypeForReports.GetValueOrDefault(DataHelper.INT_NULL) == skidItemTypeId && skidItemTypeId > 0)
                    totalSkids += rowQty;
                else
                    totalNonPS += rowQty;
            }

            totalConCount = idConNumberChecked.Count;

            // The totals are only assigned to the entity; this method does not save the manifest,
            // so the caller must call Save for them to persist.
            manifest.ManifestTotalWeight = totalWeight;
            manifest.ManifesetTotalCubic = totalCubic;
            manifest.ManifestTotalQty = totalQty;
            manifest.ManifestTotalPallets = totalPallets;
            manifest.ManifestTotalSkids = totalSkids;
            manifest.ManifestTotalNonPalletSkids = totalNonPS;
            manifest.ManifestTotalConCount = totalConCount;

            //Update Expected stock to 0 if no stock is loaded;
            if (manifestExistingConIds.Count <= 0)
            {
                // A Customer or Agent manifest left with no active consignment links is marked
                // Cancelled. Other manifest types keep their status when empty, and, like the
                // totals, the status change waits for the caller's Save.
                if (manifest.ManifestType == ManifestType.Customer.ToInt() ||
                    manifest.ManifestType == ManifestType.Agent.ToInt())
                {
                    manifest.ManifestStatus = ManifestStatus.Cancelled.ToInt();
                }
            }
        }

        /// <summary>
        /// Gathers, for one user's proof-of-delivery records in the day starting at dayStartTime,
        /// which consignments were delivered and how many oversize, pallet, multi-pallet and skid
        /// units their customer price details carry, plus any completed hand unload or demurrage
        /// charge units. Both weighting methods read the returned DTO, whose maps are all keyed by
        /// consignment id. When the user has no PODs that day, an empty DTO comes back before any
        /// price or charge query runs.
        /// </summary>
        private static DiscoverMelterixMetroCountsForWeightingDto DiscoverMelterixMetroCountsForWeighting(
            long idConsignment, long idUser, DateTime dayStartTime)
        {
            //Find Out Extras
            var returnResult = new DiscoverMelterixMetroCountsForWeightingDto();
            
            // The POD window is half-open: from dayStartTime up to, but not including, the same
            // time a day later, so a POD stamped exactly at the next day's start belongs to the
            // next day.
            var podQuery = new ConsignmentPodQuery("q3");
            podQuery.Where(
                podQuery.IdUser == idUser,
                podQuery.ConsignmentPodDate >= dayStartTime,
                podQuery.ConsignmentPodDate < dayStartTime.AddDays(1)
            );
            var podCollection = new ConsignmentPodCollection();
            podCollection.Load(podQuery);

            // PODs are grouped per consignment. idConWithPOD receives each consignment id once, in
            // first-seen order, and becomes the IN list of every price and charge query below.
            foreach (ConsignmentPod pod in podCollection)
            {
                if (!returnResult.podLookup.ContainsKey(pod.IdConsignment.GetValueOrDefault(DataHelper.INT_NULL)))
                {
                    returnResult.podLookup.Add(pod.IdConsignment.GetValueOrDefault(DataHelper.INT_NULL),
                        new List<ConsignmentPod>());
                    returnResult.idConWithPOD.Add(pod.IdConsignment.GetValueOrDefault(DataHelper.INT_NULL));
                }

                returnResult.podLookup[pod.IdConsignment.GetValueOrDefault(DataHelper.INT_NULL)].Add(pod);
            }

            if (returnResult.idConWithPOD.Count <= 0)
                return returnResult;

            //Discover Oversized;
            var priceQuery = new PriceQuery();
            // Only customer prices on consignments that are not deleted are scanned for unit
            // counts; agent prices play no part here.
            priceQuery.Where(
                priceQuery.PriceForeignID.In(returnResult.idConWithPOD.ToArray()),
                priceQuery.PriceDataTable == PriceDataTable.Consignment.ToInt(),
                priceQuery.PriceStatus != PriceStatus.Deleted.ToInt(),
                priceQuery.CustomerAgentLimit == CustomerAgentLimit.Customer.ToInt()
            );
            // The price details are prefetched together with the prices. The prefetch query
            // repeats the same filters on its joined price query so it fetches details only for
            // the selected prices, which are then read through PriceDetailCollectionByIdPrice in
            // the loop.
            var priceDetailQuery = priceQuery.Prefetch<PriceDetailQuery>(Price.Prefetch_PriceDetailCollectionByIdPrice);
            var priceQuery2 = priceDetailQuery.GetQuery<PriceQuery>();
            priceDetailQuery.Where(
                priceQuery2.PriceForeignID.In(returnResult.idConWithPOD.ToArray()),
                priceQuery2.PriceDataTable == PriceDataTable.Consignment.ToInt(),
                priceQuery2.PriceStatus != PriceStatus.Deleted.ToInt(),
                priceQuery2.CustomerAgentLimit == CustomerAgentLimit.Customer.ToInt()
            );
            var priceCollection = new PriceCollection();
            priceCollection.Load(priceQuery);
            var priceLookup = new List<long>();
            foreach (Price price in priceCollection)
            {
                var idCon = price.PriceForeignID.GetValueOrDefault(DataHelper.INT_NULL);
                // Only the first loaded price per consignment is scored; later prices for the same
                // consignment are skipped. This also guarantees that the Add calls further down
                // never meet a key that is already present.
                if (priceLookup.Contains(idCon))
                    continue;
                priceLookup.Add(idCon);

                var oversizeVal = DataHelper.INT_NULL;
                var palVal = DataHelper.INT_NULL;
                var pal2Val = DataHelper.INT_NULL;
                var pal3Val = DataHelper.INT_NULL;
                var pal4Val = DataHelper.INT_NULL;
                var pal5Val = DataHelper.INT_NULL;
                var pal6Val = DataHelper.INT_NULL;
                var skidVal = DataHelper.INT_NULL;

                foreach (PriceDetail detail in price.PriceDetailCollectionByIdPrice)
                {
                    if (detail.PriceDetailStatus != PriceDetailStatus.Active.ToInt() ||
                        detail.PriceDetailType != PriceDetailType.Base.ToInt())
                        continue;

                    // Only active Base details count, and their PriceDetailDescriptionQty values
                    // are summed per bucket. Title matching is on the lowercased title and
                    // ordered, so the first matching word wins: a title containing oversize is
                    // never treated as a pallet, and a title such as 'Pallet x3' lands in the x3
                    // bucket rather than the plain pallet bucket.
                    var titleCheck = detail.PriceDetailTitle.ToLower();
                    if (titleCheck.Contains("oversize"))
                        oversizeVal += detail.PriceDetailDescriptionQty.GetValueOrDefault(DataHelper.INT_NULL);
                    else if (titleCheck.Contains("x2")) // Skip 2 to make sure they are NOT counted again;
                        pal2Val += detail.PriceDetailDescriptionQty.GetValueOrDefault(DataHelper.INT_NULL);
                    else if (titleCheck.Contains("x3"))
                        pal3Val += detail.PriceDetailDescriptionQty.GetValueOrDefault(DataHelper.INT_NULL);
                    else if (titleCheck.Contains("x4"))
                        pal4Val += detail.PriceDetailDescriptionQty.GetValueOrDefault(DataHelper.INT_NULL);
                    else if (titleCheck.Contains("x5"))
                        pal5Val += detail.PriceDetailDescriptionQty.GetValueOrDefault(DataHelper.INT_NULL);
                    else if (titleCheck.Contains("x6"))
                        pal6Val += detail.PriceDetailDescriptionQty.GetValueOrDefault(DataHelper.INT_NULL);
                    else if (titleCheck.Contains("pallet"))
                        palVal += detail.PriceDetailDescriptionQty.GetValueOrDefault(DataHelper.INT_NULL);
                    else if (titleCheck.Contains("skid"))
                        skidVal += detail.PriceDetailDescriptionQty.GetValueOrDefault(DataHelper.INT_NULL);
                }

                // A bucket is recorded only when its sum is positive, so the callers treat a
                // missing key as zero for that consignment.
                if (oversizeVal > 0)
                    returnResult.idConContainsOversized.Add(
                        price.PriceForeignID.GetValueOrDefault(DataHelper.INT_NULL),
                        oversizeVal);
                if (palVal > 0)
                    returnResult.idConContainsPallet.Add(
                        price.PriceForeignID.GetValueOrDefault(DataHelper.INT_NULL),
                        palVal);
                if (pal2Val > 0)
                    returnResult.idConContainsPallet2.Add(
                        price.PriceForeignID.GetValueOrDefault(DataHelper.INT_NULL),
                        pal2Val);
                if (pal3Val > 0)
                    returnResult.idConContainsPallet3.Add(
                        price.PriceForeignID.GetValueOrDefault(DataHelper.INT_NULL),
                        pal3Val);
                if (pal4Val > 0)
                    returnResult.idConContainsPallet4.Add(
                        price.PriceForeignID.GetValueOrDefault(DataHelper.INT_NULL),
                        pal4Val);
                if (pal5Val > 0)
                    returnResult.idConContainsPallet5.Add(
                        price.PriceForeignID.GetValueOrDefault(DataHelper.INT_NULL),
                        pal5Val);
                if (pal6Val > 0)
                    returnResult.idConContainsPallet6.Add(
                        price.PriceForeignID.GetValueOrDefault(DataHelper.INT_NULL),
                        pal6Val);
                if (skidVal > 0)
                    returnResult.idConContainsSkids.Add(
                        price.PriceForeignID.GetValueOrDefault(DataHelper.INT_NULL),
                        skidVal);
            }
            //End Extra Check;

            var exQ = new ExtraChargeTypeQuery();
            exQ.Where(
                exQ.IdClient == Consts.MideRioIdClient,
                exQ.ExtraChargeTypeEnabled == true
            );
            var exC = new ExtraChargeTypeCollection();
            exC.Load(exQ);

            // These lists hold the exact charge type names that qualify; the consignment extra
            // charges below are matched against them by exact title.
            var hundChargeTitles = new List<string>();
            var demurrageChargeTitles = new List<string>();

            foreach (ExtraChargeType exType in exC)
            {
                // Only extra-charge types of the client in Consts.MideRioIdClient count. The
                // names must be exactly "Hand Unload" or start with "Demurrage", and matching is
                // case-sensitive.
                if (exType.ExtraChargeName == "Hand Unload")
                    hundChargeTitles.Add(exType.ExtraChargeName);
                else if (exType.ExtraChargeName.StartsWith("Demurrage"))
                    demurrageChargeTitles.Add(exType.ExtraChargeName);
            }

            // Only completed extra charges on the day's delivered consignments are loaded.
            var conExQ = new ConsignmentExtraChargeQuery();
            conExQ.Where(
                conExQ.IdConsignment.In(returnResult.idConWithPOD.ToArray()),
                conExQ.ConsignmentExtraChargeStatus == ConsignmentExtraChargeStatus.Completed.ToString()
            );

            var conExC = new ConsignmentExtraChargeCollection();
            conExC.Load(conExQ);

            // Only the first qualifying charge per consignment is kept in each map, storing its
            // ConsignmentExtraChargeUnits. A consignment can appear in both the hand unload and
            // the demurrage maps; the weighting methods decide which one applies.
            foreach (ConsignmentExtraCharge cex in conExC)
            {
                if (hundChargeTitles.Contains(cex.ConsignmentExtraChargeTitle))
                {
                    if (!returnResult.idConContainsHandunload.ContainsKey(
                        cex.IdConsignment.GetValueOrDefault(DataHelper.INT_NULL)))
                        returnResult.idConContainsHandunload.Add(
                            cex.IdConsignment.GetValueOrDefault(DataHelper.INT_NULL),
                            cex.ConsignmentExtraChargeUnits);
                }

                if (demurrageChargeTitles.Contains(cex.ConsignmentExtraChargeTitle) == true)
                {
                    if (!returnResult.idConContainsDemurrage.ContainsKey(
                        cex.IdConsignment.GetValueOrDefault(DataHelper.INT_NULL)))
                        returnResult.idConContainsDemurrage.Add(
                            cex.IdConsignment.GetValueOrDefault(DataHelper.INT_NULL),
                            cex.ConsignmentExtraChargeUnits);
                }
            }

            return returnResult;
        }

        /// <summary>
        /// Calculate the weighting that is expected to appare on the driver payslip;
        /// </summary>
        public static decimal CalculateMelterixMetroPUDRunsheetWeighting(long idConsignment, long idUser,
            DateTime dayStartTime)
        {
            // A non-positive user id returns zero before any query, and no hourly row is written
            // in that case.
            if (idUser <= 0)
                return DataHelper.DECIMAL_ZERO;

            // Scoring below runs once per delivered consignment and adds into totalWeight.
            // Removing the consignment from podLookup after scoring means a consignment returned
            // twice is scored only once.
            var countsDto = DiscoverMelterixMetroCountsForWeighting(idConsignment, idUser, dayStartTime);
            var podLookup = countsDto.podLookup;
            var idConContainsPallet = countsDto.idConContainsPallet;
            var idConContainsPallet2 = countsDto.idConContainsPallet2;
            var idConContainsPallet3 = countsDto.idConContainsPallet3;
            var idConContainsPallet4 = countsDto.idConContainsPallet4;
            var idConContainsPallet5 = countsDto.idConContainsPallet5;
            var idConContainsPallet6 = countsDto.idConContainsPallet6;
            var idConContainsSkids = countsDto.idConContainsSkids;
            var idConContainsOversized = countsDto.idConContainsOversized;
            var idConContainsDemurrage = countsDto.idConContainsDemurrage;
            var idConContainsHandunload = countsDto.idConContainsHandunload;
            var idConWithPOD = countsDto.idConWithPOD;
            var conQuery = new ConsignmentQuery("q2");
            if (idConWithPOD.Count <= 0)
                return DataHelper.DECIMAL_ZERO;
            conQuery.Where(
                conQuery.IdConsignment.In(idConWithPOD.ToArray())
            );
            var conColl = new ConsignmentCollection();
            conColl.Load(conQuery);

            var totalWeight = DataHelper.DECIMAL_ZERO;
            var lastCompanyName = string.Empty;
            // totalWeight is the day's sum; it is both returned and, when idConsignment is
            // positive, written onto that consignment's hourly row.
            foreach (Consignment con in conColl)
            {
                var idCon = con.IdConsignment;
                if (!podLookup.ContainsKey(idCon))
                    continue;


                var collectPallets = DataHelper.DECIMAL_ZERO;
                var collectPallets2 = 0;
                var collectPallets3 = 0;
                var collectPallets4 = 0;
                var collectPallets5 = 0;
                var collectPallets6 = 0;
                var collectSkids = 0;
                var collectOversized = 0;

                if (idConContainsOversized.ContainsKey(con.IdConsignment))
                    collectOversized += idConContainsOversized[con.IdConsignment];

                if (idConContainsSkids.ContainsKey(con.IdConsignment))
                    collectSkids += idConContainsSkids[con.IdConsignment];

                if (idConContainsPallet.ContainsKey(con.IdConsignment))
                {
                    collectPallets += idConContainsPallet[con.IdConsignment];
                }

                if (idConContainsPallet2.ContainsKey(con.IdConsignment))
                {
                    collectPallets2 += idConContainsPallet2[con.IdConsignment];
                }

                if (idConContainsPallet3.ContainsKey(con.IdConsignment))
                {
                    collectPallets3 += idConContainsPallet3[con.IdConsignment];
                }

                if (idConContainsPallet4.ContainsKey(con.IdConsignment))
                {
                    collectPallets4 += idConContainsPallet4[con.IdConsignment];
                }

                if (idConContainsPallet5.ContainsKey(con.IdConsignment))
                {
                    collectPallets5 += idConContainsPallet5[con.IdConsignment];
                }

                if (idConContainsPallet6.ContainsKey(con.IdConsignment))
                {
                    collectPallets6 += idConContainsPallet6[con.IdConsignment];
                }

                // remainingUnits is the carton count left after taking every priced oversize,
                // pallet, multi-pallet and skid unit away from the consignment's total quantity,
                // floored at zero. Example: 10 units with 2 pallets and 1 skid leaves 7 cartons.
                var totalUnits = con.ConsignmentTotalQty.GetValueOrDefault(DataHelper.INT_NULL);
                var remainingUnits = totalUnits - collectPallets - collectOversized - collectSkids -
                                     collectPallets2 - collectPallets3 - collectPallets4 - collectPallets5 -
                                     collectPallets6;
                if (remainingUnits < DataHelper.DECIMAL_ZERO)
                    remainingUnits = 0;

                // collectPallets is then turned into pallet equivalents: each oversize unit counts
                // 1.5 and each xN unit counts N. Example: 1 pallet, 1 oversize and 2 x3 units give
                // 1 + 1.5 + 6 = 8.5.
                collectPallets += (decimal)collectOversized * 1.5M + (collectPallets2 * 2) + (collectPallets3 * 3) +
                                  (collectPallets4 * 4) + (collectPallets5 * 5) + (collectPallets6 * 6);

                var resultPudWeighting = (decimal) 0;
                // Consignments for the Pickups customer, matched by customer name or by the name
                // of the linked customer client, are scored from their own row summaries instead
                // of the priced counts.
                if (
                    (con.CustomerName == "Pickups") || (new ClientHelper().GetClientName((con.ConsignCustomerIdClient == null ? 0 : con.ConsignCustomerIdClient.GetValueOrDefault(DataHelper.INT_NULL)))=="Pickups")
                )
                {
                    lastCompanyName += (lastCompanyName == string.Empty ? "" : "|") + con.ConsignmentNumber;
                    // For Pickups the units restart from the full total quantity, with 0 when it
                    // is unset, so the priced buckets computed above play no part in the carton
                    // band.
                    totalUnits = con.ConsignmentTotalQty.GetValueOrDefault(0);
                    remainingUnits = totalUnits;
                    var condRowQ = new ConsignmentRowSummaryQuery();
                    condRowQ.Where(
                        condRowQ.IdConsignment == con.IdConsignment,
                        condRowQ.Or(
                            condRowQ.ConsignmentRowSummaryStatus.IsNull(),
                            condRowQ.ConsignmentRowSummaryStatus ==
                            ConsignmentItemStatus.Active.ToInt()));

                    var condRowC = new ConsignmentRowSummaryCollection();
                    condRowC.Load(condRowQ);
                    // Each row description decides its kind: a description containing 'pal' is a
                    // pallet row, checked before 'skid'. Each match replaces the pallet or skid
                    // count instead of adding to it, so with several pallet rows the last one
                    // loaded sets collectPallets, while every matched row is subtracted from the
                    // remaining units.
                    foreach (ConsignmentRowSummary condsR in condRowC)
                    {
                        if (condsR.Description.ToLower().Contains("pal"))
                        {
                            collectPallets = condsR.Quantity;
                            remainingUnits -= collectPallets;
                        }
                        else if (condsR.Description.ToLower().Contains("skid"))
                        {
                            collectSkids = condsR.Quantity;
                            remainingUnits -= collectSkids;
                        }
                    }

                    // After flooring at zero the carton bands apply: 61 or more add 6, 41 to 60
                    // add 5, 21 to 40 add 4, 1 to 20 add 3, and zero adds nothing. Example: 30
                    // loose cartons add 4.
                    if (remainingUnits <= DataHelper.DECIMAL_ZERO)
                        remainingUnits = 0;

                    //USE REFERENCE COUNTS ONLY
                    if (remainingUnits >= 61)
                        resultPudWeighting += 6;
                    else if (remainingUnits >= 41)
                        resultPudWeighting += 5;
                    else if (remainingUnits >= 21)
                        resultPudWeighting += 4;
                    else if (remainingUnits >= 1)
                        resultPudWeighting += 3;

                    // Pallets and skids are scored together when both are present, otherwise
                    // separately. Within each case, 21 or more and 4 or fewer are flat values, and
                    // the middle uses (count − 5) / 2 plus an offset. Examples: 10 mixed gives (10
                    // − 5)/2 + 6 = 8.5; 8 pallets gives (8 − 5)/2 + 6.5 = 8; 10 skids gives (10 −
                    // 5)/2 + 4.5 = 7. The flat cases add to resultPudWeighting, while the formula
                    // cases assign it.
                    if (collectPallets > DataHelper.DECIMAL_ZERO && collectSkids > 0)
                    {
                        var mixedPalSkidsWeight = collectPallets + collectSkids;
                        if (mixedPalSkidsWeight >= 21)
                            resultPudWeighting += 14M;
                        else if (mixedPalSkidsWeight <= 4)
                            resultPudWeighting += 5.5M;
                        else if (mixedPalSkidsWeight > DataHelper.DECIMAL_ZERO)
                            resultPudWeighting = ((mixedPalSkidsWeight - 5) / 2) + 6;
                    }
                    else if (collectPallets > DataHelper.DECIMAL_ZERO)
                    {
                        if (collectPallets >= 21)
                            resultPudWeighting += 15M;
                        else if (collectPallets <= 4)
                            resultPudWeighting += 6M;
                        else if (collectPallets > DataHelper.DECIMAL_ZERO && collectPallets <= 10)
                            resultPudWeighting = ((collectPallets - 5) / 2) + 6.5M;
                        else if (collectPallets > 10)
                            resultPudWeighting = ((collectPallets - 5) / 2) + 7M;
                    }
                    else if (collectSkids > 0)
                    {
                        if (collectSkids >= 21)
                            resultPudWeighting += 11.5M;
                        else if (collectSkids <= 4)
                            resultPudWeighting += 4.5M;
                        else if (collectSkids > 0 && collectSkids <= 7)
                            resultPudWeighting = (((decimal) collectSkids - 5) / 2) + 5M;
                        else if (collectSkids > 7 && collectSkids <= 12)
                            resultPudWeighting = (((decimal) collectSkids - 5) / 2) + 4.5M;
                        else if (collectSkids > 12 && collectSkids <= 17)
                            resultPudWeighting = (((decimal) collectSkids - 5) / 2) + 4M;
                        else if (collectSkids > 17)
                            resultPudWeighting = (((decimal) collectSkids - 5) / 2) + 3.5M;
                    }
                }
                else
                {
                    // Other consignments use fixed points: 1 when any loose cartons remain, 3 per
                    // skid and 4 per pallet equivalent. Example: 7 cartons, 1 skid and 2 pallets
                    // give 1 + 3 + 8 = 12.
                    if (remainingUnits > DataHelper.DECIMAL_ZERO)
                        //One for Carton Handling;
                        resultPudWeighting += 1;

                    resultPudWeighting += (collectSkids * 3);
                    resultPudWeighting += collectPallets * 4;
                }

                //Find entry for this in Consignment Object;
                //We should probably do this else where because we are removing entries, its ok today since I having to do local POD (no replace / clear data) - but i have to watch out for this 
                podLookup.Remove(idCon);

                // Hand unload takes priority over demurrage: a consignment with both gets only the
                // hand unload points, 4 per unit after ToInt with RoundingOptions.AlwaysRoundUp;
                // otherwise demurrage gives 2 per unit.
                if (idConContainsHandunload.ContainsKey(idCon))
                    resultPudWeighting += (decimal) (4 * idConContainsHandunload[idCon].ToInt(RoundingOptions.AlwaysRoundUp));
                else if (idConContainsDemurrage.ContainsKey(idCon))
                    resultPudWeighting += (decimal) (2 * idConContainsDemurrage[idCon].ToInt(RoundingOptions.AlwaysRoundUp));

                // For pickup service consignments whose sender name contains either of two fixed
                // strings, the weighting is set to 12. That replaces every point added above,
                // including the hand unload or demurrage extras.
                if (con.ConsignmentServiceType.ToLower() == "pickup")
                    if (con.SenderName.ToLower().Contains("hobson") || con.SenderName.ToLower().Contains("rinnai"))
                        resultPudWeighting = 12;

                totalWeight += resultPudWeighting;

                // A positive weighting is written as a prefix of ConsignmentOtherReferences2 and
                // the consignment is saved, but only when the field does not already start with
                // the same trimmed value. Example: 12 with existing text 'REF' becomes '12 REF',
                // and an empty field becomes just '12'.
                if (resultPudWeighting > DataHelper.DECIMAL_ZERO)
                {
                    if (!con.ConsignmentOtherReferences2.StartsWith(resultPudWeighting.TrimZeroWithMinMax(1) ?? ""))
                    {
                        con.ConsignmentOtherReferences2 = resultPudWeighting.TrimZeroWithMinMax(1) +
                                                          (con.ConsignmentOtherReferences2 != string.Empty
                                                              ? " " + con.ConsignmentOtherReferences2
                                                              : "");
                        con.Save();   
                    }
                }
            }
        

            // When a target consignment id is given, the day total goes into the WeightDecimal of
            // its first non-deleted row that passes IsHourlyDescription; a row with no status
            // counts as active, and later hourly rows are left alone.
            if (idConsignment > 0)
            {
                var mCon = new Consignment();
                mCon.LoadByPrimaryKey(idConsignment);
                foreach (ConsignmentRowSummary row in mCon.ConsignmentRowSummaryCollectionByIdConsignment)
                {
                    if (row.ConsignmentRowSummaryStatus.GetValueOrDefault((int) ConsignmentItemStatus.Active) !=
                        (int) ConsignmentItemStatus.Deleted && row.Description.IsHourlyDescription())
                    {
                        row.WeightDecimal = totalWeight;
                        row.Save();
                        break;
                    }
                }
            }

            return totalWeight;
        }

        public static decimal CalculateMelterixMetroRunsheetWeighting(long idClient, long idConsignment, long idUser,
            List<long> idManifestList, DateTime dayStartTime)
        {
            if (idManifestList.Count <= 0 || idConsignment <= 0 || idUser <= 0)
                return DataHelper.DECIMAL_ZERO;

            var resultPudWeighting = (decimal) 0;
            var agentId = UserHelper.GetAgentIdClientUserLinkedTo(idClient, idUser);
            // Users linked to an agent whose data filter tag contains '-PUD-' are handed to the
            // PUD weighting once the current date is past a fixed cutoff. That path returns its
            // result directly and does its own hourly row update.
            if (agentId > 0)
            {
                var agentEncountered = new ClientHelper().GetClientDataFilterTag(agentId);
                if (DateTime.Today > new DateTime(2020, 2, 23) && agentEncountered.Contains("-PUD-"))
                {
                    resultPudWeighting = CalculateMelterixMetroPUDRunsheetWeighting(idConsignment, idUser, dayStartTime);
                    return resultPudWeighting;
                }
            }

            // c is the consignment whose hourly row receives the day's total at the end of this
            // method.
            var c = new Consignment();
            c.LoadByPrimaryKey(idConsignment);

            var countsDto = DiscoverMelterixMetroCountsForWeighting(idConsignment, idUser, dayStartTime);
            var podLookup = countsDto.podLookup;
            var idConContainsPallet = countsDto.idConContainsPallet;
            var idConContainsPallet2 = countsDto.idConContainsPallet2;
            var idConContainsPallet3 = countsDto.idConContainsPallet3;
            var idConContainsPallet4 = countsDto.idConContainsPallet4;
            var idConContainsPallet5 = countsDto.idConContainsPallet5;
            var idConContainsPallet6 = countsDto.idConContainsPallet6;
            var idConContainsSkids = countsDto.idConContainsSkids;
            var idConContainsOversized = countsDto.idConContainsOversized;
            var idConContainsDemurrage = countsDto.idConContainsDemurrage;
            var idConContainsHandunload = countsDto.idConContainsHandunload;
            var idConWithPOD = countsDto.idConWithPOD;

            if (idConWithPOD.Count <= 0)
                return DataHelper.DECIMAL_ZERO;

            var conQuery = new ConsignmentQuery("q2");
            conQuery.Where(
                conQuery.IdConsignment.In(idConWithPOD.ToArray())
            );
            var conColl = new ConsignmentCollection();
            conColl.Load(conQuery);

            // Each delivered consignment is scored on its own and the scores are summed into
            // resultPudWeighting.
            foreach (Consignment con in conColl)
            {
                var idCon = con.IdConsignment;
                if (!podLookup.ContainsKey(idCon))
                    continue;

                //Volume based consignment pricing, Should probably always be on pallets, but do skids just in case they are used
                var totalWeight = 0;
                // Pickups consignments get a flat 6. Others get 9 per oversize unit, 6 per pallet
                // unit whatever its x2 to x6 bucket, and 5 per skid. Example: 2 pallets and 1 skid
                // give 12 + 5 = 17.
                if (con.CustomerName == "Pickups" || (new ClientHelper().GetClientName((con.ConsignCustomerIdClient == null ? 0 : con.ConsignCustomerIdClient.GetValueOrDefault(DataHelper.INT_NULL))) == "Pickups"))
                {
                    totalWeight = 6;
                }
                else
                {
                    if (idConContainsOversized.ContainsKey(con.IdConsignment))
                        totalWeight += 9 * idConContainsOversized[con.IdConsignment];

                    if (idConContainsPallet.ContainsKey(con.IdConsignment))
                        totalWeight += 6 * idConContainsPallet[con.IdConsignment];

                    if (idConContainsPallet2.ContainsKey(con.IdConsignment))
                        totalWeight += 6 * idConContainsPallet2[con.IdConsignment];

                    if (idConContainsPallet3.ContainsKey(con.IdConsignment))
                        totalWeight += 6 * idConContainsPallet3[con.IdConsignment];

                    if (idConContainsPallet4.ContainsKey(con.IdConsignment))
                        totalWeight += 6 * idConContainsPallet4[con.IdConsignment];

                    if (idConContainsPallet5.ContainsKey(con.IdConsignment))
                        totalWeight += 6 * idConContainsPallet5[con.IdConsignment];

                    if (idConContainsPallet6.ContainsKey(con.IdConsignment))
                        totalWeight += 6 * idConContainsPallet6[con.IdConsignment];

                    if (idConContainsSkids.ContainsKey(con.IdConsignment))
                        totalWeight += 5 * idConContainsSkids[con.IdConsignment];

                    // The 1-point floor applies only to non-Pickups consignments whose buckets are
                    // all empty; the podLookup test always passes here because consignments
                    // missing from it were skipped at the top of the loop.
                    if (totalWeight == 0)
                        if (podLookup.ContainsKey(con.IdConsignment))
                            totalWeight = 1;
                }

                podLookup.Remove(idCon);

                // The extras add 6 per hand unload unit, or else 5 per demurrage unit, after ToInt
                // with RoundingOptions.AlwaysRoundUp. They are added on top of the flat 6 for
                // Pickups as well.
                if (idConContainsHandunload.ContainsKey(
                    con.IdConsignment)) //Hand Unload takes priority over Demurrage;
                    totalWeight += (idConContainsHandunload[con.IdConsignment].ToInt(RoundingOptions.AlwaysRoundUp) * 6);
                else if (idConContainsDemurrage.ContainsKey(con.IdConsignment))
                    totalWeight += (idConContainsDemurrage[con.IdConsignment].ToInt(RoundingOptions.AlwaysRoundUp) * 5);

                resultPudWeighting += totalWeight;

                if (totalWeight > 0)
                {
                    // Same prefix rule as in the PUD method, with the integer written by plain
                    // string conversion: a score of 17 on existing text 'REF' gives '17 REF'.
                    if (!con.ConsignmentOtherReferences2.StartsWith(totalWeight + ""))
                    {
                        con.ConsignmentOtherReferences2 = totalWeight + (con.ConsignmentOtherReferences2 != string.Empty
                                                                      ? " " + con.ConsignmentOtherReferences2
                                                                      : "");
                        con.Save();
                    }
                }
            }

            // The hourly row write uses the first non-deleted hourly row of c; this runs without a
            // further id check because a positive idConsignment was required on entry.
            foreach (ConsignmentRowSummary row in c.ConsignmentRowSummaryCollectionByIdConsignment)
            {
                if (row.ConsignmentRowSummaryStatus.GetValueOrDefault((int) ConsignmentItemStatus.Active) !=
                    (int) ConsignmentItemStatus.Deleted && row.Description.IsHourlyDescription())
                {
                    row.WeightDecimal = resultPudWeighting;
                    row.Save();
                    break;
                }
            }

            return resultPudWeighting;
        }

        /// <summary>
        /// Flags the lowest-id runsheet manifest that the user created for the client on the given
        /// date, so its reportable costs get recalculated; the date is matched on its Date part. A
        /// manifest created more than seven days ago in UTC is left unflagged, and nothing happens
        /// when no manifest matches.
        /// </summary>
        public static void MarkManifestToCalculateReportableCosts(long idClient, long idUser, DateTime date)
        {
            //Find Today Manifest Object
            var manifestQuery = new ManifestQuery();
            manifestQuery.Where(
                manifestQuery.IdClient == idClient,
                manifestQuery.ManifestCreatedIdUser == idUser,
                manifestQuery.ManifestType == ManifestType.Runsheet.ToInt(),
                manifestQuery.ManifestDate == date.Date);
            manifestQuery.OrderBy(manifestQuery.IdManifest.Ascending);
            manifestQuery.es.PageSize = 1;
            manifestQuery.es.PageNumber = 1;

            var manifestCollection = new ManifestCollection();
            manifestCollection.Load(manifestQuery);

            if (manifestCollection.Count > 0)
                if (manifestCollection[0].ManifestCreatedDate > DateTime.UtcNow.AddDays(-7))
                {
                    manifestCollection[0].ManifestCalculateReportableCost = true;
                    manifestCollection[0].Save();
                }
        }

        /// <summary>
        /// Same seven-day rule for one manifest loaded by id; an id that does not load is ignored.
        /// </summary>
        public static void MarkManifestToCalculateReportableCosts(long idManifest)
        {
            var manifest = new Manifest();
            if (manifest.LoadByPrimaryKey(idManifest))
                if (manifest.ManifestCreatedDate > DateTime.UtcNow.AddDays(-7))
                {
                    manifest.ManifestCalculateReportableCost = true;
                    manifest.Save();
                }
        }

        public static bool UpdateReportableCostsForManifest(long idManifest)
        {
            var manifest = new Manifest();
            manifest.LoadByPrimaryKey(idManifest);
            return UpdateReportableCostsForManifest(manifest);
        }

        /// <summary>
        /// Spreads a manifest group's cost over the consignments it carried: it finds the group and
        /// its cost, stamps the cost on every manifest in the group, shares it across the group's
        /// consignments by cubic, weight or price, writes one reportable cost row per consignment,
        /// and rolls the rows onto the consignments. Returns true when it finished or had nothing
        /// to do, and false only when an exception was caught and logged.
        /// </summary>
        public static bool UpdateReportableCostsForManifest(Manifest manifest)
        {
            try
            {
                var manifestType = manifest.ManifestType.ToEnum<ManifestType>();
                if (!(manifestType == ManifestType.Runsheet || manifestType == ManifestType.Linehaul))
                    return true; //ignore

                //Discover Consignment Cost, Type and Collection
                var mfQ = new ManifestQuery("q");
                // mTotal starting at −1 means no cost is known; any path that leaves it negative
                // ends the method with true before anything is written.
                var mTotal = -1M;
                // A manifest linked to a consignment takes its cost from that consignment's
                // supplier grand total minus its supplier tax total. Example: 550 with tax 50
                // gives a cost of 500. The group is every non-cancelled manifest of the same
                // client and type linked to the same consignment.
                if (manifest.ManifestIdConsignmentLink.GetValueOrDefault(DataHelper.INT_NULL) > 0)
                {
                    mTotal = 0;
                    var mCon = new Consignment();
                    if (mCon.LoadByPrimaryKey(manifest.ManifestIdConsignmentLink.GetValueOrDefault(DataHelper.INT_NULL)))
                    {
                        mTotal = mCon.ConsignmentSupplierGrandTotal.GetValueOrDefault(DataHelper.DECIMAL_ZERO) -
                                 mCon.ConsignmentSupplierTaxTotal.GetValueOrDefault(DataHelper.DECIMAL_ZERO);
                        mfQ.Where(
                            mfQ.IdClient == manifest.IdClient.GetValueOrDefault(DataHelper.INT_NULL),
                            mfQ.ManifestStatus != ManifestStatus.Cancelled.ToInt(),
                            mfQ.ManifestType == manifestType.ToInt(),
                            mfQ.ManifestIdConsignmentLink ==
                            manifest.ManifestIdConsignmentLink.GetValueOrDefault(DataHelper.INT_NULL)
                        );
                        mfQ.Select(mfQ.IdManifest);
                    }
                }
                else if (manifestType == ManifestType.Runsheet)
                {
                    // Unlinked runsheets form a group by client, creator and date, and their cost
                    // is the highest vehicle hourly rate times the hours worked. A zero result
                    // becomes −1 so days with no vehicle activity are skipped. An unlinked
                    // linehaul manifest matches neither branch and returns true.
                    mfQ.Where(
                        mfQ.IdClient == manifest.IdClient.GetValueOrDefault(DataHelper.INT_NULL),
                        mfQ.ManifestCreatedIdUser ==
                        manifest.ManifestCreatedIdUser.GetValueOrDefault(DataHelper.INT_NULL),
                        mfQ.ManifestType == manifestType.ToInt(),
                        mfQ.ManifestDate == manifest.ManifestDate,
                        mfQ.ManifestIdConsignmentLink.IsNull(),
                        mfQ.ManifestStatus != ManifestStatus.Cancelled.ToInt()
                    );

                    mTotal = DiscoverRunsheetVehicleHourlyRate(
                        mfQ, manifest.ManifestCreatedIdUser.GetValueOrDefault(DataHelper.INT_NULL),
                        manifest.ManifestDate, manifest.IdClient.GetValueOrDefault(DataHelper.INT_NULL));
                    mfQ.Select(mfQ.IdManifest);
                    if (mTotal == DataHelper.DECIMAL_ZERO)
                        mTotal = -1; //Flag for No Vehicel Activity
                }

                if (mTotal < 0)
                    return true;

                //Mark All Manifest as having this total;
                var mfLoadQ = new ManifestQuery();
                // mfQ selects only manifest ids and is reused as the subquery for the manifests,
                // their consignment links, their scans and the existing cost rows, so every later
                // step sees the same group.
                mfLoadQ.Where(mfLoadQ.IdManifest.In(mfQ));
                var mfC = new ManifestCollection();
                mfC.Load(mfLoadQ);
                foreach (Manifest m in mfC)
                    m.ManifestRunsheetReportableCost = mTotal;
                mfC.Save();

                //Mark All Consignments as hving this total;
                var conQ = new ConsignmentQuery("q2");
                var mfConQ = new ManifestConsignmentQuery("q3");
                // Consignments are gathered through the active links of every manifest in the
                // group, so a consignment on two of them still gets one allocation.
                mfConQ.Select(mfConQ.IdConsignment);
                mfConQ.Where(
                    mfConQ.IdManifest.In(mfQ),
                    mfConQ.ManifestConsignmentStatus == ManifestConsignmentStatus.Active.ToInt()
                );

                //Get Local Consignment List;
                conQ.Where(
                    conQ.IdConsignment.In(mfConQ)
                );
                var conC = new ConsignmentCollection();
                conC.Load(conQ);

                var idConNumberChecked = new List<long>();
                var totalPreTax = DataHelper.DECIMAL_ZERO;
                var totalCubic = DataHelper.DECIMAL_ZERO;
                var totalWeight = DataHelper.DECIMAL_ZERO;

                // A consignment that comes back more than once is counted once in the group totals
                // of base price, cubic and weight that the shares below divide by.
                foreach (Consignment con in conC)
                {
                    if (idConNumberChecked.Contains(con.IdConsignment))
                        continue; //Skip Duplicates;
                    idConNumberChecked.Add(con.IdConsignment);
                    totalPreTax += con.ConsignmentCustomerBaseTotal.GetValueOrDefault(DataHelper.DECIMAL_ZERO);
                    totalCubic += con.ConsignmentTotalCubic.GetValueOrDefault(DataHelper.DECIMAL_ZERO);
                    totalWeight += con.ConsignmentTotalWeight.GetValueOrDefault(DataHelper.INT_NULL);
                }
                //End

                var estimatedConCubic = new Dictionary<long, decimal>();
                var estimatedConWeight = new Dictionary<long, decimal>();
                if (idConNumberChecked.Count > 0)
                {
                    // The full consignment graph is loaded once and indexed by id, so each scan
                    // can walk that consignment's rows and items in memory.
                    var allConCol = new ConsignmentHelper().GetFullConsignmentList(idConNumberChecked);
                    var allConColLookup = new Dictionary<long, Consignment>();
                    foreach (Consignment c in allConCol)
                        if (!allConColLookup.ContainsKey(c.IdConsignment))
                            allConColLookup.Add(c.IdConsignment, c);

                    //Optimise for Lazy Loop => create new + prefetch;
                    var mscanQ = new ManifestScanEventQuery("q4");
                    var scanQ = new ScanEventQuery("q5");
                    mscanQ.Select(mscanQ.IdScanEvent);
                    mscanQ.Where(
                        mscanQ.IdManifest.In(mfQ),
                        mscanQ.ManifestScanEventStatus == ManifestScanEventStatus.Active.ToInt()
                    );

                    scanQ.Where(
                        scanQ.IdScanEvent.In(mscanQ)
                    );
                    scanQ.Select(scanQ.ScanValue, scanQ.IdConsignment);
                    var scanC = new ScanEventCollection();
                    scanC.Load(scanQ);

                    // scanDup holds the consignment id joined to the lowercased, trimmed code, so
                    // each physical item is counted once even when it was scanned twice or once by
                    // each of its codes.
                    var scanDup = new List<string>();

                    //Determine Equal split on scan only base
                    foreach (ScanEvent scan in scanC)
                    {
                        // Each new scan value is matched against the first non-deleted item, on a
                        // non-deleted row, whose scan code or alternate scan code equals it. That
                        // item adds its row's per-piece cubic and weight to the consignment's
                        // scanned estimate. Example: a row of 3 pieces with cubic 0.6 adds 0.2 per
                        // matching scan. Rows without a positive quantity add 0, and scans that
                        // match no item add nothing.
                        var itemCheck = scan.ScanValue.ToLower().Trim();
                        if (scanDup.Contains(scan.IdConsignment.GetValueOrDefault(DataHelper.INT_NULL) + itemCheck))
                            continue;
                        scanDup.Add(scan.IdConsignment.GetValueOrDefault(DataHelper.INT_NULL) + itemCheck);

                        var foundMatch = false;
                        if (allConColLookup.ContainsKey(scan.IdConsignment.GetValueOrDefault(DataHelper.INT_NULL)))
                            foreach (ConsignmentRowSummary row in allConColLookup[
                                scan.IdConsignment.GetValueOrDefault(DataHelper.INT_NULL)]
                                .ConsignmentRowSummaryCollectionByIdConsignment)
                            {
                                if (row.ConsignmentRowSummaryStatus.GetValueOrDefault(
                                        (int) ConsignmentItemStatus.Active) ==
                                    (int) ConsignmentItemStatus.Deleted)
                                    continue;

                                foreach (var item in row.ConsignmentItemCollectionByIdConsignmentRowSummary)
                                {
                                    if (item.ConsignmentItemStatus.GetValueOrDefault(
                                            (int) ConsignmentItemStatus.Active) ==
                                        (int) ConsignmentItemStatus.Deleted)
                                        continue;

                                    var itemScanCode = item.ConsignmentScanCode.ToLower().Trim();
                                    var itemAltScanCode = item.ConsignmentAlternateScanCode.ToLower().Trim();

                                    if (itemScanCode != itemCheck && itemAltScanCode != itemCheck)
                                        continue;

                                    var cubicEach = row.QuantityDecimal.GetValueOrDefault(row.Quantity) > 0
                                        ? row.Cubic.GetValueOrDefault(DataHelper.DECIMAL_ZERO) /
                                          row.QuantityDecimal.GetValueOrDefault(row.Quantity)
                                        : DataHelper.DECIMAL_ZERO;
                                    var weightEach = row.QuantityDecimal.GetValueOrDefault(row.Quantity) > 0
                                        ? row.WeightDecimal.GetValueOrDefault(row.Weight) /
                                          row.QuantityDecimal.GetValueOrDefault(row.Quantity)
                                        : DataHelper.DECIMAL_ZERO;

                                    if (!estimatedConCubic.ContainsKey(
                                        scan.IdConsignment.GetValueOrDefault(DataHelper.INT_NULL)))
                                        estimatedConCubic.Add(
                                            scan.IdConsignment.GetValueOrDefault(DataHelper.INT_NULL),
                                            DataHelper.DECIMAL_ZERO);
                                    if (!estimatedConWeight.ContainsKey(
                                        scan.IdConsignment.GetValueOrDefault(DataHelper.INT_NULL)))
                                        estimatedConWeight.Add(
                                            scan.IdConsignment.GetValueOrDefault(DataHelper.INT_NULL),
                                            DataHelper.DECIMAL_ZERO);

                                    estimatedConCubic[scan.IdConsignment.GetValueOrDefault(DataHelper.INT_NULL)] +=
                                        cubicEach;
                                    estimatedConWeight[scan.IdConsignment.GetValueOrDefault(DataHelper.INT_NULL)] +=
                                        weightEach;

                                    //Make sure we do NOT Account Duplicates using barcode / alt barcode (which are generally identical => Do NOT check for scannablity due to some PUD exceptions writing 
                                    if (itemScanCode != string.Empty)
                                    {
                                        var itemCheckMod =
                                            scan.IdConsignment.GetValueOrDefault(DataHelper.INT_NULL) + itemScanCode;
                                        if (!scanDup.Contains(itemCheckMod))
                                            scanDup.Add(itemCheckMod);
                                    }

                                    if (itemAltScanCode != string.Empty)
                                    {
                                        var itemCheckMod =
                                            scan.IdConsignment.GetValueOrDefault(DataHelper.INT_NULL) + itemAltScanCode;
                                        if (!scanDup.Contains(itemCheckMod))
                                            scanDup.Add(itemCheckMod);
                                    }

                                    foundMatch = true;
                                    break;
                                }

                                if (foundMatch)
                                    break;
                            }
                    }
                }

                // Each consignment gets a share of the group: by cubic when both it and the group
                // have cubic, else by weight, else by customer base price. A consignment with none
                // of these gets no share and no cost row. A scanned estimate smaller than the
                // booked value replaces it, so a partly loaded consignment is charged for what was
                // scanned. Example: group cubic 2, consignment cubic 1 and scanned 0.4 give a
                // share of 0.2 instead of 0.5.
                var idConsignmentEstCubicWeightLookup = new Dictionary<long, decimal>();
                var exactTotalCubicWeight = DataHelper.DECIMAL_ZERO;
                foreach (Consignment con in conC)
                {
                    if (idConsignmentEstCubicWeightLookup.ContainsKey(con.IdConsignment))
                        continue;

                    if (con.ConsignmentTotalCubic.GetValueOrDefault(DataHelper.DECIMAL_ZERO) > 0 && totalCubic > 0)
                    {
                        var useCubic = con.ConsignmentTotalCubic.GetValueOrDefault(DataHelper.DECIMAL_ZERO) /
                                       totalCubic;
                        if (estimatedConCubic.ContainsKey(con.IdConsignment))
                            if (estimatedConCubic[con.IdConsignment] <
                                con.ConsignmentTotalCubic.GetValueOrDefault(DataHelper.DECIMAL_ZERO))
                                useCubic = estimatedConCubic[con.IdConsignment] / totalCubic;

                        exactTotalCubicWeight += useCubic;
                        idConsignmentEstCubicWeightLookup.Add(con.IdConsignment, useCubic);
                    }
                    else if (con.ConsignmentTotalWeight.GetValueOrDefault(0) > 0 && totalWeight > 0)
                    {
                        var useWeight = (decimal) con.ConsignmentTotalWeight.GetValueOrDefault(0) / totalWeight;
                        if (estimatedConWeight.ContainsKey(con.IdConsignment))
                            if (estimatedConWeight[con.IdConsignment] <
                                con.ConsignmentTotalWeight.GetValueOrDefault(0))
                                useWeight = estimatedConWeight[con.IdConsignment] / totalWeight;

                        exactTotalCubicWeight += useWeight;
                        idConsignmentEstCubicWeightLookup.Add(con.IdConsignment, useWeight);
                    }
                    else
                    {
                        if (con.ConsignmentCustomerBaseTotal.GetValueOrDefault(DataHelper.DECIMAL_ZERO) > 0 && totalPreTax > 0)
                        {
                            var estWeight = con.ConsignmentCustomerBaseTotal.GetValueOrDefault(DataHelper.DECIMAL_ZERO) / totalPreTax;
                            exactTotalCubicWeight += estWeight;
                            idConsignmentEstCubicWeightLookup.Add(con.IdConsignment,
                                estWeight);
                        }
                    }
                }

                // Allocation runs only when at least one consignment earned a share; otherwise the
                // manifests keep the stamped total but no cost rows change.
                if (exactTotalCubicWeight > 0)
                    if (idConNumberChecked.Count > 0)
                    {
                        //Figure out Total
                        var orCollectionType = ConsignmentReportableCostType.LinehaulManifest;
                        if (manifestType == ManifestType.Runsheet)
                            orCollectionType = ConsignmentReportableCostType.RunsheetManifest;

                        // Existing cost rows of this type that point at any manifest in the group
                        // are loaded. The first row per consignment is kept and any further ones
                        // are set to Cancelled, to be saved together with the rest.
                        var ordeQ = new ConsignmentReportableCostsQuery("q11");
                        ordeQ.Where(
                            ordeQ.IdClient == manifest.IdClient.GetValueOrDefault(DataHelper.INT_NULL),
                            ordeQ.ConsignmentReportableCostType == orCollectionType.ToInt(),
                            ordeQ.ConsignmentReportableCostFK.In(mfQ)
                        );
                        var ordeCol = new ConsignmentReportableCostsCollection();
                        ordeQ.ReadWriteDb();
                        ordeCol.Load(ordeQ);

                        var ordeColLookup = new Dictionary<long, ConsignmentReportableCosts>();
                        foreach (ConsignmentReportableCosts orde in ordeCol)
                            if (ordeColLookup.ContainsKey(orde.IdConsignment.GetValueOrDefault(DataHelper.INT_NULL)))
                                orde.ConsignmentReportableStatus =
                                    ConsignmentReportableStatus.Cancelled.ToInt();
                            else
                                ordeColLookup.Add(orde.IdConsignment.GetValueOrDefault(DataHelper.INT_NULL), orde);

                        //Create or Update Each Consignment related to the above Manifest;
                        var consignmentUpdateCount = new List<long>();
                        // Allocation walks the consignments again; one with no share is passed
                        // over, and any existing cost row for it keeps its old amount.
                        foreach (var con in conC)
                        {
                            if (consignmentUpdateCount.Contains(con.IdConsignment))
                                continue; //Identical Consignment can appear multiple times;

                            consignmentUpdateCount.Add(con.IdConsignment);
                            if (idConsignmentEstCubicWeightLookup.ContainsKey(con.IdConsignment))
                            {
                                //Create New;
                                var estWeight = idConsignmentEstCubicWeightLookup[con.IdConsignment];
                                // Shares are normalised by their sum, so they need not add up to
                                // 1. Example: shares 0.2 and 0.5 with a cost of 700 give 700 ×
                                // 0.2/0.7 = 200 and 700 × 0.5/0.7 = 500.
                                var allocatedCost = estWeight / exactTotalCubicWeight * mTotal;

                                //Create or Update Existing;
                                ConsignmentReportableCosts costEntry = null;
                                // A new cost row points at this manifest as its foreign key, even
                                // when the group holds several manifests.
                                if (!ordeColLookup.ContainsKey(con.IdConsignment))
                                {
                                    var newOrder = ordeCol.AddNew();
                                    newOrder.IdConsignment = con.IdConsignment;
                                    newOrder.IdClient = manifest.IdClient.GetValueOrDefault(DataHelper.INT_NULL);
                                    newOrder.ConsignmentReportableCostFK = manifest.IdManifest;
                                    newOrder.ConsignmentReportableCostType = orCollectionType.ToInt();
                                    newOrder.ConsignmentReportableStatus =
                                        ConsignmentReportableStatus.Active.ToInt();
                                    ordeColLookup.Add(con.IdConsignment, newOrder);
                                }

                                // Rows in ActiveManualLock keep their amount, ratio and status;
                                // every other row is made Active with the new allocated amount and
                                // its raw share as the ratio.
                                costEntry = ordeColLookup[con.IdConsignment];

                                //Entry present, Consignment is not locked so Allow Updates;
                                if (costEntry.ConsignmentReportableStatus !=
                                    ConsignmentReportableStatus.ActiveManualLock.ToInt())
                                {
                                    costEntry.ConsignmentReportableStatus =
                                        ConsignmentReportableStatus.Active.ToInt();
                                    costEntry.ConsignmentReportablePreTaxTotal = allocatedCost;
                                    costEntry.ConsignmentReportableRatio = estWeight;
                                }
                            }
                        }

                        //Save Updates 
                        ordeCol.Save();

                        //Update Entry
                        UpdateAllConsignmentReportableCosts(idConNumberChecked);
                    }

                return true;
            }
            catch (Exception ex)
            {
                // An exception is logged and reported as false. Saves made before it, such as the
                // manifest totals or cost rows, are not undone because no transaction wraps them.
                ex.Log();
                return false;
            }
        }

        /// <summary>
        /// Cost of a runsheet day: the highest VehicleRunsheetHourlyRate among the vehicles on the
        /// manifests in q, multiplied by the hours from the user's start time to their
        /// return-to-depot time. Example: a rate of 50 from 07:00 to 15:30 gives 50 × 8.5 = 425. No
        /// vehicle, or no rate, gives 0.
        /// </summary>
        private static decimal DiscoverRunsheetVehicleHourlyRate(ManifestQuery q, long idUser, DateTime date,
            long idClient)
        {
            var hourlyRate = DataHelper.DECIMAL_ZERO;
            var totalHours = (decimal) 8; //For those we don't have Data off, just asume 8 hours for now.;

            // q still returns full manifest rows here because the caller adds its id-only Select
            // after this call; moving that Select earlier would load manifests without their
            // IdVehicle.
            var mC = new ManifestCollection();
            mC.Load(q);

            //Find Total Time To Apply this for;
            var vehicleIdsQ = new List<long>();
            foreach (Manifest m in mC)
            {
                var mVehicleId = m.IdVehicle.GetValueOrDefault(DataHelper.INT_NULL);
                if (mVehicleId > 0 && !vehicleIdsQ.Contains(mVehicleId))
                    vehicleIdsQ.Add(mVehicleId);
            }

            if (vehicleIdsQ.Count > 0)
            {
                //Get A Relevant Price;
                var vQ = new VehicleQuery();
                // Manifest vehicle ids are matched against IdVehicleInfo, and the descending order
                // with a page size of 1 keeps just the top rate.
                vQ.Where(
                    vQ.IdVehicleInfo.In(vehicleIdsQ.ToArray())
                );
                vQ.Select(vQ.VehicleRunsheetHourlyRate);
                vQ.OrderBy(vQ.VehicleRunsheetHourlyRate.Descending); //High is Better;
                vQ.es.PageNumber = 1;
                vQ.es.PageSize = 1;

                var vC = new VehicleCollection();
                vC.Load(vQ);

                //Find Hourly Rate
                if (vC.Count > 0)
                    hourlyRate = vC[0].VehicleRunsheetHourlyRate.GetValueOrDefault(DataHelper.DECIMAL_ZERO);
            }

            //Find Manifest Time Min and Max for the Day (+ the Vehicle Used);
            var userStartTime = UserDailySummaryHelper.GetUserStartTime(idClient, idUser, date);
            var userReturnTime = UserDailySummaryHelper.GetUserReturnDepotTime(idClient, idUser, date);

            // Hours are computed only when the return time is after the start time; with no start
            // time the start is the current UTC time, so a return time must lie after now. In
            // every other case the 8-hour default stays.
            var earliestManifestTime = userStartTime != null && userStartTime.Value.HasValue
                ? userStartTime.Value.Value
                : DateTime.UtcNow;
            var lastManifestTime = userReturnTime != DateTime.MinValue ? userReturnTime : earliestManifestTime;

            //Multiple Totals => not Ideal Allow for Multiple Manifests for Now;
            if (lastManifestTime > earliestManifestTime)
                totalHours = (decimal) lastManifestTime.Subtract(earliestManifestTime).TotalHours;

            hourlyRate = hourlyRate * totalHours;

            return hourlyRate;
        }

        /// <summary>
        /// Reloads every non-cancelled cost row and the consignments for the given ids and rolls
        /// them up; an empty list does nothing.
        /// </summary>
        public static void UpdateAllConsignmentReportableCosts(List<long> idConsignments)
        {
            if (idConsignments.Count <= 0)
                return;
            var reportableCostQ = new ConsignmentReportableCostsQuery();
            reportableCostQ.Where(
                reportableCostQ.IdConsignment.In(idConsignments.ToArray()),
                reportableCostQ.ConsignmentReportableStatus !=
                ConsignmentReportableStatus.Cancelled.ToInt() //No Cancelled entries;
            );
            reportableCostQ.ReadWriteDb();
            var reportableCostCol = new ConsignmentReportableCostsCollection();
            reportableCostCol.Load(reportableCostQ);

            //Consignments;
            var conQ = new ConsignmentQuery();
            conQ.Where(
                conQ.IdConsignment.In(idConsignments.ToArray())
            );
            var conC = new ConsignmentCollection();
            conC.Load(conQ);

            UpdateAllConsignmentReportableCosts(conC, reportableCostCol);
        }

        /// <summary>
        /// Sums the cost rows per consignment into one grand total and three per-type totals:
        /// RunsheetManifest rows feed the runsheet total, LinehaulManifest rows the linehaul total,
        /// and DailyOperational rows the operational total. Rows of any other type count only in
        /// the grand total. Consignments with no cost row keep their current values, and the whole
        /// consignment collection is saved at the end.
        /// </summary>
        public static void UpdateAllConsignmentReportableCosts(ConsignmentCollection coll2,
            ConsignmentReportableCostsCollection coll)
        {
            var idConTotalPreTax = new Dictionary<long, decimal>();
            var idConTotalPreTaxForRunsheet = new Dictionary<long, decimal>();
            var idConTotalPreTaxForPooled = new Dictionary<long, decimal>();
            var idConTotalPreTaxForIntrastate = new Dictionary<long, decimal>();

            // All four maps are seeded together for a new consignment, so the later lookups can
            // index every per-type map once the grand-total map holds the key.
            foreach (ConsignmentReportableCosts cost in coll)
            {
                if (!idConTotalPreTax.ContainsKey(cost.IdConsignment.GetValueOrDefault(DataHelper.INT_NULL)))
                {
                    //default list
                    idConTotalPreTax.Add(cost.IdConsignment.GetValueOrDefault(DataHelper.INT_NULL),
                        DataHelper.DECIMAL_ZERO);
                    idConTotalPreTaxForRunsheet.Add(cost.IdConsignment.GetValueOrDefault(DataHelper.INT_NULL),
                        DataHelper.DECIMAL_ZERO);
                    idConTotalPreTaxForPooled.Add(cost.IdConsignment.GetValueOrDefault(DataHelper.INT_NULL),
                        DataHelper.DECIMAL_ZERO);
                    idConTotalPreTaxForIntrastate.Add(cost.IdConsignment.GetValueOrDefault(DataHelper.INT_NULL), DataHelper.DECIMAL_ZERO);
                }

                //All Cost, 
                idConTotalPreTax[cost.IdConsignment.GetValueOrDefault(DataHelper.INT_NULL)] +=
                    cost.ConsignmentReportablePreTaxTotal;

                if (cost.ConsignmentReportableCostType == ConsignmentReportableCostType.RunsheetManifest.ToInt())
                {
                    //Runsheet only
                    idConTotalPreTaxForRunsheet[cost.IdConsignment.GetValueOrDefault(DataHelper.INT_NULL)] +=
                        cost.ConsignmentReportablePreTaxTotal;
                }
                else if (cost.ConsignmentReportableCostType == ConsignmentReportableCostType.LinehaulManifest.ToInt())
                {
                    //Linehaul
                    idConTotalPreTaxForPooled[cost.IdConsignment.GetValueOrDefault(DataHelper.INT_NULL)] +=
                        cost.ConsignmentReportablePreTaxTotal;
                }
                else if (cost.ConsignmentReportableCostType ==
                         ConsignmentReportableCostType.DailyOperational.ToInt())
                {
                    idConTotalPreTaxForIntrastate[cost.IdConsignment.GetValueOrDefault(DataHelper.INT_NULL)] +=
                        cost.ConsignmentReportablePreTaxTotal;
                }
            }

            foreach (Consignment c in coll2)
            {
                
                if (idConTotalPreTax.ContainsKey(c.IdConsignment))
                {
                    c.ConsignmentReportableCostPreTaxTotal = idConTotalPreTax[c.IdConsignment];
                    c.ConsignmentReportableCostPreTaxTotalOperational = idConTotalPreTaxForIntrastate[c.IdConsignment];
                    c.ConsignmentReportableCostPreTaxTotalLinehaul = idConTotalPreTaxForPooled[c.IdConsignment];
                    c.ConsignmentReportableCostPreTaxTotalRunsheet = idConTotalPreTaxForRunsheet[c.IdConsignment];
                }
            }

            coll2.Save();
        }

        /// <summary>
        /// True when the consignment is linked, by a link of any status, to a Customer manifest
        /// that is neither Open nor Cancelled. The check is a record count, so no entities are
        /// loaded.
        /// </summary>
        public static bool ConsignmentOnClosedCustomerManifest(long idConsignment)
        {
            var q = new ManifestQuery("q");
            var q2 = new ManifestConsignmentQuery("q2");
            q2.Select(q2.IdManifest);
            q2.Where(q2.IdConsignment == idConsignment);
            q.Where(
                q.IdManifest.In(q2),
                q.ManifestType == ManifestType.Customer.ToInt(),
                q.ManifestStatus != ManifestStatus.Open.ToInt(),
                q.ManifestStatus != ManifestStatus.Cancelled.ToInt()
            );
            if (q.GetRecordCount() > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Same check as the customer version, for Agent manifests.
        /// </summary>
        public static bool ConsignmentOnClosedAgentManifest(long idConsignment)
        {
            var q = new ManifestQuery("q");
            var q2 = new ManifestConsignmentQuery("q2");
            q2.Select(q2.IdManifest);
            q2.Where(q2.IdConsignment == idConsignment);
            q.Where(
                q.IdManifest.In(q2),
                q.ManifestType == ManifestType.Agent.ToInt(),
                q.ManifestStatus != ManifestStatus.Open.ToInt(),
                q.ManifestStatus != ManifestStatus.Cancelled.ToInt()
            );
            if (q.GetRecordCount() > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Returns the type of the manifest with this id, or General when no such manifest exists;
        /// only the id and type columns are loaded.
        /// </summary>
        public static ManifestType GetLinkedManifestType(long idManifest)
        {
            var q1 = new ManifestQuery();
            q1.Select(q1.IdManifest, q1.ManifestType);
            q1.Where(q1.IdManifest == idManifest);
            var c1 = new ManifestCollection();
            c1.Load(q1);
            if (c1.Count > 0)
                return c1[0].ManifestType.ToEnum<ManifestType>();

            return ManifestType.General;
        }

        /// <summary>
        /// Pushes a new description onto the consignment linked to a Linehaul manifest. An empty
        /// description, an unlinked manifest or another type does nothing. When that consignment
        /// sits on a locked or approved invoice, the description is only recorded in a system
        /// comment; otherwise the first active row gets it and the consignment is flagged for an
        /// urgent price check and saved.
        /// </summary>
        public static void UpdateLinehaulManifestConsignmentDescription(Manifest manifest, long idUser,
            string linehaulManifestConDesc)
        {
            if (linehaulManifestConDesc == string.Empty ||
                manifest.ManifestIdConsignmentLink.GetValueOrDefault(DataHelper.INT_NULL) <= 0 ||
                manifest.ManifestType != ManifestType.Linehaul.ToInt()) return;

            if (PriceHelper.IsConsignmentOnLockedInvoice(
                manifest.ManifestIdConsignmentLink.GetValueOrDefault(DataHelper.INT_NULL)))
            {
                var comment =
                    $"Vehicles adjusted on Linehaul manifest and rated consignment is on locked/approved invoice ({linehaulManifestConDesc})";
                ConsignmentCommentHelper.AddComment(manifest.ManifestIdConsignmentLink.GetValueOrDefault(DataHelper.INT_NULL) , manifest.IdClient.GetValueOrDefault(DataHelper.INT_NULL),
                    ConsignmentCommentType.System, comment,
                    idUser, DateTime.UtcNow);
            }
            else
            {
                var con = new Consignment();
                if (con.LoadByPrimaryKey(manifest.ManifestIdConsignmentLink.GetValueOrDefault(DataHelper.INT_NULL)))
                {
                    // Only the first active row is renamed; the price check flags are set and
                    // saved whenever the consignment loads, even if no row was active.
                    foreach (ConsignmentRowSummary row in con.ConsignmentRowSummaryCollectionByIdConsignment)
                        if (row.ConsignmentRowSummaryStatus == ConsignmentItemStatus.Active.ToInt())
                        {
                            row.Description = linehaulManifestConDesc;
                            row.Save();
                            break;
                        }

                    con.ConsignmentPriceCheckUrgent = true;
                    con.ConsignmentPriceCheck = true;
                    con.Save();
                }
            }
        }

        /// <summary>
        /// Defaults to forcing a price check on the linked consignment.
        /// </summary>
        public static void UpdateRunsheetManifestConsignmentHours(long idManifest)
        {
            UpdateRunsheetManifestConsignmentHours(idManifest, true);
        }

        public static void UpdateRunsheetManifestConsignmentHours(long idManifest, bool forcePriceCheck)
        {
            var m = new Manifest();
            m.LoadByPrimaryKey(idManifest);
            UpdateRunsheetManifestConsignmentHours(m, forcePriceCheck);
        }

        /// <summary>
        /// Copies the runsheet's worked hours onto its linked consignment: start and end times with
        /// their triggers go into SpecialInstructions, break minutes are taken off, and the result
        /// becomes the QuantityDecimal of the first non-deleted hourly row. Only linked Runsheet
        /// manifests are handled. Calling GetManifestRunsheetTotalHours here also saves the
        /// manifest.
        /// </summary>
        public static void UpdateRunsheetManifestConsignmentHours(Manifest manifest, bool forcePriceCheck)
        {
            if (manifest.ManifestIdConsignmentLink.GetValueOrDefault(DataHelper.INT_NULL) <= 0)
                return;

            //Only for Runsheets;
            if (manifest.ManifestType != ManifestType.Runsheet.ToInt())
                return;
            //Hours worked;

            var hourResultDto = GetManifestRunsheetTotalHours(manifest);
            // runsheetTotalHours starts from the rounded hours and has the break time subtracted
            // further down.
            var runsheetTotalHours = hourResultDto.Hours;
            //Additional Description
            var manifestConDesc = string.Empty;
            var idTimeZone = new ClientHelper().GetClientDefaultTimeCultureDto(manifest.IdClient.GetValueOrDefault(DataHelper.INT_NULL));
            // The text built here looks like 'Start:<time>(<trigger>) - End:<time>(ReturnDepot)'.
            // Times are formatted for the client's default time culture, and a side with no time
            // is left out.
            if (hourResultDto.StartTime != DateTime.MinValue)
            {
                manifestConDesc = "Start:" + hourResultDto.StartTime.ToString_SimpleDateTime(idTimeZone);
                if (hourResultDto.StartTimeTrigger != string.Empty)
                    manifestConDesc += "(" + hourResultDto.StartTimeTrigger + ")";
            }

            if (hourResultDto.EndTime != DateTime.MinValue)
            {
                manifestConDesc += (manifestConDesc == string.Empty ? "" : " - ") + "End:" +
                                   hourResultDto.EndTime.ToString_SimpleDateTime(idTimeZone);
                if (hourResultDto.EndTimeTrigger != string.Empty)
                    manifestConDesc += "(" + hourResultDto.EndTimeTrigger + ")";
            }

            //Check Runsheet Breaks (Remove from Total Hours and Show in Additional Info);
            var manifestDateConvert = manifest.ManifestDate.Date.ConvertTimeToUtc(new ClientHelper().GetClientTimeZone(manifest.IdClient.GetValueOrDefault(0)));
            var runsheetBreakQ = new ConsignmentOnDeviceQuery("q5");
            runsheetBreakQ.Where(
                runsheetBreakQ.IdUser == manifest.ManifestCreatedIdUser.GetValueOrDefault(DataHelper.INT_NULL),
                runsheetBreakQ.DateCreated > manifestDateConvert,
                runsheetBreakQ.DateCreated < manifestDateConvert.AddDays(1)
            );
            runsheetBreakQ.Select(runsheetBreakQ.IdConsignment);

            var breakQ = new ConsignmentQuery("q6");
            breakQ.Where(
                breakQ.IdConsignment.In(runsheetBreakQ),
                breakQ.IdClient == manifest.IdClient.GetValueOrDefault(DataHelper.INT_NULL),
                breakQ.CustomerName == "RunsheetBreak"
            );
            breakQ.Select(breakQ.ConsignmentTotalQtyDecimal);
            var breakC = new ConsignmentCollection();
            breakC.Load(breakQ);

            var totalMinutes = 0M;
            foreach (Consignment breakCon in breakC) totalMinutes += breakCon.ConsignmentTotalQtyDecimal.GetValueOrDefault(0);

            if (totalMinutes > 0)
            {
                // The break text is appended straight after the end part with no separator, giving
                // for example '…(LastDrop)Break:30mins'. The minutes times 60 are passed to
                // ConvertDortaNixTimeSecondsToHours, and that result is subtracted from the hours.
                manifestConDesc += "Break:" + totalMinutes.TrimZeroWithMinMax(1) + "mins";
                runsheetTotalHours -= HelperMethods.ConvertDortaNixTimeSecondsToHours(totalMinutes * 60);
            }

            // The description replaces SpecialInstructions outright, so an empty string is written
            // when no times or breaks were found.
            var c = new Consignment();
            c.LoadByPrimaryKey(manifest.ManifestIdConsignmentLink.GetValueOrDefault(DataHelper.INT_NULL));
            c.SpecialInstructions = manifestConDesc;

            foreach (ConsignmentRowSummary row in c.ConsignmentRowSummaryCollectionByIdConsignment)
                if (row.ConsignmentRowSummaryStatus.GetValueOrDefault((int) ConsignmentItemStatus.Active) !=
                    (int) ConsignmentItemStatus.Deleted && row.Description.IsHourlyDescription())
                {
                    row.QuantityDecimal = runsheetTotalHours;
                    row.Save();
                    break;
                }

            if (forcePriceCheck)
            {
                c.ConsignmentPriceCheckUrgent = true;
                c.ConsignmentPriceCheck = true;
            }

            c.Save();
        }

        public static GetManifestRunsheetTotalHoursResultDto GetManifestRunsheetTotalHours(long idManifest)
        {
            var manifest = new Manifest();
            manifest.LoadByPrimaryKey(idManifest);
            return GetManifestRunsheetTotalHours(manifest);
        }

        /// <summary>
        /// Works out start, end and hours for a runsheet manifest, filling in the manifest's
        /// departure and arrival times from the user's daily summary and saving it. The start falls
        /// back to the summary start time, with its activity type as trigger, when the departure
        /// time is missing or its year looks invalid. The end prefers the return-to-depot time,
        /// then the last drop time, and EndTimeTrigger names which one was used.
        /// </summary>
        public static GetManifestRunsheetTotalHoursResultDto GetManifestRunsheetTotalHours(Manifest manifest)
        {
            var returnResult = new GetManifestRunsheetTotalHoursResultDto();

            if (!manifest.ManifestDepartureTime.HasValue ||
                manifest.ManifestDepartureTime.Value.Year < 2000)
            {
                //Adjust when Departure Time (Nullable) or for Invalid Dates (1901 or similar);
                //Start is Offsite, End is Offsite;
                var hookStart = UserDailySummaryHelper.GetUserStartTime(manifest.IdClient.GetValueOrDefault(DataHelper.INT_NULL), manifest.ManifestCreatedIdUser.GetValueOrDefault(DataHelper.INT_NULL), manifest.ManifestDate);
                if (hookStart.Value.HasValue && hookStart.Value != DateTime.MinValue)
                {
                    var hookStartVal = hookStart.Value.Value;
                    manifest.ManifestDepartureTime = hookStartVal;

                    if (hookStart.ActivityType.HasValue) returnResult.StartTimeTrigger = hookStart.ActivityType.Value.ToDisplayName();
                }
                //End Fix
            }

            var mArr = UserDailySummaryHelper.GetUserReturnDepotTime(manifest.IdClient.GetValueOrDefault(DataHelper.INT_NULL), manifest.ManifestCreatedIdUser.GetValueOrDefault(DataHelper.INT_NULL), manifest.ManifestDate);
            if (mArr == DateTime.MinValue)
            {
                mArr = UserDailySummaryHelper.GetUserLastDropTime(manifest.IdClient.GetValueOrDefault(DataHelper.INT_NULL), manifest.ManifestCreatedIdUser.GetValueOrDefault(DataHelper.INT_NULL),
                    manifest.ManifestDate);
                if (mArr != DateTime.MinValue)
                    returnResult.EndTimeTrigger = "LastDrop";
            }
            else
            {
                returnResult.EndTimeTrigger = "ReturnDepot";
            }

            //Set Arrival Time (Save Unnecessary Operations) - Up to 72 Hours Prior Only (due to device bugs)
            if (mArr != DateTime.MinValue && manifest.ManifestCreatedDate > DateTime.UtcNow.AddHours(-72))
                manifest.ManifestArrivalTime = mArr;

            // The save happens on every call, including calls that changed no field.
            manifest.Save();


            if (manifest.ManifestDepartureTime != null && manifest.ManifestDepartureTime.HasValue)
                returnResult.StartTime = manifest.ManifestDepartureTime.Value;
            if (manifest.ManifestArrivalTime != null && manifest.ManifestArrivalTime.HasValue)
                returnResult.EndTime = manifest.ManifestArrivalTime.Value;

            if (manifest.ManifestDepartureTime != null &&
                manifest.ManifestDepartureTime != null)
                if (manifest.ManifestArrivalTime != null &&
                    manifest.ManifestArrivalTime != null)
                {
                    // Hours come from arrival minus departure rounded with RoundMinutes5; a
                    // negative span is made positive, and a span over 24 hours becomes 0. Example
                    // with times already on five-minute marks: 07:00 to 15:30 gives 8.5, 16:00
                    // back to 08:00 gives 8, and a 26-hour span gives 0.
                    var hours = manifest.ManifestArrivalTime.Value.Subtract(manifest.ManifestDepartureTime.Value)
                        .RoundTo(TimeRoundToOptions.RoundMinutes5)
                        .TotalHours;
                    if (hours < 0)
                        hours = 0 - hours;
                    if (hours > 24)
                        hours = 0;
                    returnResult.Hours = (decimal) hours;
                }

            return returnResult;
        }

        /// <summary>
        /// Finds the consignment that stands for a manifest, with every query forced to the
        /// client's assigned database group. The first non-cancelled consignment whose
        /// LinkedIdManifest points at the manifest wins. Failing that, for a Runsheet, the first
        /// positive link among the creator's runsheets for that date, in id order, is returned and
        /// written onto those runsheets holding a different link, so the day's runsheets share one
        /// consignment. Other types, or an unknown id, return 0.
        /// </summary>
        public static long GetManifestLinkedConsignment(long idManifest, long idClient)
        {
            var conQuery = new ConsignmentQuery();
            conQuery.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
            conQuery.Where(
                conQuery.LinkedIdManifest == idManifest,
                conQuery.ConsignmentStatus != ConsignmentStatus.Cancelled,
                conQuery.ConsignmentStatus != ConsignmentStatus.CancelledWithdrawn
            );
            conQuery.Select(conQuery.IdConsignment);

            var conC = new ConsignmentCollection();
            conC.Load(conQuery);
            if (conC.Count > 0)
                return conC[0].IdConsignment;

            // Only the manifest's id, type, creator and date are loaded, since the runsheet lookup
            // needs nothing more.
            var maQuery = new ManifestQuery();
            maQuery.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
            maQuery.Where(
                maQuery.IdManifest == idManifest
            );
            maQuery.Select(
                maQuery.IdManifest,
                maQuery.ManifestType,
                maQuery.ManifestCreatedIdUser,
                maQuery.ManifestDate
            );
            var mC = new ManifestCollection();
            mC.Load(maQuery);
            //Check for anything on the same day for this user;
            if (mC.Count > 0 && mC[0].ManifestType == ManifestType.Runsheet.ToInt())
            {
                //Get Existing Runsheets;
                var rsQ = new ManifestQuery();
                rsQ.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
                rsQ.Where(
                    rsQ.ManifestCreatedIdUser == mC[0].ManifestCreatedIdUser.GetValueOrDefault(DataHelper.INT_NULL),
                    rsQ.ManifestDate == mC[0].ManifestDate,
                    rsQ.ManifestType == ManifestType.Runsheet.ToInt()
                );
                rsQ.OrderBy(rsQ.IdManifest.Ascending);
                var rsC = new ManifestCollection();
                rsC.Load(rsQ);

                var existingId = 0L;
                // The first runsheet in id order with a positive link decides existingId; the
                // second loop then rewrites and saves each runsheet whose link differs from it.
                foreach (var rc in rsC)
                    if (rc.ManifestIdConsignmentLink.GetValueOrDefault(DataHelper.INT_NULL) > 0 && existingId == 0)
                        existingId = rc.ManifestIdConsignmentLink.GetValueOrDefault(DataHelper.INT_NULL);

                foreach (var rc in rsC)
                    if (rc.ManifestIdConsignmentLink.GetValueOrDefault(DataHelper.INT_NULL) != existingId)
                    {
                        rc.ManifestIdConsignmentLink = existingId;
                        rc.Save();
                    }

                return existingId;
            }

            return 0;
        }

        /// <summary>
        /// For each point-to-point consignment on the manifest's active links, a pickup request
        /// becomes a normal consignment pending auto assignment, then the consignment is forced
        /// onto the user's device; on success it is set to OnDelivery and given a system comment
        /// tagged Load. Consignments whose assignment fails are skipped with no status change or
        /// comment. The manifest subquery also filters by idClient, so a manifest of another client
        /// yields no links.
        /// </summary>
        public static void AssignConsingmentsInManifestToDriverRemovePickups(long idManifest, long idClient, long idUser)
        {
            //Find Linked Consignments;
            var q = new ManifestQuery("q10");
            q.Where(
                q.IdManifest == idManifest,
                q.IdClient == idClient
            );
            q.Select(q.IdManifest);

            var maq = new ManifestConsignmentQuery("q11");
            maq.Where(
                maq.ManifestConsignmentStatus == ManifestConsignmentStatus.Active.ToInt(),
                maq.IdManifest.In(q)
            );

            var maC = new ManifestConsignmentCollection();
            maC.Load(maq);
            foreach (var ma in maC)
            {
                // Links without a consignment id are skipped.
                if (ma.IdConsignment == null) continue;
                var cq = new ConsignmentQuery();
                cq.Where(
                    cq.IdConsignment == ma.IdConsignment.GetValueOrDefault(DataHelper.INT_NULL)
                );
                cq.Select(cq.IdConsignment, cq.IsPickupRequest, cq.ConsignmentIsPointToPoint);
                var cC = new ConsignmentCollection();
                cC.Load(cq);

                if (cC.Count <= 0) continue;
                //Point to Point Check + True;
                if (cC[0].ConsignmentIsPointToPoint != true || cC.Count <= 0) continue;

                if (cC[0].IsPickupRequest == true)
                {
                    var consignment = new Consignment();
                    if (consignment.LoadByPrimaryKey(cC[0].IdConsignment))
                    {
                        consignment.IsPickupRequest = false;
                        consignment.ConsignmentServiceStatus =
                            ConsignmentServiceStatus.PendingAutoAssignment.ToInt();
                        consignment.Save();
                    }
                }

                //Assign to Driver;

                var assignResult =
                    new ConsignmentOnDeviceHelper().AssignConsignmentToUser(ma.IdConsignment.Value, idUser, idUser, idClient,
                        AssignConsignmentToUserAction.ForcedDueLinkedManifest);
                if (assignResult.Result != AssignConsignmentToUserResult.Success) continue;
                //Set Status;
                var serviceUserIdTimeZone = new UserHelper().GetUserIdTimeZone(idUser, idClient);
                new ConsignmentHelper().SetStatus(ma.IdConsignment.Value, idClient, ConsignmentStatus.OnDelivery,
                    DateTime.UtcNow, serviceUserIdTimeZone);

                //Create Comment;
                var comment = string.Format("Added to device within 'Delivery' page. Due to Point to Point Manifest Pickup");

                ConsignmentCommentHelper.AddComment(ma.IdConsignment.Value, idClient, ConsignmentCommentType.System, comment, idUser, DateTime.UtcNow, serviceUserIdTimeZone, DortaNix.Common.Enumerator.ConsignmentSystemCommentTags.Load.ToString());
            }
        }

        /// <summary>
        /// Two-step save: CreateUpdateManifestTransaction chooses or builds the manifest and its
        /// unsaved rows, and this method saves them in one esTransactionScope. Returns null when
        /// the transaction step refused or failed, and otherwise the new manifest's id, number and
        /// counts.
        /// </summary>
        public static CreateUpdateManifestResultDto2 CreateUpdateManifest(ManifestCreateHelper data)
        {
            //Create Manifest - Do not Save other than for ManifestQueue for FreightReport Manifest - stops duplicate Requests;
            var result = CreateUpdateManifestTransaction(data);
            if (result == null) return null;

            var result2 = new CreateUpdateManifestResultDto2();
            result2.NewManifest = result.NewManifest;

            var scanIdList = new List<string>();

            using (var trans = new esTransactionScope())
            {
                // The manifest is saved first because a new manifest has no IdManifest until then,
                // and that id is stamped onto the links, the newly added ticket rows and the
                // manifest scan events.
                result.manifest.Save();
                result2.ManifestNumber = result.manifest.ManifestNumber;

                if (result.collCon != null)
                {
                    foreach (var manifestCon2 in result.collCon)
                        manifestCon2.IdManifest = result.manifest.IdManifest;
                    result.collCon.Save();
                }

                if (result.collCustService != null)
                {
                    // Only ticket rows added in this call get the manifest id; existing rows
                    // already carry it and may only have changed status.
                    foreach (var crt in result.collCustService)
                        if (crt.RowState == esDataRowState.Added)
                            crt.IdManifest = result.manifest.IdManifest;
                    result.collCustService.Save();
                }

                if (result.ScanColl != null && result.ScanColl.Count > 0)
                {
                    result.ScanColl.Save();

                    var manifestScanColl = new ManifestScanEventCollection();
                    // Scans are counted and linked once per distinct ScanValue in this collection.
                    // A scan event that is already actively linked to this manifest is not linked
                    // again, but it still counts in ScanCountAdded.
                    foreach (var scan in result.ScanColl)
                    {
                        if (scanIdList.Contains(scan.ScanValue)) continue;
                        result2.ScanCountAdded++;
                        scanIdList.Add(scan.ScanValue);

                        var scanCheckQ = new ManifestScanEventQuery("q3");
                        scanCheckQ.Where(
                            scanCheckQ.IdManifest == result.manifest.IdManifest,
                            scanCheckQ.IdScanEvent == scan.IdScanEvent,
                            scanCheckQ.ManifestScanEventStatus == ManifestScanEventStatus.Active.ToInt());

                        if (scanCheckQ.GetRecordCount() > 0) continue;

                        var newManifestScan = manifestScanColl.AddNew();
                        newManifestScan.IdManifest = result.manifest.IdManifest;
                        newManifestScan.IdScanEvent = scan.IdScanEvent;
                        newManifestScan.ManifestScanEventStatus = ManifestScanEventStatus.Active.ToInt();
                    }

                    manifestScanColl.Save();
                }

                trans.Complete();
            }

            result2.IdManifest = result.manifest.IdManifest;
            // ConCountAdded is the number of new link rows built, which leaves out consignments
            // dropped as duplicates or as already linked to a manifest.
            result2.ConCountAdded = result.collCon?.Count ?? 0;

            // The scan follow-up checks and UpdateManifestConsignmentLink run after the
            // transaction has completed, outside its scope.
            if (result.ScanColl != null && result.ScanColl.Count > 0)
            {
                ScanEventHelper.CheckScanEventCollectionFirstScanComplete(result.ScanColl);
                ScanEventHelper.CheckForWeightCubicEquipmentChecks(result.ScanColl);
            }

            ConsignmentHelper.UpdateManifestConsignmentLink(result2.IdManifest, data.IdClient);

            return result2;
        }

        /// <summary>
        ///  DO NOT SAVE ANY ENTITIES HERE - UNLESS IT IS ACTUALLY NECESSARY... 
        ///  The only actual acceptable scenario is FreightReportManifest Creator, where we want to stop duplicate request using the ManifestQueue table
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static CreateUpdateManifestResultDto CreateUpdateManifestTransaction(ManifestCreateHelper data)
        {
            // The lock key joins type, client, agent and customer, so concurrent requests for the
            // same combination run one at a time while others proceed. The finally block releases
            // it on every exit, including the early null returns.
            var lockCode = string.Format("{0}_{1}_{2}_{3}", data.ManifestType.ToInt(), data.IdClient,
                data.AgentIdClient, data.CustomerIdClient);
            try
            {
                GeneralHelper.ObtainGlobalLock(GlobalLocks.ManifestCreateCheck, lockCode);

                //Validate Data;
                if (data.IdConsigmentList.Count > 0)
                {
                    // Any consignment with a positive parent id rejects the whole request with
                    // null before a manifest is read or created.
                    var cCQ = new ConsignmentQuery();
                    cCQ.ReadWriteDb();
                    cCQ.Where(
                        cCQ.IdConsignment.In(data.IdConsigmentList.ToArray()),
                        cCQ.ConsignmentParentIdConsignment > 0
                        //Attaching Parents to Manifst is BAD smelly code which causes broken manifests;
                    );
                    if (cCQ.GetRecordCount() > 0)
                        return null;
                }
                //End Validation

                var result = new CreateUpdateManifestResultDto();
                var mDateBool = data.ManifestMustBeDate;
                var idSameCustomer = 0L;
                var sameGroupTitleCustomer = string.Empty;
                Manifest m = null;

                // A given manifest id that belongs to another client ends the call with null. An
                // id that does not load leaves m null, so the method goes on to search for or
                // create a manifest.
                if (data.IdManifest > 0)
                {
                    m = new Manifest();
                    if (m.LoadByPrimaryKey(data.IdManifest))
                    {
                        if (m.IdClient != data.IdClient)
                        {
                            //Manifest does not belong to Client - DO NOTHING
                            return null;
                        }
                    }
                }

                var appendedManifestMemo = string.Empty;
                var stateManifestMemo = string.Empty;

                if (m == null)
                {
                    //Check for Same Consignment Customer It they are provided;
                    if (data.ManifestType == ManifestType.Agent)
                    {
                        // Agent grouping: when every consignment shares one customer, or one label
                        // route zone, that value narrows the manifest search and is stamped on a
                        // new manifest, the zone being matched against the title as '(zone)'. More
                        // than one distinct value leaves that grouping off.
                        if (data.AgentManifestsGroupByCustomer)
                        {
                            var conCQ = new ConsignmentQuery();
                            conCQ.ReadWriteDb();
                            conCQ.Where(
                                conCQ.IdConsignment.In(data.IdConsigmentList.ToArray()),
                                conCQ.ConsignCustomerIdClient.IsNotNull()
                            );
                            conCQ.Select(conCQ.ConsignCustomerIdClient.Distinct());
                            var conCC = new ConsignmentCollection();
                            conCC.Load(conCQ);
                            if (conCC.Count == 1)
                                idSameCustomer = conCC[0].ConsignCustomerIdClient.GetValueOrDefault(DataHelper.INT_NULL);
                        }

                        if (data.AgentManifestGroupByLabelZone)
                        {
                            var conCQ = new ConsignmentQuery();
                            conCQ.ReadWriteDb();
                            conCQ.Where(
                                conCQ.IdConsignment.In(data.IdConsigmentList.ToArray())
                            );
                            conCQ.Select(conCQ.ConsignmentLabelRouteZone.Distinct());
                            var conCC = new ConsignmentCollection();
                            conCC.Load(conCQ);
                            if (conCC.Count == 1)
                                sameGroupTitleCustomer = conCC[0].ConsignmentLabelRouteZone;
                        }
                    }

                    // When the consignments all share one date, that date becomes the manifest
                    // date to search for and create with; otherwise mDateBool keeps the date given
                    // in data.
                    if (data.ManifestSameDateConsignment)
                        if (data.IdConsigmentList.Count > 0)
                        {
                            var conCQ = new ConsignmentQuery();
                            conCQ.ReadWriteDb();
                            conCQ.Where(
                                conCQ.IdConsignment.In(data.IdConsigmentList.ToArray())
                            );
                            conCQ.Select(conCQ.ConsignmentDate.Distinct());
                            var conCC = new ConsignmentCollection();
                            conCC.Load(conCQ);
                            if (conCC.Count == 1)
                                mDateBool = conCC[0].ConsignmentDate;
                        }

                    // IdConsignment is selected alongside the distinct date, so this check fires
                    // only for a single consignment. If it is dated before the client's today and
                    // the newest change record for these consignments with field id 89133 set to
                    // 'False' was also made before today, a system comment is added and null is
                    // returned without creating anything.
                    if (data.SkipManifestIfConDatedPriorToday)
                    {
                        var conCQ = new ConsignmentQuery();
                        conCQ.ReadWriteDb();
                        conCQ.Where(
                            conCQ.IdConsignment.In(data.IdConsigmentList.ToArray())
                        );
                        conCQ.Select(conCQ.ConsignmentDate.Distinct(), conCQ.IdConsignment);
                        var conCC = new ConsignmentCollection();
                        conCC.Load(conCQ);
                        if (conCC.Count == 1)
                        {
                            var manifestPreDateNow = new ClientHelper().GetClientDefaultTimeNow(data.IdClient);
                            var clientDateNow = manifestPreDateNow.Date;

                            //Metro Scanning Routine needs to be adjusted => however these rules will help achieve this (etc, reset to open and dim all scanning options;
                            if (conCC[0].ConsignmentDate.Date < clientDateNow)
                            {
                                var toggleDataQ = new DataChangeQuery();
                                toggleDataQ.Where(
                                    toggleDataQ.DataChangeHistoryPK.In(data.IdConsigmentList.ToArray()),
                                    toggleDataQ.IdDataChangeFields == 89133, //Local Pickup Only;
                                    toggleDataQ.DataChangeHistoryNewValue == "False");
                                toggleDataQ.es.PageNumber = 1;
                                toggleDataQ.es.PageSize = 1;
                                toggleDataQ.OrderBy(toggleDataQ.IdDataChange.Descending);

                                var changesC = new DataChangeCollection();
                                changesC.Load(toggleDataQ);

                                var toggleChangeAllow = changesC.Count > 0 &&
                                                        changesC[0].DataChangeHistoryCreatedDateTime.Date < clientDateNow;

                                if (toggleChangeAllow)
                                {
                                    ConsignmentCommentHelper.AddComment(conCC[0].IdConsignment,
                                        data.IdClient,
                                        ConsignmentCommentType.System,
                                        ($"{data.ManifestType} skipped manifest due to con pre dated."),
                                        Consts.SystemIdUser, DateTime.UtcNow);
                                    return null;
                                }
                            }
                        }
                    }
                    //End Check;

                    //Create or Obtain Today Locally for this user only, sorry Office;
                    var serviceLvlCheck = string.Empty;
                    // The literal 'EMPTY' marks that service-level grouping is off; the code below
                    // compares against it rather than against an empty string.
                    var existingServiceLvl = "EMPTY";
                    //Special Only Group by Service for Same People;
                    if (data.CustomerManifestGroupServiceLvl)
                        if (data.IdConsigmentList.Count > 0)
                        {
                            // Service-level grouping takes the service type of the earliest
                            // created consignment. It filters the existing manifests and also
                            // becomes the new manifest's memo prefix.
                            var existingService = new ConsignmentQuery();
                            existingService.ReadWriteDb();
                            existingService.Where(
                                existingService.IdConsignment.In(data.IdConsigmentList.ToArray())
                            );
                            existingService.OrderBy(existingService.ConsignmentCreatedDate.Ascending);
                            existingService.es.PageNumber = 1;
                            existingService.es.PageSize = 1; //Only First Con;

                            var existingServiceC = new ConsignmentCollection();
                            existingServiceC.Load(existingService);
                            if (existingServiceC.Count > 0)
                                existingServiceLvl = existingServiceC[0].ConsignmentServiceType;
                            stateManifestMemo = existingServiceLvl;
                        }
                    //End Special

                    //Special, Manifest Summary for cons sent to a different point on the day;
                    if (data.ManifestNewForDifferentAddress)
                        if (data.IdConsigmentList.Count > 0)
                        {
                            // Address grouping holds only when all consignments share a sender
                            // name and suburb id: serviceLvlCheck then keeps that 'name_suburbId'
                            // key and the memo is the sender name plus the suburb display name.
                            // Otherwise both are cleared.
                            var existingService = new ConsignmentQuery();
                            existingService.ReadWriteDb();
                            existingService.Where(
                                existingService.IdConsignment.In(data.IdConsigmentList.ToArray()));
                            var existingServiceC = new ConsignmentCollection();
                            existingServiceC.Load(existingService);
                            foreach (var existCon in existingServiceC)
                            {
                                var localCheck = existCon.SenderName + "_" + existCon.SenderIdSuburb.GetValueOrDefault(0);
                                appendedManifestMemo = existCon.SenderName + " " +
                                                       SuburbHelper.GetSuburbDisplayName(existCon.SenderIdSuburb.GetValueOrDefault(0));
                                if (serviceLvlCheck == string.Empty)
                                    serviceLvlCheck = localCheck; //1st Assignment

                                if (serviceLvlCheck != localCheck)
                                    serviceLvlCheck = "IGNORE"; //Ignore - Differnt Locations

                                if (serviceLvlCheck == "IGNORE") break;
                            }

                            if (serviceLvlCheck == "IGNORE")
                                serviceLvlCheck = string.Empty; //No Point in adding this;

                            if (serviceLvlCheck == string.Empty) appendedManifestMemo = string.Empty;
                        }
                    //End Special

                    if (data.IdManifest != -1) //-1 => force new manifest
                    {
                        //Primary Check for All Manifests;
                        var existingQ = new ManifestQuery("q");
                        // Search for a manifest to reuse. With a manifest number override the
                        // match is on that number among manifests created in the last 7 days, in
                        // any status; without one only Open manifests match, on the wanted date
                        // when one is set. An IdManifest of −1 skips this search.
                        existingQ.ReadWriteDb();
                        existingQ.Where(
                            existingQ.IdClient == data.IdClient,
                            existingQ.ManifestType == data.ManifestType.ToInt()
                        );
                        // Customer, agent, grouping values, linehaul headports and vehicle each
                        // narrow the search only when provided.
                        if (data.CustomerIdClient > 0)
                            existingQ.Where(existingQ.CustomerIdClient == data.CustomerIdClient);
                        if (data.AgentIdClient > 0)
                        {
                            existingQ.Where(existingQ.AgentIdClient == data.AgentIdClient);
                            if (idSameCustomer > 0)
                                existingQ.Where(existingQ.CustomerIdClient == idSameCustomer);
                            if (sameGroupTitleCustomer != string.Empty)
                                existingQ.Where(existingQ.ManifestTitle.Like("%(" + sameGroupTitleCustomer + ")%"));
                        }

                        if (data.ManifestType == ManifestType.Linehaul)
                            existingQ.Where(
                                existingQ.ManifestScanLocation == data.Headport,
                                existingQ.ManifestScanLocation2 == data.HeadportDest
                            );

                        if (data.IdVehicle > 0) existingQ.Where(existingQ.IdVehicle == data.IdVehicle);

                        //Special Instruction for Manifest No Create
                        if (data.ManifestNumberOverride != null && data.ManifestNumberOverride != string.Empty &&
                            data.ManifestNumberOverride != "0")
                        {
                            existingQ.Where(
                                existingQ.ManifestNumber == data.ManifestNumberOverride,
                                existingQ.ManifestCreatedDate > DateTime.UtcNow.AddDays(-7));
                        }
                        else
                        {
                            existingQ.Where(existingQ.ManifestStatus == ManifestStatus.Open.ToInt());
                        }
                        if (data.ManifestNumberOverride == null || data.ManifestNumberOverride == string.Empty ||
                            data.ManifestNumberOverride == "0") //Very Important - Else Skip over this
                        {
                            if (mDateBool != DateTime.MinValue)
                                existingQ.Where(existingQ.ManifestDate == mDateBool);

                            if (serviceLvlCheck != string.Empty || existingServiceLvl != "EMPTY")
                            {
                                //Only previous Manifests with same Cons + Same Name, Suburb
                                //Search Existing Manifests and next Manifest First
                                if (data.IdConsigmentList.Count > 0)
                                {
                                    // With service or address grouping, each candidate is checked
                                    // against its active consignments, ignoring cancelled ones: a
                                    // consignment from another sender key, or with another service
                                    // type, makes the manifest ineligible. The first eligible
                                    // candidate in load order is loaded. Setting existingQ to null
                                    // skips the plain search, so when no candidate qualifies a new
                                    // manifest is made.
                                    existingQ.Select(existingQ.IdManifest);
                                    var maConQ = new ManifestConsignmentQuery("q11");
                                    maConQ.Where(
                                        maConQ.IdManifest.In(existingQ),
                                        maConQ.ManifestConsignmentStatus ==
                                        ManifestConsignmentStatus.Active.ToInt()
                                    );
                                    var conQ = new ConsignmentQuery("q12");
                                    maConQ.Select(
                                        maConQ.IdManifest, maConQ.IdConsignment, conQ.SenderName, conQ.SenderIdSuburb,
                                        conQ.ReceiverName, conQ.ReceiverIdSuburb, conQ.ConsignmentStatus,
                                        conQ.ConsignmentServiceType);
                                    maConQ.InnerJoin(conQ).On(maConQ.IdConsignment == conQ.IdConsignment);

                                    var maConC = new ManifestConsignmentCollection();
                                    maConC.Load(maConQ);

                                    var ineligableManifests = new List<long>();
                                    var manifestEligableTest = new List<long>();

                                    foreach (var mCon in maConC)
                                    {
                                        // The joined consignment columns are read by name from
                                        // each link row through GetColumn, with the given defaults
                                        // when a value is missing.
                                        var conStat = (string) mCon.GetColumn("ConsignmentStatus", "");

                                        if (StringExtensions.IsEqual(conStat,
                                            ConsignmentStatus.Cancelled.ToString(),
                                            ConsignmentStatus.CancelledWithdrawn.ToString())) continue;

                                        var mConId = mCon.IdManifest.GetValueOrDefault(DataHelper.INT_NULL);
                                        if (ineligableManifests.Contains(mConId)) continue;
                                        if (!manifestEligableTest.Contains(mConId))
                                            manifestEligableTest.Add(mConId);

                                        var localCheck = (string) mCon.GetColumn("SenderName", "") + "_" +
                                                         (long) mCon.GetColumn("SenderIdSuburb", 0L);
                                        if (serviceLvlCheck != string.Empty && serviceLvlCheck != localCheck)
                                            localCheck = string.Empty; //Bypass => Title Check;

                                        if (localCheck == string.Empty)
                                        {
                                            ineligableManifests.Add(mConId);
                                            continue;
                                        }

                                        //Bypass => Service Lvl Check;
                                        if (existingServiceLvl == "EMPTY") continue;
                                        if ((string) mCon.GetColumn("ConsignmentServiceType", "") !=
                                            existingServiceLvl)
                                            ineligableManifests.Add(mConId);
                                    }

                                    foreach (var mConId in manifestEligableTest)
                                        if (!ineligableManifests.Contains(mConId))
                                        {
                                            //Found Manifest Not Ineligable, Fetch Data and Proceed;
                                            m = new Manifest();
                                            m.LoadByPrimaryKey(mConId);
                                            break;
                                        }

                                    existingQ = null; //No Need to Proceed further;
                                }
                            }
                        }

                        if (existingQ != null && m == null)
                        {
                            var existingC = new ManifestCollection();
                            existingC.Load(existingQ);
                            if (existingC.Count > 0)
                            {
                                // A reused General manifest dated more than two days back is
                                // completed and closed instead, and m is cleared so a fresh
                                // manifest is created for this request.
                                m = existingC[0];
                                //Auto Kill 

                                if (data.ManifestType == ManifestType.General)
                                    if (m.ManifestDate < DateTime.UtcNow.AddDays(-2))
                                    {
                                        m.ManifestStatus = ManifestStatus.Complete.ToInt();
                                        if (m.ManifestClosedTime == null)
                                            m.ManifestClosedTime = DateTime.UtcNow;
                                        m.Save();

                                        m = null;
                                    }
                            }
                        }
                    }
                }

                if (m == null)
                {
                    // The manifest date is the shared consignment date when one was found, else
                    // the user's current date for the client.
                    var manifestDate = mDateBool == DateTime.MinValue ? UserHelper.GetUserClientCurrentDate(data.IdUser, data.IdClient) : mDateBool;

                    // Single daily manifest: the date becomes the client's today. If manifests
                    // already exist that day, an Open one is reused; if none is open, the date
                    // moves to the next weekday and that day's Open manifest is reused or the new
                    // one is dated there. The loop stops once the date passes today, so it moves
                    // at most one step. Example: on a Friday with only a closed manifest, the new
                    // manifest is dated Monday.
                    if (data.LimitSingleDailyManifestOnly)
                    {
                        var manifestPreDateNow = new ClientHelper().GetClientDefaultTimeNow(data.IdClient);
                        var newManifestDate = manifestPreDateNow.Date;
                        manifestDate = newManifestDate;

                        var manifestDayQuery = new ManifestQuery();
                        manifestDayQuery.ReadWriteDb();
                        manifestDayQuery.Where(
                            manifestDayQuery.IdClient == data.IdClient,
                            manifestDayQuery.ManifestType == data.ManifestType.ToInt(),
                            manifestDayQuery.ManifestDate == manifestDate.Date
                        );

                        if (data.CustomerIdClient > 0)
                            manifestDayQuery.Where(manifestDayQuery.CustomerIdClient == data.CustomerIdClient);
                        if (data.AgentIdClient > 0)
                        {
                            manifestDayQuery.Where(manifestDayQuery.AgentIdClient == data.AgentIdClient);
                            if (idSameCustomer > 0)
                                manifestDayQuery.Where(manifestDayQuery.CustomerIdClient == idSameCustomer);
                            if (sameGroupTitleCustomer != string.Empty)
                                manifestDayQuery.Where(manifestDayQuery.ManifestTitle.Like("%(" +
                                                                                           sameGroupTitleCustomer +
                                                                                           ")%"));
                        }

                        var manifestCount = manifestDayQuery.GetRecordCount();
                        if (manifestCount > 0)
                        {
                            //Use Open Manifest for Today if one exists;
                            manifestDayQuery.Where(manifestDayQuery.ManifestStatus == ManifestStatus.Open.ToInt());
                            var manifestDayC = new ManifestCollection();
                            manifestDayC.Load(manifestDayQuery);
                            if (manifestDayC.Count > 0)
                                m = manifestDayC[0];
                        }

                        while (m == null && manifestCount > 0 &&
                               manifestDate < newManifestDate.AddDays(1))
                        {
                            manifestDate = manifestDate.AddDays(1);
                            while (manifestDate.DayOfWeek == DayOfWeek.Sunday ||
                                   manifestDate.DayOfWeek == DayOfWeek.Saturday)
                                manifestDate = manifestDate.AddDays(1);

                            manifestDayQuery = new ManifestQuery();
                            manifestDayQuery.ReadWriteDb();
                            manifestDayQuery.Where(
                                manifestDayQuery.IdClient == data.IdClient,
                                manifestDayQuery.ManifestType == data.ManifestType.ToInt(),
                                manifestDayQuery.ManifestDate == manifestDate.Date
                            );
                            if (data.CustomerIdClient > 0)
                                manifestDayQuery.Where(manifestDayQuery.CustomerIdClient == data.CustomerIdClient);
                            if (data.AgentIdClient > 0)
                            {
                                manifestDayQuery.Where(manifestDayQuery.AgentIdClient == data.AgentIdClient);
                                if (idSameCustomer > 0)
                                    manifestDayQuery.Where(manifestDayQuery.CustomerIdClient == idSameCustomer);
                                if (sameGroupTitleCustomer != string.Empty)
                                    manifestDayQuery.Where(manifestDayQuery.ManifestTitle.Like("%(" +
                                                                                               sameGroupTitleCustomer +
                                                                                               ")%"));
                            }
                            manifestCount = manifestDayQuery.GetRecordCount();
                        }
                        if (m == null)
                        {
                            var existingManifestDay = new ManifestQuery("q");
                            existingManifestDay.ReadWriteDb();
                            existingManifestDay.Where(
                                existingManifestDay.IdClient == data.IdClient,
                                existingManifestDay.ManifestType == data.ManifestType.ToInt()
                            );
                            if (data.CustomerIdClient > 0)
                                existingManifestDay.Where(
                                    existingManifestDay.CustomerIdClient == data.CustomerIdClient);
                            if (data.AgentIdClient > 0)
                            {
                                existingManifestDay.Where(existingManifestDay.AgentIdClient == data.AgentIdClient);
                                if (idSameCustomer > 0)
                                    existingManifestDay.Where(existingManifestDay.CustomerIdClient == idSameCustomer);
                                if (sameGroupTitleCustomer != string.Empty)
                                    existingManifestDay.Where(existingManifestDay.ManifestTitle.Like("%(" +
                                                                                                     sameGroupTitleCustomer +
                                                                                                     ")%"));
                            }

                            existingManifestDay.Where(
                                existingManifestDay.ManifestStatus == ManifestStatus.Open.ToInt(),
                                existingManifestDay.ManifestDate == manifestDate
                            );

                            var existingManifestCDay = new ManifestCollection();
                            existingManifestCDay.Load(existingManifestDay);
                            if (existingManifestCDay.Count > 0)
                                m = existingManifestCDay[0];
                        }
                    }

                    if (m == null)
                    {
                        // A new manifest is numbered by ClientHelper.NextManifestNumber unless an
                        // override is given, and carries the group customer and zone found above.
                        // A booking time older than one year, such as an unset default, is not
                        // copied. The manifest is not saved here; CreateUpdateManifest saves it.
                        m = new Manifest();
                        result.NewManifest = true;
                        m.IdClient = data.IdClient;
                        m.ManifestCreatedDate = DateTime.UtcNow;
                        m.ManifestCreatedIdUser = data.IdUser;
                        if (data.ManifestNumberOverride == null || data.ManifestNumberOverride == string.Empty ||
                            data.ManifestNumberOverride == "0")
                            m.ManifestNumber =
                                ClientHelper.NextManifestNumber(data.IdClient, data.ManifestType, data.CustomerIdClient,
                                    data.AgentIdClient);
                        else
                            m.ManifestNumber = data.ManifestNumberOverride;
                        m.ManifestDate = manifestDate;

                        if (data.IdVehicle > 0) m.IdVehicle = data.IdVehicle;
                        m.VehicleName = data.VehicleTitle;
                        m.ManifestType = data.ManifestType.ToInt();
                        m.ManifestTitle = data.Title + (sameGroupTitleCustomer == string.Empty
                                              ? ""
                                              : " (" + sameGroupTitleCustomer + ")");
                        m.ManifestScanLocation = data.Headport;
                        m.ManifestStatus = data.InitialManifestStatus.ToInt();

                        //Ensure Default Date is not Saved - Causing Issues Across Software;
                        if (data.BookingDateTime > DateTime.UtcNow.AddYears(-1))
                            m.ManifestBookingDate = data.BookingDateTime;
                        m.ManifestBookingReference = data.BookingReference;
                        m.ManifestScanType = data.ScantType;
                        m.ManifestOverrideScanType = data.OverrideScantType;
                        m.ManifestScanLocation2 = data.HeadportDest;

                        if (data.ScanTag != null && data.ScanTag != string.Empty)
                            m.ManifestScanEventTag = data.ScanTag;

                        if (data.ManifestType == ManifestType.Runsheet)
                            m.ManifestCalculateReportableCost = true;

                        if (data.CustomerIdClient > 0)
                            m.CustomerIdClient = data.CustomerIdClient;
                        if (data.AgentIdClient > 0)
                        {
                            m.AgentIdClient = data.AgentIdClient;
                            if (idSameCustomer > 0)
                                m.CustomerIdClient = idSameCustomer;
                        }

                        if (data.ManifestNewForDifferentAddress && data.IdConsigmentList.Count > 0)
                            m.ManifestMemo = appendedManifestMemo;

                        // With both grouping options the memo becomes the service type, a dash,
                        // then the address memo. Example: 'EXPRESS' and 'Sender Suburb' give
                        // 'EXPRESS-Sender Suburb'.
                        if (data.CustomerManifestGroupServiceLvl && data.IdConsigmentList.Count > 0)
                            m.ManifestMemo = stateManifestMemo + (m.ManifestMemo == string.Empty ? "" : "-") + m.ManifestMemo;

                        
                        // Customer and Agent manifests copy the pickup ready and close times of
                        // day from the newest such manifest of the past month. Each time is
                        // converted to the client's local time, moved onto the new manifest date
                        // and converted back to UTC. Example: a previous close of 16:30 local
                        // gives 16:30 local on the new date. Any error here is logged and the
                        // manifest is still returned.
                        if (data.ManifestType == ManifestType.Customer || data.ManifestType == ManifestType.Agent)
                        {
                            try
                            {
                                var lastM = new ManifestQuery();
                                lastM.Where(
                                    lastM.IdClient == data.IdClient, 
                                    lastM.ManifestType == data.ManifestType.ToInt(),
                                    lastM.ManifestDate > DateTime.Today.AddMonths(-1),
                                    lastM.ManifestPickupCloseTime.IsNotNull()
                                );
                                if ((m.AgentIdClient.GetValueOrDefault(DataHelper.INT_NULL))>0)
                                    lastM.Where(lastM.AgentIdClient==m.AgentIdClient.GetValueOrDefault(DataHelper.INT_NULL)); 
                                if ((m.CustomerIdClient.GetValueOrDefault(DataHelper.INT_NULL))>0)
                                    lastM.Where(lastM.CustomerIdClient==m.CustomerIdClient.GetValueOrDefault(DataHelper.INT_NULL));

                                lastM.OrderBy(lastM.IdManifest.Descending);
                                lastM.es.PageSize = 1;
                                lastM.es.PageNumber = 1;

                                var lastMC = new ManifestCollection();
                                lastMC.Load(lastM);

                                if (lastMC.Count > 0)
                                {
                                    var clientTz = new ClientHelper().GetClientTimeZone(data.IdClient);

                                    if (lastMC[0].ManifestPickupCloseTime.HasValue)
                                    {
                                        var lastMDateOnly = lastMC[0].ManifestPickupCloseTime.Value;
                                        lastMDateOnly = lastMDateOnly.ConvertTimeFromUtc(clientTz);
                                        lastMDateOnly = new DateTime(manifestDate.Year,
                                            manifestDate.Month,
                                            manifestDate.Day,
                                            lastMDateOnly.Hour,
                                            lastMDateOnly.Minute, 0);
                                        lastMDateOnly = lastMDateOnly.ConvertTimeToUtc(clientTz);
                                        m.ManifestPickupCloseTime = lastMDateOnly;
                                    }

                                    if (lastMC[0].ManifestPickupReadyTime.HasValue)
                                    {
                                        var lastMDateOnly = lastMC[0].ManifestPickupReadyTime.Value;
                                        lastMDateOnly = lastMDateOnly.ConvertTimeFromUtc(clientTz);
                                        lastMDateOnly = new DateTime(manifestDate.Year,
                                            manifestDate.Month,
                                            manifestDate.Day,
                                            lastMDateOnly.Hour,
                                            lastMDateOnly.Minute, 0);
                                        lastMDateOnly = lastMDateOnly.ConvertTimeToUtc(clientTz);
                                        m.ManifestPickupReadyTime = lastMDateOnly;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                ex.Log();
                            }
                        }
                    }
                    else
                    {
                        // A reused manifest has its status reset to the requested initial status,
                        // which can reopen it.
                        m.ManifestStatus = data.InitialManifestStatus.ToInt();
                    }

                    if (data.IdDevice > 0) m.IdDevice = data.IdDevice;
                }

                // ClearConsignmentColl marks every current active link Deleted and saves them
                // immediately, before the transaction in CreateUpdateManifest begins.
                if (data.IdManifest > 0 && data.ClearConsignmentColl)
                {
                    var mcC = new ManifestConsignmentCollection();
                    var mcQ = new ManifestConsignmentQuery();
                    mcQ.ReadWriteDb();
                    mcQ.Where(
                        mcQ.IdManifest == data.IdManifest,
                        mcQ.ManifestConsignmentStatus == ManifestConsignmentStatus.Active.ToInt()
                    );
                    mcC.Load(mcQ);

                    foreach (var mc in mcC)
                        mc.ManifestConsignmentStatus = ManifestConsignmentStatus.Deleted.ToInt();
                    mcC.Save();
                }

                // Each distinct consignment gets a new link row numbered from 1 in request order,
                // with its pickup flag looked up separately.
                var mcConRS = 1;
                var mconColl = new ManifestConsignmentCollection();
                var mconDup = new List<long>();
                foreach (var idCon in data.IdConsigmentList)
                {
                    if (mconDup.Contains(idCon)) continue;
                    mconDup.Add(idCon);

                    var conCheck = new ConsignmentQuery();
                    conCheck.ReadWriteDb();
                    conCheck.Where(
                        conCheck.IdConsignment == idCon,
                        conCheck.LinkedIdManifest.IsNotNull()
                    );
                    // A consignment that already has a LinkedIdManifest is not placed on the
                    // manifest at all.
                    if (conCheck.GetRecordCount() > 0) continue;

                    var mcon = mconColl.AddNew();
                    mcon.IdConsignment = idCon;
                    mcon.ManifestConsignmentStatus = ManifestConsignmentStatus.Active.ToInt();
                    mcon.ManifestConsignmentRowSort = mcConRS++;

                    var isPickupQuery = new ConsignmentQuery();
                    isPickupQuery.ReadWriteDb();
                    isPickupQuery.Where(
                        isPickupQuery.IdConsignment == idCon,
                        isPickupQuery.IsPickupRequest == true
                    );
                    // The pickup flag copies the consignment's IsPickupRequest as it stands at
                    // link time.
                    mcon.ManifestConsignmentIsPickup =isPickupQuery.GetRecordCount() > 0;
                }

                // Freight report manifests sync their customer service tickets: existing active
                // rows not in the new list are marked Deleted, rows already present are kept, and
                // only missing ids get new rows. A new manifest has no existing rows to compare
                // against.
                if (data.ManifestType == ManifestType.FreightReportCustomer)
                {
                    var crtC = new ManifestCustomerServiceTicketCollection();
                    var dupList = new List<long>();

                    if (!result.NewManifest)
                    {
                        var existing = new ManifestCustomerServiceTicketQuery();
                        existing.ReadWriteDb();
                        existing.Where(
                            existing.IdManifest == m.IdManifest,
                            existing.ManifestCustomerServiceTicketStatus ==
                            ManifestCustomerServiceTicketStatus.Active.ToInt()
                        );
                        crtC.Load(existing);

                        foreach (var crt in crtC)
                            if (data.IdCustomerServiceTicketList.Contains(
                                crt.IdCustomerServiceTicket.GetValueOrDefault(DataHelper.INT_NULL)))
                            {
                                dupList.Add(crt.IdCustomerServiceTicket.GetValueOrDefault(DataHelper.INT_NULL));
                            }
                            else
                            {
                                crt.ManifestCustomerServiceTicketStatus =
                                    ManifestCustomerServiceTicketStatus.Deleted.ToInt();
                            }
                    }

                    // dupList also stops the same ticket id from being added twice when it repeats
                    // in the request.
                    foreach (var crt in data.IdCustomerServiceTicketList)
                    {
                        if (dupList.Contains(crt)) continue;
                        var newCrt = crtC.AddNew();
                        newCrt.IdCustomerServiceTicket = crt;
                        newCrt.ManifestCustomerServiceTicketStatus =
                            ManifestCustomerServiceTicketStatus.Active.ToInt();
                        dupList.Add(crt);
                    }

                    result.collCustService = crtC;
                }

                result.collCon = mconColl;
                result.ScanColl = data.ScanColl;
                result.manifest = m;
                return result;
            }
            catch (Exception ex)
            {
                // Errors are logged and end in a null result.
                ex.Log();
            }
            finally
            {
                GeneralHelper.ReleaseLock(GlobalLocks.ManifestCreateCheck, lockCode);
            }

            return null;
        }

        /// <summary>
        /// Sets the booking on a manifest and its consignments. An unknown id or another client's
        /// manifest returns false. A consignment whose booking time changes is also flagged for
        /// export. The reference is appended after a space unless the existing text already
        /// contains it as a substring: 'B2' is not added to 'A1 B2' or to 'AB23'.
        /// </summary>
        public static bool UpdateBooking(long idManifest, string bookingReference, DateTime bookingTime,
            long idClient, long idUser)
        {
            var m = new Manifest();
            if (!m.LoadByPrimaryKey(idManifest)) return false;
            //Manifest Booking Reference;
            if (m.IdClient != idClient) return false;
            m.ManifestBookingDate = bookingTime;
            m.ManifestBookingReference = bookingReference;
            var userIdTimeZone = new UserHelper().GetUserIdTimeZone(idUser, idClient);
            if (userIdTimeZone > 0)
                m.ManifestBookingDateIdTimeZone = userIdTimeZone;

            //Consignment Booking Reference;
            var mcQ = new ManifestConsignmentQuery("q1");
            var conQ = new ConsignmentQuery("q2");
            mcQ.Where(
                mcQ.IdManifest == idManifest,
                mcQ.ManifestConsignmentStatus == ManifestConsignmentStatus.Active.ToInt()
            );
            conQ.Where(
                conQ.IdClient == idClient,
                conQ.IdConsignment.In(mcQ)
            );

            var conC = new ConsignmentCollection();
            conC.Load(conQ);
            foreach (var con in conC)
            {
                if (con.ConsignmentBookingDateTime.GetValueOrDefault(DateTime.MinValue) !=
                    bookingTime)
                {
                    con.ConsignmentBookingDateTime = bookingTime;
                    ConsignmentHelper.ConsignmentExportCheckReq(con,
                        ConsignmentExportCheckReqReason.BookingDateChanged, string.Empty,
                        idUser);
                }

                if (!con.ConsignmentBookingReference.Contains(bookingReference))
                    con.ConsignmentBookingReference = (con.ConsignmentBookingReference == string.Empty
                                                          ? ""
                                                          : con.ConsignmentBookingReference + " ") +
                                                      bookingReference;

                if (userIdTimeZone > 0)
                    con.ConsignmentBookingDateTimeIdTimeZone = userIdTimeZone;
            }

            // The manifest and its consignments are saved in one transaction, so they are
            // committed together.
            using (var trans = new esTransactionScope())
            {
                m.Save();
                conC.Save();

                trans.Complete();
            }

            return true;
        }

        /// <summary>
        /// Distinct ids of consignments on active links, leaving out Cancelled ones; other statuses
        /// such as CancelledWithdrawn are returned.
        /// </summary>
        public static List<long> GetIdConsignmentsInManifest(long idManifest)
        {
            var returnResult = new List<long>();
            var maConQ = new ManifestConsignmentQuery("q");
            var conQ = new ConsignmentQuery("q2");
            maConQ.Where(
                maConQ.IdManifest == idManifest,
                maConQ.ManifestConsignmentStatus == ManifestConsignmentStatus.Active.ToInt());
            maConQ.Select(maConQ.IdConsignment);
            conQ.Where(
                conQ.IdConsignment.In(maConQ),
                conQ.ConsignmentStatus != ConsignmentStatus.Cancelled.ToString());
            conQ.Select(conQ.IdConsignment);

            var conC = new ConsignmentCollection();
            conC.Load(conQ);
            foreach (Consignment con in conC)
                if (!returnResult.Contains(con.IdConsignment))
                    returnResult.Add(con.IdConsignment);
            return returnResult;
        }

        /// <summary>
        /// Distinct ticket ids from active links, skipping rows without an id.
        /// </summary>
        public static List<long> GetIdCustomerServiceTicketInManifest(long idManifest)
        {
            var returnResult = new List<long>();
            var crtC = new ManifestCustomerServiceTicketCollection();
            var crtQ = new ManifestCustomerServiceTicketQuery();
            crtQ.Where(
                crtQ.IdManifest == idManifest,
                crtQ.ManifestCustomerServiceTicketStatus ==
                ManifestCustomerServiceTicketStatus.Active.ToInt());
            crtC.Load(crtQ);

            foreach (ManifestCustomerServiceTicket crt in crtC)
                if (crt.IdCustomerServiceTicket.HasValue)
                    if (!returnResult.Contains(crt.IdCustomerServiceTicket.Value))
                        returnResult.Add(crt.IdCustomerServiceTicket.Value);
            return returnResult;
        }

        /// <summary>
        /// Distinct scan event ids from active links, skipping rows without an id.
        /// </summary>
        public static List<long> GetIdScanEventsInManifest(long idManifest)
        {
            var returnResult = new List<long>();
            var scanC = new ManifestScanEventCollection();
            var scanQ = new ManifestScanEventQuery();
            scanQ.Where(
                scanQ.IdManifest == idManifest,
                scanQ.ManifestScanEventStatus == ManifestScanEventStatus.Active.ToInt());
            scanC.Load(scanQ);

            foreach (ManifestScanEvent scanL in scanC)
                if (scanL.IdScanEvent.HasValue)
                    if (!returnResult.Contains(scanL.IdScanEvent.Value))
                        returnResult.Add(scanL.IdScanEvent.Value);
            return returnResult;
        }

        /// <summary>
        /// Links a runsheet to a consignment when its creator is an agent user and a current rate
        /// schedule offers an hours-based runsheet service. It stops as soon as any runsheet of the
        /// same client, user and date already has a link, read with WithNoLock off. The hourly item
        /// type is looked up by the names 'Hours', 'Hour' and 'Hourly' in that order, and the first
        /// match is used.
        /// </summary>
        public static void CheckForRunsheetManifestConsignmentLink(Manifest manifest)
        {
            if (manifest == null)
                return;
            if (manifest.ManifestType != ManifestType.Runsheet.ToInt())
                return;

            var q = new ManifestQuery();
            q.Where(
                q.IdClient == manifest.IdClient,
                q.ManifestCreatedIdUser == manifest.ManifestCreatedIdUser,
                q.ManifestType == ManifestType.Runsheet.ToInt(),
                q.ManifestDate == manifest.ManifestDate,
                q.ManifestIdConsignmentLink > 0
            );
            q.es.WithNoLock = false;

            if (q.GetRecordCount() > 0)
                return; //Link Already Exists;

            // Only users linked to an agent client can have their runsheet linked.
            var agentId = UserHelper.GetAgentIdClientUserLinkedTo(
                manifest.IdClient.GetValueOrDefault(DataHelper.INT_NULL),
                manifest.ManifestCreatedIdUser.GetValueOrDefault(DataHelper.INT_NULL));           
            if (agentId <= 0) return; //Not a valid Runsheet Creator;

            //Get Valid Rate Sheet For Agent - Tied to Operations Consignment;
            var itemTypeHourly = ItemTypeHelper.GetItemName(
                manifest.IdClient.GetValueOrDefault(DataHelper.INT_NULL),
                "Hours"); //Loads of Legacy Rate Sheet Working on Terms Serivce Types;
            if (itemTypeHourly == null)
            {
                itemTypeHourly = ItemTypeHelper.GetItemName(
                    manifest.IdClient.GetValueOrDefault(DataHelper.INT_NULL),
                    "Hour"); //Loads of Legacy Rate Sheet Working on Terms Serivce Types;
                if (itemTypeHourly == null)
                {
                    itemTypeHourly = ItemTypeHelper.GetItemName(
                        manifest.IdClient.GetValueOrDefault(DataHelper.INT_NULL),
                        "Hourly"); //Loads of Legacy Rate Sheet Working on Terms Serivce Types;
                    if (itemTypeHourly == null)
                        return; // no valid definition of hours found;
                }
            }

            var idItemTypeHourly = itemTypeHourly.IdItemType;

            // Rate schedules are the ones RateHelper lists as possible for the agent on the
            // manifest date; with none, nothing is linked.
            var activeRatePlans = RateHelper.GetListOfPossibleRateSchedules(
                manifest.IdClient.GetValueOrDefault(DataHelper.INT_NULL), agentId, manifest.ManifestDate);

            if (activeRatePlans.Count <= 0)
                return;
            // For each schedule with a source schedule, a match is an active service type in an
            // active 'runsheet' service level whose title starts with 'Hour' or that has a row
            // using the hourly item type. The first match sets a missing departure time from the
            // start time, or the current UTC time, saves it, links the manifest and returns.
            foreach (var r in activeRatePlans)
            {
                if (r.RateScheduleToRateFrom == null) continue;
                //Agents can select any valid Item Definition Type to use for Hours (provided the service is defined as required) - no better option available;
                var rateServiceTypeQuery = new RateServiceTypeQuery("q2");
                var rateServiceTypeRowQuery = new RateServiceTypeRowQuery("q4");
                var rateServiceLevelQuery = new RateServiceLevelQuery("q5");
                rateServiceLevelQuery.Where(
                    rateServiceLevelQuery.IdRateSchedule == r.RateScheduleToRateFrom.IdRateSchedule,
                    rateServiceLevelQuery.RateServiceLevelTitle == "runsheet",
                    rateServiceLevelQuery.RateServiceLevelStatus ==
                    RateServiceLevelStatus.Active.ToInt()
                );
                rateServiceLevelQuery.Select(rateServiceLevelQuery.IdRateServiceLevel);
                rateServiceTypeRowQuery.Select(rateServiceTypeRowQuery.IdRateServiceType);
                rateServiceTypeRowQuery.Where(
                    rateServiceTypeRowQuery.IdItemType == idItemTypeHourly
                );

                rateServiceTypeQuery.Where(
                    rateServiceTypeQuery.IdRateSchedule == r.RateScheduleToRateFrom.IdRateSchedule,
                    rateServiceTypeQuery.IdRateServiceLevel.In(rateServiceLevelQuery),
                    rateServiceTypeQuery.Or(
                        rateServiceTypeQuery.RateServiceTypeTitle.Like("Hour%"),
                        rateServiceTypeQuery.IdRateServiceType.In(rateServiceTypeRowQuery)
                    ),
                    rateServiceTypeQuery.RateServiceTypeStatus == RateServiceTypeStatus.Active.ToInt()
                );
                if (rateServiceTypeQuery.GetRecordCount() > 0)
                {
                    //Update To Metric Data Entry to Use - Or Save New One After 'Start' Service Completed on Device (prior to new Con Generation;
                    if (!manifest.ManifestDepartureTime.HasValue)
                    {
                        var hookStarData = UserDailySummaryHelper.GetUserStartTime(
                            manifest.IdClient.GetValueOrDefault(DataHelper.INT_NULL),
                            manifest.ManifestCreatedIdUser.GetValueOrDefault(DataHelper.INT_NULL),
                            manifest.ManifestDate);
                        var hookStart = hookStarData.Value.GetValueOrDefault(DateTime.UtcNow);
                        manifest.ManifestDepartureTime = hookStart;
                        manifest.Save();
                    }

                    // LinkManifestToConsignment receives an empty consignment list and the
                    // manifest creator as the user.
                    ConsignmentHelper.LinkManifestToConsignment(manifest.IdManifest,
                        manifest.IdClient.GetValueOrDefault(DataHelper.INT_NULL),
                        new List<long>(),
                        manifest.ManifestCreatedIdUser.GetValueOrDefault(DataHelper.INT_NULL));
                    return;
                }
            }
        }

        /// <summary>
        /// Sums the base and additional service totals of agent prices for consignments the agent
        /// delivered on one local day. dateTime is read as a time in the client's zone and
        /// converted to UTC to start a 24-hour window. Only Complete, LeftAsInstructed,
        /// SignedOnPaper, Rejected and Short PODs count, and only non-deleted prices of the four
        /// listed types.
        /// </summary>
        internal static decimal GetDaysBaseTotalsForDriver(long idConsignment, DateTime dateTime, long agentIdClient, long idClient)
        {
            dateTime = dateTime.ConvertTimeToUtc(new ClientHelper().GetClientTimeZone(idClient));

            var podIdCQ = new ConsignmentPodQuery();
            podIdCQ.Select(podIdCQ.IdConsignment);

            podIdCQ.Where(
                podIdCQ.ConsignmentPodDate >= dateTime,
                podIdCQ.ConsignmentPodDate < dateTime.AddDays(1),
                podIdCQ.ConsignmentPodAgentIdClient == agentIdClient,
                podIdCQ.Or(
                    podIdCQ.ConsignmentPodType == PodTypes.Complete.ToString(),
                    podIdCQ.ConsignmentPodType == PodTypes.LeftAsInstructed.ToString(),
                    podIdCQ.ConsignmentPodType == PodTypes.SignedOnPaper.ToString(),
                    podIdCQ.ConsignmentPodType == PodTypes.Rejected.ToString(),
                    podIdCQ.ConsignmentPodType == PodTypes.Short.ToString()
                )
            );

            var priceCQ = new PriceQuery("q5");
            priceCQ.Where(
                priceCQ.PriceForeignID.In(podIdCQ),
                priceCQ.PriceDataTable == PriceDataTable.Consignment.ToInt(),
                priceCQ.PriceStatus != PriceStatus.Deleted.ToInt(),
                priceCQ.CustomerAgentLimit == CustomerAgentLimit.Agent.ToInt(),
                priceCQ.CustomerAgentIdClient == agentIdClient,
                priceCQ.Or(
                    priceCQ.PriceType == PriceType.ConsignmentServiceDelivery.ToInt(),
                    priceCQ.PriceType == PriceType.ConsignmentManualAgent.ToInt(),
                    priceCQ.PriceType == PriceType.ConsignmentServicePickup.ToInt(),
                    priceCQ.PriceType == PriceType.ConsignmentServicePickupDelivery.ToInt()
                )
            );
            priceCQ.Select(
                priceCQ.PriceBaseTotal.Sum().As("Total"),
                priceCQ.PriceAdditionalServiceTotal.Sum().As("TotalAS")
            );

            var priceC = new PriceCollection();
            priceC.Load(priceCQ);

            if (priceC.Count > 0)
            {
                // The two sums come back in one aggregate row read through the aliases Total and
                // TotalAS, each falling back to zero; with no row at all zero is returned.
                var v1 = (decimal) priceC[0].GetColumn("Total", DataHelper.DECIMAL_ZERO);
                var v2 = (decimal) priceC[0].GetColumn("TotalAS", DataHelper.DECIMAL_ZERO);
                return v1 + v2;
            }

            return DataHelper.DECIMAL_ZERO;
        }

        /// <summary>
        /// Per-consignment results of DiscoverMelterixMetroCountsForWeighting, each map keyed by
        /// consignment id. The count maps hold summed PriceDetailDescriptionQty and appear only
        /// when positive; the charge maps hold ConsignmentExtraChargeUnits of the first qualifying
        /// charge.
        /// </summary>
        private class DiscoverMelterixMetroCountsForWeightingDto
        {
            /// <summary>
            /// podLookup groups the day's POD records by consignment; the weighting methods remove
            /// entries as they score them, so after a call it holds only consignments that were not
            /// scored.
            /// </summary>
            public Dictionary<long, List<ConsignmentPod>> podLookup = new Dictionary<long, List<ConsignmentPod>>();
            public Dictionary<long, int> idConContainsPallet = new Dictionary<long, int>();
            public Dictionary<long, int> idConContainsPallet2 = new Dictionary<long, int>();
            public Dictionary<long, int> idConContainsPallet3 = new Dictionary<long, int>();
            public Dictionary<long, int> idConContainsPallet4 = new Dictionary<long, int>();
            public Dictionary<long, int> idConContainsPallet5 = new Dictionary<long, int>();
            public Dictionary<long, int> idConContainsPallet6 = new Dictionary<long, int>();
            public Dictionary<long, int> idConContainsSkids = new Dictionary<long, int>();
            public Dictionary<long, int> idConContainsOversized = new Dictionary<long, int>();
            public Dictionary<long, decimal> idConContainsDemurrage = new Dictionary<long, decimal>();
            public Dictionary<long, decimal> idConContainsHandunload = new Dictionary<long, decimal>();
            /// <summary>
            /// idConWithPOD lists each POD consignment once in first-seen order and drives every IN
            /// filter in the discovery step and in both weighting methods.
            /// </summary>
            public List<long> idConWithPOD = new List<long>();
        }
    }
}
