/*
 * Five parts category groups, numbered 1 to 5, each carrying a display label through
 * KeyValueListEnumHelper. The DriveTrain label is written as two words.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum VehicleMaintenancePartsCategoryGroup
    {
        [KeyValueListEnumHelper("General")]
        General=1,

        [KeyValueListEnumHelper("Tyres")]
        Tyres=2,

        [KeyValueListEnumHelper("Engine")]
        Engine=3,

        [KeyValueListEnumHelper("Drive Train")]
        DriveTrain=4,

        [KeyValueListEnumHelper("Suspension")]
        Suspension=5
    }
}
