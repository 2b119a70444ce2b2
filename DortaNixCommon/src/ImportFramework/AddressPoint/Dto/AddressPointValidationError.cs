/*
 * Address point import validation errors, coded 3150 to 3152. Each code carries its message text
 * through KeyValueListEnumHelper.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.ImportFramework.AddressPoint.Dto
{
    public enum AddressPointValidationError
    {
        [KeyValueListEnumHelper("missing location name")]
        LocationNameMissing = 3150,

        [KeyValueListEnumHelper("missing suburb, unable to create new suburb without Postcode and State")]
        SuburbMissing = 3151,

        [KeyValueListEnumHelper("missing address")]
        AddressMissing = 3152,

    }
}
