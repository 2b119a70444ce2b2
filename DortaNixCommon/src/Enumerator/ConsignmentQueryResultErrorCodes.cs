/*
 * Error codes for consignment queries, numbered from 1301, each with an ApiErrorDtoHelper message.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum ConsignmentQueryResultErrorCodes
    {
        [ApiErrorDtoHelper("Does not exist")]
        DoesNotExists = 1301,
        [ApiErrorDtoHelper("No values provided")]
        NoValuesProvided = 1302
    }
}
