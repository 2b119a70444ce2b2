/*
 * Six labelled subjects a form can be based on, numbered 1 to 6; the three vehicle sub-kinds
 * follow at 4 to 6 after Vehicle, User and Consignment, and 0 names none.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum FormBasedOnType
    {
        [KeyValueListEnumHelper("Vehicle")]
        Vehicle = 1,

        [KeyValueListEnumHelper("User")]
        User = 2,

        [KeyValueListEnumHelper("Consignment")]
        Consignment = 3,

        [KeyValueListEnumHelper("Vehicle Service")]
        VehicleService = 4,

        [KeyValueListEnumHelper("Vehicle Repair")]
        VehicleRepair = 5,

        [KeyValueListEnumHelper("Vehicle Fuel")]
        VehicleFuel = 6
    }
}
