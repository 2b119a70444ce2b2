/*
 * Lists the numbered reasons a consignment must be checked again for export. Values 1 to 13 each
 * carry a readable label through the attribute this import brings in, and values 14 to 16 carry
 * none.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    /// <summary>
    /// Why a consignment must be checked again for export. Values are stored, so keep existing
    /// numbers and add new reasons at the end.
    /// </summary>
    public enum ConsignmentExportCheckReqReason
    {
        [KeyValueListEnumHelper("Consignment Created")]
        ConsignmentCreated = 1,
        /// <summary>
        /// The member name and label differ here: MobileWeightCheck is labelled "Weight Changed by
        /// Mobile", so match on the member or its value, not on the text.
        /// </summary>
        [KeyValueListEnumHelper("Weight Changed by Mobile")]
        MobileWeightCheck = 2,
        [KeyValueListEnumHelper("Barcode Changed by Mobile")]
        MobileBarcodeCheck = 3,
        [KeyValueListEnumHelper("Consignment Data Changed")]
        BaseDataChange = 4,
        [KeyValueListEnumHelper("Agent Assigned")]
        AgentAssigned = 5,
        [KeyValueListEnumHelper("Consignment Number Changed")]
        ConsignmentNumberChanged = 6,
        [KeyValueListEnumHelper("Driver Assigned")]
        DriverAssigned = 7,
        [KeyValueListEnumHelper("Booking Date Changed")]
        BookingDateChanged = 8,
        [KeyValueListEnumHelper("Service Level Changed")]
        ServiceLevelChanged = 9,
        [KeyValueListEnumHelper("ReDelivery Date Changed")]
        ReDeliveryDateChanged = 10,
        [KeyValueListEnumHelper("ATL Entered via Tracking")]
        AtlViaTracking = 11,
        [KeyValueListEnumHelper("EDI Triggered")]
        EdiTriggered = 12,
        [KeyValueListEnumHelper("Redirection Triggered")]
        RedirectionTriggered = 13,
        /// <summary>
        /// The last three values have no label attribute, so no label string is attached to 14, 15
        /// or 16.
        /// </summary>
        Update = 14,
        ChargeSecondWeighCubicChange = 15,
        CheckWeightCube = 16
    }
}
