/*
 * Gives each of 169 setting names a fixed int value from 0 to 168, assigned one apart in
 * declaration order with none missing or repeated. The only contract is the pairing of name and
 * number: casting a member to int, or an int back to the enum, gives the same pairing wherever the
 * member sits in the list. Changing or reusing a number would make an int produced before the
 * change map to a different name afterwards.
 */
namespace DortaNix.Common.Enumerator
{
    /// <summary>
    /// Every member has an explicit value, running from 0 to 167 with no gaps, so reordering does
    /// not change values. Each value must stay unique. A new setting takes the next free number,
    /// currently 168.
    /// </summary>
    public enum UserSettingsNames
    {
        /// <summary>
        /// This is 0, which is also the default value of the enum type.
        /// </summary>
        ConSearch_ColumSelector = 0,

        /// <summary>When a user comes back to the ConsignmentControllerSearch page, these are the last selected
        ///  filter (user radio button selected has one)</summary>
        ConSearch_LastFilterListSelected = 1,
        /// <summary>when a user comes back to the ConsignmentControllerSearch page,
        /// these are the last saved query that is used to run search (user radio button selected has one)</summary>
        ConSearch_LastIdSavedQueries = 2,
        /// <summary>when a user comes back to the ConsignmentControllerSearch page,
        /// these are the last from-date (user radio button selected has one)</summary>
        ConSearch_LastFromDate = 3,
        /// <summary>when a user comes back to the ConsignmentControllerSearch page,
        /// these are the last to-date (user radio button selected has one)</summary>
        ConSearch_LastToDate = 4,

        /// <summary>
        /// Values rise by one in declaration order across the whole enum, whatever the name prefix,
        /// so related names are not always numbered together. For example, ConSearch_ColumSelector
        /// is 0 while RunsheetSearch_ColumSelector is 7.
        /// </summary>
        RunsheetGenerate_LastIdUserAgent = 5,
        /// <summary>When editing a runsheet generate template, its either a employee or subbie template</summary>
        RunsheetGenerate_IsEmployee = 6,

        /// <summary>
        /// Every member ending in _ColumSelector is a separate value with its own number, such as 7
        /// here and 8 on the next line. Sharing the suffix does not make members share a value.
        /// </summary>
        RunsheetSearch_ColumSelector = 7,
        RunsheetDetail_ColumSelector = 8,

        /// <summary>
        /// Conversion works both ways: (int)UserSettingsNames.PrinterDefault is 9,
        /// (UserSettingsNames)9 is PrinterDefault, and PrinterDefault.ToString() gives
        /// "PrinterDefault".
        /// </summary>
        PrinterDefault = 9,

        ConsignmentExport_LastExportType = 10,
        ConsignmentExport_LastIdPrinter = 11,

        ConsignmentDetail_ColumSelector = 12,

        LastMobileIdClient = 13,

        SubConsignmentList_ColumSelector = 14,

        Security_RecentIdUsers = 15,

        WidgetHistorySearchItems = 16,

        ManifestConsignmentSearch_ColumSelector = 17,
        ManifestGeneralSearch_ColumSelector = 18,
        ManifestScanSearch_ColumSelector = 19,
        ManifestLinehaulSearch_ColumSelector = 20,
        ManifestRunsheetSearch_ColumSelector = 21,

        /// <summary>
        /// These five Detail members follow the five Search members above in the same order, so
        /// each Detail value is its Search value plus five; for example,
        /// ManifestScanSearch_ColumSelector is 19 and ManifestScanDetail_ColumSelector is 24. The
        /// pattern holds only for these five pairs. The later Manifest pairs break it: Customer has
        /// 35 and 32, and Agent has 41 and 42.
        /// </summary>
        ManifestConsignmentDetail_ColumSelector = 22,
        ManifestGeneralDetail_ColumSelector = 23,
        ManifestScanDetail_ColumSelector = 24,
        ManifestLinehaulDetail_ColumSelector = 25,
        ManifestRunsheetDetail_ColumSelector = 26,

        Report_LastExportFramework = 27,
        Report_LastPrinter = 28,
        Report_LastExportFileType = 29,

        Consignment_LastExportFramework = 30,
        Consignment_LastPrinter = 31,

        /// <summary>
        /// ManifestCustomerDetail_ColumSelector is 32, which is lower than its Search counterpart
        /// at 35. The numbering does not put Search before Detail.
        /// </summary>
        ManifestCustomerDetail_ColumSelector = 32,
        ConsignmentExport_LastDataType = 33,
        /// <summary>
        /// ConsignmentExport_LastDataType (33) and Consignment_LastExportDataType (34) use the same
        /// words in a different order. They are still distinct members with distinct values.
        /// </summary>
        Consignment_LastExportDataType = 34,

        ManifestCustomerSearch_ColumSelector = 35,

        HomePageWidgets = 36,

        PickupAllocation_ColumSelector = 37,

        UserList_ColumSelector = 38,

        DeviceAllHeadport = 39,

        IsInProductTourModeManagement = 40,

        ManifestAgentSearch_ColumSelector = 41,
        ManifestAgentDetail_ColumSelector = 42,

        UserWidgetHelpLastContentName = 43,
        OverrideUserConsignSyncTime = 44,

        MainMenuState = 45,

        PrinterUserConsignment = 46,
        PrinterUserLabel = 47,

        PrintConsignmentOnCreation = 48,
        PrintLabelOnCreation = 49,
        RouteTravelDistRecalibrateCount = 50,
        CustomerInvoiceSearch_ColumSelector = 51,
        AgentInvoiceSearch_ColumSelector = 52,

        CustomerInvoiceDetail_ColumSelector = 53,
        AgentInvoiceDetail_ColumSelector = 54,

        ConsignmentPriceReviews_ColumSelector = 55,

        InvoiceDetailAddConsignCustomerLast = 56,
        InvoiceDetailAddConsignAgentLast = 57,

        ConsignmentPriceNotInvoiced_ColumSelector = 58,

        CreditCardPaymentList_ColumSelector = 59,

        MobileApplicationDownloadCount = 60,

        PrinterUserGeneral = 61,

        PickupAllocationAssignTabIsEmployee = 62,

        PickupAllocationSettingsDto = 63,

        LastInvoiceRowViewed = 64,

        VehicleListAdvancedView = 65,
        QuoteSearch_ColumSelector = 66,
        QuoteDetail_ColumSelector = 67,

        VehicleFuelPeriod = 68,
        VehicleFuelDataType = 69,
        DriverKpiReportPeriod = 70,
        DriverKpiReportHeadport = 71,
        DriverKpiReportDataType = 72,
        DriverKpiReportDate = 73,
        DriverKpiReportDateSet = 74,
        DriverKpiData_ColumSelector = 75,
        VehicleList_ColumSelector = 76,

        ConsignmentSearchGridMaxLines = 77,

        DortaNixAccountOverview_ColumSelector = 78,

        /// <summary>
        /// This line and some others below end in trailing whitespace.
        /// </summary>
        ImageBatchValidation_ColumSelector = 79, 
        ImageBatchWizard_SkipCompleted = 80, 
        ImageProcessPodIsPickupRelated = 81,
        ImageBatchSearch_ColumSelector = 82, 

        ChatSoundSetting = 83,

        CustomerTicketYourList_ColumSelector = 84,
        CustomerTicketGlobalList_ColumSelector = 85,
        CustomerTicketGlobalHeadport = 86,
        CustomerTicketGlobalCustomer = 87,
        CustomerServiceTicketTriggerLink = 88,
        CustomerServiceSearch_ColumSelector = 89,

        ConsignmentRecurTemplateList_ColumSelector = 90,

        TrendConsignmentList_ColumSelector = 91,

        /// <summary>
        /// ReportTrendOperationsDto is only the number 92. Whatever the suffix, Dto or
        /// IdSavedQuery, a member carries no type or data of its own.
        /// </summary>
        ReportTrendOperationsDto = 92,
        ReportTrendOperationsIdSavedQuery = 93,
        ReportTrendOperationsConDto = 94,
        ReportTrendOperationsConIdSavedQuery = 95,

        ScansUnknown_ColumSelector = 96,

        OrderSalesSearch_ColumSelector = 97,

        TrendFinancialList_ColumSelector = 98,

        ReportTrendFinancialDto = 99,
        ReportTrendFinancialIdSavedQuery = 100,

        OrderDetail_ColumSelector = 101,

        /// <summary>
        /// OrderSearchGridMaxLines is numbered apart from the matching
        /// ConsignmentSearchGridMaxLines at 77, because each takes the next number when declared.
        /// </summary>
        OrderSearchGridMaxLines = 102,

        PrinterUserOrder = 103,
        PrintOrderOnCreation = 104,

        StockBalances_ColumSelector = 105,

        TwoFactorRedirect = 106,

        GetCurrentPageViewComment = 107,

        StockItemList_ColumSelector = 108,

        StockBalanceIdWarehouse = 109,

        OrderPurchaseSearch_ColumSelector = 110,
        OrderQuotePurchaseSearch_ColumSelector = 111,
        OrderQuoteSalesSearch_ColumSelector = 112,

        AdditionalServiceApprovalFilter = 113,
        AdditionalServiceApprovals_ColumSelector = 114,

        WarehouseLocationLevels_ColumSelector = 115,

        ExportManualTriggerConsignment_ColumSelector = 116,
        ExportManualTriggerType = 117,
        ExportManualTriggerConsignmentStatus_ColumSelector = 118,
        ExportManualTriggerConsignmentScan_ColumSelector = 119,
        ExportManualTriggerConsignmentPod_ColumSelector = 120,
        ExportManualTriggerConsignmentImage_ColumSelector = 121,
        ExportManualTriggerConsignmentExtraCharge_ColumSelector = 122,

        WarehouseHistoryMovements_ColumSelector = 123,
        ShowExpiredLevies = 124,

        ManifestFreightReportCustomer_ColumSelector = 125,
        ManifestFreightReportCustomerDetail_ColumSelector = 126,

        CustomerInvoiceActionsSearch_ColumSelector = 127,
        AgentInvoiceActionsSearch_ColumSelector = 128,
        ForceCrcAfterSort = 129,

        XeroConnectIdAccountPackage = 130,

        LastConsignmentBulkIdPrinter = 131,
        LastConsignmentLabelBulkIdPrinter = 132,

        WcppClientVersion = 133,
        WcppClientPrintList = 134,

        ImportListGridFilter = 135,
        AccountsManagerShowAllValue = 136,

        LinehaulControllerZone = 137,

        PriceNotInvoiced_ColumSelector = 138,

        LinehaulOnRoad_ColumSelector = 139,

        CustomerServiceManagerShowAllValue = 140,

        AckGlobalInfoNoteLast = 141,
        AckClientInfoNoteLast = 142,

        LinehaulAllocation_ColumSelector = 143,

        PickListSearch_ColumSelector = 144,

        LastIdWarehousePickList = 145,

        LastTransitTimeRouteSelected = 146,

        RunsheetGenerateFutureDateSelected = 147,
        AutoRouteDepartTime = 148,

        FixedTemplateFav = 149,
        FixedTemplateFavLimited = 150,

        TrackingScanViewPublicEnabled = 151,

        LastOrderAction = 152,
        LastIdWarehousePoActions = 153,
        LastPurchaseOrderAction = 154,
        LastIdWarehouseSoActions = 155,
        LastSalesOrderAction = 156,

        OrderSalesWarehouseAssign_ColumSelector = 157,
        OrderSalesBackOrder_ColumSelector = 158,
        OrderSalesCarrierAllocation_ColumSelector = 159,
        OrderSalesPickerAllocation_ColumSelector = 160,
        OrderSalesAwaitingPick_ColumSelector = 161,
        OrderSalesActivePick_ColumSelector = 162,

        LastIdWarehouseMoveActions = 163,
        LastMoveAction = 164,
        MovementPickerAllocation_ColumSelector = 165,
        MovementAwaitingPick_ColumSelector = 166,
        MovementActivePick_ColumSelector = 167,
        /// <summary>
        /// This last member holds the highest value, 168, so the next new member takes 169 and
        /// needs a comma added after 168. An int outside 0 to 168, such as 169 today, still casts
        /// to the enum without error but has no name: Enum.IsDefined returns false for it and
        /// ToString() yields "169".
        /// </summary>
        SelfReleaseDelayToNowUTC = 168
    }
}
