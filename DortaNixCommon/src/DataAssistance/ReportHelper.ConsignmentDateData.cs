/*
 * Builds the per-day consignment data for one client's report summary, where the day is either the
 * consignment date or the customer invoice date. A consignment-id subquery is built first and
 * reused as an IN filter, so every later load covers the same set of consignments. Those loads
 * fill lookups keyed by consignment id: pickup PODs, device assignments, agent maps, prices, from
 * and to linehaul zone titles, and scan events. The consignments are then reloaded with their
 * active row summaries prefetched, and all of it goes to UpdateReportConsignmentSummaryData along
 * with the caller's caches.
 */
using BusinessObjects;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Web;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public partial class ReportHelper
    {
        /// <summary>
        /// Both date modes cover the whole calendar day of date: any time of day is dropped, so a
        /// value at 14:30 gives the range from that midnight up to, but not including, the next
        /// midnight. The caches, lookups and fullList are not read or changed here. They are only
        /// forwarded to UpdateReportConsignmentSummaryData at the end.
        /// </summary>
        private static void PopulateConsignmentDateData(long idClient, DateTime date,
          ReportConsignmentSummaryDataCollection collCache, ReportConsignmentSummaryDataRowCollection collCacheRows, Dictionary<string, ReportConsignmentSummaryData> cachedLookup,
             Dictionary<long, Dictionary<string, ReportConsignmentSummaryDataRow>> cachedRowLookup, List<ReportSummaryConsignmentDataHelperDto> fullList, PopulateConsignmentDateDataType dateType)
        {
            DateTime fromDateUTC = DateTimeExtensions.ConvertTimeToUtc(date.Date, new ClientHelper().GetClientTimeZone(idClient));

            // The "q" alias matters because this query is later nested inside other queries. After
            // Select(IdConsignment) it works only as a subquery of consignment ids and is never
            // loaded itself.
            ConsignmentQuery con = new ConsignmentQuery("q");
            // For consignment-date mode, the set is the client's consignments dated on the day
            // that are not Cancelled or CancelledWithdrawn and have no LinkedIdManifest.
            if (dateType == PopulateConsignmentDateDataType.ConsignmentDate)
            {
                con.Where
                (
                    con.IdClient == idClient,
                    con.ConsignmentDate >= date.Date,
                    con.ConsignmentDate < date.Date.AddDays(1),
                    con.ConsignmentStatus != ConsignmentStatus.Cancelled.ToString(),
                    con.ConsignmentStatus != ConsignmentStatus.CancelledWithdrawn.ToString(),
                    con.LinkedIdManifest.IsNull()
                );
            }
            else
            {
                // For invoice-date mode, the consignment set is found through three nested
                // subqueries. First come the client's non-deleted customer service invoices dated
                // on the day. Next come the price ids on their non-deleted detail lines. Last,
                // PriceForeignID is taken from those prices that are invoiced, invoice-locked or
                // pending invoice and of a customer consignment type.
                InvoiceQuery invQuery = new InvoiceQuery("query2");
                invQuery.Select(invQuery.IdInvoice);
                // Every query here sets es.WithNoLock to false, so its reads are not issued with a
                // NOLOCK hint.
                invQuery.es.WithNoLock = false;
                invQuery.Where
                (
                    invQuery.IdClient == idClient,
                     invQuery.InvoiceDate >= date.Date,
                    invQuery.InvoiceDate < date.Date.AddDays(1),
                    invQuery.InvoiceType == (int)InvoiceType.CustomerInvoiceServiceType,
                    invQuery.InvoiceStatus != (int)InvoiceStatus.Deleted
                );

                InvoiceDetailQuery invDetQuery = new InvoiceDetailQuery("query3");
                invDetQuery.Where(invDetQuery.IdInvoice.In(invQuery), invDetQuery.InvoiceDetailStatus != (int)InvoiceDetailStatus.Deleted);
                invDetQuery.Select(invDetQuery.IdPrice);
                invDetQuery.es.WithNoLock = false;

                PriceQuery priQuery = new PriceQuery("query4");
                priQuery.Where
                (
                    priQuery.IdPrice.In(invDetQuery),
                    priQuery.Or(priQuery.PriceStatus == (int)PriceStatus.Invoiced, priQuery.PriceStatus == (int)PriceStatus.InvoiceLocked, priQuery.PriceStatus == (int)PriceStatus.PendingInvoice),
                    priQuery.Or(priQuery.PriceType == (int)PriceType.ConsignmentServiceCustomer, priQuery.PriceType == (int)PriceType.ConsignmentManualCustomer)
                );
                priQuery.es.WithNoLock = false;
                priQuery.Select(priQuery.PriceForeignID);

                // The date is not checked on the consignment itself here. A consignment belongs to
                // the day only through a qualifying price on an invoice dated that day, whenever
                // the consignment was created.
                con.Where
                (
                    con.IdClient == idClient,
                    con.ConsignmentStatus != ConsignmentStatus.Cancelled.ToString(),
                    con.ConsignmentStatus != ConsignmentStatus.CancelledWithdrawn.ToString(),
                    con.LinkedIdManifest.IsNull(),
                    con.IdConsignment.In(priQuery)
                );
            }

            con.Select(con.IdConsignment);

            ConsignmentPodQuery cpQuery = new ConsignmentPodQuery();
            // Only POD records that are not deleted and are flagged as pickup-related count.
            // Distinct yields each consignment id once, however many such PODs it has.
            cpQuery.Where(cpQuery.IdConsignment.In(con), cpQuery.ConsignmentPodStatus != (int)ConsignmentPodStatus.Deleted, cpQuery.ConsignmentPodPickupRelated == true);
            cpQuery.Select(cpQuery.IdConsignment.Distinct());
            cpQuery.es.WithNoLock = false;
            ConsignmentPodCollection consignmentPODCollection = new ConsignmentPodCollection();
            cpQuery.es.WithNoLock = false;
            consignmentPODCollection.Load(cpQuery);
            List<long> consignmentsWithPickupPOD = new List<long>();
            foreach (ConsignmentPod consignmentPOD in consignmentPODCollection)
            {
                // A null IdConsignment is stored as 0, so 0 can appear in the list. The list only
                // records which consignments have a pickup POD.
                consignmentsWithPickupPOD.Add(consignmentPOD.IdConsignment ?? 0);
            }

            Dictionary<long, List<ConsignmentOnDevice>> ConsignmentOnDeviceDictionary = new Dictionary<long, List<ConsignmentOnDevice>>();
            ConsignmentOnDeviceQuery cvQuery = new ConsignmentOnDeviceQuery();
            cvQuery.es.WithNoLock = false;
            // Only device rows with an assigned user are loaded. Because they are ordered newest
            // first, each consignment's list starts with its most recent assignment.
            cvQuery.Where(cvQuery.IdConsignment.In(con), cvQuery.IdClient == idClient, cvQuery.IdUser.IsNotNull());
            ConsignmentOnDeviceCollection cvColl = new ConsignmentOnDeviceCollection();
            cvQuery.OrderBy(cvQuery.DateCreated.Descending);
            cvColl.Load(cvQuery);
            foreach (ConsignmentOnDevice cv in cvColl)
            {
                // A null IdConsignment is grouped under key 0, together with any other null ids.
                if (!ConsignmentOnDeviceDictionary.ContainsKey(cv.IdConsignment ?? 0))
                {
                    ConsignmentOnDeviceDictionary.Add(cv.IdConsignment ?? 0, new List<ConsignmentOnDevice>());
                }
                ConsignmentOnDeviceDictionary[cv.IdConsignment ?? 0].Add(cv);
            }

            Dictionary<long, List<ConsignmentAgentMap>> ConsigmentAgentMapDictionary = new Dictionary<long, List<ConsignmentAgentMap>>();
            ConsignmentAgentMapQuery camQuery = new ConsignmentAgentMapQuery();
            camQuery.es.WithNoLock = false;
            // Agent maps are matched on ParentIdConsignment and the parent client, so the lookup
            // is keyed by this client's consignment. The descending order on creation time puts
            // the newest map first in each list.
            camQuery.Where(camQuery.ParentIdConsignment.In(con), camQuery.IdClientParent == idClient);
            ConsignmentAgentMapCollection camColl = new ConsignmentAgentMapCollection();
            camQuery.OrderBy(camQuery.ConsignmentAgentMapCreated.Descending);
            camColl.Load(camQuery);
            foreach (ConsignmentAgentMap cam in camColl)
            {
                if (!ConsigmentAgentMapDictionary.ContainsKey(cam.ParentIdConsignment ?? 0))
                {
                    ConsigmentAgentMapDictionary.Add(cam.ParentIdConsignment ?? 0, new List<ConsignmentAgentMap>());
                }
                ConsigmentAgentMapDictionary[cam.ParentIdConsignment ?? 0].Add(cam);
            }

            Dictionary<long, List<Price>> PriceCollectionDictionary = new Dictionary<long, List<Price>>();
            // Consignment-date mode loads every consignment-table price for the set whose status
            // is invoiced, invoice-locked or pending invoice. It does not filter by price type.
            if (dateType == PopulateConsignmentDateDataType.ConsignmentDate)
            {
                PriceQuery priceQuery = new PriceQuery();
                priceQuery.es.WithNoLock = false;
                priceQuery.Where
                (
                    priceQuery.PriceForeignID.In(con),
                    priceQuery.PriceDataTable == (int)PriceDataTable.Consignment,
                    priceQuery.Or(priceQuery.PriceStatus == (int)PriceStatus.Invoiced, priceQuery.PriceStatus == (int)PriceStatus.InvoiceLocked, priceQuery.PriceStatus == (int)PriceStatus.PendingInvoice)
                );

                // The prefetch loads each price's PriceDetail collection in the same round trip.
                // Its Where has to repeat the parent price filter through the pQuery alias;
                // otherwise the details would be fetched for a different set of prices than the
                // parents.
                PriceDetailQuery pddQuery = priceQuery.Prefetch<PriceDetailQuery>(Price.Prefetch_PriceDetailCollectionByIdPrice);
                PriceQuery pQuery = pddQuery.GetQuery<PriceQuery>();
                pQuery.es.WithNoLock = false;
                pddQuery.Where
                (
                    pQuery.PriceForeignID.In(con),
                    pQuery.PriceDataTable == (int)PriceDataTable.Consignment,
                    pQuery.Or(pQuery.PriceStatus == (int)PriceStatus.Invoiced, pQuery.PriceStatus == (int)PriceStatus.InvoiceLocked, pQuery.PriceStatus == (int)PriceStatus.PendingInvoice)
                );
                pddQuery.es.WithNoLock = false;

                PriceCollection priceCollection = new PriceCollection();
                // The descending order on creation date means each consignment's price list, keyed
                // by PriceForeignID, holds its newest price first.
                priceQuery.OrderBy(priceQuery.PriceCreatedDate.Descending);
                priceCollection.Load(priceQuery);
                foreach (Price price in priceCollection)
                {
                    if (!PriceCollectionDictionary.ContainsKey(price.PriceForeignID ?? 0))
                    {
                        PriceCollectionDictionary.Add(price.PriceForeignID ?? 0, new List<Price>());
                    }
                    PriceCollectionDictionary[price.PriceForeignID ?? 0].Add(price);
                }
            }
            else
            {
                // Invoice-date mode fills the price lookup in two passes. The first pass takes the
                // customer consignment prices that sit on the day's customer invoices. The second
                // pass takes the consignment's other price types, whatever invoice they are on.
                PriceQuery priQuery = new PriceQuery();
                priQuery.es.WithNoLock = false;
                InvoiceQuery invQuery = new InvoiceQuery("query2");
                invQuery.Select(invQuery.IdInvoice);
                invQuery.es.WithNoLock = false;
                invQuery.Where
               (
                    invQuery.IdClient == idClient,
                    invQuery.InvoiceDate >= date.Date,
                    invQuery.InvoiceDate < date.Date.AddDays(1),
                    invQuery.InvoiceType == (int)InvoiceType.CustomerInvoiceServiceType,
                    invQuery.InvoiceStatus != (int)InvoiceStatus.Deleted
               );

                InvoiceDetailQuery invDetQuery = new InvoiceDetailQuery("query3");
                invDetQuery.Where(invDetQuery.IdInvoice.In(invQuery), invDetQuery.InvoiceDetailStatus != (int)InvoiceDetailStatus.Deleted);
                invDetQuery.Select(invDetQuery.IdPrice);
                invDetQuery.es.WithNoLock = false;

                // The filter is on IdPrice from the day's invoice detail lines, not on consignment
                // id. A customer price for a consignment in the set that was invoiced on another
                // day is therefore left out.
                priQuery.Where
                (
                    priQuery.IdPrice.In(invDetQuery),
                    priQuery.Or(priQuery.PriceStatus == (int)PriceStatus.Invoiced, priQuery.PriceStatus == (int)PriceStatus.InvoiceLocked, priQuery.PriceStatus == (int)PriceStatus.PendingInvoice),
                    priQuery.Or(priQuery.PriceType == (int)PriceType.ConsignmentServiceCustomer, priQuery.PriceType == (int)PriceType.ConsignmentManualCustomer)
                );

                // Separate invoice and detail subqueries, with their own aliases, are built for
                // the prefetch filter rather than reusing invQuery and invDetQuery. Their
                // conditions are the same as in the first pass.
                InvoiceQuery invQuery2 = new InvoiceQuery("query2B");
                invQuery2.Select(invQuery2.IdInvoice);
                invQuery2.Where
                (
                    invQuery2.IdClient == idClient,
                    invQuery2.InvoiceDate >= date.Date,
                    invQuery2.InvoiceDate < date.Date.AddDays(1),
                    invQuery2.InvoiceType == (int)InvoiceType.CustomerInvoiceServiceType,
                    invQuery2.InvoiceStatus != (int)InvoiceStatus.Deleted
                );
                invQuery2.es.WithNoLock = false;
                InvoiceDetailQuery invDetQuery2 = new InvoiceDetailQuery("query3B");
                invDetQuery2.Where(invDetQuery2.IdInvoice.In(invQuery2), invDetQuery2.InvoiceDetailStatus != (int)InvoiceDetailStatus.Deleted);
                invDetQuery2.Select(invDetQuery2.IdPrice);
                invDetQuery2.es.WithNoLock = false;

                // The details of the first-pass prices are prefetched, with the parent filter
                // repeated on the pQuery alias so each detail set matches its loaded price.
                PriceDetailQuery pddQuery = priQuery.Prefetch<PriceDetailQuery>(Price.Prefetch_PriceDetailCollectionByIdPrice);
                PriceQuery pQuery = pddQuery.GetQuery<PriceQuery>();
                pddQuery.Where
                (
                    pQuery.IdPrice.In(invDetQuery2),
                    pQuery.Or(pQuery.PriceStatus == (int)PriceStatus.Invoiced, pQuery.PriceStatus == (int)PriceStatus.InvoiceLocked, pQuery.PriceStatus == (int)PriceStatus.PendingInvoice),
                    pQuery.Or(pQuery.PriceType == (int)PriceType.ConsignmentServiceCustomer, pQuery.PriceType == (int)PriceType.ConsignmentManualCustomer)
                );
                pddQuery.es.WithNoLock = false;

                PriceCollection priceCollection = new PriceCollection();
                priQuery.OrderBy(priQuery.PriceCreatedDate.Descending);
                priceCollection.Load(priQuery);
                decimal priceGrandTotal = 0;
                // Each customer price is appended to its consignment's list under PriceForeignID,
                // and a null id becomes key 0.
                foreach (Price price in priceCollection)
                {
                    if (!PriceCollectionDictionary.ContainsKey(price.PriceForeignID ?? 0))
                    {
                        PriceCollectionDictionary.Add(price.PriceForeignID ?? 0, new List<Price>());
                    }
                    PriceCollectionDictionary[price.PriceForeignID ?? 0].Add(price);
                    priceGrandTotal = priceGrandTotal + price.PriceGrandTotal;
                }

                // The second pass reassigns priQuery to a new query, so the filter and prefetch of
                // the first pass do not carry over. It excludes both customer consignment price
                // types, so no price loaded in the first pass can be loaded again.
                priQuery = new PriceQuery();
                priQuery.es.WithNoLock = false;
                priQuery.Where
                (
                    priQuery.PriceForeignID.In(con),
                    priQuery.PriceDataTable == (int)PriceDataTable.Consignment,
                     priQuery.PriceType != (int)PriceType.ConsignmentManualCustomer,
                     priQuery.PriceType != (int)PriceType.ConsignmentServiceCustomer,
                    priQuery.Or(priQuery.PriceStatus == (int)PriceStatus.Invoiced, priQuery.PriceStatus == (int)PriceStatus.InvoiceLocked, priQuery.PriceStatus == (int)PriceStatus.PendingInvoice)
                );

                pddQuery = priQuery.Prefetch<PriceDetailQuery>(Price.Prefetch_PriceDetailCollectionByIdPrice);
                pQuery = pddQuery.GetQuery<PriceQuery>();
                pddQuery.Where
                (
                    pQuery.PriceForeignID.In(con),
                    pQuery.PriceDataTable == (int)PriceDataTable.Consignment,
                    pQuery.PriceType != (int)PriceType.ConsignmentManualCustomer,
                    pQuery.PriceType != (int)PriceType.ConsignmentServiceCustomer,
                    pQuery.Or(pQuery.PriceStatus == (int)PriceStatus.Invoiced, pQuery.PriceStatus == (int)PriceStatus.InvoiceLocked, pQuery.PriceStatus == (int)PriceStatus.PendingInvoice)
                );
                pddQuery.es.WithNoLock = false;
                priceCollection = new PriceCollection();
                priQuery.OrderBy(priQuery.PriceCreatedDate.Descending);
                priceCollection.Load(priQuery);
                // Second-pass prices go onto the same lists. A consignment with two customer
                // prices and one other price ends up with the two customer prices, newest first,
                // followed by the other price; the list is not in date order overall.
                foreach (Price price in priceCollection)
                {
                    if (!PriceCollectionDictionary.ContainsKey(price.PriceForeignID ?? 0))
                    {
                        PriceCollectionDictionary.Add(price.PriceForeignID ?? 0, new List<Price>());
                    }
                    PriceCollectionDictionary[price.PriceForeignID ?? 0].Add(price);
                }
            }

            Dictionary<long, string> FromZoneTitleDictionary = new Dictionary<long, string>();
            Dictionary<long, string> ToZoneTitleDictionary = new Dictionary<long, string>();
            // Zone titles are resolved only against the client's linehaul master zone.
            // idmasterZone is also reused below to turn scan locations into zone names.
            string linehaulMasterZoneName = ZoneHelper.GetLinehaulZoneMasterName(idClient);
            long idmasterZone = ZoneHelper.GetIdMasterZone(idClient, linehaulMasterZoneName);
            ConsignmentZoneValuesQuery cvvQuery = new ConsignmentZoneValuesQuery("q1");
            ZoneQuery zoneQ = new ZoneQuery("q2");
            cvvQuery.Where(cvvQuery.IdConsignment.In(con));
            // The zone-master condition sits in the LEFT JOIN's ON clause rather than in a WHERE.
            // Every consignment-zone row still comes back, and ZoneTitle is empty when the from
            // zone does not belong to the linehaul master.
            cvvQuery.LeftJoin(zoneQ).On(cvvQuery.FromIdZone == zoneQ.IdZone, zoneQ.IdZoneMaster == idmasterZone);
            cvvQuery.Select(cvvQuery.IdConsignment, zoneQ.ZoneTitle);
            ConsignmentZoneValuesCollection cvvColl = new ConsignmentZoneValuesCollection();
            cvvQuery.es.WithNoLock = false;
            cvvColl.Load(cvvQuery);
            foreach (ConsignmentZoneValues cvv in cvvColl)
            {
                // GetColumn falls back to string.Empty when the joined title is absent. Such rows
                // are skipped, so a consignment with no linehaul from zone gets no entry at all
                // rather than an empty one.
                string ZoneName = (string)cvv.GetColumn("ZoneTitle", string.Empty);

                // If a consignment has several zone-value rows, the first one loaded with a
                // non-empty title wins, and later titles for it are ignored.
                if (!FromZoneTitleDictionary.ContainsKey(cvv.IdConsignment ?? 0) && ZoneName != string.Empty)
                {
                    FromZoneTitleDictionary.Add(cvv.IdConsignment ?? 0, ZoneName);
                }
            }

            // The same lookup is done again for the to zone, with new query objects joined on
            // ToIdZone instead of FromIdZone.
            cvvQuery = new ConsignmentZoneValuesQuery("q1");
            zoneQ = new ZoneQuery("q2");
            cvvQuery.Where(cvvQuery.IdConsignment.In(con));
            cvvQuery.LeftJoin(zoneQ).On(cvvQuery.ToIdZone == zoneQ.IdZone, zoneQ.IdZoneMaster == idmasterZone);
            cvvQuery.Select(cvvQuery.IdConsignment, zoneQ.ZoneTitle);
            cvvColl = new ConsignmentZoneValuesCollection();
            cvvQuery.es.WithNoLock = false;
            cvvColl.Load(cvvQuery);
            foreach (ConsignmentZoneValues cvv in cvvColl)
            {
                string ZoneName = (string)cvv.GetColumn("ZoneTitle", string.Empty);

                if (!ToZoneTitleDictionary.ContainsKey(cvv.IdConsignment ?? 0) && ZoneName != string.Empty)
                {
                    ToZoneTitleDictionary.Add(cvv.IdConsignment ?? 0, ZoneName);
                }
            }

            // Scan events are grouped by consignment, zone name and scan type. Each group holds
            // the distinct scan values recorded for that combination.
            Dictionary<string, List<String>> ScanEventDictionary = new Dictionary<string, List<String>>();
            ScanEventQuery seQuery = new ScanEventQuery("q11");
            seQuery.Where(seQuery.IdClient == idClient, seQuery.IdConsignment.In(con));
            ScanEventCollection seCollection = new ScanEventCollection();
            seCollection.Load(seQuery);

            foreach (ScanEvent se in seCollection)
            {
                // ConfirmZoneName is called once for each scan event, to map its ScanLocation to a
                // name under the linehaul master zone.
                string ZoneName = ZoneHelper.ConfirmZoneName(idClient, idmasterZone, se.ScanLocation);
                // The key is consignment id, zone name and scan type, separated by underscores.
                // Consignment 1042 scanned in zone North gives a key beginning "1042_North_" and
                // ending in the scan type, and a null consignment id gives a key beginning "0_".
                string key = string.Format("{0}_{1}_{2}", se.IdConsignment ?? 0, ZoneName, se.ScanType);
                if (!ScanEventDictionary.ContainsKey(key))
                {
                    ScanEventDictionary.Add(key, new List<string>());
                }

                List<String> value = ScanEventDictionary[key];
                // Repeated scans of the same value under one key are stored once, so each list
                // holds unique values in first-seen order.
                if (!value.Contains(se.ScanValue))
                {
                    value.Add(se.ScanValue);
                }
            }

            // A fresh consignment query is needed because the earlier con only selected
            // IdConsignment and was embedded in the queries above. The same day filters are
            // rebuilt here, for the full load that follows.
            con = new ConsignmentQuery("q");
            if (dateType == PopulateConsignmentDateDataType.ConsignmentDate)
            {
                con.Where
                (
                    con.IdClient == idClient,
                    con.ConsignmentDate >= date.Date,
                    con.ConsignmentDate < date.Date.AddDays(1),
                    con.ConsignmentStatus != ConsignmentStatus.Cancelled.ToString(),
                    con.ConsignmentStatus != ConsignmentStatus.CancelledWithdrawn.ToString(),
                    con.LinkedIdManifest.IsNull()
                );
            }
            else
            {
                InvoiceQuery invQuery = new InvoiceQuery("query2");
                invQuery.Select(invQuery.IdInvoice);
                invQuery.es.WithNoLock = false;
                invQuery.Where
                (
                    invQuery.IdClient == idClient,
                     invQuery.InvoiceDate >= date.Date,
                    invQuery.InvoiceDate < date.Date.AddDays(1),
                    invQuery.InvoiceType == (int)InvoiceType.CustomerInvoiceServiceType,
                    invQuery.InvoiceStatus != (int)InvoiceStatus.Deleted
                );

                InvoiceDetailQuery invDetQuery = new InvoiceDetailQuery("query3");
                invDetQuery.Where(invDetQuery.IdInvoice.In(invQuery), invDetQuery.InvoiceDetailStatus != (int)InvoiceDetailStatus.Deleted);
                invDetQuery.Select(invDetQuery.IdPrice);
                invDetQuery.es.WithNoLock = false;

                PriceQuery priQuery = new PriceQuery("query4");
                priQuery.Where
                (
                    priQuery.IdPrice.In(invDetQuery),
                    priQuery.Or(priQuery.PriceStatus == (int)PriceStatus.Invoiced, priQuery.PriceStatus == (int)PriceStatus.InvoiceLocked, priQuery.PriceStatus == (int)PriceStatus.PendingInvoice),
                    priQuery.Or(priQuery.PriceType == (int)PriceType.ConsignmentServiceCustomer, priQuery.PriceType == (int)PriceType.ConsignmentManualCustomer)
                );
                priQuery.es.WithNoLock = false;
                priQuery.Select(priQuery.PriceForeignID);

                con.Where
                (
                    con.IdClient == idClient,
                    con.ConsignmentStatus != ConsignmentStatus.Cancelled.ToString(),
                    con.ConsignmentStatus != ConsignmentStatus.Cancelled.ToString(),
                    con.ConsignmentStatus != ConsignmentStatus.CancelledWithdrawn.ToString(),
                    con.LinkedIdManifest.IsNull(),
                    con.IdConsignment.In(priQuery)
                );
            }

            // The prefetch loads each consignment's row summaries together with the consignments.
            // Its Where repeats the consignment filter on the cQuery alias, so the summaries
            // belong to the same consignments, and it adds a condition that keeps only Active row
            // summaries.
            ConsignmentRowSummaryQuery cisQuery = con.Prefetch<ConsignmentRowSummaryQuery>(Consignment.Prefetch_ConsignmentRowSummaryCollectionByIdConsignment);
            ConsignmentQuery cQuery = cisQuery.GetQuery<ConsignmentQuery>();

            if (dateType == PopulateConsignmentDateDataType.ConsignmentDate)
            {
                cisQuery.Where
                (
                    cQuery.IdClient == idClient,
                    cQuery.ConsignmentDate >= date.Date,
                    cQuery.ConsignmentDate < date.Date.AddDays(1),
                    cQuery.ConsignmentStatus != ConsignmentStatus.Cancelled.ToString(),
                    cQuery.ConsignmentStatus != ConsignmentStatus.CancelledWithdrawn.ToString(),
                    cQuery.LinkedIdManifest.IsNull(),
                    cisQuery.ConsignmentRowSummaryStatus == (int)ConsignmentItemStatus.Active
                );
            }
            else
            {
                // These invoice, detail and price subqueries carry their own "…1" aliases, because
                // the prefetch query tree is separate from the consignment query built just above.
                InvoiceQuery invQuery = new InvoiceQuery("query21");
                invQuery.Select(invQuery.IdInvoice);
                invQuery.es.WithNoLock = false;
                invQuery.Where
                (
                    invQuery.IdClient == idClient,
                     invQuery.InvoiceDate >= date.Date,
                    invQuery.InvoiceDate < date.Date.AddDays(1),
                    invQuery.InvoiceType == (int)InvoiceType.CustomerInvoiceServiceType,
                    invQuery.InvoiceStatus != (int)InvoiceStatus.Deleted
                );

                InvoiceDetailQuery invDetQuery = new InvoiceDetailQuery("query31");
                invDetQuery.Where(invDetQuery.IdInvoice.In(invQuery), invDetQuery.InvoiceDetailStatus != (int)InvoiceDetailStatus.Deleted);
                invDetQuery.Select(invDetQuery.IdPrice);
                invDetQuery.es.WithNoLock = false;

                PriceQuery priQuery = new PriceQuery("query41");
                priQuery.Where
                (
                    priQuery.IdPrice.In(invDetQuery),
                    priQuery.Or(priQuery.PriceStatus == (int)PriceStatus.Invoiced, priQuery.PriceStatus == (int)PriceStatus.InvoiceLocked, priQuery.PriceStatus == (int)PriceStatus.PendingInvoice),
                    priQuery.Or(priQuery.PriceType == (int)PriceType.ConsignmentServiceCustomer, priQuery.PriceType == (int)PriceType.ConsignmentManualCustomer)
                );
                priQuery.es.WithNoLock = false;
                priQuery.Select(priQuery.PriceForeignID);

                cisQuery.Where
                (
                    cQuery.IdClient == idClient,
                    cQuery.ConsignmentStatus != ConsignmentStatus.Cancelled.ToString(),
                    cQuery.ConsignmentStatus != ConsignmentStatus.CancelledWithdrawn.ToString(),
                    cQuery.LinkedIdManifest.IsNull(),
                    cQuery.IdConsignment.In(priQuery),
                    cisQuery.ConsignmentRowSummaryStatus == (int)ConsignmentItemStatus.Active
                );
            }

            // Only these columns are loaded. Any other Consignment property read later by
            // UpdateReportConsignmentSummaryData would have no value from this load.
            con.Select
            (
                    con.IdConsignment,
                    con.IdClient,
                    con.ConsignmentDate,
                    con.ConsignmentPickupBookingTime,
                    con.ConsignmentPickupCompleteDate,
                    con.ConsignExpectedDeliveryDate,
                    con.ConsignmentBookingDateTime,
                    con.ConsignmentDeliveryFirstCompleteDate,
                    con.ConsignExpectedFirstScanDate,
                    con.ConsignmentFirstScansCompletedDate,
                    con.ConsignmentHasHadShortDel,
                    con.ConsignmentCustomerGrandTotal,
                    con.ConsignmentSupplierGrandTotal,
                    con.ConsignmentCustomerTaxTotal,
                    con.ConsignmentSupplierTaxTotal,
                    con.ConsignmentCustomerLevyTotal,
                    con.ConsignmentSupplierLevyTotal,
                    con.ConsignmentCustomerAdditionalServiceTotal,
                    con.ConsignmentSupplierAdditionalServiceTotal,
                    con.ConsignmentCustomerBaseTotal,
                    con.ConsignmentSupplierBaseTotal,
                    con.ConsignCustomerIdClient,
                    con.HeadportFromIdZone,
                    con.HeadportToIdZone,
                    con.ConsignmentTotalWeight,
                    con.ConsignmentTotalCubic,
                    con.ConsignmentTotalQty,
                    con.ConsignmentStatus
            );

            ConsignmentCollection consignmentCollection = new ConsignmentCollection();
            con.es.WithNoLock = false;
            // One load brings in the consignments with the selected columns and, through the
            // prefetch, their active row summaries.
            consignmentCollection.Load(con);

            // The load mode is mapped to the report's date type. CustomerInvoiceDate selects the
            // invoice type, and any other value keeps ConsignmentDate.
            ReportSummaryDataTypeDate ci = ReportSummaryDataTypeDate.ConsignmentDate;
            if (dateType == PopulateConsignmentDateDataType.CustomerInvoiceDate)
            {
                ci = ReportSummaryDataTypeDate.CustomerInvoiceDate;
            }

            // The consignments and every lookup built above, keyed by consignment id (or by the
            // scan key), are passed together with the caller's caches and fullList. This method
            // reads none of these results back afterwards.
            UpdateReportConsignmentSummaryData
            (
                consignmentCollection,
                ci,
                date,
                consignmentsWithPickupPOD,
                idClient,
                ConsignmentOnDeviceDictionary,
                ConsigmentAgentMapDictionary,
                PriceCollectionDictionary,
                FromZoneTitleDictionary,
                ToZoneTitleDictionary,
                ScanEventDictionary,
                collCache,
                collCacheRows,
                cachedLookup,
                cachedRowLookup,
                fullList
            );
        }
    }
}
