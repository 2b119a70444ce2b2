/*
 * Suburb error codes 1101 to 1106 with messages through ApiErrorDtoHelper; the three Missing codes
 * each name one required field: suburb, postcode or country.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum ApiSuburbErrorCodes
    {
        [ApiErrorDtoHelper("Suburb already exists")]
        AlreadyExists = 1101,

        [ApiErrorDtoHelper("Unknown error - report if this persists")]
        UnknownError = 1102,

        [ApiErrorDtoHelper("Suburb field missing")]
        MissingSuburb = 1103,

        [ApiErrorDtoHelper("Postcode field missing")]
        MissingPostcode = 1104,

        [ApiErrorDtoHelper("Country field missing")]
        MissingCountry = 1105,

        /// <summary>
        /// Distinct from MissingCountry: the field is present but its name is not accepted.
        /// </summary>
        [ApiErrorDtoHelper("Invalid country name")]
        InvalidCountry = 1106,
    }
}
