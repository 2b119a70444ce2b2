/*
 * Country cost centres, Australia and USA, each with a display label; Australia is noted as AUD.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum CountryCostCenter
    {
        // DONT CHANGE NUMBERS
        [KeyValueListEnumHelper("Australia")]
        Australia = 1, /* AUD */
        [KeyValueListEnumHelper("USA")]
        Usa = 2
    }
}
