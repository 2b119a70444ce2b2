/*
 * Defines fuel import field choices with display labels, numbered Date 1 to TotalCost 6, plus
 * status and alert enums for vehicle records, each starting at 1.
 */
namespace DortaNix.Common.Enumerator
{
    public enum VehicleFuelImportMappingFields
    {
        [Attributes.KeyValueListEnumHelper("Date")]
        Date = 1,
        [Attributes.KeyValueListEnumHelper("Vehicle")]
        Vehicle,
        [Attributes.KeyValueListEnumHelper("Odometer")]
        Odometer,
        [Attributes.KeyValueListEnumHelper("Rate")]
        Rate,
        [Attributes.KeyValueListEnumHelper("Volume")]
        Volume,
        [Attributes.KeyValueListEnumHelper("Total Cost")]
        TotalCost
    }

    /// <summary>
    /// VehicleHeadportStatus, VehicleFileLinkStatus, VehicleAlertStatus and VehicleFuelStatus all
    /// pair Active 1 with a removal state at 2, but as separate types they need a cast before they
    /// can be compared.
    /// </summary>
    public enum VehicleHeadportStatus
    {
        Active = 1,
        Deleted
    }

    /// <summary>
    /// Alert kinds run from Registration 1 to OutOfService 5.
    /// </summary>
    public enum VehicleAlertType
    {
        Registration = 1,
        Permit,
        Fine,
        Other,
        OutOfService
    }

    public enum VehicleAlertCommsStatus
    {
        Complete = 1,
        Failed
    }

    public enum VehicleFileLinkStatus
    {
        Active = 1,
        Deleted
    }

    public enum VehicleAlertStatus
    {
        Active = 1,
        Deleted
    }

    /// <summary>
    /// The member at 2 here is named Delete, whereas the sibling status enums name theirs Deleted.
    /// </summary>
    public enum VehicleFuelStatus
    {
        Active = 1,
        Delete
    }
}
