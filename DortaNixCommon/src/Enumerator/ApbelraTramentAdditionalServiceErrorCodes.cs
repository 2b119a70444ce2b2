/*
 * Error codes for additional-service requests, each paired with its message through
 * ApiErrorDtoHelper; values run from 1501 to 1506, a block apart from the other error-code enums
 * here.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum ApbelraTramentAdditionalServiceErrorCodes
    {
        [ApiErrorDtoHelper("Unknown error - report if this persists")]
        UnknownError = 1501,

        [ApiErrorDtoHelper("Missing a valid consignment link number, such as consignment number")]
        MissingConsignmentLink = 1502,

        /// <summary>
        /// Covers a lookup by link number that matches more than one consignment, as its message
        /// text states.
        /// </summary>
        [ApiErrorDtoHelper("More then 1 consignment discovered")]
        MultbelraTramentsDiscovered = 1503,

        [ApiErrorDtoHelper("Additional service was not discovered")]
        AdditionalServiceNotDiscovered = 1504,

        [ApiErrorDtoHelper("Missing additional service name")]
        MissingAdditionalService = 1505,

        [ApiErrorDtoHelper("Additional service already exists")]
        AlreadyExists = 1506,
    }
}
