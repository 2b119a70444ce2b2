using System;
using System.Linq;
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum ReportTemplateType : int
    {
        /// <summary>
        /// Run sheet report for entire Run
        /// </summary>
        [ReportTemplateTypeHelper("Runsheet", true)]
        [KeyValueListEnumHelper("Runsheet")]
        Runsheet = 0,

        /// <summary>
        /// Consignment (POD) document with signature and scans included
        /// </summary>
        [ReportTemplateTypeHelper("Consignment", true)]
        [KeyValueListEnumHelper("Consignment")]
        Consignment = 1,

        /// <remarks>
        /// INVALID - Excluded from report template maintenance user interface 
        /// </remarks>
        [ReportTemplateTypeHelper("", false)]
        ExportExtraCharge = 2,

        /// <remarks>
        /// INVALID - Excluded from report template maintenance user interface 
        /// </remarks>
        [ReportTemplateTypeHelper("", false)]
        ExportPod = 3,

        /// <summary>
        /// Scans that were imported from an external source (i.e., not mobile)
        /// </summary>
        [ReportTemplateTypeHelper("EDI Scan Exports", true)]
        ExportScan = 4,

        /// <remarks>
        /// INVALID - Excluded from report template maintenance user interface 
        /// </remarks>
        [ReportTemplateTypeHelper("", false)]
        ExportImage = 5,

        /// <remarks>
        /// INVALID - Excluded from report template maintenance user interface 
        /// </remarks>
        [ReportTemplateTypeHelper("", false)]
        [KeyValueListEnumHelper("Google Cloud Print Mapping")]
        GoogleCloudPrintMapRequest = 6,

        /// <remarks>
        /// INVALID - Excluded from report template maintenance user interface 
        /// </remarks>
        [ReportTemplateTypeHelper("", false)]
        ExportConsignmentStatusUpdate = 7,

        /// <remarks>
        /// INVALID - Excluded from report template maintenance user interface 
        /// </remarks>
        [ReportTemplateTypeHelper("", false)]
        ExportUnknownScans = 8,

        /// <summary>
        /// Proof of Delivery (POD) for consignment including scan history, signature, comments and photos if available
        /// </summary>
        [ReportTemplateTypeHelper("Consignment POD", true)]
        [KeyValueListEnumHelper("Consignment POD")]
        ConsignmentPod = 9,

        /// <summary>
        /// Invoice in Tvb2b format
        /// </summary>
        [ReportTemplateTypeHelper("", false)]
        DortanixInvoice = 10,

        /// <summary>
        /// Statement in Tvb2b format
        /// </summary>
        [ReportTemplateTypeHelper("", false)]
        DortanixStatement = 11,

        /// <summary>
        /// Manifest (General-Customer/Agent) document listing consignments manifested including dimensions, weights and delivery address
        /// </summary>
        [ReportTemplateTypeHelper("Manifest (General-Customer/Agent)", true)]
        [KeyValueListEnumHelper("Manifest (General-Customer/Agent)")]
        ManifestGeneral = 12,

        /// <summary>
        /// Manifest (Linehaul) document listing consignments manifested including dimensions, weights and delivery address
        /// </summary>
        [ReportTemplateTypeHelper("Manifest (Linehaul)", true)]
        [KeyValueListEnumHelper("Manifest (Linehaul)")]
        ManifestLinehaul = 13,

        /// <summary>
        /// Manifest (Import) document listing consignments manifested including dimensions, weights and delivery address
        /// </summary>
        [ReportTemplateTypeHelper("Manifest (Import)", true)]
        [KeyValueListEnumHelper("Manifest (Import)")]
        ManifestImport = 14,

        /// <summary>
        /// Manifest (Scans) document listing consignments manifested including dimensions, weights and delivery address
        /// </summary>
        [ReportTemplateTypeHelper("Manifest (Scans)", true)]
        [KeyValueListEnumHelper("Manifest (Scans)")]
        ManifestScans = 15,

        /// <summary>
        /// Manifest (Runsheet) document listing consignments manifested including dimensions, weights and delivery address
        /// </summary>
        [ReportTemplateTypeHelper("Manifest (Runsheet)", true)]
        [KeyValueListEnumHelper("Manifest (Runsheet)")]
        ManifestRunsheet = 16,

        /// <summary>
        /// Consignment Label document listing consignment items including consignmentNote, itemId, account, pieceCode and pieces  
        /// </summary>
        [ReportTemplateTypeHelper("Consignment Label", true)]
        [KeyValueListEnumHelper("Consignment Label")]
        ConsignmentLabel = 17,

        /// <remarks>
        /// INVALID - Excluded from report template maintenance user interface 
        /// </remarks>
        [ReportTemplateTypeHelper("", false)]
        ExportConsignment = 18,

        /// <summary>
        /// Equipment Transaction Report
        /// </summary>
        [ReportTemplateTypeHelper("Equipment Transaction", true)]
        [KeyValueListEnumHelper("Equipment Transaction")]
        EquipmentTransaction = 19,

        /// <summary>
        /// Equipment Balances Report
        /// </summary>
        [ReportTemplateTypeHelper("Equipment Balances", true)]
        [KeyValueListEnumHelper("Equipment Balances")]
        EquipmentBalances = 20,

        /// <summary>
        /// Equipment History Details Report
        /// </summary>
        [ReportTemplateTypeHelper("Equipment History Details", true)]
        [KeyValueListEnumHelper("Equipment History Details")]
        EquipmentHistoryDetails = 21,

        /// <summary>
        /// Consignment Label x3 per page document listing consignment items including consignmentNote, itemId, account, pieceCode and pieces
        /// </summary>
        [ReportTemplateTypeHelper("Consignment Label x3 A4", true, ParentReportTemplateType = "ConsignmentLabel")]
        [KeyValueListEnumHelper("Consignment Label x3 A4")]
        ConsignmentLabelA4x3 = 22,

        /// <summary>
        /// Consignment Label x4 A4 document
        /// </summary>
        [ReportTemplateTypeHelper("Consignment Label x4 A4", true, ParentReportTemplateType = "ConsignmentLabel")]
        [KeyValueListEnumHelper("Consignment Label x4 A4")]
        ConsignmentLabelA4x4 = 23,

        /// <summary>
        /// Consignment Label x4 x2Column A4 document
        /// </summary>
        [ReportTemplateTypeHelper("Consignment Label x4 x2Column A4", true, ParentReportTemplateType = "ConsignmentLabel")]
        [KeyValueListEnumHelper("Consignment Label x4 x2Column A4")]
        ConsignmentLabel_A4x4x2Column = 24,

        /// <summary>
        /// Consignment Label x2 A4 document
        /// </summary>
        [ReportTemplateTypeHelper("Consignment Label x2 A4", true, ParentReportTemplateType = "ConsignmentLabel")]
        [KeyValueListEnumHelper("Consignment Label x2 A4")]
        ConsignmentLabelA4x2 = 25,

        /// <summary>
        /// Customer Invoice 
        /// </summary>
        [ReportTemplateTypeHelper("Invoice Service (Customer)", true)]
        [KeyValueListEnumHelper("Invoice Service (Customer)")]
        InvoiceServiceCustomer = 26,

        /// <summary>
        /// Customer Invoice with Consignment Details
        /// </summary>
        [ReportTemplateTypeHelper("Invoice Service (Customer) Detailed", true, ParentReportTemplateType = "InvoiceServiceCustomer")]
        [KeyValueListEnumHelper("Invoice Service (Customer) Detailed")]
        InvoiceServiceCustomerDetail = 27,

        /// <summary>
        /// Customer Invoice with Summary
        /// </summary>
        [ReportTemplateTypeHelper("Invoice Service (Customer) with Summary", true, ParentReportTemplateType = "InvoiceServiceCustomer")]
        [KeyValueListEnumHelper("Invoice Service (Customer) with Summary")]
        InvoiceServiceCustomerWithSummary = 28,

        /// <summary>
        /// Consignment Details
        /// </summary>
        [ReportTemplateTypeHelper("Consignment (Basic)", false, ParentReportTemplateType = "Consignment")]
        [KeyValueListEnumHelper("Consignment (Basic)")]
        ConsignmentBasic = 29,

        /// <summary>
        /// Consignment Details
        /// </summary>
        [ReportTemplateTypeHelper("Consignment (with Logo)", true, ParentReportTemplateType = "Consignment")]
        [KeyValueListEnumHelper("Consignment (with Logo)")]
        ConsignmentWithLogo = 30,

        /// <summary>
        /// Consignment Label with Logo per page
        /// </summary>
        [ReportTemplateTypeHelper("Consignment Label (with Logo)", true, ParentReportTemplateType = "ConsignmentLabel")]
        [KeyValueListEnumHelper("Consignment Label (with Logo)")]
        ConsignmentLabelWithLogo = 31,

        /// <summary>
        /// Customer Service POD
        /// </summary>
        [KeyValueListEnumHelper("POD - Customer Service")]
        [ReportTemplateTypeHelper("POD - Customer Service", true)]
        PodCustomerService = 32,

        /// <summary>
        /// Rate Schedule Standard
        /// </summary>
        [ReportTemplateTypeHelper("Rate Schedule (Standard)", true)]
        [KeyValueListEnumHelper("Rate Schedule (Standard)")]
        RateScheduleStandard = 33,

        /// <summary>
        /// Customer Invoice Claim
        /// </summary>
        [ReportTemplateTypeHelper("Invoice Service - Claim", true, ParentReportTemplateType = "InvoiceServiceCustomer")]
        [KeyValueListEnumHelper("Invoice Service - Claim")]
        InvoiceServiceClaim = 34,

        /// <summary>
        /// Dangerous Goods Cover
        /// </summary>
        [ReportTemplateTypeHelper("Dangerous Goods Consign Cover", true)]
        [KeyValueListEnumHelper("Dangerous Goods Consign Cover")]
        DangerousGoodsCover = 35,

        /// <summary>
        /// Quote
        /// </summary>
        [ReportTemplateTypeHelper("Quote", true)]
        [KeyValueListEnumHelper("Quote")]
        Quote = 36,

        /// <summary>
        /// FormResult
        /// </summary>
        [ReportTemplateTypeHelper("Form/Question Results", true)]
        [KeyValueListEnumHelper("Form/Question Results")]
        FormResult = 37,

        /// <summary>
        /// Image Batch
        /// </summary>
        [ReportTemplateTypeHelper("Image Batch", true)]
        [KeyValueListEnumHelper("ImageBatch")]
        ImageBatch = 38,

        /// <summary>
        /// Consignment Pod with Logo
        /// </summary>
        [ReportTemplateTypeHelper("Consignment POD (with Logo)", true, ParentReportTemplateType = "ConsignmentPod")]
        [KeyValueListEnumHelper("Consignment POD (with Logo)")]
        ConsignmentPodWithLogo = 39,

        /// <remarks>
        /// INVALID - Excluded from report template maintenance user interface 
        /// </remarks>
        [ReportTemplateTypeHelper("", false)]
        ExportOrder = 40,

        /// <summary>
        /// Order
        /// </summary>
        [ReportTemplateTypeHelper("Order", true)]
        [KeyValueListEnumHelper("Order")]
        Order = 41,

        /// <remarks>
        /// INVALID - Excluded from report template maintenance user interface 
        /// </remarks>
        [ReportTemplateTypeHelper("", false)]
        ExportOrderStatusUpdate = 42,

        /// <remarks>
        /// INVALID - Excluded from report template maintenance user interface 
        /// </remarks>
        [ReportTemplateTypeHelper("", false)]
        DortanixInvoiceSupportAttachment = 43,

        /// <summary>
        /// Consignment Label (SSCC) document listing consignment items including consignmentNote, itemId, account, pieceCode and pieces
        /// </summary>
        [ReportTemplateTypeHelper("Consignment Label (SSCC)", true, ParentReportTemplateType = "ConsignmentLabel")]
        [KeyValueListEnumHelper("Consignment Label (SSCC)")]
        ConsignmentLabelSscc = 44,

        /// <summary>
        /// Order Picking Slip
        /// </summary>
        [ReportTemplateTypeHelper("Order Picking Slip", true)]
        [KeyValueListEnumHelper("Order Picking Slip")]
        OrderPickingSlip = 45,

        /// <summary>
        /// Manifest (Freight Report)
        /// </summary>
        [ReportTemplateTypeHelper("Manifest (Freight Report)", true)]
        [KeyValueListEnumHelper("Manifest (Freight Report)")]
        ManifestFreightReport = 46,

        #region Fixed Report Template Types

        /// <summary>
        /// Profit/Loss By Zone and FreightType
        /// </summary>
        [ReportTemplateTypeHelper("FixedReport - Profit/Loss By Zone and FreightType", true)]
        [KeyValueListEnumHelper("FixedReport - Profit/Loss By Zone and FreightType")]
        FixedReportProfitLossByZoneFreightType = 47,

        /// <summary>
        /// Sales By Week
        /// </summary>
        [ReportTemplateTypeHelper("FixedReport - Sales By Week", true)]
        [KeyValueListEnumHelper("FixedReport - Sales By Week")]
        FixedReportSalesByWeek = 48,

        /// <summary>
        /// Invoice Sale Summary Report
        /// </summary>
        [ReportTemplateTypeHelper("FixedReport - Invoice Sale Summary", true)]
        [KeyValueListEnumHelper("FixedReport - Invoice Sale Summary")]
        FixedReportInvoiceSaleSummary = 49,

        /// <summary>
        /// Invoice Agent Summary Report
        /// </summary>
        [ReportTemplateTypeHelper("FixedReport - Invoice Agent Summary", true)]
        [KeyValueListEnumHelper("FixedReport - Invoice Agent Summary")]
        FixedReportInvoiceAgentSummary = 50,

        /// <summary>
        /// Freight Volume Report
        /// </summary>
        [ReportTemplateTypeHelper("FixedReport - Freight Volume Report", true)]
        [KeyValueListEnumHelper("FixedReport - Freight Volume Report")]
        FixedReportFreightVolumeReport = 51,

        /// <summary>
        /// Outstanding POD Report
        /// </summary>
        [ReportTemplateTypeHelper("FixedReport - Outstanding POD", true)]
        [KeyValueListEnumHelper("FixedReport - Outstanding POD")]
        FixedReportOutstandingPod = 52,

        /// <summary>
        /// Missing Scans(Agent Hand) Report
        /// </summary>
        [ReportTemplateTypeHelper("FixedReport - Missing Scans", true)]
        [KeyValueListEnumHelper("FixedReport - Missing Scans")]
        FixedReportMissingScans = 53,

        /// <summary>
        /// Profit/Loss By Customer Freight Type
        /// </summary>
        [ReportTemplateTypeHelper("FixedReport - ProfitLoss By Customer Freight Type", true)]
        [KeyValueListEnumHelper("FixedReport - ProfitLoss By Customer Freight Type")]
        FixedReportProfitLossByCustomerFreightType = 54,

        /// <summary>
        /// Accrual Cost Report
        /// </summary>
        [ReportTemplateTypeHelper("FixedReport - Accrual Costs", true)]
        [KeyValueListEnumHelper("FixedReport - Accrual Costs")]
        FixedReportCostAccrual = 55,

        /// <summary>
        /// Accrual Sales Report
        /// </summary>
        [ReportTemplateTypeHelper("FixedReport - Accrual Sales", true)]
        [KeyValueListEnumHelper("FixedReport - Accrual Sales")]
        FixedReportSalesAccrual = 56,

        /// <summary>
        /// Pre Load Volumes
        /// </summary>
        [ReportTemplateTypeHelper("FixedReport - Pre Load Volumes", true)]
        [KeyValueListEnumHelper("FixedReport - Pre Load Volumes")]
        FixedReportPreLoadVolumes = 57,

        /// <summary>
        /// Consignment POD Capture Types
        /// </summary>
        [ReportTemplateTypeHelper("FixedReport - Consignment POD Capture", true)]
        [KeyValueListEnumHelper("FixedReport - Consignment POD Capture")]
        FixedReportConsignmentPodTypes = 58,

        /// <summary>
        /// Consignment Held
        /// </summary>
        [ReportTemplateTypeHelper("FixedReport - Consignment Held", true)]
        [KeyValueListEnumHelper("FixedReport - Consignment Held")]
        FixedReportConsignmentHeld = 59,

        /// <summary>
        /// Completed Load Volumes By Zone
        /// </summary>
        [ReportTemplateTypeHelper("FixedReport - Completed Load Volumes By Zone", true)]
        [KeyValueListEnumHelper("FixedReport - Completed Load Volumes By Zone")]
        FixedReportCompletedLoadVolumesByZone = 60,

        /// <summary>
        /// Completed Load Volumes By Suburb
        /// </summary>
        [ReportTemplateTypeHelper("FixedReport - Completed Load Volumes By Suburb", true)]
        [KeyValueListEnumHelper("FixedReport - Completed Load Volumes By Suburb")]
        FixedReportCompletedLoadVolumesBySuburb = 61,

        /// <summary>
        /// Job Activity By Driver
        /// </summary>
        [ReportTemplateTypeHelper("FixedReport - Job Activity By Driver", true)]
        [KeyValueListEnumHelper("FixedReport - Job Activity By Driver")]
        FixedReportJobActivityByDriver = 62,

        /// <summary>
        /// Depot In Scans KPI Report (Pickup Zone)
        /// </summary>
        [ReportTemplateTypeHelper("FixedReport - Depot In Scans (Pickup Zone)", true)]
        [KeyValueListEnumHelper("FixedReport - Depot In Scans (Pickup Zone)")]
        FixedReportDepotInScanPickupZoneKpi = 63,

        /// <summary>
        /// Depot In Scans KPI Report (Delivery Zone)
        /// </summary>
        [ReportTemplateTypeHelper("FixedReport - Depot In Scans (Delivery Zone)", true)]
        [KeyValueListEnumHelper("FixedReport - Depot In Scans (Delivery Zone)")]
        FixedReportDepotInScanDeliveryZoneKpi = 64,

        /// <summary>
        /// Agent Daily Min Progress Cost
        /// </summary>
        [ReportTemplateTypeHelper("FixedReport - Agent Daily Min Progress Cost", true)]
        [KeyValueListEnumHelper("FixedReport - Agent Daily Min Progress Cost")]
        FixedReportAgentDailyMinProgress = 65,

        /// <summary>
        /// Invoice Sales Totals By Week
        /// </summary>
        [ReportTemplateTypeHelper("FixedReport - Sale Invoice Totals By Week", true)]
        [KeyValueListEnumHelper("FixedReport - Sale Invoice Totals By Week")]
        FixedReportInvoiceSalesTotalsByWeek = 66,

        /// <summary>
        /// Outstanding Pickups
        /// </summary>
        [ReportTemplateTypeHelper("FixedReport - Outstanding Pickups", true)]
        [KeyValueListEnumHelper("FixedReport - Outstanding Pickups")]
        FixedReportOutstandingPickups = 67,

        /// <summary>
        /// Invoice Sale Breakdown
        /// </summary>
        [ReportTemplateTypeHelper("FixedReport - Invoice Sale Breakdown", true)]
        [KeyValueListEnumHelper("FixedReport - Invoice Sale Breakdown")]
        FixedReportInvoiceSaleBreakdown = 68,

        /// <summary>
        /// FixedReport - Delivered InFull OnTime (DIFOT)
        /// </summary>
        [ReportTemplateTypeHelper("FixedReport - Delivered InFull OnTime (DIFOT)", true)]
        [KeyValueListEnumHelper("FixedReport - Delivered InFull OnTime (DIFOT)")]
        FixedReportDifot = 69,

        /// <summary>
        /// FixedReport - Driver KPI Activity
        /// </summary>
        [ReportTemplateTypeHelper("FixedReport - Driver KPI Activity", true)]
        [KeyValueListEnumHelper("FixedReport - Driver KPI Activity")]
        FixedReportDriverKPIActivity = 70,

        /// <summary>
        /// FixedReport - Linehaul Cost Report
        /// </summary>
        [ReportTemplateTypeHelper("FixedReport - Linehaul Cost", true)]
        [KeyValueListEnumHelper("FixedReport - Linehaul Cost")]
        FixedReportLinehaulCost = 71,

        /// <summary>
        /// FixedReport - Completed Load Volumes By Driver
        /// </summary>
        [ReportTemplateTypeHelper("FixedReport - Completed Load Volumes By Driver", true)]
        [KeyValueListEnumHelper("FixedReport - Completed Load Volumes By Driver")]
        FixedReportCompletedLoadVolumesByDriver = 72,

        /// <summary>
        /// Dangerous Goods Linehaul Manifest Cover
        /// </summary>
        [ReportTemplateTypeHelper("Dangerous Goods Linehaul Manifest Cover", true)]
        [KeyValueListEnumHelper("Dangerous Goods Linehaul Manifest Cover")]
        DangerousGoodsCoverLhManifest = 73,

        /// <summary>
        /// FixedReport - Equipment transaction Summary
        /// </summary>
        [ReportTemplateTypeHelper("FixedReport - Equipment Transaction Summary", true)]
        [KeyValueListEnumHelper("FixedReport - Equipment Transaction Summary")]
        FixedReportEquipmentTransactionSummary = 74,

        ///<summary>
        /// POP
        /// </summary>
        [ReportTemplateTypeHelper("Consignment POP", true)]
        [KeyValueListEnumHelper("Consignment POP")]
        ConsignmentPop = 75,

        /// <summary>
        /// FixedReport - Consignment ReDelivery
        /// </summary>
        [ReportTemplateTypeHelper("FixedReport - Consignment ReDelivery", true)]
        [KeyValueListEnumHelper("FixedReport - Consignment ReDelivery")]
        FixedReportConsignmentReDelivery = 76,

        /// <summary>
        /// FixedReport - Form Force by Vehicle
        /// </summary>
        [ReportTemplateTypeHelper("FixedReport - Form Force by Vehicle", true)]
        [KeyValueListEnumHelper("FixedReport - Form Force by Vehicle")]
        FixedReportFormForcebyVehicle = 77,

        /// <summary>
        /// FixedReport - Form Force by User
        /// </summary>
        [ReportTemplateTypeHelper("FixedReport - Form Force by User", true)]
        [KeyValueListEnumHelper("FixedReport - Form Force by User")]
        FixedReportFormForcebyUser = 78,

        /// <summary>
        /// FixedReport - Form Anytime by Vehicle
        /// </summary>
        [ReportTemplateTypeHelper("FixedReport - Form Anytime by Vehicle", true)]
        [KeyValueListEnumHelper("FixedReport - Form Anytime by Vehicle")]
        FixedReportFormAnytimebyVehicle = 79,

        /// <summary>
        /// FixedReport - Form Anytime by User
        /// </summary>
        [ReportTemplateTypeHelper("FixedReport - Form Anytime by User", true)]
        [KeyValueListEnumHelper("FixedReport - Form Anytime by User")]
        FixedReportFormAnytimebyUser = 80,


        #endregion Fixed Report Template Types
    }
}
