-- SQLite tables behind the entities of BusinessObjects: one per Source/Destination table of the metadata classes,
-- columns with the metadata's native types, primary keys and identity keys. Text compares case-insensitively as on SQL Server.

CREATE TABLE [__MigrationHistory] (
	[MigrationId] nvarchar COLLATE NOCASE,
	[ContextKey] nvarchar COLLATE NOCASE,
	[Model] varbinary,
	[ProductVersion] nvarchar COLLATE NOCASE,
	PRIMARY KEY ([MigrationId], [ContextKey])
);

CREATE TABLE [AccountPackage] (
	[IdAccountPackage] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[AccountPackageCreatedDate] datetime,
	[AccountPackageCreatedIdUser] bigint,
	[AccountPackageStatus] int,
	[AccountPackageType] int,
	[AccountPackageTitle] varchar COLLATE NOCASE,
	[AccountPackageUserName] varchar COLLATE NOCASE,
	[AccountPackagePassword] varchar COLLATE NOCASE,
	[AccountPackageToken] varchar COLLATE NOCASE,
	[AccountPackageRefreshToken] varchar COLLATE NOCASE,
	[AccountPackageTaxId] varchar COLLATE NOCASE,
	[AccountPackageTaxTitle] varchar COLLATE NOCASE,
	[AccountPackageIncomeAccountId] varchar COLLATE NOCASE,
	[AccountPackageIncomeAccountTitle] varchar COLLATE NOCASE,
	[AccountPackageExpenseAccountId] varchar COLLATE NOCASE,
	[AccountPackageExpenseAccountTitle] varchar COLLATE NOCASE,
	[AccountPackageCompanyId] varchar COLLATE NOCASE,
	[AccountPackageCompanyTitle] varchar COLLATE NOCASE,
	[AccountPackageLocation] varchar COLLATE NOCASE,
	[AccountPackageExtraConfigDto] varchar COLLATE NOCASE,
	[AccountPackageOverrideItemRowsDescription] varchar COLLATE NOCASE
);

CREATE TABLE [AddressLookup] (
	[IdAddressLookup] INTEGER PRIMARY KEY AUTOINCREMENT,
	[Address1] varchar COLLATE NOCASE,
	[IdSuburbs] bigint,
	[AddressLat] varchar COLLATE NOCASE,
	[AddressLong] varchar COLLATE NOCASE,
	[AddressHash] varchar COLLATE NOCASE,
	[AddressRemoteId] varchar COLLATE NOCASE,
	[IdCountry] bigint,
	[AddressLatLongDiscovery] bit
);

CREATE TABLE [AddressPoint] (
	[IdAddressPoint] INTEGER PRIMARY KEY AUTOINCREMENT,
	[AddressPoint] varchar COLLATE NOCASE,
	[AddressPoint2] varchar COLLATE NOCASE,
	[IdSuburb] bigint,
	[AddressPointName] varchar COLLATE NOCASE,
	[AddressPointLat] varchar COLLATE NOCASE,
	[AddressPointLong] varchar COLLATE NOCASE,
	[AddressPointCreatedDate] datetime,
	[AddressPointLastUsed] datetime,
	[AddressPointPreviousReceiverNames] varchar COLLATE NOCASE,
	[IdClient] bigint,
	[AddressPointEnabled] bit,
	[AddressPointOverrideAddressCompareValue] money,
	[AddressPointExtraStatus] int,
	[AddressPointLatLongNotes] varchar COLLATE NOCASE,
	[AddressSubIdClient] bigint,
	[AddressPointLastContactName] varchar COLLATE NOCASE,
	[AddressPointLastContactPhone] varchar COLLATE NOCASE,
	[AddressPointLastSpecialInstructionsDelivery] varchar COLLATE NOCASE,
	[AddressPointLastSpecialInstructionsPickup] varchar COLLATE NOCASE,
	[AddressPointLastContactEmail] varchar COLLATE NOCASE,
	[AddressPointReqParentCheck] bit,
	[AddressPointHeadportIdZone] bigint,
	[AddressPointHeadportIdZoneFailed] bit,
	[AddressPointUsedCount] int,
	[AddressPointPickupRequireBooking] bit,
	[AddressPointDeliveryRequireBooking] bit,
	[AddressPointLocationAccuracy] int,
	[AddressPointOrginalLat] varchar COLLATE NOCASE,
	[AddressPointOrginalLong] varchar COLLATE NOCASE,
	[AddressPointLastCloseTime] datetime,
	[AddressPointLookupCode] varchar COLLATE NOCASE,
	[AddressPointLocationType] int,
	[AddressPointSalesGroup] varchar COLLATE NOCASE
);

CREATE TABLE [AddressPointContactHistory] (
	[IdAddressPointContactHistory] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdAddressPoint] bigint,
	[AddressPointContactHistoryName] varchar COLLATE NOCASE,
	[AddressPointContactHistoryPhone] varchar COLLATE NOCASE,
	[AddressPointContactHistoryEmail] varchar COLLATE NOCASE,
	[AddressPointContactTrackingToSendDto] varchar COLLATE NOCASE,
	[AddressPointContactHistoryStatus] int,
	[AddressPointContactCustomerIdClient] bigint
);

CREATE TABLE [AddressPointCustomerHistory] (
	[IdAddressPointCustomerHistory] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdAddressPoint] bigint,
	[CustomerIdClient] bigint,
	[AddressPointStatus] int,
	[AddressPointCustomerHistoryLastUsed] datetime,
	[AddressPointCustomerUsedCount] int,
	[AddressPointLookupCodeCustomer] varchar COLLATE NOCASE,
	[AddressPointLastSpecialInstructionsDeliveryCustomer] varchar COLLATE NOCASE,
	[AddressPointLastSpecialInstructionsPickupCustomer] varchar COLLATE NOCASE,
	[AddressPointLastContactEmailCustomer] varchar COLLATE NOCASE,
	[AddressPointLastContactNameCustomer] varchar COLLATE NOCASE,
	[AddressPointLastContactPhoneCustomer] varchar COLLATE NOCASE
);

CREATE TABLE [AddressPointHelper] (
	[IdAddressPointHelper] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdAddressPoint] bigint,
	[AddressPointStarted] datetime
);

CREATE TABLE [AddressPointLink] (
	[IdAddressPointLink] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdAddressPoint] bigint,
	[ParentIdAddressPoint] bigint,
	[AddressPointLinkStatus] int,
	[AddressPointLinkCreatedType] int,
	[AddressPointLinkCreatedIdUser] bigint,
	[AddressPointLinkCreatedDate] datetime,
	[IdClient] bigint,
	[AddressPointLinkType] int,
	[AddressParentSetDate] datetime
);

CREATE TABLE [AgentClientLoginMap] (
	[IdAgentClientLoginMap] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdAgentClientMap] bigint,
	[IdUserClient] bigint
);

CREATE TABLE [AgentClientMap] (
	[IdAgentClientMap] INTEGER PRIMARY KEY AUTOINCREMENT,
	[AgentIdClient] bigint,
	[IdClient] bigint,
	[Status] int,
	[AgentClientMapCreatedDate] datetime,
	[AgentClientMapCreatedIdUser] bigint,
	[AgentLinkDortanixIdClient] bigint,
	[AgentLinkDortanixUseTheirTransitTimes] bit
);

CREATE TABLE [Alert] (
	[IdAlert] INTEGER PRIMARY KEY AUTOINCREMENT,
	[AlertType] int,
	[AlertCreatedDateTime] datetime,
	[AlertStatus] int,
	[AlertNote] varchar COLLATE NOCASE,
	[AlertTableId] bigint,
	[AlertHideUntil] datetime,
	[AlertActionedByIdUser] bigint,
	[IdClient] bigint,
	[IdUser] bigint,
	[AlertClearedByIdUser] bigint,
	[AlertClearedDateTime] datetime
);

CREATE TABLE [ApiTransaction] (
	[IdApiTransaction] INTEGER PRIMARY KEY AUTOINCREMENT,
	[ApiTransDate] datetime,
	[IdClient] bigint,
	[ApiTransRequestIP] varchar COLLATE NOCASE,
	[ApiTransSuccess] bit,
	[ApiTransNotes] varchar COLLATE NOCASE,
	[ApiTransRequest] varchar COLLATE NOCASE
);

CREATE TABLE [AspNetRoles] (
	[Id] nvarchar COLLATE NOCASE,
	[Name] nvarchar COLLATE NOCASE,
	PRIMARY KEY ([Id])
);

CREATE TABLE [AspNetUserClaims] (
	[Id] INTEGER PRIMARY KEY AUTOINCREMENT,
	[ClaimType] nvarchar COLLATE NOCASE,
	[ClaimValue] nvarchar COLLATE NOCASE,
	[User_Id] varchar COLLATE NOCASE
);

CREATE TABLE [AspNetUserLogins] (
	[UserId] nvarchar COLLATE NOCASE,
	[LoginProvider] nvarchar COLLATE NOCASE,
	[ProviderKey] nvarchar COLLATE NOCASE,
	PRIMARY KEY ([UserId], [LoginProvider], [ProviderKey])
);

CREATE TABLE [AspNetUserRoles] (
	[UserId] nvarchar COLLATE NOCASE,
	[RoleId] nvarchar COLLATE NOCASE,
	PRIMARY KEY ([UserId], [RoleId])
);

CREATE TABLE [AspNetUsers] (
	[Id] nvarchar COLLATE NOCASE,
	[UserName] nvarchar COLLATE NOCASE,
	[PasswordHash] nvarchar COLLATE NOCASE,
	[SecurityStamp] nvarchar COLLATE NOCASE,
	[Discriminator] nvarchar COLLATE NOCASE,
	PRIMARY KEY ([Id])
);

CREATE TABLE [AutoAllocation] (
	[IdAutoAllocation] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[AutoAllocationPriority] int,
	[AutoAllocationRule] varchar COLLATE NOCASE,
	[IdUser] bigint,
	[AgentIdClient] bigint,
	[AutoAllocationTitle] varchar COLLATE NOCASE,
	[AutoAllocationStatus] int,
	[AutoAllocationType] varchar COLLATE NOCASE,
	[AutoAllocationCreatedDate] datetime,
	[AutoAllocationCreatedIdUser] bigint,
	[DeliveryTriggerEvent] int,
	[AutoAllocationStartPeriod] datetime,
	[AutoAllocationEndPeriod] datetime,
	[AutoAllocationMemo] varchar COLLATE NOCASE
);

CREATE TABLE [AutoAllocationWaiting] (
	[IdAutoAllocationWaiting] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[IdConsignment] bigint,
	[AutoAllocationWaitingStatus] int,
	[AutoAllocationWaitingType] int,
	[AutoAllocationAgentUserId] bigint,
	[AutoAllocationWaitingTriggerTime] datetime,
	[AutoAllocationWaitingIsPickup] bit,
	[AutoAllocationCreatedIdUser] bigint,
	[AutoAllocationCreatedDateTime] datetime
);

CREATE TABLE [BarcodeImportData] (
	[IdBarcodeImportData] INTEGER PRIMARY KEY AUTOINCREMENT,
	[Barcode] varchar COLLATE NOCASE,
	[ConsignmentNumber] varchar COLLATE NOCASE,
	[CustomerName] varchar COLLATE NOCASE,
	[BarcodeImportStatus] int,
	[BarcodeImportCreatedDate] datetime,
	[IdClient] bigint,
	[Id] varchar COLLATE NOCASE,
	[RemoteUniqueId] varchar COLLATE NOCASE
);

CREATE TABLE [CardfileFileLinks] (
	[IdCardfileFileLinks] INTEGER PRIMARY KEY AUTOINCREMENT,
	[CardfileId] bigint,
	[CardfileEntityType] int,
	[IdFileLocation] bigint,
	[CardfileFileLinkTitle] varchar COLLATE NOCASE,
	[CardfileFileLinkNotes] varchar COLLATE NOCASE,
	[CardfileFileLinkCreatedDate] datetime,
	[CardfileFileLinkCreatedIdUser] bigint,
	[CardfileFileLinkStatus] int
);

CREATE TABLE [CardfileNotes] (
	[IdCardfileNotes] INTEGER PRIMARY KEY AUTOINCREMENT,
	[CardfileId] bigint,
	[CardfileEntityType] int,
	[CardfileNoteDate] datetime,
	[CardfileNoteIdUser] bigint,
	[CardfileNoteStatus] int,
	[CardfileNoteType] int,
	[CardfileNoteComment] varchar COLLATE NOCASE,
	[CardfileNoteTag] varchar COLLATE NOCASE,
	[CardfileNoteIdTimeZone] bigint
);

CREATE TABLE [ChatSession] (
	[IdChatSession] INTEGER PRIMARY KEY AUTOINCREMENT,
	[ChatSessionStartDate] datetime,
	[ChatSessionStatus] int,
	[ChatSessionStartByIdUser] bigint,
	[ChatSessionStartComment] varchar COLLATE NOCASE,
	[ChatSessionIdTimeZone] bigint,
	[IdClient] bigint,
	[ChatSessionLastRowCreatedTicks] bigint,
	[ChatSessionGroupName] varchar COLLATE NOCASE
);

CREATE TABLE [ChatSessionFile] (
	[IdChatSessionFile] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdChatSession] bigint,
	[ChatSessionFileIdUser] bigint,
	[ChatSessionFileDate] datetime,
	[ChatSessionFileIdTimeZone] bigint,
	[IdFileLocation] bigint,
	[ChatSessionFileStatus] int
);

CREATE TABLE [ChatSessionRef] (
	[IdChatSessionRef] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdChatSession] bigint,
	[ChatSessionDataTable] int,
	[ChatSessionFK] bigint,
	[IdClient] bigint,
	[ChatSessionRefStatus] int,
	[ChatSessionCreatedIdUser] bigint,
	[ChatSessionCreatedDate] datetime
);

CREATE TABLE [ChatSessionRow] (
	[IdChatSessionRow] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdChatSession] bigint,
	[ChatIdUser] bigint,
	[ChatSessionRowStatus] int,
	[ChatSessionDate] datetime,
	[ChatSessionIdTimeZone] bigint,
	[ChatSessionComment] varchar COLLATE NOCASE,
	[ChatSessionRowSystemCreated] bit
);

CREATE TABLE [ChatSessionUsers] (
	[IdChatSessionUsers] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdChatSession] bigint,
	[IdUser] bigint,
	[ChatSessionUserStatus] int,
	[ChatSessionUserEnterDate] datetime,
	[ChatSessionUserInviteTime] datetime,
	[IdClient] bigint,
	[ChatSessionUserLastOpenedTicks] bigint
);

CREATE TABLE [Client] (
	[IdClient] INTEGER PRIMARY KEY AUTOINCREMENT,
	[ClientDefaultCubicConverter] int,
	[ClientName] varchar COLLATE NOCASE,
	[ClientUniqueDortaNixNumber] varchar COLLATE NOCASE,
	[ClientUniqueGuid] varchar COLLATE NOCASE,
	[ClientCrc] varchar COLLATE NOCASE,
	[ClientShortName] varchar COLLATE NOCASE,
	[ClientCreatedIdUser] bigint,
	[ClientCreatedDate] datetime,
	[ClientSystemStatus] int,
	[ClientUniquePrefix] varchar COLLATE NOCASE,
	[ClientTimeZone] varchar COLLATE NOCASE,
	[ClientCulture] varchar COLLATE NOCASE,
	[ClientEmailAddress] varchar COLLATE NOCASE,
	[IdCountry] bigint,
	[ClientDortanixLastInvoiceDate] datetime,
	[ClientDortanixSuspendDayCount] int,
	[ClientDortanixTrialDateTo] date,
	[ClientSetupSettings] varchar COLLATE NOCASE,
	[ClientNameAka] varchar COLLATE NOCASE,
	[ClientCustomerCode] varchar COLLATE NOCASE,
	[ClientAutoCloseCustomerManifests] bit,
	[ClientAutoCloseCustomerManifestLast] datetime,
	[ClientSignupType] int,
	[ClientTrialUserCount] int,
	[ClientDortanixInvoiceComment] varchar COLLATE NOCASE,
	[ClientLogoConIdFileLocation] bigint,
	[ClientLogoLabelIdFileLocation] bigint,
	[ClientLogoInvoiceIdFileLocation] bigint,
	[ClientTaxNumber] varchar COLLATE NOCASE,
	[IdAccountPackage] bigint,
	[AccountPackageAccountId] varchar COLLATE NOCASE,
	[AccountPackageAccountTitle] varchar COLLATE NOCASE,
	[ClientAllowSubdocketWhenForced] bit,
	[ClientAgentHeadportIdZone] bigint,
	[ClientDeliveryScanSignAllowed] bit,
	[AccountsManagerIdUser] bigint,
	[CustomerServiceManagerIdUser] bigint,
	[SalesManagerIdUser] bigint,
	[ClientToggleId] int,
	[ClientAdhocDataFilterTag] varchar COLLATE NOCASE,
	[ClientAutoCloseFreightReportManifest] bit,
	[ClientAutoCloseFreightReportManifestLast] datetime,
	[CustomerIsPrePaid] bit,
	[ClientPurchaseOrderNumber] varchar COLLATE NOCASE,
	[ClientBiCrc] varchar COLLATE NOCASE,
	[ClientUse3rdPartyConIfAvailable] bit,
	[ClientUse3rdPartyLabelIfAvailable] bit,
	[ClientDortaNixCharge3rdPartyIdClient] bigint,
	[ClientBelongsToDatabaseGroup] int,
	[ClientExpectedMontlyTrade] money,
	[ClientIndustryType] varchar COLLATE NOCASE,
	[ClientCustomerNextUprate] date,
	[CustomerAutoTopup] bit,
	[CustomerChargeCcInvoiceDue] bit,
	[ClientHeaderIdFileLocation] bigint,
	[ClientMemo] varchar COLLATE NOCASE,
	[ClientVip] bit,
	[ClientPaymentIdentifier] varchar COLLATE NOCASE
);

CREATE TABLE [ClientBookingRule] (
	[IdClientBookingRule] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[ClientBookingRuleStatus] int,
	[ClientBookingCreatedDate] datetime,
	[ClientBookingRuleLogic] varchar COLLATE NOCASE,
	[ClientBookingRuleApplyPickup] bit,
	[ClientBookingRuleApplyDelivery] bit,
	[ClientBookingRuleCreatedIdUser] bigint,
	[ClientBookingTitle] varchar COLLATE NOCASE
);

CREATE TABLE [ClientCard] (
	[IdClientCard] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[ClientCardStatus] int,
	[ClientCardCreatedDate] datetime,
	[ClientCardCreatedIdUser] bigint,
	[ClientExpireDate] date,
	[ClientCardName] varchar COLLATE NOCASE,
	[ClientCardType] int,
	[ClientCardNumber] varchar COLLATE NOCASE,
	[ClientCardDisplayNumber] varchar COLLATE NOCASE,
	[ClientCardOtherNumber] varchar COLLATE NOCASE,
	[CustomerIdClient] bigint,
	[ClientCardMerchantApiLimited] int,
	[ClientCardMerchantApiToken] varchar COLLATE NOCASE,
	[ClientCardMerchantApiOverrideCustomer] varchar COLLATE NOCASE
);

CREATE TABLE [ClientCardAccountComms] (
	[IdClientCardAccountComms] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClientCard] bigint,
	[ClientCardAccountCommsDate] datetime,
	[ClientCardAccountCommsType] int,
	[ClientCardAccountMiscId] bigint
);

CREATE TABLE [ClientCardComms] (
	[IdClientCardComms] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClientCard] bigint,
	[ClientCardCommsDate] datetime,
	[ClientCardCommsType] int
);

CREATE TABLE [ClientCardTxn] (
	[IdClientCardTxn] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClientCard] bigint,
	[ClientCardTxnCreatedDate] datetime,
	[ClientCardTxnStatus] int,
	[ClientCardTxnAmount] money,
	[ClientCardTxnCurrency] int,
	[ClientCardTxnResultTxnId] varchar COLLATE NOCASE,
	[ClientCardTxnResultNote] varchar COLLATE NOCASE,
	[IdInvoice] bigint,
	[IdClient] bigint,
	[ClientCardTxnIdUser] bigint,
	[ClientCardCommsSent] bit,
	[ClientCardTxnSettlementBatch] varchar COLLATE NOCASE
);

CREATE TABLE [ClientConDescLookup] (
	[IdClientConDescLookup] INTEGER PRIMARY KEY AUTOINCREMENT,
	[ClientConDescLookupStatus] int,
	[ClientConDescCreatedDate] datetime,
	[ClientConDescCreatedIdUser] bigint,
	[IdClient] bigint,
	[CustomerIdClient] bigint
);

CREATE TABLE [ClientConDescLookupValue] (
	[IdClientConDescLookupValue] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClientConDescLookup] bigint,
	[ClientConDescLookupValueStatus] int,
	[ClientConDescLookupValue] varchar COLLATE NOCASE,
	[ClientConDescDefaultWeight] int,
	[ClientConDescDefaultLength] money,
	[ClientConDescDefaultWidth] money,
	[ClientConDescDefaultHeight] money
);

CREATE TABLE [ClientContact] (
	[IdClientContact] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[ClientContactType] int,
	[ClientContactCreated] datetime,
	[ClientContactCreatedBy] bigint,
	[ClientContactPhone] varchar COLLATE NOCASE,
	[ClientContactFax] varchar COLLATE NOCASE,
	[ClientContactWebsite] varchar COLLATE NOCASE,
	[ClientContactEmail] varchar COLLATE NOCASE,
	[ClientContactAddress1] varchar COLLATE NOCASE,
	[ClientContactAddress2] varchar COLLATE NOCASE,
	[ClientContactIdSuburb] bigint,
	[ClientContactFacebook] varchar COLLATE NOCASE,
	[ClientContactStatus] int,
	[ClientContactName] varchar COLLATE NOCASE,
	[IdAddressPoint] bigint,
	[ClientContactPhone2] varchar COLLATE NOCASE
);

CREATE TABLE [ClientDataProcessing] (
	[IdClientDataProcessing] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[ClientDataProcessingStatus] int,
	[ClientDataProcessingCreatedDate] datetime,
	[ClientDataProcessingIdUser] bigint,
	[ClientDataProcessingType] int,
	[ClientDataProcessingDto] varchar COLLATE NOCASE,
	[ClientDataProcessingResult] varchar COLLATE NOCASE,
	[ClientDataProcessCompletedDate] datetime
);

CREATE TABLE [ClientEmailSmtp] (
	[IdClientEmailSmtp] INTEGER PRIMARY KEY AUTOINCREMENT,
	[ClientEmailSmtpServer] varchar COLLATE NOCASE,
	[ClientEmailSmtpReqAuth] bit,
	[ClientEmailSmtpUsername] varchar COLLATE NOCASE,
	[ClientEmailSmtpPassword] varchar COLLATE NOCASE,
	[ClientEmailSmtpDefaultFromAddress] varchar COLLATE NOCASE,
	[ClientEmailSmtpStatus] int,
	[ClientEmailSmtpTitle] varchar COLLATE NOCASE,
	[IdClient] bigint,
	[ClientEmailSmtpCreatedIdUser] bigint,
	[ClientEmailSmtpCreatedDate] datetime,
	[ClientEmailSmtpPort] int,
	[ClientEmailSmtpDefaultFromDisplayName] varchar COLLATE NOCASE,
	[ClientEmailSmtpSsl] bit
);

CREATE TABLE [ClientEmailSmtpMap] (
	[IdClientEmailSmtpMap] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClientEmailSmtp] bigint,
	[ClientEmailSmtpMapRequestReadReceipt] bit,
	[ClientEmailSmtpMapTitle] varchar COLLATE NOCASE,
	[ClientEmailSmtpFromEmailOverride] varchar COLLATE NOCASE,
	[ClientEmailSmtpMapStatus] int,
	[ClientEmailSmtpMapCreatedIdUser] bigint,
	[ClientEmailSmtpMapCreatedDate] datetime,
	[IdClient] bigint,
	[ClientEmailSmtpMapLogic] varchar COLLATE NOCASE,
	[ClientEmailSmtpFromDisplayName] varchar COLLATE NOCASE,
	[ClientEmailSmtpMapIsDefaultAccount] bit
);

CREATE TABLE [ClientMobileSettings] (
	[IdClientMobileSettings] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[ClientMobileSettingExtraChargesBeforeSignature] bit,
	[ClientMobileSettingAllowSubDockets] bit,
	[ClientMobileGpsReadingSeconds] int,
	[ClientMobileReceivedDeclaration] varchar COLLATE NOCASE,
	[ClientMobileSenderDeclaration] varchar COLLATE NOCASE,
	[ClientMobileEnableTimeZoneSet] bit,
	[ClientMobileUpdateLatestVersion] bit,
	[ClientMobileSummarizeItemsInConPage] bit,
	[ClientMobileOverrideUrl] varchar COLLATE NOCASE,
	[ClientMobileDefaultLiveScansWhenLoading] bit,
	[ClientMobileDefaultForceLoginPage] bit,
	[ClientMobileSettingAllowConsignmentMultiDevice] bit,
	[ClientMobileSettingAllowDeviceIfAlreadyDelivered] bit,
	[ClientMobileAllowQuickLogin] bit,
	[ClientMobileAllowNaviagtionDirections] bit,
	[ClientMobileAllowDeleteFromLoadVehicle] bit,
	[ClientMobileLoadViaItemScans] bit,
	[ClientMobileCaptureFailedOnDeliveryScans] bit,
	[ClientMobileAllowDuplicateScans] bit,
	[ClientMobileAllowDuplicateOnDeliveryAcrossDevices] bit,
	[ClientMobileAllowClearFromDeliveryPage] bit,
	[ClientMobileDefaultForceVehicleLogin] bit,
	[ClientMobileAllowLoadViaDelPage] bit,
	[ClientMobileAllowLoadViaConNum] bit,
	[ClientMobileSearchConsignmentOverManifest] bit,
	[ClientMobileAllowReWeight] bit,
	[ClientMobileAllowReBarcode] bit,
	[ClientMobileAllowEquipmentModule] bit,
	[ClientMobileAllowVehicleMonitorModule] bit,
	[ClientModuleOtherSettingsDto] varchar COLLATE NOCASE,
	[EquipmentModuleTitle] varchar COLLATE NOCASE,
	[EquipmentLabelInConsignment] varchar COLLATE NOCASE,
	[EquipmentHideEquipmentGivenSection] bit,
	[EquipmentForceNotesReferenceSection] bit,
	[ClientMobileValidateLinehaulScans] bit,
	[CllientMobileValidateDepotinScans] bit,
	[ClientMobileForceCustomerInSubdocket] bit,
	[ClientMobileCaptureItemBarcodesInSubdocket] bit,
	[ClientMobileEnableHeadportSet] bit,
	[DeviceAllowVehicleDetailViewEdit] bit,
	[EquipmentAutoTransactionToCustomer] bit,
	[ClientMobileReWeightCustomerOnly] bit,
	[ClientMobileDisableScanLoadRetrevial] bit,
	[ClientMobileAllowReWeightPU] bit,
	[ClientMobileWarnScanLoadRetrevial] bit,
	[ClientMobileMonitorDriverEquipment] bit,
	[ClientMobileAllowEasyReturnDepotCons] bit,
	[ClientMobileLimitLinehaulToAssignVeh] bit,
	[ClientMobileDefaultForcePasswordClear] bit,
	[ClientMobileValidateAllScans] bit,
	[ClientMobileWarnDriverOnsite15min] bit,
	[ClientMobileDontAllowEasyMarkFullDelivery] bit,
	[ClientMobileCheckVehicleLockdownDuringLogin] bit,
	[ClientMobileFormBeforeReturnDepot] bit,
	[ClientMobileReWeightAllowRowBreakup] bit
);

CREATE TABLE [ClientSettings] (
	[IdClientSettings] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[ClientSettingName] varchar COLLATE NOCASE,
	[ClientSetting] varchar COLLATE NOCASE,
	[ClientSettingUiGroupName] varchar COLLATE NOCASE
);

CREATE TABLE [CloudPrinter] (
	[IdCloudPrinter] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[CloudPrinterType] int,
	[CloudPrinterCreatedDate] datetime,
	[CloudPrinterStatus] int,
	[CloudPrinterName] varchar COLLATE NOCASE,
	[CloudPrinterRemoteId] varchar COLLATE NOCASE,
	[CloudPrinterAuthCode] varchar COLLATE NOCASE,
	[CloudPrinterLastAuthSent] datetime,
	[CloudPrinterAuthedByIdUser] bigint,
	[CloudPrinterRemoteDisplayName] varchar COLLATE NOCASE,
	[CloudPrinterOwnerName] varchar COLLATE NOCASE,
	[CloudPrinterAuthCodeSentCount] int,
	[CloudPrinterFirstEnabledDate] datetime,
	[CloudBasedHeadportIdZone] bigint,
	[CloudPrintCustomerIdClient] bigint,
	[CloudPrintAgentIdClient] bigint
);

CREATE TABLE [CloudPrintJob] (
	[IdCloudPrintJob] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[CloudPrintJobStatus] int,
	[CloudPrintJobCreatedDate] datetime,
	[CloudPrintJobCreatedIdUser] bigint,
	[IdFileLocation] bigint,
	[IdCloudPrinter] bigint,
	[CloudPrintJobUniqueIdentifier] varchar COLLATE NOCASE,
	[CloudPrintJobSettingsDto] varchar COLLATE NOCASE,
	[CloudPrintJobNotes] varchar COLLATE NOCASE,
	[CloudPrintJobLastStatusCheck] varchar COLLATE NOCASE,
	[CloudPrintJobLastStatusCheckTime] datetime
);

CREATE TABLE [Consignment] (
	[IdConsignment] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[ConsignExpectedDeliveryDate] datetime,
	[ConsignmentDate] date,
	[ConsignmentCreatedDate] datetime,
	[ConsignmentCreatedBy] varchar COLLATE NOCASE,
	[SenderName] varchar COLLATE NOCASE,
	[SenderAddress] varchar COLLATE NOCASE,
	[SenderAddress2] varchar COLLATE NOCASE,
	[SenderIdSuburb] bigint,
	[ReceiverName] varchar COLLATE NOCASE,
	[ReceiverAddress] varchar COLLATE NOCASE,
	[ReceiverAddress2] varchar COLLATE NOCASE,
	[ReceiverIdSuburb] bigint,
	[SenderReference] varchar COLLATE NOCASE,
	[ReceiverReference] varchar COLLATE NOCASE,
	[SpecialInstructions] varchar COLLATE NOCASE,
	[ConsignmentNumber] varchar COLLATE NOCASE,
	[ConsignmentCrc] varchar COLLATE NOCASE,
	[ConsignmentStatus] varchar COLLATE NOCASE,
	[ConsignmentHighLevelCrc] varchar COLLATE NOCASE,
	[ConsignmentSubStatus] varchar COLLATE NOCASE,
	[ConsignmentRemoteUniqueId] varchar COLLATE NOCASE,
	[CustomerName] varchar COLLATE NOCASE,
	[ConsignmentServiceStatus] int,
	[HeadportFromIdZone] bigint,
	[HeadportToIdZone] bigint,
	[IsPickupRequest] bit,
	[ConsignmentCreatedIdUser] bigint,
	[SenderIdAddressPoint] bigint,
	[ReceiverIdAddressPoint] bigint,
	[ConsignmentBookingDateTime] datetime,
	[ConsignmentHasHadShortDel] bit,
	[ConsignmentHasHadCardLeft] bit,
	[ConsignmentIdImportRule] bigint,
	[ConsignmentLastMainStatusChange] datetime,
	[ConsignmentImportForceAssignment] varchar COLLATE NOCASE,
	[ConsignmentSenderContact] varchar COLLATE NOCASE,
	[ConsignmentSenderPhone] varchar COLLATE NOCASE,
	[ConsignmentReceiverContact] varchar COLLATE NOCASE,
	[ConsignmentReceiverPhone] varchar COLLATE NOCASE,
	[ConsignCustomerIdClient] bigint,
	[ConsignmentIsSubconsignment] bit,
	[ConsignmentDangerousGoodsNote] varchar COLLATE NOCASE,
	[ConsignmentLengthUnitOfMeasure] varchar COLLATE NOCASE,
	[PickupSpecialInstructions] varchar COLLATE NOCASE,
	[ConsignmentDriverPopupAlert] varchar COLLATE NOCASE,
	[PickupDriverPopupAlert] varchar COLLATE NOCASE,
	[ConsignmentTotalQty] int,
	[ConsignmentTotalWeight] int,
	[ConsignmentTotalCubic] money,
	[ConsignExpectedFirstScanDate] datetime,
	[ConsignmentOtherReferences] varchar COLLATE NOCASE,
	[ConsignmentBookingReference] varchar COLLATE NOCASE,
	[ConsignmentPickupBookingTime] datetime,
	[ConsignmentPickupBookingReference] varchar COLLATE NOCASE,
	[ConsignmentTotalWeightOverride] int,
	[ConsignmentSenderEmail] varchar COLLATE NOCASE,
	[ConsignmentReceiverEmail] varchar COLLATE NOCASE,
	[ConsignmentWeightUomDisplaySummary] varchar COLLATE NOCASE,
	[ConsignmentExportCheckReq] bit,
	[ConsignmentBookingDateTimeIdTimeZone] bigint,
	[ConsignmentPickupBookingTimeIdTimeZone] bigint,
	[ConsignmentCreatedType] int,
	[ConsignmentFirstScansCompletedDate] datetime,
	[ConsignmentPickupCompleteDate] datetime,
	[ConsignmentDeliveryFirstCompleteDate] datetime,
	[ConsignmentDeliveryFirstCompleteType] varchar COLLATE NOCASE,
	[ConsignmentExportCheckReqReason] int,
	[ConsignmentTotalQtyOrginal] int,
	[ConsignmentTotalWeightOrginal] int,
	[ConsignmentTotalCubicOrginal] money,
	[ConsignmentDescDisplaySummary] varchar COLLATE NOCASE,
	[ConsignmentServiceType] varchar COLLATE NOCASE,
	[ConsignmentPickupArrivalTime] datetime,
	[ConsignmentExportCheckReqDateTime] datetime,
	[ConsignmentApiImportTag] varchar COLLATE NOCASE,
	[LinkedIdManifest] bigint,
	[ConsignExpectedDeliveryDateSetViaImport] bit,
	[ConsignExpectedFirstScanDateSetViaImport] bit,
	[ConsignLatestPickupEta] datetime,
	[ConsignLatestDeliveryEta] datetime,
	[ConsignmentPickupCloseTime] datetime,
	[ConsignmentDeliveryCloseTime] datetime,
	[ConsignmentPriceCheck] bit,
	[ConsignmentCustomerBaseTotal] money,
	[ConsignmentCustomerAdditionalServiceTotal] money,
	[ConsignmentCustomerLevyTotal] money,
	[ConsignmentCustomerTaxTotal] money,
	[ConsignmentCustomerGrandTotal] money,
	[ConsignmentSupplierBaseTotal] money,
	[ConsignmentSupplierAdditionalServiceTotal] money,
	[ConsignmentSupplierLevyTotal] money,
	[ConsignmentSupplierTaxTotal] money,
	[ConsignmentSupplierGrandTotal] money,
	[ConsignmentIsPointToPoint] bit,
	[ConsignmentDistanceForRating] money,
	[ConsignmentTimeForRating] money,
	[ConsignmentAgentPickupDistanceForRating] money,
	[ConsignmentAgentPickupTimeForRating] money,
	[ConsignmentAgentDeliveryDistanceForRating] money,
	[ConsignmentAgentDeliveryTimeForRating] money,
	[ConsignmentIdDangerousGoods] bigint,
	[ConsignmentIdDangerousGoodsMulti] varchar COLLATE NOCASE,
	[IdQuote] bigint,
	[ConsignmentExportCheckTriggerFromImportRule] varchar COLLATE NOCASE,
	[ConsignmentGeneralNote] varchar COLLATE NOCASE,
	[ConsignmentOrderSummary] varchar COLLATE NOCASE,
	[ConsignmentTotalCubicCustCharge] money,
	[ConsignmentTotalWeightCustCharge] int,
	[ConsignmentTotalQtyDecimal] money,
	[ConsignmentUniqueItemScanCount] int,
	[ConsignmentPrintReq] bit,
	[ConsignmentFirstPrint] datetime,
	[ConsignmentLabelRouteZone] varchar COLLATE NOCASE,
	[ConsignmentRouteScanZone] varchar COLLATE NOCASE,
	[ConsignmentAutoAllocateZone] varchar COLLATE NOCASE,
	[ConsignmentPrePaid] varchar COLLATE NOCASE,
	[ConsignmentParentIdConsignment] bigint,
	[ConsignmentTaxiStopCount] int,
	[ConsignmentOtherReferences2] varchar COLLATE NOCASE,
	[ConsignmentTaxiPreStartDistance] money,
	[ConsignmentTaxiPreStartTime] money,
	[ConsignmentTaxiPostEndDistance] money,
	[ConsignmentTaxiPostEndTime] money,
	[ConsignmentTaxiFirstToLastDistance] money,
	[ConsignmentTaxiFirstToLastTime] money,
	[ConsignmentTaxiIncPreStart] bit,
	[ConsignmentTaxiIncPostEnd] bit,
	[ConsignmentBiCrc] varchar COLLATE NOCASE,
	[ConsignmentLabelRouteFromZone] varchar COLLATE NOCASE,
	[ConsignmentRouteScanFromZone] varchar COLLATE NOCASE,
	[ConsignmentAutoAllocateFromZone] varchar COLLATE NOCASE,
	[ConsignmentCustomerPriceFromZone] varchar COLLATE NOCASE,
	[ConsignmentCustomerPriceToZone] varchar COLLATE NOCASE,
	[ConsignmentBookingRequiredReportableOnly] bit,
	[ConsignmentStatusSummary] varchar COLLATE NOCASE,
	[ConsignmentTotalWeightPreCheckWeightCube] money,
	[ConsignmentTotalCubicPreCheckWeightCube] money,
	[ConsignmentCustomerBaseTotalPreCheckWeightCube] money,
	[ConsignmentCheckWeightCubePerformed] bit,
	[ConsignmentDeliveredInFullOnTime] bit,
	[ConsignmentDifotException] int,
	[ConsignmentDifotComment] varchar COLLATE NOCASE,
	[ConsignmentDifotReviewComplete] bit,
	[ConsignmentInternalPickupMemo] varchar COLLATE NOCASE,
	[ConsignmentReportableCostPreTaxTotal] money,
	[ConsignmentCustomerPreTaxTotal] money,
	[ConsignmentSupplierPreTaxTotal] money,
	[ConsignmentSupplierAndReportableTotal] money,
	[ConsignmentMarginPercentage] money,
	[ConsignmentReportableCostPreTaxTotalOperational] money,
	[ConsignmentReportableCostPreTaxTotalRunsheet] money,
	[ConsignmentReportableCostPreTaxTotalLinehaul] money,
	[ConsignmentCustomerAutoPriceInvoice] varchar COLLATE NOCASE,
	[ConsignmentPickupAutoPriceInvoice] varchar COLLATE NOCASE,
	[ConsignmentDeliveryAutoPriceInvoice] varchar COLLATE NOCASE,
	[ConsignmentCustomerManualPriceInvoice] varchar COLLATE NOCASE,
	[ConsignmentSupplierManualPriceInvoice] varchar COLLATE NOCASE,
	[ConsignmentPerformBackgroudTask] int,
	[ConsignmentSenderLocationType] int,
	[ConsignmentReceiverLocationType] int,
	[ConsignmentTotalPodMinutesOnSite] money,
	[ConsignmentExportCheckReqReason2] int,
	[ConsignmentExportCheckReqReason3] int,
	[OnforwardName] varchar COLLATE NOCASE,
	[OnforwardAddress1] varchar COLLATE NOCASE,
	[OnforwardAddress2] varchar COLLATE NOCASE,
	[OnforwardContactName] varchar COLLATE NOCASE,
	[OnforwardContactPhone] varchar COLLATE NOCASE,
	[OnforwardContactEmail] varchar COLLATE NOCASE,
	[OnforwardIdSuburb] bigint,
	[ConsignmentCheapestCostExTaxOnCreation] money,
	[ConsignmentNextActionDate] datetime,
	[ConsignmentNextActionType] varchar COLLATE NOCASE,
	[ConsignmentPriceOfferedOnCreationDto] varchar COLLATE NOCASE,
	[ConsignmentTransitTimeText] varchar COLLATE NOCASE,
	[ConsignExpectedDeliveryDateMin] datetime,
	[ConsignmentEtaBasedOffScans] datetime,
	[ConsignmentPriceCheckUrgent] bit,
	[ConsignmentSupplierPreImportPreTaxTotal] money,
	[ConsignmentCustomerPreImportPreTaxTotal] money,
	[ConsignmentCurrentAssignedIdUser] bigint,
	[ConsignmentCurrentAssignedAgentIdClient] bigint,
	[ConsignmentRedeliveryDate] datetime,
	[ConsignmentPickupBookingTimeTo] datetime,
	[ConsignmentBookingDateTimeTo] datetime,
	[ConsignmentExportCheckReqIdUser] bigint,
	[ConsignmentExportCheckReqIdUser2] bigint,
	[ConsignmentExportCheckReqIdUser3] bigint,
	[ExpectedAssignmentIdUser] bigint,
	[ExpectedAssignmentIdAgent] bigint,
	[ExpectedAssignmentRuleName] varchar COLLATE NOCASE,
	[ConsignmentVip] bit,
	[ConsignmentItemRefSummary] varchar COLLATE NOCASE,
	[ConsignmentOriginalReceiverAddress] varchar COLLATE NOCASE,
	[ConsignmentOriginalSenderAddress] varchar COLLATE NOCASE,
	[ConsignmentSignatureRequired] bit,
	[ConsignmentContainsLarge] bit,
	[ConsignmentServiceTypeSub] varchar COLLATE NOCASE,
	[ConsignmentTotalPodMinutesOnSitePickup] money,
	[ConsignmentRedeliveryDateSetVia] int,
	[ConsignmentOnHold] varchar COLLATE NOCASE,
	[ConsignmentTimeStartForRating] datetime,
	[ConsignmentTimeEndForRating] datetime,
	[ConsignmentOverrideCustomerEmail] varchar COLLATE NOCASE,
	[ConsignmentThirdPartyChargeCode] varchar COLLATE NOCASE,
	[ConsignmentTotalPodMinutesOnSitePuGeofence] money,
	[ConsignmentTotalPodMinutesOnSiteDelGeofence] money
);

CREATE TABLE [ConsignmentAgentMap] (
	[IdConsignmentAgentMap] INTEGER PRIMARY KEY AUTOINCREMENT,
	[ParentIdConsignment] bigint,
	[ChildIdConsignment] bigint,
	[ConsignmentAgentMapStatus] int,
	[ConsignmentAgentMapCreated] datetime,
	[ConsignmentAgentMapIdUser] bigint,
	[AgentIdClient] bigint,
	[ConsignmentAgentMapPickupReq] bit,
	[IdClientParent] bigint,
	[CustomerIdClient] bigint,
	[IdClientChild] bigint,
	[ConsignmentExportCheckRequired] bit,
	[RunsheetTempComment] varchar COLLATE NOCASE
);

CREATE TABLE [ConsignmentComment] (
	[IdConsignmentComment] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdConsignment] bigint,
	[ConsignmentCommentDate] datetime,
	[ConsignmentCommentIdUser] bigint,
	[ConsignmentCommentStatus] int,
	[ConsignmentCommentType] int,
	[ConsignmentComment] varchar COLLATE NOCASE,
	[ConsignmentCommentTag] varchar COLLATE NOCASE,
	[ConsignmentCommentIsPrivate] bit,
	[ConsignmentCommentDateIdTimeZone] bigint,
	[ConsignmentCommentIdImportRule] bigint,
	[ConsignmentCommentApiImportTag] varchar COLLATE NOCASE,
	[ConsignmentCommentIsPrivateAgent] bit,
	[ConsignmentCommentReplicate] bit,
	[IdClient] bigint,
	[ConsignmentCommentFlagAfterExportCheck] bit
);

CREATE TABLE [ConsignmentExtraCharge] (
	[IdConsignmentExtraCharge] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdConsignment] bigint,
	[IdUser] bigint,
	[ConsignmentExtraChargeStatus] varchar COLLATE NOCASE,
	[ConsignmentExtraChargeDriverNotes] varchar COLLATE NOCASE,
	[ConsignmentExtraChargeTitle] varchar COLLATE NOCASE,
	[ConsignmentExtraChargeValue] money,
	[ConsignmentExtraChargeUnits] money,
	[ConsignmentExtraChargeCreatedTime] datetime,
	[ConsignmentExtraChargeCreatedBy] varchar COLLATE NOCASE,
	[ConsignmentExtraChargeReplicateStatus] int,
	[ConsignmentExtraPickupRelated] bit,
	[ConsignmentExtraChargeIdImportRule] bigint,
	[ConsignmentExtraChargeApiImportTag] varchar COLLATE NOCASE,
	[ConsignmentExtraChargeCreatedInWeb] bit,
	[ConsignmentExtraChargePriceCheck] bit,
	[ConsignmentExtraChargeAgentIdClient] bigint,
	[ConsignmentExtraChargeAgentPriceCheck] bit,
	[CustomerIdPriceDetail] bigint,
	[AgentIdPriceDetail] bigint,
	[IdQuote] bigint,
	[ConsignmentExtraChargeApprovalRequired] bit,
	[ConsignmentExtraChargeApprovalByIdUser] bigint,
	[ConsignmentExtraChargeApprovalDateTime] datetime,
	[ConsignmentExtraChargeApprovalNotes] varchar COLLATE NOCASE,
	[IdClient] bigint,
	[ConsignmentExtraChargeLockCustomerPrice] bit,
	[ConsignmentExtraChargeLockAgentPrice] bit,
	[ConsignmentExtraChargeMergeName] varchar COLLATE NOCASE
);

CREATE TABLE [ConsignmentFlag] (
	[IdConsignmentFlag] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdConsignment] bigint,
	[ConsignmentFlagType] int,
	[ConsignmentFlagCreatedDate] datetime,
	[ConsignmentFlagCreatedIdUser] bigint,
	[ConsignmentFlagNote] varchar COLLATE NOCASE,
	[ConsignmentFlagStatus] int
);

CREATE TABLE [ConsignmentImage] (
	[IdConsignmentImage] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdConsignment] bigint,
	[ConsignmentImageCreatedDate] datetime,
	[ConsignmentImageCreatedBy] varchar COLLATE NOCASE,
	[IdUser] bigint,
	[ConsignmentImageStatus] varchar COLLATE NOCASE,
	[ConsignmentImageLat] varchar COLLATE NOCASE,
	[ConsignmentImageLong] varchar COLLATE NOCASE,
	[ConsignmentImageAddVia] varchar COLLATE NOCASE,
	[ConsignmentImageType] varchar COLLATE NOCASE,
	[IdFileLocation] bigint,
	[ConsignmentImageReplicateStatus] int,
	[ConsignmentImagePickupRelated] bit,
	[ConsignmentImageLatLongReadTime] datetime,
	[IdDevice] bigint,
	[ConsignmentUniqueDeviceKey] varchar COLLATE NOCASE,
	[ConsignmentImageCreatedDateIdTimeZone] bigint,
	[ConsignmentImageInternalImport] bit,
	[ConsignmentImageIdImportRule] bigint,
	[ConsignmentImageApiImportTag] varchar COLLATE NOCASE,
	[ConsignmentImageAgentIdClient] bigint
);

CREATE TABLE [ConsignmentItem] (
	[IdConsignmentItem] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdConsignment] bigint,
	[IdConsignmentRowSummary] bigint,
	[ConsignmentScanCode] varchar COLLATE NOCASE,
	[ConsignmentScanItemStatus] varchar COLLATE NOCASE,
	[ConsignmentScanStatusLastSet] datetime,
	[ConsignmentBarcodeSetViaImport] bit,
	[ConsignmentItemStatus] int,
	[ConsignmentItemLastScanTime] datetime,
	[ConsignmentItemLastScanType] varchar COLLATE NOCASE,
	[ConsginmentItemLastScanLoc1] varchar COLLATE NOCASE,
	[ConsignmentItemLastScanLoc2] varchar COLLATE NOCASE,
	[ConsignmentAlternateScanCode] varchar COLLATE NOCASE,
	[ConsignmentStockServiceName] varchar COLLATE NOCASE,
	[ConsignmentItemOtherRef] varchar COLLATE NOCASE
);

CREATE TABLE [ConsignmentManifest] (
	[IdConsignmentManifest] INTEGER PRIMARY KEY AUTOINCREMENT,
	[ConsignmentManifestNumber] varchar COLLATE NOCASE,
	[ConsignmentManifestType] int,
	[ConsignmentManifestCreatedDate] datetime,
	[ConsignmentManifestNumberAlternate] varchar COLLATE NOCASE,
	[ConsignmentManifestDate] datetime,
	[ConsignmentBatchIdentifier] varchar COLLATE NOCASE,
	[IdClient] bigint,
	[ConsignmentManifestStatus] int,
	[ConsignmentCreatedIdUser] bigint
);

CREATE TABLE [ConsignmentManifestRow] (
	[IdConsignmentManifestRow] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdConsignment] bigint,
	[ConsignmentManifestRowCreatedDate] datetime,
	[ConsignmentManifestRowStatus] int,
	[ConsignmentManifestRowCreatdIdUser] bigint,
	[IdConsignmentManifest] bigint
);

CREATE TABLE [ConsignmentOnDevice] (
	[IdConsignmentOnDevice] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdConsignment] bigint,
	[IdClient] bigint,
	[IdUser] bigint,
	[DateCreated] datetime,
	[Status] int,
	[SortIndex] int,
	[AssignedByIdUser] bigint,
	[FirstSyncTime] datetime,
	[ConsignmentOnDevicePickupReq] bit,
	[DateCreatedIdTimeZone] bigint,
	[ConsignmentOnDeviceApproxArrivalTime] datetime,
	[ConsignmentOnDeviceApproxDistance] money,
	[ConsignmentOnDeviceArrivalMins] int,
	[ConsignmentOnDeviceBaseArrivalMins] datetime,
	[ConsignmentOnDeviceServiceStatus] int,
	[ConsignmentOnDeviceDriverCompleted] bit,
	[ConsignmentOnDeviceExportCheckRequired] bit,
	[RunsheetTempComment] varchar COLLATE NOCASE,
	[ConsignmentOnDeviceAssignedVia] int,
	[ConsignmentOnDeviceParentPickupIdCon] bigint,
	[ConsignmentOnDeviceLastActive] bit
);

CREATE TABLE [ConsignmentPod] (
	[IdConsignmentPod] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdConsignment] bigint,
	[IdConsignmentImage] bigint,
	[ConsignmentPodMergedImageIdFileLocation] bigint,
	[ConsignmentPodDate] datetime,
	[ConsignmentPodDriver] varchar COLLATE NOCASE,
	[IdUser] bigint,
	[ConsignmentPodReceivedByFirst] varchar COLLATE NOCASE,
	[ConsignmentPodReceivedByLast] varchar COLLATE NOCASE,
	[ConsignmentPodRejectedNotes] varchar COLLATE NOCASE,
	[ConsignmentPodDriverNotes] varchar COLLATE NOCASE,
	[ConsignmentPodType] varchar COLLATE NOCASE,
	[ConsignmentPodStatus] varchar COLLATE NOCASE,
	[ConsignmentPodReplicateStatus] int,
	[ConsignmentPodPickupRelated] bit,
	[ConsignmentPodQtySignedFor] int,
	[ConsignmentPodSignatureCoords] varchar COLLATE NOCASE,
	[IdDevice] bigint,
	[ConsignmentPodLat] varchar COLLATE NOCASE,
	[ConsignmentPodLong] varchar COLLATE NOCASE,
	[ConsignmentPodLatLongReadTime] datetime,
	[ConsignmentPodDeliveryGroupTag] varchar COLLATE NOCASE,
	[ConsignmentPodDateIdTimeZone] bigint,
	[ConsignmentPodInternalImport] bit,
	[ConsignmentPodArrivalTime] datetime,
	[ConsignmentPodIdImportRule] bigint,
	[ConsignmentPodApiImportTag] varchar COLLATE NOCASE,
	[ConsignmentPodAgentIdClient] bigint,
	[IdVehicle] bigint,
	[ConsignmentPodMinutesOnSite] money,
	[ConsignmentPodTag] varchar COLLATE NOCASE,
	[ConsignmentPodIdFormCompleted] bigint,
	[ConsignmentPodApproxDistFromKnownLocation] money,
	[IdClient] bigint,
	[ConsignmentPodMinutesOnSiteGeofence] money
);

CREATE TABLE [ConsignmentPodReportTemplate] (
	[IdConsignmentPodReportTemplate] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdReportTemplate] bigint,
	[ConsignmentPodReportTemplateCreatedIdUser] bigint,
	[ConsignmentPodReportTemplateCreatedDate] datetime,
	[ConsignmentPodReportTemplateName] varchar COLLATE NOCASE,
	[IdClient] bigint,
	[ConsignmentPodReportTemplateStatus] int,
	[ConsignmentPodReportLogic] varchar COLLATE NOCASE
);

CREATE TABLE [ConsignmentPodTypeAkaList] (
	[IdConsignmentPodTypeAkaList] INTEGER PRIMARY KEY AUTOINCREMENT,
	[ConsignmentPodType] varchar COLLATE NOCASE,
	[ConsignmentPodTypeAka] varchar COLLATE NOCASE,
	[IdClient] bigint
);

CREATE TABLE [ConsignmentReportableCosts] (
	[IdConsignmentReportableCosts] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdConsignment] bigint,
	[IdClient] bigint,
	[ConsignmentReportableCostType] int,
	[ConsignmentReportableCostFK] bigint,
	[ConsignmentReportablePreTaxTotal] money,
	[ConsignmentReportableStatus] int,
	[ConsignmentReportableRatio] money
);

CREATE TABLE [ConsignmentRowSummary] (
	[IdConsignmentRowSummary] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdConsignment] bigint,
	[Quantity] int,
	[Description] varchar COLLATE NOCASE,
	[Weight] int,
	[Length] money,
	[Width] money,
	[Height] money,
	[CubicQty] money,
	[Cubic] money,
	[ConsignmentRowCrc] varchar COLLATE NOCASE,
	[Reference] varchar COLLATE NOCASE,
	[Uom] varchar COLLATE NOCASE,
	[StockCode] varchar COLLATE NOCASE,
	[PalletQty] int,
	[ConsignmentRowSummaryExtra1] varchar COLLATE NOCASE,
	[ConsignmentRowSummaryExtra2] varchar COLLATE NOCASE,
	[ConsignmentRowSummaryStatus] int,
	[ConsignmentRowDangerousGoodsNotes] varchar COLLATE NOCASE,
	[ConsignmentRowForceFreightItem] varchar COLLATE NOCASE,
	[ConsignmentRowIdDangerousGoods] bigint,
	[ConsignmentRowIdItemTypeForReports] bigint,
	[ConsignmentRowOrderSummary] varchar COLLATE NOCASE,
	[ConsignmentRowForceFreightItemAgents] varchar COLLATE NOCASE,
	[ConsignmentRowChargeWeight] int,
	[ConsignmentRowChargeLength] money,
	[ConsignmentRowChargeWidth] money,
	[ConsignmentRowChargeHeight] money,
	[ConsignmentRowChargeCubicQty] money,
	[ConsignmentRowChargeCubic] money,
	[ConsignmentRowForceFreightItemAgentsPickup] varchar COLLATE NOCASE,
	[QuantityDecimal] money,
	[ConsignmentRowChargeQty] money,
	[WeightDecimal] money,
	[ItemContentsDescription] varchar COLLATE NOCASE,
	[ConsignmentRowDgContainerType] varchar COLLATE NOCASE,
	[ConsignmentRowDgNumberOfContainers] varchar COLLATE NOCASE,
	[ConsignmentRowDgAggregateWeight] varchar COLLATE NOCASE,
	[ConsignmentRowContainsLarge] bit,
	[ConsignmentRowOriginalWeight] money,
	[ConsignmentRowOriginalLength] money,
	[ConsignmentRowOriginalWidth] money,
	[ConsignmentRowOriginalHeight] money,
	[ConsignmentRowCustomerCubicMulti] money,
	[ConsignmentRowIdDangerousGoods2] bigint,
	[ConsignmentRowDgContainerType2] varchar COLLATE NOCASE,
	[ConsignmentRowDgNumberOfContainers2] varchar COLLATE NOCASE,
	[ConsignmentRowDgAggregateWeight2] varchar COLLATE NOCASE,
	[ConsignmentRowDangerousGoodsNotes2] varchar COLLATE NOCASE,
	[ConsignmentRowCustomerWeightValueCharged] money
);

CREATE TABLE [ConsignmentServiceType] (
	[IdConsignmentServiceType] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[ConsignmentServiceTypeName] varchar COLLATE NOCASE,
	[ConsignmentServiceTypeShortName] varchar COLLATE NOCASE,
	[ConsignmentServiceTypeAka] varchar COLLATE NOCASE,
	[ConsignmentServiceTypeCreatedDate] datetime,
	[ConsignmentServiceTypeCreatedIdUser] bigint,
	[ConsignmentServiceTypeStatus] int,
	[ConsignmentServiceTypeIsDefault] bit,
	[ConsignmentServiceDefaultMobileSortPickups] int,
	[ConsignmentServiceMaxQty] int,
	[ConsisgnmentServiceMaxWeight] int,
	[ConsignmentServiceColorOnLoadPage] varchar COLLATE NOCASE,
	[ConsignmentServiceColorOnDelPage] varchar COLLATE NOCASE,
	[ConsignmentServiceDangerousGoodsExcluded] bit,
	[ConsignmentServiceColorOnConPage] varchar COLLATE NOCASE,
	[ConsignmentServiceSubIdConsignmentServiceType] bigint,
	[ConsignmentServiceTypeMemo] varchar COLLATE NOCASE,
	[ConsignmentServiceOverrideTransitIdZoneMaster] bigint,
	[ConsignmentServiceExtraDisplayText] varchar COLLATE NOCASE,
	[ConsignmentServiceSelectionRequiredToPrice] bit
);

CREATE TABLE [ConsignmentStatusAkaList] (
	[IdConsignmentStatusAkaList] INTEGER PRIMARY KEY AUTOINCREMENT,
	[ConsignmentStatus] varchar COLLATE NOCASE,
	[ConsignmentStatusAka] varchar COLLATE NOCASE,
	[IdClient] bigint,
	[ConsignmentStatusOnConPage] varchar COLLATE NOCASE,
	[ConsignmentStatusHide3rdParties] bit,
	[ConsignmentStatusAllowBulkActStaff] bit,
	[ConsignmentStatusAllowBulkActCustomer] bit,
	[ConsignmentStatusAllowBulkActAgent] bit
);

CREATE TABLE [ConsignmentStatusChange] (
	[IdConsignmentStatusChange] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdConsignment] bigint,
	[ConsignmentStatusChangeDate] datetime,
	[ConsignmentLastStatus] int,
	[ConsignmentCurrentStatus] int,
	[ConsignmentTriggeredByIdUser] bigint,
	[ConsignmentStatusChangeStatus] int,
	[IdClient] bigint,
	[ConsignmentStatusReplicateStatus] int,
	[ConsignmentStatusByUsername] varchar COLLATE NOCASE,
	[ConsignmentStatusChangePickupRelated] bit,
	[ConsignmentStatusChangeNotes] varchar COLLATE NOCASE,
	[ConsignmentStatusChangeDateIdTimeZone] bigint,
	[ConsignmentStatusInternalImport] bit,
	[ConsignmentStatusIdImportRule] bigint,
	[ConsignmentStatusApiImportTag] varchar COLLATE NOCASE,
	[ConsignmentStatusAgentIdClient] bigint,
	[ConsignmentStatusTag] varchar COLLATE NOCASE
);

CREATE TABLE [ConsignmentSubLookup] (
	[IdConsignmentSubLookup] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdConsignment] bigint,
	[ConsignmentSubLookupCreatedDate] datetime,
	[ConsignmentPossibleNumber] varchar COLLATE NOCASE,
	[IdClient] bigint,
	[ConsignmentSubLookupEnabled] bit
);

CREATE TABLE [ConsignmentZoneValues] (
	[IdConsignmentZoneValues] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdConsignment] bigint,
	[IdZoneMaster] bigint,
	[FromIdZone] bigint,
	[ToIdZone] bigint,
	[ConsignmentZoneValueCreated] datetime,
	[ConsignmentZoneValueStatus] int
);

CREATE TABLE [Country] (
	[IdCountry] INTEGER PRIMARY KEY AUTOINCREMENT,
	[CountryName] varchar COLLATE NOCASE,
	[CountryShortName] varchar COLLATE NOCASE,
	[DefaultIdTimeZone] bigint,
	[CountryDefaultValues] varchar COLLATE NOCASE,
	[CountryDefaultCulture] varchar COLLATE NOCASE,
	[CountryGs1Code] varchar COLLATE NOCASE,
	[Country3Alpha] varchar COLLATE NOCASE,
	[CountryNumericCode] varchar COLLATE NOCASE
);

CREATE TABLE [CryptoInvoice] (
	[IdCryptoInvoice] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[InvoiceId] bigint,
	[InvoiceType] bigint,
	[CryptoCode] varchar COLLATE NOCASE,
	[CryptoCreatedDate] datetime,
	[CryptoInvoiceNumber] varchar COLLATE NOCASE,
	[CryptoFiatAmount] money,
	[CryptoAmount] decimal,
	[CryptoExchangeRate] decimal,
	[CryptoPaidAmount] money,
	[CryptoConfirmationCount] int,
	[CryptoLastCallback] varchar COLLATE NOCASE
);

CREATE TABLE [CustomerClientLoginMap] (
	[IdCustomerClientLoginMap] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdCustomerClientMap] bigint,
	[IdUserClient] bigint
);

CREATE TABLE [CustomerClientMap] (
	[IdCustomerClientMap] INTEGER PRIMARY KEY AUTOINCREMENT,
	[CustomerIdClient] bigint,
	[IdClient] bigint,
	[Status] int,
	[CustomerClientCreatedDate] datetime,
	[CustomerClientCreatedIdUser] bigint,
	[ClientLinkDortanixIdClient] bigint
);

CREATE TABLE [CustomerCreditBalance] (
	[IdCustomerCreditBalance] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[CustomerIdClient] bigint,
	[IdZone] bigint,
	[CustomerCreditBalance] money,
	[CustomerCreditBalanceStatus] int,
	[CustomerCreditLastUsed] datetime
);

CREATE TABLE [CustomerCreditTransaction] (
	[IdCustomerCreditTransaction] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[IdConsignment] bigint,
	[IdCustomerCreditBalance] bigint,
	[CustomerCreditTransactionType] int,
	[CustomerCreditTransactionStatus] int,
	[CustomerCreditTransactionGrandTotal] money,
	[CustomerCreditTransactionCreatedDate] datetime,
	[IdPrice] bigint,
	[CustomerCreditTransactionCreatedByIdUser] bigint,
	[CustomerCreditTransactionNote] varchar COLLATE NOCASE
);

CREATE TABLE [CustomerCustomerMap] (
	[IdCustomerCustomerMap] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[CustomerIdClient] bigint,
	[CustomerIdClient2] bigint,
	[CustomerCustomerMapStatus] int
);

CREATE TABLE [CustomerInstalledPackageLogin] (
	[IdCustomerInstalledPackageLogin] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[CustomerLoginUsername] nvarchar COLLATE NOCASE,
	[CustomerLoginUsernameStatus] int,
	[CustomerLoginEquipmentControlEnabledInWeek] bit,
	[CustomerLoginVehicleMonitorControlEnabledInWeek] bit,
	[CustomerLoginRouteOptimizeEnabledInWeek] bit
);

CREATE TABLE [CustomerServiceFileLink] (
	[IdCustomerServiceFileLink] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdCustomerServiceTicket] bigint,
	[IdFileLocation] bigint,
	[CustomerServiceFileLinkStatus] int,
	[CustomerServiceFileLinkCreatedIdUser] bigint,
	[CustomerServiceFileLinkCreatedDate] datetime,
	[CustomerServiceFileLinkNotes] varchar COLLATE NOCASE,
	[CustomerServiceFileLinkTitle] varchar COLLATE NOCASE,
	[IdClient] bigint
);

CREATE TABLE [CustomerServiceTicket] (
	[IdCustomerServiceTicket] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[CustomerServiceTicketCreatedDate] datetime,
	[CustomerServiceTicketCreatedIdUser] bigint,
	[CustomerServiceTicketStatus] int,
	[CustomerIdClient] bigint,
	[AgentIdClient] bigint,
	[CustomerServiceTicketAssignedIdUser] bigint,
	[CustomerServiceTicketExternalFreightReport] bit,
	[CustomerServiceTicketInitialNotes] varchar COLLATE NOCASE,
	[CustomerServiceTicketClosedDate] datetime,
	[CustomerServiceTicketTotalWorkingTimeMinutes] money,
	[CustomerServiceTicketType] int,
	[CustomerServiceTicketFK] bigint,
	[CustomerServiceTicketTable] int,
	[CustomerServiceTicketHeadportIdZone] bigint,
	[IdCustomerServiceTicketCategory] bigint,
	[CustomerServiceTicketTimeUntilAssignedMinutes] money,
	[CustomerServiceTicketOpenTimeHours] money,
	[CustomerServiceTicketAssigeeHeadportIdZone] bigint,
	[CustomerServiceTicketNumber] varchar COLLATE NOCASE,
	[CustomerServiceTicketPriority] int,
	[CustomerServiceTicketContactName] varchar COLLATE NOCASE,
	[CustomerServiceTicketContactEmail] varchar COLLATE NOCASE,
	[CustomerServiceTicketContactPhone] varchar COLLATE NOCASE,
	[CustomerServiceTicketChatGroup] varchar COLLATE NOCASE,
	[CustomerServiceTicketTimeUntilInitialResponseMinutes] money,
	[CustomerServiceTicketTimeOnHoldHours] money,
	[CustomerServiceTicketLastStatusChange] datetime,
	[CustomerServiceTicketInitialResponseTime] datetime,
	[CustomerServiceTicketAssignedTime] datetime,
	[CustomerServiceTicketClosedByIdUser] bigint,
	[CustomerServiceTicketSkipAssignment] bit,
	[CustomerServiceTicketLastOnHoldStartTime] datetime,
	[CustomerServiceTicketLastOnHoldEndTime] datetime,
	[CustomerServiceTicketPreOnHoldHours] money,
	[CustomerServiceTicketEmailSubject] varchar COLLATE NOCASE,
	[CustomerServiceTicketIdImportRule] bigint,
	[CustomerServiceTicketContactCcEmailList] varchar COLLATE NOCASE,
	[CustomerServiceTicketAssignedUserSeen] bit,
	[CustomerServiceTicketBiCrc] varchar COLLATE NOCASE,
	[CustomerServiceTicketWaitingResponse] bit,
	[IdFormCompleted] bigint,
	[CustomerServiceTicketLastForcedStatusChange] datetime
);

CREATE TABLE [CustomerServiceTicketCategory] (
	[IdCustomerServiceTicketCategory] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[CustomerServiceTicketCategoryTitle] varchar COLLATE NOCASE,
	[CustomerServiceTicketCategoryCreatedDate] datetime,
	[CustomerServiceTicketCategoryCreatedIdUser] bigint,
	[CustomerServiceTicketCategoryIssueBlame] int,
	[CustomerServiceTicketCategoryStatus] int,
	[CustomerServiceTicketCategorySystemStartup] int,
	[CustomerServiceTicketCategoryAka] varchar COLLATE NOCASE,
	[CustomerServiceTicketCategoryDefaultOnFreightReport] bit
);

CREATE TABLE [CustomerServiceTicketDailySummary] (
	[IdCustomerServiceTicketDailySummary] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[IdUser] bigint,
	[CustomerServiceTicketDailyReportDate] date,
	[CustomerServiceTicketDailyCreatedDate] datetime,
	[CustomerServiceFirstTicketTime] datetime,
	[CustomerServiceLastTicketTime] datetime,
	[CustomerServiceTicketDailySummaryStatus] int,
	[UserFullName] varchar COLLATE NOCASE,
	[CustomerServiceTicketSolvedToday] int,
	[CustomerServiceTicketRaisedToday] int,
	[CustomerServiceTicketOpenNow] int,
	[CustomerServiceTicketOnHoldNow] int,
	[CustomerServiceTicketAvgInitialResponseMin] money,
	[CustomerServiceTicketAvgOpenTimeHours] money,
	[CustomerServiceTicketAvgHoldTimeHours] money,
	[CustomerIdClient] bigint
);

CREATE TABLE [CustomerServiceTicketNotes] (
	[IdCustomerServiceTicketNotes] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdCustomerServiceTicket] bigint,
	[CustomerServiceTicketNote] varchar COLLATE NOCASE,
	[CustomerServiceTicketCreatedDate] datetime,
	[CustomerServiceTicketCreatedIdUser] bigint,
	[IdClient] bigint,
	[CustomerServiceTicketNoteStatus] int,
	[CustomerServiceTicketNotesType] int,
	[CustomerServiceTicketNoteIdTimeZone] bigint,
	[CustomerServiceTicketNoteTag] varchar COLLATE NOCASE
);

CREATE TABLE [CustomerServiceTicketWorked] (
	[IdCustomerServiceTicketWorked] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdCustomerServiceTicket] bigint,
	[CustomerServiceTicketWorkedIdUser] bigint,
	[CustomerServiceTicketWorkedDate] datetime,
	[CustomerServiceTicketWorkedMinutes] money
);

CREATE TABLE [DangerousGoods] (
	[IdDangerousGoodsList] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[DangerousGoodsCreatedIdUser] bigint,
	[DangerousGoodsCreatedDate] datetime,
	[DangerousGoodsUnNumber] varchar COLLATE NOCASE,
	[DangerousGoodsProperShipping] varchar COLLATE NOCASE,
	[DangerousGoodsClassDivision] varchar COLLATE NOCASE,
	[DangerousGoodsSubsidiaryRisk] varchar COLLATE NOCASE,
	[DangerousGoodsPackingGroup] varchar COLLATE NOCASE,
	[DangerousGoodsDescription] varchar COLLATE NOCASE,
	[DangerousGoodsDisplayValue] varchar COLLATE NOCASE,
	[DangerousGoodsStatus] int,
	[IdFileLocation] bigint,
	[IdCountry] bigint
);

CREATE TABLE [DangerousGoodsLink] (
	[IdDangerousGoodsLink] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdDangerousGoods] bigint,
	[IdClient] bigint,
	[CustomerIdClient] bigint,
	[DangerousGoodsLinkStatus] int
);

CREATE TABLE [DataChange] (
	[IdDataChange] INTEGER PRIMARY KEY AUTOINCREMENT,
	[DataChangeHistoryPK] bigint,
	[DataChangeHistoryOldValue] varchar COLLATE NOCASE,
	[DataChangeHistoryNewValue] varchar COLLATE NOCASE,
	[DataChangeHistoryCreatedDateTime] datetime,
	[DataChangeHistoryCreatedByIdUser] bigint,
	[DataChangeHistoryExtraDataInfo] varchar COLLATE NOCASE,
	[DataChangeHistoryCreatedUsersTimeZoneId] varchar COLLATE NOCASE,
	[DataChangeHistoryCreatedIdClient] bigint,
	[IdDataChangeFields] bigint,
	[IdTimeZone] bigint
);

CREATE TABLE [DataChangeFields] (
	[IdDataChangeFields] INTEGER PRIMARY KEY AUTOINCREMENT,
	[DataChangeHistoryTable] varchar COLLATE NOCASE,
	[DataChangeHistoryFieldName] varchar COLLATE NOCASE,
	[DataChangeHistoryDataType] varchar COLLATE NOCASE,
	[DataChangeFieldDisplayName] varchar COLLATE NOCASE,
	[DataChangeFieldEnumName] varchar COLLATE NOCASE,
	[DataChangeFieldLookupReferenceName] varchar COLLATE NOCASE,
	[DataChangeValueLookupForeignReferenceName] varchar COLLATE NOCASE,
	[DataChangeFieldExtraDisplayInfo] varchar COLLATE NOCASE,
	[HiddenDataChange] bit
);

CREATE TABLE [Device] (
	[IdDevice] INTEGER PRIMARY KEY AUTOINCREMENT,
	[DeviceSerial] varchar COLLATE NOCASE,
	[DeviceManufactor] varchar COLLATE NOCASE,
	[DeviceName] varchar COLLATE NOCASE,
	[DeviceCurrentIdUser] bigint,
	[DeviceCurrentIdClient] bigint,
	[DeviceCurrentLat] varchar COLLATE NOCASE,
	[DeviceCurrentLong] varchar COLLATE NOCASE,
	[DeviceCurrentVersion] int,
	[DeviceLastCheckin] datetime,
	[DeviceVersionSource] varchar COLLATE NOCASE,
	[DeviceHideGPSDataInternalUse] bit,
	[DeviceGpsIsEnabled] bit,
	[DeviceCurrentLatLngSetTime] datetime,
	[DeviceTagName] varchar COLLATE NOCASE,
	[DeviceStatus] int,
	[DeviceTagGroup] varchar COLLATE NOCASE,
	[DeviceGoogleGmsInstalled] bit,
	[DeviceGoogleMapInstalled] bit,
	[DeviceCurrentLatLngAccuracy] money,
	[DeviceCurrentLatLngAltitude] money,
	[DeviceCurrentLatLngBearing] money,
	[DeviceCurrentLatLngSpeed] money,
	[DeviceLatLngDisplayName] varchar COLLATE NOCASE,
	[DeviceMapIcon] int,
	[DeviceCurrentIdVehicle1] bigint,
	[DeviceCurrentIdVehicle2] bigint,
	[DeviceCurrentIdVehicle3] bigint,
	[DeviceCurrentIdVehicle4] bigint,
	[DeviceCurrentIdVehicle5] bigint,
	[DevicePushToken] varchar COLLATE NOCASE
);

CREATE TABLE [DeviceClientSettings] (
	[IdDeviceClientSettings] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdDevice] bigint,
	[IdClient] bigint,
	[DeviceAllowQuickLogin] bit,
	[MobileToUploadDatabase] bit,
	[MobileToDownloadDatabase] bit,
	[DeviceAllowNavigationDirections] bit,
	[DeviceLiveScansWhenLoading] bit,
	[DeviceForceLoginPage] bit,
	[DeviceExtraChargesBeforeSignature] bit,
	[DeviceAllowSubDockets] bit,
	[DeviceGpsReadingSeconds] int,
	[DeviceEnableTimeZoneSet] bit,
	[DeviceUpdateLatestVersion] bit,
	[DeviceAllowDeleteFromLoadVehicle] bit,
	[DeviceLoadViaItemScans] bit,
	[DeviceCaptureFailedOnDeliveryScans] bit,
	[DeviceAllowDuplicateScans] bit,
	[DeviceAllowClearFromDeliveryPage] bit,
	[DeviceForceVehicleLogin] bit,
	[DeviceCurrentIdVehicle] bigint,
	[DeviceAllowLoadViaDelPage] bit,
	[DeviceAllowLoadViaConNum] bit,
	[DeviceSearchConsignmentOverManifest] bit,
	[DeviceAllowReWeights] bit,
	[DeviceAllowReBarcode] bit,
	[DeviceAllowEquipmentModule] bit,
	[DeviceAllowVehicleMonitorModule] bit,
	[DeviceAllowOptimalRouteModule] bit,
	[DeviceValidateLinehaulScans] bit,
	[DeviceValidateDepotInScans] bit,
	[DeviceEnableHeadportSet] bit,
	[DeviceAllowVehicleDetailViewEdit] bit,
	[DeviceDisableScanLoadRetrevial] bit,
	[DeviceAllowReWeightsPU] bit,
	[DeviceWarnScanLoadRetrevial] bit,
	[DeviceMonitorDriverEquipment] bit,
	[DeviceAllowEasyReturnDepotCons] bit,
	[DeviceShutDownApplication] bit,
	[DeviceLimitLinehaulToAssignVeh] bit,
	[DeviceForcePasswordClear] bit,
	[DeviceValidateAllScans] bit,
	[DeviceDontAllowEasyMarkFullDelivery] bit,
	[DeviceWarnDriverOnsite15min] bit,
	[DeviceFormBeforeReturnDepot] bit,
	[DeviceCaptBarcodesInSub] bit
);

CREATE TABLE [DeviceLog] (
	[IdDeviceLog] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdDevice] bigint,
	[DeviceIdUser] bigint,
	[DeviceIdClient] bigint,
	[DeviceLog] varchar COLLATE NOCASE,
	[DeviceLogDate] datetime
);

CREATE TABLE [Dictionary] (
	[IdDictionary] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[DictionaryType] int,
	[DictionaryCreatedDate] datetime
);

CREATE TABLE [DictionaryValue] (
	[IdDictionaryValue] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdDictionary] bigint,
	[DictionaryValue] varchar COLLATE NOCASE,
	[DictionaryValueStatus] int,
	[DictionaryValueCreatedDate] datetime,
	[DictionaryValueCreatedIdUser] bigint
);

CREATE TABLE [DistanceMatrix] (
	[IdDistanceMatrix] INTEGER PRIMARY KEY AUTOINCREMENT,
	[DistanceMatrixSrcLat] money,
	[DistanceMatrixSrcLng] money,
	[DistanceMatrixDstLat] money,
	[DistanceMatrixDstLng] money,
	[DistanceMatrixDistance] money,
	[DistanceMatrixTimeMins] money
);

CREATE TABLE [Document] (
	[IdDocument] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdFileLocation] bigint,
	[DocumentPK] bigint,
	[DocumentTable] varchar COLLATE NOCASE,
	[DocumentTag] varchar COLLATE NOCASE,
	[DocumentSecurity] int,
	[DocumentStatus] int,
	[DocumentCreatedIdUser] bigint,
	[DocumentCreatedDateTime] datetime,
	[IdClient] bigint
);

CREATE TABLE [DortanixAccountComms] (
	[IdDortanixAccountComms] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[DortanixAccountCommsDate] datetime,
	[DortanixAccountCommsType] int,
	[MiscId] bigint
);

CREATE TABLE [DortanixCard] (
	[IdDortanixCard] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[DortanixCardStatus] int,
	[DortanixCardCreatedDate] datetime,
	[DortanixCardCreatedIdUser] bigint,
	[DortanixExpireDate] date,
	[DortanixCardName] varchar COLLATE NOCASE,
	[DortanixCardType] int,
	[DortanixCardNumber] varchar COLLATE NOCASE,
	[DortanixCardDisplayNumber] varchar COLLATE NOCASE,
	[DortanixCardOtherNumber] varchar COLLATE NOCASE
);

CREATE TABLE [DortanixCardCommunication] (
	[IdDortanixCardCommunication] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdDortanixCard] bigint,
	[DortanixCardCommnsDate] datetime,
	[DortanixCardCommsType] int
);

CREATE TABLE [DortanixInvoice] (
	[IdDortanixInvoice] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[DortanixInvoiceDate] date,
	[DortanixInvoiceNumber] varchar COLLATE NOCASE,
	[DortanixInvoiceStatus] int,
	[DortanixInvoiceComment] varchar COLLATE NOCASE,
	[DortanixInvoiceIdFileLocation] bigint,
	[DortanixStatementIdFileLocation] bigint,
	[DortanixInvoiceGrandTotal] money,
	[DortanixInvoiceSubTotal] money,
	[DortanixInvoiceTax] money,
	[DortanixPaidTotal] money,
	[DortanixDueDate] datetime,
	[DortanixLastPaymentDate] datetime,
	[DortanixInvoiceCurrency] int,
	[DortanixInvoiceTaxName] varchar COLLATE NOCASE,
	[DortanixInvoiceApplySmsCreditWhenPaid] bit,
	[DortanixInvoiceType] int
);

CREATE TABLE [DortanixInvoiceDetail] (
	[IdDortanixInvoiceDetail] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdDortanixInvoice] bigint,
	[DortanixInvoiceDetailDateCount] date,
	[DortanixInvoiceDetailCount] money,
	[DortanixInvoiceDetailRate] money,
	[DortanixInvoiceDetailTotal] money,
	[DortanixInvoiceDetailStatus] int,
	[DortanixInvoiceDetailDescription] varchar COLLATE NOCASE,
	[DortaNixInvoiceDetailModule] int
);

CREATE TABLE [DortanixInvoiceDetailAuditCon] (
	[IdDortanixInvoiceDetailAuditCon] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdDortanixInvoiceDetail] bigint,
	[IdConsignment] bigint,
	[IdClient] bigint
);

CREATE TABLE [DortanixInvoiceDetailAuditModule] (
	[IdDortanixInvoiceDetailAuditModule] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdDortanixInvoiceDetail] bigint,
	[IdUser] bigint,
	[IdClient] bigint,
	[IdCustomerInstalledPackageLogin] bigint
);

CREATE TABLE [DortanixMerchantTxn] (
	[IdDortanixMerchantTxn] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[DortanixMerchantTxnIdUser] bigint,
	[DortanixMerchantTxnCreatedDate] datetime,
	[DortanixMerchantStatus] int,
	[DortanixMerchantAmount] money,
	[IdDortanixCard] bigint,
	[MelnodexMerchantCurrency] int,
	[DortanixMerchantResultTxnId] varchar COLLATE NOCASE,
	[DortanixMerchantPreAuthID] varchar COLLATE NOCASE,
	[DortanixMerchantResultNote] varchar COLLATE NOCASE,
	[DortanixMerchantCommunicationStatus] int,
	[IdDortanixInvoice] bigint
);

CREATE TABLE [DortanixMetrics] (
	[IdDortanixMetrics] INTEGER PRIMARY KEY AUTOINCREMENT,
	[DortanixMetricDate] datetime,
	[DortanixMetricType] int,
	[DortanixMetricValueDec] money
);

CREATE TABLE [DortanixRates] (
	[IdDortanixRates] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[DortanixRateStartDate] date,
	[DortanixWeeklyMin] money,
	[DortanixWeeklyMax] money,
	[DortanixPerRate] money,
	[DortanixRatesStatus] int,
	[DortanixDiscountedPerRate] money,
	[DortanixChargeMethod] int,
	[DortanixDueDays] int,
	[DortanixInvoicePeriod] int,
	[DortanixRateCurrency] int,
	[DortanixEquipmentPerDeviceRate] money,
	[DortanixEquipmentDiscountedPerRate] money,
	[DortanixVehicleMonitorPerDeviceRate] money,
	[DortanixVehicleDiscountedPerRate] money,
	[DortanixPricingPerUnitRate] money,
	[DortanixPricingDiscountedPerRate] money,
	[DortanixOptimalRoutePerUnitRate] money,
	[DortanixOptimalRouteDiscountedPerRate] money,
	[DortanixRateNotes] varchar COLLATE NOCASE,
	[DortanixEquipmentNotes] varchar COLLATE NOCASE,
	[DortanixVehicleMonitorNotes] varchar COLLATE NOCASE,
	[DortanixOptimalRouteNotes] varchar COLLATE NOCASE,
	[DortanixPricingNotes] varchar COLLATE NOCASE,
	[MelnodexPricingRateStartDate] date,
	[DortanixOptimalRouteStartDate] date,
	[DortanixEquipmentStartDate] date,
	[DortanixFormsStartDate] date,
	[DortanixHourlyRate] money,
	[DortanixHoursIncludedInSupport] money,
	[DortanixHoursSupportExpire] date,
	[DortanixSmsRate] money,
	[DortanixSmsBalance] money,
	[DortanixSmsWarningBalance] money,
	[DortanixSmsAutoChargeAmount] money,
	[DortanixSmsToBePaidBeforeCredited] bit,
	[DortanixHourlyRateDevelopment] money,
	[DortanixHourlyRatePremium] money
);

CREATE TABLE [DortanixTicketFile] (
	[IdDortanixTicketFile] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdFileLocation] bigint,
	[IdDortanixTicket] bigint,
	[MelnodexTicketFileCreatedDate] datetime,
	[DortanixTicketFileCreatedIdUser] bigint
);

CREATE TABLE [DortanixTickets] (
	[IdDortanixTickets] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[IdUser] bigint,
	[ParentIdDortanixTickets] bigint,
	[DortanixTicketCreatedDate] datetime,
	[DortanixTicketStatus] int,
	[DortanixTicketSystemStatus] int,
	[DortanixTicketComment] varchar COLLATE NOCASE,
	[DortanixTicketEmailAddress] varchar COLLATE NOCASE,
	[DortanixTicketCcEmailAddressList] varchar COLLATE NOCASE,
	[DortanixTicketSubject] varchar COLLATE NOCASE,
	[DortanixTicketPriority] int,
	[DortanixTicketAcknowledged] bit,
	[DortanixTicketAssignedIdUser] bigint
);

CREATE TABLE [DortanixTimeCard] (
	[IdDortanixTimeCard] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdUser] bigint,
	[IdClient] bigint,
	[DortanixTimeCardStart] datetime,
	[DortanixTimeCardEnd] datetime,
	[DortanixTimeCardDescription] varchar COLLATE NOCASE,
	[DortanixTimeCardAdditionalTags] varchar COLLATE NOCASE,
	[DortanixTimeCardStatus] int,
	[DortanixTimeCardCreatedDate] datetime,
	[DortanixTimeCardHourDuration] money,
	[DortanixTimeCardBillableRequested] bit,
	[DortanixTimeCardProject] varchar COLLATE NOCASE,
	[DortanixTimeCardWorkspace] varchar COLLATE NOCASE,
	[DortanixTimeCardApprovedByIdUser] bigint,
	[DortanixTimeCardUnitRate] money,
	[IdDortanixInvoiceDetail] bigint,
	[IdDortanixInvoice] bigint,
	[DortanixTimeCardRemoteId] varchar COLLATE NOCASE,
	[DortanixTimeCardInvoiceDescription] varchar COLLATE NOCASE,
	[DortanixTimeCardRateType] int,
	[DortanixTimeCartInvoiceQty] money
);

CREATE TABLE [EmailAccount] (
	[IdEmailAccount] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[EmailAccountAddress] varchar COLLATE NOCASE,
	[EmailAccountAction] varchar COLLATE NOCASE,
	[EmailAccountValue] bigint,
	[EmailAccountCreatedDate] datetime,
	[EmailAccountCreatedIdUser] bigint,
	[EmailAccountStatus] int,
	[EmailAccountPreviousAddress] varchar COLLATE NOCASE
);

CREATE TABLE [EmailAddressLookup] (
	[IdEmailAddressLookup] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[IdUser] bigint,
	[EmailAddress] varchar COLLATE NOCASE,
	[EmailAddressLookupStatus] int,
	[EmailAddressLookupLastUsed] datetime,
	[EmailAddressLookupContactName] varchar COLLATE NOCASE,
	[EmailAddressLookupContactPhone] varchar COLLATE NOCASE,
	[EmailAddressLookupMeta] varchar COLLATE NOCASE
);

CREATE TABLE [EmailDownload] (
	[IdEmailDownload] INTEGER PRIMARY KEY AUTOINCREMENT,
	[EmailDownloadDate] datetime,
	[IdEmailAccount] bigint,
	[EmailDownloadStatus] int,
	[IdFileLocation] bigint,
	[EmailTo] varchar COLLATE NOCASE,
	[EmailDownloadType] int,
	[EmailFrom] varchar COLLATE NOCASE,
	[EmailSubject] varchar COLLATE NOCASE
);

CREATE TABLE [EmailSent] (
	[IdEmailSent] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[EmailSentStatus] int,
	[EmailSentCreatedDate] datetime,
	[EmailSentCreatedIdUser] bigint,
	[IdFileLocation] bigint,
	[EmailSentBody] varchar COLLATE NOCASE,
	[EmailSentTo] varchar COLLATE NOCASE,
	[EmailSentSubject] varchar COLLATE NOCASE,
	[IdClientEmailSmtpMap] bigint,
	[EmailSystemSmtpAccounts] int
);

CREATE TABLE [EmailSentLog] (
	[IdEmailSentLog] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdEmailSent] bigint,
	[EmailSentLogDate] datetime,
	[EmailSentLogNotes] varchar COLLATE NOCASE
);

CREATE TABLE [EquipmentConsignment] (
	[IdEquipmentConsignment] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdEquipmentType] bigint,
	[EquipmentConsignmentStatus] int,
	[EquipmentConsignmentExportCheckType] int,
	[EquipmentCreatedDate] datetime,
	[EquipmentModifiedByIdUser] bigint,
	[EquipmentIdConsignment] bigint,
	[EquipmentIdConsignmentItem] bigint,
	[EquipmentConsignmentCount] int,
	[EquipmentConsignmentReferences] varchar COLLATE NOCASE,
	[EquipmentConsignmentSetDirectViaUser] bit,
	[IdClient] bigint
);

CREATE TABLE [EquipmentTransaction] (
	[IdEquipmentTransaction] INTEGER PRIMARY KEY AUTOINCREMENT,
	[EquipmentTransactionType] int,
	[IdEquipmentType] bigint,
	[EquipmentTransactionStatus] int,
	[EquipmentTransactionExportCheckType] int,
	[EquipmentTransactionAssignmentType] int,
	[EquipmentTransactionCount] int,
	[EquipmentTransactionExchangeDocketNumber] varchar COLLATE NOCASE,
	[EquipmentTransactionClosingBalance] int,
	[EquipmentTransactionCreatedDate] datetime,
	[EquipmentTransactionCreatedDateIdTimeZone] bigint,
	[EquipmentTransactionCreatedBy] varchar COLLATE NOCASE,
	[IdUser] bigint,
	[IdDevice] bigint,
	[EquipmentTransactionLat] varchar COLLATE NOCASE,
	[EquipmentTransactionLong] varchar COLLATE NOCASE,
	[EquipmentTransactionLatLongReadTime] datetime,
	[EquipmentTransactionOrginalQty] int,
	[EquipmentTransactionDriverComment] varchar COLLATE NOCASE,
	[EquipmentTransactionIdAddressPoint] bigint,
	[IdClient] bigint,
	[EquipmentTransactionReceiverName] varchar COLLATE NOCASE,
	[EquipmentTransactionRefNumbers] varchar COLLATE NOCASE,
	[EquipmentTransactionSystemNote] varchar COLLATE NOCASE,
	[EquipmentTransactionNumber] varchar COLLATE NOCASE,
	[EquipmentTransactionOrginalIdAddressPoint] bigint,
	[EquipmentTransactionDeliveryGroupTag] varchar COLLATE NOCASE,
	[EquipmentTransactionSignatureCoords] varchar COLLATE NOCASE,
	[SignatureIdFileLocation] bigint
);

CREATE TABLE [EquipmentTransactionConsignment] (
	[IdEquipmentTransactionConsignment] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdConsignment] bigint,
	[ConsignmentOrginalCount] int,
	[IdEquipmentTransaction] bigint
);

CREATE TABLE [EquipmentTransactionPhoto] (
	[IdEquipmentTransactionPhoto] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdEquipmentTransaction] bigint,
	[IdFileLocation] bigint,
	[EquipmentTransactionPhotoCreatedDate] datetime,
	[EquipmentTransactionPhotoCreatedBy] varchar COLLATE NOCASE,
	[IdUser] bigint,
	[EquipmentTransactionPhotoStatus] int,
	[EquipmentTransactionPhotoLat] varchar COLLATE NOCASE,
	[EquipmentTransactionPhotoLong] varchar COLLATE NOCASE,
	[EquipmentTransactionPhotoLatLongReadTime] datetime,
	[IdDevice] bigint,
	[EquipmentTransactionPhotoCreatedDateIdTimeZone] bigint
);

CREATE TABLE [EquipmentTransactionReferences] (
	[IdEquipmentTransactionReferences] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdEquipmentTransaction] bigint,
	[EquipmentTransactionDate] datetime,
	[EquipmentTransactionRefNumber] varchar COLLATE NOCASE,
	[IdClient] bigint,
	[EquipmentTransactionRefStatus] int
);

CREATE TABLE [EquipmentType] (
	[IdEquipmentType] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[EquipmentName] varchar COLLATE NOCASE,
	[EquipmentCreatedDate] datetime,
	[EquipmentCreatedIdUser] bigint,
	[EquipmentRequiresRefNumber] bit,
	[EquipmentTypeStatus] int,
	[EquipmentTypeCrc] varchar COLLATE NOCASE,
	[EquipmentNameShort] varchar COLLATE NOCASE,
	[EquipmentNameAka] varchar COLLATE NOCASE,
	[EquipmentForceCountIfZeroLogic] varchar COLLATE NOCASE
);

CREATE TABLE [EventAction] (
	[IdEventAction] INTEGER PRIMARY KEY AUTOINCREMENT,
	[EventActionIdForeignKey] bigint,
	[EventActionType] varchar COLLATE NOCASE,
	[EventActionDateTime] datetime,
	[EventActionNotes] varchar COLLATE NOCASE,
	[EventActionForeignTable] varchar COLLATE NOCASE
);

CREATE TABLE [ExceptionLogs] (
	[IdExceptionLogs] INTEGER PRIMARY KEY AUTOINCREMENT,
	[ExceptionClassName] varchar COLLATE NOCASE,
	[ExceptionMethodName] varchar COLLATE NOCASE,
	[ExceptionDescription] varchar COLLATE NOCASE,
	[ExceptionStackTrace] varchar COLLATE NOCASE,
	[ExceptionCreatedDateTime] datetime,
	[ExceptionNumber] varchar COLLATE NOCASE
);

CREATE TABLE [ExportAttempts] (
	[IdExportAttempts] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdExportId] bigint,
	[ExportDataType] int,
	[ExportAttemptCreated] datetime,
	[ExportLastAttempt] datetime,
	[ExportAttemptProgressState] int,
	[ExportAttemptCount] int,
	[ExportNextAttempt] datetime,
	[ExportLastAttemptNotes] varchar COLLATE NOCASE,
	[IdExportRule] bigint
);

CREATE TABLE [ExportConsignment] (
	[IdExportConsignment] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdExportRule] bigint,
	[IdConsignment] bigint,
	[ExportConsignmentComplete] bit,
	[ExportConsignmentCreatedDate] datetime,
	[ExportConsignmentSucessDate] datetime,
	[ExportConsignmentCancelledReason] varchar COLLATE NOCASE,
	[ExportConsignmentReqKey] varchar COLLATE NOCASE,
	[ExportConsignmentLiveTrigger] bit
);

CREATE TABLE [ExportConsignmentStatusUpdate] (
	[IdExportConsignmentStatusUpdates] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdExportRule] bigint,
	[IdConsignmentStatusChange] bigint,
	[ExportConsignmentStatusUpdateComplete] bit,
	[ExportConsignmentStatusUpdateCreatedDate] datetime,
	[ExportConsignmentStatusUpdateSuccessDate] datetime,
	[ExportConsignmentStatusUpdateCancelledReason] varchar COLLATE NOCASE
);

CREATE TABLE [ExportCustomerServiceTicketNotes] (
	[IdExportCustomerServiceTicketNotes] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdCustomerServiceTicketNotes] bigint,
	[IdExportRule] bigint,
	[ExportCustomerServiceTicketNotesCompleted] bit,
	[ExportCustomerServiceTicketNotesCreatedDate] datetime,
	[ExportCustomerServiceTicketNotesSuccessDate] datetime,
	[ExportCustomerServiceTicketNotesCancelledReason] varchar COLLATE NOCASE
);

CREATE TABLE [ExportEquipmentTransaction] (
	[IdExportEquipmentTransaction] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdEquipmentTransaction] bigint,
	[IdExportRule] bigint,
	[ExportEquipmentTransactionCompleted] bit,
	[ExportEquipmentTransactionCreatedDate] datetime,
	[ExportEquipmentTransactionSuccessDate] datetime,
	[ExportEquipmentTransactionCancelledReason] varchar COLLATE NOCASE
);

CREATE TABLE [ExportExtraCharge] (
	[IdExportExtraCharge] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdConsignmentExtraCharge] bigint,
	[IdExportRule] bigint,
	[ExportExtraChargeComplete] bit,
	[ExportExtraChargeCreatedDate] datetime,
	[ExportExtraChargeSuccessDate] datetime,
	[ExportCancelledReason] varchar COLLATE NOCASE
);

CREATE TABLE [ExportFrameworkVisible] (
	[IdExportFrameworkVisiblity] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[ExportFramework] varchar COLLATE NOCASE,
	[ExportFrameworkIsVisible] bit
);

CREATE TABLE [ExportImage] (
	[IdExportImage] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdConsignmentImage] bigint,
	[IdExportRule] bigint,
	[ExportImageCompleted] bit,
	[ExportImageCreatedDate] datetime,
	[ExportImageSuccessDate] datetime,
	[ExportImageCancelledReason] varchar COLLATE NOCASE
);

CREATE TABLE [ExportInvoice] (
	[IdExportInvoice] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdInvoice] bigint,
	[IdExportRule] bigint,
	[ExportInvoiceCompleted] bit,
	[ExportInvoiceCreatedDate] datetime,
	[ExportInvoiceSuccessDate] datetime,
	[ExportInvoiceCancelledReason] varchar COLLATE NOCASE
);

CREATE TABLE [ExportLog] (
	[IdExportLog] INTEGER PRIMARY KEY AUTOINCREMENT,
	[ExportTableId] bigint,
	[ExportTableName] varchar COLLATE NOCASE,
	[ExportLogDate] datetime,
	[ExportLogNote] varchar COLLATE NOCASE
);

CREATE TABLE [ExportManifest] (
	[IdExportManifest] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdManifest] bigint,
	[IdExportRule] bigint,
	[ExportManifestCompleted] bit,
	[ExportManifestCreatedDate] datetime,
	[ExportManifestSuccessDate] datetime,
	[ExportManifestCancelledReason] varchar COLLATE NOCASE
);

CREATE TABLE [ExportOrder] (
	[IdExportOrder] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdExportRule] bigint,
	[IdOrder] bigint,
	[ExportOrderComplete] bit,
	[ExportOrderCreatedDate] datetime,
	[ExportOrderSuccessDate] datetime,
	[ExportOrderCancelledReason] varchar COLLATE NOCASE,
	[ExportOrderReqkey] varchar COLLATE NOCASE
);

CREATE TABLE [ExportOrderStatusUpdate] (
	[IdExportOrderStatusUpdate] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdExportRule] bigint,
	[IdOrderStatusChange] bigint,
	[ExportOrderStatusUpdateComplete] bit,
	[ExportOrderStatusUpdateCreatedDate] datetime,
	[ExportOrderStatusUpdateSuccessDate] datetime,
	[ExportOrderStatusUpdateCancelledReason] varchar COLLATE NOCASE
);

CREATE TABLE [ExportPod] (
	[IdExportPod] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdConsignmentPod] bigint,
	[IdExportRule] bigint,
	[ExportPodCompleted] bit,
	[ExportPodCreatedDate] datetime,
	[ExportPodSuccessDate] datetime,
	[ExportPodCancelledReason] varchar COLLATE NOCASE
);

CREATE TABLE [ExportPop] (
	[IdExportPop] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdConsignmentPod] bigint,
	[IdExportRule] bigint,
	[ExportPopCompleted] bit,
	[ExportPopCreatedDate] datetime,
	[ExportPopSuccessDate] datetime,
	[ExportPopCancelledReason] varchar COLLATE NOCASE
);

CREATE TABLE [ExportRule] (
	[IdExportRule] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[ExportRuleType] varchar COLLATE NOCASE,
	[ExportRuleStatus] varchar COLLATE NOCASE,
	[ExportRuleLogic] varchar COLLATE NOCASE,
	[ExportRuleCreatedDate] datetime,
	[ExportFramework] varchar COLLATE NOCASE,
	[ExportTemplateCsv] varchar COLLATE NOCASE,
	[ExportTemplateXml] varchar COLLATE NOCASE,
	[ExportEmailSettingsDto] varchar COLLATE NOCASE,
	[ExportFtpSettingsDto] varchar COLLATE NOCASE,
	[ExportFileTypeDto] varchar COLLATE NOCASE,
	[ExportMivorixServerSettings] varchar COLLATE NOCASE,
	[ExportAdditionalSettings1] varchar COLLATE NOCASE,
	[ExportAdditionalSettings2] varchar COLLATE NOCASE,
	[ExportRuleName] varchar COLLATE NOCASE,
	[ExportRuleCreatedIdUser] bigint,
	[IdCloudPrinter] bigint,
	[ExportRuleLastSentData] datetime,
	[ExportWebserviceSettingsDto] varchar COLLATE NOCASE,
	[IdClientEmailSmtpMap] bigint,
	[ExportConsignmentTrigger] int,
	[ExportEmailSettingsHtml] varchar COLLATE NOCASE,
	[ExportRuleNextRunTime] datetime,
	[ExportRuleIsTemplateForAgent] bit,
	[ExportRuleTemplateForAgentNotes] varchar COLLATE NOCASE,
	[ExportRuleTemplateParentIdExportRule] bigint,
	[ExportSmsSettingsDto] varchar COLLATE NOCASE,
	[ExportRuleMasterIdExportRule] bigint,
	[ExportRuleTemplateKeyValues] varchar COLLATE NOCASE,
	[ExportRuleMemo] varchar COLLATE NOCASE,
	[ExportRuleInheritKey] varchar COLLATE NOCASE,
	[ExportRuleEmailErrors] varchar COLLATE NOCASE,
	[ExportRuleEmailErrorLastSent] datetime,
	[ExportRuleAs2Path] varchar COLLATE NOCASE,
	[ExportRuleSingleExportType] int,
	[ExportRuleStartedExecution] datetime
);

CREATE TABLE [ExportRunsheet] (
	[IdExportRunsheet] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdRunsheet] bigint,
	[IdExportRule] bigint,
	[ExportRunsheetCompleted] bit,
	[ExportRunsheetCreatedDate] datetime,
	[ExportRunsheetSuccessDate] datetime,
	[ExportRunsheetCancelledReason] varchar COLLATE NOCASE
);

CREATE TABLE [ExportScan] (
	[IdExportScan] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdScanEvent] bigint,
	[IdExportRule] bigint,
	[ExportScanCompleted] bit,
	[ExportScanCreatedDate] datetime,
	[ExportScanSuccessDate] datetime,
	[ExportScanCancelledReason] varchar COLLATE NOCASE
);

CREATE TABLE [ExportUnknownScans] (
	[IdExportUnknownScans] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdScanEvent] bigint,
	[IdExportRule] bigint,
	[ExportUnknownScanComplete] bit,
	[ExportUnknownScanCreatedDate] datetime,
	[ExportUnknownScanSuccessDate] datetime,
	[ExportUnknownScanCancelledReason] varchar COLLATE NOCASE
);

CREATE TABLE [ExtraChargeItemTypeList] (
	[IdExtraChargeItemTypeList] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdExtraChargeType] bigint,
	[IdItemType] bigint,
	[ExtraChargeItemTypeCreated] datetime,
	[ExtraChargeItemTypeCreatedIdUser] bigint,
	[ExtraChargeItemTypeStatus] int
);

CREATE TABLE [ExtraChargeType] (
	[IdExtraChargeTypes] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[ExtraChargeName] varchar COLLATE NOCASE,
	[ExtraChargeUnitsRequired] bit,
	[ExtraChargeDriverNotesRequired] bit,
	[ExtraChargeTypeEnabled] bit,
	[ExtraChargeCrc] varchar COLLATE NOCASE,
	[ExtraChargeCreatedDate] datetime,
	[ExtraChargeUsageType] int,
	[ExtraChargeCreatedIdUser] bigint,
	[ExtraChargeDefaultShowCustomer] bit,
	[ExtraChargeAutoAddLogic] varchar COLLATE NOCASE,
	[ExtraChargeSingleUsage] bit,
	[ExtraChargeDefaultCustomerRate] money,
	[ExtraChargeDefaultAgentRate] money,
	[ExtraChargeDefaultCustomerRatePercent] money,
	[ExtraChargeDefaultAgentRatePercent] money,
	[ExtraChargeRequiresApproval] bit,
	[ExtraChargeAutoAddToCustomerOnly] bit,
	[ExtraChargeExcludeFromAllLevies] bit,
	[ExtraChargeShowPriceCheck] bit,
	[ExtraChargeAutoAddSpecialInst] bit,
	[ExtraChargeTypeIsFlatRate] bit,
	[ExtraChargeTypeAka] varchar COLLATE NOCASE,
	[ExtraChargeForceIdRate] bigint,
	[ExtraChargeMemo] varchar COLLATE NOCASE,
	[ExtraChargePhotoRequired] bit,
	[ExtraChargeDisableAtl] bit,
	[ExtraChargeHideWidget] bit,
	[ExtraChargeHidePortal] bit,
	[ExtraChargeDefaultCustomerMinCharge] money,
	[ExtraChargeDefaultAgentMinCharge] money,
	[ExtraChargeShowFutilePickup] bit,
	[ExtraChargeExcludeShadowMargin] bit,
	[ExtraChargeExcludeServiceLevels] varchar COLLATE NOCASE,
	[ExtraChargeExcludeCustomerDataFilterTags] varchar COLLATE NOCASE,
	[ExtraChargeExcludeServiceLevelsWidget] varchar COLLATE NOCASE,
	[ExtraChargePublicHelpText] varchar COLLATE NOCASE,
	[ExtraChargeAllowMergeWithParent] bit,
	[ExtraChargeMobileDisplayType] int,
	[ExtraChargeHideFromAllCustomer] bit,
	[ExtraChargeIgnoreDriverQty] bit,
	[ExtraChargeOverrideRelPublicTracking] bit
);

CREATE TABLE [FileLocation] (
	[IdFileLocation] INTEGER PRIMARY KEY AUTOINCREMENT,
	[FileLocationSubPath] varchar COLLATE NOCASE,
	[FileLocationCreatedDate] datetime,
	[FileLocationCreatedBy] varchar COLLATE NOCASE,
	[FileLocationSize] bigint,
	[FileLocationName] varchar COLLATE NOCASE,
	[IdClient] bigint,
	[FileLocationTag] int,
	[OrginalFileName] varchar COLLATE NOCASE,
	[FileLocationBackupCopyComplete] bit,
	[FileLocationCrc] varchar COLLATE NOCASE
);

CREATE TABLE [FlagOverrideField] (
	[IdFlagOverrideField] INTEGER PRIMARY KEY AUTOINCREMENT,
	[FlagOverrideTable] varchar COLLATE NOCASE,
	[FlagOverrideId] bigint,
	[FlagOverrideCreatedDate] datetime,
	[FlagOverrideCreatedIdUser] bigint,
	[FlagOverrideValue] varchar COLLATE NOCASE,
	[FlagOverrideStatus] int
);

CREATE TABLE [Form] (
	[IdForm] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[FormStatus] int,
	[FormCreatedDate] datetime,
	[FormCreatedByIdUser] bigint,
	[FormMedium] int,
	[FormTitle] varchar COLLATE NOCASE,
	[FormCompletedFreqency] int,
	[FormCrc] varchar COLLATE NOCASE,
	[FormRequiredLogic] varchar COLLATE NOCASE,
	[FormEventType] int,
	[FormAlertEmailAddress] varchar COLLATE NOCASE,
	[FormScanCodeValueType] varchar COLLATE NOCASE,
	[FormBasedOnType] int,
	[FormDescription] varchar COLLATE NOCASE,
	[FormAlertSmsPhone] varchar COLLATE NOCASE,
	[FormToCustomerServiceTicket] int
);

CREATE TABLE [FormCompleted] (
	[IdFormCompleted] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdForm] bigint,
	[FormCompletedDate] datetime,
	[FormCompletedByIdUser] bigint,
	[FormCompletedStatus] int,
	[FormCompletedByIdVehicle] bigint,
	[FormCompletedScanValueType] varchar COLLATE NOCASE,
	[FormCompletedBasedOnType] int,
	[FormCompletedAlertEmailAddress] varchar COLLATE NOCASE,
	[FormCompletedTitle] varchar COLLATE NOCASE,
	[IdClient] bigint,
	[FormCompletedLat] varchar COLLATE NOCASE,
	[FormCompletedLong] varchar COLLATE NOCASE,
	[FormCompletedLatLongReadTime] datetime,
	[FormCompletedMedium] int,
	[FormCompletedEventType] int,
	[FormCompletedFlagWithAlerts] bit,
	[FormCompletedFlagClearedByIdUser] bigint,
	[FormCompletedFlagClearedDateTime] datetime,
	[FormCompletedAdminNotes] varchar COLLATE NOCASE,
	[FormCompletedAlertSmsPhone] varchar COLLATE NOCASE,
	[FormCompletedHeadport] varchar COLLATE NOCASE,
	[FormCompletedFormToCustomerServiceTicket] int,
	[FormCompletedIdFileLocation] bigint,
	[FormCompletedCrc] varchar COLLATE NOCASE
);

CREATE TABLE [FormCompletedAnswer] (
	[IdFormCompletedAnswer] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdFormCompleted] bigint,
	[IdFormQuestion] bigint,
	[FormQuestionTitle] varchar COLLATE NOCASE,
	[FormQuestionSort] int,
	[FormQuestionAnswer] varchar COLLATE NOCASE,
	[FormQuestionType] int,
	[FormQuestionAnswerTime] datetime,
	[FormQuestionSkipUnderNormalSituation] bit,
	[FormQuestionSystemFlagged] bit,
	[FormQuestionPossibleAnswer] varchar COLLATE NOCASE,
	[FormQuestionAnswerLinkField] int
);

CREATE TABLE [FormCompletedAnswerDetailPhoto] (
	[IdFormCompletedAnswerDetailPhoto] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdFormCompletedAnswer] bigint,
	[IdFileLocation] bigint
);

CREATE TABLE [FormQuestion] (
	[IdFormQuestion] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdForm] bigint,
	[FormQuestionCreatedDate] datetime,
	[FormQuestionCreatedByIdUser] bigint,
	[FormQuestionSort] int,
	[FormQuestionTitle] varchar COLLATE NOCASE,
	[FormQuestionType] int,
	[FormQuestionStatus] int,
	[FormQuestionPossibleAnswer] varchar COLLATE NOCASE,
	[FormQuestionSkipUnderNormalSituation] bit,
	[FormQuestionForceAnswer] bit,
	[FormQuestionIsSystemQuestion] bit,
	[FormQuestionLinkField] int
);

CREATE TABLE [FormQuestionIfTt] (
	[IdFormQuestionItTt] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdFormQuestion] bigint,
	[FormQuestionIfThisAnswer] varchar COLLATE NOCASE,
	[FormQuestionIfTtType] int,
	[FormQuestionIfTtAction] bigint,
	[FormQuestionIfTtStatus] int
);

CREATE TABLE [FtpDownload] (
	[IdFtpDownload] INTEGER PRIMARY KEY AUTOINCREMENT,
	[FtpDownloadDate] datetime,
	[IdFileLocation] bigint,
	[FtpDownloadStatus] int,
	[IdFtpServer] bigint,
	[IdImportRule] bigint,
	[FtpDownloadOriginalFileName] varchar COLLATE NOCASE
);

CREATE TABLE [FtpFileStatus] (
	[IdFtpFileStatus] INTEGER PRIMARY KEY AUTOINCREMENT,
	[FtpFileSubpath] varchar COLLATE NOCASE,
	[FtpFileSize] bigint
);

CREATE TABLE [FtpSent] (
	[IdFtpSent] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[FtpSentStatus] int,
	[FtpSentCreatedDate] datetime,
	[FtpSentCreatedIdUser] bigint,
	[IdExportRule] bigint,
	[FtpServerSettings] varchar COLLATE NOCASE
);

CREATE TABLE [FtpSentFile] (
	[IdFtpSentFile] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdFtpSent] bigint,
	[IdFileLocation] bigint,
	[FtpSentFileComplete] bit,
	[FtpSentOverrideFileName] varchar COLLATE NOCASE
);

CREATE TABLE [FtpSentLog] (
	[IdFtpSentLog] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdFtpSent] bigint,
	[FtpSentLogDate] datetime,
	[FtpSentLogNotes] varchar COLLATE NOCASE
);

CREATE TABLE [FtpServer] (
	[IdFtpServer] INTEGER PRIMARY KEY AUTOINCREMENT,
	[FtpServerAddress] varchar COLLATE NOCASE,
	[FtpServerCreated] datetime,
	[FtpServerCreatedIdUser] bigint,
	[FtpServerUser] varchar COLLATE NOCASE,
	[FtpServerPwd] varchar COLLATE NOCASE,
	[FtpServerStatus] int,
	[IdClient] bigint,
	[FtpServerAction] varchar COLLATE NOCASE,
	[FtpServerAccountValue] bigint,
	[FtpServerSubPath] varchar COLLATE NOCASE,
	[FtpAs2PathInbound] varchar COLLATE NOCASE,
	[FtpIsSftp] bit
);

CREATE TABLE [GeoInfo] (
	[IdGeoInfo] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdCountry] bigint,
	[IdTimeZone] bigint,
	[IdSuburb] bigint,
	[GeoInfoMaxMindId] int
);

CREATE TABLE [GeoIpLookup] (
	[IdGeoIpLookup] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdGeoInfo] bigint,
	[GeoIpFrom] bigint,
	[GeoIpTo] bigint
);

CREATE TABLE [GpsDailyBandwidth] (
	[IdGpsDailyBandwidth] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdGpsDevice] bigint,
	[GpsDailyDate] date,
	[GpsDailyData] int,
	[GpsDailyRecordCount] int
);

CREATE TABLE [GpsDevice] (
	[IdGpsDevice] INTEGER PRIMARY KEY AUTOINCREMENT,
	[GpsDeviceImei] varchar COLLATE NOCASE,
	[GpsDeviceId] varchar COLLATE NOCASE,
	[GpsDeviceSimNumber] varchar COLLATE NOCASE,
	[GpsDeviceMobileNumber] varchar COLLATE NOCASE,
	[GpsCreatedDate] datetime,
	[GpsCreatedBy] varchar COLLATE NOCASE,
	[IdClient] bigint,
	[GpsDeviceName] varchar COLLATE NOCASE
);

CREATE TABLE [GpsReading] (
	[IdGpsReading] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdGpsDevice] bigint,
	[GpsReadingDate] datetime,
	[GpsTimeValue] datetime,
	[GpsValidValue] bit,
	[GpsLatitudeValue] money,
	[GpsLongitudeValue] money,
	[GpsLatitudeIndicatorValue] varchar COLLATE NOCASE,
	[GpsLongitudeIndicatorValue] varchar COLLATE NOCASE,
	[GpsSpeedValue] varchar COLLATE NOCASE,
	[GpsOrientationValue] varchar COLLATE NOCASE,
	[GpsPowerOnValue] bit,
	[GpsIgnitionOnValue] bit,
	[GpsMilageValue] varchar COLLATE NOCASE
);

CREATE TABLE [GpsUnknownLogs] (
	[IdGpsUnknownLogs] INTEGER PRIMARY KEY AUTOINCREMENT,
	[GpsUnknownLogDate] datetime,
	[GpsUknownData] varchar COLLATE NOCASE,
	[IdGpsDevice] bigint
);

CREATE TABLE [HelpMenu] (
	[IdHelpMenu] INTEGER PRIMARY KEY AUTOINCREMENT,
	[HelpMenuStatus] int,
	[HelpMenuTitle] varchar COLLATE NOCASE,
	[ParentIdHelpMenu] bigint,
	[HelpMenuUniqueSharedID] varchar COLLATE NOCASE,
	[HelpMenuCrc] varchar COLLATE NOCASE,
	[HelpMenuIndex] int,
	[HelpMenuPageTitleOverride] varchar COLLATE NOCASE,
	[HelpMenuPageDescription] varchar COLLATE NOCASE
);

CREATE TABLE [HelpModule] (
	[IdHelpModule] INTEGER PRIMARY KEY AUTOINCREMENT,
	[HelpModuleStatus] int,
	[HelpModuleType] int,
	[HelpModuleClass] varchar COLLATE NOCASE,
	[HelpModuleContent] varchar COLLATE NOCASE,
	[HelpModuleIndex] int,
	[HelpModuleUniqueSharedId] varchar COLLATE NOCASE,
	[HelpModuleCrc] varchar COLLATE NOCASE,
	[IdHelpMenu] bigint,
	[IdPage] bigint,
	[HelpModuleWidth] int,
	[HelpModuleTitle] varchar COLLATE NOCASE
);

CREATE TABLE [HistoryUser] (
	[IdHistoryUser] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdUser] bigint,
	[IdClient] bigint,
	[HistoryUserDate] datetime,
	[HistoryUserType] int,
	[HistoryUserActivity] int,
	[HistoryUserIdPk] bigint
);

CREATE TABLE [ImageProcessBatch] (
	[IdImageProcessBatch] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[ImageProcessBatchDate] date,
	[ImageProcessCreatedDate] datetime,
	[ImageProcessCreatedIdUser] bigint,
	[ImageProcessStatus] int,
	[ImageProcessComment] varchar COLLATE NOCASE,
	[ImageProcessBatchNumber] varchar COLLATE NOCASE,
	[ImageProcessTotalCount] int,
	[ImageProcessSuccessCount] int,
	[ImageProcessCustomerIdClient] bigint,
	[ImageProcessAgentIdClient] bigint,
	[ImageProcessBatchDocType] int,
	[ImageProcessBatchDefaultDeliveryDate] datetime
);

CREATE TABLE [ImageProcessBatchRow] (
	[IdImageProcessBatchRow] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdImageProcessBatch] bigint,
	[ImageProcessBatchRowCreatedDate] datetime,
	[ImageProcessBatchRowCompleteIdUser] bigint,
	[ImageProcessBatchRowStatus] int,
	[IdFileLocation] bigint,
	[ImageProcessBatchSystemProcessStatus] int,
	[ImageProcessSuggestedNumber] varchar COLLATE NOCASE,
	[ImageProcessUserConfirmedNumber] varchar COLLATE NOCASE,
	[ImageProcessSuggestedIdConsignment] bigint,
	[ImageProcessUserConfirmedIdConsignment] bigint,
	[ImageProcessLockTime] datetime,
	[ImageProcessPodReceiverName] varchar COLLATE NOCASE,
	[ImageProcessPodReceivedTime] datetime,
	[ImageProcessPodIsPickupRelated] bit,
	[ImageProcessBarcodeListFound] varchar COLLATE NOCASE,
	[ImageProcessedByUserType] int,
	[ImageProcessBatchRowAgentIdClient] bigint,
	[ImageProcessBatchRowCustomerIdClient] bigint,
	[IdClient] bigint,
	[ImageProcessFileName] varchar COLLATE NOCASE,
	[ImageProcessLockedByIdUser] bigint,
	[ImageProcessPodImage] bit,
	[ImageProcessBatchRowComment] varchar COLLATE NOCASE
);

CREATE TABLE [ImportConsignmentValidation] (
	[IdImportValidation] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdConsignment] bigint,
	[ImportValidationBroken] varchar COLLATE NOCASE,
	[ImportValidationSystemNotes] varchar COLLATE NOCASE,
	[ImportValidationStatus] int,
	[IdClient] bigint,
	[IdImportFile] bigint,
	[IdFk] bigint,
	[ImportRuleType] int
);

CREATE TABLE [ImportFile] (
	[IdImportFile] INTEGER PRIMARY KEY AUTOINCREMENT,
	[ImportFileDate] datetime,
	[IdFileLocation] bigint,
	[ImportFileStatus] int,
	[IdImportRule] bigint,
	[ImportFileFirstCompletedDate] datetime,
	[ImportFileNotes] varchar COLLATE NOCASE,
	[ImportRuleType] int,
	[IdManifest] bigint,
	[ImportFramework] int,
	[IdClient] bigint,
	[SuccessCount] int,
	[FailedCount] int,
	[ImportFileOriginalFileName] varchar COLLATE NOCASE,
	[ImportFileAttempt] int,
	[ImportFileLastFailedReaons] varchar COLLATE NOCASE
);

CREATE TABLE [ImportMonitor] (
	[IdImportMonitor] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[ImportMonitorCreatedDate] datetime,
	[ImportRuleType] int,
	[CustomerAgentIdClient] bigint,
	[CustomerAgentLimit] int,
	[ImportMonitorStatus] int,
	[ImportMonitorCurrentAlertState] int,
	[ImportMonitorSettingsDto] varchar COLLATE NOCASE,
	[ImportMonitorAlertStateLastSetDateTime] datetime,
	[ImportMonitorNextCheckTime] datetime,
	[ImportMonitorLastImportTime] datetime,
	[ImportMonitorTotalCurrentPeriod] int,
	[ImportMonitorSystemNote] varchar COLLATE NOCASE,
	[ImportMonitorNextCheckPeriod] int,
	[ImportMonitorTitle] varchar COLLATE NOCASE
);

CREATE TABLE [ImportRule] (
	[IdImportRule] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[ImportRuleType] varchar COLLATE NOCASE,
	[ImportRuleStatus] varchar COLLATE NOCASE,
	[ImportRuleCreatedDate] datetime,
	[ImportRuleCreatedIdUser] bigint,
	[ImportFramework] varchar COLLATE NOCASE,
	[ImportRuleName] varchar COLLATE NOCASE,
	[ImportRuleAssignIdClient] bigint,
	[ImportTemplateCsv] varchar COLLATE NOCASE,
	[ImportTemplateIdXmlImportMappingRule] bigint,
	[ImportIdEmailAccount] bigint,
	[ImportIdFtpServer] bigint,
	[ImportRemoteFtpSettings] varchar COLLATE NOCASE,
	[ImportFileDataType] varchar COLLATE NOCASE,
	[ImportAdditionalSettings1] varchar COLLATE NOCASE,
	[ImportAdditionalSettings2] varchar COLLATE NOCASE,
	[ImportCsvAdditionalSettings] varchar COLLATE NOCASE,
	[ImportMivorixCode] varchar COLLATE NOCASE,
	[ImportWebserviceSettingsDto] varchar COLLATE NOCASE,
	[ImportRuleAssignAgentIdClient] bigint,
	[ImportRuleNextRunTime] datetime,
	[ImportRuleTimetableDto] varchar COLLATE NOCASE,
	[ImportRuleLastRunTime] datetime,
	[ImportRuleMasterIdImportRule] bigint,
	[ExportRuleTemplateKeyValues] varchar COLLATE NOCASE,
	[ImportRuleTemplateForCustomerNotes] varchar COLLATE NOCASE,
	[ImportRuleIsTemplateForCustomer] bit,
	[ImportRuleLogic] varchar COLLATE NOCASE,
	[ImportRuleInheritKey] varchar COLLATE NOCASE,
	[ImportRuleMemo] varchar COLLATE NOCASE,
	[ImportRuleLiveConExportChecks] bit,
	[ImportRuleRemoteFtpDownloadStarted] datetime,
	[ImportRuleImportStarted] datetime
);

CREATE TABLE [Invoice] (
	[IdInvoice] INTEGER PRIMARY KEY AUTOINCREMENT,
	[InvoiceCreatedDate] datetime,
	[InvoiceCreatedByIdUser] bigint,
	[InvoiceStatus] int,
	[CustomerAgentIdClient] bigint,
	[CustomerAgentLimit] int,
	[IdClient] bigint,
	[IdInvoiceGroupRule] bigint,
	[InvoiceLevyTotal] money,
	[InvoiceTaxTotal] money,
	[InvoiceBaseTotal] money,
	[InvoiceGrandTotal] money,
	[InvoiceAdditionalServiceTotal] money,
	[InvoiceNumber] varchar COLLATE NOCASE,
	[InvoiceDate] datetime,
	[InvoiceDateSetRuleSetType] int,
	[InvoiceCloseRuleSetType] int,
	[InvoiceRuleDateCloseType] int,
	[InvoiceTotalRowCount] int,
	[InvoiceTotalRowWeights] money,
	[InvoiceTotalRowCubics] money,
	[InvoiceTotalRowQtys] money,
	[InvoiceApprovedByIdUser] bigint,
	[InvoiceApprovedDate] datetime,
	[InvoiceDueDate] date,
	[InvoiceDueDateType] int,
	[InvoiceType] int,
	[InvoicePaymentStatus] int,
	[InvoiceAccountPackageInvoiceId] varchar COLLATE NOCASE,
	[InvoiceDraftApprovedByIdUser] bigint,
	[InvoiceDraftApprovedDate] datetime,
	[InvoiceServiceTaskRequired] int,
	[InvoiceServiceTaskLastNotes] varchar COLLATE NOCASE,
	[InvoiceServiceTaskLastRequestedIdUser] bigint,
	[NameOverrideIdAddressPoint] bigint,
	[NameOverrideDisplayField] varchar COLLATE NOCASE,
	[InvoiceUpdateTotalRequired] bit,
	[InvoiceBiCrc] varchar COLLATE NOCASE,
	[InvoiceMemo] varchar COLLATE NOCASE,
	[InvoiceUnapprovedExportCheck] bit,
	[InvoicePaymentAmount] money,
	[InvoiceGroupStr] varchar COLLATE NOCASE,
	[InvoiceOutstandingPriceDiffIssues] bit,
	[InvoiceCreatedExportCheck] bit,
	[InvoiceOverrideContactEmail] varchar COLLATE NOCASE,
	[InvoiceClosedExportCheck] bit
);

CREATE TABLE [InvoiceComment] (
	[IdInvoiceComment] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdInvoice] bigint,
	[IdClient] bigint,
	[InvoiceCommentDate] datetime,
	[InvoiceCommentIdUser] bigint,
	[InvoiceCommentStatus] int,
	[InvoiceCommentType] int,
	[InvoiceCommentDateIdTimeZone] bigint,
	[InvoiceCommentIsPrivate] bit,
	[InvoiceComment] varchar COLLATE NOCASE
);

CREATE TABLE [InvoiceDetail] (
	[IdInvoiceDetail] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdInvoice] bigint,
	[InvoiceDetailStatus] int,
	[IdPrice] bigint,
	[InvoiceDetailCreatedDateTime] datetime,
	[InvoiceDetailCreatedIdUser] bigint
);

CREATE TABLE [InvoiceExportExtraFields] (
	[IdInvoiceExportExtraFields] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdExportRule] bigint,
	[IdClient] bigint,
	[InvoiceExportExtraFieldsCreatedDate] datetime,
	[InvoiceExportExtraFieldsCreatedByIdUser] bigint,
	[InvoiceExportExtraFieldsName] varchar COLLATE NOCASE,
	[InvoiceExportExtraFieldsLogicFilter] varchar COLLATE NOCASE,
	[InvoiceExportExtraFieldsStatus] int,
	[InvoiceExportExtraFieldsDto] varchar COLLATE NOCASE
);

CREATE TABLE [InvoiceGroupRule] (
	[IdInvoiceGroupRule] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[InvoiceGroupRuleCreatedDate] datetime,
	[InvoiceGroupRuleCreatedIdUser] bigint,
	[InvoiceGroupRuleTitle] varchar COLLATE NOCASE,
	[InvoiceGroupRuleLogicFilter] varchar COLLATE NOCASE,
	[CustomerAgentIdClient] bigint,
	[CustomerAgentLimit] int,
	[InvoiceGroupRulePriority] int,
	[InvoiceGroupRuleDateCreatedType] int,
	[InvoiceGroupRuleStatus] int,
	[InvoiceProcessType] int,
	[InvoiceGroupRuleDateCloseType] int,
	[InvoiceGroupRuleInvoiceDueDateType] int,
	[InvoiceGroupRuleDateCreatedTypeAdditional] int
);

CREATE TABLE [ItemType] (
	[IdItemType] INTEGER PRIMARY KEY AUTOINCREMENT,
	[ItemTypeName] varchar COLLATE NOCASE,
	[ItemTypeKeyWords] varchar COLLATE NOCASE,
	[ItemTypePriority] int,
	[ItemTypeLimitIdClient] bigint,
	[ItemTypeCreatedDate] datetime,
	[ItemTypeCreatedIdUser] bigint,
	[ItemTypeLimitLogicRule] varchar COLLATE NOCASE,
	[ItemTypeStatus] int,
	[ItemTypeShortName] varchar COLLATE NOCASE,
	[ItemTypeLabelPrintCount] int
);

CREATE TABLE [KeyValuePair] (
	[IdKeyValuePair] INTEGER PRIMARY KEY AUTOINCREMENT,
	[KeyValuePairType] int,
	[KeyStr] varchar COLLATE NOCASE,
	[ValueStr] varchar COLLATE NOCASE,
	[IdClient] bigint,
	[KeyValueStatus] int,
	[KeyValueCreatedIdUser] bigint,
	[KeyValueCreatedDateTime] datetime
);

CREATE TABLE [LinehaulRoute] (
	[IdLinehaulRoute] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[LinehaulRouteCreatedByIdUser] bigint,
	[LinehaulRouteCreatedDate] datetime,
	[LinehaulRouteIdVehicle1] bigint,
	[LinehaulRouteIdVehicle2] bigint,
	[LinehaulRouteIdVehicle3] bigint,
	[LinehaulRouteStartZone] varchar COLLATE NOCASE,
	[LinehaulRouteName] varchar COLLATE NOCASE,
	[LinehaulRouteStatus] int,
	[LinehaulRouteScheduleDepartTime] datetime,
	[LinehaulRouteLoadStartTime] datetime,
	[LinehaulRouteLoadCompleteTime] datetime,
	[LinehaulRouteActualLeaveTime] datetime,
	[LinehaulRouteScheduledReturnTime] datetime,
	[LinehaulRouteActualReturnTime] datetime,
	[LinehaulRouteEstimatedReturnTime] datetime,
	[LinehaulRouteLoadedBy] varchar COLLATE NOCASE,
	[LinehaulRouteLoaderNotes] varchar COLLATE NOCASE,
	[LinehaulRouteAgentIdClient] bigint,
	[LinehaulRouteDriverIdUser] bigint,
	[LinehaulRouteDangerousGoodsNotes] varchar COLLATE NOCASE,
	[LinehaulRouteTotalQty] int,
	[LinehaulRouteTotalCubic] money,
	[LinehaulRouteTotalWeight] money,
	[LinehaulRoutePalletQty] int,
	[LinehaulRouteSkidQty] int,
	[LinehaulRouteConCount] int
);

CREATE TABLE [LinehaulRouteStop] (
	[IdLinehaulRouteStop] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdLinehaulRoute] bigint,
	[LinehaulRouteStopCreatedIdUser] bigint,
	[LinehaulRouteStopCreatedDate] datetime,
	[LinkedIdManifest] bigint,
	[LinehaulRouteStopZone] varchar COLLATE NOCASE,
	[LinehaulRouteStopScheduledArrivalTime] datetime,
	[LinehaulRouteStopActualArrivalTime] datetime,
	[LinehaulRouteStopScheduledLeaveTime] datetime,
	[LinehaulRouteStopActualLeaveTime] datetime,
	[LinehaulRouteDangerousGoodsNotes] varchar COLLATE NOCASE,
	[LinehaulRouteStopTotalQty] int,
	[LinehaulRouteStopTotalCubic] money,
	[LinehaulRouteStopTotalWeight] money,
	[LinehaulRouteStopPalletQty] int,
	[LinehaulRouteStopSkidQty] int,
	[LinehaulRouteStopConCount] int
);

CREATE TABLE [Manifest] (
	[IdManifest] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[ManifestCreatedDate] datetime,
	[ManifestCreatedIdUser] bigint,
	[ManifestNumber] varchar COLLATE NOCASE,
	[ManifestDate] date,
	[IdVehicle] bigint,
	[VehicleName] varchar COLLATE NOCASE,
	[ManifestType] int,
	[ManifestTitle] varchar COLLATE NOCASE,
	[ManifestScanType] varchar COLLATE NOCASE,
	[ManifestScanLocation] varchar COLLATE NOCASE,
	[ManifestScanLocation2] varchar COLLATE NOCASE,
	[IdRunsheet] bigint,
	[IdDevice] bigint,
	[ManifestBookingDate] datetime,
	[ManifestBookingReference] varchar COLLATE NOCASE,
	[ManifestStatus] int,
	[ManifestDepartureTime] datetime,
	[ManifestArrivalTime] datetime,
	[CustomerIdClient] bigint,
	[ManifestOverrideScanType] varchar COLLATE NOCASE,
	[ManifestScanEventTag] varchar COLLATE NOCASE,
	[ManifestCreatedDateIdTimeZone] bigint,
	[ManifestBookingDateIdTimeZone] bigint,
	[ManifestIdConsignmentLink] bigint,
	[AgentIdClient] bigint,
	[ManifestPickupCloseTime] datetime,
	[ManifestReferenceNumber] varchar COLLATE NOCASE,
	[IdVehicle2] bigint,
	[IdVehicle3] bigint,
	[ManifestTotalWeight] money,
	[ManifesetTotalCubic] money,
	[ManifestTotalQty] int,
	[ManifestTotalPallets] int,
	[ManifestTotalSkids] int,
	[ManifestTotalNonPalletSkids] int,
	[ManifestTotalConCount] int,
	[ManifestMemo] varchar COLLATE NOCASE,
	[ManifestLinehaulDriverName] varchar COLLATE NOCASE,
	[ManifestCreatedViaLinehaulController] bit,
	[ManifestRunsheetReportableCost] money,
	[ManifestCalculateReportableCost] bit,
	[IdVehicle4] bigint,
	[IdVehicle5] bigint,
	[ManifestBiCrc] varchar COLLATE NOCASE,
	[ManifestClosedTime] datetime,
	[ManifestPickupReadyTime] datetime,
	[ManifestSystemNotes] varchar COLLATE NOCASE
);

CREATE TABLE [ManifestConsignment] (
	[IdManifestConsignment] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdConsignment] bigint,
	[IdManifest] bigint,
	[ManifestConsignmentStatus] int,
	[ManifestConsignmentRowSort] int,
	[ManifestConsignmentIsPickup] bit,
	[ManifestRowComment] varchar COLLATE NOCASE
);

CREATE TABLE [ManifestCustomerServiceTicket] (
	[IdManifestCustomerServiceTicket] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdManifest] bigint,
	[IdCustomerServiceTicket] bigint,
	[ManifestCustomerServiceTicketStatus] int
);

CREATE TABLE [ManifestScanEvent] (
	[IdManifestScanEvent] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdScanEvent] bigint,
	[IdManifest] bigint,
	[ManifestScanEventStatus] int
);

CREATE TABLE [MergeDocuments] (
	[IdMergeDocuments] INTEGER PRIMARY KEY AUTOINCREMENT,
	[MergeDocumentType] varchar COLLATE NOCASE,
	[MergeDocumentEnabled] bit,
	[MergeDocumentText] varchar COLLATE NOCASE,
	[IdClient] bigint,
	[MergeDocumentAttachmentIdFileLocation] bigint
);

CREATE TABLE [Order] (
	[IdOrder] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[OrderCreatedDate] datetime,
	[OrderCreatedBy] bigint,
	[CustomerIdClient] bigint,
	[AgentIdClient] bigint,
	[HeadportSrcIdZone] bigint,
	[HeadportDstIdZone] bigint,
	[OrderType] int,
	[OrderNumber] varchar COLLATE NOCASE,
	[OrderStatus] varchar COLLATE NOCASE,
	[IdAddressPoint] bigint,
	[LocationName] varchar COLLATE NOCASE,
	[LocationAddress] varchar COLLATE NOCASE,
	[LocationAddress2] varchar COLLATE NOCASE,
	[LocationIdSuburb] bigint,
	[SrcReference] varchar COLLATE NOCASE,
	[DstReference] varchar COLLATE NOCASE,
	[SpecialInstructions] varchar COLLATE NOCASE,
	[CustomerName] varchar COLLATE NOCASE,
	[LocationContactName] varchar COLLATE NOCASE,
	[LocationContactPhone] varchar COLLATE NOCASE,
	[LocationContactEmail] varchar COLLATE NOCASE,
	[ParentIdOrder] bigint,
	[OrderCustomerBaseTotal] money,
	[OrderCustomerLevyTotal] money,
	[OrderCustomerTaxTotal] money,
	[OrderSupplierBaseTotal] money,
	[OrderSupplierLevyTotal] money,
	[OrderSupplierTaxTotal] money,
	[OrderCustomerGrandTotal] money,
	[OrderSupplierGrandTotal] money,
	[OrderCustomerAdditionalServiceTotal] money,
	[OrderSupplierAdditionalServiceTotal] money,
	[OrderBookingDateTime] datetime,
	[OrderBookingReference] varchar COLLATE NOCASE,
	[OrderDriverPopupAlert] varchar COLLATE NOCASE,
	[OrderTotalQtyOrdered] money,
	[OrderTotalWeight] money,
	[OrderPackedOrStartedDate] datetime,
	[OrderPackedOrEndedDate] datetime,
	[OrderDurationStartEndDays] money,
	[OrderRemoteUniqueId] varchar COLLATE NOCASE,
	[OrderCrc] varchar COLLATE NOCASE,
	[OrderIdImportRule] bigint,
	[IdWarehouseDefault] bigint,
	[OrderDate] date,
	[OrderExportCheckReq] bit,
	[OrderExportCheckReqReason] int,
	[OrderExportCheckReqDateTime] datetime,
	[OrderExportCheckTriggerFromImportRule] varchar COLLATE NOCASE,
	[OrderExpectedCompletedDate] datetime,
	[OrderExpectedCompleteDateSetViaImport] bit,
	[OrderProcessType] int,
	[OrderLocationCloseTime] datetime,
	[OrderCreatedType] int,
	[OrderContainsBackOrder] bit,
	[OrderAllowedWarehouseSplit] bit,
	[OrderIsWarehousePick] bit,
	[OrderApiImportTag] varchar COLLATE NOCASE,
	[OrderTotalQtyPacked] money,
	[OrderLengthUnitOfMeasure] varchar COLLATE NOCASE,
	[OrderWeightUomDisplaySummary] varchar COLLATE NOCASE,
	[OrderDescDisplaySummary] varchar COLLATE NOCASE,
	[OrderGeneralNote] varchar COLLATE NOCASE,
	[OrderServiceType] varchar COLLATE NOCASE
);

CREATE TABLE [OrderAgentMap] (
	[IdOrderAgentMap] INTEGER PRIMARY KEY AUTOINCREMENT,
	[ParentIdOrder] bigint,
	[ChildIdOrder] bigint,
	[OrderAgentMapStatus] int,
	[OrderAgentMapCreated] datetime,
	[OrderAgentMapIdUser] bigint,
	[AgentIdClient] bigint,
	[IdClientParent] bigint,
	[CustomerIdClient] bigint,
	[IdClientChild] bigint,
	[OrderExportCheckRequired] bit
);

CREATE TABLE [OrderConsignmentMap] (
	[IdOrderConsignmentMap] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[IdOrder] bigint,
	[IdConsignment] bigint,
	[OrderConsignmentMapStatus] int,
	[OrderConsignmentMapCreatedDate] datetime,
	[OrderConsignmentMapCreatedBy] bigint,
	[OrderMobileUniqueCreationKey] varchar COLLATE NOCASE,
	[IdWarehouse] bigint
);

CREATE TABLE [OrderConsignmentMapDetail] (
	[IdOrderConsignmentMapDetail] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdOrderConsignmentMap] bigint,
	[IdOrder] bigint,
	[IdOrderDetail] bigint,
	[OrderConsignmentMapDetailStatus] int,
	[IdConsignment] bigint,
	[IdConsignmentRowSummary] bigint,
	[IdStockServiceItem] bigint,
	[QuantityPacked] money,
	[QuantityType] int,
	[QuantityPickLocation] varchar COLLATE NOCASE,
	[QuantityPickComments] varchar COLLATE NOCASE
);

CREATE TABLE [OrderDetail] (
	[IdOrderDetail] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdOrder] bigint,
	[IdStockServiceItem] bigint,
	[QuantityOrdered] money,
	[Weight] int,
	[Length] money,
	[Width] money,
	[Height] money,
	[Reference] varchar COLLATE NOCASE,
	[OrderDetailDescription] varchar COLLATE NOCASE,
	[OrderDetailComments] varchar COLLATE NOCASE,
	[OrderDetailLocation] varchar COLLATE NOCASE,
	[OrderDetailCompleteComments] varchar COLLATE NOCASE,
	[OrderDetailStatus] int,
	[OrderDetailCreatedDate] datetime,
	[OrderDetailCreatedBy] bigint,
	[OrderDetailCompletedPackedBy] bigint,
	[OrderDetailCompletedPackedDateTime] datetime,
	[QuantityCompletedPacked] money,
	[ParentIdOrderDetail] bigint,
	[OrderDetailBaseTotal] money,
	[OrderDetailLevyTotal] money,
	[OrderDetailAdditionalTotal] money,
	[OrderDetailTaxTotal] money,
	[OrderDetailGrandTotal] money,
	[IdWarehouse] bigint,
	[OrderDetailCrc] varchar COLLATE NOCASE,
	[OrderDetailQtyType] int,
	[OrderDetailFreightDescription] varchar COLLATE NOCASE,
	[OrderDetailIdDangerousGoods] bigint,
	[OrderDetailUnitPrice] money,
	[OrderDetailDiscountRatePerc] money,
	[OrderDetailDiscountAmountUnitPrice] money
);

CREATE TABLE [OrderImage] (
	[IdOrderImage] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdOrder] bigint,
	[IdOrderDetail] bigint,
	[OrderImageCreatedDate] datetime,
	[OrderImageCreatedBy] varchar COLLATE NOCASE,
	[IdUser] bigint,
	[OrderImageStatus] varchar COLLATE NOCASE,
	[OrderImageLat] varchar COLLATE NOCASE,
	[OrderImageLong] varchar COLLATE NOCASE,
	[OrderImageAddVia] varchar COLLATE NOCASE,
	[OrderImageType] varchar COLLATE NOCASE,
	[IdFileLocation] bigint,
	[OrderImageReplicationStatus] int,
	[OrderImageLatLongReadTime] datetime,
	[IdDevice] bigint,
	[OrderUniqueDeviceKey] varchar COLLATE NOCASE,
	[OrderImageCreatedIdTimeZone] bigint,
	[OrderImageInternalImport] bit,
	[OrderImageIdImportRule] bigint,
	[OrderImageApiImportTag] varchar COLLATE NOCASE
);

CREATE TABLE [OrderOnDevice] (
	[IdOrderOnDevice] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdOrder] bigint,
	[IdClient] bigint,
	[IdUser] bigint,
	[DateCreated] datetime,
	[Status] int,
	[SortIndex] int,
	[AssignedByIdUser] bigint,
	[FirstSyncTime] datetime,
	[DateCreatedIdTimeZone] bigint,
	[OrderOnDeviceDriverCompleted] bit
);

CREATE TABLE [OrderSignoff] (
	[IdOrderSignoff] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdOrder] bigint,
	[IdOrderImage] bigint,
	[OrderSignoffMergedImageIdFileLocation] bigint,
	[OrderSignoffDate] datetime,
	[OrderSignoffDriver] varchar COLLATE NOCASE,
	[IdUser] bigint,
	[OrderSignoffReceivedBy] varchar COLLATE NOCASE,
	[OrderSignoffRejectedNotes] varchar COLLATE NOCASE,
	[OrderSignoffDriverNotes] varchar COLLATE NOCASE,
	[OrderSignoffType] varchar COLLATE NOCASE,
	[OrderSignoffStatus] varchar COLLATE NOCASE,
	[OrderSignoffReplicateStatus] int,
	[OrderSignoffQtySignedFor] money,
	[OrderSignoffSignatureCoords] varchar COLLATE NOCASE,
	[IdDevice] bigint,
	[OrderSignoffLat] varchar COLLATE NOCASE,
	[OrderSignoffLong] varchar COLLATE NOCASE,
	[OrderSignoffLatLongReadTime] datetime,
	[OrderSignoffDateIdTimeZone] bigint,
	[OrderSignoffInternalImport] bit,
	[OrderSignoffArrivalTime] datetime,
	[OrderSignoffIdImportRule] bigint,
	[OrderSignoffAgentIdClient] bigint
);

CREATE TABLE [OrderStatusChange] (
	[IdOrderStatusChange] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdOrder] bigint,
	[OrderStatusChangeDate] datetime,
	[OrderLastStatus] int,
	[OrderCurrentStatus] int,
	[OrderTriggeredByIdUser] bigint,
	[OrderStatusChangeStatus] int,
	[IdClient] bigint,
	[OrderStatusReplicateStatus] int,
	[OrderStatusByUsername] varchar COLLATE NOCASE,
	[OrderStatusChangeNotes] varchar COLLATE NOCASE,
	[OrderStatusInternalImport] bit,
	[OrderStatusIdImportRule] bigint,
	[OrderStatusApiImportTag] varchar COLLATE NOCASE,
	[OrderStatusChangeDateIdTimeZone] bigint,
	[OrderStatusAgentIdClient] bigint
);

CREATE TABLE [Page] (
	[IdPage] INTEGER PRIMARY KEY AUTOINCREMENT,
	[PagePath] varchar COLLATE NOCASE,
	[PageCount] bigint,
	[PageTitle] varchar COLLATE NOCASE,
	[PageDescription] varchar COLLATE NOCASE,
	[PageIsAjax] bit,
	[PageRequestMethod] int,
	[PageUniqueSharedId] varchar COLLATE NOCASE,
	[PageTitleOverrided] bit,
	[PageDescriptionOverrided] bit,
	[PageHelpLinkUrl] varchar COLLATE NOCASE,
	[PageProductTour] varchar COLLATE NOCASE,
	[PageIgnoreHistory] bit
);

CREATE TABLE [PageHistory] (
	[IdPageHistory] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdPage] bigint,
	[IdUser] bigint,
	[PageHistoryTime] datetime,
	[PageHistorySize] bigint,
	[PageHistoryLoadTimeTicks] bigint,
	[IdClient] bigint,
	[PageHistoryRequestSize] bigint,
	[PageHistorySubPath] varchar COLLATE NOCASE,
	[PageHistoryUserComment] varchar COLLATE NOCASE,
	[PageRequestFromIP] varchar COLLATE NOCASE
);

CREATE TABLE [PbxAccount] (
	[IdPbxAccount] INTEGER PRIMARY KEY AUTOINCREMENT,
	[PbxAccountNumber] varchar COLLATE NOCASE,
	[IdClient] bigint,
	[PbxAccountStatus] int,
	[PbxAuthId] varchar COLLATE NOCASE,
	[PbxAuthToken] varchar COLLATE NOCASE,
	[PbxDialOutNumber] varchar COLLATE NOCASE
);

CREATE TABLE [PbxCall] (
	[IdPbxCall] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdPbxAccount] bigint,
	[PbxCallUuid] varchar COLLATE NOCASE,
	[PbxCallStatus] int,
	[PbxCallDirection] int,
	[PbxCallFrom] varchar COLLATE NOCASE,
	[PbxCallTo] varchar COLLATE NOCASE,
	[PbxCallerName] varchar COLLATE NOCASE,
	[PbxCallStart] datetime,
	[PbxCallEnd] datetime,
	[PbxCallDuration] int,
	[PbxCallBilledDuration] int,
	[PbxCallBillDuration] int,
	[PbxCallAnswerTime] datetime,
	[PbxCallTotalAmount] money,
	[PbxCallTotalRate] money,
	[PbxCallHangupCause] varchar COLLATE NOCASE,
	[PbxCallHangupCode] varchar COLLATE NOCASE,
	[PbxCallHangupSource] varchar COLLATE NOCASE,
	[PbxCallSessionStart] datetime
);

CREATE TABLE [PbxCallToEndpoint] (
	[IdPbxCallToEndpoint] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdPbxCall] bigint,
	[IdPbxEndpoint] bigint,
	[PbxCallToEndpointStatus] int,
	[PbxCallToEndpointCreatedTime] datetime
);

CREATE TABLE [PbxEndpoint] (
	[IdPbxEndpoint] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdPbxAccount] bigint,
	[IdUser] bigint,
	[PbxEndpointUser] varchar COLLATE NOCASE,
	[PbxEndpointPassword] varchar COLLATE NOCASE,
	[PbxEndpointAlias] varchar COLLATE NOCASE,
	[PbxEndpointSipUrl] varchar COLLATE NOCASE,
	[IdClient] bigint,
	[PbxEndpointStatus] int,
	[PbxEndpointCallStatus] int,
	[PbxEndpointId] varchar COLLATE NOCASE
);

CREATE TABLE [PickupControllerNote] (
	[IdPickupControllerNote] INTEGER PRIMARY KEY AUTOINCREMENT,
	[PickupControllerNoteCreatedIdUser] bigint,
	[PickupControllerNoteCreatedDate] datetime,
	[IdClient] bigint,
	[PickupControllerNoteAssignedToIdUser] bigint,
	[PickupControllerNoteAssignedToIdVehicle] bigint,
	[PickupControllerNoteStartDate] datetime,
	[PickupControllerNoteEndDate] datetime,
	[PickupControllerNoteComment] varchar COLLATE NOCASE,
	[PickupControllerNoteTitle] varchar COLLATE NOCASE,
	[PickupControllerNoteStatus] int
);

CREATE TABLE [PopupAlertRules] (
	[IdPopupAlertRules] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[PopupAlertType] varchar COLLATE NOCASE,
	[PopupAlertCreated] datetime,
	[PopupAlertCreatedIdUser] bigint,
	[PopupAlertStatus] int,
	[PopupAlertTitle] varchar COLLATE NOCASE,
	[PopupAlertNote] varchar COLLATE NOCASE,
	[PopupAlertLogic] varchar COLLATE NOCASE,
	[PopupAlertExtraLogic] varchar COLLATE NOCASE
);

CREATE TABLE [PositionLatLong] (
	[IdPositionLatLong] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdUser] bigint,
	[PositionLat] varchar COLLATE NOCASE,
	[PositionLong] varchar COLLATE NOCASE,
	[PositionDateTime] datetime,
	[IdDevice] bigint,
	[PositionAccuracy] money,
	[PositionAltitude] money,
	[PositionBearing] money,
	[PositionSpeed] money,
	[PositionProvider] varchar COLLATE NOCASE,
	[PositionHasSpeed] bit,
	[PositionHasBearing] bit,
	[PositionHasAltitude] bit,
	[PositionHasAccuracy] bit,
	[IdVehicle] bigint,
	[IdGpsDevice] bigint
);

CREATE TABLE [Price] (
	[IdPrice] INTEGER PRIMARY KEY AUTOINCREMENT,
	[PriceType] int,
	[PriceCreatedDate] datetime,
	[PriceCreatedByIdUser] bigint,
	[PriceStatus] int,
	[PriceForeignID] bigint,
	[CustomerAgentIdClient] bigint,
	[CustomerAgentLimit] int,
	[IdClient] bigint,
	[PriceLevyTotal] money,
	[PriceTaxTotal] money,
	[PriceBaseTotal] money,
	[PriceAdditionalServiceTotal] money,
	[PriceGrandTotal] money,
	[PriceDataTable] int,
	[PriceRateNotes] varchar COLLATE NOCASE,
	[IdInvoice] bigint,
	[InvoiceProcessType] int,
	[InvoiceProcessTypeSetFrom] int,
	[IdClientCard] bigint,
	[IdInvoiceGroupRule] bigint,
	[PriceUserNotes] varchar COLLATE NOCASE,
	[PriceInvoiceCheckRequired] bit,
	[PriceReviewRequired] bit,
	[PriceReviewRequiredSystemComment] varchar COLLATE NOCASE,
	[PriceReviewRequiredCompletedIdUser] bigint,
	[PriceIsLocked] bit,
	[PriceRatingFromIdZone] bigint,
	[PriceRatingToIdZone] bigint,
	[PriceCubicWeightUsed] money,
	[PriceIgnoreCubicConversion] bit,
	[PriceHoldOffInvoice] bit,
	[PriceBaseTotalImported] money,
	[PriceAdditionalServiceTotalImported] money,
	[PriceLevyTotalImported] money,
	[PriceTaxTotalImported] money,
	[PriceGrandTotalImported] money,
	[PriceImportedResult] int,
	[PriceImportedNotes] varchar COLLATE NOCASE,
	[PriceImportedAckResultCompletedIdUser] bigint,
	[PriceImportedAckPriceDiffCompletedIdUser] bigint,
	[PriceImportAckResultIssue] bit,
	[PriceImportAckPriceDiff] bit,
	[PriceImportAdditionalServiceNote] varchar COLLATE NOCASE,
	[PriceImportStaffNotes] varchar COLLATE NOCASE,
	[PriceIdRateScheduleUsed] bigint,
	[PriceBiCrc] varchar COLLATE NOCASE,
	[InvoiceGroupStr] varchar COLLATE NOCASE,
	[PricePreImportPreTaxTotal] money,
	[PriceLastPriceCheck] bigint,
	[PriceChargedWeight] money
);

CREATE TABLE [PriceDetail] (
	[IdPriceDetail] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdPrice] bigint,
	[PriceDetailStatus] int,
	[PriceDetailValue] money,
	[PriceDetailType] int,
	[PriceDetailTitle] varchar COLLATE NOCASE,
	[PriceDetailOrginalValue] money,
	[PriceDetailDescriptionTitle] varchar COLLATE NOCASE,
	[PriceDetailDescriptionWeight] int,
	[PriceDetailDescriptionQty] int,
	[PriceDetailDescriptionCubic] money,
	[PriceDetailIdItemType] bigint,
	[PriceDetailDescriptionQtyDecimal] money,
	[PriceDetailStep1Title] varchar COLLATE NOCASE,
	[PriceDetailStep2Title] varchar COLLATE NOCASE
);

CREATE TABLE [ProcessFlowOverride] (
	[IdProcessFlowOverride] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[ProcessFlowOverrideStatus] int,
	[ProcessFlowOverrideCreatedDate] datetime,
	[ProcessFlowOverrideCreatedIdUser] bigint,
	[ProcessFlowOverrideTitle] varchar COLLATE NOCASE,
	[ProcessFlowOverrideDescription] varchar COLLATE NOCASE,
	[ProcessFlowOverrideFilter] varchar COLLATE NOCASE,
	[ProcessFlowOverrideEventType] int,
	[ProcessFlowOverrideNextStatus] int
);

CREATE TABLE [ProductService] (
	[IdProductService] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[ProductServiceStatus] int,
	[ProductServerCreatedDate] datetime,
	[ProductServiceCreatedIdUser] bigint,
	[ProductServiceTitle] varchar COLLATE NOCASE,
	[ProductServiceCode] varchar COLLATE NOCASE,
	[ProductServiceDefaultWeight] money,
	[ProductServiceDescription] varchar COLLATE NOCASE,
	[ProductServiceType] int,
	[GroupParentIdProductService] bigint,
	[ProductServiceAka] varchar COLLATE NOCASE,
	[ProductServiceDefaultSalePrice] money,
	[ProductServiceDefaultCostPrice] money,
	[ProductServicePriority] int
);

CREATE TABLE [PublicHoliday] (
	[IdPublicHoliday] INTEGER PRIMARY KEY AUTOINCREMENT,
	[PublicHolidayTitle] varchar COLLATE NOCASE,
	[PublicHolidayDate] date,
	[PublicHolidayCreatedIdUser] bigint,
	[PublicHolidayCreatedDate] datetime,
	[IdCountry] bigint,
	[IdClient] bigint,
	[PublicHolidayStatus] int,
	[CountryStateLimit] varchar COLLATE NOCASE
);

CREATE TABLE [Quote] (
	[IdQuote] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[QuoteDate] date,
	[QuoteCreatedDate] datetime,
	[QuoteCreatedIdUser] bigint,
	[SenderName] varchar COLLATE NOCASE,
	[SenderAddress] varchar COLLATE NOCASE,
	[SenderAddress2] varchar COLLATE NOCASE,
	[SenderIdSuburb] bigint,
	[ReceiverName] varchar COLLATE NOCASE,
	[ReceiverAddress] varchar COLLATE NOCASE,
	[ReceiverAddress2] varchar COLLATE NOCASE,
	[ReceiverIdSuburb] bigint,
	[SenderReference] varchar COLLATE NOCASE,
	[ReceiverReference] varchar COLLATE NOCASE,
	[SpecialInstructions] varchar COLLATE NOCASE,
	[QuoteNumber] varchar COLLATE NOCASE,
	[QuoteStatus] int,
	[SenderIdAddressPoint] bigint,
	[ReceiverIdAddressPoint] bigint,
	[SenderContact] varchar COLLATE NOCASE,
	[SenderPhone] varchar COLLATE NOCASE,
	[ReceiverContact] varchar COLLATE NOCASE,
	[ReceiverPhone] varchar COLLATE NOCASE,
	[CustomerAgentIdClient] bigint,
	[CustomerAgentLimit] int,
	[SenderEmail] varchar COLLATE NOCASE,
	[ReceiverEmail] varchar COLLATE NOCASE,
	[LengthUnitOfMeasure] varchar COLLATE NOCASE,
	[DangerousGoodNote] varchar COLLATE NOCASE,
	[IdDangerousGoods] bigint,
	[IdDangerousGoodsMulti] varchar COLLATE NOCASE,
	[TotalQty] int,
	[TotalWeight] int,
	[TotalCubic] money,
	[ServiceType] varchar COLLATE NOCASE,
	[PickupCloseTime] datetime,
	[DeliveryCloseTime] datetime,
	[PriceBaseTotal] money,
	[PriceAdditionalServiceTotal] money,
	[PriceLevyTotal] money,
	[PriceTaxTotal] money,
	[PriceGrandTotal] money,
	[DistanceForRating] money,
	[TimeForRating] money,
	[HeadportFromIdZone] bigint,
	[HeadportToIdZone] bigint,
	[CustomerAgentIdentifierName] varchar COLLATE NOCASE,
	[CustomerAgentAddress] varchar COLLATE NOCASE,
	[CustomerAgentIdSuburb] bigint,
	[CustomerAgentAddress2] varchar COLLATE NOCASE,
	[CustomerAgentPhone] varchar COLLATE NOCASE,
	[CustomerAgentEmail] varchar COLLATE NOCASE,
	[DescDisplaySummary] varchar COLLATE NOCASE,
	[PickupDriverPopupAlert] varchar COLLATE NOCASE,
	[DeliveryDriverPopupAlert] varchar COLLATE NOCASE,
	[PickupSpecialInstructions] varchar COLLATE NOCASE,
	[IsPointToPoint] bit,
	[PickupRequired] bit,
	[WeightUnitOfMeasure] varchar COLLATE NOCASE,
	[BookingNotesPickup] varchar COLLATE NOCASE,
	[BookingNotesDelivery] varchar COLLATE NOCASE,
	[OtherReferences] varchar COLLATE NOCASE,
	[CustomerAgentContactName] varchar COLLATE NOCASE,
	[CustomerAgentIdAddressPoint] bigint,
	[PriceTaxTitle] varchar COLLATE NOCASE,
	[QuoteNoteToCustomer] varchar COLLATE NOCASE,
	[QuoteNoteInternal] varchar COLLATE NOCASE,
	[QuotePickupReadyDateTime] datetime,
	[QuoteDeliveryBookingDateTime] datetime,
	[QuoteRemoteUniqueId] varchar COLLATE NOCASE,
	[QuoteCrc] varchar COLLATE NOCASE
);

CREATE TABLE [QuoteExtraService] (
	[IdQuoteExtraService] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdQuote] bigint,
	[QuoteExtraServiceCreatedDate] datetime,
	[QuoteExtraServiceCreatedIdUser] bigint,
	[QuoteExtraServiceTitle] varchar COLLATE NOCASE,
	[QuoteExtraServiceValue] money,
	[QuoteExtraServiceStatus] int,
	[QuoteExtraServiceAdditionalNotes] varchar COLLATE NOCASE,
	[IdExtraChargeType] bigint
);

CREATE TABLE [QuoteFileLink] (
	[IdQuoteFileLink] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdQuote] bigint,
	[IdFileLocation] bigint,
	[QuoteFileLinkTitle] varchar COLLATE NOCASE,
	[QuoteFileLinkNotes] varchar COLLATE NOCASE,
	[QuoteFileLinkCreatedDate] datetime,
	[QuoteFileLinkCreatedIdUser] bigint,
	[QuoteFileLinkStatus] int
);

CREATE TABLE [QuoteLevy] (
	[IdQuoteLevy] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdQuote] bigint,
	[QuoteLevyStatus] int,
	[QuoteLevyTitle] varchar COLLATE NOCASE,
	[QuoteLevyCreatedIdUser] bigint,
	[QuoteLevyCreatedDate] datetime,
	[QuoteLevyValue] money
);

CREATE TABLE [QuoteNotes] (
	[IdQuoteNotes] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdQuote] bigint,
	[IdClient] bigint,
	[QuoteNoteCreatedByIdUser] bigint,
	[QuoteNoteCreatedDateTime] datetime,
	[QuoteNoteStatus] int,
	[QuoteNote] varchar COLLATE NOCASE,
	[QuoteNoteIdTimeZone] bigint
);

CREATE TABLE [QuoteRowSummary] (
	[IdQuoteRowSummary] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdQuote] bigint,
	[Quantity] int,
	[Description] varchar COLLATE NOCASE,
	[Weight] int,
	[Length] money,
	[Width] money,
	[Height] money,
	[CubicQty] money,
	[Cubic] money,
	[Reference] varchar COLLATE NOCASE,
	[Uom] varchar COLLATE NOCASE,
	[ForceFreightItem] varchar COLLATE NOCASE,
	[IdDangerousGoods] bigint,
	[QuoteRowStatus] int,
	[DangerousGoodsNote] varchar COLLATE NOCASE,
	[Price] money,
	[QuoteRowExtra1] varchar COLLATE NOCASE,
	[QuoteRowExtra2] varchar COLLATE NOCASE,
	[ItemContentsDescription] varchar COLLATE NOCASE
);

CREATE TABLE [Rate] (
	[IdRate] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[RateTitle] varchar COLLATE NOCASE,
	[RateCreatedDate] datetime,
	[RateCreatedIdUser] bigint,
	[RateStatus] int,
	[RateType] int,
	[IdZoneMaster] bigint,
	[RateDefaultFromIdZone] bigint,
	[RouteDoNotAllowReverse] bit,
	[RateMemo] varchar COLLATE NOCASE,
	[RateWeightBreakSelectHighPrice] bit,
	[RateCalcCubicPerItemRow] bit,
	[RateCalcPricePerItemRow] bit,
	[RateCalcFallBackDefaultOnly] bit,
	[RateCalcRoundWeightUp] bit,
	[RateIsDefault] bit
);

CREATE TABLE [RateCustomerAgent] (
	[IdRateCustomerAgent] INTEGER PRIMARY KEY AUTOINCREMENT,
	[RateCustomerAgentStatus] int,
	[CustomerAgentIdClient] bigint,
	[CustomerAgentLimit] int,
	[IdRate] bigint,
	[IdClient] bigint
);

CREATE TABLE [RateLevy] (
	[IdRateLevy] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[RateLevyCreatedDate] datetime,
	[RateLevyCreatedByIdUser] bigint,
	[RateLevyStatus] int,
	[RateLevyName] varchar COLLATE NOCASE,
	[RateLevyLogicFilter] varchar COLLATE NOCASE,
	[RateLevyType] int,
	[RateType] int,
	[RateLevyIsDefault] bit,
	[RateLevyInternalTitle] varchar COLLATE NOCASE,
	[RateLevyMemo] varchar COLLATE NOCASE,
	[AddToBaseIdRateLevey] bigint
);

CREATE TABLE [RateLevyCustomerAgent] (
	[IdRateLevyCustomerAgent] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdRateLevy] bigint,
	[RateLevyCustomerAgentStatus] int,
	[RateLevyCustomerAgentCreatedDate] datetime,
	[RateLevyCustomerAgentCreatedIdUser] bigint,
	[CustomerAgentIdClient] bigint,
	[CustomerAgentLimit] int,
	[IdClient] bigint
);

CREATE TABLE [RateLevyRate] (
	[IdRateLevyRate] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdRateLevy] bigint,
	[RateLevyRateCreatedDate] datetime,
	[RateLevyRateCreatedByIdUser] bigint,
	[RateLevyRateStatus] int,
	[RateLevyRate] money,
	[RateLevyRateStartDate] datetime,
	[RateLevyRateEndDate] datetime,
	[IdClient] bigint,
	[RateLevyRateType] int
);

CREATE TABLE [RateSchedule] (
	[IdRateSchedule] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[RateScheduleCreatedDate] datetime,
	[RateScheduleCreatedIdUser] bigint,
	[RateScheduleStartDate] date,
	[RateScheduleEndDate] date,
	[RateScheduleStatus] int,
	[IdRate] bigint,
	[RateScheduleShadowIdRate] bigint,
	[RateScheduleShadowDefaultMargin] money,
	[RateScheduleIsDefault] bit,
	[RateScheduleShadowEnableBaseRate] bit,
	[RateScheduleShadowBaseRateAddition] bit,
	[RateScheduleShadowBaseRateMarginLast] bit,
	[RateScheduleFilter] varchar COLLATE NOCASE,
	[RateScheduleMarginAgainstRateType] int,
	[RateShadowLinkedRate] bit,
	[RateShadowLinkedRateType] int,
	[RateScheduleApiPriceIdExportRule] bigint,
	[RateScheduleTransLinkedIdRate] bigint,
	[RateScheduleMarginCalculation] bit
);

CREATE TABLE [RateServiceLevel] (
	[IdRateServiceLevel] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdRateSchedule] bigint,
	[IdRate] bigint,
	[IdClient] bigint,
	[RateServiceLevelCreatedDate] datetime,
	[RateServiceLevelCreatedIdUser] bigint,
	[RateServiceLevelDefault] bit,
	[RateServiceLevelStatus] int,
	[RateServiceLevelTitle] varchar COLLATE NOCASE
);

CREATE TABLE [RateServiceLevelExtraCharges] (
	[IdRateServiceLevelExtraCharges] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdRate] bigint,
	[IdRateServiceLevel] bigint,
	[IdRateSchedule] bigint,
	[RateServiceLevelExtraChargeStatus] int,
	[RateServiceLevelExtraChargeCreatedDate] datetime,
	[RateServiceLevelExtraChargeCreatedIdUser] bigint,
	[IdExtraChargeTypes] bigint,
	[RateServiceLevelExtraChargeDefaultRate] money,
	[RateServiceLeveExtraChargeUniqueId] uniqueidentifier COLLATE NOCASE,
	[RateServiceLevelExtraChargePercentOfRate] money,
	[RateServiceLevelExtraChargeMinCharge] money
);

CREATE TABLE [RateServiceLevelRow] (
	[IdRateServiceLevelRow] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdRateServiceLevel] bigint,
	[IdConsignmentServiceType] bigint,
	[RateServiceLevelRowStatus] int
);

CREATE TABLE [RateServicePrice] (
	[IdRateServicePrice] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[RateServicePriceCreatedDate] datetime,
	[RateServicePriceCreatedIdUser] bigint,
	[RateServicePriceLogicFilter] varchar COLLATE NOCASE,
	[RateServicePriceTitle] varchar COLLATE NOCASE,
	[RateServicePriceStatus] int,
	[RateCubicConversion] numeric,
	[IdRate] bigint,
	[IdRateServiceType] bigint,
	[IdRateServiceRoute] bigint,
	[RateServicePriceType] int,
	[RateServicePriceProgressive] bit,
	[RateServicePriceOverrideOrginIdAddressPoint] bigint,
	[RateServicePriceProRata] money,
	[RateServicePriceIgnoreQty] varchar COLLATE NOCASE,
	[RateServicePriceMinMaxPerItem] bit,
	[RateServicePriceProRataHeight] money,
	[RateServicePriceProRataXY] money,
	[RateServicePriceOverrideDestIdAddressPoint] bigint,
	[RateServicePriceMinWeightQtyPerItem] money,
	[RateServicePriceManualDistTimeOnly] bit
);

CREATE TABLE [RateServicePriceRow] (
	[IdRateServicePriceRow] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdRateServicePrice] bigint,
	[IdRateServiceRoute] bigint,
	[IdClient] bigint,
	[IdRate] bigint,
	[IdRateServiceType] bigint,
	[RateServicePriceRowCreatedDate] datetime,
	[RateServicePriceRowCreatedIdUser] bigint,
	[RateServicePriceRowRate] money,
	[RateServicePriceRowStatus] int,
	[RateServicePriceRowRangeFrom] money,
	[RateServicePriceRowRangeTo] money,
	[RateServicePriceRowUniqueIdIgnoreSchedule] uniqueidentifier COLLATE NOCASE
);

CREATE TABLE [RateServicePriceRowOverride] (
	[IdRateServicePriceRowOverride] INTEGER PRIMARY KEY AUTOINCREMENT,
	[RateServicePriceRowUniqueOverride] uniqueidentifier COLLATE NOCASE,
	[RateServicePriceRowOverrideRate] money,
	[RateServicePriceRowOverrideStatus] int,
	[IdClient] bigint,
	[IdRateSchedule] bigint,
	[RateServicePriceRowOverrideMinCharge] money
);

CREATE TABLE [RateServiceRoute] (
	[IdRateServiceRoute] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdRateServiceType] bigint,
	[FromIdZone] bigint,
	[ToIdZone] bigint,
	[RateServiceRouteStatus] int,
	[RateServiceRouteCreatedDate] datetime,
	[RateServiceRouteCreatedIdUser] bigint,
	[IdClient] bigint,
	[IdRate] bigint,
	[IdRateSchedule] bigint,
	[RateServiceRouteLinkedName] varchar COLLATE NOCASE
);

CREATE TABLE [RateServiceRouteExtraCharge] (
	[IdRateServiceRouteExtraCharge] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdRateServiceRoute] bigint,
	[IdRateServiceType] bigint,
	[IdRateSchedule] bigint,
	[IdRate] bigint,
	[RateServiceRouteExtraChargeCreatedDate] datetime,
	[RateServiceRouteExtraChargeCreatedIdUser] bigint,
	[RateServiceRouteExtraChargePrice] money,
	[RateServiceRouteExtraChargeStatus] int,
	[IdExtraChargeType] bigint,
	[RateServiceRouteExtraChargeUniqueId] uniqueidentifier COLLATE NOCASE,
	[RateServiceRouteExtraChargePercentOfRate] money,
	[RateServiceRouteExtraChargeMinCharge] money
);

CREATE TABLE [RateServiceRouteLinks] (
	[IdRateServiceRouteLinks] INTEGER PRIMARY KEY AUTOINCREMENT,
	[RateServiceRouteLinkCreatedDate] datetime,
	[RateServiceRouteLinkCreatedIdUser] bigint,
	[RateServiceRouteLinkStatus] int,
	[IdRate] bigint,
	[FromIdZone] bigint,
	[ToIdZone] bigint,
	[RateToUseFromIdZone] bigint,
	[RateToUseToIdZone] bigint,
	[IdClient] bigint
);

CREATE TABLE [RateServiceRouteSuburbOverride] (
	[IdRateServiceRouteSuburbOverride] INTEGER PRIMARY KEY AUTOINCREMENT,
	[RateServiceRouteSuburbOverrideCreatedDate] datetime,
	[RateServiceRouteSuburbOverrideCreatedIdUser] bigint,
	[RateServiceRouteSuburbOverrideStatus] int,
	[IdSuburbs] bigint,
	[RateServiceRouteSuburbOverrideType] int,
	[IdZone] bigint,
	[IdRate] bigint,
	[IdRateSchedule] bigint,
	[IdRateServiceRoute] bigint
);

CREATE TABLE [RateServiceType] (
	[IdRateServiceType] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdRateServiceLevel] bigint,
	[IdRateSchedule] bigint,
	[IdRate] bigint,
	[IdClient] bigint,
	[RateServiceTypeCreatedDate] datetime,
	[RateServiceTypeCreatedIdUser] bigint,
	[RateServiceTypeTitle] varchar COLLATE NOCASE,
	[RateServiceTypeStatus] int,
	[RateServiceTypeDefault] bit,
	[RateServiceTypeDefaultCubicConversion] numeric,
	[RateServiceTypeDataFilter] varchar COLLATE NOCASE,
	[RateServiceOverrideIdRateServiceType] bigint,
	[RateServiceOverrideValueChanges] varchar COLLATE NOCASE,
	[RateServiceTypeProRataDefault] money,
	[RateServiceTypeProRataHeightDefault] money,
	[RateServiceTypeProRataXYDefault] money
);

CREATE TABLE [RateServiceTypeRow] (
	[IdRateServiceTypeRow] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdRateServiceType] bigint,
	[RateServiceTypeRowStatus] int,
	[IdItemType] bigint
);

CREATE TABLE [RateTax] (
	[IdRateTax] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[RateTaxStatus] int,
	[RateTaxCreatedDate] datetime,
	[RateTaxCreatedByIdUser] bigint,
	[RateTaxTitle] varchar COLLATE NOCASE,
	[RateTaxValue] money,
	[RateTaxStartDate] datetime,
	[RateTaxEndDate] datetime,
	[RateTaxLogicFilter] varchar COLLATE NOCASE
);

CREATE TABLE [ReportConsignmentSummaryData] (
	[IdReportSummaryData] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[ReportSummaryDate] date,
	[ReportSummaryDataType] int,
	[ReportSummaryPeriodType] int,
	[ReportSummaryKey] varchar COLLATE NOCASE,
	[ReportSummaryCustomerIdClient] bigint,
	[ReportSummaryPickupAgentIdClient] bigint,
	[ReportSummaryDeliveryAgentIdClient] bigint,
	[ReportSummaryPickupIdUser] bigint,
	[ReportSummaryDeliveryIdUser] bigint,
	[ReportSummarySrcIdZone] bigint,
	[ReportSummaryDstIdZone] bigint,
	[ReportSummaryIdItemType] bigint,
	[ReportSummaryConsignmentWeight] int,
	[ReportSummaryConsignmentQty] int,
	[ReportSummaryConsignmentCubic] money,
	[ReportSummaryPriceBaseTotal] money,
	[ReportSummaryPriceAdditionalServiceTotal] money,
	[ReportSummaryPriceLevyTotal] money,
	[ReportSummaryPriceTaxTotal] money,
	[ReportSummaryPriceGrandTotal] money,
	[ReportSummaryPriceExTaxTotal] money,
	[ReportSummaryMiscValue] money,
	[ReportSummaryMiscValue2] money,
	[ReportSummaryPricePickupBaseTotal] money,
	[ReportSummaryPricePickupAdditionalServiceTotal] money,
	[ReportSummaryPricePickupLevyTotal] money,
	[ReportSummaryPricePickupTaxTotal] money,
	[ReportSummaryPricePickupGrandTotal] money,
	[ReportSummaryPricePickupExTaxTotal] money,
	[ReportSummaryPriceDeliveryBaseTotal] money,
	[ReportSummaryPriceDeliveryAdditionalServiceTotal] money,
	[ReportSummaryPriceDeliveryLevyTotal] money,
	[ReportSummaryPriceDeliveryTaxTotal] money,
	[ReportSummaryPriceDeliveryGrandTotal] money,
	[ReportSummaryPriceDeliveryExTaxTotal] money,
	[ReportSummaryMiscValue3] money,
	[ReportSummaryMiscValueCount] int,
	[ReportSummaryMiscValue2Count] int,
	[ReportSummaryMiscValue3Count] int,
	[ReportSummaryMiscTag] varchar COLLATE NOCASE
);

CREATE TABLE [ReportConsignmentSummaryDataRow] (
	[IdReportConsignmentSummaryDataRow] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdFk] bigint,
	[IdReportConsignmentSummaryData] bigint,
	[DataMiscColumn] int
);

CREATE TABLE [ReportExportRule] (
	[IdReportExportRule] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[ReportExportRuleStatus] varchar COLLATE NOCASE,
	[ReportExportCreatedDate] datetime,
	[ReportExportCreatedIdUser] bigint,
	[ReportExportRuleName] varchar COLLATE NOCASE,
	[ReportExportParametersDto] varchar COLLATE NOCASE,
	[ReportExportFramework] varchar COLLATE NOCASE,
	[IdCloudPrinter] bigint,
	[ReportExportEmailSettingsDto] varchar COLLATE NOCASE,
	[ReportExportFtpSettingsDto] varchar COLLATE NOCASE,
	[ReportExportFileType] varchar COLLATE NOCASE,
	[ReportExportLastSentData] datetime,
	[IdClientEmailSmtpMap] bigint,
	[ReportExportNextSendData] datetime,
	[ReportExportTimetableDto] varchar COLLATE NOCASE,
	[ReportExportReportTag] varchar COLLATE NOCASE,
	[ReportExportColumnSelector] varchar COLLATE NOCASE,
	[ReportExportRuleType] int
);

CREATE TABLE [ReportTemplate] (
	[IdReportTemplate] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdFileLocation] bigint,
	[ReportTemplateType] varchar COLLATE NOCASE,
	[ReportTemplateRuleLogic] varchar COLLATE NOCASE,
	[ReportTemplateCreatedDate] datetime,
	[ReportTemplateCreatedBy] varchar COLLATE NOCASE,
	[LimitIdClient] bigint,
	[ReportTemplateEnabled] bit,
	[ReportTemplatePriority] int,
	[ReportTemplateCloudPrintSettingsDto] varchar COLLATE NOCASE,
	[ReportTemplateStatus] int,
	[ReportTemplateTitle] varchar COLLATE NOCASE,
	[ReportTemplateCreatedIdUser] bigint,
	[ReportTemplateRequiresLogo] bit,
	[ReportTemplateMetricSize] bit,
	[ReportTemplatePaperSize] varchar COLLATE NOCASE
);

CREATE TABLE [RouteTable] (
	[IdRouteTable] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[RouteTableStatus] int,
	[RouteTablePriority] int,
	[RouteTableType] int,
	[FromIdZone] bigint,
	[ToIdZone] bigint,
	[RouteCreatedDate] datetime,
	[RouteCreatedIdUser] bigint,
	[RouteTableIsDefault] bit,
	[RouteTableName] varchar COLLATE NOCASE,
	[RouteTableDisplayType] int,
	[RouteTableLimitedServiceLevel] varchar COLLATE NOCASE
);

CREATE TABLE [RouteTableLink] (
	[IdRouteTableLink] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdRouteTable] bigint,
	[RouteTableLinkPriority] int,
	[RouteTableLinkStatus] int,
	[RouteTableLinkCreatedDate] datetime,
	[RouteTableLinkCreatedIdUser] bigint,
	[LinkIdRouteTable] bigint
);

CREATE TABLE [RouteTableTimes] (
	[IdRouteTableTimes] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdRouteTable] bigint,
	[RouteTableTimeLogic] varchar COLLATE NOCASE,
	[RouteTableExpectFirstScanDays] int,
	[RouteTableExpectDeliveryDays] int,
	[RouteTableExpectDeliveryTime] datetime,
	[RouteTableExpectIncludePublicHol] bit,
	[RouteTableExpectIncludeSat] bit,
	[RouteTableExpectIncludeSun] bit,
	[RouteTableTimeStatus] int,
	[RouteTableTimeName] varchar COLLATE NOCASE,
	[RouteTableTimeCreatedDate] datetime,
	[RouteTableTimeCreatedIdUser] bigint,
	[RouteTableTimeConsignDateToUse] int,
	[RouteTableExpectFirstScanDaysReturn] int,
	[RouteTableExpectDeliveryDaysReturn] int,
	[RouteTableExpectDeliveryTimeReturn] datetime,
	[RouteTableExpectExcludeMon] bit,
	[RouteTableExpectExcludeTue] bit,
	[RouteTableExpectExcludeWed] bit,
	[RouteTableExpectExcludeThur] bit,
	[RouteTableExpectExcludeFri] bit,
	[RouteTableDisplayTransitTime] varchar COLLATE NOCASE,
	[RouteTableExpectDeliveryDaysMin] int,
	[RouteTableExpectDeliveryDaysReturnMin] int,
	[RouteTableLinehaulDaysOnly] int
);

CREATE TABLE [RouteTableTransitions] (
	[IdRouteTableTransitions] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdRouteTable] bigint,
	[RouteTableTransitionType] int,
	[RouteTableTransitionCreated] datetime,
	[RouteTableTransitionCreatedIdUser] bigint,
	[RouteTableTransitionStatus] int,
	[RouteTableTransitionPriority] int,
	[RouteTableTransitionAgentIdClient] bigint,
	[RouteTableTransitionHeadportIdZone] bigint
);

CREATE TABLE [Runsheet] (
	[IdRunsheet] INTEGER PRIMARY KEY AUTOINCREMENT,
	[RunsheetCreatedDate] datetime,
	[RunsheetCreatedIdUser] bigint,
	[IdClient] bigint,
	[RunsheetStatus] int,
	[IdUser] bigint,
	[RunsheetNumber] varchar COLLATE NOCASE,
	[AgentIdClient] bigint,
	[RunsheetMarkedNoPrint] bit,
	[RunsheetDepartDate] datetime,
	[RunsheetDepartDateIdTimeZone] bigint,
	[RunsheetFirstDropDate] datetime,
	[RunsheetFirstDropDateIdTimeZone] bigint,
	[RunsheetLastDropDateIdTimeZone] bigint,
	[RunsheetReturnDate] datetime,
	[RunsheetReturnDateIdTimeZone] bigint,
	[RunsheetLastDropDate] datetime,
	[RunsheetMemo] varchar COLLATE NOCASE,
	[RunsheetCreatedType] int
);

CREATE TABLE [RunsheetMobileLog] (
	[IdRunsheetMobileLog] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[IdUser] bigint,
	[RunsheetMobileLog] varchar COLLATE NOCASE,
	[RunsheetMobileLogComplete] bit,
	[RunsheetMobileLogCreated] datetime,
	[RunsheetMobileMarkedNotPrint] bit,
	[RunsheetMobileFailedAttempts] int
);

CREATE TABLE [RunsheetRow] (
	[IdRunsheetRow] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdRunsheet] bigint,
	[IdConsignment] bigint,
	[RunsheetRowCreatedDate] datetime,
	[RunsheetRowEnabled] bit,
	[RunsheetRowSort] int,
	[RunsheetRowGeneralNote] varchar COLLATE NOCASE
);

CREATE TABLE [SavedQueries] (
	[IdSavedQueries] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[IdUser] bigint,
	[SavedQueryName] varchar COLLATE NOCASE,
	[SavedQueryCreatedDate] datetime,
	[SavedQueryStatus] int,
	[SavedQuery] varchar COLLATE NOCASE,
	[SavedQueryType] int,
	[SavedQueryReportType] varchar COLLATE NOCASE
);

CREATE TABLE [ScanEvent] (
	[IdScanEvent] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdDevice] bigint,
	[ScanDate] datetime,
	[ScanValue] varchar COLLATE NOCASE,
	[ScanStatus] varchar COLLATE NOCASE,
	[IdUser] bigint,
	[IdClient] bigint,
	[IdConsignment] bigint,
	[ScanType] varchar COLLATE NOCASE,
	[ScanEventCreatedDate] datetime,
	[ScanIndexFound] int,
	[ScanPostcodeFound] varchar COLLATE NOCASE,
	[ScanLocation] varchar COLLATE NOCASE,
	[ScanEventUnknownExportCheck1Complete] bit,
	[ScanEventUnknownExportCheck2Complete] bit,
	[ScanEventUnknownExportCheck3Complete] bit,
	[ScanEventUnknownExportCheck4Complete] bit,
	[ScanEventReplicateStatus] int,
	[ScanEventByUsername] varchar COLLATE NOCASE,
	[ScanEventLocation2] varchar COLLATE NOCASE,
	[IdVehicle] bigint,
	[VehicleName] varchar COLLATE NOCASE,
	[ScanEventTag] varchar COLLATE NOCASE,
	[ScanDateIdTimeZone] bigint,
	[ScanEventInternalImport] bit,
	[ScanEventUserComment] varchar COLLATE NOCASE,
	[ScanEventIdFileLocation] bigint,
	[ScanEventWeightCheckDescription] varchar COLLATE NOCASE,
	[ScanEventWeightCheckLength] money,
	[ScanEventWeightCheckWidth] money,
	[ScanEventWeightCheckHeight] money,
	[ScanEventWeightCheckUom] varchar COLLATE NOCASE,
	[ScanEventLengthCheckUom] varchar COLLATE NOCASE,
	[ScanEventEquipmentJson] varchar COLLATE NOCASE,
	[ScanEventWeight] int,
	[ScanEventIdImportRule] bigint,
	[ScanEventApiImportTag] varchar COLLATE NOCASE,
	[ScanEventQrCode] varchar COLLATE NOCASE,
	[ScanAgentIdClient] bigint,
	[IdConsignmentItem] bigint,
	[IdConsignmentRowSummary] bigint,
	[ScanBinLocation] varchar COLLATE NOCASE
);

CREATE TABLE [ScanMappingRule] (
	[IdScanMappingRule] INTEGER PRIMARY KEY AUTOINCREMENT,
	[LimitCustomerName] varchar COLLATE NOCASE,
	[LimitSenderName] varchar COLLATE NOCASE,
	[ScanMappingRule] varchar COLLATE NOCASE,
	[ScanMappingRuleEnabled] bit,
	[LimitIdClient] bigint,
	[ScanMappingCrc] varchar COLLATE NOCASE,
	[ScanQrCode] bit,
	[ScanQrCodeIdImportRule] bigint,
	[ScanQrCodeCreateTypeIfNoExist] int
);

CREATE TABLE [ScanName] (
	[IdScanName] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[ScanSystemName] varchar COLLATE NOCASE,
	[ScanOverrideName] varchar COLLATE NOCASE,
	[ScanNameEnabled] bit,
	[ScanNameCrc] varchar COLLATE NOCASE,
	[ScanNameAka] varchar COLLATE NOCASE,
	[ScanTagLimited] varchar COLLATE NOCASE,
	[ScanHide3rdParties] bit,
	[ScanAllowBulkActStaff] bit,
	[ScanAllowBulkActCustomer] bit,
	[ScanAllowBulkActAgent] bit,
	[ScanNamePublicName] varchar COLLATE NOCASE
);

CREATE TABLE [ScheduleEvent] (
	[IdScheduleEvent] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[ScheduleEventTimetableDto] varchar COLLATE NOCASE,
	[ScheduleEventTable] int,
	[ScheduleEventFkId] bigint,
	[ScheduleEventStatus] int,
	[ScheduleEventCreatedDate] datetime,
	[ScheduleEventCreatedIdUser] bigint,
	[ScheduleEventNextRunTime] datetime,
	[ScheduleEventOtherInfo] varchar COLLATE NOCASE
);

CREATE TABLE [ScheduleEventTrigger] (
	[IdScheduleEventTrigger] INTEGER PRIMARY KEY AUTOINCREMENT,
	[ScheduleEventTriggerCreatedDate] datetime,
	[IdScheduleEvent] bigint,
	[ScheduleEventTriggerCount] int,
	[ScheduleEventErrorNotes] varchar COLLATE NOCASE
);

CREATE TABLE [ScheduleEventTriggerData] (
	[IdScheduleEventTriggerData] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdScheduleEventTrigger] bigint,
	[ScheduleEventTable] int,
	[ScheduleEventFkId] bigint,
	[IdScheduleEvent] bigint,
	[IdClient] bigint
);

CREATE TABLE [SecurityControl] (
	[IdSecurityControl] INTEGER PRIMARY KEY AUTOINCREMENT,
	[SecurityControlType] int,
	[SecurityControlName] varchar COLLATE NOCASE,
	[SecurityControlGroupName] varchar COLLATE NOCASE
);

CREATE TABLE [SecurityImpersonate] (
	[IdSecurityImpersonate] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdUser] bigint,
	[ImpersonateIdSecurityRole] bigint,
	[ImpersonateIdUserClient] bigint
);

CREATE TABLE [SecurityRole] (
	[IdSecurityRole] INTEGER PRIMARY KEY AUTOINCREMENT,
	[SecurityRoleName] varchar COLLATE NOCASE,
	[SecurityRoleCreatedDate] datetime,
	[SecurityRoleCreatedIdUser] bigint,
	[IdClient] bigint,
	[SecurityRoleDefaultSecurityValue] int,
	[SecurityRoleEnabled] bit,
	[SecurityRowDefaultMenuSecurityValue] int
);

CREATE TABLE [SecurityValue] (
	[IdSecurityValue] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdSecurityControl] bigint,
	[SecurityValue] int,
	[IdUserClient] bigint,
	[IdSecurityRole] bigint,
	[SecurityValueEnabled] bit
);

CREATE TABLE [ServerNode] (
	[IdServerNode] INTEGER PRIMARY KEY AUTOINCREMENT,
	[ServerNodeName] varchar COLLATE NOCASE,
	[ServerNodeIp] varchar COLLATE NOCASE,
	[ServerNodeStatus] int,
	[ServerNodeHaProxyPendingState] varchar COLLATE NOCASE,
	[ServerInternalNameOnly] varchar COLLATE NOCASE,
	[ServerNodeHaProxyCurrentState] varchar COLLATE NOCASE,
	[ServerNodeLastResourceCheck] datetime,
	[ServerNodeLastCpuRead] varchar COLLATE NOCASE,
	[ServerNodeLastMemoryRead] varchar COLLATE NOCASE,
	[ServerNodeCurrentSessionCount] int,
	[ServerNodeHaProxyCurrentState2] varchar COLLATE NOCASE,
	[ServerNodeCurrentSessionCount2] int
);

CREATE TABLE [ServerNodeAction] (
	[IdServerNodeAction] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdServerNode] bigint,
	[ServerNodeActionDate] datetime,
	[ServerNodeActionName] varchar COLLATE NOCASE
);

CREATE TABLE [Services] (
	[IdServices] INTEGER PRIMARY KEY AUTOINCREMENT,
	[ServiceName] varchar COLLATE NOCASE,
	[ServiceDescription] varchar COLLATE NOCASE,
	[ServicesCreatedDateTime] datetime,
	[ServicesNextRunDateTime] datetime,
	[ServicesLastRunDateTime] datetime,
	[ServiceStatus] varchar COLLATE NOCASE,
	[ServicesHeartBeatDateTime] datetime,
	[ServicePriority] int,
	[ServiceRunOnServer] varchar COLLATE NOCASE
);

CREATE TABLE [ServicesLog] (
	[IdServicesLog] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdServices] bigint,
	[ServicesLogCreatedDateTime] datetime,
	[ServicesLogStartTime] datetime,
	[ServicesLogWorkerCount] int,
	[ServicesLogExecutionTimeSecs] int,
	[ServicesLogExtraNotes] varchar COLLATE NOCASE,
	[ServicesLogCompleted] bit,
	[ServiceLogExecutedByServicePriority] int
);

CREATE TABLE [ServicesSchedules] (
	[IdServicesSchedules] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdServices] bigint,
	[ServicesScheduleDay] varchar COLLATE NOCASE,
	[ServicesScheduleStartTime] int,
	[ServicesScheduleEndTime] int,
	[ServicesScheduleInterval] int
);

CREATE TABLE [SmsSent] (
	[IdSmsSent] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[SmsSentStatus] int,
	[SmsSentCreatedDate] datetime,
	[SmsSentCreatedIdUser] bigint,
	[SmsSentBody] varchar COLLATE NOCASE,
	[SmsSentPhone] varchar COLLATE NOCASE,
	[SmsProvider] int,
	[SmsProviderCost] money,
	[SmsClientCharged] money,
	[SmsTableLinkType] int,
	[SmsTableLinkFkId] bigint,
	[SmsProviderId] varchar COLLATE NOCASE,
	[SmsUnitsCharged] money,
	[SmsSentTime] datetime,
	[SmsAckTime] datetime,
	[SmsLinkViewCount] int,
	[SmsSentBodyCrc] varchar COLLATE NOCASE,
	[SmsNoCharge] bit
);

CREATE TABLE [SmsSentLog] (
	[IdSmsSentLog] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdSmsSent] bigint,
	[SmsSentLogCreatedDate] datetime,
	[SmsSentLogNote] varchar COLLATE NOCASE,
	[SmsSentLogIpAddress] varchar COLLATE NOCASE
);

CREATE TABLE [StatusChanges] (
	[IdStatusChanges] INTEGER PRIMARY KEY AUTOINCREMENT,
	[StatusChangePK] bigint,
	[StatusChangeTable] varchar COLLATE NOCASE,
	[StatusChangeDateTime] datetime,
	[StatusChangeFieldName] varchar COLLATE NOCASE,
	[StatusChangeOldValue] varchar COLLATE NOCASE,
	[StatusChangeNewValue] varchar COLLATE NOCASE,
	[StatusChangeCreatedByIdUser] bigint,
	[StatusChangeCreateIdClient] bigint
);

CREATE TABLE [StockServiceItem] (
	[IdStockServiceItem] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[StockServiceItemCreatedDate] datetime,
	[StockServiceItemCreatedIdUser] bigint,
	[StockItemWeightUom] varchar COLLATE NOCASE,
	[StockItemLengthUom] varchar COLLATE NOCASE,
	[StockServiceName] varchar COLLATE NOCASE,
	[StockServiceDescription] varchar COLLATE NOCASE,
	[StockServiceItemStatus] int,
	[StockServiceCode] varchar COLLATE NOCASE,
	[CustomerIdClient] bigint,
	[StockItemBrand] varchar COLLATE NOCASE,
	[StockItemYearOfManufacture] int,
	[StockCaseLength] money,
	[StockCaseWidth] money,
	[StockCaseHeight] money,
	[StockCaseWeight] money,
	[StockUnitsPerCase] int,
	[StockUnitsTitle] varchar COLLATE NOCASE,
	[StockServiceType] int,
	[StockCasePerBin] int,
	[StockIdDangerousGoods] bigint,
	[StockItemSearchField] varchar COLLATE NOCASE,
	[StockServiceItemCrc] varchar COLLATE NOCASE,
	[StockServiceAlternateCode] varchar COLLATE NOCASE,
	[StockBinWidth] money,
	[StockBinHeight] money,
	[StockBinLength] money,
	[StockBinWeight] money,
	[StockBinFreightDescription] varchar COLLATE NOCASE,
	[StockCaseFreightDescription] varchar COLLATE NOCASE,
	[StockUnitFreightDescription] varchar COLLATE NOCASE,
	[StockPickBinSequence] int,
	[StockUnitBarcode] varchar COLLATE NOCASE,
	[StockCaseTitle] varchar COLLATE NOCASE,
	[StockBinTitle] varchar COLLATE NOCASE
);

CREATE TABLE [StockServiceItemMap] (
	[IdStockServiceItemMap] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[IdStockServiceItem] bigint,
	[AgentIdClient] bigint,
	[CustomerIdClient] bigint,
	[StockServiceItemMapStatus] int
);

CREATE TABLE [SuburbOverride] (
	[IdSuburbOverride] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[IdSuburb] bigint,
	[SuburbText] varchar COLLATE NOCASE,
	[PostcodeText] varchar COLLATE NOCASE,
	[StateText] varchar COLLATE NOCASE,
	[SuburbOverrideStatus] int,
	[SuburbOverrideCreated] datetime,
	[SuburbOverrideIdUser] bigint
);

CREATE TABLE [Suburbs] (
	[IdSuburb] INTEGER PRIMARY KEY AUTOINCREMENT,
	[Suburb] varchar COLLATE NOCASE,
	[Postcode] varchar COLLATE NOCASE,
	[State] varchar COLLATE NOCASE,
	[IdCountry] bigint,
	[LimitIdClient] bigint,
	[SuburbLat] varchar COLLATE NOCASE,
	[suburbLong] varchar COLLATE NOCASE,
	[SuburbLatLongSet] bit,
	[SuburbActive] bit
);

CREATE TABLE [SystemWideSettings] (
	[IdSystemWideSettings] INTEGER PRIMARY KEY AUTOINCREMENT,
	[SystemWideSettingName] varchar COLLATE NOCASE,
	[SystemWideSetting] varchar COLLATE NOCASE,
	[SystemWideSettingUiGroupName] varchar COLLATE NOCASE
);

CREATE TABLE [TempTable] (
	[IdTempTable] INTEGER PRIMARY KEY AUTOINCREMENT,
	[TempTableGroup] bigint,
	[TempTableFkId] bigint,
	[TempTableCreatedDate] datetime,
	[TempTableIdUser] bigint,
	[TempTableVar1] varchar COLLATE NOCASE,
	[TempTableVar2] varchar COLLATE NOCASE,
	[TempTableVar3] varchar COLLATE NOCASE,
	[TempTableVar4] varchar COLLATE NOCASE,
	[TempTableVar5] varchar COLLATE NOCASE,
	[TempTableVar11] money,
	[TempTableVar12] money,
	[TempTableVar13] money,
	[TempTableVar14] money,
	[TempTableVar15] money,
	[TempTableVar16] money,
	[TempTableVar17] money,
	[TempTableVar18] money,
	[TempTableVar19] money,
	[TempTableVar20] money,
	[TempTableVar21] money,
	[TempTableVar22] money,
	[TempTableVar23] money,
	[TempTableVar24] money,
	[TempTableVar25] money,
	[TempTableVar6] varchar COLLATE NOCASE,
	[TempTableVar7] varchar COLLATE NOCASE,
	[TempTableVar8] varchar COLLATE NOCASE,
	[TempTableVar9] varchar COLLATE NOCASE,
	[TempTableVar10] varchar COLLATE NOCASE,
	[TempTableVar30] varchar COLLATE NOCASE,
	[TempTableVar31] varchar COLLATE NOCASE,
	[TempTableVar32] varchar COLLATE NOCASE,
	[TempTableVar33] varchar COLLATE NOCASE,
	[TempTableVar34] varchar COLLATE NOCASE,
	[TempTableVar35] varchar COLLATE NOCASE,
	[TempTableVarFkId] bigint,
	[TempTableVar36] money,
	[TempTableVar37] money,
	[TempTableVar38] money,
	[TempTableVar39] money,
	[TempTableVar40] money
);

CREATE TABLE [Testimonial] (
	[IdTestimonial] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[ClientUrl] varchar COLLATE NOCASE,
	[ClientLogoIdFileLocation] bigint,
	[ClientTestimonialText] varchar COLLATE NOCASE,
	[ClientTestimonialActive] bit
);

CREATE TABLE [TimeZone] (
	[IdTimeZone] INTEGER PRIMARY KEY AUTOINCREMENT,
	[TimeZone] varchar COLLATE NOCASE
);

CREATE TABLE [Trace] (
	[IdTrace] INTEGER PRIMARY KEY AUTOINCREMENT,
	[TraceCreatedDateTime] datetime,
	[TraceValue] varchar COLLATE NOCASE,
	[TraceStackTrace] varchar COLLATE NOCASE
);

CREATE TABLE [User] (
	[IdUser] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdUserAsp] varchar COLLATE NOCASE,
	[UserEmailAddress] varchar COLLATE NOCASE,
	[UserFirstName] varchar COLLATE NOCASE,
	[UserLastName] varchar COLLATE NOCASE,
	[UserMobileNumber] varchar COLLATE NOCASE,
	[UserCreatedDate] datetime,
	[UserLastLogin] datetime,
	[UserLastActivity] datetime,
	[UserStatus] int,
	[UserLastIdClient] bigint,
	[UserCrc] varchar COLLATE NOCASE,
	[UserShortName] varchar COLLATE NOCASE,
	[UserLastKnownLat] varchar COLLATE NOCASE,
	[UserLastKnownLong] varchar COLLATE NOCASE,
	[UserLastKnownLocationTime] datetime,
	[UserLastKnownLocationCrc] varchar COLLATE NOCASE,
	[UserCurrentIdZone] bigint,
	[UserTimeZone] varchar COLLATE NOCASE,
	[UserItSupportOnly] bit,
	[UserLastLoginUrl] varchar COLLATE NOCASE,
	[UserEmployeeCode] varchar COLLATE NOCASE,
	[UserChatGroups] varchar COLLATE NOCASE,
	[UserTermsOfServiceAcceptance] datetime,
	[UserTermsOfServiceInfo] varchar COLLATE NOCASE,
	[GoogleTwoFactorEnabled] bit,
	[GoogleTwoFactorSecretKey] varchar COLLATE NOCASE,
	[GoogleTwoFactorRequired] bit,
	[UserTogglId] int,
	[UserBiCrc] varchar COLLATE NOCASE,
	[UserForceArchiveDatabaseGroup] int,
	[PlivoEndpoint] varchar COLLATE NOCASE,
	[DuoUserName] varchar COLLATE NOCASE,
	[DuoTxnId] varchar COLLATE NOCASE,
	[UserLastKnownIdVehicle] bigint,
	[UserForcePwdReset] bit
);

CREATE TABLE [UserClient] (
	[IdUserClient] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdUser] bigint,
	[IdClient] bigint,
	[Status] int,
	[UserClientCreatedDate] datetime,
	[UserClientCreatedBy] varchar COLLATE NOCASE,
	[UserClientMobileEnabled] bit,
	[UserClientAllowMobileAssignment] bit,
	[UserClientAllowMobileLocationCheck] bit,
	[UserClientMobileHeadportToAllocate] varchar COLLATE NOCASE,
	[UserClientMobileHeadportToTrack] varchar COLLATE NOCASE,
	[UserClientSecurityImpersonateEnable] bit,
	[UserClientSecuritySettingMode] bit,
	[UserBasedHeadportIdZone] bigint,
	[UserBasedHeadportIdZoneServerSet] datetime,
	[UserEquipmentControlEnabledInWeek] bit,
	[UserVehicleMonitorControlEnabledInWeek] bit,
	[UserClientSettingsDto] varchar COLLATE NOCASE,
	[UserRouteOptimizationEnabledInWeek] bit,
	[UserClientCustomerServiceEnabled] bit,
	[UserClientAutoLoginKey] varchar COLLATE NOCASE,
	[UserClientAutoLoginWanIP] varchar COLLATE NOCASE,
	[UserClientAutoLoginDefaultPage] varchar COLLATE NOCASE,
	[UserClientBiCrc] varchar COLLATE NOCASE,
	[UserClientIgnoreSalesManagerLimits] bit,
	[UserClientActiveChatGroups] varchar COLLATE NOCASE,
	[SupervisorIdUser] bigint,
	[UserClientMemo] varchar COLLATE NOCASE
);

CREATE TABLE [UserClientMapRequest] (
	[IdUserClientMapRequests] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdUser] bigint,
	[IdClient] bigint,
	[UserClientMapRequestCreatedDate] datetime,
	[UserClientMapRequestStatus] int,
	[UserClientMapRequestComment] varchar COLLATE NOCASE,
	[UserClientMapResponseComment] varchar COLLATE NOCASE,
	[UserClientMapResponseBy] varchar COLLATE NOCASE,
	[UserClientMapResponseDate] datetime
);

CREATE TABLE [UserClientRole] (
	[IdUserClientRole] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdUserClient] bigint,
	[UserClientRoleStatus] int,
	[IdSecurityRole] bigint,
	[UserClientRoleCreatedDate] datetime,
	[UserClientRoleCreatedIdUser] bigint
);

CREATE TABLE [UserDailySummary] (
	[IdUserDailySummary] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdUser] bigint,
	[UserDailySummaryReportDate] date,
	[UserDailySummaryCreatedDate] datetime,
	[UserStartTime] datetime,
	[UserEndTime] datetime,
	[UserConsignmentCount] int,
	[UserDailySummaryStatus] int,
	[UserConsignmentTotalWeight] money,
	[UserConsignmentTotalCubic] money,
	[UserUniquePickupDropLocations] int,
	[UserTravelDistance] int,
	[UserFirstPickupDropTime] datetime,
	[UserLastPickupDropTime] datetime,
	[UserFirstLoadVehicleTime] datetime,
	[UserTotalDriveTimeMinutes] int,
	[UserTotalStopTimeBetweenDropsMinutes] int,
	[UserStartTimeType] int,
	[UserEndTimeType] int,
	[UserDropCountPerDistance] money,
	[UserDropCountPerHour] money,
	[UserLastActivityTime] datetime,
	[UserLastActivityType] int,
	[UserAveragePickupDropTimeMinutes] money,
	[IdClient] bigint,
	[UserLastLoadVehicleTime] datetime,
	[UserPickupDeliveryStopTimeMinutes] int,
	[UserFullName] varchar COLLATE NOCASE,
	[UserFirstLoadVehicleTime2] datetime,
	[UserFirstLoadVehicleTime3] datetime,
	[UserReturnDepotTime] datetime,
	[UserReturnDepotTime2] datetime,
	[UserReturnDepotTime3] datetime,
	[UserLastReturnDepotTime] datetime,
	[UserLeaveDepotTime] datetime,
	[UserLeaveDepotTime2] datetime,
	[UserLeaveDepotTime3] datetime,
	[UserLastLeaveDepotTime] datetime,
	[UserLeaveDepotTimeGeoFence] datetime,
	[UserLeaveDepotTimeGeoFence2] datetime,
	[UserLeaveDepotTimeGeoFence3] datetime,
	[UserReturnDepotTimeGeoFence] datetime,
	[UserReturnDepotTimeGeoFence2] datetime,
	[UserReturnDepotTimeGeoFence3] datetime,
	[UserDailySummaryCrc] varchar COLLATE NOCASE,
	[UserFirstPickupTime] datetime
);

CREATE TABLE [UserPasswordReset] (
	[IdUserPasswordReset] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdUser] bigint,
	[UserPasswordResetDate] datetime,
	[UserPasswordCode] varchar COLLATE NOCASE,
	[UserPasswordActivated] bit,
	[UserEmailUsed] varchar COLLATE NOCASE
);

CREATE TABLE [UserSetting] (
	[IdUserSetting] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdUser] bigint,
	[UserSettingName] varchar COLLATE NOCASE,
	[UserSetting] varchar COLLATE NOCASE,
	[UserSettingUiGroupName] varchar COLLATE NOCASE
);

CREATE TABLE [UserWorkloadLink] (
	[IdUserWorkloadLink] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[IdUser] bigint,
	[GiveToIdUser] bigint,
	[UserWorkLoadLinkStatus] int,
	[UserWorkLoadCreatedDate] datetime,
	[UserWorkLoadCreatedIdUser] bigint,
	[UserWorkLoadLinkEndDate] datetime,
	[UserWorkLoadLinkType] int,
	[UserWorkLoadEffectiveDate] datetime,
	[UserWorkLoadExpireDate] datetime
);

CREATE TABLE [Vehicle] (
	[IdVehicleInfo] INTEGER PRIMARY KEY AUTOINCREMENT,
	[VehicleStatus] int,
	[VehicleCreatedDate] datetime,
	[VehicleCreatedIdUser] bigint,
	[VehicleName] varchar COLLATE NOCASE,
	[IdClient] bigint,
	[VehicleAka] varchar COLLATE NOCASE,
	[VehicleRego] varchar COLLATE NOCASE,
	[VehicleCrc] varchar COLLATE NOCASE,
	[VehicleTypeTag] varchar COLLATE NOCASE,
	[VehicleCurrentIdDevice] bigint,
	[VehicleCurrentLat] varchar COLLATE NOCASE,
	[VehicleCurrentLong] varchar COLLATE NOCASE,
	[VehicleCurrentLatLngSetTime] datetime,
	[VehicleCurrentLatLngAccuracy] money,
	[VehicleCurrentLatLngAltitude] money,
	[VehicleCurrentLatLngBearing] money,
	[VehicleCurrentLatLngSpeed] money,
	[VehicleCurrentIdUser] bigint,
	[VehicleLatLngDisplayName] varchar COLLATE NOCASE,
	[VehicleMapIcon] int,
	[VehicleLimitTo] int,
	[VehicleIsCompanyOwned] bit,
	[VehicleImageIdFileLocation] bigint,
	[VehicleLastServiced] datetime,
	[VehicleLastWorkPerformed] datetime,
	[VehicleDateOfManf] varchar COLLATE NOCASE,
	[VehicleMake] varchar COLLATE NOCASE,
	[VehicleModel] varchar COLLATE NOCASE,
	[VehicleSerial] varchar COLLATE NOCASE,
	[VehicleVin] varchar COLLATE NOCASE,
	[VehiclePurchaseDate] datetime,
	[VehicleLastServiceOdometer] varchar COLLATE NOCASE,
	[VehicleBaseIdZone] bigint,
	[VehicleAssestNumber] varchar COLLATE NOCASE,
	[VehicleServiceIntervalMonths] int,
	[VehicleServiceIntervalDistance] int,
	[VehicleCurrentOdometer] varchar COLLATE NOCASE,
	[VehicleCurrentOdometerReadingDate] datetime,
	[VehicleNextServiceDate] datetime,
	[VehicleNextServiceDistance] int,
	[VehiclePurchasedOdometer] varchar COLLATE NOCASE,
	[VehicleFuelCostPerDistanceTotal] money,
	[VehicleFuelCostPerDistance3Mths] money,
	[VehicleMaintCostPerDistance] money,
	[VehicleMaintCostTotal] money,
	[VehicleFuelCostTotal] money,
	[VehicleCostTotal] money,
	[VehicleCostPerDistance] money,
	[VehicleFuelConsumption3mths] money,
	[VehicleFuelConsumptionTotal] money,
	[VehicleStatsCalReq] bit,
	[VehicleRegoDue] datetime,
	[VehicleLinehaulConDescriptionFor1Vehicle] varchar COLLATE NOCASE,
	[VehicleLinehaulConDescriptionFor2Vehicle] varchar COLLATE NOCASE,
	[VehicleLinehaulConDescriptionFor3Vehicle] varchar COLLATE NOCASE,
	[VehicleAgentIdClient] bigint,
	[VehicleMemo] varchar COLLATE NOCASE,
	[VehicleRunsheetHourlyRate] money,
	[VehicleNotToBeUsed] bit,
	[VehicleTypesTowable] varchar COLLATE NOCASE,
	[VehicleRegoStateProvince] varchar COLLATE NOCASE,
	[VehicleCrcBi] varchar COLLATE NOCASE,
	[VehicleGvm] varchar COLLATE NOCASE
);

CREATE TABLE [VehicleAlertComms] (
	[IdVehicleAlertComms] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdVehicleAlerts] bigint,
	[VehicleAlertCommsStatus] int,
	[VehicleAlertCommsCreatedDate] datetime,
	[IdEmailSent] bigint
);

CREATE TABLE [VehicleAlerts] (
	[IdVehicleAlerts] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdVehicle] bigint,
	[VehicleAlertType] int,
	[VehicleAlertCreatedDate] datetime,
	[VehicleAlertCreatedIdUser] bigint,
	[VehicleAlertTitle] varchar COLLATE NOCASE,
	[VehicleAlertAdditionalNumber] varchar COLLATE NOCASE,
	[VehicleAlertStatus] int,
	[VehicleAlertDaysBefore] int,
	[VehicleAlertDefaultEmail] varchar COLLATE NOCASE,
	[VehicleAlertNotes] varchar COLLATE NOCASE,
	[VehicleAlertDueDate] datetime
);

CREATE TABLE [VehicleFileLinks] (
	[IdVehicleFileLinks] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdVehicle] bigint,
	[IdFileLocation] bigint,
	[VehicleFileLinkTitle] varchar COLLATE NOCASE,
	[VehicleFileLinkNotes] varchar COLLATE NOCASE,
	[VehicleFileLinkCreatedDate] datetime,
	[VehicleFileLinkCreatedIdUser] bigint,
	[VehicleFileLinkStatus] int
);

CREATE TABLE [VehicleFuel] (
	[IdVehicleFuel] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdVehicle] bigint,
	[VehicleFuelCreatedDate] datetime,
	[VehicleFuelCreatedIdUser] bigint,
	[VehicleFuelDate] date,
	[VehicleFuelOdometer] varchar COLLATE NOCASE,
	[VehicleFuelRate] money,
	[VehicleFuelCost] money,
	[VehicleFuelVolume] money,
	[VehicleFuelStatus] int
);

CREATE TABLE [VehicleFuelEntry] (
	[IdVehicleFuelEntry] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[FuelDayOfMonth] varchar COLLATE NOCASE,
	[VehicleTitle] varchar COLLATE NOCASE,
	[VehicleOdometer] varchar COLLATE NOCASE,
	[FuelRate] varchar COLLATE NOCASE,
	[FuelVolume] varchar COLLATE NOCASE,
	[FuelCost] varchar COLLATE NOCASE,
	[ValidationResult] varchar COLLATE NOCASE,
	[ValidationWarningOnly] varchar COLLATE NOCASE,
	[IdVehicle] bigint,
	[VehOdometerChecksOnly] int,
	[VehDayOfMonthChecksOnly] int
);

CREATE TABLE [VehicleHeadport] (
	[IdVehicleHeadport] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdVehicle] bigint,
	[IdClient] bigint,
	[VehicleHeadportStatus] int,
	[IdZone] bigint
);

CREATE TABLE [VehicleLoginHistory] (
	[IdVehicleLoginHistory] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdDevice] bigint,
	[IdUser] bigint,
	[VehicleLoginHistoryDateTime] datetime,
	[VehicleLoginHistoryLat] varchar COLLATE NOCASE,
	[VehicleLoginHistoryLong] varchar COLLATE NOCASE,
	[VehicleLoginHistoryStatus] int,
	[IdClient] bigint,
	[IdVehicle] bigint
);

CREATE TABLE [VehicleMaintenance] (
	[IdVehicleMaintenance] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdVehicle] bigint,
	[VehicleMaintenanceDateTime] datetime,
	[VehicleMaintenanceStatus] int,
	[VehicleMaintenanceCreatedIdUser] bigint,
	[VehicleMaintenanceOdometer] varchar COLLATE NOCASE,
	[VehicleMaintenanceType] int,
	[VehicleMaintenanceDescription] varchar COLLATE NOCASE,
	[VehicleMaintenanceLabourHours] money,
	[VehicleMaintenanceLabourCost] money,
	[VehicleMaintenanceMiscCost] money,
	[VehicleMaintenancePartsCost] money,
	[VehicleMaintenanceTaxCost] money,
	[VehicleMaintenanceTotalCost] money,
	[VehiclemaintenanceCreatedDate] datetime,
	[VehicleMaintenanceAdditionalNotes] varchar COLLATE NOCASE,
	[VehicleMaintenanceLabourHourlyRate] money
);

CREATE TABLE [VehicleMaintenanceFiles] (
	[IdVehicleMaintenanceFiles] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdVehicleMaintenance] bigint,
	[IdFileLocation] bigint,
	[VehicleMaintenanceFileTitle] varchar COLLATE NOCASE,
	[VehicleMaintenanceFileNotes] varchar COLLATE NOCASE,
	[VehicleMaintenanceFileCreatedDate] datetime,
	[VehicleMaintenanceFileCreatedIdUser] bigint,
	[VehicleMaintenanceFileStatus] int
);

CREATE TABLE [VehicleMaintenanceParts] (
	[IdVehicleMaintenanceParts] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdVehicleMaintenance] bigint,
	[VehicleMaintenancePartsCreatedDate] datetime,
	[VehicleMaintenancePartsCreatedIdUser] bigint,
	[VehicleMaintenancePartsCostExTax] money,
	[VehicleMaintenancePartsTax] money,
	[VehicleMaintenancePartsTotal] money,
	[VehicleMaintenancePartsTitle] varchar COLLATE NOCASE,
	[VehicleMaintenancePartsDescription] varchar COLLATE NOCASE,
	[VehicleMaintenancePartsStatus] int,
	[IdVehicleMaintenancePartsCategory] bigint,
	[IdClient] bigint
);

CREATE TABLE [VehicleMaintenancePartsCategory] (
	[IdVehicleMaintenancePartsCategory] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[VehicleMaintenancePartsCategoryTitle] varchar COLLATE NOCASE,
	[VehicleMaintenancePartsCategoryGroup] int,
	[VehicleMaintenancePartsCategoryStatus] int
);

CREATE TABLE [VehicleNotes] (
	[IdVehicleNotes] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdVehicle] bigint,
	[VehicleNoteDate] datetime,
	[VehicleNoteIdUser] bigint,
	[VehicleNoteStatus] int,
	[VehicleNoteType] int,
	[VehicleNoteComment] varchar COLLATE NOCASE,
	[VehicleNoteTag] varchar COLLATE NOCASE,
	[VehicleNoteIdTimeZone] bigint
);

CREATE TABLE [VersionControl] (
	[IdVersionControl] INTEGER PRIMARY KEY AUTOINCREMENT,
	[VersionNumber] varchar COLLATE NOCASE,
	[VersionCreatedDate] datetime,
	[VersionCreatedIdUser] bigint,
	[VersionControlStatus] int,
	[VersionControlSummary] varchar COLLATE NOCASE,
	[VersionControlDetail] varchar COLLATE NOCASE,
	[VersionReleaseDate] datetime,
	[VersionControlShortSummary] varchar COLLATE NOCASE
);

CREATE TABLE [Warehouse] (
	[IdWarehouse] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[WarehouseStatus] int,
	[WarehouseCreatedDate] datetime,
	[WarehouseCreatedBy] bigint,
	[WarehouseTitle] varchar COLLATE NOCASE,
	[WarehouseAka] varchar COLLATE NOCASE,
	[IdVehicle] bigint,
	[IdZone] bigint,
	[WarehouseAisleList] varchar COLLATE NOCASE,
	[WarehouseMaxHeight] int,
	[WarehouseMaxPosition] int,
	[WarehouseIsDefault] bit,
	[WarehouseDefaultIdWarehouseBinType] bigint
);

CREATE TABLE [WarehouseBin] (
	[IdWarehouseBin] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[IdWarehouse] bigint,
	[WarehouseBinCreatedDate] datetime,
	[WarehouseBinCreatedBy] bigint,
	[WarehouseBinAisle] varchar COLLATE NOCASE,
	[WarehouseBinPosition] int,
	[WarehouseBinHeight] int,
	[WarehouseBinTitle] varchar COLLATE NOCASE,
	[WarehouseBinStatus] int,
	[IdWarehouseBinType] bigint,
	[WarehouseBinAutoCreated] bit,
	[WarehouseBinCode] varchar COLLATE NOCASE,
	[IdWarehouseZone] bigint,
	[WarehouseBinOriginalTitle] varchar COLLATE NOCASE
);

CREATE TABLE [WarehouseBinType] (
	[IdWarehouseBinType] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[WarehouseBinTypeMaxWeight] money,
	[WarehouseBinTypeMaxVolume] money,
	[WarehouseBinTypeMaxQty] money,
	[WarehouseBinTypeLength] money,
	[WarehouseBinTypeWidth] money,
	[WarehouseBinTypeHeight] money,
	[WarehouseBinTypeName] varchar COLLATE NOCASE,
	[IdWarehouse] bigint,
	[WarehouseBinTypeStatus] int,
	[WarehouseBinTypeCreatedDate] datetime,
	[WarehouseBinTypeCreatedByIdUser] bigint
);

CREATE TABLE [WarehouseInboundBatch] (
	[IdWarehouseInboundBatch] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[IdWarehouse] bigint,
	[WarehouseInboundBatchStatus] int,
	[WarehouseInboundBatchCreatedIdUser] bigint,
	[WarehouseInboundBatchCreatedDate] datetime,
	[IdStockServiceItem] bigint,
	[InboundSerialNumber] varchar COLLATE NOCASE,
	[InboundTotalQuantity] money,
	[InboundDateOfManufacture] datetime,
	[InboundArrivalDate] datetime,
	[InboundExpireDate] datetime,
	[InboundLotNumber] varchar COLLATE NOCASE
);

CREATE TABLE [WarehouseInboundBatchSub] (
	[IdWarehouseInboundBatchSub] INTEGER PRIMARY KEY AUTOINCREMENT,
	[WarehouseBatchSubBarcode] varchar COLLATE NOCASE,
	[IdWarehouseInboundBatch] bigint,
	[WarehouseBatchSubOriginalQuantity] money
);

CREATE TABLE [WarehouseStock] (
	[IdWarehouseStock] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[IdWarehouse] bigint,
	[IdStockServiceItem] bigint,
	[WarehouseStockStatus] int,
	[WarehouseStockCreatedDate] datetime,
	[WarehouseStockCreatedByIdUser] bigint,
	[WarehouseStockOnShelfQty] money,
	[WarehouseStockCommitedQty] money,
	[WarehouseStockOnHoldQty] money,
	[WarehouseStockOnOrderQty] money
);

CREATE TABLE [WarehouseStockBin] (
	[IdWarehouseStockBin] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdWarehouseBin] bigint,
	[IdClient] bigint,
	[IdStockServiceItem] bigint,
	[IdWarehouseInboundBatchSub] bigint,
	[WarehouseStockBinStatus] int,
	[WarehouseStockBinCreatedDate] datetime,
	[WarehouseStockBinCreatedBy] bigint,
	[WarehouseStockBinLastPickDate] datetime,
	[WarehouseStockBinUnitQuantity] money
);

CREATE TABLE [WarehouseStockBinSnapShot] (
	[IdWarehouseStockBinSnapShot] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdWarehouseStockBin] bigint,
	[IdClient] bigint,
	[WarehouseStockBinSnapShotStatus] int,
	[WarehouseStockBinSnapShotDate] date,
	[IdStockServiceItem] bigint,
	[WarehouseStockBinSnapShotLevelFullItems] money,
	[WarehouseStockBinSnapShotBarcode] varchar COLLATE NOCASE,
	[WarehouseStockBinSnapShotLevelOpenUnits] money
);

CREATE TABLE [WarehouseStockMovement] (
	[IdWarehouseStockMovement] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[IdWarehouseStockMovementBatch] bigint,
	[IdStockServiceItem] bigint,
	[IdOrder] bigint,
	[IdWarehouseStockBinFrom] bigint,
	[IdWarehouseStockBinTo] bigint,
	[WarehouseStockMovementCreatedBy] bigint,
	[WarehouseStockMovementCreatedDate] datetime,
	[WarehouseStockMovementStatus] int,
	[WarehouseStockMovementType] int,
	[WarehouseStockMovementUnitQuanity] money,
	[WarehouseStockMovementComment] varchar COLLATE NOCASE,
	[WarehouseStockMovementBarcode] varchar COLLATE NOCASE
);

CREATE TABLE [WarehouseStockMovementBatch] (
	[IdWarehouseStockMovementBatch] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdWarehouse] bigint,
	[IdClient] bigint,
	[WarehouseStockMovementBatchBarcode] varchar COLLATE NOCASE,
	[WarehouseStockMovementBatchCreatedDate] datetime,
	[WarehouseStockMovementBatchCreatedIdUser] bigint
);

CREATE TABLE [WarehouseStockSnapShots] (
	[IdWarehouseStockSnapShots] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdWarehouseStock] bigint,
	[IdClient] bigint,
	[WarehouseStockSnapShotDate] date,
	[WarehouseStockSnapShotStatus] int,
	[IdStockServiceItem] bigint,
	[WarehouseStockSnapShotLevelFullLocations] int,
	[WarehouseStockSnapShotLevelFullItems] money,
	[WarehouseStockSnapShotLevelOpenUnits] money
);

CREATE TABLE [WarehouseZone] (
	[IdWarehouseZone] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[IdWarehouse] bigint,
	[WarehouseZoneStatus] int,
	[WarehouseZoneCreatedIdUser] bigint,
	[WarehouseZoneCreatedDate] datetime,
	[WarehouseZoneTitle] varchar COLLATE NOCASE,
	[WarehouseZoneMemo] varchar COLLATE NOCASE,
	[WarehouseZoneAisleList] varchar COLLATE NOCASE,
	[WarehouseZoneMaxHeight] int,
	[WarehouseZoneMaxPosition] int,
	[WarehouseZoneDefaultIdWarehouseBinType] bigint
);

CREATE TABLE [WebserviceApiLog] (
	[IdWebserviceApiLog] INTEGER PRIMARY KEY AUTOINCREMENT,
	[WebserviceApiLogTime] datetime,
	[WebserviceApiLogUrl] varchar COLLATE NOCASE,
	[WebserviceApiSourceIP] varchar COLLATE NOCASE,
	[WebserviceApiMethod] varchar COLLATE NOCASE
);

CREATE TABLE [WebserviceSentLog] (
	[IdWebserviceSentLog] INTEGER PRIMARY KEY AUTOINCREMENT,
	[WebserviceSentLogDate] datetime,
	[WebserviceSentNotes] varchar COLLATE NOCASE,
	[WebserviceSuccess] bit,
	[IdExportRule] bigint,
	[WebserviceUrl] varchar COLLATE NOCASE,
	[WebserviceFileUploadName] varchar COLLATE NOCASE,
	[IdFileLocation] bigint,
	[WebserviceResponse] varchar COLLATE NOCASE
);

CREATE TABLE [WidgetLogin] (
	[IdWidgetLogin] INTEGER PRIMARY KEY AUTOINCREMENT,
	[WidgetRequestDate] datetime,
	[WidgetRequestIpAddress] varchar COLLATE NOCASE,
	[WidgetRequestLoginName] varchar COLLATE NOCASE,
	[WidgetRequestFailedPassword] varchar COLLATE NOCASE,
	[WidgetRequestStatus] int,
	[WidgetRequestAuthKey] varchar COLLATE NOCASE,
	[WidgetRedirectPath] varchar COLLATE NOCASE
);

CREATE TABLE [WidgetQuoteWizard] (
	[IdWidgetQuoteWizard] INTEGER PRIMARY KEY AUTOINCREMENT,
	[WidgetQuoteWizardCreatedDate] datetime,
	[IdClient] bigint,
	[SenderIdSuburb] bigint,
	[ReceiverIdSuburb] bigint,
	[SenderName] varchar COLLATE NOCASE,
	[ReceiverName] varchar COLLATE NOCASE,
	[SenderAddress] varchar COLLATE NOCASE,
	[SenderAddress2] varchar COLLATE NOCASE,
	[ReceiverAddress] varchar COLLATE NOCASE,
	[ReceiverAddress2] varchar COLLATE NOCASE,
	[PickupSpecialInstructions] varchar COLLATE NOCASE,
	[DeliverySpecialInstructions] varchar COLLATE NOCASE,
	[WidgetQuoteWizardStatus] int,
	[ConsignmentServiceType] varchar COLLATE NOCASE,
	[WidgetQuoteWizardIpAddress] varchar COLLATE NOCASE,
	[SenderContact] varchar COLLATE NOCASE,
	[SenderContactPhone] varchar COLLATE NOCASE,
	[SenderContactEmail] varchar COLLATE NOCASE,
	[ReceiverContact] varchar COLLATE NOCASE,
	[ReceiverContactPhone] varchar COLLATE NOCASE,
	[ReceiverContactEmail] varchar COLLATE NOCASE,
	[IdClientCard] bigint,
	[WidgetQuoteWizardLastErrorMsg] varchar COLLATE NOCASE,
	[IdClientCardTxn] bigint,
	[IdInvoice] bigint,
	[IdConsignment] bigint,
	[ForcedAgentIdClient] bigint,
	[SenderForceIdAddressPoint] bigint,
	[ReceiverForceIdAddressPoint] bigint,
	[AcceptedTandCIp] varchar COLLATE NOCASE,
	[AcceptedTandCDateTime] datetime,
	[ContainsDangerousGoods] bit,
	[SignatureRequired] bit,
	[InsuranceCoverCost] money,
	[InsuranceCoverAmount] money,
	[InsuranceCoverAcceptedTandCIp] varchar COLLATE NOCASE,
	[InsuranceCoverAcceptedTandCDateTime] datetime,
	[TailLiftRequiredOnPickup] bit,
	[TailLiftRequiredOnDelivery] bit,
	[OverrideCustomerEmail] varchar COLLATE NOCASE,
	[PickupReadyDate] datetime,
	[PickupCloseTime] datetime
);

CREATE TABLE [WidgetQuoteWizardAdditionalService] (
	[IdWidgetQuoteWizardAdditionalService] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdWidgetQuoteWizard] bigint,
	[IdExtraChargeTypes] bigint,
	[WidgetQuoteWizardAddditionalServiceStatus] int,
	[WidgetQuoteWizardAdditionalServicePrice] money
);

CREATE TABLE [WidgetQuoteWizardItems] (
	[IdWidgetQuoteWizardItems] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdWidgetQuoteWizard] bigint,
	[WidgetQuoteWizardItemQty] int,
	[WidgetQuoteWizardItemDescription] varchar COLLATE NOCASE,
	[WidgetQuoteWizardItemWeight] int,
	[WidgetQuoteWizardItemLength] money,
	[WidgetQuoteWizardItemWidth] money,
	[WidgetQuoteWizardItemHeight] money,
	[WidgetQuoteWizardItemStatus] int
);

CREATE TABLE [WidgetQuoteWizardPrice] (
	[IdWidgetQuoteWizardPrice] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdWidgetQuoteWizard] bigint,
	[WidgetQuoteWizardPriceTitle] varchar COLLATE NOCASE,
	[WidgetQuoteWizardPrice] money,
	[WidgetQuoteWizardPriceCreatedDate] datetime,
	[WidgetQuoteWizardPriceStatus] int,
	[WidgetQuoteWizardPriceIdRateSchedule] bigint,
	[WidgetQuoteWIzardPriceServiceLevel] varchar COLLATE NOCASE,
	[WidgetQuoteWizardPriceIdRateServiceLevel] bigint,
	[ForcedAgentIdClient] bigint,
	[WidgetQuoteWizardBasePrice] money,
	[WidgetQuoteWizardAdditionalPrice] money,
	[WidgetQuoteWizardLevyPrice] money,
	[WidgetQuoteWizardTaxPrice] money,
	[WidgetQuoteWizardNotes] varchar COLLATE NOCASE,
	[WidgetQuoteWizardLevyTitle] varchar COLLATE NOCASE,
	[WidgetQuoteWizardTaxTitle] varchar COLLATE NOCASE
);

CREATE TABLE [WidgetSetting] (
	[IdWidgetSetting] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdClient] bigint,
	[WidgetName] varchar COLLATE NOCASE,
	[WidgetSettingsDto] varchar COLLATE NOCASE,
	[IdUser] bigint
);

CREATE TABLE [XmlImportEnabledFor] (
	[IdXmlImportEnabledFor] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdXmlImportMappingRule] bigint,
	[IdClient] bigint,
	[XmlImportEnabled] bit,
	[XmlImportCreatedDate] datetime
);

CREATE TABLE [XmlImportMappingRule] (
	[IdXmlImportMappingRule] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdFileLocation] bigint,
	[XmlImportMappingRuleCreated] datetime,
	[XmlImportMappingRuleName] varchar COLLATE NOCASE,
	[XmlImportRuleType] varchar COLLATE NOCASE
);

CREATE TABLE [Zone] (
	[IdZone] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdZoneMaster] bigint,
	[ZoneTitle] varchar COLLATE NOCASE,
	[ZoneTimeZone] varchar COLLATE NOCASE,
	[ZoneCreatedDate] datetime,
	[ZoneCreatedIdUser] bigint,
	[ZoneStatus] int,
	[IdClient] bigint,
	[LocationIdAddressPoint] bigint,
	[ZoneTitleAka] varchar COLLATE NOCASE,
	[ZoneShortName] varchar COLLATE NOCASE,
	[ZoneMapColor] varchar COLLATE NOCASE,
	[ZoneBinLocationList] varchar COLLATE NOCASE,
	[ZoneLimitedServiceComment] varchar COLLATE NOCASE,
	[ZoneNoServiceComment] varchar COLLATE NOCASE
);

CREATE TABLE [ZoneAka] (
	[IdZoneAka] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdZone] bigint,
	[IdClient] bigint,
	[ZoneAkaName] varchar COLLATE NOCASE,
	[ZoneAkaCreatedDate] datetime,
	[ZoneAkaCreatedIdUser] bigint,
	[ZoneAkaStatus] int
);

CREATE TABLE [ZoneMappingGroup] (
	[IdZoneMappingGroup] INTEGER PRIMARY KEY AUTOINCREMENT,
	[ZoneMappingGroupName] varchar COLLATE NOCASE,
	[ZoneMappingGroupCreatedDate] datetime,
	[ZoneMappingGroupCreatedIdUser] bigint,
	[ZoneMappingGroupStatus] int,
	[IdClient] bigint
);

CREATE TABLE [ZoneMappingName] (
	[IdZoneMappingName] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdZoneMapingGroup] bigint,
	[ZoneMappingName] varchar COLLATE NOCASE,
	[ZoneMappingStatus] int,
	[IdZone] bigint
);

CREATE TABLE [ZoneMaster] (
	[IdZoneMaster] INTEGER PRIMARY KEY AUTOINCREMENT,
	[ZoneMasterName] varchar COLLATE NOCASE,
	[IdClient] bigint,
	[ZoneMasterStatus] varchar COLLATE NOCASE,
	[ZoneMasterCreatedDate] datetime,
	[ZoneMasterCreatedIdUser] bigint,
	[ZoneMasterDescription] varchar COLLATE NOCASE
);

CREATE TABLE [ZonePolygon] (
	[IdZonePolygon] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdZone] bigint,
	[IdClient] bigint,
	[ZonePolygonPath] varchar COLLATE NOCASE,
	[ZonePolygonStatus] int,
	[ZonePolygonCreatedDate] datetime,
	[ZonePolygonCreatedIdUser] bigint,
	[ZonePolygonTopmost] money,
	[ZonePolygonBottomMost] money,
	[ZonePolygonLeftMost] money,
	[ZonePolygonRightMost] money
);

CREATE TABLE [ZoneRule] (
	[IdZoneRule] INTEGER PRIMARY KEY AUTOINCREMENT,
	[IdZone] bigint,
	[ZonePostcodeRange] varchar COLLATE NOCASE,
	[IdSuburb] bigint,
	[ZoneRuleCreatedDate] datetime,
	[ZoneRuleCreatedIdUser] bigint,
	[IdClient] bigint,
	[ZoneRuleStatus] int
);
