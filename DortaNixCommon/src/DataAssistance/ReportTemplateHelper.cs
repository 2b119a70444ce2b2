/*
 * Chooses which stored report template file a report should render from, and adds dangerous-goods
 * cover pages to a parent report. A lookup enters through a GetIdFileLocation overload and is
 * dispatched by ReportTemplateType to a private per-type method. That method loads active
 * templates for the type and its child types, highest priority first (GetReportList). It then
 * drops shared templates whose logo or metric flags do not suit the client
 * (FilterOutUnwantedReports) and returns the first whose rule script matches a name-to-value
 * dictionary (FindTemplate). PopulateResults wraps the winner. Template rows, client logo flags
 * and metric settings are kept in the global cache, keyed by id.
 */
#region Imports

using System.Collections.Generic;
using System.IO;
using System.Linq;
using BusinessObjects;
using EntitySpaces.DynamicQuery;
using DortaNix.Common.Attributes;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.LogicTree;

#endregion

namespace DortaNix.Common.DataAssistance
{

    /// <summary>
    /// This class provides access to functions related to retrieving templates
    /// </summary>
    public class ReportTemplateHelper
    {       
        /// <summary>
        /// Picks a fixed template by file location. First it looks for a template of the type with
        /// that IdFileLocation that is limited to this client. If none is found, or
        /// idReportTemplateIdFileLocation is 0 or less, it falls back to the highest-priority
        /// shared template of the type. Returns null when neither exists.
        /// </summary>
        public ReportTemplateResultDto GetIdFileLocationOfFixedReport(ReportTemplateType reportTemplate, long idClient, long idReportTemplateIdFileLocation)
        {
            // The client-specific lookup matches only the exact IdFileLocation, client and type
            // name. It does not widen to child report types or check ReportTemplateStatus, unlike
            // GetReportList.
            if (idReportTemplateIdFileLocation > 0)
            {
                //find for client.


                ReportTemplateQuery reportTemplateQuery = new ReportTemplateQuery();
                // The type is compared as its enum member name, the same string form GetReportList
                // uses, so a stored row must hold exactly that name to match.
                reportTemplateQuery.Where(reportTemplateQuery.IdFileLocation.Equal(idReportTemplateIdFileLocation),
                    reportTemplateQuery.LimitIdClient.Equal(idClient), reportTemplateQuery.ReportTemplateType.Equal(reportTemplate.ToString()));

                ReportTemplateCollection reportTemplateCollection = new ReportTemplateCollection();

                reportTemplateCollection.Load(reportTemplateQuery);

                // When several rows match, the first loaded row is taken; this query sets no
                // ordering, so the database decides which row comes first.
                if (reportTemplateCollection.Count > 0)
                {
                    return PopulateResults(reportTemplateCollection[0]);
                }

            }

            // Passing 0 as the client makes GetReportList return only templates with no
            // LimitIdClient (or one equal to 0), of this type and its child types, ordered by
            // priority descending. No logo, metric or rule filtering is applied on this path.
            var exportReportTemplateList = GetReportList(reportTemplate, 0);

            if (exportReportTemplateList.Count > 0)
            {
                // The first entry is the highest-priority shared template. Its IdFileLocation is
                // not checked here, unlike the results that FindTemplate returns.
                return PopulateResults(exportReportTemplateList[0]);
            }



            // Reached only when neither a client row nor any shared template of the type exists.
            return null;
        }
        /// <summary>
        /// This function looks at all the templates with the report type and the Id Client given
        /// from the LogicRuleNames it looks up the object types and populates all the properties of the object with lowercase letters
        /// So you can refer to a column in the table by writing a rule
        /// For example:
        ///     ConsignmentStatus eq 1
        /// </summary>
        /// <param name="reportType"></param>
        /// <param name="businessObject"></param>
        /// <returns></returns>
        public ReportTemplateResultDto GetIdFileLocationOfReportTemplate(ReportTemplateType reportType, object businessObject)
        {
            // Supplies an empty dictionary, so the rules see only the values that the per-type
            // method adds itself.
            return GetIdFileLocationOfReportTemplate(reportType, businessObject, new Dictionary<string, object>());
        }

        /// <summary>
        /// This function looks at all the templates with the report type and the Id Client given
        /// from the LogicRuleNames it looks up the object types and populates all the properties of the object with lowercase letters
        /// So you can refer to a column in the table by writing a rule
        /// For example:
        ///     ConsignmentStatus eq 1
        /// </summary>
        /// <param name="reportType"></param>
        /// <param name="businessObject"></param>
        /// <param name="inputNamesToValues"></param>
        /// <returns></returns>
        public ReportTemplateResultDto GetIdFileLocationOfReportTemplate(ReportTemplateType reportType, object businessObject,
            Dictionary<string, object> inputNamesToValues)
        {
            // Stays null in three cases: the business object is not the type its case expects, the
            // case has no handler, or no template matches. All three end in a null return.
            ReportTemplate report = null;

            // Each handled case hands off to a private method that follows the same steps:
            // GetReportList, then FilterOutUnwantedReports, then FindTemplate. The is-checks make
            // a business object of the wrong type yield null instead of an exception.
            switch (reportType)
            {
                case ReportTemplateType.Runsheet:                    
                    {
                        if (businessObject is Runsheet)
                        {
                            report = GetIdFileLocationOfRunsheet((Runsheet)businessObject, inputNamesToValues);
                        }
                        break;
                    }
                case ReportTemplateType.Consignment:
                    {
                        if (businessObject is Consignment)
                        {
                            report = GetIdFileLocationOfConsignment((Consignment)businessObject);
                        }
                        break;
                    }
                case ReportTemplateType.ExportExtraCharge:
                    {
                        if (businessObject is ExportRule)
                        {
                            report = GetIdFileLocationOfExtraCharge((ExportRule)businessObject, inputNamesToValues);
                        }
                        break;
                    }
                case ReportTemplateType.ExportImage:
                    {
                        if (businessObject is ExportRule)
                        {
                            report = GetIdFileLocationOfExportImage((ExportRule)businessObject, inputNamesToValues);
                        }
                        break;
                    }
                case ReportTemplateType.ExportPod:
                    {
                        if (businessObject is ExportRule)
                        {
                            report = GetIdFileLocationOfExportPod((ExportRule)businessObject, inputNamesToValues);
                        }
                        break;
                    }
                case ReportTemplateType.ExportScan:
                    {
                        if (businessObject is ExportRule)
                        {
                            report = GetIdFileLocationOfExportScan((ExportRule)businessObject, inputNamesToValues);
                        }
                        break;
                    }
                case ReportTemplateType.GoogleCloudPrintMapRequest:
                    {
                        // Takes no business object. Templates for this type are listed for client
                        // 0, so only shared ones are considered, and they are judged against an
                        // empty dictionary.
                        report = GetIdFileLocationOfGoogleCLoudPrintMapRequest();
                        break;
                    }
                case ReportTemplateType.ExportConsignmentStatusUpdate:
                    {
                        // The caller must pass an ExportRule here: the direct cast throws
                        // InvalidCastException for any other type.
                        report = GetIdFileLocationOfExportConsignmentStatusUpdate((ExportRule)businessObject);
                        break;
                    }
                case ReportTemplateType.ExportUnknownScans:
                    {
                        // Same precondition as the status-update case: the object is cast to
                        // ExportRule without an is-check.
                        report = GetIdFileLocationOfExportUnknownScans((ExportRule)businessObject, inputNamesToValues);
                        break;
                    }
                case ReportTemplateType.ConsignmentPod:
                    {
                        if (businessObject is ConsignmentPod)
                        {
                            report = GetIdFileLocationOfConsignmentPod((ConsignmentPod)businessObject);
                        }
                        break;
                    }
                case ReportTemplateType.ConsignmentLabel:
                    {
                        if (businessObject is Consignment)
                        {
                            report = GetIdFileLocationOfConsignmentLabel((Consignment)businessObject);
                        }
                        break;
                    }
                case ReportTemplateType.DortanixInvoice:
                    {
                        if (businessObject is DortanixInvoice)
                        {
                            report = GetIdFileLocationOfDortanixInvoice((DortanixInvoice)businessObject);
                        }
                        break;
                    }
                case ReportTemplateType.DortanixStatement:
                    {
                        if (businessObject is Client)
                        {
                            report = GetIdFileLocationOfDortanixStatement((Client)businessObject);
                        }
                        break;
                    }
                case ReportTemplateType.DortanixInvoiceSupportAttachment:
                    {
                        if (businessObject is DortanixInvoice)
                        {
                            report = GetIdFileLocationOfDortanixInvoiceSupportAttachment((DortanixInvoice)businessObject);
                        }                        
                        break;
                    }
                case ReportTemplateType.ExportConsignment:
                    {
                        if (businessObject is ExportRule)
                        {
                            report = GetIdFileLocationOfExportConsignment((ExportRule)businessObject, inputNamesToValues);
                        }
                        break;
                    }                
                case ReportTemplateType.ManifestScans:
                    {
                        if (businessObject is Manifest)
                        {
                            report = GetIdFileLocationOfManifestScans((Manifest)businessObject, inputNamesToValues);
                        }
                        break;
                    }
                case ReportTemplateType.ManifestRunsheet:
                    {
                        if (businessObject is Manifest)
                        {
                            report = GetIdFileLocationOfManifestRunsheet((Manifest)businessObject, inputNamesToValues);
                        }
                        break;
                    }
                case ReportTemplateType.ManifestLinehaul:
                    {
                        if (businessObject is Manifest)
                        {
                            report = GetIdFileLocationOfManifestLinehaul((Manifest)businessObject, inputNamesToValues);
                        }
                        break;
                    }
                case ReportTemplateType.ManifestImport:
                    {
                        if (businessObject is Manifest)
                        {
                            report = GetIdFileLocationOfManifestImport((Manifest)businessObject, inputNamesToValues);
                        }
                        break;
                    }
                case ReportTemplateType.ManifestGeneral:
                    {
                        if (businessObject is Manifest)
                        {
                            report = GetIdFileLocationOfManifestGeneral((Manifest)businessObject, inputNamesToValues);
                        }
                        break;
                    }
                case ReportTemplateType.EquipmentTransaction:
                    {
                        if (businessObject is EquipmentTransaction)
                        {
                            report = GetIdFileLocationOfEquipmentTransactionGeneral((EquipmentTransaction)businessObject, inputNamesToValues);
                        }
                        break;
                    }
                case ReportTemplateType.EquipmentBalances:
                    {
                        if (businessObject is Client)
                        {
                            report = GetIdFileLocationOfEquipmentBalancesGeneral((Client)businessObject);
                        }
                        break;
                    }
                case ReportTemplateType.EquipmentHistoryDetails:
                    {
                        if (businessObject is AddressPoint)
                        {
                            report = GetIdFileLocationOfEquipmentHistoryDetailsGeneral((AddressPoint)businessObject);
                        }
                        break;
                    }
                case ReportTemplateType.InvoiceServiceCustomer:
                    {
                        if (businessObject is Invoice)
                        {
                            report = GetIdFileLocationOfInvoiceServiceCustomer((Invoice)businessObject, inputNamesToValues);
                        }
                        break;
                    }
                case ReportTemplateType.PodCustomerService:
                    {
                        if (businessObject is Consignment)
                        {
                            report = GetIdFileLocationOfPodCustomerService((Consignment)businessObject);
                        }
                        break;
                    }
                case ReportTemplateType.RateScheduleStandard:
                    {
                        if (businessObject is RateSchedule)
                        {
                            report = GetIdFileLocationOfRateScheduleStandard((RateSchedule)businessObject);
                        }
                        break;
                    }
                case ReportTemplateType.InvoiceServiceClaim:
                    {
                        if (businessObject is Invoice)
                        {
                            report = GetIdFileLocationOfInvoiceServiceClaim((Invoice)businessObject);
                        }
                        break;
                    }
                case ReportTemplateType.DangerousGoodsCover:
                    {
                        if (businessObject is Consignment)
                        {
                            report = GetIdFileLocationOfDangerousGoodsCover((Consignment)businessObject);
                        }
                        break;
                    }
                case ReportTemplateType.Quote:
                    {
                        if (businessObject is Quote)
                        {
                            report = GetIdFileLocationOfQuote((Quote)businessObject);
                        }
                        break;
                    }
                case ReportTemplateType.FormResult:
                    {
                        if (businessObject is FormCompleted)
                        {
                            report = GetIdFileLocationOfFormResult((FormCompleted)businessObject);
                        }
                        break;
                    }
                case ReportTemplateType.ImageBatch:
                    {
                        if (businessObject is ImageProcessBatch)
                        {
                            report = GetIdFileLocationOfImageBatch((ImageProcessBatch)businessObject);
                        }
                        break;
                    }
                case ReportTemplateType.ExportOrderStatusUpdate:
                    {
                        // Also cast directly, so the business object must be an ExportRule.
                        report = GetIdFileLocationOfExportOrderStatusUpdate((ExportRule)businessObject);
                        break;
                    }
                case ReportTemplateType.Order:
                    {
                        if (businessObject is Order)
                        {
                            report = GetIdFileLocationOfOrder((Order)businessObject, inputNamesToValues);
                        }
                        break;
                    }
                case ReportTemplateType.OrderPickingSlip:
                    {
                        if (businessObject is Order)
                        {
                            report = GetIdFileLocationOfOrderPickingSlip((Order)businessObject, inputNamesToValues);
                        }
                        break;
                    }
                case ReportTemplateType.ManifestFreightReport:
                    {
                        if (businessObject is Manifest)
                        {
                            report = GetIdFileLocationOfManifestFreightReport((Manifest)businessObject, inputNamesToValues);
                        }
                        break;
                    }
                case ReportTemplateType.DangerousGoodsCoverLhManifest:
                    {
                        if (businessObject is Manifest)
                        {
                            report = GetIdFileLocationOfDangerousGoodsCoverLhManifest((Manifest)businessObject, inputNamesToValues);
                        }
                        break;
                    }
                case ReportTemplateType.ConsignmentPop:
                    {
                        if (businessObject is ConsignmentPod)
                        {
                            report = GetIdFileLocationOfConsignmentPop((ConsignmentPod)businessObject);
                        }
                        break;
                    }

                // These types, and any type reaching default, select nothing in this switch and so
                // return null. Templates stored under them can still be chosen when their
                // attribute names a handled type as parent, because GetReportList widens the type
                // list to child types.
                case ReportTemplateType.ConsignmentLabelA4x3:
                    break;
                case ReportTemplateType.ConsignmentLabelA4x4:
                    break;
                case ReportTemplateType.ConsignmentLabel_A4x4x2Column:
                    break;
                case ReportTemplateType.ConsignmentLabelA4x2:
                    break;
                case ReportTemplateType.InvoiceServiceCustomerDetail:
                    break;
                case ReportTemplateType.InvoiceServiceCustomerWithSummary:
                    break;
                case ReportTemplateType.ConsignmentBasic:
                    break;
                case ReportTemplateType.ConsignmentWithLogo:
                    break;
                case ReportTemplateType.ConsignmentLabelWithLogo:
                    break;
                case ReportTemplateType.ConsignmentPodWithLogo:
                    break;
                case ReportTemplateType.ExportOrder:
                    break;
                case ReportTemplateType.ConsignmentLabelSscc:
                    break;
                default:
                    break;
            }

            if (report != null)
            {
                // A template without a positive IdFileLocation has no file behind it, so it is
                // treated the same as no match.
                if (report.IdFileLocation.GetValueOrDefault(0) > 0)
                {
                    return PopulateResults(report);
                }
            }

            return null;
        }

        /// <summary>
        /// This function populates the results of a report template result
        /// The idFileLocation refers to a report template which has and idFileLocation so the path can be found
        /// </summary>
        /// <param name="reportTemplate"></param>
        /// <returns></returns>
        private ReportTemplateResultDto PopulateResults(ReportTemplate reportTemplate)
        {
            // Every public lookup in this class that finds a row ends here, so the DTO shape is
            // the same whichever path chose the template.
            ReportTemplateResultDto results = new ReportTemplateResultDto();
            // Printer settings are optional: an empty settings string leaves PrinterBaseSettings
            // at its default value.
            if (reportTemplate.ReportTemplateCloudPrintSettingsDto != string.Empty)
            {
                // A settings string that fails to deserialize is logged and swallowed, so a bad
                // print-settings value never stops the template itself from being returned.
                try
                {
                    results.PrinterBaseSettings = ((string)reportTemplate.ReportTemplateCloudPrintSettingsDto).Deserialize<CloudPrintJobBaseSettingsDto>();
                }
                catch (System.Exception e)
                {
                    e.Log();
                }
            }
            // ReportResultDto is built from the whole row. Later code in this class reads
            // ReportTemplateFullPath, ReportTemplateType and IdClientOwner from it.
            results.ReportTemplateDto = new ReportResultDto(reportTemplate);
            return results;
        }

        /// <summary>
        /// This function looks at all the templates with the report type and the Id Client given
        /// from the LogicRuleNames it looks up the object types and populates all the properties of the object with lowercase letters
        /// So you can refer to a column in the table by writing a rule
        /// For example:
        ///     ConsignmentStatus eq 1
        /// </summary>
        /// <param name="reportType"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public ReportTemplateResultDto GetIdFileLocationOfReportTemplate(ReportTemplateType reportType, long id)
        {
            // Same empty-dictionary default as the object overload, but here the business object
            // is loaded by primary key before dispatch.
            return GetIdFileLocationOfReportTemplate(reportType, id, new Dictionary<string, object>());
        }

        /// <summary>
        /// This function looks at all the templates with the report type and the Id Client given
        /// from the LogicRuleNames it looks up the object types and populates all the properties of the object with lowercase letters
        /// So you can refer to a column in the table by writing a rule
        /// For example:
        ///     ConsignmentStatus eq 1
        /// </summary>
        /// <param name="reportType"></param>
        /// <param name="id"></param>
        /// <param name="inputNamesToValues"></param>
        /// <returns></returns>
        public ReportTemplateResultDto GetIdFileLocationOfReportTemplate(ReportTemplateType reportType, long id, Dictionary<string, object> inputNamesToValues)
        {
            // Covers fewer types than the object overload. ConsignmentPod, ConsignmentLabel,
            // ConsignmentPop, both status-update exports, ExportUnknownScans,
            // DangerousGoodsCoverLhManifest and the invoice support attachment have no case here,
            // and there is no default, so they return null.
            ReportTemplate exportReportTemplate = null;
            switch (reportType)
            {
                case ReportTemplateType.Runsheet:
                    {
                        Runsheet runsheet = new Runsheet();
                        // When LoadByPrimaryKey finds no row for the id, the template stays null,
                        // so an unknown id returns null rather than throwing.
                        if (runsheet.LoadByPrimaryKey(id))
                        {
                            exportReportTemplate = GetIdFileLocationOfRunsheet(runsheet, inputNamesToValues);
                        }
                        break;
                    }
                case ReportTemplateType.Consignment:
                    {
                        Consignment con = new Consignment();
                        if (con.LoadByPrimaryKey(id))
                        {
                            exportReportTemplate = GetIdFileLocationOfConsignment(con);
                        }
                        break;
                    }
                case ReportTemplateType.ExportExtraCharge:
                    {
                        ExportRule exportRule = new ExportRule();
                        if (exportRule.LoadByPrimaryKey(id))
                        {
                            exportReportTemplate = GetIdFileLocationOfExtraCharge(exportRule, inputNamesToValues);
                        }
                        break;
                    }
                case ReportTemplateType.ExportImage:
                    {
                        ExportRule exportRule = new ExportRule();
                        if (exportRule.LoadByPrimaryKey(id))
                        {
                            exportReportTemplate = GetIdFileLocationOfExportImage(exportRule, inputNamesToValues);
                        }
                        break;
                    }
                case ReportTemplateType.ExportPod:
                    {
                        ExportRule exportRule = new ExportRule();
                        if (exportRule.LoadByPrimaryKey(id))
                        {
                            exportReportTemplate = GetIdFileLocationOfExportPod(exportRule, inputNamesToValues);
                        }
                        break;
                    }
                case ReportTemplateType.ExportScan:
                    {
                        ExportRule exportRule = new ExportRule();
                        if (exportRule.LoadByPrimaryKey(id))
                        {
                            exportReportTemplate = GetIdFileLocationOfExportScan(exportRule, inputNamesToValues);
                        }
                        break;
                    }
                // Needs no load, because this lookup ignores the id entirely.
                case ReportTemplateType.GoogleCloudPrintMapRequest:
                    {
                        exportReportTemplate = GetIdFileLocationOfGoogleCLoudPrintMapRequest();
                        break;
                    }
                case ReportTemplateType.DortanixInvoice:
                    {
                        DortanixInvoice dortanixInvoice = new DortanixInvoice();
                        if (dortanixInvoice.LoadByPrimaryKey(id))
                        {
                            exportReportTemplate = GetIdFileLocationOfDortanixInvoice(dortanixInvoice);
                        }
                        break;
                    }
                case ReportTemplateType.DortanixStatement:
                    {
                        // For this case and EquipmentBalances, the id is a client id and the
                        // Client row itself is loaded.
                        Client client = new Client();
                        if (client.LoadByPrimaryKey(id))
                        {
                            exportReportTemplate = GetIdFileLocationOfDortanixStatement(client);
                        }
                        break;
                    }
                case ReportTemplateType.ExportConsignment:
                    {
                        ExportRule exportRule = new ExportRule();
                        if (exportRule.LoadByPrimaryKey(id))
                        {
                            exportReportTemplate = GetIdFileLocationOfExportConsignment(exportRule, inputNamesToValues);
                        }
                        break;
                    }
                case ReportTemplateType.ManifestScans:
                    {
                        Manifest manifest = new Manifest();
                        if (manifest.LoadByPrimaryKey(id))
                        {
                            exportReportTemplate = GetIdFileLocationOfManifestScans(manifest, inputNamesToValues);
                        }
                        break;
                    }
                case ReportTemplateType.ManifestRunsheet:
                    {
                        Manifest manifest = new Manifest();
                        if (manifest.LoadByPrimaryKey(id))
                        {
                            exportReportTemplate = GetIdFileLocationOfManifestRunsheet(manifest, inputNamesToValues);
                        }
                        break;
                    }
                case ReportTemplateType.ManifestLinehaul:
                    {
                        Manifest manifest = new Manifest();
                        if (manifest.LoadByPrimaryKey(id))
                        {
                            exportReportTemplate = GetIdFileLocationOfManifestLinehaul(manifest, inputNamesToValues);
                        }
                        break;
                    }
                case ReportTemplateType.ManifestImport:
                    {
                        Manifest manifest = new Manifest();
                        if (manifest.LoadByPrimaryKey(id))
                        {
                            exportReportTemplate = GetIdFileLocationOfManifestImport(manifest, inputNamesToValues);
                        }
                        break;
                    }
                case ReportTemplateType.ManifestGeneral:
                    {
                        Manifest manifest = new Manifest();
                        if (manifest.LoadByPrimaryKey(id))
                        {
                            exportReportTemplate = GetIdFileLocationOfManifestGeneral(manifest, inputNamesToValues);
                        }
                        break;
                    }
                case ReportTemplateType.EquipmentTransaction:
                    {
                        EquipmentTransaction equipTransaction = new EquipmentTransaction();
                        if (equipTransaction.LoadByPrimaryKey(id))
                        {
                            exportReportTemplate = GetIdFileLocationOfEquipmentTransactionGeneral(equipTransaction, inputNamesToValues);
                        }
                        break;
                    }
                case ReportTemplateType.EquipmentBalances:
                    {
                        Client client = new Client();
                        if (client.LoadByPrimaryKey(id))
                        {
                            exportReportTemplate = GetIdFileLocationOfEquipmentBalancesGeneral(client);
                        }
                        break;
                    }
                case ReportTemplateType.EquipmentHistoryDetails:
                    {
                        AddressPoint addressPoint = new AddressPoint();
                        if (addressPoint.LoadByPrimaryKey(id))
                        {
                            exportReportTemplate = GetIdFileLocationOfEquipmentHistoryDetailsGeneral(addressPoint);
                        }
                        break;
                    }
                case ReportTemplateType.InvoiceServiceCustomer:
                    {
                        // InvoiceServiceCustomer and InvoiceServiceClaim both take an invoice id.
                        // Only the customer type adds the invoice's field values to the rule
                        // dictionary.
                        Invoice inv = new Invoice();
                        if (inv.LoadByPrimaryKey(id))
                        {
                            exportReportTemplate = GetIdFileLocationOfInvoiceServiceCustomer(inv, inputNamesToValues);
                        }
                        break;
                    }
                case ReportTemplateType.PodCustomerService:
                    {
                        Consignment consignment = new Consignment();
                        if (consignment.LoadByPrimaryKey(id))
                        {
                            exportReportTemplate = GetIdFileLocationOfPodCustomerService(consignment);
                        }
                        break;
                    }
                case ReportTemplateType.RateScheduleStandard:
                    {
                        RateSchedule rateSchedule = new RateSchedule();
                        if (rateSchedule.LoadByPrimaryKey(id))
                        {
                            exportReportTemplate = GetIdFileLocationOfRateScheduleStandard(rateSchedule);
                        }
                        break;
                    }
                case ReportTemplateType.InvoiceServiceClaim:
                    {
                        Invoice inv = new Invoice();
                        if (inv.LoadByPrimaryKey(id))
                        {
                            exportReportTemplate = GetIdFileLocationOfInvoiceServiceClaim(inv);
                        }
                        break;
                    }
                case ReportTemplateType.DangerousGoodsCover:
                    {
                        Consignment con = new Consignment();
                        if (con.LoadByPrimaryKey(id))
                        {
                            exportReportTemplate = GetIdFileLocationOfDangerousGoodsCover(con);
                        }
                        break;
                    }
                case ReportTemplateType.Quote:
                    {
                        Quote quote = new Quote();
                        if (quote.LoadByPrimaryKey(id))
                        {
                            exportReportTemplate = GetIdFileLocationOfQuote(quote);
                        }
                        break;
                    }
                case ReportTemplateType.FormResult:
                    {
                        FormCompleted fc = new FormCompleted();
                        if (fc.LoadByPrimaryKey(id))
                        {
                            exportReportTemplate = GetIdFileLocationOfFormResult(fc);
                        }
                        break;
                    }
                case ReportTemplateType.ImageBatch:
                    {
                        ImageProcessBatch imageProcessBatch = new ImageProcessBatch();
                        if (imageProcessBatch.LoadByPrimaryKey(id))
                        {
                            exportReportTemplate = GetIdFileLocationOfImageBatch(imageProcessBatch);
                        }
                        break;
                    }
                case ReportTemplateType.Order:
                    {
                        Order order = new Order();
                        if (order.LoadByPrimaryKey(id))
                        {
                            exportReportTemplate = GetIdFileLocationOfOrder(order, inputNamesToValues);
                        }
                        break;
                    }
                case ReportTemplateType.OrderPickingSlip:
                    {
                        Order order = new Order();
                        if (order.LoadByPrimaryKey(id))
                        {
                            exportReportTemplate = GetIdFileLocationOfOrderPickingSlip(order, inputNamesToValues);
                        }
                        break;
                    }
                case ReportTemplateType.ManifestFreightReport:
                    {
                        Manifest manifest = new Manifest();
                        if (manifest.LoadByPrimaryKey(id))
                        {
                            exportReportTemplate = GetIdFileLocationOfManifestFreightReport(manifest, inputNamesToValues);
                        }
                        break;
                    }
            }

            // Same final check as the object overload: a template without a positive file location
            // yields null.
            if (exportReportTemplate != null)
            {
                if (exportReportTemplate.IdFileLocation.GetValueOrDefault(0) > 0)
                {
                    return PopulateResults(exportReportTemplate);
                }
            }


            return null;
        }

        /// <summary>
        /// The manifest helpers read the client from the manifest and treat a missing IdClient as
        /// 0, which limits GetReportList to shared templates. The caller's dictionary reaches the
        /// rules unchanged.
        /// </summary>
        private ReportTemplate GetIdFileLocationOfManifestFreightReport(Manifest manifest, Dictionary<string, object> namesToValues)
        {
            long idClient = manifest.IdClient.GetValueOrDefault(0);
            var exportReportTemplateList = GetReportList(ReportTemplateType.ManifestFreightReport, manifest.IdClient.GetValueOrDefault(0));
            List<ReportTemplate> filteredReportList = FilterOutUnwantedReports(exportReportTemplateList, idClient);
            return FindTemplate(filteredReportList, namesToValues);
        }

        /// <summary>
        /// Same steps as the freight-report helper, for the ManifestScans type.
        /// </summary>
        private ReportTemplate GetIdFileLocationOfManifestScans(Manifest manifest, Dictionary<string, object> namesToValues)
        {
            long idClient = manifest.IdClient.GetValueOrDefault(0);
            var exportReportTemplateList = GetReportList(ReportTemplateType.ManifestScans, manifest.IdClient.GetValueOrDefault(0));
            List<ReportTemplate> filteredReportList = FilterOutUnwantedReports(exportReportTemplateList, idClient);
            return FindTemplate(filteredReportList, namesToValues);
        }

        /// <summary>
        /// Same steps as the other manifest helpers, for the ManifestRunsheet type.
        /// </summary>
        private ReportTemplate GetIdFileLocationOfManifestRunsheet(Manifest manifest, Dictionary<string, object> namesToValues)
        {
            long idClient = manifest.IdClient.GetValueOrDefault(0);
            var exportReportTemplateList = GetReportList(ReportTemplateType.ManifestRunsheet, manifest.IdClient.GetValueOrDefault(0));
            List<ReportTemplate> filteredReportList = FilterOutUnwantedReports(exportReportTemplateList, idClient);
            return FindTemplate(filteredReportList, namesToValues);
        }

        /// <summary>
        /// Same steps as the other manifest helpers, for the ManifestLinehaul type.
        /// </summary>
        private ReportTemplate GetIdFileLocationOfManifestLinehaul(Manifest manifest, Dictionary<string, object> namesToValues)
        {
            long idClient = manifest.IdClient.GetValueOrDefault(0);
            var exportReportTemplateList = GetReportList(ReportTemplateType.ManifestLinehaul, manifest.IdClient.GetValueOrDefault(0));
            List<ReportTemplate> filteredReportList = FilterOutUnwantedReports(exportReportTemplateList, idClient);
            return FindTemplate(filteredReportList, namesToValues);
        }

        /// <summary>
        /// In this class it is reached only through the object overload, called from
        /// AddLinehaulManifestDangerousGoodsCover, which passes its own dictionary through.
        /// </summary>
        private ReportTemplate GetIdFileLocationOfDangerousGoodsCoverLhManifest(Manifest manifest, Dictionary<string, object> namesToValues)
        {
            long idClient = manifest.IdClient.GetValueOrDefault(0);
            var exportReportTemplateList = GetReportList(ReportTemplateType.DangerousGoodsCoverLhManifest, manifest.IdClient.GetValueOrDefault(0));
            List<ReportTemplate> filteredReportList = FilterOutUnwantedReports(exportReportTemplateList, idClient);
            return FindTemplate(filteredReportList, namesToValues);
        }

        /// <summary>
        /// Same steps as the other manifest helpers, for the ManifestImport type.
        /// </summary>
        private ReportTemplate GetIdFileLocationOfManifestImport(Manifest manifest, Dictionary<string, object> namesToValues)
        {
            long idClient = manifest.IdClient.GetValueOrDefault(0);
            var exportReportTemplateList = GetReportList(ReportTemplateType.ManifestImport, manifest.IdClient.GetValueOrDefault(0));
            List<ReportTemplate> filteredReportList = FilterOutUnwantedReports(exportReportTemplateList, idClient);
            return FindTemplate(filteredReportList, namesToValues);
        }

        /// <summary>
        /// The client passed in scopes both the list and the logo and metric checks. Rules are
        /// evaluated against an empty dictionary.
        /// </summary>
        private ReportTemplate GetIdFileLocationOfEquipmentBalancesGeneral(Client client)
        {
            Dictionary<string, object> namesToValues = new Dictionary<string, object>();
            long idClient = client.IdClient;
            var exportReportTemplateList = GetReportList(ReportTemplateType.EquipmentBalances, client.IdClient);
            List<ReportTemplate> filteredReportList = FilterOutUnwantedReports(exportReportTemplateList, idClient);
            return FindTemplate(filteredReportList, namesToValues);
        }
        
        /// <summary>
        /// The address point's client scopes the lookup, with 0 when it has none; rules see an
        /// empty dictionary.
        /// </summary>
        private ReportTemplate GetIdFileLocationOfEquipmentHistoryDetailsGeneral(AddressPoint ap)
        {
            Dictionary<string, object> namesToValues = new Dictionary<string, object>();
            long idClient = ap.IdClient.GetValueOrDefault(0);
            var exportReportTemplateList = GetReportList(ReportTemplateType.EquipmentHistoryDetails, ap.IdClient.GetValueOrDefault(0));
            List<ReportTemplate> filteredReportList = FilterOutUnwantedReports(exportReportTemplateList, idClient);
            return FindTemplate(filteredReportList, namesToValues);
        }
        
        /// <summary>
        /// Rules see an empty dictionary here, unlike the customer invoice type, which adds the
        /// invoice's field values.
        /// </summary>
        private ReportTemplate GetIdFileLocationOfInvoiceServiceClaim(Invoice ap)
        {
            Dictionary<string, object> namesToValues = new Dictionary<string, object>();
            long idClient = ap.IdClient.GetValueOrDefault(0);
            var exportReportTemplateList = GetReportList(ReportTemplateType.InvoiceServiceClaim, ap.IdClient.GetValueOrDefault(0));
            List<ReportTemplate> filteredReportList = FilterOutUnwantedReports(exportReportTemplateList, idClient);
            return FindTemplate(filteredReportList, namesToValues);
        }

        /// <summary>
        /// Merges the invoice's logic values into the caller's dictionary, which is changed in
        /// place and keeps the merged keys afterwards.
        /// </summary>
        private ReportTemplate GetIdFileLocationOfInvoiceServiceCustomer(Invoice ap, Dictionary<string, object> namesToValues)
        {
            Dictionary<string, object> tempnamesToValues = ExportHelper.PopulateLogicKeyValues(ExportRuleType.Invoice, new object[] { ap });
            foreach (string key in tempnamesToValues.Keys)
            {
                // Caller-supplied keys win. Example: the caller passes {status: 2} and the invoice
                // produces {status: 1, total: 50}, giving {status: 2, total: 50}.
                if (!namesToValues.ContainsKey(key))
                {
                    namesToValues.Add(key, tempnamesToValues[key]);
                }
            }
            
            long idClient = ap.IdClient.GetValueOrDefault(0);
            var exportReportTemplateList = GetReportList(ReportTemplateType.InvoiceServiceCustomer, ap.IdClient.GetValueOrDefault(0));
            List<ReportTemplate> filteredReportList = FilterOutUnwantedReports(exportReportTemplateList, idClient);
            
            return FindTemplate(filteredReportList, namesToValues);
        }

        /// <summary>
        /// The rule values come from the consignment's fields through PopulateLogicKeyValues with
        /// the Consignments rule type.
        /// </summary>
        private ReportTemplate GetIdFileLocationOfPodCustomerService(Consignment ap)
        {
            Dictionary<string, object> namesToValues = ExportHelper.PopulateLogicKeyValues(ExportRuleType.Consignments, new object[] {ap});
            long idClient = ap.IdClient.GetValueOrDefault(0);
            var exportReportTemplateList = GetReportList(ReportTemplateType.PodCustomerService, ap.IdClient.GetValueOrDefault(0));
            List<ReportTemplate> filteredReportList = FilterOutUnwantedReports(exportReportTemplateList, idClient);
            return FindTemplate(filteredReportList, namesToValues);
        }
        
        /// <summary>
        /// The rate schedule's client scopes the lookup; rules see an empty dictionary.
        /// </summary>
        private ReportTemplate GetIdFileLocationOfRateScheduleStandard(RateSchedule ap)
        {
            Dictionary<string, object> namesToValues = new Dictionary<string, object>();
            long idClient = ap.IdClient.GetValueOrDefault(0);
            var exportReportTemplateList = GetReportList(ReportTemplateType.RateScheduleStandard, ap.IdClient.GetValueOrDefault(0));
            List<ReportTemplate> filteredReportList = FilterOutUnwantedReports(exportReportTemplateList, idClient);
            return FindTemplate(filteredReportList, namesToValues);
        }

        /// <summary>
        /// The transaction's client scopes the lookup; the caller's dictionary reaches the rules as
        /// given.
        /// </summary>
        private ReportTemplate GetIdFileLocationOfEquipmentTransactionGeneral(EquipmentTransaction equipTransaction, Dictionary<string, object> namesToValues)
        {
            long idClient = equipTransaction.IdClient.GetValueOrDefault(0);
            var exportReportTemplateList = GetReportList(ReportTemplateType.EquipmentTransaction, equipTransaction.IdClient.GetValueOrDefault(0));
            List<ReportTemplate> filteredReportList = FilterOutUnwantedReports(exportReportTemplateList, idClient);
            return FindTemplate(filteredReportList, namesToValues);
        }

        private ReportTemplate GetIdFileLocationOfManifestGeneral(Manifest manifest, Dictionary<string, object> namesToValues)
        {
            // Caller values are used as given whenever there are any; only an empty dictionary is
            // replaced.
            if (namesToValues.Count <= 0)
            {
                // The replacement is a new dictionary built by the ReportTemplateType overload of
                // PopulateLogicKeyValues, so the caller's empty dictionary is left untouched.
                namesToValues = ExportHelper.PopulateLogicKeyValues(ReportTemplateType.ManifestGeneral, new object[] { manifest });
            }

            long idClient = manifest.IdClient.GetValueOrDefault(0);
            var exportReportTemplateList = GetReportList(ReportTemplateType.ManifestGeneral, manifest.IdClient.GetValueOrDefault(0));
            List<ReportTemplate> filteredReportList = FilterOutUnwantedReports(exportReportTemplateList, idClient);

            return FindTemplate(filteredReportList, namesToValues);
        }

        /// <summary>
        /// Support-attachment templates are picked by the client's country cost center. Rules can
        /// test the display name stored under the key Country.
        /// </summary>
        private ReportTemplate GetIdFileLocationOfDortanixInvoiceSupportAttachment(DortanixInvoice dortanixInvoice)
        {
            long idClient = dortanixInvoice.IdClient.GetValueOrDefault(0);
            Dictionary<string, object> namesToValues = new Dictionary<string, object>();
            // This key keeps its capital C and the value is not lowercased, unlike the keys built
            // from LogicRuleFields elsewhere in this class.
            namesToValues.Add("Country",
                ClientHelper.GetClientCountryCostCenter(idClient).ToDisplayName());

            var exportReportTemplateList = GetReportList(ReportTemplateType.DortanixInvoiceSupportAttachment, dortanixInvoice.IdClient.GetValueOrDefault(0));
            List<ReportTemplate> filteredReportList = FilterOutUnwantedReports(exportReportTemplateList, idClient);

            return FindTemplate(filteredReportList, namesToValues);
        }
        /// <summary>
        /// Uses the same Country-keyed selection as the support-attachment helper, for the invoice
        /// report type.
        /// </summary>
        private ReportTemplate GetIdFileLocationOfDortanixInvoice(DortanixInvoice dortanixInvoice)
        {
            long idClient = dortanixInvoice.IdClient.GetValueOrDefault(0);
            Dictionary<string, object> namesToValues = new Dictionary<string, object>();
            namesToValues.Add("Country",
                ClientHelper.GetClientCountryCostCenter(idClient).ToDisplayName());

            var exportReportTemplateList = GetReportList(ReportTemplateType.DortanixInvoice, dortanixInvoice.IdClient.GetValueOrDefault(0));
            List<ReportTemplate> filteredReportList = FilterOutUnwantedReports(exportReportTemplateList, idClient);

            return FindTemplate(filteredReportList, namesToValues);
        }
        /// <summary>
        /// Statement templates use the same Country value, taken from the client passed in rather
        /// than from an invoice.
        /// </summary>
        private ReportTemplate GetIdFileLocationOfDortanixStatement(Client client)
        {
            long idClient = client.IdClient;
            Dictionary<string, object> namesToValues = new Dictionary<string, object>();
            namesToValues.Add("Country",
                ClientHelper.GetClientCountryCostCenter(client.IdClient).ToDisplayName());

            var exportReportTemplateList = GetReportList(ReportTemplateType.DortanixStatement, client.IdClient);
            List<ReportTemplate> filteredReportList = FilterOutUnwantedReports(exportReportTemplateList, idClient);

            return FindTemplate(filteredReportList, namesToValues);
        }

        /// <summary>
        /// Only templates not limited to a client are listed, because the list is fetched for
        /// client 0. The system client's logo and metric settings then decide which shared variants
        /// survive filtering.
        /// </summary>
        private ReportTemplate GetIdFileLocationOfGoogleCLoudPrintMapRequest()
        {
            var exportReportTemplateList = GetReportList(ReportTemplateType.GoogleCloudPrintMapRequest, 0);
            List<ReportTemplate> filteredReportList = FilterOutUnwantedReports(exportReportTemplateList, Consts.SystemIdClient);

            return FindTemplate(filteredReportList, new Dictionary<string, object>());
        }
        /// <summary>
        /// The export rule's client scopes the lookup; the caller's dictionary is passed through to
        /// the rules.
        /// </summary>
        private ReportTemplate GetIdFileLocationOfExtraCharge(ExportRule exportRule, Dictionary<string, object> namesToValues)
        {
            long idClient = exportRule.IdClient.GetValueOrDefault(0);
            var exportReportTemplateList = GetReportList(ReportTemplateType.ExportExtraCharge, idClient);
            List<ReportTemplate> filteredReportList = FilterOutUnwantedReports(exportReportTemplateList, idClient);

            return FindTemplate(filteredReportList, namesToValues);
        }
        private ReportTemplate GetIdFileLocationOfRunsheet(Runsheet runsheet, Dictionary<string, object> namesToValues)
        {

            long idClient = runsheet.IdClient.GetValueOrDefault(0);
            // Unlike most helpers, a runsheet without a positive client returns null at once
            // instead of falling back to shared templates.
            if (idClient <= 0)
            {
                return null;
            }

            UserHelper userHelper = new UserHelper();
            // The driver's display name is looked up from the runsheet's user id, which is 0 when
            // unset.
            string driverName = userHelper.GetDisplayName(runsheet.IdUser.GetValueOrDefault(0));

            // This adds to the caller's dictionary in place, so a caller that already holds this
            // key makes Dictionary.Add throw ArgumentException. Both key and value are lowercased,
            // so rules compare lowercase text.
            namesToValues.Add(LogicRuleFields.Reports.ReportRunsheet.DriverName.ToString().ToLower(), driverName.ToLower());

            var exportReportTemplateList = GetReportList(ReportTemplateType.Runsheet, idClient);
            List<ReportTemplate> filteredReportList = FilterOutUnwantedReports(exportReportTemplateList, idClient);

            return FindTemplate(filteredReportList, namesToValues);
        }

        /// <summary>
        /// Renders one dangerous-goods cover into parentReport per dangerous-goods id on the
        /// consignment, with one RenderReport call each. Any exception is logged and swallowed, so
        /// covers rendered before the failure stay in the parent report.
        /// </summary>
        public static void AddConsignmentDangerousGoodsCover(ReportResultDto parentReport, Consignment con)
        {
            try
            {
                // A consignment whose dangerous-goods note is empty gets no cover at all, even if
                // its rows carry dangerous-goods ids.
                if (con.ConsignmentDangerousGoodsNote == string.Empty)
                {
                    return;
                }
                // Both the consignment's client and its consign-customer client feed the
                // requirement check. The method gives up only when both are 0 or less.
                long parentConIdClient = con.ConsignCustomerIdClient.GetValueOrDefault(0);
                long idClient = con.IdClient.GetValueOrDefault(0);
                if (idClient <= 0 && parentConIdClient <= 0)
                {
                    return;
                }

                // ClientHelper decides whether a cover is needed from this pair of client ids.
                if (ClientHelper.ClientCustomerRequiresDgCover(idClient, parentConIdClient))
                {
                    Dictionary<string, object> namesToValues = new Dictionary<string, object>();

                    // The cover template is chosen through the object overload with the
                    // consignment itself, so the template rules see the consignment's fields.
                    ReportTemplateResultDto exportReportTemplate = new ReportTemplateHelper().GetIdFileLocationOfReportTemplate(ReportTemplateType.DangerousGoodsCover, con);

                    if (exportReportTemplate != null && exportReportTemplate.ReportTemplateDto != null)
                    {
                        // Selects active rows where either dangerous-goods column holds a positive
                        // id, so a row with only the second column set still counts.
                        ConsignmentRowSummaryQuery consignmentRowSummaryQuery = new ConsignmentRowSummaryQuery();
                        consignmentRowSummaryQuery.Where(consignmentRowSummaryQuery.IdConsignment.Equal(con.IdConsignment),
                            consignmentRowSummaryQuery.ConsignmentRowSummaryStatus.Equal(ConsignmentItemStatus.Active.ToInt()),
                            consignmentRowSummaryQuery.Or(consignmentRowSummaryQuery.And(
                                consignmentRowSummaryQuery.ConsignmentRowIdDangerousGoods.IsNotNull(),
                                consignmentRowSummaryQuery.ConsignmentRowIdDangerousGoods.GreaterThan(0)),
                            consignmentRowSummaryQuery.And(
                                consignmentRowSummaryQuery.ConsignmentRowIdDangerousGoods2.IsNotNull(),
                                consignmentRowSummaryQuery.ConsignmentRowIdDangerousGoods2.GreaterThan(0))));
                        ConsignmentRowSummaryCollection consignmentRowSummaryColl = new ConsignmentRowSummaryCollection();

                        consignmentRowSummaryColl.Load(consignmentRowSummaryQuery);

                        //if there is no detail rows containing dangerous goods, then we can pass the values from the consignment to the details
                        if (consignmentRowSummaryColl.Count <= 0)
                        {                            
                            // In the consignment-level fallback, the multi-value list takes
                            // precedence; the single id is used only when that list is empty.
                            long dangerousGoodsId = 0;
                            if (con.ConsignmentIdDangerousGoods.GetValueOrDefault(0) > 0)
                            {
                                dangerousGoodsId = con.ConsignmentIdDangerousGoods.GetValueOrDefault(0);
                            }

                            // The multi-value field is converted from its stored string and
                            // tokenized into longs. Example: a list yielding [3, 7] renders two
                            // covers, even if ConsignmentIdDangerousGoods is 5.
                            List<long> dangerousGoodsIds = ((string)con.ConsignmentIdDangerousGoodsMulti).ConvertFromDatabaseAkaString().TokenizeToLong();
                            if (dangerousGoodsIds.Count <= 0 && dangerousGoodsId > 0)
                            {
                                dangerousGoodsIds.Add(dangerousGoodsId);
                            }
                            // With neither a list nor a positive single id, this loop runs zero
                            // times and nothing is rendered. The linehaul method below renders one
                            // cover with id 0 in that case.
                            foreach (long dgId in dangerousGoodsIds)
                            {
                                namesToValues = new Dictionary<string, object>();
                                namesToValues.Add("idConsignment", con.IdConsignment);
                                namesToValues.Add("IdDangerousGoods", dgId);
                                namesToValues.Add("idConsignmentRowSummary", 0);

                                // idConsignmentRowSummary is 0 because these ids come from the
                                // consignment, not from a row. RenderReport receives the
                                // consignment's own IdClient, not the consign-customer client.
                                parentReport.RenderReport(idClient, namesToValues, exportReportTemplate.ReportTemplateDto.ReportTemplateFullPath);
                            }                            
                            return;
                        }

                        // Each row can produce up to two covers. Example: a row with first id 5
                        // and second id 9 renders two covers, 5 then 9, both carrying that row's
                        // IdConsignmentRowSummary.
                        foreach (ConsignmentRowSummary consRowSummary in consignmentRowSummaryColl)
                        {
                            if (consRowSummary.ConsignmentRowIdDangerousGoods.GetValueOrDefault(0) > 0)
                            {
                                namesToValues = new Dictionary<string, object>();
                                namesToValues.Add("idConsignment", con.IdConsignment);
                                namesToValues.Add("IdDangerousGoods", consRowSummary.ConsignmentRowIdDangerousGoods.GetValueOrDefault(0));
                                namesToValues.Add("idConsignmentRowSummary", consRowSummary.IdConsignmentRowSummary);

                                parentReport.RenderReport(idClient, namesToValues, exportReportTemplate.ReportTemplateDto.ReportTemplateFullPath);
                            }
                            if (consRowSummary.ConsignmentRowIdDangerousGoods2.GetValueOrDefault(0) > 0)
                            {
                                namesToValues = new Dictionary<string, object>();
                                namesToValues.Add("idConsignment", con.IdConsignment);
                                namesToValues.Add("IdDangerousGoods", consRowSummary.ConsignmentRowIdDangerousGoods2.GetValueOrDefault(0));
                                namesToValues.Add("idConsignmentRowSummary", consRowSummary.IdConsignmentRowSummary);

                                parentReport.RenderReport(idClient, namesToValues, exportReportTemplate.ReportTemplateDto.ReportTemplateFullPath);
                            }
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                e.Log();
            }
        }

        /// <summary>
        /// Adds a manifest's dangerous-goods covers to parentReport. One client, identified by a
        /// Consts value, first gets per-consignment covers. Then any client that needs it gets a
        /// single manifest-level cover. Exceptions are logged and swallowed.
        /// </summary>
        public static void AddLinehaulManifestDangerousGoodsCover(ReportResultDto parentReport, Manifest manifest, Dictionary<string, object> namesToValues)
        {
            try
            {
                long idClient = manifest.IdClient.GetValueOrDefault(0);
                // A manifest without a positive client renders nothing.
                if (idClient <= 0)
                {
                    return;
                }

                if (ClientHelper.ClientCustomerRequiresDgLinehaulManifestCover(idClient))
                {
                    // Only the client held in this Consts value gets per-consignment covers. Every
                    // other qualifying client goes straight to the manifest-level cover.
                    if (idClient == Consts.BraretiaIdClient)
                    {
                        //set up a query with a where in of linehaul manifests
                        ConsignmentQuery consignmentQuery = new ConsignmentQuery("q4");
                        // The sub-query lists consignments actively linked to this manifest. The
                        // outer query keeps those that belong to the manifest's client and have a
                        // non-empty dangerous-goods note.
                        ManifestConsignmentQuery manConQuery = new ManifestConsignmentQuery("q5");
                        manConQuery.Select(manConQuery.IdConsignment);
                        manConQuery.Where(manConQuery.IdManifest.Equal(manifest.IdManifest),
                            manConQuery.ManifestConsignmentStatus.Equal(ManifestConsignmentStatus.Active.ToInt()));
                        consignmentQuery.Where(consignmentQuery.IdClient.Equal(manifest.IdClient),
                            consignmentQuery.IdConsignment.In(manConQuery),
                            consignmentQuery.ConsignmentDangerousGoodsNote.IsNotNull(),
                            consignmentQuery.ConsignmentDangerousGoodsNote.NotEqual(""));

                        ConsignmentCollection consignmentColl = new ConsignmentCollection();
                        consignmentColl.Load(consignmentQuery);

                        if (consignmentColl.Count > 0)
                        {
                            ReportTemplateHelper reportTemplateHelper = new ReportTemplateHelper();
                            // The cover template is resolved once, from the first consignment, and
                            // reused for every consignment in the loop.
                            ReportTemplateResultDto exportReportTemplate = reportTemplateHelper.GetIdFileLocationOfReportTemplate(ReportTemplateType.DangerousGoodsCover, consignmentColl[0]);

                            if (exportReportTemplate != null && exportReportTemplate.ReportTemplateDto != null)
                            {
                                foreach (Consignment consignment in consignmentColl)
                                {
                                    ConsignmentRowSummaryQuery consignmentRowSummaryQuery = new ConsignmentRowSummaryQuery();
                                    // Unlike the single-consignment method, only the first
                                    // dangerous-goods column is checked here, so a row whose id is
                                    // only in the second column is not found.
                                    consignmentRowSummaryQuery.Where(consignmentRowSummaryQuery.IdConsignment.Equal(consignment.IdConsignment),
                                        consignmentRowSummaryQuery.ConsignmentRowSummaryStatus.Equal(ConsignmentItemStatus.Active.ToInt()),
                                        consignmentRowSummaryQuery.ConsignmentRowIdDangerousGoods.IsNotNull(),
                                        consignmentRowSummaryQuery.ConsignmentRowIdDangerousGoods.GreaterThan(0));


                                    ConsignmentRowSummaryCollection consignmentRowSummaryColl = new ConsignmentRowSummaryCollection();
                                    consignmentRowSummaryColl.Load(consignmentRowSummaryQuery);

                                    //check if the consignment has details
                                    //if it does not contain we will use the main consignment details
                                    if (consignmentRowSummaryColl.Count <= 0)
                                    {
                                        // Same consignment-level fallback as the
                                        // single-consignment method: the multi-value list first,
                                        // then the single id.
                                        long dangerousGoodsId = 0;
                                        if (consignment.ConsignmentIdDangerousGoods.GetValueOrDefault(0) > 0)
                                        {
                                            dangerousGoodsId = consignment.ConsignmentIdDangerousGoods.GetValueOrDefault(0);
                                        }

                                        List<long> dangerousGoodsIds = ((string)consignment.ConsignmentIdDangerousGoodsMulti).ConvertFromDatabaseAkaString().TokenizeToLong();
                                        if (dangerousGoodsIds.Count <= 0 && dangerousGoodsId > 0)
                                        {
                                            dangerousGoodsIds.Add(dangerousGoodsId);
                                        }
                                        // Every consignment selected above therefore gets at least
                                        // one cover, with IdDangerousGoods set to 0 when no id
                                        // exists.
                                        if (dangerousGoodsIds.Count <= 0)
                                        {
                                            dangerousGoodsIds.Add(0);//generate one empty report
                                        }
                                        foreach (long dgId in dangerousGoodsIds)
                                        {
                                            Dictionary<string, object> consignmentNamesToValues = new Dictionary<string, object>();
                                            consignmentNamesToValues.Add("idConsignment", consignment.IdConsignment);
                                            consignmentNamesToValues.Add("IdDangerousGoods", dgId);
                                            consignmentNamesToValues.Add("idConsignmentRowSummary", 0);

                                            // When parentReport is null nothing is rendered, but
                                            // the queries above still run.
                                            if (parentReport != null)
                                            {
                                                // The parent report's type is switched to the cover
                                                // template's type before each render and keeps that
                                                // value afterwards.
                                                parentReport.ReportTemplateType = exportReportTemplate.ReportTemplateDto.ReportTemplateType;
                                                parentReport.RenderReport(idClient, consignmentNamesToValues, exportReportTemplate.ReportTemplateDto.ReportTemplateFullPath);
                                            }
                                        }                                        
                                        // Skips the row loop, since this consignment has no active
                                        // rows with a first dangerous-goods id.
                                        continue;
                                    }

                                    // One cover per active row with a positive first
                                    // dangerous-goods id, each carrying that row's id.
                                    foreach (ConsignmentRowSummary consRowSummary in consignmentRowSummaryColl)
                                    {
                                        Dictionary<string, object> rowNamesToValues = new Dictionary<string, object>();
                                        rowNamesToValues.Add("idConsignment", consignment.IdConsignment);
                                        rowNamesToValues.Add("IdDangerousGoods", consRowSummary.ConsignmentRowIdDangerousGoods.GetValueOrDefault(0));
                                        rowNamesToValues.Add("idConsignmentRowSummary", consRowSummary.IdConsignmentRowSummary);

                                        if (parentReport != null)
                                        {
                                            parentReport.ReportTemplateType = exportReportTemplate.ReportTemplateDto.ReportTemplateType;
                                            parentReport.RenderReport(idClient, rowNamesToValues, exportReportTemplate.ReportTemplateDto.ReportTemplateFullPath);
                                        }
                                    }
                                }                                
                            }
                        }                        
                    }

                    // The manifest-level template is chosen with the caller's dictionary through
                    // the DangerousGoodsCoverLhManifest type. This step also runs for the client
                    // handled above, after its per-consignment covers.
                    ReportTemplateResultDto exportReportTemplateResultDto = new ReportTemplateHelper().GetIdFileLocationOfReportTemplate(ReportTemplateType.DangerousGoodsCoverLhManifest, manifest, namesToValues);

                    if (exportReportTemplateResultDto != null && exportReportTemplateResultDto.ReportTemplateDto != null)
                    {
                        // For one other client, identified by a Consts value, the manifest cover
                        // is rendered only when the matched template is owned by that client. A
                        // shared match means no manifest cover for it.
                        if ((idClient == Consts.MideRioIdClient) &&
                            (exportReportTemplateResultDto.ReportTemplateDto.IdClientOwner != Consts.MideRioIdClient))
                        {
                            return;
                        }

                        //set up a query with a where in of linehaul manifests
                        ManifestConsignmentQuery manConQuery = new ManifestConsignmentQuery("q2");
                        manConQuery.Select(manConQuery.IdConsignment);
                        manConQuery.Where(manConQuery.IdManifest.Equal(manifest.IdManifest),
                            manConQuery.ManifestConsignmentStatus.Equal(ManifestConsignmentStatus.Active.ToInt()));
                        // Counts active dangerous-goods rows (first column only) across all
                        // consignments actively linked to the manifest.
                        ConsignmentRowSummaryQuery consignmentRowSummaryQuery = new ConsignmentRowSummaryQuery("q");
                        consignmentRowSummaryQuery.Where(consignmentRowSummaryQuery.IdConsignment.In(manConQuery),
                            consignmentRowSummaryQuery.ConsignmentRowSummaryStatus.Equal(ConsignmentItemStatus.Active.ToInt()),
                            consignmentRowSummaryQuery.ConsignmentRowIdDangerousGoods.IsNotNull(),
                            consignmentRowSummaryQuery.ConsignmentRowIdDangerousGoods.GreaterThan(0));


                        ManifestConsignmentQuery mcq = new ManifestConsignmentQuery("q22");
                        mcq.Select(mcq.IdConsignment);
                        mcq.Where(mcq.IdManifest.Equal(manifest.IdManifest),
                            mcq.ManifestConsignmentStatus.Equal(ManifestConsignmentStatus.Active.ToInt()));
                        // Counts manifest consignments with a non-empty dangerous-goods note.
                        // Unlike the per-consignment query above, this one does not filter by
                        // client.
                        ConsignmentQuery consignmentQuery = new ConsignmentQuery("q3");
                        consignmentQuery.Where(consignmentQuery.IdConsignment.In(mcq),
                            consignmentQuery.ConsignmentDangerousGoodsNote.IsNotNull(),
                            consignmentQuery.ConsignmentDangerousGoodsNote.NotEqual(""));

                        //check if any consignment in the manifest has DG values
                        if (consignmentRowSummaryQuery.GetRecordCount() > 0 || consignmentQuery.GetRecordCount() > 0)
                        {
                            // One cover for the whole manifest when either count is positive. The
                            // parameter is reassigned here, so the caller's dictionary is not
                            // changed.
                            namesToValues = new Dictionary<string, object>();
                            namesToValues.Add("idManifest", manifest.IdManifest);
                            namesToValues.Add("idClient", manifest.IdClient.GetValueOrDefault(0));

                            parentReport.RenderReport(idClient, namesToValues, exportReportTemplateResultDto.ReportTemplateDto.ReportTemplateFullPath);

                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                e.Log();
            }
        }

        /// <summary>
        /// The batch's client scopes the lookup; rules see an empty dictionary.
        /// </summary>
        private ReportTemplate GetIdFileLocationOfImageBatch(ImageProcessBatch imageProcessBatch)
        {
            long idClient = imageProcessBatch.IdClient.GetValueOrDefault(0);
            Dictionary<string, object> namesToValues = new Dictionary<string, object>();

            var exportReportTemplateList = GetReportList(ReportTemplateType.ImageBatch, idClient);
            List<ReportTemplate> filteredReportList = FilterOutUnwantedReports(exportReportTemplateList, idClient);
            
            return FindTemplate(filteredReportList, namesToValues);
        }
        
        /// <summary>
        /// The form's client scopes the list; rules see an empty dictionary.
        /// </summary>
        private ReportTemplate GetIdFileLocationOfFormResult(FormCompleted formCompleted)
        {
            long idClient = formCompleted.IdClient.GetValueOrDefault(0);
            Dictionary<string, object> namesToValues = new Dictionary<string, object>();

            var exportReportTemplateList = GetReportList(ReportTemplateType.FormResult, idClient);
            List<ReportTemplate> filteredReportList = FilterOutUnwantedReports(exportReportTemplateList, idClient);
            
            return FindTemplate(filteredReportList, namesToValues);
        }

        /// <summary>
        /// Quote templates can be chosen by the name of the quote's customer agent client, which
        /// becomes the only rule value.
        /// </summary>
        private ReportTemplate GetIdFileLocationOfQuote(Quote quote)
        {
            long idClient = quote.IdClient.GetValueOrDefault(0);
            Dictionary<string, object> namesToValues = new Dictionary<string, object>();

            // GetClientName receives 0 when the quote has no customer agent client.
            string customerNameClient = new ClientHelper().GetClientName(quote.CustomerAgentIdClient.GetValueOrDefault(0));
            // Both the field name and the client name are lowercased, so a rule on
            // CustomerNameClient compares lowercase text.
            namesToValues.Add(LogicRuleFields.Reports.ReportQuote.CustomerNameClient.ToString().ToLower(), customerNameClient.ToLower());

            var exportReportTemplateList = GetReportList(ReportTemplateType.Quote, idClient);
            List<ReportTemplate> filteredReportList = FilterOutUnwantedReports(exportReportTemplateList, idClient);
            
            return FindTemplate(filteredReportList, namesToValues);
        }

        /// <summary>
        /// Order templates are selected on the customer's client name, read from CustomerIdClient.
        /// </summary>
        private ReportTemplate GetIdFileLocationOfOrder(Order order, Dictionary<string, object> namesToValues)
        {

            long idClient = order.IdClient.GetValueOrDefault(0);
            string customerNameClient = new ClientHelper().GetClientName(order.CustomerIdClient.GetValueOrDefault(0));

            // Adds to the caller's dictionary in place, so a caller already holding this
            // lowercased key makes Add throw ArgumentException.
            namesToValues.Add(LogicRuleFields.Reports.ReportOrder.CustomerNameClient.ToString().ToLower(), customerNameClient.ToLower());

            var exportReportTemplateList = GetReportList(ReportTemplateType.Order, idClient);
            List<ReportTemplate> filteredReportList = FilterOutUnwantedReports(exportReportTemplateList, idClient);
            
            return FindTemplate(filteredReportList, namesToValues);
        }

        /// <summary>
        /// Picking slips use the same customer-name value, under the picking-slip field name, and
        /// also add it to the caller's dictionary in place.
        /// </summary>
        private ReportTemplate GetIdFileLocationOfOrderPickingSlip(Order order, Dictionary<string, object> namesToValues)
        {
            long idClient = order.IdClient.GetValueOrDefault(0);
            string customerNameClient = new ClientHelper().GetClientName(order.CustomerIdClient.GetValueOrDefault(0));

            namesToValues.Add(LogicRuleFields.Reports.ReportOrderPickingSlip.CustomerNameClient.ToString().ToLower(), customerNameClient.ToLower());

            var exportReportTemplateList = GetReportList(ReportTemplateType.OrderPickingSlip, idClient);
            List<ReportTemplate> filteredReportList = FilterOutUnwantedReports(exportReportTemplateList, idClient);

            return FindTemplate(filteredReportList, namesToValues);
        }

        /// <summary>
        /// Dangerous-goods cover templates are matched against the consignment's own field values
        /// from PopulateLogicKeyValues.
        /// </summary>
        private ReportTemplate GetIdFileLocationOfDangerousGoodsCover(Consignment con)
        {
            long idClient = con.IdClient.GetValueOrDefault(0);
            Dictionary<string, object> namesToValues = ExportHelper.PopulateLogicKeyValues(ExportRuleType.Consignments, new object[] { con });


            var exportReportTemplateList = GetReportList(ReportTemplateType.DangerousGoodsCover, idClient);
            List<ReportTemplate> filteredReportList = FilterOutUnwantedReports(exportReportTemplateList, idClient);
            return FindTemplate(filteredReportList, namesToValues);
        }

        /// <summary>
        /// Consignment templates are matched on the consignment's field values; its client scopes
        /// the list and the consignment-logo filter.
        /// </summary>
        private ReportTemplate GetIdFileLocationOfConsignment(Consignment con)
        {
            long idClient = con.IdClient.GetValueOrDefault(0);
            string customerNameClient = con.CustomerName;

            Dictionary<string, object> namesToValues = ExportHelper.PopulateLogicKeyValues(ExportRuleType.Consignments, new object[] { con });


            var exportReportTemplateList = GetReportList(ReportTemplateType.Consignment, idClient);
            List<ReportTemplate> filteredReportList = FilterOutUnwantedReports(exportReportTemplateList, idClient);

            return FindTemplate(filteredReportList, namesToValues);
        }

        /// <summary>
        /// The export image, POD and scan helpers use the export rule's client and pass the
        /// caller's dictionary through unchanged.
        /// </summary>
        private ReportTemplate GetIdFileLocationOfExportImage(ExportRule exportRule, Dictionary<string, object> namesToValues)
        {
            long idClient = exportRule.IdClient.GetValueOrDefault(0);
            var exportReportTemplateList = GetReportList(ReportTemplateType.ExportImage, idClient);
            List<ReportTemplate> filteredReportList = FilterOutUnwantedReports(exportReportTemplateList, idClient);

            return FindTemplate(filteredReportList, namesToValues);
        }
        private ReportTemplate GetIdFileLocationOfExportPod(ExportRule exportRule, Dictionary<string, object> namesToValues)
        {
            long idClient = exportRule.IdClient.GetValueOrDefault(0);
            var exportReportTemplateList = GetReportList(ReportTemplateType.ExportPod, idClient);
            List<ReportTemplate> filteredReportList = FilterOutUnwantedReports(exportReportTemplateList, idClient);
            return FindTemplate(filteredReportList, namesToValues);
        }
        /// <summary>
        /// Export consignment templates can be selected by export rule name. The value is added,
        /// lowercased, to the caller's dictionary, so an existing key of the same name makes Add
        /// throw.
        /// </summary>
        private ReportTemplate GetIdFileLocationOfExportConsignment(ExportRule exportRule, Dictionary<string, object> namesToValues)
        {
            long idClient = exportRule.IdClient.GetValueOrDefault(0);
            string exportRuleName = exportRule.ExportRuleName;
            // The key is the lowercased ExportRuleName member of
            // LogicRuleFields.Reports.ReportExportScan. The two status-update helpers below use
            // the same key.
            namesToValues.Add(LogicRuleFields.Reports.ReportExportScan.ExportRuleName.ToString().ToLower(), exportRuleName.ToLower());
            var exportReportTemplateList = GetReportList(ReportTemplateType.ExportConsignment, idClient);
            List<ReportTemplate> filteredReportList = FilterOutUnwantedReports(exportReportTemplateList, idClient);
            return FindTemplate(filteredReportList, namesToValues);
        }
        private ReportTemplate GetIdFileLocationOfExportScan(ExportRule exportRule, Dictionary<string, object> namesToValues)
        {
            long idClient = exportRule.IdClient.GetValueOrDefault(0);
            var exportReportTemplateList = GetReportList(ReportTemplateType.ExportScan, idClient);
            List<ReportTemplate> filteredReportList = FilterOutUnwantedReports(exportReportTemplateList, idClient);
            return FindTemplate(filteredReportList, namesToValues);
        }

        /// <summary>
        /// Builds its own dictionary holding only the lowercased export rule name, so order-status
        /// templates can be told apart per export rule.
        /// </summary>
        private ReportTemplate GetIdFileLocationOfExportOrderStatusUpdate(ExportRule exportRule)
        {
            long idClient = exportRule.IdClient.GetValueOrDefault(0);
            string exportRuleName = exportRule.ExportRuleName;

            Dictionary<string, object> namesToValues = new Dictionary<string, object>();

            namesToValues.Add(LogicRuleFields.Reports.ReportExportScan.ExportRuleName.ToString().ToLower(), exportRuleName.ToLower());

            var exportReportTemplateList = GetReportList(ReportTemplateType.ExportOrderStatusUpdate, idClient);
            List<ReportTemplate> filteredReportList = FilterOutUnwantedReports(exportReportTemplateList, idClient);

            return FindTemplate(filteredReportList, namesToValues);
        }

        /// <summary>
        /// Same as the order-status helper, for consignment status updates.
        /// </summary>
        private ReportTemplate GetIdFileLocationOfExportConsignmentStatusUpdate(ExportRule exportRule)
        {
            long idClient = exportRule.IdClient.GetValueOrDefault(0);
            string exportRuleName = exportRule.ExportRuleName;

            Dictionary<string, object> namesToValues = new Dictionary<string, object>();

            namesToValues.Add(LogicRuleFields.Reports.ReportExportScan.ExportRuleName.ToString().ToLower(), exportRuleName.ToLower());

            var exportReportTemplateList = GetReportList(ReportTemplateType.ExportConsignmentStatusUpdate, idClient);
            List<ReportTemplate> filteredReportList = FilterOutUnwantedReports(exportReportTemplateList, idClient);
            return FindTemplate(filteredReportList, namesToValues);
        }

        /// <summary>
        /// The POP and POD helpers take the client from the consignment that the POD belongs to,
        /// reached through UpToConsignmentByIdConsignment, and match rules against the POD's
        /// fields.
        /// </summary>
        private ReportTemplate GetIdFileLocationOfConsignmentPop(ConsignmentPod consignmentPod)
        {
            Dictionary<string, object> namesToValues = ExportHelper.PopulateLogicKeyValues(ExportRuleType.Pod, new object[] {consignmentPod});
            long idClient = consignmentPod.UpToConsignmentByIdConsignment.IdClient.GetValueOrDefault(0);

            var exportReportTemplateList = GetReportList(ReportTemplateType.ConsignmentPop, idClient);
            List<ReportTemplate> filteredReportList = FilterOutUnwantedReports(exportReportTemplateList, idClient);

            return FindTemplate(filteredReportList, namesToValues);
        }

        /// <summary>
        /// Same steps as the POP helper, for the ConsignmentPod type.
        /// </summary>
        private ReportTemplate GetIdFileLocationOfConsignmentPod(ConsignmentPod consignmentPod)
        {
            Dictionary<string, object> namesToValues = ExportHelper.PopulateLogicKeyValues(ExportRuleType.Pod, new object[] { consignmentPod });
            long idClient = consignmentPod.UpToConsignmentByIdConsignment.IdClient.GetValueOrDefault(0);

            var exportReportTemplateList = GetReportList(ReportTemplateType.ConsignmentPod, idClient);
            List<ReportTemplate> filteredReportList = FilterOutUnwantedReports(exportReportTemplateList, idClient);

            return FindTemplate(filteredReportList, namesToValues);
        }

        private ReportTemplate GetIdFileLocationOfConsignmentLabel(Consignment consignment)
        {
            Dictionary<string, object> namesToValues = ExportHelper.PopulateLogicKeyValues(ExportRuleType.Consignments, new object[] { consignment });
            long idClient = consignment.IdClient.GetValueOrDefault(0);
            var exportReportTemplateList = GetReportList(ReportTemplateType.ConsignmentLabel, idClient);
            // Labels are filtered on the client's label logo, not on the consignment logo that the
            // two-argument filter uses.
            bool clientHasLogoForLabel = ClientContainsLabelLogo(idClient);//determine if client has a logo for this type of report
            List<ReportTemplate> filteredReportList = FilterOutUnwantedReports(exportReportTemplateList, idClient, clientHasLogoForLabel);

            return FindTemplate(filteredReportList, namesToValues);
        }

        /// <summary>
        /// The default filter judges logo templates by the client's consignment logo; only the
        /// label helper passes a different flag.
        /// </summary>
        private List<ReportTemplate> FilterOutUnwantedReports(ReportTemplateCollection reportTemplateColl, long idClient)
        {
            bool clientHasLogoForConsignment = ClientContainsConsignmentLogo(idClient);
            return FilterOutUnwantedReports(reportTemplateColl, idClient, clientHasLogoForConsignment);
        }

        /// <summary>
        /// Keeps the input order (priority descending) and keeps every template limited to a
        /// client. A shared template survives only when each flag it sets agrees with the client:
        /// RequiresLogo must equal clientHasLogoForReport and MetricSize must equal the metric
        /// setting. A shared template with both flags null is always kept.
        /// </summary>
        private List<ReportTemplate> FilterOutUnwantedReports(ReportTemplateCollection reportTemplateColl, long idClient, bool clientHasLogoForReport)
        {
            //check if the client uses metric based report templates
            bool useMetricBasedTemplates = ClientUsesMetricReports(idClient);

            //1.we want all the reports that specifically belong to the client's idClient - Report is specifically for that client
            //2.we want all the reports that belong to all clients but require a logo if the client doesn't have a logo
            //3.we want all the reports that belong to all clients and do not require the logo that the client doesn't have
            List<ReportTemplate> filteredReportList = new List<ReportTemplate>();
            // Example: a client with a logo and imperial sizes. Shared template A (logo true,
            // metric false) is kept, B (logo false, metric false) dropped, C (logo null, metric
            // true) dropped and D (both null) kept.
            foreach (ReportTemplate report in reportTemplateColl)
            {
                // A missing limit counts as 0, so a template limited to a non-positive client id
                // is treated as shared.
                long limitIdClient = report.LimitIdClient.GetValueOrDefault(0);
                if (limitIdClient <= 0)
                {
                    //if it's required or not
                    if (report.ReportTemplateRequiresLogo != null)
                    {
                        // Logo flag only: the template is kept exactly when its logo requirement
                        // matches whether the client has a logo.
                        if (report.ReportTemplateMetricSize == null)
                        {
                            if ((clientHasLogoForReport && ((bool)report.ReportTemplateRequiresLogo)))
                            {
                                filteredReportList.Add(report);
                                continue;
                            }

                            if (clientHasLogoForReport)
                            {
                                continue;
                            }

                            if ((bool)report.ReportTemplateRequiresLogo)
                            {
                                continue;
                            }
                            filteredReportList.Add(report);
                            continue;
                        }
                    }

                    // Metric flag only: the template is kept exactly when its metric flag matches
                    // the client's metric setting.
                    if (report.ReportTemplateMetricSize != null)
                    {
                        if (report.ReportTemplateRequiresLogo == null)
                        {
                            if ((useMetricBasedTemplates) && ((bool)report.ReportTemplateMetricSize))
                            {
                                filteredReportList.Add(report);
                                continue;
                            }

                            if (useMetricBasedTemplates)
                            {
                                continue;
                            }

                            if ((bool)report.ReportTemplateMetricSize)
                            {
                                continue;
                            }
                            filteredReportList.Add(report);
                            continue;
                        }
                    }

                    // Both flags set: the three combinations listed below, together with the
                    // no-logo metric case after them, keep the template only when both flags match
                    // the client.
                    if (report.ReportTemplateMetricSize != null)
                    {
                        if (report.ReportTemplateRequiresLogo != null)
                        {
                            if (
                                //show if client has logo, report requires logo & user requests metric sized report
                                ((clientHasLogoForReport && ((bool)report.ReportTemplateRequiresLogo))
                                && (useMetricBasedTemplates)
                                && ((bool)report.ReportTemplateMetricSize))

                                //show if client doesn't have a logo, and report doesn't require a logo and requests an imperial report
                                || ((!clientHasLogoForReport)
                                && (!((bool)report.ReportTemplateRequiresLogo))
                                && (!useMetricBasedTemplates)
                                && (!((bool)report.ReportTemplateMetricSize)))

                                //show if client has logo, report requires logo but not imperial format
                                || ((clientHasLogoForReport && ((bool)report.ReportTemplateRequiresLogo))
                                && (!useMetricBasedTemplates)
                                && (!((bool)report.ReportTemplateMetricSize)))


                                //above if statement requests that we show the following reports
                                //report has logo, requires logo, user wants metric report
                                //report does not have a logo, does not require logo, user does not want metric report
                                //report has a logo, requires logo, does not want metric report
                                )
                            {
                                filteredReportList.Add(report);
                                continue;
                            }

                            //no logo exists and the client doesn't answer to imperial reports
                            if (((!clientHasLogoForReport && (!(bool)report.ReportTemplateRequiresLogo)) && useMetricBasedTemplates))
                            {
                                // Here the client has no logo, the template needs none and the
                                // client uses metric sizes: only metric-sized templates are kept.
                                if (!(bool)report.ReportTemplateMetricSize)
                                {
                                    continue;
                                }
                                filteredReportList.Add(report);
                                continue;
                            }
                            // Any combination left at this point has a logo mismatch, so the
                            // template is dropped.
                            continue;
                        }
                    }
                }
                // Reached by client-limited templates and by shared templates with both flags
                // null.
                filteredReportList.Add(report);
            }
            return filteredReportList;
        }
        
        /// <summary>
        /// The export rule's client scopes the lookup; the caller's dictionary is passed through
        /// unchanged.
        /// </summary>
        private ReportTemplate GetIdFileLocationOfExportUnknownScans(ExportRule exportRule, Dictionary<string, object> namesToValues)
        {
            long idClient = exportRule.IdClient.GetValueOrDefault(0);
            var exportReportTemplateList = GetReportList(ReportTemplateType.ExportUnknownScans, idClient);
            List<ReportTemplate> filteredReportList = FilterOutUnwantedReports(exportReportTemplateList, idClient);

            return FindTemplate(filteredReportList, namesToValues);
        }

        /// <summary>
        /// Returns the first template in list order that has a positive IdFileLocation and whose
        /// ReportTemplateRuleLogic matches the values; null when none does or the list is empty.
        /// Order comes from priority alone, so a higher-priority shared template is tried before a
        /// client-limited one.
        /// </summary>
        private ReportTemplate FindTemplate(
            List<ReportTemplate> reportTemplateColl,            
            Dictionary<string, object> namesToValues)
        {

            // A single LogicTree instance evaluates each template's script in turn against the
            // same dictionary.
            LogicTree.LogicTree logicTree = new LogicTree.LogicTree();
            foreach (ReportTemplate report in reportTemplateColl)
            {
                string logicScript = report.ReportTemplateRuleLogic;
                if (report.IdFileLocation.GetValueOrDefault(0) > 0 && logicTree.IsMatch(namesToValues, logicScript))
                {
                    return report;
                }
            }
            return null;
        }

        /// <summary>
        /// Builds a list of file location to title for a report type and its child types, as seen
        /// by the client. The keys are boxed long values, so lookups must use a long: a boxed int
        /// never equals them.
        /// </summary>
        public Dictionary<object, string> GetReportDictionaryList(ReportTemplateType reportType, long idClient)
        {
            Dictionary<object, string> results = new Dictionary<object, string>();
            var exportReportTemplateList = GetReportList(reportType, idClient);
            foreach (ReportTemplate reportTemplate in exportReportTemplateList)
            {
                // A file location already seen is skipped. Because the list is ordered by
                // priority, the highest-priority title wins: two templates on location 42 with
                // priorities 10 and 5 leave the title of the priority-10 one.
                if (!results.ContainsKey(reportTemplate.IdFileLocation.GetValueOrDefault(0)))
                {
                    // Templates with no file location, null or 0, are left out of the list.
                    if (reportTemplate.IdFileLocation.GetValueOrDefault(0) != 0)
                    {
                        string reportTitle = reportTemplate.ReportTemplateTitle;
                        // An empty title falls back to the display name of the stored type string.
                        if (reportTitle == string.Empty)
                        {
                            reportTitle = ((string)reportTemplate.ReportTemplateType).ToEnum<ReportTemplateType>().ToDisplayName();
                        }

                        // Only a null LimitIdClient earns this suffix. A stored 0 gets none,
                        // although FilterOutUnwantedReports treats 0 as shared.
                        if (!reportTemplate.LimitIdClient.HasValue)
                        {
                            reportTitle = reportTitle + " (Default)";
                        }

                        results.Add(reportTemplate.IdFileLocation.GetValueOrDefault(0), reportTitle);
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// Loads templates whose type is this type or one of its children and whose status is null
        /// or Active. It keeps shared ones (null LimitIdClient) and those limited to idClient;
        /// templates limited to other clients are never returned.
        /// </summary>
        private ReportTemplateCollection GetReportList(ReportTemplateType reportType, long idClient)
        {
            // The widened type list comes from the enum attributes, so it changes whenever an
            // attribute's parent name changes.
            List<string> reportTypeStrList = GetOtherRelatedReportTypeStr(reportType);


            ReportTemplateCollection reportTemplateColl = new ReportTemplateCollection();

            ReportTemplateQuery qry = new ReportTemplateQuery();
            qry.Where(
                qry.ReportTemplateType.In(reportTypeStrList.ToArray()),
                qry.Or(
                    qry.ReportTemplateStatus.IsNull(),
                    qry.ReportTemplateStatus.Equal(ReportTemplateStatus.Active.ToInt())
                ),
                qry.Or(
                    qry.LimitIdClient.IsNull(),
                    qry.LimitIdClient.Equal(idClient)
                )
            );

            // Highest ReportTemplatePriority first; ties keep whatever order the database returns.
            // FindTemplate and GetReportDictionaryList both depend on this order.
            qry.OrderBy(qry.ReportTemplatePriority.Descending);

            reportTemplateColl.Load(qry);

            return reportTemplateColl;
        }

        /// <summary>
        /// String form of GetOtherRelatedReportType, matching how ReportTemplateType is stored and
        /// queried.
        /// </summary>
        public List<string> GetOtherRelatedReportTypeStr(ReportTemplateType reportType)
        {
            List<ReportTemplateType> typeList = GetOtherRelatedReportType(reportType);
            List<string> results = new List<string>();
            foreach (ReportTemplateType type in typeList)
            {
                results.Add(type.ToString());
            }
            return results;
        }

        /// <summary>
        /// Returns the type itself first, then every type whose attribute names it as parent, with
        /// no duplicates. Example: if B and C each name A as parent, asking for A gives [A, B, C].
        /// Only one level is followed, so children of B are not included.
        /// </summary>
        public List<ReportTemplateType> GetOtherRelatedReportType(ReportTemplateType reportType)
        {
            List<ReportTemplateType> results = new List<ReportTemplateType>();
            results.Add(reportType);

            // The attribute dictionary is keyed by enum member name, which is why keys are
            // converted back with ToEnum.
            Dictionary<string, ReportTemplateTypeHelperAttribute> reportDictionary = reportType.ToReportTemplateList();
            foreach (string key in reportDictionary.Keys)
            {
                if (reportDictionary[key].ParentReportTemplateType == reportType.ToString())
                {
                    ReportTemplateType templateType = key.ToEnum<ReportTemplateType>();
                    if (!results.Contains(templateType))
                    {
                        results.Add(templateType);
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// Maps a child type to the parent named in its attribute. A type with an empty parent, or
        /// with no entry in the dictionary, maps to itself, and only one level is climbed.
        /// </summary>
        public ReportTemplateType GetParentReportType(ReportTemplateType reportType)
        {
            Dictionary<string, ReportTemplateTypeHelperAttribute> reportDictionary = reportType.ToReportTemplateList();
            foreach (string key in reportDictionary.Keys)
            {
                ReportTemplateTypeHelperAttribute reportDetail = reportDictionary[key];
                if ((key == reportType.ToString()) && (reportDetail.ParentReportTemplateType != string.Empty))
                {
                    return ((string)reportDetail.ParentReportTemplateType).ToEnum<ReportTemplateType>();
                }
            }

            return reportType;
        }

        #region ReportTemplate

        public static ReportTemplate GetReportTemplate(long idReportTemplate)
        {
            // The cache key is just the id as text, scoped by the GetReportTemplate cache key.
            string key = $"{idReportTemplate}";

            object obj = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetReportTemplate, key);
            // Only a cached ReportTemplate counts as a hit; any other cached object is ignored and
            // the row is reloaded.
            if (obj != null && obj is ReportTemplate)
            {
                return ((ReportTemplate)(obj));
            }

            ReportTemplate reportTemplate = new ReportTemplate();

            if (reportTemplate.LoadByPrimaryKey(idReportTemplate))
            {
                // Found rows are cached with a lifetime of 360 in the cache's units, so edits to a
                // row may not be seen until the entry expires.
                CacheGlobal.Instance.AddToCache(CacheKeys.GetReportTemplate, reportTemplate, 360, key);
                return reportTemplate;
            }

            // Ids with no row are not cached, so each miss queries the database again.
            return null;
        }
        #endregion

        /// <summary>
        /// Picks the rendering framework from the file extension, ignoring case. Only .mrt gives
        /// Stimulsoft; .frx and any other or missing extension give FastReports. Example: a path
        /// ending in Label.MRT gives Stimulsoft. fullPath must not be null, because ToLower is
        /// called on it.
        /// </summary>
        public static ReportFrameworkType GetReportTemplateFramework(string fullPath)
        {
            string extension = Path.GetExtension(fullPath.ToLower());
            switch (extension)
            {
                case ".frx":
                    return ReportFrameworkType.FastReports;
                case ".mrt":
                    return ReportFrameworkType.Stimulsoft;
                default:
                    return ReportFrameworkType.FastReports;
            }
        }

        /// <summary>
        /// This function checks if a client has a consignment report logo
        /// </summary>
        /// <returns></returns>
        public bool ClientContainsConsignmentLogo(long idClient)
        {
            // Cached per client id, false results included, so a logo added later is not seen
            // until the entry expires.
            string key = $"{idClient}";
            object obj = CacheGlobal.Instance.GetCachedItem(CacheKeys.ClientContainsConsignmentLogo, key);
            if (obj != null && obj is bool)
            {
                return (bool)obj;
            }

            // True only when the client's row has a positive consignment logo file location; an
            // unknown client also gives false.
            ClientQuery clientQuery = new ClientQuery();
            clientQuery.Where(clientQuery.IdClient.Equal(idClient),
                clientQuery.ClientLogoConIdFileLocation.GreaterThan(0));
            bool result = clientQuery.GetRecordCount() > 0;

            CacheGlobal.Instance.AddToCache(CacheKeys.ClientContainsConsignmentLogo, result, 360, key);
            return result;
        }

        /// <summary>
        /// This function checks if a client has a label report logo
        /// </summary>
        /// <returns></returns>
        public bool ClientContainsLabelLogo(long idClient)
        {
            // Cached the same way as the consignment logo check, under its own cache key.
            string key = $"{idClient}";
            object obj = CacheGlobal.Instance.GetCachedItem(CacheKeys.ClientContainsLabelLogo, key);
            if (obj != null && obj is bool)
            {
                return (bool)obj;
            }

            // True only when the client's row has a positive label logo file location.
            ClientQuery clientQuery = new ClientQuery();
            clientQuery.Where(clientQuery.IdClient.Equal(idClient),
                clientQuery.ClientLogoLabelIdFileLocation.GreaterThan(0));
            bool result = clientQuery.GetRecordCount() > 0;

            CacheGlobal.Instance.AddToCache(CacheKeys.ClientContainsLabelLogo, result, 360, key);
            return result;
        }

        /// <summary>
        /// This function checks if a client has a invoice report logo
        /// </summary>
        /// <returns></returns>
        public bool ClientContainsInvoiceLogo(long idClient)
        {
            // Cached the same way as the other logo checks, under its own cache key.
            string key = $"{idClient}";
            object obj = CacheGlobal.Instance.GetCachedItem(CacheKeys.ClientContainsInvoiceLogo, key);
            if (obj != null && obj is bool)
            {
                return (bool)obj;
            }

            // True only when the client's row has a positive invoice logo file location.
            ClientQuery clientQuery = new ClientQuery();
            clientQuery.Where(clientQuery.IdClient.Equal(idClient),
                clientQuery.ClientLogoInvoiceIdFileLocation.GreaterThan(0));
            bool result = clientQuery.GetRecordCount() > 0;

            CacheGlobal.Instance.AddToCache(CacheKeys.ClientContainsInvoiceLogo, result, 360, key);
            return result;
        }

        /// <summary>
        /// Reads the client's MetricReportSizes setting, with -1 as the marker for a setting that
        /// does not exist.
        /// </summary>
        public bool ClientUsesMetricReports(long idClient)
        {
            string key = $"{idClient}";
            object obj = CacheGlobal.Instance.GetCachedItem(CacheKeys.ClientUsesMetricReports, key);
            if (obj != null && obj is bool)
            {
                return (bool)obj;
            }

            int useMetricBasedTemplates = ClientSettingsHelper.GetIntOrDefault(idClient, ClientSettingsNames.MetricReportSizes, -1);
            // On first use the value is derived from the client's default country and written back
            // as 1 or 0, so later calls read the stored setting instead of the country default.
            if (useMetricBasedTemplates == -1)
            {
                //the setting does not exist yet
                //check what the default setting is for the country
                ClientHelper clientHelper = new ClientHelper();
                useMetricBasedTemplates = CountryHelper.GetCountryDefaultSettings(clientHelper.GetClientDefaultCountry(idClient)).MetricReports ? 1 : 0;
                //save the new setting
                ClientSettingsHelper.SetInt(idClient, ClientSettingsNames.MetricReportSizes, useMetricBasedTemplates);
            }

            // Only a stored 1 means metric; 0 or any other stored value selects non-metric
            // templates.
            bool result = useMetricBasedTemplates == 1;

            // Cached per client like the logo checks, so a changed setting takes effect only after
            // the entry expires.
            CacheGlobal.Instance.AddToCache(CacheKeys.ClientUsesMetricReports, result, 360, key);
            return result;
        }
    }

}
