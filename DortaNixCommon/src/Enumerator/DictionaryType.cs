/*
 * Nineteen dictionary kinds, valued 1 to 19, each with a display label. A label can differ from
 * its name: ChatGroups shows "Customer Enquire Groups", while ChatGroupsInternal shows "Internal
 * Chat Groups".
 */
namespace DortaNix.Common.Enumerator
{
    using DortaNix.Common.Attributes;

    public enum DictionaryType
    {
        [KeyValueListEnumHelper(@"Scan Tags")] ScanTag = 1,
        [KeyValueListEnumHelper(@"Vehicle Types")] VehicleTypes = 2,
        [KeyValueListEnumHelper(@"Consignment Comment Tags")] ConsignmentComments = 3,
        [KeyValueListEnumHelper(@"Vehicle Comment Tags")] VehicleComments = 4,
        [KeyValueListEnumHelper(@"Customer Enquire Groups")] ChatGroups = 5,
        [KeyValueListEnumHelper(@"Consignment Row Extra Fields")] ConsignmentRowExtraFields = 6,
        [KeyValueListEnumHelper(@"CardFile Comment Tags")] CardfileComments = 7,
        [KeyValueListEnumHelper(@"Customer Industry Types")] CustomerIndustryTypes = 8,
        [KeyValueListEnumHelper(@"Internal Chat Groups")] ChatGroupsInternal = 9,
        /// <summary>
        /// Values 10 to 18 form one contiguous run whose labels begin "Mobile POD Forced Tag - ".
        /// DeliveryTypesToHide at 19 closes the list, so a member appended later falls outside that
        /// run.
        /// </summary>
        [KeyValueListEnumHelper(@"Mobile POD Forced Tag - Futile Pickup")] MobilePodFutilePickup = 10,
        [KeyValueListEnumHelper(@"Mobile POD Forced Tag - Rejected Reassign")] MobilePodRejectedReassign = 11,
        [KeyValueListEnumHelper(@"Mobile POD Forced Tag - Unsafe to Leave")] MobilePodUnsafeToLeave = 12,
        [KeyValueListEnumHelper(@"Mobile POD Forced Tag - Booking Required")] MobilePodBookingRequired = 13,
        [KeyValueListEnumHelper(@"Mobile POD Forced Tag - Closed")] MobilePodClosed = 14,
        [KeyValueListEnumHelper(@"Mobile POD Forced Tag - Card Left")] MobilePodCardLeft = 15,
        [KeyValueListEnumHelper(@"Mobile POD Forced Tag - Declined Reattempt")] MobilePodDeclinedReattempt = 16,
        [KeyValueListEnumHelper(@"Mobile POD Forced Tag - Rejected")] MobilePodRejected = 17,
        [KeyValueListEnumHelper(@"Mobile POD Forced Tag - Location Drop")] MobilePodLocationDrop = 18,
        [KeyValueListEnumHelper(@"Delivery Types on Mobile to Hide")] DeliveryTypesToHide = 19,
    }
}
