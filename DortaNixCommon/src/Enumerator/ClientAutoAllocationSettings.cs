using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    /// <summary>
    /// Event that starts automatic delivery allocation for a consignment.
    /// </summary>
    public enum AutoAllocationDeliveryTriggerEvent
    {
        [KeyValueListEnumHelper("Creation or Pickup Complete")]
        Creation = 1,

        [KeyValueListEnumHelper("Day of Expected Delivery Date")]
        ExpectedDeliveryDate = 2,

        [KeyValueListEnumHelper("Scanned In Depot")]
        ScannedInDepot = 3,

        [KeyValueListEnumHelper("Linehaul Manifest Created")]
        LinehaulManifestCreated = 4,

        [KeyValueListEnumHelper("Scanned Linehaul")]
        ScannedLinehaul = 5
    }

    /// <summary>
    /// Paused drops incoming consignments until Resumed; Cancelled also discards everything already
    /// waiting.
    /// </summary>
    public enum AutoAllocationStatus
    {
        Enabled = 1,

        /// <summary>
        /// When Paused, all incomming consignments will be dropped from the queue and 
        /// continue to be allocated manually until Resumed
        /// </summary>
        Paused = 2,

        /// <summary>
        /// When Cancelled, all waiting consignments will be dropped from the waiting pool and will never
        /// be allocated in the future, same as if the service was never there
        /// </summary>
        Cancelled = 3
    }

    /// <summary>
    /// Which job legs automatic allocation handles; the attribute text is shown in settings lists.
    /// </summary>
    public enum AutoAllocationType
    {
        [KeyValueListEnumHelper("Delivery Assignment Only")]
        DeliveryOnly = 1,

        [KeyValueListEnumHelper("Pickup Assignment Only")]
        PickupOnly = 2,

        [KeyValueListEnumHelper("Delivery & Pickup Assignment")]
        DeliveryPickup = 3,

        [KeyValueListEnumHelper("Expected Delivery Only")]
        ExpectedDeliveryOnly = 4,

        [KeyValueListEnumHelper("Pickup Assignment and Expected Delivery")]
        PickupExpectedDelivery = 5
    }

    public enum AutoAllocationWaitingStatus
    {
        Waiting = 1,
        Complete = 2,
        Cancelled = 3
    }

    /// <summary>
    /// What a waiting entry is waiting on before it can be allocated.
    /// </summary>
    public enum AutoAllocationWaitingType
    {
        DriverUser = 1,
        Agent = 2,

        /// <summary>
        /// will only be used when delivery service has imported delay booking flag AND 
        /// "Delay time if delay delivery booking" is ticked
        /// </summary>
        DriverUserImportedDelayBooking = 3,

        /// <summary>
        /// Delay based on the imported expected delivery date rather than the delay booking flag.
        /// </summary>
        DriverUserImportedDelayExpected = 4,

        PickupCompletion = 5
    }
}
