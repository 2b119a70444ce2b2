/*
 * Four margin bases with labels. NotApplicable takes 1, so default 0 names no member at all.
 */
namespace DortaNix.Common.Enumerator
{
    public enum RateScheduleMarginAgainstRateType
    {
        [Attributes.KeyValueListEnumHelper("Not Applicable")]
        NotApplicable = 1,

        [Attributes.KeyValueListEnumHelper("Customer Base Price")]
        CustomerBasePrice = 2,

        /// <summary>
        /// Agent base prices split into pickup (3) and delivery (4).
        /// </summary>
        [Attributes.KeyValueListEnumHelper("Agent Pickup Base Price")]
        AgentPickupBasePrice = 3,

        [Attributes.KeyValueListEnumHelper("Agent Delivery Base Price")]
        AgentDeliveryBasePrice = 4
    }
}
