/*
 * Labelled display scopes: DeliveryPickup (1) covers both, while Delivery (2) and Pickup (3) cover
 * one each; 0 names none.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum ExtraChargeMobileDisplayType
    {
        [KeyValueListEnumHelper("Delivery and Pickup")]
        DeliveryPickup = 1,
        [KeyValueListEnumHelper("Delivery Only")]
        Delivery = 2,
        [KeyValueListEnumHelper("Pickup Only")]
        Pickup = 3
    }
}
