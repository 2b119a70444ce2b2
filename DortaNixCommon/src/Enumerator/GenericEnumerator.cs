/*
 * Collects many small enums for help pages, user history, home page widgets, HTML input, icons,
 * image processing and imports. Most values are explicit, though a few members take the next
 * integer after the one before them. The labelled enums attach display text through
 * KeyValueListEnumHelper, and that text can read differently from the member name. Where the first
 * value is 1, 0, which is the default, names no member.
 */
using System;
using System.Collections.Generic;
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    /// <summary>
    /// Active is 1, Hidden 2 and Deleted 3.
    /// </summary>
    public enum HelpMenuStatus
    {
        Active = 1,
        Hidden = 2,
        Deleted = 3
    }

    /// <summary>
    /// Paused sits at 2 between Active and Deleted, as in FormQuestionStatus.
    /// </summary>
    public enum HelpModuleStatus
    {
        Active = 1,
        Paused = 2,
        Deleted =3
    }

    public enum HelpModuleType
    {
        HelpPopOver=1,
        HelpPageContent=2
    }

    /// <summary>
    /// Full is 1 and Half, Third and Quarter carry their denominators 2 to 4, but TwoThirds is 5
    /// and ThreeQuarters is 6, so no single formula turns every value into a width.
    /// </summary>
    public enum HelpSectionWidth
    {
        Full=1,
        Half =2,
        Third =3,
        Quarter =4,
        TwoThirds =5,
        ThreeQuarters=6
    }

    /// <summary>
    /// Thirty-five labelled activity areas numbered 1 to 35 without gaps; values 21 to 32 share the
    /// label prefix EDI Export, and labels can differ from names, as with ClientCustomer labelled
    /// Customer CardFile.
    /// </summary>
    public enum HistoryUserActivity
    {
        [KeyValueListEnumHelper("Consignments")] Consignment = 1,
        [KeyValueListEnumHelper("Customer Invoices")] ClientCustomerInvoice = 2,
        [KeyValueListEnumHelper("Agent Invoices")] ClientAgentInvoice = 3,
        [KeyValueListEnumHelper("Customer CardFile")] ClientCustomer = 4,
        [KeyValueListEnumHelper("Agent CardFile")] ClientAgent = 5,
        [KeyValueListEnumHelper("Quote")] Quote = 6,
        [KeyValueListEnumHelper("Customer Service Tickets")]
        CustomerServiceTickets = 7,
        [KeyValueListEnumHelper("Sales Order")] SalesOrder = 8,
        [KeyValueListEnumHelper("Purchase Order")] PurchaseOrder = 9,
        [KeyValueListEnumHelper("Rate Schedule")] Rateschedule = 10,
        [KeyValueListEnumHelper("Image Batch")] ImageBatch = 11,
        [KeyValueListEnumHelper("Agent Manifest")] AgentManifest = 12,
        [KeyValueListEnumHelper("Customer Manifest")] CustomerManifest = 13,
        [KeyValueListEnumHelper("Scan Manifest")] ScanManifest = 14,
        [KeyValueListEnumHelper("Linehaul Manifest")] LinehaulManifest = 15,
        [KeyValueListEnumHelper("Runsheet Manifest")] RunsheetManifest = 16,
        [KeyValueListEnumHelper("General Manifest")] GeneralManifest = 17,
        [KeyValueListEnumHelper("Freight Report")] FreightReportManifest = 18,
        [KeyValueListEnumHelper("Import Manifest")] ImportManifest = 19,
        [KeyValueListEnumHelper("Staff CardFile")] StaffCard = 20,
        [KeyValueListEnumHelper("EDI Export - Customer Service Ticket")]
        EdiExportCustomerServiceTicket = 21,
        [KeyValueListEnumHelper("EDI Export - Proof of Delivery")]
        EdiExportPod = 22,
        [KeyValueListEnumHelper("EDI Export - Scan Events")]
        EdiExportScanData = 23,
        [KeyValueListEnumHelper("EDI Export - Additional Services")]
        EdiExportExtraCharges = 24,
        [KeyValueListEnumHelper("EDI Export - Photos")]
        EdiExportImages = 25,
        [KeyValueListEnumHelper("EDI Export - Runsheets")]
        EdiExportRunsheet = 26,
        [KeyValueListEnumHelper("EDI Export - Consignments")]
        EdiExportConsignments = 27,
        [KeyValueListEnumHelper("EDI Export - Consignments Status Updates")]
        EdiExportConsignmentStatusUpdates = 28,
        [KeyValueListEnumHelper("EDI Export - Unknown Scans")]
        EdiExportUnknownScans = 29,
        [KeyValueListEnumHelper("EDI Export - Manifests")]
        EdiExportManifest = 30,
        [KeyValueListEnumHelper("EDI Export - Equipment Transactions")]
        EdiExportEquipmentTransaction = 31,
        [KeyValueListEnumHelper("EDI Export - Invoice")]
        EdiExportInvoice = 32,
        [KeyValueListEnumHelper("Customer Levy")] CustomerLevy = 33,
        [KeyValueListEnumHelper("Agent Levy")] AgentLevy = 34,

        [KeyValueListEnumHelper("Zone List")] ZoneList = 35
    }

    public enum HistoryUserType
    {
        View = 1,
        Create = 2,
        Delete = 3
    }

    /// <summary>
    /// Fourteen widgets numbered 1 to 14; the names carry a Widget prefix that the labels drop, and
    /// WidgetDriverMap is labelled Last Known Locations (Today).
    /// </summary>
    public enum HomePageWidgets
    {
        [KeyValueListEnumHelper("Todays Progress")]
        WidgetTodayProgress = 1,
        [KeyValueListEnumHelper("Last Deliveries")]
        WidgetLastDelivery = 2,
        [KeyValueListEnumHelper("Last Known Locations (Today)")]
        WidgetDriverMap = 3,
        [KeyValueListEnumHelper("DortaNix News")]
        WidgetNews = 4,
        [KeyValueListEnumHelper("Customer News")]
        WidgetCustomerNewsDisplay = 5,
        [KeyValueListEnumHelper("Pickup Activity")]
        WidgetCustomerPickupRequest =6 ,
        [KeyValueListEnumHelper("Price Request")]
        WidgetCustomerPriceRequest = 7,
        [KeyValueListEnumHelper("Agent Manifests")]
        WidgetAgentManifest = 8,
        [KeyValueListEnumHelper("Customer Manifests")]
        WidgetCustomerManifest = 9,
        [KeyValueListEnumHelper("Quick Help")]
        WidgetHelp = 10,
        [KeyValueListEnumHelper("Load Vehicle")]
        WidgetLoadVehicle = 11,
        [KeyValueListEnumHelper("On Delivery")]
        WidgetOnDelivery = 12,
        [KeyValueListEnumHelper("Expected Linehaul")]
        WidgetDaysLinehaulExpected = 13,
        [KeyValueListEnumHelper("Due Today, Unassigned")]
        WidgetDueTodayUnassigned = 14
    }

    /// <summary>
    /// text is 0 and so the default, and submit is 1; ToString returns these lower-case names as
    /// written.
    /// </summary>
    public enum HtmlInputType
    {
        text = 0,
        submit = 1
    }

    /// <summary>
    /// empty is 0, the default, and the five icon names run 1 to 5.
    /// </summary>
    public enum IconFonts
    {
        empty = 0,
        user =1,
        comment = 2,
        shoppingCart = 3,
        pencil = 4,
        ticket = 5
    }

    /// <summary>
    /// Five labelled output formats numbered 1 to 5, with the two Tiff variants at 3 and 5.
    /// </summary>
    public enum ImageExportType
    {
        [KeyValueListEnumHelper("Normal")] Normal = 1,
        [KeyValueListEnumHelper("Black and White")] BlackWhite = 2,
        [KeyValueListEnumHelper("Tiff CCITT(Group 4)")] TiffCcittGroup4 = 3,
        [KeyValueListEnumHelper("PDF")] Pdf = 4,
        [KeyValueListEnumHelper("Tiff")] Tiff = 5
    }

    public enum ImageProcessBatchDocType
    {
        [KeyValueListEnumHelper("Single Image")] SingleImage = 1,
        [KeyValueListEnumHelper("Mixed Image (Runsheet")] MixedImage = 2
    }

    /// <summary>
    /// Pending carries the label Data Entry; Deleted sits at 2 between Pending and Complete.
    /// </summary>
    public enum ImageProcessBatchRowStatus
    {
        [KeyValueListEnumHelper("Data Entry")] Pending = 1,
        [KeyValueListEnumHelper("Deleted")] Deleted = 2,
        [KeyValueListEnumHelper("Complete")] Complete = 3
    }

    /// <summary>
    /// Labels differ from names: SystemComplete (2) is labelled Awaiting and BatchComplete (3) is
    /// labelled Service Complete.
    /// </summary>
    public enum ImageProcessBatchSystemProcessStatus
    {
        [KeyValueListEnumHelper("Service Barcode Check")]
        PendingBarcodeChecks = 1,
        [KeyValueListEnumHelper("Awaiting")]
        SystemComplete = 2,
        [KeyValueListEnumHelper("Service Complete")]
        BatchComplete = 3
    }

    /// <summary>
    /// Open is 1 and Complete is 5, with Deleted at 2, Closed at 3 and PendingSystemCheck at 4.
    /// </summary>
    public enum ImageProcessStatus
    {
        [KeyValueListEnumHelper("Open")] Open = 1,
        [KeyValueListEnumHelper("Deleted")] Deleted = 2,
        [KeyValueListEnumHelper("Closed")] Closed = 3,
        [KeyValueListEnumHelper("Pending System Checks")]
        PendingSystemCheck = 4,
        [KeyValueListEnumHelper("Complete")] Complete = 5
    }

    public enum ImageProcessedByUserType
    {
        SingleProcess = 1,
        MassAcceptance = 2
    }

    /// <summary>
    /// Four image formats numbered 1 to 4; Tiff is 2 here but 5 in ImageExportType.
    /// </summary>
    public enum ImageTypes
    {
        Jpeg = 1,
        Tiff = 2,
        Png = 3,
        Bmp = 4
    }

    /// <summary>
    /// Csv and Mp3 have no explicit value and take the next integer: Csv follows Pdf (5) as 6, and
    /// Mp3 follows Txt (10) as 11, keeping 1 to 12 gap-free. Renumbering Pdf or Txt would move them
    /// too.
    /// </summary>
    public enum ImagesStandard
    {
        FileNotFound = 1,
        Word = 2,
        Excel = 3,
        Email = 4,
        Pdf = 5,
        Csv,
        ExcelX = 7,
        WordX = 8,
        Xml = 9,
        Txt = 10,
        Mp3,
        Msg = 12
    }

    /// <summary>
    /// XML is 0 and the default; values run 0 to 6, and XML and CSV use the same numbers as in
    /// ExportFileTypes.
    /// </summary>
    public enum ImportDataType
    {
        XML = 0,
        CSV = 1,
        Excel2003 = 2,
        Excel2007 = 3,
        ImageOnly = 4,
        EmailOnly = 5,
        ImageOnlyManualProcess = 6
    }

    /// <summary>
    /// Pending is 1; PartialComplete (4) and ManualImport (5) come after Failed (3).
    /// </summary>
    public enum ImportFileStatus
    {
        Pending =1,
        Complete = 2,
        Failed = 3,
        PartialComplete = 4,
        ManualImport = 5
    }

    /// <summary>
    /// FtpRemote is 0 and the default; Barcode2DScan has no explicit value, so it becomes 6 after
    /// WebserviceOnDemand (5). Mivorix is 3 here but 0 in ExportFramework.
    /// </summary>
    public enum ImportFramework
    {
        [KeyValueListEnumHelper("Remote FTP Server")]
        FtpRemote = 0,
        [KeyValueListEnumHelper("DortaNix Hosted FTP Server")]
        FtpDortanix = 1,
        [KeyValueListEnumHelper("DortaNix Email Account")]
        Email = 2,
        [KeyValueListEnumHelper("Mivorix")]
        Mivorix = 3,
        [KeyValueListEnumHelper("Manual")]
        Manual = 4,
        [KeyValueListEnumHelper("Webservice On Demand")]
        WebserviceOnDemand = 5,
        [KeyValueListEnumHelper("2D Barcode Scan")]
        Barcode2DScan
    }
}
