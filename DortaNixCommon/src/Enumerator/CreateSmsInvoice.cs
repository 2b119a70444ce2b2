/*
 * How an SMS invoice is created: manually or by automatic top-up, each with a label.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum CreateSmsInvoice
    {
        [KeyValueListEnumHelper("Manual")]
        Manual = 1,
        [KeyValueListEnumHelper("Auto Top Up")]
        AutoTopup = 2,
    }
}
