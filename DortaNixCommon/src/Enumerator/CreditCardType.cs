/*
 * Card types with display labels. Unknown sits at 3 between MasterCard and Amex rather than at the
 * end, and Paypal is listed among the card types.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum CreditCardType
    {
        [KeyValueListEnumHelper("Visa")]
        // ReSharper disable once InconsistentNaming
        Visa = 1,

        [KeyValueListEnumHelper("Master Card")]
        MasterCard = 2,

        [KeyValueListEnumHelper("Unknown")]
        Unknown = 3,

        [KeyValueListEnumHelper("Amex")]
        Amex = 4,

        [KeyValueListEnumHelper("Paypal")]
        Paypal = 5
    }
}
