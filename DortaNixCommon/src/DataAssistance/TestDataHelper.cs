/*
 * Picks a record id to run export rules and report templates against in tests. For each export
 * rule type it first probes one fixed id and returns it when that row exists. Otherwise it loads
 * the single newest matching row, mostly limited to the given client's consignments through a
 * shared subquery, and falls back to a hard-coded id when nothing matches. The report template
 * method maps each template type onto one of those export lookups or onto a fixed id. It then puts
 * the id into a parameter dictionary under the key name that template type uses, next to the
 * client id.
 */
using System.Collections.Generic;
using BusinessObjects;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public class TestDataHelper
    {
        /// <summary>
        /// Builds a query that selects only IdConsignment for the client's consignments. Most
        /// callers pass it to In(...), so a child row qualifies only when its consignment belongs
        /// to idClient. It has its own alias, different from the outer queries' aliases, so the two
        /// can be combined. The Consignments case uses it as the main query instead.
        /// </summary>
        private static ConsignmentQuery ConsignmentQuery(long idClient)
        {
            var consignmentQuery = new ConsignmentQuery("q2");
            consignmentQuery.Select(consignmentQuery.IdConsignment);
            consignmentQuery.Where(consignmentQuery.IdClient.Equal(idClient));
            return consignmentQuery;
        }

        /// <summary>
        /// Every case follows the same three steps in order: return the fixed id if that row
        /// exists, else return the newest matching row, else return a hard-coded fallback. The
        /// fallback is returned without checking that it exists. Rule types not listed here fall
        /// out of the switch and yield 0.
        /// </summary>
        public static long GetTestIdForExportTest(long idClient, ExportRuleType exportRuleType)
        {
            switch (exportRuleType)
            {
                case ExportRuleType.Pod:
                    {
                        //check specific id's
                        var testConsignmentPodQuery = new ConsignmentPodQuery();
                        // GetRecordCount only counts rows. This step tests whether the fixed id
                        // exists at all, and idClient plays no part in it.
                        testConsignmentPodQuery.Where(testConsignmentPodQuery.IdConsignmentPod.Equal(490134));
                        if (testConsignmentPodQuery.GetRecordCount() > 0)
                            return 490134;

                        var consignmentPodQuery = new ConsignmentPodQuery("q1");
                        // PageNumber 1 with PageSize 1 and descending order loads one row whose
                        // IdConsignment is the highest among the client's consignments. For
                        // example, if pods exist for consignments 10 and 12, a pod of consignment
                        // 12 is returned. When several pods share that consignment, the ordering
                        // does not pick between them.
                        consignmentPodQuery.es.PageNumber = 1;
                        consignmentPodQuery.es.PageSize = 1;
                        consignmentPodQuery.OrderBy(consignmentPodQuery.IdConsignment.Descending);
                        consignmentPodQuery.Where(consignmentPodQuery.IdConsignment.In(ConsignmentQuery(idClient)));
                        var consignmentPodCollection = new ConsignmentPodCollection();
                        consignmentPodCollection.Load(consignmentPodQuery);

                        if (consignmentPodCollection.Count > 0)
                            return consignmentPodCollection[0].IdConsignmentPod;

                        // Reached only when the fixed pod is absent and the client has no pods at
                        // all.
                        return 39;
                    }
                case ExportRuleType.ConsignmentStatusUpdates:
                    {
                        //check specific id's
                        var testConsignmentStatusChangeQuery = new ConsignmentStatusChangeQuery();
                        testConsignmentStatusChangeQuery.Where(testConsignmentStatusChangeQuery.IdConsignmentStatusChange.Equal(3344548));
                        if (testConsignmentStatusChangeQuery.GetRecordCount() > 0)
                            return 3344548;

                        var consignmentStatusChangeQuery = new ConsignmentStatusChangeQuery("q3");
                        consignmentStatusChangeQuery.es.PageNumber = 1;
                        consignmentStatusChangeQuery.es.PageSize = 1;
                        // Same paging pattern as the pod case. The order is by consignment, not by
                        // status change id, so this is a change on the client's most recent
                        // consignment that has changes.
                        consignmentStatusChangeQuery.OrderBy(consignmentStatusChangeQuery.IdConsignment.Descending);
                        consignmentStatusChangeQuery.Where(consignmentStatusChangeQuery.IdConsignment.In(ConsignmentQuery(idClient)));
                        var consignmentStatusChangeCollection = new ConsignmentStatusChangeCollection();
                        consignmentStatusChangeCollection.Load(consignmentStatusChangeQuery);

                        if (consignmentStatusChangeCollection.Count > 0)
                            return consignmentStatusChangeCollection[0].IdConsignmentStatusChange;

                        // Fallback when neither the fixed row nor any client row exists. The extra
                        // charge, image and scan cases below end the same way.
                        return 1;
                    }
                case ExportRuleType.ExtraCharges:
                    {
                        //check specific id's
                        var testConsignmentExtraChargeQuery = new ConsignmentExtraChargeQuery();
                        testConsignmentExtraChargeQuery.Where(testConsignmentExtraChargeQuery.IdConsignmentExtraCharge.Equal(20985));
                        if (testConsignmentExtraChargeQuery.GetRecordCount() > 0)
                            return 20985;

                        var consignmentExtraChargeQuery = new ConsignmentExtraChargeQuery("q4");
                        consignmentExtraChargeQuery.es.PageNumber = 1;
                        consignmentExtraChargeQuery.es.PageSize = 1;
                        consignmentExtraChargeQuery.OrderBy(consignmentExtraChargeQuery.IdConsignment.Descending);
                        consignmentExtraChargeQuery.Where(consignmentExtraChargeQuery.IdConsignment.In(ConsignmentQuery(idClient)));
                        var consignmentExtraChargeCollection = new ConsignmentExtraChargeCollection();
                        consignmentExtraChargeCollection.Load(consignmentExtraChargeQuery);

                        if (consignmentExtraChargeCollection.Count > 0)
                            return consignmentExtraChargeCollection[0].IdConsignmentExtraCharge;

                        return 1;
                    }
                case ExportRuleType.Images:
                    {
                        //check specific id's
                        var testConsignmentImageQuery = new ConsignmentImageQuery();
                        testConsignmentImageQuery.Where(testConsignmentImageQuery.IdConsignmentImage.Equal(470670));
                        if (testConsignmentImageQuery.GetRecordCount() > 0)
                            return 470670;

                        var consignmentImageQuery = new ConsignmentImageQuery("q5");
                        consignmentImageQuery.es.PageNumber = 1;
                        consignmentImageQuery.es.PageSize = 1;
                        consignmentImageQuery.OrderBy(consignmentImageQuery.IdConsignment.Descending);
                        consignmentImageQuery.Where(consignmentImageQuery.IdConsignment.In(ConsignmentQuery(idClient)));
                        var consignmentImageCollection = new ConsignmentImageCollection();
                        consignmentImageCollection.Load(consignmentImageQuery);

                        if (consignmentImageCollection.Count > 0)
                            return consignmentImageCollection[0].IdConsignmentImage;

                        return 1;
                    }
                case ExportRuleType.Runsheet:
                    {
                        //check specific id's
                        var testRunsheetQuery = new RunsheetQuery();
                        testRunsheetQuery.Where(testRunsheetQuery.IdRunsheet.Equal(74949));
                        if (testRunsheetQuery.GetRecordCount() > 0)
                            return 74949;

                        var runsheetQuery = new RunsheetQuery();
                        // Runsheets carry IdClient themselves, so no consignment subquery is
                        // needed. Ordering by IdRunsheet picks the client's newest runsheet.
                        runsheetQuery.Where(runsheetQuery.IdClient.Equal(idClient));
                        runsheetQuery.es.PageNumber = 1;
                        runsheetQuery.es.PageSize = 1;
                        runsheetQuery.OrderBy(runsheetQuery.IdRunsheet.Descending);
                        var runsheetCollection = new RunsheetCollection();
                        runsheetCollection.Load(runsheetQuery);

                        if (runsheetCollection.Count > 0)
                            return runsheetCollection[0].IdRunsheet;

                        return 11254;
                    }
                // Both scan rule types share this lookup and therefore always get the same id.
                case ExportRuleType.ScanData:
                case ExportRuleType.UnknownScans:
                    {
                        //check specific id's
                        var testScanEventQuery = new ScanEventQuery();
                        testScanEventQuery.Where(testScanEventQuery.IdScanEvent.Equal(478995));
                        if (testScanEventQuery.GetRecordCount() > 0)
                            return 478995;

                        var scanEventQuery = new ScanEventQuery("q8");
                        scanEventQuery.es.PageNumber = 1;
                        scanEventQuery.es.PageSize = 1;
                        // Orders by IdScanEvent rather than by consignment, so the newest scan
                        // across all the client's consignments wins.
                        scanEventQuery.OrderBy(scanEventQuery.IdScanEvent.Descending);
                        scanEventQuery.Where(scanEventQuery.IdConsignment.In(ConsignmentQuery(idClient)));
                        var scanEventCollection = new ScanEventCollection();
                        scanEventCollection.Load(scanEventQuery);

                        if (scanEventCollection.Count > 0)
                            return scanEventCollection[0].IdScanEvent;

                        return 1;
                    }
                case ExportRuleType.Manifest:
                    {
                        //check specific id's
                        var testManifestQuery = new ManifestQuery();
                        testManifestQuery.Where(testManifestQuery.IdManifest.Equal(58406));
                        if (testManifestQuery.GetRecordCount() > 0)
                            return 58406;

                        var manifestQuery = new ManifestQuery();
                        // Like runsheets, manifests are filtered on their own IdClient column.
                        manifestQuery.Where(manifestQuery.IdClient.Equal(idClient));
                        manifestQuery.es.PageNumber = 1;
                        manifestQuery.es.PageSize = 1;
                        manifestQuery.OrderBy(manifestQuery.IdManifest.Descending);
                        var manifestCollection = new ManifestCollection();
                        manifestCollection.Load(manifestQuery);

                        if (manifestCollection.Count > 0)
                            return manifestCollection[0].IdManifest;

                        return 1;
                    }
                case ExportRuleType.Consignments:
                    {
                        //check specific id's
                        var testConsignmentQuery = new ConsignmentQuery();
                        testConsignmentQuery.Where(testConsignmentQuery.IdConsignment.Equal(2296572));
                        if (testConsignmentQuery.GetRecordCount() > 0)
                            return 2296572;

                        // Reuses the helper query, which selects only IdConsignment. That is the
                        // only column read from the loaded row.
                        var consignmentQuery = ConsignmentQuery(idClient);
                        consignmentQuery.es.PageNumber = 1;
                        consignmentQuery.es.PageSize = 1;
                        consignmentQuery.OrderBy(consignmentQuery.IdConsignment.Descending);
                        var consignmentCollection = new ConsignmentCollection();
                        consignmentCollection.Load(consignmentQuery);

                        if (consignmentCollection.Count > 0)
                            return consignmentCollection[0].IdConsignment;

                        return 749;
                    }
                case ExportRuleType.EquipmentTransaction:
                    {
                        //check specific id's
                        var testEquipmentTransactionQuery = new EquipmentTransactionQuery();
                        testEquipmentTransactionQuery.Where(testEquipmentTransactionQuery.IdEquipmentTransaction.Equal(127));
                        if (testEquipmentTransactionQuery.GetRecordCount() > 0)
                            return 127;

                        // This query has no client filter, so it picks the newest equipment
                        // transaction of any client.
                        var equipmentTransactionQuery = new EquipmentTransactionQuery();
                        equipmentTransactionQuery.es.PageNumber = 1;
                        equipmentTransactionQuery.es.PageSize = 1;
                        equipmentTransactionQuery.OrderBy(equipmentTransactionQuery.IdEquipmentTransaction.Descending);
                        var equipmentTransactionCollection = new EquipmentTransactionCollection();
                        equipmentTransactionCollection.Load(equipmentTransactionQuery);

                        if (equipmentTransactionCollection.Count > 0)
                            return equipmentTransactionCollection[0].IdEquipmentTransaction;

                        return 1;
                    }
                case ExportRuleType.Invoice:
                    {
                        //check specific id's
                        var testInvoiceQuery = new InvoiceQuery();
                        // The probe id and the fallback are both 1. With no client filter below,
                        // the result is 1 whenever invoice 1 exists or the invoice table is empty.
                        testInvoiceQuery.Where(testInvoiceQuery.IdInvoice.Equal(1));
                        if (testInvoiceQuery.GetRecordCount() > 0)
                            return 1;

                        var invoiceQuery = new InvoiceQuery();
                        invoiceQuery.es.PageNumber = 1;
                        invoiceQuery.es.PageSize = 1;
                        invoiceQuery.OrderBy(invoiceQuery.IdInvoice.Descending);
                        var invoiceCollection = new InvoiceCollection();
                        invoiceCollection.Load(invoiceQuery);

                        if (invoiceCollection.Count > 0)
                            return invoiceCollection[0].IdInvoice;

                        return 1;
                    }
                case ExportRuleType.CustomerServiceTickets:
                    {
                        // Returned directly, with no database lookup.
                        return 2576;
                    }
            }
            // Result for rule types that have no case above.
            return 0;
        }

        /// <summary>
        /// Works in two passes over the same template type. The first switch finds the id and the
        /// second chooses the key it is stored under. Both switches must list the same types. A
        /// type added only to the first gets no id key. A type added only to the second is stored
        /// with id 0. Types in neither get only idClient.
        /// </summary>
        public static Dictionary<string, object> GetTestIdForReportTemplateTest
            (long idClient, ReportResultDto reportTemplateDto)
        {
            // Remains 0 for any template type the first switch does not handle.
            long id = 0;
            switch (reportTemplateDto.ReportTemplateType)
            {
                case ReportTemplateType.ConsignmentPod:
                case ReportTemplateType.ConsignmentPop:
                    // PoP templates reuse the Pod lookup, so they get a pod id.
                    id = GetTestIdForExportTest(idClient, ExportRuleType.Pod);
                    break;
                case ReportTemplateType.Consignment:
                case ReportTemplateType.ConsignmentLabel:
                case ReportTemplateType.DangerousGoodsCover:
                    id = GetTestIdForExportTest(idClient, ExportRuleType.Consignments);
                    break;
                case ReportTemplateType.ManifestGeneral:
                case ReportTemplateType.ManifestLinehaul:
                case ReportTemplateType.ManifestScans:
                case ReportTemplateType.ManifestRunsheet:
                    id = GetTestIdForExportTest(idClient, ExportRuleType.Manifest);
                    break;
                case ReportTemplateType.Runsheet:
                    id = GetTestIdForExportTest(idClient, ExportRuleType.Runsheet);
                    break;
                case ReportTemplateType.InvoiceServiceCustomer:
                case ReportTemplateType.InvoiceServiceClaim:
                    id = GetTestIdForExportTest(idClient, ExportRuleType.Invoice);
                    break;
                case ReportTemplateType.PodCustomerService:
                    // This customer service template takes a consignment id, not a pod id.
                    id = GetTestIdForExportTest(idClient, ExportRuleType.Consignments);
                    break;
                case ReportTemplateType.Quote:
                    // Quote, FormResult and ImageBatch get fixed ids without any database query.
                    id = 1;
                    break;
                case ReportTemplateType.FormResult:
                    id = 19;
                    break;
                case ReportTemplateType.ImageBatch:
                    id = 1;
                    break;
            }

            var testKeyThings = new Dictionary<string, object>();
            // Added first and for every template type, stored as a boxed long. Because
            // Dictionary.Add throws on a duplicate key, no case below may add "idClient" again.
            testKeyThings.Add("idClient", idClient);
            switch (reportTemplateDto.ReportTemplateType)
            {
                case ReportTemplateType.ConsignmentPod:
                case ReportTemplateType.ConsignmentPop:
                    // Most ids are stored as strings, so id 490134 becomes "490134".
                    testKeyThings.Add("idConsignmentPod", id.ToString());
                    break;
                case ReportTemplateType.ConsignmentLabel:
                    // For this type the id stays a boxed long rather than a string. Code reading
                    // this key receives a long.
                    testKeyThings.Add("idConsignment", id);
                    break;
                case ReportTemplateType.DangerousGoodsCover:
                    testKeyThings.Add("idConsignment", id.ToString());
                    // These two extra keys are constants stored as boxed ints. They are the same
                    // whichever consignment id was chosen above.
                    testKeyThings.Add("IdDangerousGoods", 25299);
                    testKeyThings.Add("idConsignmentRowSummary", 2122483);
                    break;
                case ReportTemplateType.Consignment:
                    testKeyThings.Add("idConsignment", id.ToString());
                    break;
                case ReportTemplateType.ManifestGeneral:
                    testKeyThings.Add("idManifest", id.ToString());
                    break;
                case ReportTemplateType.ManifestLinehaul:
                    testKeyThings.Add("idManifest", id.ToString());
                    break;
                case ReportTemplateType.ManifestRunsheet:
                    testKeyThings.Add("idManifest", id.ToString());
                    break;
                case ReportTemplateType.ManifestScans:
                    testKeyThings.Add("idManifest", id.ToString());
                    break;
                case ReportTemplateType.Runsheet:
                    testKeyThings.Add("idRunsheet", id.ToString());
                    break;
                case ReportTemplateType.InvoiceServiceCustomer:
                case ReportTemplateType.InvoiceServiceClaim:
                    testKeyThings.Add("idInvoice", id.ToString());
                    break;
                case ReportTemplateType.PodCustomerService:
                    testKeyThings.Add("idConsignment", id.ToString());
                    break;
                case ReportTemplateType.FormResult:
                    testKeyThings.Add("idFormCompleted", id.ToString());
                    break;
                case ReportTemplateType.Quote:
                    testKeyThings.Add("idQuote", id.ToString());
                    break;
                case ReportTemplateType.ImageBatch:
                    testKeyThings.Add("idImageProcessBatch", id.ToString());
                    break;
            }
            return testKeyThings;
        }
    }
}
