/*
 * Names per-client settings by number, from counters such as NextConsignmentNumber and
 * NextOrderNumber to module switches such as EnableChat, mapping settings, and settings whose
 * names end in Dto.
 */
namespace DortaNix.Common.Enumerator
{
	#region Public Enum System.ClientSettingsNames

	/// <summary>
	/// Every member but the last has an explicit value, so a member's number does not depend on
	/// where it sits in the list.
	/// </summary>
	public enum ClientSettingsNames
	{
		ConsignmentAutoAllocationZones = 1,
		ConsignmentHeadportAssignment = 2,
		NextRunsheetNumber = 3,
		NextConsignmentNumber = 4,
		NextConsignmentManifestNumber = 5,
		ClientDefaultBarcodeFormat = 6,
        SdkWebserviceToken = 7,
        DortaNixCustomerInstallDetailDto = 8,
        LastScanManifestCreated = 9,
        NextEquipmentTransactionNumber = 10,
        EnableEquipmentControlModule = 11,
        EnableVehicleMonitorModule = 12,
        CheckSuburbZonesBeforeZoneMaps = 13,
        EnablePriceModuleModule = 14,
        EnableOptimalRouteModule = 15,
        WidgetConQuoteCreated_Customer = 16,
        InvoiceNumber = 17,
        PointToPointLogicRule = 18,
        WidgetConQuoteCreatedMerchant_Customer = 19,
        ConsignmentLinehaulZones = 20,
        InvoiceDetailImportColumnMapDto = 21,
        NextQuoteNumber = 22,
        VehicleFuelImportMapping = 23,
        RateImportMapping = 24,
        EnableChat = 25,
        EnableChatCustomer = 26,
        LimitCustomerChatToGroupList = 27,
        NextTicketNumber = 28,
        Menu2017StyleEnabled = 29,
        EnableSmsFramework = 30,
        LastSmsLowWarningSent = 31,
        HomePageContent = 32,
        ReportDailyFullCheck=33,
        MetricReportSizes=34,
        MenuLogoToDashboard =35,
        WidgetConQuoteSettingsDto = 36,
        EnableWarehouseModule = 37,
        NextOrderNumber = 38,
        NextWarehouseBinBarcode = 39,
        NextSsccNumber = 40,
        ConsignmentLabelRouteZones = 41,
        /// <summary>
        /// PrintFlagLogicRule = 45 is declared ahead of the members numbered 42 to 44; the explicit
        /// value, not its position, sets its number, and no two members share a value.
        /// </summary>
        PrintFlagLogicRule = 45,
        CustomerAgentImportMapping = 42,
        FailedEdiImportEmailAlert = 43,
        RunsheetAutoRouteLastRan = 44,
        PricingExceptionLogicRule = 46,
        RunsheetMemoPending=47,
        VehicleImportMapping=48,
        CcPolicyAcceptance=49,
        DailyOperationalCosts=50,
        DailyOperationalCostsLastExecute=51,
        TransitTimesZones =52,
        RouteTableImportMapping=53,
        CyvadorActionsLastCheck=54,
        PickupAllocationToIncludeDeliveries=55,
        PickupAllocation2Stage=56,
        EnableChatForMobile=57,
        ShutdownDeviceLoginsLastRun=58,
        EnableChatBetweenMobile = 59,
        WidgetCustomerAccCreate_Customer=60,
        WidgetCustomerAccCreate_ShowLbls=61,
        WidgetCustomerAccCreate_IntialSec = 62,
        CreditCardProcessingStateDto=63,
        BraintreeCustomerId=64,
        DuoApiDto = 65,
        WidgetTopupLimited_Customer = 66,
        StaticMapCreation = 67,
        ConsignmentAutoAllocationZones2=68,
        PickupCloseOffTime=69,
        StockItemImportMapping = 70,
        WidgetCustomerService_AllowTicketsNoConsign=71,
        WidgetQuoteTeaser_RedirectUrl=72,
        ZoneMultiImportArchive=73,
        ZoneUserAlerts=74,
        /// <summary>
        /// With no value given, SetupWizardDto takes one more than the member before it:
        /// ZoneUserAlerts = 74, so SetupWizardDto = 75. Moving it elsewhere in the list would
        /// change that number.
        /// </summary>
        SetupWizardDto
    }
	#endregion
}
