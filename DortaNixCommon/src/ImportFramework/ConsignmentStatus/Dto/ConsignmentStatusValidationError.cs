/*
 * Status import errors, coded 2050 to 2053. Unlike the other import error enums shown, their
 * messages come through ApiErrorDtoHelper instead of KeyValueListEnumHelper.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.ImportFramework.ConsignmentStatus.Dto
{
    public enum ConsignmentStatusValidationError
    {
        [ApiErrorDtoHelper("missing status, status mapping required?")]
        StatusMissing = 2050,

        [ApiErrorDtoHelper("missing consignment link (number)")]
        ConsignmentMissing = 2051,

        [ApiErrorDtoHelper("more then 1 result obtained")]
        MultiPossibilities= 2052,

        [ApiErrorDtoHelper("does not exist")]
        DoesNotExist = 2053

    }
}
