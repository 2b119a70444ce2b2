/*
 * Holds one client's setup settings as a serializable set of properties. Nearly all of them are
 * plain auto-properties with no checks, so any value a caller sets is stored exactly as given. The
 * constructor gives every non-nullable setting a starting value. The bool? settings it does not
 * touch start as null, so they carry three states (null, true, false) that readers have to handle.
 * Only three members compute anything: ConsignmentPrefixIsIgnore tests the prefix text, while
 * DefaultSpeedUom and DefaultTravelDistanceUom derive their units from DefaultLengthUom.
 */
using System;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto
{
    /// <summary>
    /// The computed members have no backing field, so only the stored properties carry data; the
    /// derived units are worked out again from DefaultLengthUom on each read.
    /// </summary>
    [Serializable]
    public class ClientSetupSettingsDto
    {
        /// <summary>
        /// Sets every non-nullable setting plus a few nullable ones; a bool? setting with no line
        /// here, such as IncludeDgCoverInConsignments or the Force... family, stays null.
        /// </summary>
        public ClientSetupSettingsDto()
        {
            // Quotes start with the prefix Q, while the consignment, manifest, order and barcode
            // prefixes start as empty strings.
            QuotePrefix = "Q";

            ManifestNewConsignments = true;

            ConsignmentPrefix = string.Empty;

            // Metric defaults: with DefaultLengthUom at metres, DefaultSpeedUom reads Kph and
            // DefaultTravelDistanceUom reads Km until the length unit is changed.
            DefaultWeightUom = WeightUom.kgs;

            DefaultLengthUom = LengthUom.m;

            // Both currency settings start as AUD but are stored separately, so changing one
            // leaves the other as it was.
            CurrencyDortaNixCharge = CurrencyType.AUD;

            CurrencyClientCharges = CurrencyType.AUD;

            // Logo file ids are non-nullable longs that start at zero.
            LogoIdFile = 0;

            AppLogoIdFile = 0;

            // The three time-of-day settings start at DateTime.MinValue rather than a real time,
            // which a reader can compare against to see that none was set.
            FreightReportManifestAutoCloseTime = DateTime.MinValue;

            CustomerManifestAutoCloseTime = DateTime.MinValue;

            CustomerManifestPickupDefaultReadyTime = DateTime.MinValue;

            DefaultConsignmentSenderAddress = string.Empty;

            DefaultConsignmentReceiverAddress = string.Empty;

            CustomerManifestNewForDifferentAddress = false;

            CustomerManifestGroupServiceLvl = false;

            DefaultPrintLabelAfterEnter = false;

            DefaultPrintConsignAfterEnter = false;

            CustomerManifestSameDateConsignment = true;

            OverrideDefaultDescriptionList = false;

            // Each invoice rule starts at a fixed enum member, and the ClientAgentDefaultToSystem
            // flag beside it starts true.
            DefaultInvoiceCloseRule =
                InvoiceGroupRuleDateCloseType.Day3AfterInvoiceDate;

            ClientAgentDefaultToSystem_InvoiceCloseRule = true;

            DefaultInvoiceCreateRule =
                InvoiceGroupRuleDateCreatedType.NextFri;

            ClientAgentDefaultToSystem_InvoiceCreateRule = true;

            // This flag starts true even though DefaultInvoiceCreateRuleAdditional, set further
            // down, starts at Ignore.
            ClientAgentDefaultToSystemAdditional_InvoiceCreateRule = true;

            DefaultWhenToInvoiceService =
                InvoiceProcessType.OnCreation;

            ClientAgentDefaultToSystem_WhenToInvoiceService = true;

            // Also starts at DateTime.MinValue, like the time settings above.
            FinancePriceStartDate = DateTime.MinValue;

            ClientAgentDefaultToSystem_InvoiceDueDate = true;

            DefaultInvoiceDueDate =
                InvoiceDueDateType.InvoiceDate7;

            // Minimum consignment note and manifest lengths start at zero, unlike
            // MinimumQuoteNoteLength, which is set to 5 below.
            MinimumConsignmentNoteLength = 0;

            MinManifestLength = 0;

            // Begins at today's date with the time at midnight, read from the local clock when the
            // object is built, so two instances built on different days can get different
            // defaults.
            FinanceFornightlyWeekEnd = DateTime.Today;


            // Steps forward one day at a time until the date falls on a Friday. The result is
            // today if today is a Friday and otherwise the next Friday: an object built on a
            // Wednesday gets the date two days later, and one built on a Saturday gets the date
            // six days later. The loop runs at most six times.
            while (FinanceFornightlyWeekEnd.DayOfWeek !=
                   DayOfWeek.Friday)
                FinanceFornightlyWeekEnd = FinanceFornightlyWeekEnd.AddDays(1);

            ResetConsignmentIfAssignedAfterCreation = false;

            ManifestPrefix = string.Empty;

            BarcodeFormat = string.Empty;

            MinimumQuoteNoteLength = 5;

            // A decimal rate that starts at zero.
            VehicleMaintHourRate = Decimal.Zero;

            DefaultPickupIfSenderDetailsAltered = false;

            CustomerManifestAutoGeneratePickupRequest = false;

            AgentManifestsGroupByCustomer = false;

            OrderPrefix = string.Empty;

            MinimumOrderNoteLength = 0;

            AdditionalServicesRequireApproval = false;

            // The display units start null and are kept apart from the non-nullable
            // DefaultLengthUom and DefaultWeightUom set above.
            DisplayLengthUom = null;

            DisplayWeightUom = null;


            // A long id that starts at zero.
            LinkFreightReportManifestToCustomerIdClient = 0;

            NoDelayInUnknownScanEdi = false;

            ClientEmailAddressPasswordReset = string.Empty;

            ClientCustomerInvoiceNumberPrefix = string.Empty;
            ClientAgentInvoiceNumberPrefix = string.Empty;

            CustomerAccountOnHold = false;

            TvAgentNotAllowedCreateJobs = false;

            ForwardDateConsignmentIfWeekend = false;

            AlwaysUseCustomerWeightForFinance = false;

            AgentManifestGroupByLabelZone = false;

            AgentManifestNewForDifferentAddress = false;

            // Held as free text, not as an enum, and starts empty.
            OverrideDefaultServiceLevel = string.Empty;

            // Initial security roles are stored as the enum member names that ToString returns.
            // Renaming a SystemSecurityRoles member therefore changes the text stored here, and
            // the new text no longer matches names saved earlier.
            InitialSecurityForAgent = SystemSecurityRoles.Agent
                .ToString();

            // Staff start with the SuperAdmin role name, while agents and customers start with the
            // Agent and Customer names.
            InitialSecurityForStaff = SystemSecurityRoles.SuperAdmin
                .ToString();

            InitialSecurityForCustomer = SystemSecurityRoles.Customer
                .ToString();

            // Starts at 8 and is held as a decimal, so fractional hours can be set.
            PickupsOverdueHoursInAllocation = 8;

            // Starts at Ignore, while its matching flag above starts true.
            DefaultInvoiceCreateRuleAdditional = InvoiceGroupRuleDateCreatedTypeAdditional.Ignore
                ;

            // An int count that starts at 2.
            TrailerCountInLinehaul = 2;

            // Declared bool? but set to false rather than left null; CustomerEditUntilAssign below
            // is handled the same way.
            HideETAFromCustomers = false;

            DoNotRunDimsSafety = false;

            IgnoreSpecialInstAutoComplete = false;

            BarcodePrefix = string.Empty;

            // Both barcode options start false, next to an empty BarcodePrefix.
            ConsignmentNumberGs1CheckDigit = false;

            BarcodeSscc = false;

            YourSecurityControlsAllFinance = false;

            MobileOpsPwd = string.Empty;

            TransitDaysAdd = 0;

            // The top-up amount and the balance trigger are decimals that both start at zero.
            CustomerTopupAmount = 0;

            CustomerTopupBalanceTrig = 0;

            // Set to null explicitly, which is also the value an unset bool? would hold.
            AllowPrepaidTopupInCreationPage = null;

            TermsConditionsAckUrl = string.Empty;

            PriceSummaryExTax = false;

            CustomerEditUntilAssign = false;


            PriceReqIncASLogic = string.Empty;

            DisableAPICreation = false;
            ImportInvoiceAlertThreshold = string.Empty;
            InvoicePdfPwd = string.Empty;

            ManualAnyAgent = false;
            LimitStaffToCustomerAddr = false;
            UploadFileCon = false;
            UploadFileConCreate = false;

            ConsolidateScans = false;
            AddrAutoComInCreation = false;
            IgnoreSpecialInstAddressUpdate = false;

            // The pickup and delivery type lists are single strings, not collections, and start
            // empty; no item format is defined in this class.
            PickupTypeList = string.Empty;
            DeliveryTypeList = string.Empty;

            ScanListing = string.Empty;
            RedirCharge = string.Empty;

            // Starts at 250, the same default ConsignmentDisplayInfoDto uses.
            DefaultCubicMulti = 250;
            EnableAPIAddSer = false;
            EnableAPIFieldUpd = false;
            IndemnityAckUrl = string.Empty;

        }

        public bool EnableAPIAddSer { get; set; }

        public bool EnableAPIFieldUpd { get; set; }

        public string RedirCharge { get; set; }    

        public bool LimitStaffToCustomerAddr { get; set; }

        public bool UploadFileCon { get; set; }

        public bool UploadFileConCreate { get; set; }

        public bool ConsolidateScans { get; set; }

        public bool AddrAutoComInCreation { get; set; }

        public string InvoicePdfPwd { get; set; }

        public bool DisableAPICreation { get; set; }

        public string TermsConditionsAckUrl { get; set; }

        public string IndemnityAckUrl { get; set; }

        /// <summary>
        /// A plain int with no range check, so negative values are stored as given.
        /// </summary>
        public int TransitDaysAdd { get; set; }

        public decimal CustomerTopupAmount { get; set; }

        public decimal CustomerTopupBalanceTrig { get; set; }

        public string InitialSecurityForStaff { get; set; }

        public string InitialSecurityForCustomer { get; set; }

        public string InitialSecurityForAgent { get; set; }

        public bool PriceSummaryExTax { get; set; }

        public string PriceReqIncASLogic { get; set; }

        public string PickupTypeList { get; set; }

        public string DeliveryTypeList { get; set; }

        public string ScanListing { get; set; }

        public string ImportInvoiceAlertThreshold { get; set; }

        public decimal PickupsOverdueHoursInAllocation { get; set; }

        public bool? AllowPrepaidTopupInCreationPage
        {
            get;
            set;
        }

        public string MobileOpsPwd { get; set; }

        public bool ManualAnyAgent
        { get; set; }


        public bool ForwardDateConsignmentIfWeekend
        {
            get;
            set;
        }

        public bool TvAgentNotAllowedCreateJobs
        {
            get;
            set;
        }

        public bool CustomerAccountOnHold
        {
            get;
            set;
        }

        public string ClientCustomerInvoiceNumberPrefix
        {
            get;
            set;
        }
        public string ClientAgentInvoiceNumberPrefix
        {
            get;
            set;
        }

        public string
            ClientEmailAddressPasswordReset
        {
            get;
            set;
        }

        public int MinimumOrderNoteLength
        {
            get;
            set;
        }

        public string
            OrderPrefix
        {
            get;
            set;
        }

        /// <summary>
        /// Not set by the constructor, so it starts null.
        /// </summary>
        public bool? IncludeDgCoverInConsignments
        {
            get;
            set;
        }

        public bool?
            IncludeDgCoverInLinehaulManifests
        {
            get;
            set;
        }


        public bool? ForceCustomerInConsignments
        {
            get;
            set;
        }

        public bool? ForceServiceTypeInConsignments
        {
            get;
            set;
        }

        public DateTime FinancePriceStartDate
        {
            get;
            set;
        }

        public DateTime FinanceFornightlyWeekEnd
        {
            get;
            set;
        }

        public decimal
            VehicleMaintHourRate
        {
            get;
            set;
        }

        public InvoiceGroupRuleDateCloseType
            DefaultInvoiceCloseRule
        {
            get;
            set;
        }

        public InvoiceGroupRuleDateCreatedType
            DefaultInvoiceCreateRule
        {
            get;
            set;
        }

        public
            InvoiceGroupRuleDateCreatedTypeAdditional
            DefaultInvoiceCreateRuleAdditional
        {
            get;
            set;
        }

        public InvoiceProcessType
            DefaultWhenToInvoiceService
        {
            get;
            set;
        }

        public InvoiceDueDateType
            DefaultInvoiceDueDate
        {
            get;
            set;
        }

        public bool
            ClientAgentDefaultToSystem_InvoiceCloseRule
        {
            get;
            set;
        }

        public bool
            ClientAgentDefaultToSystem_InvoiceCreateRule
        {
            get;
            set;
        }

        public bool
            ClientAgentDefaultToSystemAdditional_InvoiceCreateRule
        {
            get;
            set;
        }

        public bool
            ClientAgentDefaultToSystem_WhenToInvoiceService
        {
            get;
            set;
        }

        public bool
            ClientAgentDefaultToSystem_InvoiceDueDate
        {
            get;
            set;
        }


        public bool AdditionalServicesRequireApproval
        {
            get;
            set;
        }

        public bool AlwaysUseCustomerWeightForFinance
        {
            get;
            set;
        }

        public string ManifestPrefix
        {
            get;
            set;
        }

        public string BarcodeFormat
        {
            get;
            set;
        }


        public string QuotePrefix
        {
            get;
            set;
        }

        public bool ManifestNewConsignments
        {
            get;
            set;
        }

        public string ConsignmentPrefix
        {
            get;
            set;
        }

        /// <summary>
        /// Stores the value exactly as the ConsignmentPrefix setter does, with no trimming or null
        /// check.
        /// </summary>
        public void
            SetConsignmentPrefix
            (string value)
        {
            ConsignmentPrefix = value;
        }

        /// <summary>
        /// True when the upper-cased prefix begins with IGNORE, so ignore, Ignore-01 and IGNOREX
        /// all match but X-IGNORE does not. ToUpper and StartsWith both follow the current culture.
        /// ConsignmentPrefix must not be null when this is read, because ToUpper on null throws
        /// NullReferenceException.
        /// </summary>
        public bool
            ConsignmentPrefixIsIgnore
        {
            get
            {
                return ConsignmentPrefix
                    .ToUpper()
                    .StartsWith("IGNORE");
            }
        }

        public string
            BarcodePrefix
        {
            get;
            set;
        }

        public bool ConsignmentNumberGs1CheckDigit { get; set; }

        public bool BarcodeSscc { get; set; }

        public int
            MinimumConsignmentNoteLength
        { get; set; }

        public int
            MinManifestLength
        { get; set; }

        public int
            MinimumQuoteNoteLength
        { get; set; }


        public LengthUom? DisplayLengthUom
        {
            get;
            set;
        }

        public WeightUom?
            DisplayWeightUom
        {
            get;
            set;
        }


        public long
            LinkFreightReportManifestToCustomerIdClient
        {
            get;
            set;
        }

        public bool
            NoDelayInUnknownScanEdi
        {
            get;
            set;
        }

        public WeightUom
            DefaultWeightUom
        {
            get;
            set;
        }

        public bool
            ResetConsignmentIfAssignedAfterCreation
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable and left null, unlike DefaultPrintConsignAfterEnter and
        /// DefaultPrintLabelAfterEnter, which are plain bools that start false.
        /// </summary>
        public bool?
            ForceConPrintOnCreation
        { get; set; }

        public bool?
            ForceLabelPrintOnCreation
        {
            get;
            set;
        }


        /// <summary>
        /// Worked out on each read from DefaultLengthUom: m, mm or cm give Kph, and any other
        /// LengthUom gives Mph. There is no setter, so the only way to change the speed unit is to
        /// change DefaultLengthUom.
        /// </summary>
        public SpeedUom
            DefaultSpeedUom
        {
            get
            {
                if (DefaultLengthUom ==
                    LengthUom.m ||
                    DefaultLengthUom ==
                    LengthUom.mm ||
                    DefaultLengthUom ==
                    LengthUom.cm)
                    return
                        SpeedUom.Kph;

                return SpeedUom.Mph;
            }
        }

        /// <summary>
        /// Tests the same three metric length units as DefaultSpeedUom and gives Km for them and
        /// mile otherwise. The two lists must stay identical, or speed and distance units would
        /// disagree.
        /// </summary>
        public DistanceUom
            DefaultTravelDistanceUom
        {
            get
            {
                if (DefaultLengthUom ==
                    LengthUom.m ||
                    DefaultLengthUom ==
                    LengthUom.mm ||
                    DefaultLengthUom ==
                    LengthUom.cm)
                    return
                        DistanceUom.Km;

                return DistanceUom.mile;
            }
        }

        /// <summary>
        /// The stored value that both derived unit properties read.
        /// </summary>
        public LengthUom
            DefaultLengthUom
        {
            get;
            set;
        }

        public CurrencyType
            CurrencyDortaNixCharge
        {
            get;
            set;
        }

        public CurrencyType
            CurrencyClientCharges
        {
            get;
            set;
        }

        public bool?
            EnableCustomerAuthToLeave
        {
            get;
            set;
        }

        public bool?
            EnableCustomerReDelDate
        {
            get;
            set;
        }


        public long LogoIdFile
        {
            get;
            set;
        }

        public long AppLogoIdFile
        {
            get;
            set;
        }

        public DateTime CustomerManifestAutoCloseTime
        {
            get;
            set;
        }

        public DateTime FreightReportManifestAutoCloseTime
        {
            get;
            set;
        }

        public string
            DefaultConsignmentSenderAddress
        {
            get;
            set;
        }

        public string
            DefaultConsignmentReceiverAddress
        {
            get;
            set;
        }

        public bool
            CustomerManifestNewForDifferentAddress
        {
            get;
            set;
        }

        public bool
            CustomerManifestGroupServiceLvl
        {
            get;
            set;
        }

        public bool
            DefaultPrintLabelAfterEnter
        {
            get;
            set;
        }

        public bool
            DefaultPrintConsignAfterEnter
        {
            get;
            set;
        }

        public bool
            CustomerManifestSameDateConsignment
        {
            get;
            set;
        }

        /// <summary>
        /// Left null by the constructor.
        /// </summary>
        public bool?
            AllowDuplicatePickupsSameDay
        {
            get;
            set;
        }


        public long? DangerousGoodsAdditionalServiceLinkId
        {
            get;
            set;
        }

        public bool? PickupRequireBooking { get; set; }

        public bool? DeliveryRequireBooking { get; set; }


        public bool? ForceWeight
        {
            get;
            set;
        }

        public bool?
            ForceSupplierAgent
        {
            get;
            set;
        }

        public bool?
            ForceItemContentDescription
        {
            get;
            set;
        }

        public bool?
            ForceCubicDimensions
        {
            get;
            set;
        }

        public bool?
            ForceDescriptionFromList
        {
            get;
            set;
        }

        public bool?
            ForceReceiverReference
        {
            get;
            set;
        }

        public bool?
            ForceSenderReference
        {
            get;
            set;
        }

        public bool?
            ForceEquipIfLinkedFreight
        {
            get;
            set;
        }

        public bool?
            ForcePickupTimeForPickupRequests
        {
            get;
            set;
        }

        public bool?
            ForceDeliveryTimeRequests
        {
            get;
            set;
        }


        public bool?
            LimitCustomerToTheirAddressBook
        { get; set; }

        public bool?
            ForcePickupCloseTimePickupRequests
        { get; set; }

        public bool?
            ForceDeliveryCloseTimeRequests
        { get; set; }

        /// <summary>
        /// A plain bool that starts false, whereas ForceDescriptionFromList is bool? and starts
        /// null.
        /// </summary>
        public bool
            OverrideDefaultDescriptionList
        {
            get;
            set;
        }

        public bool?
            SearchSenderReferenceForBarcode
        {
            get;
            set;
        }

        public bool
            CustomerManifestAutoGeneratePickupRequest
        {
            get;
            set;
        }

        public DateTime
            CustomerManifestPickupDefaultReadyTime
        {
            get;
            set;
        }

        public bool
            DefaultPickupIfSenderDetailsAltered
        {
            get;
            set;
        }

        public bool?
            DefaultPickupAlways
        {
            get;
            set;
        }

        public bool?
            PickupFutileReqRev
        {
            get;
            set;
        }


        public bool
            AgentManifestsGroupByCustomer
        {
            get;
            set;
        }

        public bool
            AgentManifestGroupByLabelZone
        {
            get;
            set;
        }

        public bool
            AgentManifestNewForDifferentAddress
        {
            get;
            set;
        }

        public bool?
            LimitSingleDailyManifestOnly
        {
            get;
            set;
        }

        public bool?
            SkipManifestIfConDatedPriorToday
        {
            get;
            set;
        }

        public bool? TaxiTruckOnCreation
        {
            get;
            set;
        }


        public bool? HideMapInTrackingPublic
        {
            get;
            set;
        }

        public bool?
            ShowDriverPhoneTo3rdPty
        {
            get;
            set;
        }

        public bool?
            HideFileInTrackingPublic
        {
            get;
            set;
        }


        public bool?
            TicketCategoryRequired
        {
            get;
            set;
        }

        public bool? TvAgntIgnoreDims
        {
            get;
            set;
        }

        public bool? AdvancedTicket
        {
            get;
            set;
        }

        public bool?
            AutoLinkLinehaulManifestToConsignment
        {
            get;
            set;
        }

        /// <summary>
        /// A plain bool that starts false.
        /// </summary>
        public bool
            YourSecurityControlsAllFinance
        {
            get;
            set;
        }

        public bool? HideETAFromCustomers
        {
            get;
            set;
        }


        public string
            OverrideDefaultServiceLevel
        {
            get;
            set;
        }

        /// <summary>
        /// Starts at 2 and has no range check.
        /// </summary>
        public int TrailerCountInLinehaul
        { get; set; }

        public bool
            DoNotRunDimsSafety
        { get; set; }

        public bool
            IgnoreSpecialInstAutoComplete
        { get; set; }

        public bool
            IgnoreSpecialInstAddressUpdate
        { get; set; }

        public bool? DifotIgnoresTime
        {
            get;
            set;
        }

        public bool?
            ValidateDelBookingTimeTransitTimes
        {
            get;
            set;
        }

        public bool?
            ValidateCreationAgainstLabelZone
        {
            get;
            set;
        }

        public bool?
            ValidateCreationBookingPublicHol
        {
            get;
            set;
        }

        public bool?
            PickupDeliveryFixedTimeRange
        {
            get;
            set;
        }


        public bool?
            CustomerEditUntilAssign
        { get; set; }

        public bool? DefaultRecAsResi
        {
            get;
            set;
        }

        public bool? ShowSignReq
        {
            get;
            set;
        }

        public bool?
            ShowCubicWeight
        {
            get;
            set;
        }

        public bool?
            ShowReWeightToCust
        {
            get;
            set;
        }

        public bool?
            ShowReWeightToStaff
        {
            get;
            set;
        }

        public bool?
            DisplayWeightPerItem
        {
            get;
            set;
        }

        /// <summary>
        /// Defaults to 250 in the constructor.
        /// </summary>
        public decimal
            DefaultCubicMulti
        {
            get;
            set;
        }

        public bool?
            ForceReceiverAddress
        { get; set; }

        public bool? ForceSenderAddress
        {
            get;
            set;
        }

        public bool?
            ShowThirdPartyCharge
        {
            get;
            set;
        }

        public bool?
            ConEntryRoundQtyUp
        {
            get;
            set;
        }

        public bool? HideGenCustomer
        {
            get;
            set;
        }

        public bool?
            HideSigCustomer
        {
            get;
            set;
        }

        public bool? LockConAgtMan
        {
            get;
            set;
        }

        public bool?
            AllowAddSerEditAlways
        {
            get;
            set;
        }

        /// <summary>
        /// The Frc... flags for sender and receiver contact, phone and email are all nullable, and
        /// none is set by the constructor, so each starts null.
        /// </summary>
        public bool?
            FrcSendCont
        {
            get;
            set;
        }

        public bool?
            FrcSendPh
        {
            get;
            set;
        }

        public bool?
            FrcSendEm
        {
            get;
            set;
        }

        public bool? FrcRecCont
        {
            get;
            set;
        }

        public bool? FrcRecPh
        {
            get;
            set;
        }

        public bool? FrcRecEm
        {
            get;
            set;
        }
    }
}
