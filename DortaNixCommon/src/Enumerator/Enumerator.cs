#pragma warning disable CS1591

namespace DortaNix.Common.Enumerator
{
    using System;
    using DortaNix.Common.Attributes;
    using System.Linq;

    /// <summary>
    /// Due-date choices, each with a label string. The numbers do not follow the day counts. Later
    /// options were appended with higher values, so sorting by value puts "End of Month +30 Days"
    /// (12) before "+15 Days" (13) and "30 Days" (14) after both. Because the numbers are explicit,
    /// renumbering a member changes the integer that any cast or conversion of it yields.
    /// </summary>
    public enum InvoiceDueDateType
    {
        [KeyValueListEnumHelper("Invoice Date")]
        InvoiceDate = 1,

        [KeyValueListEnumHelper("7 Days")]
        InvoiceDate7 = 2,

        [KeyValueListEnumHelper("14 Days")]
        InvoiceDate14 = 3,

        [KeyValueListEnumHelper("21 Days")]
        InvoiceDate21 = 4,

        [KeyValueListEnumHelper("28 Days")]
        InvoiceDate28 = 5,

        /// <summary>
        /// The label says "End of Current Month" while the member is named EndOfMonth. Code refers
        /// to the name and text built from the attribute shows the label, so the two can be changed
        /// independently.
        /// </summary>
        [KeyValueListEnumHelper("End of Current Month")]
        EndOfMonth = 6,

        [KeyValueListEnumHelper("End of Next Month")]
        EndOfNextMonth = 7,

        [KeyValueListEnumHelper("End of Month +7 Days")]
        EndOfMonth7 = 8,

        [KeyValueListEnumHelper("End of Month +14 Days")]
        EndOfMonth14 = 9,

        [KeyValueListEnumHelper("End of Month +21 Days")]
        EndOfMonth21 = 10,

        [KeyValueListEnumHelper("End of Month +28 Days")]
        EndOfMonth28 = 11,

        [KeyValueListEnumHelper("End of Month +30 Days")]
        EndOfMonth30 = 12,

        [KeyValueListEnumHelper("End of Month +15 Days")]
        EndOfMonth15 = 13,

        /// <summary>
        /// Plain day-count options after the invoice date are scattered through the range: 7, 14,
        /// 21 and 28 days are 2 to 5, 30 days is 14, 20, 60 and 90 days are 29 to 31, and 45 days
        /// is 35.
        /// </summary>
        [KeyValueListEnumHelper("30 Days")]
        InvoiceDate30 = 14,

        /// <summary>
        /// The seven fortnight weekdays run Friday to Thursday as 15 to 21. This is not the
        /// System.DayOfWeek order, where Sunday is 0, so casting between the two types misaligns
        /// days.
        /// </summary>
        [KeyValueListEnumHelper("Friday Fortnight")]
        FortnightFri = 15,

        [KeyValueListEnumHelper("Saturday Fortnight")]
        FortnightSat = 16,

        [KeyValueListEnumHelper("Sunday Fortnight")]
        FortnightSun = 17,

        [KeyValueListEnumHelper("Monday Fortnight")]
        FortnightMon = 18,

        [KeyValueListEnumHelper("Tuesday Fortnight")]
        FortnightTue = 19,

        [KeyValueListEnumHelper("Wednesday Fortnight")]
        FortnightWed = 20,

        [KeyValueListEnumHelper("Thursday Fortnight")]
        FortnightThu = 21,

        /// <summary>
        /// End-of-month offsets of 1, 2 and 3 days take 22 to 24, well after the 7 to 30 day
        /// offsets at 8 to 13.
        /// </summary>
        [KeyValueListEnumHelper("End of Month +1 Days")]
        EndOfMonth1 = 22,

        [KeyValueListEnumHelper("End of Month +2 Days")]
        EndOfMonth2 = 23,

        [KeyValueListEnumHelper("End of Month +3 Days")]
        EndOfMonth3 = 24,

        [KeyValueListEnumHelper("End of Month +20 Days")]
        EndOfMonth20 = 25,

        [KeyValueListEnumHelper("End of Month +45 Days")]
        EndOfMonth45 = 26,

        [KeyValueListEnumHelper("End of Month +60 Days")]
        EndOfMonth60 = 27,

        [KeyValueListEnumHelper("End of Month +90 Days")]
        EndOfMonth90 = 28,

        [KeyValueListEnumHelper("20 Days")]
        InvoiceDate20 = 29,

        [KeyValueListEnumHelper("60 Days")]
        InvoiceDate60 = 30,

        [KeyValueListEnumHelper("90 Days")]
        InvoiceDate90 = 31,

        [KeyValueListEnumHelper("End of Month +23 Days")]
        EndOfMonth23 = 32,

        [KeyValueListEnumHelper("End of Month +25 Days")]
        EndOfMonth25 = 33,

        [KeyValueListEnumHelper("End of Month +37 Days")]
        EndOfMonth37 = 34,

        /// <summary>
        /// The highest value in this type is 35. The trailing comma after it lets a new member be
        /// appended without editing this line.
        /// </summary>
        [KeyValueListEnumHelper("45 Days")]
        InvoiceDate45 = 35,
    }

    /// <summary>
    /// Names the invoice amount components that an extra export field can draw from. There are no
    /// labels, so any text shown for these comes from the member names.
    /// </summary>
    public enum InvoiceExportExtraFieldsPriceType
    {
        GrandTotal = 1,
        BaseTotal = 2,
        AdditionalServices = 3,
        Levies = 4,
        Tax = 5,
        NetTotal = 6
    }

    public enum InvoiceExportExtraFieldsStatus
    {
        Active = 1,
        Paused = 2,
        Deleted = 3,
    }

    /// <summary>
    /// Close options for an invoice group. Day4AfterInvoiceDate is 7 and sits after the
    /// single-consignment option (6), so the business-day offsets are not contiguous: 1 day is 2, 3
    /// days is 3 and 4 days is 7.
    /// </summary>
    public enum InvoiceGroupRuleDateCloseType
    {
        [KeyValueListEnumHelper("Day of Invoice")]
        InvoiceDate = 1,

        [KeyValueListEnumHelper("Biz Day after Invoice Date")]
        DayAfterInvoiceDate = 2,

        [KeyValueListEnumHelper("3 Biz Day after Invoice Date")]
        Day3AfterInvoiceDate = 3,

        [KeyValueListEnumHelper("Week after Invoice Date")]
        WeekAfterInvoiceDate = 4,

        [KeyValueListEnumHelper("Month after Invoice Date")]
        MonthAfterInvoiceDate = 5,

        /// <summary>
        /// The member name is used exactly as spelled here, so any reference to it must match that
        /// spelling.
        /// </summary>
        [KeyValueListEnumHelper("Single Consignment per Invoice")]
        SingeConsignmentPerInvoice = 6,

        [KeyValueListEnumHelper("4 Biz Day after Invoice Date")]
        Day4AfterInvoiceDate = 7,
    }

    /// <summary>
    /// Creation schedules for invoice groups. The weekday blocks share the Friday-to-Thursday order
    /// with a fixed offset. Weekly is 1 to 7, last-of-month is weekly plus 11 and fortnightly is
    /// weekly plus 18. For example, NextMon is 4, LastMonOfMonth is 15 and FortnightMon is 22.
    /// </summary>
    public enum InvoiceGroupRuleDateCreatedType
    {
        [KeyValueListEnumHelper("Friday Weekly")]
        NextFri = 1,

        [KeyValueListEnumHelper("Saturday Weekly")]
        NextSat = 2,

        [KeyValueListEnumHelper("Sunday Weekly")]
        NextSun = 3,

        [KeyValueListEnumHelper("Monday Weekly")]
        NextMon = 4,

        [KeyValueListEnumHelper("Tuesday Weekly")]
        NextTue = 5,

        [KeyValueListEnumHelper("Wednesday Weekly")]
        NextWed = 6,

        [KeyValueListEnumHelper("Thursday Weekly")]
        NextThu = 7,

        /// <summary>
        /// The label says "Next Week Day" while the member is NextBizDay.
        /// </summary>
        [KeyValueListEnumHelper("Next Week Day")]
        NextBizDay = 8,

        [KeyValueListEnumHelper("Same Day")]
        SameDay = 9,

        [KeyValueListEnumHelper("Single Job")]
        SingleJob = 10,

        [KeyValueListEnumHelper("End of Month")]
        EndOfMonth = 11,

        [KeyValueListEnumHelper("Last Friday of Month")]
        LastFriOfMonth = 12,

        [KeyValueListEnumHelper("Last Saturday of Month")]
        LastSatOfMonth = 13,

        [KeyValueListEnumHelper("Last Sunday of Month")]
        LastSunOfMonth = 14,

        [KeyValueListEnumHelper("Last Monday of Month")]
        LastMonOfMonth = 15,

        [KeyValueListEnumHelper("Last Tuesday of Month")]
        LastTueOfMonth = 16,

        [KeyValueListEnumHelper("Last Wednesday of Month")]
        LastWedOfMonth = 17,

        [KeyValueListEnumHelper("Last Thursday of Month")]
        LastThuOfMonth = 18,

        [KeyValueListEnumHelper("Friday Fortnight")]
        FortnightFri = 19,

        [KeyValueListEnumHelper("Saturday Fortnight")]
        FortnightSat = 20,

        [KeyValueListEnumHelper("Sunday Fortnight")]
        FortnightSun = 21,

        [KeyValueListEnumHelper("Monday Fortnight")]
        FortnightMon = 22,

        [KeyValueListEnumHelper("Tuesday Fortnight")]
        FortnightTue = 23,

        [KeyValueListEnumHelper("Wednesday Fortnight")]
        FortnightWed = 24,

        [KeyValueListEnumHelper("Thursday Fortnight")]
        FortnightThu = 25,

        /// <summary>
        /// One member covers two close points a month, which the label gives as the 15th and the
        /// last day.
        /// </summary>
        [KeyValueListEnumHelper("BiMonthly (15th and Last)")]
        BiMonthly = 26,
    }

    /// <summary>
    /// Modifier for a creation rule. For Eom1Day to Eom5Day the day count in the label equals the
    /// value minus 2. For example, Eom3Day is 5, labelled "within 3 days".
    /// </summary>
    public enum InvoiceGroupRuleDateCreatedTypeAdditional
    {
        [KeyValueListEnumHelper("Ignore")]
        Ignore = 1,

        [KeyValueListEnumHelper("End of Month")]
        Eom = 2,

        [KeyValueListEnumHelper("End of Month, override within 1 days")]
        Eom1Day = 3,

        [KeyValueListEnumHelper("End of Month, override within 2 days")]
        Eom2Day = 4,

        [KeyValueListEnumHelper("End of Month, override within 3 days")]
        Eom3Day = 5,

        [KeyValueListEnumHelper("End of Month, override within 4 days")]
        Eom4Day = 6,

        [KeyValueListEnumHelper("End of Month, override within 5 days")]
        Eom5Day = 7,
    }
    #region Invoice Group Rule

    /// <summary>
    /// Lifecycle for invoice group rules. It is the only type inside its region.
    /// </summary>
    public enum InvoiceGroupRuleStatus
    {
        Pending = 1,
        Active = 2,
        Deleted = 3,
    }
    #endregion

    /// <summary>
    /// Columns an invoice import can be mapped to. The labels give the text form of each target
    /// field.
    /// </summary>
    public enum InvoiceImportMappingFields
    {
        [KeyValueListEnumHelper("Consignment Number")]
        ConsignmentNumber = 1,

        [KeyValueListEnumHelper("Base Price")]
        BasePrice = 2,

        [KeyValueListEnumHelper("Additional Charges")]
        AdditionalCharges = 3,

        [KeyValueListEnumHelper("Levy Charges")]
        LevyCharges = 4,

        [KeyValueListEnumHelper("Tax Total")]
        TaxTotal = 5,

        [KeyValueListEnumHelper("Grand Total")]
        GrandTotal = 6,

        [KeyValueListEnumHelper("Additional Charge Notes")]
        AdditionalChargeNotes = 7
    }

    /// <summary>
    /// Outcomes of adding a consignment to an invoice by hand. Unknown is 1 and success (Ok) is 2,
    /// so a check for success must compare against Ok rather than against the first or lowest
    /// value.
    /// </summary>
    public enum InvoiceManualAddResult
    {
        [KeyValueListEnumHelper("Unknown Issue")]
        Unknown = 1,

        [KeyValueListEnumHelper("Success")]
        Ok = 2,

        [KeyValueListEnumHelper("Already Invoiced")]
        AlreadyInvoiced = 3,

        [KeyValueListEnumHelper("Consignment not Found")]
        DoesNotExist = 4,

        [KeyValueListEnumHelper("Removed from Another Invoice")]
        RemovedFromInvoice = 5,

        [KeyValueListEnumHelper("Manual Price Added")]
        ManualPriceAdded = 6,

        [KeyValueListEnumHelper("Incorrect Customer")]
        IncorrectCustomer = 7
    }

    /// <summary>
    /// Payment states without labels. PaidPendingExportCheck (2) sits between Unknown and Paid.
    /// </summary>
    public enum InvoicePaymentStatus
    {
        Unknown = 1,
        PaidPendingExportCheck = 2,
        Paid = 3,
        ShortPaid = 4,
        NotRequired = 5
    }

    /// <summary>
    /// The labels widen or narrow the member names. PickupComplete reads "Pickup or Delivery
    /// Complete", and Manually reads "Manual".
    /// </summary>
    public enum InvoiceProcessType
    {
        [KeyValueListEnumHelper("On Creation")]
        OnCreation = 1,

        [KeyValueListEnumHelper("Pickup or Delivery Complete")]
        PickupComplete = 2,

        [KeyValueListEnumHelper("Delivery Complete Only")]
        DeliveryComplete = 3,

        [KeyValueListEnumHelper("Manual")]
        Manually = 4,

        [KeyValueListEnumHelper("Never")]
        Never = 5
    }

    /// <summary>
    /// Records which level supplied an invoice's process type: a group rule, a client override or
    /// the system default.
    /// </summary>
    public enum InvoiceProcessTypeSetFrom
    {
        InvoiceGroupRule = 1,
        ClientOverride = 2,
        SystemDefault = 3
    }

    public enum InvoiceServiceTaskRequired
    {
        None = 1,
        DraftApprovalRequired = 2,
        FinalApprovalRequired = 3
    }

    #region Invoice
    /// <summary>
    /// Invoice states. The draft approval states 6 and 7 come after Deleted (5), so range tests on
    /// the numbers do not group them with the other approved states at 3 and 4.
    /// </summary>
    public enum InvoiceStatus
    {
        [KeyValueListEnumHelper("Open")]
        Open = 1,

        [KeyValueListEnumHelper("Closed")]
        Closed = 2,

        /// <summary>
        /// The label reads "Export Check" although the member is ApprovedPendingExport.
        /// </summary>
        [KeyValueListEnumHelper("Export Check")]
        ApprovedPendingExport = 3,

        [KeyValueListEnumHelper("Approved and Locked")]
        ApprovedLocked = 4,

        [KeyValueListEnumHelper("Deleted")]
        Deleted = 5,

        [KeyValueListEnumHelper("Export Draft Check")]
        ApprovedPendingDraftExport = 6,

        [KeyValueListEnumHelper("Approved Draft")]
        ApprovedDraft = 7,
    }
    #endregion

    /// <summary>
    /// Odd values from 1 to 3 are customer types and even values 2 and 4 are supplier types. The
    /// prepaid members 5 and 6 are both customer types, so parity does not tell customer from
    /// supplier.
    /// </summary>
    public enum InvoiceType
    {
        [KeyValueListEnumHelper("Customer - Service Type")]
        CustomerInvoiceServiceType = 1,

        [KeyValueListEnumHelper("Supplier - Service Type")]
        SupplierInvoiceServiceType = 2,

        [KeyValueListEnumHelper("Customer - Product Type")]
        CustomerInvoiceProductType = 3,

        [KeyValueListEnumHelper("Supplier - Product Type")]
        SupplierInvoiceProductType = 4,

        [KeyValueListEnumHelper("Customer - Prepaid Transactions")]
        CustomerPrepaidTransactions = 5,

        [KeyValueListEnumHelper("Customer - Prepaid Topup")]
        CustomerPrepaidTopup = 6
    }

    public enum ItemTypeStatus
    {
        Enabled = 1,
        Paused = 2,
        Cancelled = 3,
    }

    /// <summary>
    /// Lower-case members starting at 0 make edit the default value. ToString on these gives
    /// lower-case text, and Enum.Parse without ignoreCase only accepts that exact casing.
    /// </summary>
    public enum JqGridOper
    {
        edit = 0,
        del = 1,
        add = 2
    }

    public enum KeyValuePairType
    {
        [KeyValueListEnumHelper("Customer Service Ticket Responses")]
        CustomerServiceResponses = 1
    }

    public enum KeyValueStatus
    {
        Active = 1,
        Deleted = 2
    }

    /// <summary>
    /// Length units with abbreviated member names and full labels. The inch member is inc, labelled
    /// "Inch".
    /// </summary>
    public enum LengthUom
    {
        [KeyValueListEnumHelper("Meters")]
        m = 1,

        [KeyValueListEnumHelper("Centimeters")]
        cm = 2,

        [KeyValueListEnumHelper("Millimeters")]
        mm = 3,

        [KeyValueListEnumHelper("Inch")]
        inc = 4,

        [KeyValueListEnumHelper("Foot")]
        ft = 5,

        [KeyValueListEnumHelper("Yard")]
        yd = 6,
    }

    public enum LocationType
    {
        Unknown = 1,
        Residential = 2,
        Business = 3
    }

    /// <summary>
    /// Unknown at 0 is the default value of this type, so a node whose type is never set reads as
    /// Unknown rather than as And or Or.
    /// </summary>
    public enum LogicNodeType
    {
        Unknown = 0,
        And = 1,
        Or = 2
    }

    /// <summary>
    /// Comparison operators without labels. The negated forms are not paired by number: NotEquals
    /// is 2, but NotStartsWith (14) and NotEndsWith (15) come far after StartsWith (7) and EndsWith
    /// (8).
    /// </summary>
    public enum LogicOperations
    {
        Equals = 1,
        NotEquals = 2,
        GreaterThan = 3,
        GreaterThanOrEqual = 4,
        LessThan = 5,
        LessThanOrEqual = 6,
        StartsWith = 7,
        EndsWith = 8,
        InList = 9,
        NotInList = 10,
        ContainsText = 11,
        NotContainText = 12,
        InRange = 13,
        NotStartsWith = 14,
        NotEndsWith = 15
    }

    public enum LoginEntityType
    {
        Staff = 1,
        Customer = 2,
        Agent = 3
    }

    public enum ManagerType
    {
        CustomerServiceManager = 1,
        AccountsManager = 2,
        SalesManager = 3,
    }

    public enum ManifestConsignmentStatus
    {
        Active = 1,
        Deleted = 2
    }

    public enum ManifestCustomerServiceTicketStatus
    {
        Active = 1,
        Deleted = 2
    }

    public enum ManifestScanEventStatus
    {
        Active = 1,
        Deleted = 2
    }

    /// <summary>
    /// Manifest states. The labels differ from several names: Complete reads "Closed", and
    /// PendingExportCheck reads "Pending Export".
    /// </summary>
    public enum ManifestStatus
    {
        [KeyValueListEnumHelper("Open")]
        Open = 1,

        [KeyValueListEnumHelper("Pending Export")]
        PendingExportCheck = 2,

        [KeyValueListEnumHelper("Pending Consignment Export")]
        PendingConsignmentExportCheck = 3,

        [KeyValueListEnumHelper("Closed")]
        Complete = 4,

        [KeyValueListEnumHelper("Cancelled")]
        Cancelled = 5,

        /// <summary>
        /// PendingAutoAllocation is 6, after Cancelled, so its number does not mark a point between
        /// Open and Complete.
        /// </summary>
        [KeyValueListEnumHelper("Pending Autoallocation")]
        PendingAutoAllocation = 6,
    }

    /// <summary>
    /// Manifest kinds as plain numbers 1 to 8 with no labels.
    /// </summary>
    public enum ManifestType
    {
        General = 1,
        ConsignmentImport = 2,
        Scan = 3,
        Linehaul = 4,
        Runsheet = 5,
        Customer = 6,
        Agent = 7,
        FreightReportCustomer = 8
    }

    /// <summary>
    /// Distance units for map values, as kilometres, miles and nautical units by name only.
    /// </summary>
    public enum MapDistance
    {
        Kms = 1,
        Miles = 2,
        Naut = 3
    }

    /// <summary>
    /// Top-level menu sections as numbered members with no labels.
    /// </summary>
    public enum MenuAccessForPageLevelCheckTopLevel
    {
        Home = 1,
        Finance = 2,
        EDI = 3,
        Reports = 4,
        Settings = 5
    }

    #region Merchant API

    /// <summary>
    /// Payment gateway choices. None carries no label while every other member has one, so text
    /// read from the attribute has nothing for None.
    /// </summary>
    public enum MerchantApi
    {
        None = 1,

        [KeyValueListEnumHelper("Secure Pay")]
        SecurePay = 2,

        [KeyValueListEnumHelper("Payment Button")]
        PaymentButton = 3,

        [KeyValueListEnumHelper("National Australia Bank")]
        NAB = 4,

        [KeyValueListEnumHelper("Westpac QuickStream")]
        Westpac = 5,

        [KeyValueListEnumHelper("Braintree")]
        Braintree = 6
    }

    /// <summary>
    /// Card transaction kinds. PreauthoriseComplete (4) is the member that follows Preauthorise
    /// (3).
    /// </summary>
    public enum MerchantTransactionType
    {
        Payment = 1,
        Refund = 2,
        Preauthorise = 3,
        PreauthoriseComplete = 4,
    }
    #endregion
}
#pragma warning restore CS1591
