/*
 * Numbers grid tables from 0 to 76. Most members are tied, through a TableNameEnum attribute, to a
 * UserSettingsNames member whose name ends in _ColumSelector. Unknown is 0, so default(TableNames)
 * is Unknown. Neither Unknown nor RunsheetGenerate carries the attribute, so reflection finds none
 * for them. The numbers are explicit and contiguous, so a new table takes 77 and needs its own
 * attribute to link it to a settings member.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    /// <summary>
    /// Attribute arguments must be compile-time constants. Each UserSettingsNames reference here is
    /// therefore a constant, and renaming or removing one stops this file compiling.
    /// </summary>
    public enum TableNames
    {
        /// <summary>
        /// This is the zero member and has no attribute; an unassigned TableNames field holds it.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// These search grids pair with the settings name of the same stem, as ConSearch does with
        /// ConSearch_ColumSelector and RunsheetSearch with RunsheetSearch_ColumSelector.
        /// </summary>
        [TableNameEnum(UserSettingsNames.ConSearch_ColumSelector)]
        ConSearch = 1,
        [TableNameEnum(UserSettingsNames.RunsheetSearch_ColumSelector)]
        RunsheetSearch = 2,
        [TableNameEnum(UserSettingsNames.RunsheetDetail_ColumSelector)]
        RunsheetDetail = 3,
        [TableNameEnum(UserSettingsNames.ConsignmentDetail_ColumSelector)]
        ConsignmentDetail = 4,
        [TableNameEnum(UserSettingsNames.SubConsignmentList_ColumSelector)]
        SubConsignmentList = 5,
        /// <summary>
        /// From 6 to 11 the member drops the word Search that its settings name keeps. Value 6 also
        /// differs in its stem: ManifestConsignmentImport uses
        /// ManifestConsignmentSearch_ColumSelector.
        /// </summary>
        [TableNameEnum(UserSettingsNames.ManifestConsignmentSearch_ColumSelector)]
        ManifestConsignmentImport = 6,
        [TableNameEnum(UserSettingsNames.ManifestGeneralSearch_ColumSelector)]
        ManifestGeneral = 7,
        [TableNameEnum(UserSettingsNames.ManifestScanSearch_ColumSelector)]
        ManifestScan = 8,
        [TableNameEnum(UserSettingsNames.ManifestLinehaulSearch_ColumSelector)]
        ManifestLinehaul = 9,
        [TableNameEnum(UserSettingsNames.ManifestRunsheetSearch_ColumSelector)]
        ManifestRunsheet = 10,
        [TableNameEnum(UserSettingsNames.ManifestCustomerSearch_ColumSelector)]
        ManifestCustomer = 11,
        /// <summary>
        /// Values 12 to 17 are the detail counterparts of 6 to 11, in the same order, and each uses
        /// a settings name ending in Detail_ColumSelector.
        /// </summary>
        [TableNameEnum(UserSettingsNames.ManifestConsignmentDetail_ColumSelector)]
        ManifestConsignmentImportDetail = 12,
        [TableNameEnum(UserSettingsNames.ManifestGeneralDetail_ColumSelector)]
        ManifestGeneralDetail = 13,
        [TableNameEnum(UserSettingsNames.ManifestScanDetail_ColumSelector)]
        ManifestScanDetail = 14,
        [TableNameEnum(UserSettingsNames.ManifestLinehaulDetail_ColumSelector)]
        ManifestLinehaulDetail = 15,
        [TableNameEnum(UserSettingsNames.ManifestRunsheetDetail_ColumSelector)]
        ManifestRunsheetDetail = 16,
        [TableNameEnum(UserSettingsNames.ManifestCustomerDetail_ColumSelector)]
        ManifestCustomerDetail = 17,
        [TableNameEnum(UserSettingsNames.PickupAllocation_ColumSelector)]
        PickupAllocation = 18,
        [TableNameEnum(UserSettingsNames.UserList_ColumSelector)]
        UserList = 19,
        /// <summary>
        /// ManifestAgent and ManifestAgentDetail, at 20 and 21, follow the same Search and Detail
        /// naming as 6 to 17.
        /// </summary>
        [TableNameEnum(UserSettingsNames.ManifestAgentSearch_ColumSelector)]
        ManifestAgent = 20,
        [TableNameEnum(UserSettingsNames.ManifestAgentDetail_ColumSelector)]
        ManifestAgentDetail = 21,
        [TableNameEnum(UserSettingsNames.CustomerInvoiceSearch_ColumSelector)]
        CustomerInvoiceSearch = 22,
        [TableNameEnum(UserSettingsNames.AgentInvoiceSearch_ColumSelector)]
        AgentInvoiceSearch = 23,
        [TableNameEnum(UserSettingsNames.AgentInvoiceDetail_ColumSelector)]
        CustomerInvoiceDetail = 24,
        [TableNameEnum(UserSettingsNames.AgentInvoiceDetail_ColumSelector)]
        AgentInvoiceDetail = 25,
        /// <summary>
        /// ConsignmentPriceReviews and ConsignmentPriceNotInvoiced, at 26 and 27, have their own
        /// settings names, distinct from PriceNotInvoiced at 64.
        /// </summary>
        [TableNameEnum(UserSettingsNames.ConsignmentPriceReviews_ColumSelector)]
        ConsignmentPriceReviews = 26,
        [TableNameEnum(UserSettingsNames.ConsignmentPriceNotInvoiced_ColumSelector)]
        ConsignmentPriceNotInvoiced = 27,
        [TableNameEnum(UserSettingsNames.CreditCardPaymentList_ColumSelector)]
        CreditCardPaymentList = 28,
        [TableNameEnum(UserSettingsNames.QuoteSearch_ColumSelector)]
        QuoteSearch = 29,
        [TableNameEnum(UserSettingsNames.QuoteDetail_ColumSelector)]
        QuoteDetail = 30,
        [TableNameEnum(UserSettingsNames.DriverKpiData_ColumSelector)]
        DriverKpiData = 31,
        [TableNameEnum(UserSettingsNames.VehicleList_ColumSelector)]
        VehicleList = 32,
        /// <summary>
        /// DortaNixAccountOverview uses the casing DortaNix in both the member and its settings
        /// name, unlike the Dortanix spelling of the account and card enums.
        /// </summary>
        [TableNameEnum(UserSettingsNames.DortaNixAccountOverview_ColumSelector)]
        DortaNixAccountOverview = 33,
        [TableNameEnum(UserSettingsNames.ImageBatchValidation_ColumSelector)]
        ImageBatchValidation = 34,
        [TableNameEnum(UserSettingsNames.ImageBatchSearch_ColumSelector)]
        ImageBatchSearch = 35,
        [TableNameEnum(UserSettingsNames.CustomerTicketYourList_ColumSelector)]
        CustomerTicketYourList = 36,
        [TableNameEnum(UserSettingsNames.CustomerTicketGlobalList_ColumSelector)]
        CustomerTicketGlobalList = 37,
        [TableNameEnum(UserSettingsNames.CustomerServiceSearch_ColumSelector)]
        CustomerServiceSearch = 38,
        [TableNameEnum(UserSettingsNames.ConsignmentRecurTemplateList_ColumSelector)]
        ConsignmentRecurTemplateList = 39,
        [TableNameEnum(UserSettingsNames.TrendConsignmentList_ColumSelector)]
        TrendConsignmentList = 40,
        [TableNameEnum(UserSettingsNames.ScansUnknown_ColumSelector)]
        ScansUnknown = 41,
        /// <summary>
        /// Order search grids are spread over 42, 47, 48 and 49: OrderSalesSearch,
        /// OrderPurchaseSearch, OrderQuotePurchaseSearch and OrderQuoteSalesSearch, each with a
        /// matching settings name.
        /// </summary>
        [TableNameEnum(UserSettingsNames.OrderSalesSearch_ColumSelector)]
        OrderSalesSearch = 42,
        [TableNameEnum(UserSettingsNames.TrendFinancialList_ColumSelector)]
        TrendFinancialList = 43,
        [TableNameEnum(UserSettingsNames.OrderDetail_ColumSelector)]
        OrderDetail = 44,
        [TableNameEnum(UserSettingsNames.StockBalances_ColumSelector)]
        StockBalances = 45,
        [TableNameEnum(UserSettingsNames.StockItemList_ColumSelector)]
        StockItemList = 46,
        [TableNameEnum(UserSettingsNames.OrderPurchaseSearch_ColumSelector)]
        OrderPurchaseSearch = 47,
        [TableNameEnum(UserSettingsNames.OrderQuotePurchaseSearch_ColumSelector)]
        OrderQuotePurchaseSearch = 48,
        [TableNameEnum(UserSettingsNames.OrderQuoteSalesSearch_ColumSelector)]
        OrderQuoteSalesSearch = 49,
        [TableNameEnum(UserSettingsNames.AdditionalServiceApprovals_ColumSelector)]
        AdditionalServiceApprovals = 50,
        [TableNameEnum(UserSettingsNames.WarehouseLocationLevels_ColumSelector)]
        WarehouseLocationLevels = 51,
        /// <summary>
        /// Values 52 to 57 form the ExportManualTrigger group, one member for each suffix:
        /// Consignment, Status, Scan, Pod, Image and ExtraCharge. Each has a matching settings
        /// name.
        /// </summary>
        [TableNameEnum(UserSettingsNames.ExportManualTriggerConsignment_ColumSelector)]
        ExportManualTriggerConsignment = 52,
        [TableNameEnum(UserSettingsNames.ExportManualTriggerConsignmentStatus_ColumSelector)]
        ExportManualTriggerConsignmentStatus = 53,
        [TableNameEnum(UserSettingsNames.ExportManualTriggerConsignmentScan_ColumSelector)]
        ExportManualTriggerConsignmentScan = 54,
        [TableNameEnum(UserSettingsNames.ExportManualTriggerConsignmentPod_ColumSelector)]
        ExportManualTriggerConsignmentPod = 55,
        [TableNameEnum(UserSettingsNames.ExportManualTriggerConsignmentImage_ColumSelector)]
        ExportManualTriggerConsignmentImage = 56,
        [TableNameEnum(UserSettingsNames.ExportManualTriggerConsignmentExtraCharge_ColumSelector)]
        ExportManualTriggerConsignmentExtraCharge = 57,
        [TableNameEnum(UserSettingsNames.WarehouseHistoryMovements_ColumSelector)]
        WarehouseHistoryMovements = 58,
        /// <summary>
        /// ManifestFreightReportCustomer and its Detail, at 59 and 60, repeat the search and detail
        /// pairing of the manifest grids. Here the search member's settings name has no Search
        /// word.
        /// </summary>
        [TableNameEnum(UserSettingsNames.ManifestFreightReportCustomer_ColumSelector)]
        ManifestFreightReportCustomer = 59,
        [TableNameEnum(UserSettingsNames.ManifestFreightReportCustomerDetail_ColumSelector)]
        ManifestFreightReportCustomerDetail = 60,
        /// <summary>
        /// CustomerInvoiceActionsSearch and AgentInvoiceActionsSearch, at 61 and 62, each use the
        /// settings name of their own member.
        /// </summary>
        [TableNameEnum(UserSettingsNames.CustomerInvoiceActionsSearch_ColumSelector)]
        CustomerInvoiceActionsSearch = 61,
        [TableNameEnum(UserSettingsNames.AgentInvoiceActionsSearch_ColumSelector)]
        AgentInvoiceActionsSearch = 62,
        /// <summary>
        /// RunsheetGenerate at 63 has no TableNameEnum attribute, so reflection over this member
        /// finds none, as for Unknown.
        /// </summary>
        RunsheetGenerate = 63,
        /// <summary>
        /// PriceNotInvoiced at 64 uses PriceNotInvoiced_ColumSelector, which is separate from
        /// ConsignmentPriceNotInvoiced at 27.
        /// </summary>
        [TableNameEnum(UserSettingsNames.PriceNotInvoiced_ColumSelector)]
        PriceNotInvoiced = 64,
        /// <summary>
        /// LinehaulOnRoad and LinehaulAllocation, at 65 and 66, are separate from the manifest
        /// linehaul grids at 9 and 15 and have their own settings names.
        /// </summary>
        [TableNameEnum(UserSettingsNames.LinehaulOnRoad_ColumSelector)]
        LinehaulOnRoad = 65,
        [TableNameEnum(UserSettingsNames.LinehaulAllocation_ColumSelector)]
        LinehaulAllocation = 66,
        [TableNameEnum(UserSettingsNames.PickListSearch_ColumSelector)]
        PickListSearch = 67,
        /// <summary>
        /// Values 68 to 73 are OrderSales grids suffixed WarehouseAssign, BackOrder,
        /// CarrierAllocation, PickerAllocation, AwaitingPick and ActivePick, each with a matching
        /// settings name.
        /// </summary>
        [TableNameEnum(UserSettingsNames.OrderSalesWarehouseAssign_ColumSelector)]
        OrderSalesWarehouseAssign = 68,
        [TableNameEnum(UserSettingsNames.OrderSalesBackOrder_ColumSelector)]
        OrderSalesBackOrder = 69,
        [TableNameEnum(UserSettingsNames.OrderSalesCarrierAllocation_ColumSelector)]
        OrderSalesCarrierAllocation = 70,
        [TableNameEnum(UserSettingsNames.OrderSalesPickerAllocation_ColumSelector)]
        OrderSalesPickerAllocation = 71,
        [TableNameEnum(UserSettingsNames.OrderSalesAwaitingPick_ColumSelector)]
        OrderSalesAwaitingPick = 72,
        [TableNameEnum(UserSettingsNames.OrderSalesActivePick_ColumSelector)]
        OrderSalesActivePick = 73,
        /// <summary>
        /// Values 74 to 76 repeat the last three OrderSales suffixes for Movement:
        /// PickerAllocation, AwaitingPick and ActivePick. Value 76 is the highest in the enum.
        /// </summary>
        [TableNameEnum(UserSettingsNames.MovementPickerAllocation_ColumSelector)]
        MovementPickerAllocation = 74,
        [TableNameEnum(UserSettingsNames.MovementAwaitingPick_ColumSelector)]
        MovementAwaitingPick = 75,
        [TableNameEnum(UserSettingsNames.MovementActivePick_ColumSelector)]
        MovementActivePick = 76,

    }
}
