/*
 * Which date or event sets a consignment's next action, each with a display label. PickupConDate
 * and DelConDate share the label Consignment Date, so the label alone cannot tell pickup from
 * delivery.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum ConsignmentNextActionType
    {
        // Customer UI

        [KeyValueListEnumHelper("Pickup Ready Date")]
        PuBooking = 1,
        [KeyValueListEnumHelper("Consignment Date")]
        PickupConDate = 2,
        [KeyValueListEnumHelper("Delivery Booking Date")]
        DelBooking = 3,
        [KeyValueListEnumHelper("Consignment Date")]
        DelConDate = 4,
        [KeyValueListEnumHelper("Expected Delivery Date")]
        DelExpDate = 5,
        [KeyValueListEnumHelper("Delivery Based on Scans")]
        DelBaseScans = 6,
        [KeyValueListEnumHelper("ReDelivery Date")]
        ReDel = 7,
    }
}
