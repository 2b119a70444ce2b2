/*
 * Three vehicle limit options, numbered 1 to 3, each labelled through KeyValueListEnumHelper.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum VehicleLimitList
    {
        [KeyValueListEnumHelper("All")]
        All=1,

        [KeyValueListEnumHelper("Delivery Driver Only")]
        DeliveryDriverOnly=2,

        [KeyValueListEnumHelper("Linehaul Only")]
        LInehaulOnly=3
    }
}
