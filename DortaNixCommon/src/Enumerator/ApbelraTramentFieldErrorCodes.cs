/*
 * Error codes for field-update requests, each with its message in ApiErrorDtoHelper; values 1401
 * to 1405 keep them apart from the 1500s additional-service codes.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    /// <summary>
    /// used by the API, unable to decorate enumerators individually
    /// </summary>
    public enum ApbelraTramentFieldErrorCodes
    {
        [ApiErrorDtoHelper("Missing field to be updated")]
        MissingField = 1401,

        [ApiErrorDtoHelper("Unknown error - report if this persists")]
        UnknownError = 1402,

        [ApiErrorDtoHelper("Missing update value")]
        MissingValue = 1403,

        /// <summary>
        /// Codes 1404 and 1405 carry the same message texts as 1502 and 1503, but under different
        /// numbers.
        /// </summary>
        [ApiErrorDtoHelper("Missing a valid consignment link number, such as consignment number")]
        MissingConsignmentLink = 1404,

        [ApiErrorDtoHelper("More then 1 consignment discovered")]
        MultbelraTramentsDiscovered = 1405,
    }
}
