/*
 * Defines the integer-backed enumerations used to describe reports: report groups and the reports
 * in each group, template status, named reports, column modes, report frameworks and export
 * formats, summary periods and data kinds, and fixed report templates. Many members carry a
 * KeyValueListEnumHelper attribute whose argument is a text string paired with that member. Each
 * member has an explicit number starting at 1, so no enum here has a named member for 0, the
 * default value of an unset field. Inserting or reordering members leaves existing numbers
 * unchanged; only editing a number changes the value.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    /// <summary>
    /// Report Group Type
    /// </summary>
    public enum ReportGroups
    {
        /// <summary>
        /// Each group value pairs with its own report enum below: Consignment with
        /// ReportGroupConsignmentReports and Manifest with ReportGroupManifestReports.
        /// </summary>
        [KeyValueListEnumHelper("Consignments")]
        Consignment = 1,
        /// <summary>
        /// Empty carries no attribute string, unlike the groups numbered 1 and 3.
        /// </summary>
        Empty = 2,
        [KeyValueListEnumHelper("Manifests")]
        Manifest = 3
    }

    /// <summary>
    /// Consignment report kinds, numbered 1 to 19 with no gaps.
    /// </summary>
    public enum ReportGroupConsignmentReports
    {
        /// <summary>
        /// This attribute text contains a comma, unlike the other texts in this enum.
        /// </summary>
        [KeyValueListEnumHelper("Bookings,ReDelivery")]
        ConsignmentBookings = 1,
        [KeyValueListEnumHelper("Deliveries")]
        ConsignmentDelivered = 2,
        /// <summary>
        /// Values 3 and 4, and likewise 14 and 15, form pairs that differ only in whether the text
        /// names ScanDate or ConDate.
        /// </summary>
        [KeyValueListEnumHelper("Scanned In Depot, Not Delivered (ScanDate)")]
        ConsignmentScanInDepotNotDeliveredScanDate = 3,
        [KeyValueListEnumHelper("Scanned In Depot, Not Delivered (ConDate)")]
        ConsignmentScanInDepotNotDeliveredConDate = 4,
        [KeyValueListEnumHelper("Undelivered with No Scans")]
        ConsignmentNotDeliveredWithNoScans = 5,
        [KeyValueListEnumHelper("Delivered with No On Del Scans")]
        ConsignmentDeliveredWithNoScans = 6,
        [KeyValueListEnumHelper("Outstanding Pickups")]
        ConsignmentPickupsOutstanding = 7,
        [KeyValueListEnumHelper("Delivered Late")]
        ConsignmentDeliveredLate = 8,
        [KeyValueListEnumHelper("Delivered Ontime")]
        ConsignmentDeliveredOntime = 9,
        [KeyValueListEnumHelper("Scanned First Late")]
        ConsignmentScannedLate = 10,
        [KeyValueListEnumHelper("Scanned First Ontime")]
        ConsignmentScannedOntime = 11,
        [KeyValueListEnumHelper("Mobile Check Weight/Cube")]
        ConsignmentMobileCheckWeightCube = 12,
        /// <summary>
        /// The attribute text reads Adjusted/Created, while the member name ends in Today.
        /// </summary>
        [KeyValueListEnumHelper("Bookings Adjusted/Created")]
        ConsignmentBookingsAdjustedToday = 13,
        [KeyValueListEnumHelper("Scanned On Delivery, Not Delivered (ScanDate)")]
        ConsignmentScanOnDeliveryNotDeliveredScanDate = 14,
        [KeyValueListEnumHelper("Scanned On Delivery, Not Delivered (ConDate)")]
        ConsignmentScanOnDeliveryNotDeliveredConDate = 15,
        [KeyValueListEnumHelper("Cancelled Consignments with Scans")]
        ConsignmentCancelledWithScans = 16,
        [KeyValueListEnumHelper("Comments added via Agent/Supplier")]
        ConsignmentCommentsAddedByAgent = 17,
        [KeyValueListEnumHelper("Comments added via Customer")]
        ConsignmentCommentsAddedByCustomer = 18,
        [KeyValueListEnumHelper("Delivered with No At Location Scans")]
        ConsignmentDeliveredWithNoAtLocationScans = 19
    }

    /// <summary>
    /// List of manifest reports
    /// </summary>
    public enum ReportGroupManifestReports
    {
        /// <summary>
        /// Only one manifest report exists so far; the trailing comma lets a member be added
        /// without editing this line.
        /// </summary>
        [KeyValueListEnumHelper("Missing In Depot Scans (Customer Manifest)")]
        ManifestMissingInDepotScans = 1,
    }
    /// <summary>
    /// Report Template status
    /// </summary>
    public enum ReportTemplateStatus
    {
        /// <summary>
        /// Deleted is a status value like the others rather than a removal.
        /// </summary>
        Active = 1,
        Paused = 2,
        Deleted = 3
    }
    public enum ReportNames
    {
        /// <summary>
        /// Members 1 to 4 have no summary comment, while 5 to 9 each have one.
        /// </summary>
        EquipmentTransaction = 1,
        EquipmentBalances = 2,
        EquipmentHistoryDetails = 3,
        CustomerInvoiceDetail = 4,
        /// <summary>
        /// Rate Schedule
        /// </summary>
        RateSchedule = 5,
        /// <summary>
        /// InvoiceServiceClaim
        /// </summary>
        InvoiceServiceClaim = 6,
        /// <summary>
        /// Quote
        /// </summary>
        Quote = 7,
        /// <summary>
        /// Form Result
        /// </summary>
        FormResult = 8,
        /// <summary>
        /// Image Batch
        /// </summary>
        ImageBatch = 9,
    }
    /// <summary>
    /// Plain sequential values, not a [Flags] enum, so members cannot be combined bitwise. For
    /// example, Full (1) | Short (2) gives 3, which is Nill rather than FullShort (5); each
    /// combination is its own member.
    /// </summary>
    public enum ReportMiscColumn
    {
        Full = 1,
        Short = 2,
        Nill = 3,
        Empty = 4,
        FullShort = 5,
        FullShortNill = 6,
        ShortNill = 7
    }

    /// <summary>
    /// Report Framework and Format
    /// </summary>
    public enum ReportFrameworkType
    {
        /// <summary>
        /// Names the report framework, with FastReports as 1 and Stimulsoft as 2.
        /// </summary>
        FastReports = 1,
        Stimulsoft = 2
    }
    /// <summary>
    /// Report export format
    /// </summary>
    public enum ReportFrameworkExportType
    {
        Pdf = 1,
        Tiff = 2,
        /// <summary>
        /// Excel2007 (3) and Excel (4) are separate export values.
        /// </summary>
        Excel2007 = 3,
        Excel = 4,
        Csv = 5
    }

    /// <summary>
    /// Period lengths for report summaries, ordered from shortest (Daily, 1) to longest (Yearly,
    /// 4).
    /// </summary>
    public enum ReportSummaryPeriodType
    {
        Daily = 1,
        Weekly = 2,
        Monthly = 3,
        Yearly = 4
    }
    public enum ReportSummaryDataType
    {
        /// <summary>
        /// Each name pairs a data kind with the date it is grouped by, after the underscore. Values
        /// 1 to 12 use consignment, scan event or ticket dates.
        /// </summary>
        ConsignmentQtyPriceValues_ConsignmentDate = 1,
        ConsignmentItemQtyPriceValues_ConsignmentDate = 2,
        ConsignmentPickupComplete_ConsignmentDate = 3,
        ConsignmentDifot_ConsignmentDate = 4,
        ConsignmentAnyFirstScan_ConsignmentDate = 5,
        ConsignmentFullScanRange_ConsignmentDate = 6,
        ScanInDepotSenderZone_ScanEventDate = 7,
        ScanInDepotReceiverZone_ScanEventDate = 8,
        ScanLinehaulSenderZone_ScanEventDate = 9,
        ScanOnDeliveryReceiverZone_ScanEventDate = 10,
        TicketRaisedCount_TicketDate = 11,
        ConsignmentAdditionalServiceValues_ConsignmentDate = 12,
        /// <summary>
        /// Values 13 to 19 repeat the consignment-date kinds under CustomerInviceDate, but not at a
        /// fixed offset. For example, ConsignmentQtyPriceValues goes from 1 to 13 and
        /// ConsignmentFullScanRange from 6 to 18 (a difference of 12), while
        /// ConsignmentAdditionalServiceValues goes from 12 to 19 (a difference of 7). The scan and
        /// ticket kinds (7 to 11) have no invoice-date counterpart.
        /// </summary>
        ConsignmentQtyPriceValues_CustomerInviceDate = 13,
        ConsignmentItemQtyPriceValues_CustomerInviceDate = 14,
        ConsignmentPickupComplete_CustomerInviceDate = 15,
        ConsignmentDifot_CustomerInviceDate = 16,
        ConsignmentAnyFirstScan_CustomerInviceDate = 17,
        ConsignmentFullScanRange_CustomerInviceDate = 18,
        ConsignmentAdditionalServiceValues_CustomerInviceDate = 19,

    }
    /// <summary>
    /// Three query summary kinds, numbered 1 to 3.
    /// </summary>
    public enum ReportQuerySummaryDataType
    {
        SalesPrices = 1,
        ItemSalePrices = 2,
        SalesCostsWeights = 3
    }
    /// <summary>
    /// DeliveryDate (2) has no matching suffix among the ReportSummaryDataType names, which use
    /// ConsignmentDate, ScanEventDate, TicketDate and CustomerInviceDate.
    /// </summary>
    public enum ReportSummaryDataTypeDate
    {
        ConsignmentDate = 1,
        DeliveryDate = 2,
        CustomerInvoiceDate = 3
    }
    /// <summary>
    /// Fixed templates are numbered 1 to 32 with no gaps, and every member carries an attribute
    /// string.
    /// </summary>
    public enum ReportFixedTemplateType
    {
        [KeyValueListEnumHelper("Profit/Loss By Zone and FreightType")]
        FixedReportProfitLossByZoneFreightType = 1,
        [KeyValueListEnumHelper("Sales By Week")]
        FixedReportSalesByWeek = 2,
        [KeyValueListEnumHelper("Invoice Sale Summary")]
        FixedReportInvoiceSaleSummary = 3,
        [KeyValueListEnumHelper("Invoice Agent Summary")]
        FixedReportInvoiceAgentSummary = 4,
        [KeyValueListEnumHelper("Freight Volume Data")]
        FixedReportFreightVolumeReport = 5,
        [KeyValueListEnumHelper("Outstanding PODs")]
        FixedReportOutstandingPod = 6,
        [KeyValueListEnumHelper("Missing Scans")]
        FixedReportMissingScans = 7,
        [KeyValueListEnumHelper("Profit/Loss By Customer and FreightType")]
        FixedReportProfitLossByCustomerFreightType = 8,
        [KeyValueListEnumHelper("Accrual Costs")]
        FixedReportCostAccrual = 9,
        [KeyValueListEnumHelper("Accrual Sales")]
        FixedReportSalesAccrual = 10,
        [KeyValueListEnumHelper("Pre Load Volumes")]
        FixedReportPreLoadVolumes = 11,
        [KeyValueListEnumHelper("Consignment POD Capture")]
        FixedReportConsignmentPodTypes = 12,
        [KeyValueListEnumHelper("Consignment Held")]
        FixedReportConsignmentHeld = 13,
        [KeyValueListEnumHelper("Completed Load Volumes By Zone")]
        FixedReportCompletedLoadVolumesByZone = 14,
        [KeyValueListEnumHelper("Completed Load Volumes By Suburb")]
        FixedReportCompletedLoadVolumesBySuburb = 15,
        [KeyValueListEnumHelper("Job Activity By Driver")]
        FixedReportJobActivityByDriver = 16,
        [KeyValueListEnumHelper("Depot In Scans (Pickup Zone)")]
        FixedReportDepotInScanPickupZoneKpi = 17,
        [KeyValueListEnumHelper("Depot In Scans (Delivery Zone)")]
        FixedReportDepotInScanDeliveryZoneKpi = 18,
        [KeyValueListEnumHelper("Agent Daily Min Progress Cost")]
        FixedReportAgentDailyMinProgress = 19,
        [KeyValueListEnumHelper("Sale Invoice Totals By Week")]
        FixedReportInvoiceSalesTotalsByWeek = 20,
        /// <summary>
        /// Same attribute text as ConsignmentPickupsOutstanding (7) in
        /// ReportGroupConsignmentReports, so the text alone does not tell these two apart.
        /// </summary>
        [KeyValueListEnumHelper("Outstanding Pickups")]
        FixedReportOutstandingPickups = 21,
        [KeyValueListEnumHelper("Invoice Sale Breakdown")]
        FixedReportInvoiceSaleBreakdown = 22,
        [KeyValueListEnumHelper("Delivered InFull OnTime (DIFOT)")]
        FixedReportDifot = 23,
        [KeyValueListEnumHelper("Driver KPI Activity")]
        FixedReportDriverKPIActivity = 24,
        [KeyValueListEnumHelper("Linehaul Cost")]
        FixedReportLinehaulCost = 25,
        [KeyValueListEnumHelper("Completed Load Volumes By Driver")]
        FixedReportCompletedLoadVolumesByDriver = 26,
        [KeyValueListEnumHelper("Equipment Transaction Summary")]
        FixedReportEquipmentTransactionSummary = 27,
        [KeyValueListEnumHelper("Consignment ReDelivery")]
        FixedReportConsignmentReDelivery = 28,
        [KeyValueListEnumHelper("Form Force by Vehicle")]
        FixedReportFormForcebyVehicle = 29,
        [KeyValueListEnumHelper("Form Force by User")]
        FixedReportFormForcebyUser = 30,
        [KeyValueListEnumHelper("Form Anytime by Vehicle")]
        FixedReportFormAnytimebyVehicle = 31,
        [KeyValueListEnumHelper("Form Anytime by User")]
        FixedReportFormAnytimebyUser = 32

    }
}
