/*
 * Four link kinds with labels. PickupOrDelivery = 4 covers both of the first two in one value.
 */
namespace DortaNix.Common.Enumerator
{
    public enum RateLinkType
    {
        [Attributes.KeyValueListEnumHelper("Pickup")]
        Pickup = 1,

        [Attributes.KeyValueListEnumHelper("Delivery")]
        Delivery = 2,

        [Attributes.KeyValueListEnumHelper("Linehaul")]
        Linehaul = 3,

        [Attributes.KeyValueListEnumHelper("Pickup Or Delivery")]
        PickupOrDelivery = 4
    }
}
