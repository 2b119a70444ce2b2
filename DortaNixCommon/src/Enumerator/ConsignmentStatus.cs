using System;
using System.Collections.Generic;
using System.Linq;
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    /// <summary>
    /// Main lifecycle state of a consignment. Values are stored and sent to devices, so never
    /// renumber; add new states at the end. Values 1 to 13 are the core flow, and 14 onward add
    /// mobile, depot and return outcomes.
    /// </summary>
    public enum ConsignmentStatus
    {
        /// <summary>
        ///     Consignment is Created
        /// </summary>
        [KeyValueListEnumHelper("Created")]
        Created = 1,

        /// <summary>
        /// Label is Hold though the member is Holding.
        /// </summary>
        [KeyValueListEnumHelper("Hold")]
        Holding = 2,

        /// <summary>
        ///     Being Linehauled / or In Transit on Linehaul
        /// </summary>
        [KeyValueListEnumHelper("In Transit")]
        InTransit = 3,

        /// <summary>
        ///     Used When Inventry Scanned into Depot, the Receiption Admin is
        ///     then expected to Add subevents for each scan, and then quick job
        /// </summary>
        [KeyValueListEnumHelper("In Depot")]
        InDepot = 4,

        /// <summary>
        ///     Pending Allocation to either
        ///     Container   If its a linehaul delivery
        ///     Drivers     If its a Pickup or Delivery (Requires assignment at some point)
        /// </summary>
        [KeyValueListEnumHelper("Pending Assigned")]
        PendingAssigned = 5,

        /// <summary>
        ///     Same as Pending Assigned bust is manually locked, so cant be automatically removed
        /// </summary>
        [KeyValueListEnumHelper("Pending Assigned Waiting")]
        PendingAssignedWait = 6,

        /// <summary>
        ///     Assigned to Container
        /// </summary>
        [KeyValueListEnumHelper("Assigned")]
        Assigned = 7,

        /// <summary>
        ///     Sent Out to Linehaul Deliveries to Mobile, Driver Not Assigned in Dortanix yet
        /// </summary>
        [KeyValueListEnumHelper("Pending On Delivery")]
        PendingOnDelivery = 8,

        /// <summary>
        ///     This is manually Assigned From within the Linehaul JobBuilder
        /// </summary>
        [KeyValueListEnumHelper("On Delivery")]
        OnDelivery = 9,

        /// <summary>
        ///     Goods Are Delivered and ready to be Sent out to Customer as delivered
        /// </summary>
        [KeyValueListEnumHelper("Pending Delivered Sent")]
        PendingDeliveredSent = 10,

        /// <summary>
        ///     This Page Locks Consignment from being edited by Customer Portal and no more changes within API
        ///     Consignment For more then 30 days will be automatically set to Completed
        /// </summary>
        [KeyValueListEnumHelper("Delivered")]
        Delivered = 11,

        /// <summary>
        ///     This would be when EXPORT Consignment, Has reached final destination Half Way
        /// </summary>
        [KeyValueListEnumHelper("Fully Complete")]
        Completed = 12,

        /// <summary>
        ///     Cancelled Job, Job Has Been Afterwards Cancelled.(Note: will unassign any containers / trucks assigned.)
        /// </summary>
        [KeyValueListEnumHelper("Cancelled")]
        Cancelled = 13,

        /// <summary>
        /// Mobile values come from the driver's device. Many have matching In Depot and Returning
        /// Depot forms for the same outcome.
        /// </summary>
        [KeyValueListEnumHelper("Mobile - Card Left")]
        MobileCardLeft = 14,

        /// <summary>
        /// A second cancelled state, kept apart from Cancelled when the agent withdraws.
        /// </summary>
        [KeyValueListEnumHelper("Cancelled - Agent Withdrawn")]
        CancelledWithdrawn = 15,

        [KeyValueListEnumHelper("Mobile - Location Closed")]
        MobileLocationClosed = 16,

        [KeyValueListEnumHelper("Mobile - No Parking")]
        MobileLocationNoParking = 17,

        [KeyValueListEnumHelper("Mobile - Check Address")]
        MobileCheckAddress = 18,

        [KeyValueListEnumHelper("Mobile - Booking Required")]
        MobileBookingRequired = 19,

        [KeyValueListEnumHelper("Mobile - Pickup Completed")]
        MobilePickupComplete = 20,

        [KeyValueListEnumHelper("Mobile - Rejected")]
        MobileRejected = 21,

        [KeyValueListEnumHelper("Mobile - Left as Instructed")]
        MobileLeftAsInstructed = 22,

        [KeyValueListEnumHelper("Mobile - Short Delivered")]
        MobileShortDelivered = 23,

        [KeyValueListEnumHelper("Mobile - Unsafe to Leave")]
        MobileUnsafeToLeave = 24,

        /// <summary>
        /// The member name is spelt Silient; keep it, as code may refer to it by name.
        /// </summary>
        [KeyValueListEnumHelper("Mobile - Silent In Depot")]
        InDepotSilient = 25,

        [KeyValueListEnumHelper("Mobile - Signed on Paper")]
        MobileSignedOnPaper = 26,

        [KeyValueListEnumHelper("Mobile - Return Depot")]
        MobileReturnDepot = 27,

        [KeyValueListEnumHelper("Pickup Received")]
        PickupReceived = 28,

        [KeyValueListEnumHelper("Mobile - Declined Reattempt")]
        MobileDeclinedReattempt = 29,

        /// <summary>
        /// ETA states come in pickup and delivery pairs for 15 and 30 minutes. They do not run in
        /// order of time.
        /// </summary>
        [KeyValueListEnumHelper("Mobile - Pickup ETA 15mins")]
        MobilePickupIn15Mins = 30,
        [KeyValueListEnumHelper("Mobile - Delivery ETA 15mins")]
        MobileDeliveryIn15Mins = 31,
        [KeyValueListEnumHelper("Mobile - Pickup ETA 30mins")]
        MobilePickupIn30Mins = 32,
        [KeyValueListEnumHelper("Mobile - Delivery ETA 30mins")]
        MobileDeliveryIn30Mins = 33,
        [KeyValueListEnumHelper("Mobile - Unable to Access (Traffic/Queue)")]
        MobileUnableToAccessTrafficQueue = 34,

        [KeyValueListEnumHelper("Administration Complete")]
        AdministrationComplete = 35,

        [KeyValueListEnumHelper("Pending Driver Pickup Ack")]
        PendingPickupAcknowledge = 36,

        [KeyValueListEnumHelper("Driver Pickup Ack")]
        DriverPickupAcknowledge = 37,

        /// <summary>
        /// Values 38 to 46 repeat the mobile outcomes once goods are back in the depot.
        /// </summary>
        [KeyValueListEnumHelper("In Depot - Location Closed")]
        InDepotLocationClosed = 38,
        [KeyValueListEnumHelper("In Depot - Card Left")]
        InDepotCardLeft = 39,
        [KeyValueListEnumHelper("In Depot - No Parking")]
        InDepotNoParking = 40,
        [KeyValueListEnumHelper("In Depot - Unsafe to Leave")]
        InDepotUnsafeToLeave = 41,
        [KeyValueListEnumHelper("In Depot - Check Address")]
        InDepotCheckAddress = 42,
        [KeyValueListEnumHelper("In Depot - Booking Required")]
        InDepotBookingRequired = 43,
        [KeyValueListEnumHelper("In Depot - Rejected")]
        InDepotRejected = 44,
        /// <summary>
        /// The label has a double space, and 647 has the same; lists show it as it is.
        /// </summary>
        [KeyValueListEnumHelper("In Depot - Declined  Reattempt")]
        InDepotDeclinedReattempt = 45,
        [KeyValueListEnumHelper("In Depot - Unable to Access")]
        InDepotUnableToAccess = 46,
        /// <summary>
        /// Values 47 to 55 repeat the same outcomes while the driver returns to the depot.
        /// </summary>
        [KeyValueListEnumHelper("Returning Depot - Location Closed")]
        ReturningDepotLocationClosed = 47,
        [KeyValueListEnumHelper("Returning Depot - Card Left")]
        ReturningDepotCardLeft = 48,
        [KeyValueListEnumHelper("Returning Depot - No Parking")]
        ReturningDepotNoParking = 49,
        [KeyValueListEnumHelper("Returning Depot - Unsafe to Leave")]
        ReturningDepotUnsafeToLeave = 50,
        [KeyValueListEnumHelper("Returning Depot - Check Address")]
        ReturningDepotCheckAddress = 51,
        [KeyValueListEnumHelper("Returning Depot - Booking Required")]
        ReturningDepotBookingRequired = 52,
        [KeyValueListEnumHelper("Returning Depot - Rejected")]
        ReturningDepotRejected = 53,
        [KeyValueListEnumHelper("Returning Depot - Declined  Reattempt")]
        ReturningDepotDeclinedReattempt = 54,
        [KeyValueListEnumHelper("Returning Depot - Unable to Access")]
        ReturningDepotUnableToAccess = 55,
        [KeyValueListEnumHelper("In Depot - Short")]
        InDepotShort = 56,
        [KeyValueListEnumHelper("In Depot - Damaged")]
        InDepotDamaged = 57,
        [KeyValueListEnumHelper("Mobile - Futile Pickup")]
        MobileFutilePickup = 58,

        [KeyValueListEnumHelper("Mobile - Left as Instructed/Short")]
        MobileLeftAsInstructedShort = 59,

        [KeyValueListEnumHelper("Account Hold")]
        AccountHold = 60,

        [KeyValueListEnumHelper("Mobile - Location Drop")]
        MobileLocationDrop = 61,

        [KeyValueListEnumHelper("Mobile - Out of Time")]
        MobileOutOfTime = 62,
        [KeyValueListEnumHelper("In Depot - Out of Time")]
        InDepotOutOfTime = 63,
        [KeyValueListEnumHelper("Returning Depot - Out of Time")]
        ReturningDepotOutOfTime = 64,

        [KeyValueListEnumHelper("Pickup Futile Completed")]
        PickupFutileCompleted = 65,

        /// <summary>
        /// Label is In Depot while the member name has no depot part.
        /// </summary>
        [KeyValueListEnumHelper("In Depot - Redelivery Requested")]
        RedeliveryRequested = 66,


        [KeyValueListEnumHelper("Redirected")]
        Redirected = 67,

        [KeyValueListEnumHelper("Mobile - Attempted Delivery Admin")]
        MobileAttemptedDeliveryAdmin = 68,

        [KeyValueListEnumHelper("Complete Return to Sender")]
        CompleteReturnToSender = 69,

        [KeyValueListEnumHelper("Re-attempted")]
        ReAttempted = 70,

        [KeyValueListEnumHelper("Re-attempt Pending Review")]
        ReattemptedPending = 71,

        [KeyValueListEnumHelper("Not Delivered")]
        NotDelivered = 72,

        [KeyValueListEnumHelper("Mobile - Delivered")]
        MobileDelivered = 73
    }
}
