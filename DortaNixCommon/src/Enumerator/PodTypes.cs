/*
 * Seventeen PodTypes outcomes numbered 1 to 17, each with a label attribute that is mostly the
 * member name with spaces.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum PodTypes
    {
        /// <summary>
        /// Complete is 1, so the default value 0 is not a named outcome.
        /// </summary>
        [KeyValueListEnumHelper("Complete")]
        Complete = 1,
        [KeyValueListEnumHelper("Rejected")]
        Rejected = 2,
        [KeyValueListEnumHelper("Left as Instructed")]
        LeftAsInstructed = 3,
        [KeyValueListEnumHelper("Short")]
        Short = 4,
        /// <summary>
        /// CardLeft is 5 here; OrderStatus has its own MobileCardLeft at 20, in a separate enum.
        /// </summary>
        [KeyValueListEnumHelper("Card Left")]
        CardLeft = 5,
        [KeyValueListEnumHelper("Closed")]
        Closed = 6,
        [KeyValueListEnumHelper("Unsafe to Leave")]
        UnsafeToLeave = 7,
        [KeyValueListEnumHelper("No Parking")]
        NoParking = 8,
        [KeyValueListEnumHelper("Check Address")]
        CheckAddress = 9,
        [KeyValueListEnumHelper("Booking Required")]
        BookingRequired = 10,
        [KeyValueListEnumHelper("Signed on Paper")]
        SignedOnPaper = 11,
        [KeyValueListEnumHelper("Declined Reattempt")]
        DeclinedReattempt = 12,
        [KeyValueListEnumHelper("Location Drop")]
        LocationDrop = 13,
        [KeyValueListEnumHelper("Out of Time")]
        OutOfTime = 14,
        /// <summary>
        /// RejectedReassign (15) is distinct from Rejected (2), with its own value and label.
        /// </summary>
        [KeyValueListEnumHelper("Rejected Reassign")]
        RejectedReassign = 15,
        [KeyValueListEnumHelper("Futile Pickup")]
        FutilePickup = 16,
        /// <summary>
        /// AttemptedDeliveryAdmin, 17, is the highest value; casting 18 gives an unnamed PodTypes
        /// value.
        /// </summary>
        [KeyValueListEnumHelper("Attempted Delivery Admin")]
        AttemptedDeliveryAdmin = 17,
        
    }
}
