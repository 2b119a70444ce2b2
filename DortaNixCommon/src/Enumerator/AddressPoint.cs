using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum AddressPointContactHistoryStatus
    {
        //this will show the pending follow up counter
        Active = 1,

        //will not show pending
        AutoArchived = 2,

        //will not show the follow up
        Deleted = 3
    }

    /// <summary>
    /// Stored values; new states must take unused numbers so existing rows keep their meaning.
    /// </summary>
    public enum AddressPointExtraStatus
    {
        //lat long lookup pending - important get this complete to proceed
        PendingLatLongLookup = 1,

        Unknown = 2,

        //flagged by wizard or operations that it's complete
        Complete = 3
    }

    public enum AddressPointLinkCreatedType
    {
        DeliveryLinkedByDriver = 1,

        Staff = 2,

        Service = 3
    }

    public enum AddressPointLinkStatus
    {
        Active = 1,

        Deleted = 2
    }

    public enum AddressPointLinkType
    {
        [KeyValueListEnumHelper("All")]
        All = 1,

        [KeyValueListEnumHelper("Equipment only")]
        EquipmentOnly = 2,

        [KeyValueListEnumHelper("Pickup/Delivery only")]
        DeliveryPickupOnly = 3
    }

    /// <summary>
    /// Records where an address point's coordinates came from; values are stored, so order and
    /// numbers must stay fixed.
    /// </summary>
    public enum AddressPointLocationAccuracy
    {
        //from pod gps signals
        AverageOfPodGps = 1,

        //exact location
        GoogleExact = 2,

        //range location
        GoogleRange = 3,

        //geo center
        GoogleGeoCenter = 4,

        //approximatley
        GoogleApprox = 5,

        //user has adjusted the locaton
        UserManuallyAdjusted = 6,

        //calculated off the POD proximity readings before google was installed
        AverageOfPodBeforeGoogleAccuracy = 7,

        //used queryaddress lat long
        AdressLookupQueryTable = 8,

        //from gisgraphy exact match
        GisgraphyExact = 9,

        //from gisgraphy approx match
        GisgraphyApprox = 10,

        //used suburb center
        SuburbCenter = 11,

        /// <summary>
        /// Coordinates could not be resolved to a usable location.
        /// </summary>
        NotValid = 12,

        /// <summary>
        /// Location was set by an override that takes precedence over lookups.
        /// </summary>
        ForcedOverride = 13
    }

    public enum AddressPointStatus
    {
        Active = 1,

        Deleted = 2
    }
}
