/*
 * Three picking movement actions, numbered 1 to 3, each paired with a display label by attribute.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum MovementActions
    {
        [KeyValueListEnumHelper("Picker Allocation")]
        PickerAllocation = 1,

        [KeyValueListEnumHelper("Awaiting Pick")]
        AwaitingPick = 2,

        [KeyValueListEnumHelper("Active Pick")]
        ActivePick = 3,
    }
}
